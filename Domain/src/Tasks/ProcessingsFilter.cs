/*
 * Filter on Processing ids under the processings tag. IsProviders being true puts it in the
 * provider group, so SetSingleProviderFilter drops it and CreateAbsentFilters(false) skips it.
 */
using System;

namespace Domain.Tasks
{
  [Serializable]
  public class ProcessingsFilter : DataFilter
  {
    public override string DisplayName()
    {
      return "Процессинги";
    }

    public override string XmlTagName()
    {
      return "processings";
    }

    public override Type EntityClass
    {
      get { return typeof(Processing); }
    }

    public override string IdField
    {
      get { return "Id"; }
    }

    public override string NameField
    {
      get { return "Name"; }
    }

    public override bool IsProviders()
    {
      return ( true );
    }
  }
}
