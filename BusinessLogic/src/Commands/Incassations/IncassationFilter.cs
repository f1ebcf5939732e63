/*
 * Narrows an incassation criteria query and reports how many rows that query may return.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using BusinessLogic.Commands;
using Domain;

namespace BusinessLogic.Commands.Incassations
{
    [Serializable]
    public abstract class IncassationFilter
    {
        public abstract void AddTo(ICriteria query);
        public abstract int MaxResultsCount { get; }
    }
}
