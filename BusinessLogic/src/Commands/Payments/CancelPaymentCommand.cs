/*
 * Cancels a payment that is still being preprocessed. It runs the CancelPreprocessingPayment
 * stored procedure in the payments storage, passing the point id and the payment session, and
 * returns an empty Response. UserLogin is used only in the transfer object.
 */
using System;
using BusinessLogic.Descriptions.Points;
using Domain;
using NHibernate;
using Storages.Base.Platforms;

namespace BusinessLogic.Commands.Payments
{
    [Serializable]
    public class CancelPaymentCommand: Core.Command
    {
        public string UserLogin {get; set;}

        public string PaymentSession { get; set;}

        public int PointId { get; set;}

        public override Response ExecuteBy(IStorageManager manager) {
            manager.WithPaymentsStorageDo(session => 
                DBPlatform.ExecuteProc(session, "CancelPreprocessingPayment", PointId, PaymentSession)
            );
            return new Response();
        }

        protected override void FillDataTransferFields(TransferObject transfer) {
            base.FillDataTransferFields(transfer);
            transfer.Add("UserLogin", this.UserLogin);
            transfer.Add("PaymentSession", this.PaymentSession);
            transfer.Add("PointId", this.PointId);
        }

        /// <summary>
        /// Always throws NotSupportedException, so callers must not ask this command whether it
        /// serves a description.
        /// </summary>
        public override bool IsFor(NMagritte.Descriptions.IDescription description) {
            throw new NotSupportedException();
        }
    }
}
