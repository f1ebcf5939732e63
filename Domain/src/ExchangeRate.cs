/*
 * Persistable record of a rate between a sell and a buy currency for a dealer, with the time it
 * was last updated.
 */
using System;

using Domain.Core;

namespace Domain
{
    [Serializable]
    public class ExchangeRate: PersistableEntity
    {
        public ExchangeRate()
        {
        }
        
        public virtual Dealer dealer {get; set;}
        
        public virtual DateTime lastTimeUpdated {get; set;}
        
        public virtual string sellCurrency { get; set;}
        
        public virtual string buyCurrency { get; set;}

        public virtual double rate {get; set;}     
    }
}
