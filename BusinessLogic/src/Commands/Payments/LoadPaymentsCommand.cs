/*
 * Loads the payments of the given points within a date range for the Payments list aspect, capped
 * at MaxResultsCount. NewPayment rows are read first, and OldPayment rows fill whatever room is
 * left. Each query is narrowed by a pluggable PaymentsFilter. When results arrive, the list aspect
 * is emptied and the payment caches are reset; ProceedResult then sorts the merged items newest
 * first and installs them.
 */
using System;
using System.Collections;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using Domain.Payments;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Payments
{
    [Serializable]
    public class ExtraParamsPaymentFilter : PaymentsFilter
    {
        public int[] Providers { get; set; }
        public int[] Statuses { get; set; }

        public override void AddTo(ICriteria query, ISession session)
        {
            if ((Providers != null) && (Providers.Length > 0))
                query.Add(Restrictions.In("Provider.Id", Providers));
            if (Statuses != null && Statuses.Length > 0) query.Add(Restrictions.In("Status.Id", Statuses));
        }
    }

    [Serializable]
    public abstract class PaymentsFilter
    {
        /// <summary>
        /// Adds restrictions to a criteria already limited by period and points; neither of these
        /// filters uses the session.
        /// </summary>
        public abstract void AddTo(ICriteria query, ISession session);
    }

    public class PaymentComparer : IComparer
    {
        #region IComparer Members

        /// <summary>
        /// Orders newest first. If x is earlier, CompareTo gives a negative number and the negation
        /// makes it positive, so x sorts after y.
        /// </summary>
        public int Compare(object x, object y)
        {
            return -(((Payment)x).InitializeDateTime.CompareTo(((Payment)y).InitializeDateTime));
        }

        #endregion
    }

    [Serializable]
    public class LoadPaymentsCommand : LoadListAspectCommand
    {
        /// <summary>
        /// Static, so it is shared by every instance; changing it affects all later loads.
        /// </summary>
        public static int MaxResultsCount = 2000;
       
        public LoadPaymentsCommand()
        {
            Filter = new ExtraParamsPaymentFilter();
        }

        public int[] PointIds { get; set; }
        public DateTime StartPeriod { get; set; }
        public DateTime EndPeriod { get; set; }
        public PaymentsFilter Filter { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDoRead(delegate(ISession session)
                                                  {
                                                      LoadPaymentsOf<NewPayment>(session, response,
                                                                                 MaxResultsCount);
                                                      // Example: 1,500 new payments leave count at 500 for
                                                      // old ones; 2,000 new payments leave 0, and old
                                                      // payments are not queried.
                                                      int count = MaxResultsCount - response.Items.Count;
                                                      if (count > 0)
                                                          LoadPaymentsOf<OldPayment>(session, response, count);
                                                  });
            return response;
        }

        private void LoadPaymentsOf<TPayment>(ISession session, Response response, int maxCount) where TPayment : class
        {
            ICriteria query = session.CreateCriteria<TPayment>();
            query.Add(Restrictions.Between("InitializeDateTime", StartPeriod, EndPeriod)).
                Add(Restrictions.In("Point.Id", PointIds));

            // Filter must not be null; the constructor supplies a default.
            Filter.AddTo(query, session);

            // Join fetching loads these references in the same query, so they can still be read
            // after the session is cleared below.
            query.SetFetchMode("Point", FetchMode.Join);
            query.SetFetchMode("Point.Dealer", FetchMode.Join);
            query.SetFetchMode("Provider", FetchMode.Join);
            query.SetFetchMode("Processing", FetchMode.Join);
            query.SetFetchMode("Status", FetchMode.Join);
            query.SetFetchMode("Error", FetchMode.Join);
            query.SetFetchMode("Creator", FetchMode.Join);

            // Joins can repeat a root row; this transformer keeps each payment only once.
            query.SetResultTransformer(new DistinctRootEntityResultTransformer());
            // Ordering descending before SetMaxResults makes the cap keep the most recent payments
            // in the range.
            query.AddOrder(Order.Desc("InitializeDateTime"));
            query.SetMaxResults(maxCount);
            IList allResults = query.List();
            session.Clear();
            response.AddAll(allResults);
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("PointIds", PointIds);
            transfer.Add("StartPeriod", StartPeriod);
            transfer.Add("EndPeriod", EndPeriod);
            transfer.Add("Filter", Filter);
        }

        public override bool IsFor(IDescription description)
        {
            // Answers for UserDataAspects.Payments rather than for an inherited Description.
            return description.IsSameAs(UserDataAspects.Payments);
        }

        public override void ResultReceived(NMagritte.Observables.IModelManager manager, Response response)
        {
            ((IListAspect)Aspect).Clear();
            // Cached Payment, NewPayment, OldPayment and NativePaymentState objects are discarded
            // on every result, even an empty one.
            manager.ResetCacheFor<Payment>();
            manager.ResetCacheFor<NewPayment>();
            manager.ResetCacheFor<OldPayment>();
            manager.ResetCacheFor<NativePaymentState>();
        }

        public override void ProceedResult(NMagritte.Observables.IModelManager manager, ArrayList result)
        {
            // Each query was ordered on its own; this sort interleaves new and old payments into
            // one newest-first list.
            result.Sort(new PaymentComparer());
            ((IListAspect)Aspect).SetItems(result);
            Aspect.IsLoaded = true;
        }
    }
}
