/*
 * Submits payments by id with a single HQL bulk update in the payments storage. The update sets
 * Status to 0 on each NewPayment whose Id is listed and whose Status is 9 or 10. Rows in any other
 * status stay as they are. Callers may assign Payments instead of PaymentIds, and only the ids are
 * kept.
 */
using NHibernate;
using NHibernate.Criterion;
using BusinessLogic.Descriptions.Payments;
using BusinessLogic.Descriptions.Points;
using NMagritte.Descriptions;
using System.Collections.Generic;
using System;
using Domain;
using IStorageManager = BusinessLogic.IStorageManager;
using Response = BusinessLogic.Response;
using Domain.Payments;
using Domain.Core;

namespace BusinessLogic.Commands.Payments
{
    [Serializable]
    public class SubmitPaymentsCommand: Core.Command
    {
        public List<long> PaymentIds { get; set; }

        public string UserLogin { get; set; }

        /// <summary>
        /// This property is write-only and converts the payment list to ids. Assigning null throws,
        /// because ConvertAll is called on the value.
        /// </summary>
        public List<Payment> Payments {
            set { this.PaymentIds = value.ConvertAll(each => each.Id); }
        }

        public override Response ExecuteBy(IStorageManager manager) {
            manager.WithPaymentsStorageDo(session => {
                IQuery query = session.CreateQuery("update NewPayment p set p.Status=0 where p.Id in (:ids) and p.Status in (9,10)");
                query.SetParameterList("ids", PaymentIds);
                query.ExecuteUpdate();
            });
            return new Response();
        }

        protected override void FillDataTransferFields(TransferObject transfer) {
            base.FillDataTransferFields(transfer);
            transfer.Add("UserLogin", this.UserLogin);
            transfer.Add("PaymentIds", this.PaymentIds);
        }

        public override bool IsFor(IDescription description)
        {
            throw new NotSupportedException();
        }
    }
}
