/*
 * Persists one payment field as a pair of field id and string value.
 */
using System;
using Domain.Core;

namespace Domain
{
    [Serializable]
    public class PaymentRequisite : PersistableEntity
    {
        public virtual int FieldId
        {
            get;
            set;
        }

        public virtual string Value
        {
            get;
            set;
        }
    }
}
