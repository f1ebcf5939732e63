/*
 * Keeps only payments whose ParamsString contains Pattern anywhere; a null or empty pattern leaves
 * the query unchanged.
 */
using System;
using NHibernate;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.Payments
{
    [Serializable]
    public class RequisitePaymentFilter : PaymentsFilter
    {
        public string Pattern { get; set; }

        public override void AddTo(ICriteria query, ISession session)
        {
            if (string.IsNullOrEmpty(Pattern)) return;
            query.Add(Restrictions.Like("ParamsString", Pattern, MatchMode.Anywhere));
        }
    }
}
