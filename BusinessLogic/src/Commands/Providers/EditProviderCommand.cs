/*
 * Writes back an edited provider in one payments storage session. Fields and bank details are
 * saved or updated, and the provider row is updated. Stored processings missing from the
 * provider's list are then removed along with their rewards. Each listed processing is then
 * inserted or updated, new ones get rewards generated once flushed, and the slim default response
 * is returned.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain;
using NHibernate;
using NHibernate.Criterion;
using Storages.Base.Platforms;

namespace BusinessLogic.Commands.Providers
{
  [Serializable]
  public class EditProviderCommand : AboutProviderCommand
  {
    public override Response ExecuteBy(IStorageManager manager)
    {
        manager.WithPaymentsStorageDo( session => {
                                                    session.SaveOrUpdate(Provider.Fields);
                                                    if (Provider.BankRequisities != null)
                                                      session.SaveOrUpdate(Provider.BankRequisities);
                                                    session.Update(Provider);
                                                    // Runs before the loop, so it compares stored rows
                                                    // against the edited list while unsaved processings
                                                    // still have Id 0, which no stored row uses.
                                                    DeleteAbsentProcessings(session);
                                                    Provider.Processings.ForEach(each => {
                                                                                           each.Provider = Provider;
                                                                                           // An Id of 0 marks a processing that is not yet
                                                                                           // stored. Only these are inserted and get rewards;
                                                                                           // the others are just updated.
                                                                                           if (each.Id == 0)
                                                                                           {
                                                                                             session.Save(each);
                                                                                             session.Flush();
                                                                                             GenerateRewards(session, each);
                                                                                           }
                                                                                           else
                                                                                             session.Update(each);
                                                                                         });
                                                    
                                                  }
                     );

        return DefaultResponse();
    }

    private void DeleteAbsentProcessings(ISession session)
    {
      foreach (var data in session.CreateCriteria<Domain.Providers.ProviderData>().
        Add(Restrictions.Eq("Provider", Provider)).
        Add(Restrictions.Not(Restrictions.In("Id", Provider.Processings.ConvertAll(each => each.Id)))).
        List<Domain.Providers.ProviderData>()
        )
      {
        // Rewards referring to the processing are bulk deleted first, so none remain when the
        // processing itself is deleted.
        session.CreateQuery("delete ProcessingReward where ProviderData=:provider").SetEntity("provider", data).ExecuteUpdate();
        session.Delete(data);
      }       
    }

  }
}
