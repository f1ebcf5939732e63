/*
 * Limits an incassation query to a number of rows, fifty by default, with the count capped by the
 * load command's limit.
 */
using System;
using NHibernate;
using Math=System.Math;

namespace BusinessLogic.Commands.Incassations
{
    [Serializable]
    public class LatestDataFilter : IncassationFilter
    {
        public LatestDataFilter()
        {
            MaxResults = 50;
        }

        public int MaxResults { get; set; }

        public override void AddTo(ICriteria query)
        {
            query.SetMaxResults(MaxResults);
        }

        public override int MaxResultsCount
        {
            // With the default limit of 500, MaxResults 50 gives 50, and MaxResults 1000 gives
            // 500.
            get { return Math.Min(MaxResults, LoadIncassationsCommand.MaxResultsCount); }
        }
    }
}
