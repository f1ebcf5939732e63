/*
 * Abstract filter that narrows queries to subdealers under DealerId in HierarchyMap; for example,
 * DealerId 7 gives "...where h.ParentId=7)". Because it is abstract it is not registered in
 * AllTypes, and it counts as non-provider.
 */
namespace Domain.Tasks
{
  [System.Serializable]
  public abstract class DealerHierarchyFilter : DataFilter
  {
    public int DealerId { set; get; }

    public override string ExtraSql()
    {
      return ("this_.SubdealerId in (select SubdealerId from HierarchyMap h where h.ParentId=" + DealerId + ")");
    }

    public override bool IsProviders()
    {
      return false;
    }
  }
}
