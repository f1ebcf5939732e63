/*
 * Concrete dealer filter, saved under the dealers tag, that lists Dealer entities by Id and Name.
 * It inherits the subdealer hierarchy SQL and the non-provider flag.
 */
using System;

using Domain.Providers;

namespace Domain.Tasks
{
  [Serializable]
  public class DealersFilter : DealerHierarchyFilter
  {
    public override string DisplayName()
    {
      return "Агенты";
    }

    public override string XmlTagName()
    {
      return "dealers";
    }

    public override Type EntityClass
    {
      get { return typeof(Dealer); }
    }

    public override string IdField
    {
      get { return "Id"; }
    }

    public override string NameField
    {
      get { return "Name"; }
    }
  }
}
