/*
 * Loads the payment points visible under one dealer for the Points aspect. Without a name pattern,
 * the list is filtered by IsActive and, optionally, by a recent LastConnectTime. With a pattern,
 * only the name-substring filter applies. In both cases a point's subdealer must be listed under
 * DealerId in HierarchyMap. Related sets are fetched in the same query, duplicates are removed,
 * and the session is cleared, which detaches the returned entities.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Transform;
using BusinessLogic.Descriptions;
using Domain;
using NHibernate.Criterion;
using NMagritte.Descriptions;
using IStorageManager = BusinessLogic.IStorageManager;
using LoadListAspectCommand = BusinessLogic.Commands.Core.LoadListAspectCommand;
using Response = BusinessLogic.Response;

namespace BusinessLogic.Commands.Points
{
    [Serializable]
    public class LoadPaymentPointsCommand : LoadListAspectCommand
    {

        public LoadPaymentPointsCommand()
        {
            // By default only active points are loaded, with no connection-time filter.
            OnlyActive = true;
            OnlyAlive = false;
        }

        public int DealerId { get; set; }

        public bool OnlyActive { get; set; }

        public bool OnlyAlive { get; set; }

        public string NamePattern { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
		{
			Response response = new Response();
			manager.WithPaymentsStorageDoRead(session =>
			{
		        // Выводим только для SubDealer - ов
		        var criteria = DetachedCriteria.For<PaymentPoint>();
				if(String.IsNullOrEmpty(this.NamePattern))
				{
					criteria.Add(Restrictions.Eq("IsActive", this.OnlyActive));
					if (this.OnlyAlive)
		                criteria.Add(Restrictions.Gt("LastConnectTime", DateTime.Now - TimeSpan.FromDays(PaymentPoint.ActiveTimeLimitDays)));
				}
				else
				{
					// A pattern makes OnlyActive and OnlyAlive irrelevant. It is wrapped in %
					// signs so it matches anywhere in the name.
					criteria.Add(Restrictions.Like("Name", "%" + this.NamePattern + "%"));
				}
				// The raw SQL refers to this_, the alias NHibernate generates for the criteria's
				// root table.
				criteria.Add(Expression.Sql("this_.SubdealerId in (select h.SubdealerId from HierarchyMap h where h.ParentId=?)", this.DealerId, NHibernateUtil.Int32));
                // Joined collection fetches return one row per child, so the root entities must be
                // made distinct.
                criteria.SetResultTransformer(new DistinctRootEntityResultTransformer());
                criteria.SetFetchMode("Dealer", FetchMode.Join);
                criteria.SetFetchMode("Profile", FetchMode.Join);
                criteria.SetFetchMode("LastEventsSet", FetchMode.Join);
                criteria.SetFetchMode("LastEventsSet.Device", FetchMode.Join);
                criteria.SetFetchMode("LastEventsSet.State", FetchMode.Join);
                criteria.SetFetchMode("ActiveCommandsSet", FetchMode.Join);
                criteria.SetFetchMode("NotesSet", FetchMode.Join);
                IList points = criteria.GetExecutableCriteria(session).List();
                response.AddAll(points);
                session.Clear();
            });
            return response;
        }

		

        public override bool IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.Points);
        }

        public override TransferObject AsTransferObject()
        {
            TransferObject transfer = new TransferObject { Clazz = GetType() };
            transfer.Add("Identity", Identity);
            transfer.Add("EntityClass", EntityClass);
            transfer.Add("AspectName", AspectName);
            transfer.Add("DealerId", DealerId);
            transfer.Add("NamePattern", NamePattern);
            transfer.Add("OnlyActive", OnlyActive);
            transfer.Add("OnlyAlive", OnlyAlive);
            return transfer;
        }
    }
}
