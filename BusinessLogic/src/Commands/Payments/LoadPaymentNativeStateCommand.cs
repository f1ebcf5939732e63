/*
 * Refreshes the names of a payment's processing-specific error and status. Setting Payment copies
 * its processing id and its current error and status into plain properties, which are the data
 * sent for execution. ExecuteBy looks up the matching NativePaymentError and NativePaymentStatus
 * by code within that processing. ResultReceived then writes the names it found back into the
 * payment's aspects through the model manager.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain.Payments;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.Payments
{
    [Serializable]
    public class LoadPaymentNativeStateCommand : Command
    {
        private Payment payment;
        /// <summary>
        /// Must be set before execution, to a non-null payment with a Processing, because the
        /// setter dereferences both.
        /// </summary>
        public Payment Payment
        {
            get
            {
                return payment;
            }
            set
            {
                payment = value;
                ProcessingType = this.payment.Processing.Id;
                Error = payment.NativeError;
                Status = payment.NativeStatus;
            }
        }

        public int ProcessingType { get; set; }
        public NativePaymentState Error { get; set; }
        public NativePaymentState Status { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDoRead(
                session =>
                    {
                        // A payment without a native error skips this lookup, so the response can
                        // hold zero, one or two items.
                        if (Error != null)
                        {
                            // The code is matched only within ProcessingType; UniqueResult throws
                            // if that pair still matches several rows.
                            object newError =
                                session.CreateCriteria<NativePaymentError>().Add(Restrictions.Eq("Code", Error.Code)).Add(
                                    Restrictions.Eq("Processing.Id", ProcessingType)).UniqueResult();
                            if (newError != null)
                                response.Add(newError);
                        }
                        if (Status != null)
                        {
                            object newState =
                                session.CreateCriteria<NativePaymentStatus>().Add(Restrictions.Eq("Code", Status.Code)).
                                    Add(Restrictions.Eq("Processing.Id", ProcessingType)).UniqueResult();
                            if (newState != null)
                                response.Add(newState);
                        }
                    });
            return response;
        }

        public override void ResultReceived(NMagritte.Observables.IModelManager manager, Response response)
        {
            base.ResultReceived(manager, response);
            var newError = response.GetOne<NativePaymentError>();
            var newState = response.GetOne<NativePaymentStatus>();
            // Only the Name of the existing state object is changed, through its aspect; the
            // payment's NativeError and NativeStatus references themselves stay the same.
            if (newError != null)
            {
                var errorValue = manager.GetAspect(payment, Descriptions.Payments.PaymentAspects.NativeError);
                var errorName = manager.GetAspect(errorValue.Value, Descriptions.Payments.NativePaymentStateAspects.Name);
                errorName.Value = newError.Name;
            }
            if (newState != null)
            {
                var statusValue = manager.GetAspect(payment, Descriptions.Payments.PaymentAspects.NativeStatus);
                var statusName = manager.GetAspect(statusValue.Value, Descriptions.Payments.NativePaymentStateAspects.Name);
                statusName.Value = newState.Name;
            }
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("ProcessingType", ProcessingType);
            transfer.Add("Error", Error);
            transfer.Add("Status", Status);
        }
    }
}
