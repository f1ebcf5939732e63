/*
 * Loads one provider by Identity in a single query that joins its fields, bank details, their
 * dealer details and its post-processing. A second query loads its processings, which are appended
 * to the provider's list before it is returned.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain;
using NHibernate;
using NHibernate.Criterion;
using log4net;

namespace BusinessLogic.Commands.Providers
{
  [Serializable]
  public class LoadFullProviderCommand : LoadEntityCommand
  {
    public override Response ExecuteBy(IStorageManager manager)
    {
      var response = new Response();
      manager.WithPaymentsStorageDo(
        session => {
                     ICriteria criteria = session.CreateCriteria(typeof(Domain.Providers.Provider)).Add(Restrictions.Eq("Id", Identity));
                     criteria.SetFetchMode("Fields", FetchMode.Join);
                     criteria.SetFetchMode("BankRequisities", FetchMode.Join);
                     criteria.SetFetchMode("BankRequisities.DealerRequisities", FetchMode.Join);
                     criteria.SetFetchMode("PostProcessing", FetchMode.Join);
                     Domain.Providers.Provider provider = criteria.UniqueResult<Domain.Providers.Provider>();
                     // If no provider matches, provider is null and the AddRange call below
                     // throws.
                     var processings = session.CreateCriteria(typeof (Domain.Providers.ProviderData)).Add(Restrictions.Eq("Provider",provider)).List<Domain.Providers.ProviderData>();
                     provider.Processings.AddRange(processings);
                     
                   
                     response.Add(provider);
                   }
        );
      return response;
    }
  }
}
