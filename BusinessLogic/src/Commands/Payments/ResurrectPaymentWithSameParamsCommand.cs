/*
 * Calls the ResurrectPreprocessingPayment stored procedure for an existing payment, identified by
 * point id and payment session, passing the user login as well. No new payment data is sent, and
 * the response is empty.
 */
using System;
using BusinessLogic.Commands.Core;
using NHibernate;
using Storages.Base.Platforms;

namespace BusinessLogic.Commands.Payments
{
    [Serializable]
    public class ResurrectPaymentWithSameParamsCommand : Command
    {
        public string UserLogin { get; set; }
        public string PaymentSession { get; set; }
        public int PointId { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            manager.WithPaymentsStorageDo(delegate(ISession session)
            {
                // The arguments go in this order: point id, payment session, user login.
                DBPlatform.ExecuteProc(session, "ResurrectPreprocessingPayment", PointId, PaymentSession, UserLogin);
            });
            return new Response();
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("UserLogin", UserLogin);
            transfer.Add("PaymentSession", PaymentSession);
            transfer.Add("PointId", PointId);
        }
    }
}
