/*
 * Reads the entities whose SubdealerId appears under DealerId in HierarchyMap, matching on
 * ParentId. Subclasses add their own restrictions and fetch modes through SetUpQuery before the
 * list runs. IsFor matches the command to its Description, and the transfer carries EntityClass
 * and DealerId.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Core
{
  [Serializable]
  public abstract class LoadAllInDealerHierarchyCommand : LoadListAspectCommand
  {
    public int DealerId {get; set;}

    public override Response ExecuteBy(IStorageManager manager)
    {
      var response = new Response();
      manager.WithPaymentsStorageDoRead((session => {
        ICriteria criteria = session.CreateCriteria(this.EntityClass)
          .Add(Expression.Sql("this_.SubdealerId in (select h.SubdealerId from HierarchyMap h where h.ParentId=?)", DealerId, NHibernateUtil.Int32));
        SetUpQuery(criteria);
        var customers = criteria.List();
        response.AddAll(customers);
        // The loaded entities are cleared from the session only after they have been copied into
        // the response.
        session.Clear();
      }));
      return response;
    }

    protected abstract void SetUpQuery(ICriteria criteria); 

    public override bool IsFor(IDescription description)
    {
      return description.IsSameAs(Description);
    }

    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() {Clazz = GetType()};
      transfer.Add("EntityClass", EntityClass);
      transfer.Add("DealerId", DealerId);
      return transfer;
    }
  }
}
