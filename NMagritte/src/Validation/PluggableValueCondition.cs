/*
 * Value condition that casts the checked object to TValue and hands it to a supplied predicate; an
 * object of another type makes the cast throw.
 */
using System;

namespace NMagritte.Validation
{
    public class PluggableValueCondition<TValue> : ValueCondition
    {
        public PluggableValueCondition(Predicate<TValue> aPredicate)
        {
            Predicate = aPredicate;
        }

        public Predicate<TValue> Predicate { get; set; }

        public override bool IsValidValue(object value)
        {
            return Predicate((TValue)value);
        }

    }
}
