/*
 * Declares the NMagritte descriptions of User: text, int and bool properties, two option
 * descriptions for Dealer and UserGroup, and a to-many relation to NoticeType. Each is built by
 * Aspect.Of from a key and a configuration lambda that holds the display name, flags and delegates
 * into the User object. The fields are static and are created together at type initialization,
 * which Initialize triggers.
 */
using Domain;

using MultilingualSupport;
using NMagritte;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;

namespace BusinessLogic.Descriptions.Users
{
  public static class UserAspects
  {
    /// <summary>
    /// Invoking this is enough to run every field initializer, because the explicit static
    /// constructor defers them to first member access.
    /// </summary>
    public static void Initialize()
    {
      return;
    }

    static UserAspects()
    {
    }

    /// <summary>
    /// Marked IsIdentity, the only description in this class with that flag.
    /// </summary>
    public static IntDescription<User> Id = Aspect.Of<IntDescription<User>>("Id", d =>
      {
        d.DisplayName = "Код";
        d.IsIdentity = true;
        d.Getter = o => o.Id;
        d.Setter = (o, v) => { o.Id = v;};
      });

    public static TextDescription<User> Name = Aspect.Of<TextDescription<User>>("Name", d =>
      {
        d.DisplayName = "Имя";
        d.BeName();
        d.Getter = o => o.Name;
        d.Setter = (o, v) => { o.Name = v; };
      });

    public static TextDescription<User> Login = Aspect.Of<TextDescription<User>>("Login", d =>
      {
        d.DisplayName = "Логин";
        d.Getter = o => o.Login;
        d.Setter = (o, v) => { o.Login = v; };
      });

    public static BoolDescription<User> IsActivated = Aspect.Of<BoolDescription<User>>("IsActivated", d =>
      {
        d.DisplayName = "";
        d.Getter = o => o.IsActivated;
        d.Setter = (o, v) => { o.IsActivated = v; };
        d.TruthDisplayString = "Пользователь зарегистрирован";
      });

    /// <summary>
    /// Follows the same pattern as CabUser's Blocked (empty DisplayName, truth text, fixed lock
    /// icon), here bound to IsBlocked.
    /// </summary>
    public static BoolDescription<User> IsBlocked = Aspect.Of<BoolDescription<User>>("IsBlocked", d =>
      {
        d.DisplayName = "";
        d.Getter = o => o.IsBlocked;
        d.Setter = (o, v) => { o.IsBlocked = v; };
        d.TruthDisplayString = "Пользователь заблокирован";
        d.ImageGetter = o => Images.Get("icon_lock.ico");
      });

    public static BoolDescription<User> RestrictedEntry = Aspect.Of<BoolDescription<User>>("RestrictedEntry", d =>
      {
        d.DisplayName = "Привязан к компьютеру";
        d.Getter = o => o.RestrictedEntry;
        d.Setter = (o, v) => { o.RestrictedEntry = v; };
      });

    /// <summary>
    /// Permissions is kept as a single int, and this description reads and writes it whole.
    /// </summary>
    public static IntDescription<User> Permissions = Aspect.Of<IntDescription<User>>("Permissions", d =>
      {
        d.DisplayName = "Права";
        d.Getter = o => o.Permissions;
        d.Setter = (o, v) => { o.Permissions = v; };
      });

    public static MultipleOptionDescription<User, Dealer> Dealer = Aspect.Of<MultipleOptionDescription<User, Dealer>>("Dealer", d =>
      {
        d.DisplayName = "Агент";
        d.Getter = o => o.Dealer;
        d.Setter = (o, v) => { o.Dealer = v; };
      });

    /// <summary>
    /// The field is named Group, while Aspect.Of receives the key "UserGroup".
    /// </summary>
    public static MultipleOptionDescription<User, UserGroup> Group = Aspect.Of<MultipleOptionDescription<User, UserGroup>>("UserGroup", d =>
      {
        d.DisplayName = "Группа";
        d.Getter = o => o.Group;
        d.Setter = (o, v) => { o.Group = v; };
      });

    public static TextDescription<User> Email = Aspect.Of<TextDescription<User>>("Email", d =>
      {
        d.DisplayName = "Почта";
        d.Getter = o => o.Email;
        d.Setter = (o, v) => { o.Email = v; };
      });

    public static TextDescription<User> Phone = Aspect.Of<TextDescription<User>>("Phone", d =>
      {
        d.DisplayName = "Телефон";
        d.Getter = o => o.Phone;
        d.Setter = (o, v) => { o.Phone = v; };
      });

    /// <summary>
    /// Only a Getter is set, so the relation exposes the User's NoticeTypesSet collection without a
    /// Setter, unlike every other description here.
    /// </summary>
    public static ToManyRelationDescription<User, NoticeType> NoticeTypesSet = Aspect.Of<ToManyRelationDescription<User, NoticeType>>("NoticeTypesSet", d =>
      {
        d.DisplayName = "Типы уведомлений";
        d.Getter = o => o.NoticeTypesSet;
      });
  }
}
