/*
 * Loads every entity of the command's EntityClass, with its NoticeStatus fetched in the same
 * query, and answers only for its own description.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain;
using NHibernate;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Notices
{
    [Serializable]
    public class LoadAllNoticesCommand : LoadListAspectCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDoRead(
                delegate(ISession session)
                    {
                        ICriteria query = session.CreateCriteria(EntityClass);
                        // The join fetch loads each status together with its row, so the status is
                        // already populated after Clear detaches the objects.
                        query.SetFetchMode("NoticeStatus", FetchMode.Join);
                        System.Collections.IList allResults = query.List();
                        response.AddAll(allResults);
                        session.Clear();
                    });
            return response;
        }

        public override bool IsFor(IDescription description)
        {
            return description.IsSameAs(Description);
        }
    }
}
