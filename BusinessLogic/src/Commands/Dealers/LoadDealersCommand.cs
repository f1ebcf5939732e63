/*
 * Loads the dealers under DealerId in the hierarchy, with their rewards and gate profiles joined,
 * and then rebuilds parent and subdealer links among them on the model side. The base
 * ProceedResult first brings the list aspect in line with the result. The links are then rebuilt
 * over the user data's Dealers list, and the current dealer's Subdealers aspect is told that its
 * value changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Dealers;
using Domain;
using Domain.Core;
using NHibernate;
using NHibernate.Criterion;
using NMagritte.Descriptions;
using NMagritte.Observables;
using log4net;

namespace BusinessLogic.Commands.Dealers
{
  [Serializable]
  public class LoadDealersCommand : LoadListAspectCommand
  {
    public int DealerId { get; set; }

    private static readonly ILog log = LogManager.GetLogger(typeof (LoadDealersCommand));

    public override Response ExecuteBy(IStorageManager manager)
    {
      var response = new Response();
      manager.WithPaymentsStorageDoRead((session => {
        DetachedCriteria criteria = DetachedCriteria.For<Domain.Dealer>();
        criteria.Add(Expression.Sql("this_.SubdealerId in (select SubdealerId from HierarchyMap h where h.ParentId = ?)", DealerId.ToString(), NHibernateUtil.String));
        // Join fetching brings both profiles back in the same query as the dealers.
        criteria.SetFetchMode("RewardsProfile", FetchMode.Join);
        criteria.SetFetchMode("GateProfile", FetchMode.Join);
        IList dealers = criteria.GetExecutableCriteria(session).List();
        response.AddAll(dealers);
      }));
      return response;
    }

    public override bool IsFor(IDescription description)
    {
      return description.IsSameAs(UserDataAspects.Dealers);
    }

    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() {Clazz = GetType()};
      transfer.Add("Identity", Identity);
      transfer.Add("EntityClass", EntityClass);
      transfer.Add("AspectName", AspectName);
      transfer.Add("DealerId", DealerId);
      return transfer;  
    }

    /// <summary>
    /// Matches by Id, so a parent is found among the loaded dealers by identity rather than by
    /// reference.
    /// </summary>
    private static Predicate<Dealer> ById(int id)
    {
      return (Dealer dealer) => dealer.Id == id;
    }

    public override void ProceedResult(IModelManager entityManager, ArrayList result)
    {
      base.ProceedResult(entityManager, result);
      List<Dealer> dealers = ((UserData) Aspect.Model).Dealers;
      // Each dealer's subdealer set is cleared, and its Parent is swapped for the matching
      // instance in the list. If that parent is not in the list, Find returns null and the dealer
      // is treated as a root.
      dealers.ForEach(each => {
                                each.SubdealersSet.Clear();
                                if (each.Parent  == null)
                                {
                                  return;
                                }
                                each.Parent = dealers.Find(ById(each.Parent.Id));
        
                              });
      // This second pass must follow the first: every set has to be cleared and every Parent
      // resolved before any dealer is added, or a later clear would drop children already added.
      dealers.
        ForEach(each => {
                          if (each.Parent == null) 
                            return;
                          each.Parent.AddSubdealer(each);
                        });
      IModelAspect currentDealer = entityManager.GetAspect(Aspect.Model, UserDataAspects.CurrentDealer);
      // The notification goes to the Subdealers aspect of the current dealer's value, so views
      // bound to it see the rebuilt set.
      entityManager.GetAspect(currentDealer.Value, DealerAspects.Subdealers).TriggerValueChanged();
          
    }
  }
}
