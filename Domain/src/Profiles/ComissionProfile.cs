/*
 * Holds a named set of commission tiers owned by a dealer. It reports the highest percent tier and
 * writes each tier as a child element of a node the caller supplies. Each tier picks its own unit
 * from the sign of its stored value, so the profile only iterates and delegates.
 */
using System;
using System.Xml;
using Domain.Core;
using System.Collections.Generic;

namespace Domain.Profiles
{
    /// <summary>
    /// Set of commission tiers serialized as &lt;part&gt; elements.
    /// </summary>
    [Serializable]
    public class ComissionProfile : PersistableEntity
    {
        public ComissionProfile()
        {
            DealerId = Dealer.AdminId;
            AccessType = 0;
            Comissions = new HashSet<Comission>();
        }

        public virtual String Name { get; set; }
        public virtual int AccessType { get; set; }
        public virtual int DealerId { get; set; }

        public virtual ISet<Comission> Comissions { get; set; }

        /// <summary>
        /// Largest percent among the tiers, or 0 when none is a percent.
        /// </summary>
        public virtual double MaxComissionPercent
        {
            get
            {
                double _result = 0;
                foreach (var _comission in Comissions)
                {                    
                    // Unit is rebuilt from the sign on every read, so only negatively stored tiers
                    // pass here. For example, tiers of 5.2%, 3% and an absolute 10 give 5.2.
                    if (_comission.Unit is PercentComissionUnit)
                    {
                        _result = Math.Max(_comission.Value, _result);
                    }
                }
                return _result;
            }
        }

        public virtual void BuildXmlOn(XmlNode element)
        {            
            // Parts are appended in set order, which need not follow day or time order.
            foreach (Comission each in Comissions)
            {
                each.BuildXmlOn(element);
            }            
        }
    }
}
