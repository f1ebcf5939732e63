/*
 * Calls the ResurrectPayment stored procedure for TargetPaymentSession, supplying the point,
 * provider and parameters taken from NewPayment, plus the user login. NewPayment must have Point
 * and Provider set, and the response is always empty.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain.Core;
using Domain.Payments;
using NHibernate;
using Storages.Base.Platforms;

namespace BusinessLogic.Commands.Payments
{
    [Serializable]
    public class ResurrectPaymentWithDifferParamsCommand : Command
    {
        public string UserLogin { get; set; }
        public Payment NewPayment { get; set; }
        public string TargetPaymentSession { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            manager.WithPaymentsStorageDo(delegate(ISession session)
            {
                // The arguments go in this order: point id, target session, provider id, the
                // string from BuildParamsString, user login.
                DBPlatform.ExecuteProc(session, "ResurrectPayment",
                    NewPayment.Point.Id,
                    TargetPaymentSession,
                    NewPayment.Provider.Id,
                    NewPayment.BuildParamsString(),
                    UserLogin);
            });
            return new Response();
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("UserLogin", UserLogin);
            transfer.Add("NewPayment", NewPayment);
            transfer.Add("TargetPaymentSession", TargetPaymentSession);
        }
    }
}
