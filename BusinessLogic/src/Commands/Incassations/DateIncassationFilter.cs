using System;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using BusinessLogic.Commands;
using Domain;

namespace BusinessLogic.Commands.Incassations
{
    /// <summary>
    /// Limits cash collections to an event date range, by default today.
    /// </summary>
    [Serializable]
    public class DateIncassationFilter : IncassationFilter
    {
        public DateIncassationFilter()
        {
            StartPeriod = DateTime.Today;
            EndPeriod = DateTime.Today;
        }

        public DateTime StartPeriod { get; set; }
        public DateTime EndPeriod { get; set; }

        public override void AddTo(ICriteria query)
        {
            // The end date counts as a whole day: Today..Today becomes Today..Today+1 so the day is not
            // empty. Between is inclusive at both ends.
            var endPeriod = EndPeriod.Date + TimeSpan.FromDays(1);
            query.Add(Restrictions.Between("EventDateTime", StartPeriod, endPeriod));
        }

        /// <summary>
        /// Uses the shared limit of the load command.
        /// </summary>
        public override int MaxResultsCount
        {
            get
            {
                return LoadIncassationsCommand.MaxResultsCount;
            }
        }
    }
}
