/*
 * Loads up to 200 top-level tasks, newest first by creation time, with their status and
 * description joined. It then replaces the tasks aspect's items with them.
 */
using System;
using System.Collections;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using Domain.Tasks;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Tasks
{
    [Serializable]
    public class LoadTasksCommand : LoadListAspectCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDoRead(session =>
                            {
                                ICriteria query = session.CreateCriteria(typeof (Task));
                                query.SetFetchMode("Status", FetchMode.Join);
                                query.SetFetchMode("Description", FetchMode.Join);
                                query.AddOrder(Order.Desc("CreationDateTime"));
                                // Older tasks beyond the first 200 by creation time are not
                                // loaded.
                                query.SetMaxResults(200);
                                // Tasks that have a parent are left out, so only root tasks come
                                // back.
                                query.Add(Restrictions.IsNull("Parent"));
                                var result = query.List();
                                response.AddAll(result);
                            });
            return response;
        }

        public override bool IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.Tasks);
        }

        /// <summary>
        /// Clears the list before ExecuteCommand loads the entities.
        /// </summary>
        public override void ResultReceived(IModelManager manager, Response response)
        {
            ((IListAspect)Aspect).Clear();
        }

        /// <summary>
        /// The aspect receives the loaded tasks and is then marked loaded.
        /// </summary>
        public override void ProceedResult(IModelManager entityManager, ArrayList result)
        {
            ((IListAspect)Aspect).SetItems(result);
            Aspect.IsLoaded = true;
        }

        public override TransferObject AsTransferObject()
        {
            return new TransferObject
                   {
                       Clazz = GetType()
                   };
        }
    }
}
