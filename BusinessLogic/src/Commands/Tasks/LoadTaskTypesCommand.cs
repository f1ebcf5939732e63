/*
 * Loads task types with non-negative ids, with their transport type joined, as the list behind the
 * task types aspect.
 */
using System;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using Domain.Tasks;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Tasks
{
    [Serializable]
    public class LoadTaskTypesCommand : LoadListAspectCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDoRead(session =>
                            {
                                ICriteria query = session.CreateCriteria(typeof (TaskType));
                                // Ids below zero are left out; an id of 0 is included.
                                query.Add(Restrictions.Ge(Projections.Id(), 0));
                                // The editor shows the transport's name and parameters.
                                query.SetFetchMode("TransportType", FetchMode.Join);
                                var result = query.List();
                                response.AddAll(result);
                            });
            return response;
        }

        /// <summary>
        /// ListLoadCommandFor uses this to reuse the command for the task types description.
        /// </summary>
        public override bool IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.TaskTypes);
        }

        /// <summary>
        /// Only the command type is sent.
        /// </summary>
        public override TransferObject AsTransferObject()
        {
            return new TransferObject
                   {
                       Clazz = GetType()
                   };
        }
    }
}
