/*
 * Base for commission value formatting; Comission.Unit picks a subclass by the sign of the value.
 */
using System;

namespace Domain.Profiles
{
    [Serializable]
    public abstract class ComissionUnit
    {
        public abstract string PrintValue(double value);
    }
}
