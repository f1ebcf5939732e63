/*
 * Counts notes of one nominal for one terminal validator, and orders notes so validators with the
 * 65536 bit come before the rest.
 */
using System;

using Domain.Core;

namespace Domain
{
    [Serializable]
    public class TerminalNote : PersistableEntity, IComparable
    {
        public TerminalNote()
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
        /// Equal validators sort by Nominal descending. Otherwise a validator with the 65536 bit
        /// set goes before one without: 65537 sorts before 1 although it is larger. With the bit on
        /// both or neither, validators sort ascending. Null or any other type throws
        /// ArgumentException.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj is TerminalNote)
            {
                TerminalNote other = (TerminalNote)obj;
                if (ValidatorNumber.CompareTo(other.ValidatorNumber) == 0)
                {
                    return other.Nominal.CompareTo(Nominal);
                }
                if ((ValidatorNumber & 65536) == 65536 && (other.ValidatorNumber & 65536) == 0)
                {
                    return -1;
                }
                if ((other.ValidatorNumber & 65536) == 65536 && (ValidatorNumber & 65536) == 0)
                {
                    return 1;
                }
                return ValidatorNumber.CompareTo(other.ValidatorNumber);
            }
            throw new ArgumentException("Object is not a TerminalNote");
        }
    }
}
