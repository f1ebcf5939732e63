/*
 * Filter on PaymentStatus ids, saved under the statuses tag. Because IsProviders is true,
 * CreateAbsentFilters offers it only when providers are requested, and SetSingleProviderFilter
 * removes it.
 */
using System;

using Domain.Payments;
using Domain.Providers;

namespace Domain.Tasks
{
  [Serializable]
  public class PaymentStatusFilter : DataFilter
  {
    public override string DisplayName()
    {
      return "Статус платежа";
    }

    public override string XmlTagName()
    {
      return "statuses";
    }

    public override Type EntityClass
    {
      get { return typeof(PaymentStatus); }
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
