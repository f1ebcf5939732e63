/*
 * Wraps a predicate over values of type TAspect as a value condition; the comment, when given,
 * becomes the condition's Name.
 */
using System;
using NMagritte.Validation;

namespace NMagritte.Helpers
{
    public static class Satisfy
    {
        public static IValueCondition For<TAspect>(string comment, Predicate<TAspect> predicate)
        {
            return new PluggableValueCondition<TAspect>(predicate) {Name = comment};
        }

        /// <summary>
        /// Same condition without a Name.
        /// </summary>
        public static IValueCondition For<TAspect>(Predicate<TAspect> predicate)
        {
            return new PluggableValueCondition<TAspect>(predicate);
        }
    }
}
