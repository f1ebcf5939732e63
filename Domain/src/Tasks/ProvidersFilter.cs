/*
 * Filter on Provider ids under the providers tag. It is the one provider-group filter that
 * TaskType.SetSingleProviderFilter keeps, narrowed to a single id, and GetProviderFilter finds it
 * by its type.
 */
using System;

using Domain.Providers;

namespace Domain.Tasks
{
  [Serializable]
  public class ProvidersFilter : DataFilter
  {
    public override string DisplayName()
    {
      return "Провайдеры";
    }

    public override string XmlTagName()
    {
      return "providers";
    }

    public override Type EntityClass
    {
      get { return typeof(Provider); }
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
