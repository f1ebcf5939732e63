/*
 * Inserts a new provider with its fields, optional bank details and processings, all in one
 * payments storage session. The provider Id is assigned here from the highest existing Id instead
 * of by the session. The slim default response is returned, and ProceedResult adds it to
 * ProvidersAspect on the model side.
 */
using System;
using System.Collections;
using NMagritte.Observables;
using BusinessLogic.Commands.Core;
using Domain;
using NHibernate;
using NHibernate.Criterion;
using log4net;

namespace BusinessLogic.Commands.Providers
{
  [Serializable]
  public class CreateProviderCommand : AboutProviderCommand
  {
    public ListAspect ProvidersAspect { get; set; }

    public override Response ExecuteBy(IStorageManager manager)
    {
      // Builds the content string before the session opens, so the saved Fields row includes it.
      Provider.Fields.BuildContentString();
        manager.WithPaymentsStorageDo(session => {
                                                    // Fields and bank details are saved ahead of the
                                                    // provider that holds them.
                                                    session.Save(Provider.Fields);
                                                    if (Provider.BankRequisities != null)
                                                      session.Save(Provider.BankRequisities);
                                                    // Must be set before Save so that the provider row
                                                    // is written with this Id.
                                                    Provider.Id = GetNewProviderIdBy(session);
                                                    session.Save(Provider);
                                                    session.Flush();
                                                    Provider.Processings.ForEach(
                                                                                  each => {
                                                                                            each.Provider = Provider;
                                                                                            session.Save(each);
                                                                                            // Each flush writes the processing row before
                                                                                            // GenerateRewards calls the stored procedure for it.
                                                                                            session.Flush();
                                                                                            GenerateRewards(session, each);
                                                                                          }
                                                                                );
                                                  }
                     );

      return DefaultResponse();
    }

    private int GetNewProviderIdBy(ISession session)
    {
      var maxId = session.CreateCriteria<Domain.Providers.Provider>()
        .SetProjection(Projections.Id()).AddOrder(Order.Desc("Id"))
        .SetMaxResults(1)
        .UniqueResult<int>();
      // Ids never go below 500000: a highest Id of 1200 gives 500000, and a highest Id of 500007
      // gives 500008.
      return maxId >= 500000 ? maxId + 1 : 500000;
    }

    public override void ProceedResult(IModelManager manager, ArrayList result)
    {
      base.ProceedResult(manager, result);
      // result[0] is the provider built by DefaultResponse, holding only Id and Name.
      ProvidersAspect.AddItem(result[0]); 
    }

  }
}
