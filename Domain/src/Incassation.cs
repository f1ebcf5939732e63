/*
 * Describes one collection of money from a payment point: the event and server times, the counted
 * amount, optional monitored and rejected amounts, and the per-note counts. NotesSet is the stored
 * form, and Notes copies it out or rebuilds it.
 */
using System;
using System.Collections.Generic;
using Domain.Core;
using Iesi.Collections.Generic;

namespace Domain
{
    [Serializable]
    public class Incassation : PersistableEntity
    {
        /// <summary>
        /// Assigning Notes here creates an empty NotesSet; ServerDateTime takes the local current
        /// time.
        /// </summary>
        public Incassation()
        {
            Notes = new List<IncassationNote>();
            ServerDateTime = DateTime.Now;
        }

        public virtual PaymentPoint Point { get; set; }
        public virtual DateTime EventDateTime { get; set; }
        public virtual DateTime ServerDateTime { get; set; }
        public virtual double Amount { get; set; }

        public virtual double? MonitoringAmount { get; set; }

        /// <summary>
        /// Сумма денег до ловушки купюроприемника (без забраковки)
        /// </summary>
        public virtual double? FullMonitoringAmount{ get; set; }

        /// <summary>
        /// Сумма денег (забракованных)
        /// </summary>
        public virtual double? BadAmount { get; set; }

        public virtual ISet<IncassationNote> NotesSet { get; set; }

        public virtual List<IncassationNote> Notes
        {
            get
            {
                return new List<IncassationNote>(NotesSet);
            }
            set
            {
                NotesSet = new HashSet<IncassationNote>(value);
            }
        }

        public virtual DateTime? PaymentsStartPeriod { get; set; }

        /// <summary>
        /// True only when BadAmount has a value other than 0; null and 0 both give false.
        /// </summary>
        public virtual bool IsBad()
        {
            if (BadAmount == null) return false;
            return (BadAmount.Value != 0);
        }
    }
}
