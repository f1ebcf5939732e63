/*
 * Persisted user group with a name and an integer permission value; IsCachier is true only for the
 * group whose Id is 4.
 */
using System;
using Domain.Core;

namespace Domain
{
    [Serializable]
    public class UserGroup : PersistableEntity
    {
        public virtual String Name { get; set; }

        public virtual int Permissions { get; set; }
                    
        public virtual bool IsCachier()
        {
            return Id == 4;
        }
    }
}
