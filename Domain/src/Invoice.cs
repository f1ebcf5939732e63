/*
 * Payment invoice holding a provider Id, an account string and a list of payment requisites.
 */
using System;
using System.Collections.Generic;
using Domain.Core;
using Iesi.Collections.Generic;

namespace Domain
{
    [Serializable]
    public class Invoice : PersistableEntity
    {
        public Invoice()
        {
            Requisities = new List<PaymentRequisite>();
        }

        public virtual List<PaymentRequisite> Requisities { get; set; }

        /// <summary>
        /// Here the list is the stored form: each get builds a new set, so adding to it is lost,
        /// and set copies into the list.
        /// </summary>
        public virtual ISet<PaymentRequisite> RequisitiesSet 
        {
            get
            {
                return new HashSet<PaymentRequisite>(Requisities);
            }
            set
            {
                Requisities = new List<PaymentRequisite>(value);
            }
        }

        public virtual int ProviderId { get; set; }

        public virtual string Account { get; set; }
    }
}
