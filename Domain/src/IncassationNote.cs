/*
 * Counts notes of one nominal and currency for one validator in a collection, and orders notes by
 * validator and nominal.
 */
using System;

using Domain.Core;

namespace Domain
{
    [Serializable]
    public class IncassationNote : PersistableEntity, IComparable
    {
        public IncassationNote()
        {
            ValidatorNumber = 0;
            Currency = "RUR";
            Nominal = 10;
            Count = 0;
        }

        public virtual int ValidatorNumber { get; set; }
        public virtual string Currency { get; set; }
        public virtual double Nominal { get; set; }
        public virtual int Count { get; set; }

        /// <summary>
        /// Sorts by ValidatorNumber ascending, then by Nominal descending: on validator 1, nominal
        /// 100 comes before 50. Null or any other type throws ArgumentException.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj is IncassationNote)
            {
                IncassationNote other = (IncassationNote)obj;
                if (ValidatorNumber.CompareTo(other.ValidatorNumber) == 0)
                {
                    return other.Nominal.CompareTo(Nominal);
                }
                return ValidatorNumber.CompareTo(other.ValidatorNumber);
            }
            throw new ArgumentException("Object is not an IncassationNote");
        }
    }
}
