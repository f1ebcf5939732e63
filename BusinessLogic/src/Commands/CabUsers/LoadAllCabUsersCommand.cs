/*
 * Reads every entity of the command's EntityClass through the read variant of the payments storage
 * and returns them all, unfiltered, in one response.
 */
using System;
using BusinessLogic.Commands.Core;
using NHibernate;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.CabUsers
{
    [Serializable]
    public class LoadAllCabUsersCommand : LoadListAspectCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDoRead(
                delegate(ISession session)
                    {
                        System.Collections.IList allResults = session.CreateCriteria(EntityClass).List();
                        response.AddAll(allResults);
                        // Clear detaches the loaded objects once they are copied into the
                        // response.
                        session.Clear();
                    });
            return response;
        }

        public override bool IsFor(IDescription description)
        {
            // Chosen only for the description this command was created with.
            return description.IsSameAs(Description);
        }
    }
}
