/*
 * An abstract profile type descriptor that supplies a name and carries a profile Id.
 */
using System;

namespace Domain.Profiles
{
    [Serializable]
    public abstract class PointProfileType{
        abstract public string Name();

        public int ProfileId { get; set; }
        protected PointProfileType()
        { }
    }
}
