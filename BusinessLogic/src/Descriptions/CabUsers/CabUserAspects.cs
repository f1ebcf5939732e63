/*
 * Builds one NMagritte description per CabUser property. Each is made by Aspect.Of from a key and
 * a lambda that sets the display text, flags and the getter and setter delegates into the CabUser
 * object. The descriptions are static fields, so all of them are created together the first time
 * the class is touched.
 */
using NMagritte;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;
using Domain;

namespace BusinessLogic.Descriptions.CabUsers
{
  public static class CabUserAspects
  {
    /// <summary>
    /// The empty body still does work: an explicit static constructor makes the type initialize on
    /// first member access, so calling this builds every field.
    /// </summary>
    public static void Initialize()
    {
      return;
    }

    static CabUserAspects()
    {
    }

    public static IntDescription<CabUser> Id = Aspect.Of<IntDescription<CabUser>>("Id", d =>
    {
      d.DisplayName = "Код";
      d.IsIdentity = true;
      d.Getter = o => o.Id;
      d.Setter = (o, v) => { o.Id = v; };
    });

    public static TextDescription<CabUser> Login = Aspect.Of<TextDescription<CabUser>>("Login", d =>
    {
      d.DisplayName = "Логин";
      d.Getter = o => o.Login;
      d.Setter = (o, v) => { o.Login = v; };
    });

    /// <summary>
    /// The field and its key keep the spelling OpertaionPhone, while the delegates read and write
    /// CabUser.OperationPhone.
    /// </summary>
    public static TextDescription<CabUser> OpertaionPhone = Aspect.Of<TextDescription<CabUser>>("OpertaionPhone", d =>
    {
      d.DisplayName = "Телефон";
      d.Getter = o => o.OperationPhone;
      d.Setter = (o, v) => { o.OperationPhone = v; };
    });

    public static DateDescription<CabUser> RegisterDateTime = Aspect.Of<DateDescription<CabUser>>("RegisterDateTime", d =>
    {
      d.DisplayName = "Время регистрации";
      d.Getter = o => o.RegisterDateTime;
      d.Setter = (o, v) => { o.RegisterDateTime = v; };
    });


    /// <summary>
    /// DisplayName is left empty and TruthDisplayString supplies the text for true. ImageGetter
    /// ignores its argument and always returns the same lock icon.
    /// </summary>
    public static BoolDescription<CabUser> Blocked = Aspect.Of<BoolDescription<CabUser>>("Blocked", d =>
    {
      d.DisplayName = "";
      d.Getter = o => o.Blocked;
      d.Setter = (o, v) => { o.Blocked = v; };
      d.TruthDisplayString = "Пользователь заблокирован";
      d.ImageGetter = o => Images.Get("icon_lock.ico");
    });

    public static BoolDescription<CabUser> AllowPayment = Aspect.Of<BoolDescription<CabUser>>("AllowPayment", d =>
    {
      d.DisplayName = "";
      d.Getter = o => o.AllowPayment;
      d.Setter = (o, v) => { o.AllowPayment = v; };
      d.TruthDisplayString = "Платежи разрешены";
    });
  }
}
