/*
 * Named gateway profile owned by a dealer, defaulting to the admin dealer with access type 1. It
 * holds a persisted set of per-processing data and exposes that set as a list copy.
 */
using System;
using System.Collections.Generic;
using Domain.Core;
using Domain.Profiles;
using Iesi.Collections.Generic;
using MultilingualSupport;

namespace Domain.Profiles
{
    [Serializable]
    public class GateProfile : PersistableEntity
    {
        public GateProfile()
        {
            DealerId = Dealer.AdminId;
            AccessType = 1;
            ContentSet = new HashSet<GateProfileData>();
        }

        public virtual String Name { get; set; }
        public virtual int DealerId { get; set; }
        public virtual int AccessType { get; set; }
                
        public virtual ISet<GateProfileData> ContentSet { get; set; }
        
        public virtual List<GateProfileData> Content
        {
            get
            {
                // Returns a copy each time, so changes to the returned list are not saved unless
                // it is assigned back through the setter.
                return new List<GateProfileData>(ContentSet);
            }

            set
            {
                ContentSet = new HashSet<GateProfileData>(value);
            }
        }

        /// <summary>
        /// Sums the balances of all entries, counting a null balance as 0. For example, 100, null
        /// and 50.5 give 150.5, and an empty profile gives 0.
        /// </summary>
        public virtual double TotalBalance
        {
            get
            {
                double _result = 0;

                foreach (GateProfileData _data in ContentSet)
                {
                    _result += _data.Balance == null ? 0 : _data.Balance.Value;
                }

                return _result;
            }
        }
    }
}
