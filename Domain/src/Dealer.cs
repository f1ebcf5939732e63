/*
 * Models a dealer in a tree: each dealer has a Parent, a set of subdealers, its own payment
 * points, point profiles and exchange rates, plus an account and running amounts. The sets are the
 * stored form; the List properties copy them on each get and rebuild them on each set.
 * AllSubdealers and AllPoints walk the tree recursively, and IsMain and HasOwnGateProfile compare
 * Ids to decide the dealer's place and ownership.
 */
using System;
using System.Collections.Generic;
using Domain.Core;
using Domain.Profiles;
using Iesi.Collections.Generic;

namespace Domain
{
    [Serializable]
    public class Dealer : PersistableEntity
    {
        /// <summary>
        /// Id of the dealer that IsMain treats as the top; children of this dealer count as main.
        /// </summary>
        public static readonly int AdminId = 5;

        /// <summary>
        /// Today starts at the local current time, and every set starts empty, so Add calls work at
        /// once.
        /// </summary>
        public Dealer()
        {
            Today = DateTime.Now;
            Account = new Account();
            PointsSet = new HashSet<PaymentPoint>();
            SubdealersSet = new HashSet<Dealer>();
            PointProfilesSet = new HashSet<PointProfile>();
            exchangeRatesSet = new HashSet<ExchangeRate>();
        }

        public virtual string Name { get; set; }
        public virtual Account Account { get; set; }
        public virtual SubjectRequisities BankRequisities { get; set; }
        public virtual RewardsProfile RewardsProfile { get; set; }
        public virtual GateProfile GateProfile { get; set; }
        public virtual int PointsCount { get; set; }

        public virtual bool HasAccount()
        {
            return Account != null;	
        }

        public virtual double TodayAmount { get; set; }
        public virtual double TodayComission { get; set; }
        public virtual double TotalComission { get; set; }
        public virtual double TotalReward { get; set; }
        public virtual DateTime Today { get; set; }
        public virtual Dealer Parent { get; set; }
        public virtual int ParentId { get; set; }
        public virtual bool IsBlocked { get; set; }

        public virtual ISet<Dealer> SubdealersSet { get; set; }

        /// <summary>
        /// Returns a fresh copy, so adding to it changes nothing; AddSubdealer writes into the set
        /// instead.
        /// </summary>
        public virtual List<Dealer> Subdealers
        {
            get
            {
                return new List<Dealer>(SubdealersSet);
            }
            set
            {
                SubdealersSet = new HashSet<Dealer>(value);
            }
        }

        public virtual ISet<ExchangeRate> exchangeRatesSet { get; set;}
        
        public virtual List<ExchangeRate> exchangeRates
        {
            get
            {
                return new List<ExchangeRate>(exchangeRatesSet);
            }
            set
            {
                exchangeRatesSet = new HashSet<ExchangeRate>(value);
            }
        }
        

        public virtual void AddSubdealer(Dealer dealer)
        {
            SubdealersSet.Add(dealer);
        }

        /// <summary>
        /// Lists direct subdealers first, then appends each one's whole subtree. With children B
        /// and C, and D under B, the result is B, C, D. It needs the links to form a tree, since a
        /// dealer reachable from itself would recurse without end.
        /// </summary>
        public virtual List<Dealer> AllSubdealers
        {
            get
            {
                List<Dealer> result = Subdealers;
                foreach (Dealer dealer in Subdealers)
                {
                    result.AddRange(dealer.AllSubdealers);
                }

                return result;
            }
        }

        /// <summary>
        /// Same list with this dealer put at index 0, giving A, B, C, D for the example above.
        /// </summary>
        public virtual List<Dealer> AllSubdealersWithYourself
        {
            get
            {
                List<Dealer> result = AllSubdealers;
                result.Insert(0, this);
                return result;
            }
        }

        public virtual ISet<PaymentPoint> PointsSet { get; set; }

        public virtual List<PaymentPoint> Points
        {
            get
            {
                return new List<PaymentPoint>(PointsSet);
            }
            set
            {
                PointsSet = new HashSet<PaymentPoint>(value);
            }
        }

        public virtual void AddPoint(PaymentPoint point)
        {
            PointsSet.Add(point);
        }

        /// <summary>
        /// This dealer's own points followed by every point of every subdealer at any depth.
        /// </summary>
        public virtual List<PaymentPoint> AllPoints
        {
            get
            {
                List<PaymentPoint> result = Points;

                foreach (Dealer dealer in SubdealersSet)
                {
                    result.AddRange(dealer.AllPoints);
                }
                return result;
            }
        }

        public virtual ISet<PointProfile> PointProfilesSet { get; set; }

        public virtual List<PointProfile> PointProfiles
        {
            get
            {
                return new List<PointProfile>(PointProfilesSet);
            }
            set
            {
                PointProfilesSet = new HashSet<PointProfile>(value);
            }
        }

        /// <summary>
        /// True only when a gate profile is set and its DealerId equals this dealer's Id.
        /// </summary>
        public virtual bool HasOwnGateProfile()
        {
            if (GateProfile == null) return false;

            return GateProfile.DealerId == Id;
        }

        /// <summary>
        /// A dealer with no parent, or whose parent has AdminId 5, counts as main.
        /// </summary>
        public virtual bool IsMain()
        {
            if (Parent == null) return true;
            return Parent.Id == AdminId;
        }
    }
}
