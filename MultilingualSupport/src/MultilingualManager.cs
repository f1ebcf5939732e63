/*
 * Translates Windows Forms controls from per-language word files, or instead writes their texts
 * out to build such files. Hook walks a control tree, including context menus, and hands every
 * non-excluded control to the current ManagerMode. That mode either translates the control through
 * DoTranslationOn or exports it through ExportWordsFrom. Hooked controls also re-hook any child
 * added later. Per-type delegates override how a control is translated, exported or further
 * hooked. The shared Dictionary filled by LoadDictionary backs both control translation and the
 * ShowMessage helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MultilingualSupport
{
  /// <summary>
  /// Receives a control and appends each string to export to buffer; ExportWordsFrom writes each
  /// one as a separate entry.
  /// </summary>
  public delegate void Exporter<TControl>(TControl aControl, List<string> buffer);

  public class MultilingualManager
  {
    /// <summary>
    /// Single shared instance made by the static constructor; Create and every ShowMessage overload
    /// go through it.
    /// </summary>
    private static readonly MultilingualManager current;

    public static string DefaultLanguage { get { return "ru"; } }

    public static MultilingualManager Current { get { return current; } }

    private List<Type> exclusions = new List<Type>();
    /// <summary>
    /// Builds a form and hooks it, so its whole tree is translated or exported under the current
    /// mode before the caller gets it.
    /// </summary>
    public static TForm Create<TForm>() where TForm : Form, new()
    {
      var result = new TForm();
      Current.Hook(result);

      return result;
    }

    public static DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons)
    {
      return ShowMessage(message, new string[0], caption, buttons);
    }

    public static DialogResult ShowMessage(string message, string[] args, string caption, MessageBoxButtons buttons)
    {
      // The unformatted template is looked up, so dictionary keys must keep their {0}-style
      // placeholders; args are inserted after translation.
      return MessageBox.Show(string.Format(Current.GetTranslationFor(message), args),
           Current.GetTranslationFor(caption), buttons);
    }

    public static DialogResult ShowMessage(string message, string caption)
    {
      return ShowMessage(message, new string[0], caption);
    }

    public static DialogResult ShowMessage(string message, string[] args, string caption)
    {
      return MessageBox.Show(string.Format(Current.GetTranslationFor(message),args), Current.GetTranslationFor(caption));
    }

    public static DialogResult ShowMessage(string message)
    {
      return ShowMessage(message, new string[0]);
    }

    public static DialogResult ShowMessage(string message, string[] args)
    {
      return MessageBox.Show(string.Format(Current.GetTranslationFor(message), args));
    }
    static MultilingualManager()
    {
      current = new MultilingualManager();
    }

    public MultilingualManager()
    {
      Dictionary = new Dictionary<string, string>();
      TranslationBindings = new Dictionary<Type, Delegate>();
      Exporters = new Dictionary<Type, Delegate>();

      Location = "";
      Language = DefaultLanguage;
      // Starts out translating; BecameExporter switches to exporting for later Hook calls.
      Mode = new TranslationMode();

      SpecialHookEvents = new Dictionary<Type, Delegate>();
    }

    public Dictionary<string, string> Dictionary { get; set; }
    private Dictionary<Type, Delegate> TranslationBindings { get; set; }
    private Dictionary<Type, Delegate> SpecialHookEvents { get; set; }
    public String Location { get; set; }
    public string Language { get; set; }
    public ManagerMode Mode { get; set; }

    public void SetTranslationBindingFor<TControl>(Action<TControl> anAction)
    {
      TranslationBindings[typeof (TControl)] = anAction;
    }

    public void SetExporterFor<TControl>(Exporter<TControl> anExporter)
    {
      Exporters[typeof (TControl)] = anExporter;
    }

    public void AddHookEventsFor<TControl>(Action<TControl> anAction)
    {
      SpecialHookEvents[typeof (TControl)] = anAction;
    }

    private Dictionary<Type, Delegate> Exporters { get; set; }

    public string DictionaryFilename
    {
      get
      {
        // For example, Location "langs" and Language "en" give langs\en.lng.
        return Path.Combine(Location, Language + ".lng");
      }
    }

    public void Except<TControl>()
    {
      exclusions.Add(typeof(TControl));
    }

    public void LoadDictionary()
    {
      // The default language has no word file; the dictionary is left empty.
      Dictionary.Clear();
      if (IsDefaultLanguage()) { return; }

      // The file is read as UTF-16, matching how ExportWordsFrom appends to it.
      var allText = File.ReadAllText(DictionaryFilename, Encoding.Unicode);
      var matches = Regex.Matches(allText, "<<<(.*?)>>>", RegexOptions.Singleline);

      // Entries are taken in pairs, source then translation; with five matches, pairs 0-1 and 2-3
      // are used and the last is ignored.
      for (var i = 0; i < matches.Count - 1; i += 2)
      {
        var source = matches[i].Groups[1].Value;
        var translation = matches[i + 1].Groups[1].Value;

        // An empty source or translation skips the pair; a later pair with the same source
        // overwrites an earlier one.
        if (source.Length == 0 || translation.Length == 0) continue;

        Dictionary[source] = translation;
      }
    }

    public void BecameExporter()
    {
      Mode = new ExporterMode();
    }

    private bool IsDefaultLanguage()
    {
      return Language == DefaultLanguage;
    }

    public void Hook(Control aControl)
    {
      if (aControl == null) { return; }

      SubscribeForControlEvents(aControl);

      // Excluded types are matched by exact runtime type and are not processed themselves, but
      // their children and context menu still are.
      if (!exclusions.Contains(aControl.GetType()))
      {
        Mode.ProcessControl(aControl, this);
      }

      foreach (Control each in aControl.Controls)
      {
        Hook(each);
      }

      // ContextMenuStrip is not among Controls, so it is hooked separately; a null menu returns at
      // the top.
      Hook(aControl.ContextMenuStrip);
    }

    private void SubscribeForControlEvents(Control aControl)
    {
      // Removing first keeps a single subscription when the same control is hooked again.
      aControl.ControlAdded -= ControlAddedHandler;
      aControl.ControlAdded += ControlAddedHandler;

      SubscrubeForSpecialControlEvents(aControl);
    }

    private void SubscrubeForSpecialControlEvents(Control aControl)
    {
      Delegate aDelegate;
      if (SpecialHookEvents.TryGetValue(aControl.GetType(), out aDelegate))
      {
        aDelegate.DynamicInvoke(aControl);
      }
    }

    public virtual void ControlAddedHandler(object sender, ControlEventArgs e)
    {
      if (e == null) { return; }

      Hook(e.Control);
    }

    public void DoTranslationOn(Control aControl)
    {
      // Controls keep their existing text in the default language.
      if (IsDefaultLanguage()) { return; }

      Delegate aDelegate;
      // A binding registered for the exact runtime type replaces the plain Text translation.
      if (TranslationBindings.TryGetValue(aControl.GetType(), out aDelegate))
      {
        aDelegate.DynamicInvoke(aControl);
        return;
      }

      DoBasicBindingActionFor(aControl);
    }

    private void DoBasicBindingActionFor(Control aControl)
    {
      WithTranslatedDo(aControl.Text, translated => aControl.Text = translated);
    }

    public void WithTranslatedDo(string source, Action<string> anAction)
    {
      string translated;

      if (Dictionary.TryGetValue(source, out translated))
      {
        anAction(translated);
      }
    }

    public string GetTranslationFor(string source)
    {
      // Null and unknown strings come back unchanged, so untranslated messages still show.
      if (source == null) { return source; }

      string translated;

      if (Dictionary.TryGetValue(source, out translated))
      {
        return translated;
      }

      return source;
    }

    public void ExportWordsFrom(Control aControl)
    {
      string stringToWrite = "";

      Delegate exporter;
      // A registered exporter can emit several strings, each written as its own <<<...>>> line;
      // otherwise only Text is written.
      if (Exporters.TryGetValue(aControl.GetType(), out exporter))
      {
        var buffer = new List<string>();

        exporter.DynamicInvoke(aControl, buffer);

        var builder = new StringBuilder(buffer.Count);
        buffer.ForEach(each => builder.AppendLine("<<<" + each + ">>>"));

        stringToWrite = builder.ToString();
      }
      else 
      {
        stringToWrite = "<<<" + aControl.Text + ">>>\r\n";
      }

      // Appends, so the file grows across calls and runs rather than being replaced.
      File.AppendAllText(DictionaryFilename, stringToWrite, Encoding.Unicode);
    }

    public List<string> GetLanguagesList()
    {
      string[] files = Directory.GetFiles(Location, "*.lng");

      var result = new List<string>();

      foreach (var file in files)
      {
        result.Add(Path.GetFileNameWithoutExtension(file));
      }
      // The default language is added even though it has no .lng file.
      result.Add(DefaultLanguage);

      return result;
    }

    public Image GetImageForLanguage(string lang)
    {
      var imageLocation = Path.Combine(Location, lang + ".png");

      // Returns null when no .png named after the language sits in Location.
      if (!File.Exists(imageLocation))
        return null;

      return Image.FromFile(imageLocation);
    }
  }
}
