/*
 * Loads the incassations of the given payment points into a list aspect, newest first. It can keep
 * only those with a non-zero bad amount, and a filter narrows and caps the result. A first query
 * fetches the root rows, and a second fills their notes in the same session. Before entities are
 * loaded, the aspect is cleared and the incassation cache is reset; afterwards, the aspect
 * receives the items and is marked loaded.
 */
using System;
using System.Collections;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using Domain;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using NMagritte.Descriptions;
using NMagritte.Observables;
using System.Collections.Generic;

namespace BusinessLogic.Commands.Incassations
{
    [Serializable]
    public class LoadIncassationsCommand : LoadListAspectCommand
    {
        public int[] PointIds { get; set; }
        public IncassationFilter Filter { get; set; }
        public bool OnlyBad { get; set; }
        /// <summary>
        /// Upper row limit that the filters report through MaxResultsCount, either directly or as a
        /// cap.
        /// </summary>
        public static int MaxResultsCount = 500;

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDoRead(session =>
                                        {
                                            ICriteria query = session.CreateCriteria<Incassation>();
                                            // Load creates references by id without reading each
                                            // point, so the In restriction compares on point
                                            // identity alone.
                                            var points = new List<PaymentPoint>(PointIds.Length);
                                            foreach (var id in PointIds)
                                            {
                                                points.Add(session.Load<PaymentPoint>(id));
                                            }
                                            query.Add(Restrictions.In("Point", points))
                                                .Add(Restrictions.Gt("EventDateTime",new DateTime(2002,1,1)));
                                            if (OnlyBad)
                                            {
                                                // A null bad amount and a zero bad amount both count
                                                // as not bad.
                                                query.Add(Restrictions.And(Restrictions.IsNotNull("BadAmount"),Restrictions.Not(Restrictions.Eq("BadAmount", 0D))));
                                            }
                                            Filter.AddTo(query);
                                            query.AddOrder(Order.Desc("EventDateTime"));
                                            // This limit replaces any limit set in Filter.AddTo.
                                            // For example, LatestDataFilter asks for 50 and ends
                                            // up with min(50, 500) = 50.
                                            query.SetMaxResults(Filter.MaxResultsCount);
                                            // NotesSet is not joined here, so the row limit counts
                                            // collections only; the notes of the loaded collections
                                            // are fetched by a second query joined on their ids.
                                            query.SetFetchMode("NotesSet", FetchMode.Select);
                                            // Distinct roots keep each incassation only once in
                                            // the result.
                                            query.SetResultTransformer(new DistinctRootEntityResultTransformer());
                                            var result = query.List();
                                            // The second query's list is discarded. It runs so
                                            // that its join fills the NotesSet collections of the
                                            // same session instances held in result. An empty
                                            // result skips it.
                                            if (result.Count > 0)
                                            {
                                                var ids = new object[result.Count];
                                                for (int i = 0; i < result.Count; i++)
                                                {
                                                    ids[i] = session.GetIdentifier(result[i]);
                                                }
                                                session.CreateCriteria<Incassation>()
                                                    .Add(Restrictions.In(Projections.Id(), ids))
                                                    .SetFetchMode("NotesSet", FetchMode.Join)
                                                    .List();
                                            }
                                            response.AddAll(result);
                                        });
            return response;
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("PointIds", PointIds);
            transfer.Add("Filter", Filter);
            transfer.Add("OnlyBad", OnlyBad);
        }

        public override bool IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.Incassations);
        }

        /// <summary>
        /// Runs before ExecuteCommand loads the entities, so stale items and cached incassations
        /// are dropped first.
        /// </summary>
        public override void ResultReceived(IModelManager manager, Response response)
        {
            ((IListAspect) Aspect).Clear();
            manager.ResetCacheFor<Incassation>();
        }

        /// <summary>
        /// The aspect's items are replaced with the loaded entities, and only then is it marked
        /// loaded.
        /// </summary>
        public override void ProceedResult(IModelManager entityManager, ArrayList result)
        {
            ((IListAspect)Aspect).SetItems(result);
            Aspect.IsLoaded = true;
        }
    }
}
