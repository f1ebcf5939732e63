using System;
using System.Collections;
using System.Reflection;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Core
{
  [Serializable]
  public class LoadListAspectCommand : Command
  {
    public IDescription Description { get; set; }

    public Type EntityClass { get; set; }

    public Object Identity { get; set; }

    public String AspectName { get; set; }

    public IModelAspect Aspect { get; set; }


    /// <summary>
    /// Loads the owner entity and reads the collection property named by AspectName through
    /// reflection; the property must hold an IEnumerable (the domain's sets are ISet&lt;T&gt;).
    /// </summary>
    public override Response ExecuteBy(IStorageManager manager)
    {
      var response = new Response();
      manager.WithPaymentsStorageDo(
        session => {
                     var entity = session.Load(EntityClass, Identity);
                     var propertyInfo = entity.GetType().GetProperty(AspectName);
                     object collec = propertyInfo.GetValue(entity, new object[]{});
                     response.AddAll((IEnumerable) collec);
                   }
        );
      return response;
    }

    public override void ResultReceived(IModelManager manager, Response response)
    {
      base.ResultReceived(manager, response);
    }

    /// <summary>
    /// Brings the list aspect in line with result. staleItems collects items no longer in result;
    /// addedItems ends up holding results not yet shown.
    /// </summary>
    public override void ProceedResult(IModelManager entityManager, ArrayList result)
    {
      var staleItems = new ArrayList();
      var addedItems = new ArrayList(result);
      IListAspect list = Aspect as IListAspect;
      foreach (var item in (IEnumerable) list.Value)
      {
        if (!addedItems.Contains(item))
          staleItems.Add(item);
        else
          addedItems.Remove(item);
      }

      // With more than ten changes on either side the list is replaced wholesale; smaller diffs
      // are applied item by item. Example: 3 removed and 2 added are done as 5 single edits.
      if (staleItems.Count > 10 || addedItems.Count > 10)
      {
        list.Clear(); list.SetItems(result);
      }
      else
      {
        foreach (var item in staleItems)
        {
          list.RemoveItem(item);
        }
        foreach (var item in addedItems)
        {
          list.AddItem(item);
        }
      }
      // Marks the aspect loaded even when nothing changed.
      Aspect.IsLoaded = true;
    }

    protected override void FillDataTransferFields(TransferObject transfer)
    {
      base.FillDataTransferFields(transfer);
      transfer.Add("Identity", Identity);
      transfer.Add("EntityClass", EntityClass);
      transfer.Add("AspectName", AspectName);
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
