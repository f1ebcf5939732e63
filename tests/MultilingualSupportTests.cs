/*
 * Checks that MultilingualManager loads a .lng dictionary from a temporary folder and translates
 * forms through it, and that a missing dictionary fails only for a language other than the
 * default. The first test changes the shared Current manager, so its finally block sets the
 * default language back and empties the dictionary, leaving later tests unaffected.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using MultilingualSupport;
using Xunit;

namespace Tests
{
  public class MultilingualSupportTests
  {
    public class SampleForm : Form
    {
      public readonly Label Caption = new Label { Text = "Терминалы" };
      public SampleForm() { Text = "Вход"; Controls.Add(Caption); }
    }

    [Fact]
    public void CreateTranslatesAFormThroughTheLoadedDictionary()
    {
      var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
      // Each line pairs a phrase with its translation in <<<...>>> markers. The last entry has no
      // partner and must be left out of the dictionary. The file is written as UTF-16 through
      // Encoding.Unicode.
      File.WriteAllText(Path.Combine(dir, "en.lng"), "<<<Вход>>><<<Login>>>\r\n<<<Терминалы>>><<<Terminals>>>\r\n<<<odd>>>", Encoding.Unicode);
      var manager = MultilingualManager.Current;
      try
      {
        manager.Location = dir;
        manager.Language = "en";
        manager.LoadDictionary();

        // Create is expected to translate the form's caption and its existing controls, and also a
        // control added to the form afterwards.
        using (var form = MultilingualManager.Create<SampleForm>())
        {
          Assert.Equal("Login", form.Text);
          Assert.Equal("Terminals", form.Caption.Text);
          var added = new Label { Text = "Вход" };
          form.Controls.Add(added);
          Assert.Equal("Login", added.Text);
        }
        // A phrase missing from the dictionary comes back unchanged.
        Assert.Equal("unknown", manager.GetTranslationFor("unknown"));
        Assert.False(manager.Dictionary.ContainsKey("odd"));

        // Back to the default language, the other language's words are gone.
        manager.Language = MultilingualManager.DefaultLanguage;
        manager.LoadDictionary();
        Assert.Equal("Вход", manager.GetTranslationFor("Вход"));
      }
      finally
      {
        manager.Language = MultilingualManager.DefaultLanguage;
        manager.Dictionary.Clear();
      }
    }

    [Fact]
    public void AMissingDictionaryFailsForAnotherLanguageButNotForTheDefault()
    {
      // A fresh instance rather than Current, so nothing shared is touched.
      var manager = new MultilingualManager { Location = Path.GetTempPath(), Language = "zz-missing" };
      Assert.Throws<FileNotFoundException>(() => manager.LoadDictionary());
      manager.Language = MultilingualManager.DefaultLanguage;
      // The default language needs no file: loading it leaves the dictionary empty instead of
      // throwing.
      manager.LoadDictionary();
      Assert.Empty(manager.Dictionary);
    }
  }
}
