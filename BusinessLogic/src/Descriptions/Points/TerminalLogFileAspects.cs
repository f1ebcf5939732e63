/*
 * Describes TerminalLogFile for NMagritte. Four required, read-only descriptions map its stored
 * properties. StatusName and Fake are virtual and compute their values without a setter. Calling
 * Initialize forces all the static fields to be built.
 */
using System;
using Domain;
using MultilingualSupport;
using NMagritte.Descriptions;
using NMagritte.Helpers;

namespace BusinessLogic.Descriptions.Points
{
  public static class TerminalLogFileAspects
  {
    public static void Initialize()
    {
      return;
    }

    static TerminalLogFileAspects()
    {
    }

    public static TextDescription<TerminalLogFile> Name = Aspect.Of<TextDescription<TerminalLogFile>>("Name", d =>
      {
        d.DisplayName = "Имя файла";
        d.IsRequired = true;
        d.IsIdentity = true;
        d.IsReadOnly = true;
        d.Getter = o => o.Name;
        d.Setter = (o, v) => { o.Name = v; };
      });

    /// <summary>
    /// Exposed as a double, but the setter casts to Int32 and drops any fraction: 2048.7 is stored
    /// as 2048.
    /// </summary>
    public static DoubleDescription<TerminalLogFile> Size = Aspect.Of<DoubleDescription<TerminalLogFile>>("Size", d =>
    {
      d.DisplayName = "Размер (б.)";
      d.IsRequired = true;
      d.IsReadOnly = true;
      d.Getter = o => o.Size;
      d.Setter = (o, v) => { o.Size = (Int32)v; };
    });

    public static IntDescription<TerminalLogFile> Status = Aspect.Of<IntDescription<TerminalLogFile>>("Status", d =>
    {
      d.DisplayName = "Статус";
      d.IsRequired = true;
      d.IsReadOnly = true;
      d.Getter = o => o.Status;
      d.Setter = (o, v) => { o.Status = v; };
    });

    /// <summary>
    /// The getter passes the stored StatusName through the current MultilingualManager translation.
    /// Dependencies names Status as the description this value rests on.
    /// </summary>
    public static TextDescription<TerminalLogFile> StatusName = Aspect.Of<TextDescription<TerminalLogFile>>("StatusName", d =>
    {
      d.DisplayName = "Статус";
      d.IsVirtual = true;
      d.IsRequired = true;
      d.IsReadOnly = true;
      d.Getter = o => MultilingualManager.Current.GetTranslationFor(o.StatusName);
      d.Dependencies = new[] { new[] { Status } };
    });

    /// <summary>
    /// The getter calls .Value, which throws when UpdateTime is null. EmptyValuePredicate flags
    /// that case, and EmptyValueName supplies "---" as its empty name.
    /// </summary>
    public static DateDescription<TerminalLogFile> UpdateTime = Aspect.Of<DateDescription<TerminalLogFile>>("UpdateTime", d =>
    {
      d.DisplayName = "Время";
      d.PrintFormat = "RRR HH:mm";
      d.IsRequired = true;
      d.IsReadOnly = true;
      d.EmptyValueName = "---";
      d.EmptyValuePredicate = o => o.UpdateTime == null;
      d.Getter = o => o.UpdateTime.Value;
      d.Setter = (o, v) => { o.UpdateTime = v; };
    });

    /// <summary>
    /// Virtual and setterless; its getter returns false for every object.
    /// </summary>
    public static BoolDescription<TerminalLogFile> Fake = Aspect.Of<BoolDescription<TerminalLogFile>>("Fake", d =>
    {
      d.DisplayName = "";
      d.IsVirtual = true;
      d.Getter = o => false;
    });

  }
}
