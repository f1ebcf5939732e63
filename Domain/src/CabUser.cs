/*
 * Persistable user record with login, password, registration time, a blocked flag, a payment flag
 * and an operation phone; the constructor sets no defaults.
 */
using System;

using Domain.Core;

namespace Domain
{
    [Serializable]
    public class CabUser: PersistableEntity
    {
        public virtual string Login { get; set; }
        public virtual string Password { get; set; }
        public virtual DateTime RegisterDateTime { get; set; }
        public virtual bool Blocked { get; set; }
        public virtual bool  AllowPayment {get; set;}
        public virtual string OperationPhone { get; set; }        
        public CabUser()
	    {
	    }
    }
}
