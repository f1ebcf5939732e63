/*
 * Filter on User ids under the users tag, naming each user by Login. It is non-provider, so
 * CreateAbsentFilters offers it even without providers and SetSingleProviderFilter keeps it.
 */
using System;

using Domain.Providers;

namespace Domain.Tasks
{
  [Serializable]
  public class UserFilter : DataFilter
  {
    public override string DisplayName()
    {
      return "Пользователи";
    }

    public override string XmlTagName()
    {
      return "users";
    }

    public override Type EntityClass
    {
      get { return typeof(User); }
    }

    public override string IdField
    {
      get { return "Id"; }
    }

    public override string NameField
    {
      get { return "Login"; }
    }

    public override bool IsProviders()
    {
      return ( false );
    }
  }
}
