/*
 * Builds metadata descriptions for UserMessage and ProviderData. Each static field comes from
 * Aspect.Of, given a name and a lambda that sets a display name, flags, and a getter/setter pair
 * for one property. Calling an empty Initialize method forces a class's field initializers to run.
 */
using System;

using NMagritte.Helpers;
using NMagritte.Descriptions;

#region UserMessageAspects

namespace BusinessLogic.Descriptions
{
  using Domain.News;
  
  public static class UserMessageAspects
  {
    public static void Initialize() { }
    /// <summary>
    /// An explicit static constructor drops beforefieldinit, so the field initializers run exactly
    /// when the class is first accessed.
    /// </summary>
    static UserMessageAspects() { }

    public static IntDescription<UserMessage> Id = Aspect.Of<IntDescription<UserMessage>>(
        "Id", d =>
        {
          d.DisplayName = "Код";
          // Marks Id as the message identity.
          d.IsIdentity = true;
          d.Getter = o => o.Id;
          d.Setter = (o, v) => o.Id = v;
        });

    public static DateDescription<UserMessage> DateTime = Aspect.Of<DateDescription<UserMessage>>(
        "DateTime", d =>
        {
          d.DisplayName = "Дата/Время новости";
          d.PrintFormat = "RRR HH:mm";
          d.Getter = o => o.DateTime;
          d.Setter = (o, v) => o.DateTime = v;
        });

    public static TextDescription<UserMessage> Title = Aspect.Of<TextDescription<UserMessage>>(
        "Title", d =>
        {
          d.DisplayName = "Заголовок";
          d.BeName();
          d.Getter = o => o.Title;
          d.Setter = (o, v) => o.Title = v;
        });

    public static TextDescription<UserMessage> Content = Aspect.Of<TextDescription<UserMessage>>(
        "Content", d =>
        {
          d.DisplayName = "Содержимое";
          // Flags Content as long text, unlike Title.
          d.IsLong = true;
          d.Getter = o => o.Content;
          d.Setter = (o, v) => o.Content = v;
        });

  }
}

#endregion

#region ProviderDataAspects

namespace BusinessLogic.Descriptions
{
  using Domain.Providers;
  using Domain;
  
  public class ProviderDataAspects
  {
    public static void Initialize() { }
    /// <summary>
    /// This static constructor has the same timing effect as the one in UserMessageAspects.
    /// </summary>
    static ProviderDataAspects() { }

    public static IntDescription<ProviderData> Id = Aspect.Of<IntDescription<ProviderData>>(
        "Id", d =>
        {
          d.DisplayName = "Koд";
          d.IsIdentity = true;
          // Unlike UserMessageAspects.Id, this identity is also read-only.
          d.IsReadOnly = true;
          d.Getter = o => o.Id;
          d.Setter = (o, v) => o.Id = v;
        });

    /// <summary>
    /// The option type is Processing, matching the ProviderData.Processing property that the getter
    /// and setter use.
    /// </summary>
    public static SingleOptionDescription<ProviderData, Processing> ProcessingType = Aspect.Of<SingleOptionDescription<ProviderData, Processing>>(
        "ProcessingType", d =>
        {
          d.DisplayName = "Тип процессинга";
          d.Getter = o => o.Processing;
          d.Setter = (o, v) => o.Processing = v;
        });

  }
}

#endregion
