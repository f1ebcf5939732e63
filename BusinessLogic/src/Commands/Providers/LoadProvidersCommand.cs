/*
 * Loads every provider with an Id of 0 or more from the payments storage and answers for the
 * Providers list aspect of UserData.
 */
using System;

using NHibernate;
using NHibernate.Criterion;

using NMagritte.Observables;
using NMagritte.Descriptions;

using BusinessLogic.Descriptions;
using BusinessLogic.Commands.Core;
using Domain.Providers;

namespace BusinessLogic.Commands.Providers
{
    [Serializable]
    public class LoadProvidersCommand : LoadListAspectCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            Response response = new Response();

            manager.WithPaymentsStorageDo(delegate(ISession session) {

                // Restrictions.Ge("Id", 0) leaves out providers with negative ids.
                var list = session.CreateCriteria(typeof(Provider))
                                  .Add(Restrictions.Ge("Id", 0))
                                  .List();
                
                response.AddAll(list);
            });

            return response;
        }

        public override Boolean IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.Providers);
        }

        public override TransferObject AsTransferObject()
        {
            // The command carries no fields of its own, so the transfer holds only its type.
            return new TransferObject { Clazz = this.GetType() };
        }
    }
}
