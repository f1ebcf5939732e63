/*
 * Binds the MVP view classes to plain objects through Model.On(...).Aspect(name, getter, setter)
 * and then drives the Windows Forms control that each view creates inside itself. Each test checks
 * both directions: the control shows the model's value, and edits to the control reach the object.
 * The preview test also checks that when the model's value changes, the preview replaces its built
 * view, and that the old view's nested input no longer reads the model.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MVP.Observables;
using MVP.TextConverters;
using MVP.Views;
using Xunit;
using View = MVP.Views.View;

namespace Tests
{
  public class MvpTests
  {
    class Item { public int Id; public int Count; public Item Choice; public object Kind; }

    class TextKindView : View
    {
      readonly BoolInputView input = new BoolInputView();
      public TextKindView() { var panel = new Panel(); panel.Controls.Add(input); Controls.Add(panel); }
      protected override void HookupModel()
      {
        base.HookupModel();
        // The setter ignores writes, because only reading the aspect matters here: the getter's
        // cast to string is what fails once the kind is no longer a string.
        WithModel<object>(m => input.Model = m.Aspect("empty", o => ((string)o).Length == 0, (o, v) => { }));
      }
    }

    [Fact]
    public void ATextInputWithAnIntConverterWritesParsedEditsAndRefusesTextThatDoesNotParse()
    {
      var item = new Item { Count = 1 };
      using (var view = new TextInputView { TextConverter = new IntConverter() })
      {
        view.Model = Model.On(item).Aspect("count", o => o.Count, (o, v) => o.Count = v);
        var box = (TextBox)view.Controls[0];
        Assert.Equal("1", box.Text);

        box.Text = "42";
        Assert.Equal(42, item.Count);
        Assert.True(view.HasValidValue());

        // "4x" does not parse as an int, so nothing is written: Count keeps the 42 from the last
        // valid edit, and HasValidValue turns false.
        box.Text = "4x";
        Assert.Equal(42, item.Count);
        Assert.False(view.HasValidValue());
      }
    }

    [Fact]
    public void AComboBoxSelectsTheValueWhoseIdentityMatchesTheModelAndWritesThePickedOne()
    {
      var values = new List<Item> { new Item { Id = 1 }, new Item { Id = 2 } };
      var owner = new Item { Choice = new Item { Id = 2 } };
      // Items are matched by Id, not by reference: owner.Choice is a separate object with Id 2,
      // yet it selects values[1], which is index 1.
      using (var view = new ComboBoxView { ModelIdentySelector = o => ((Item)o).Id, Values = values })
      {
        view.Model = Model.On(owner).Aspect("choice", o => o.Choice, (o, v) => o.Choice = v);
        var box = (ComboBox)view.Controls[0];
        Assert.Equal(1, box.SelectedIndex);

        // Picking an entry writes the list's own element into Choice, which is why Assert.Same
        // passes.
        box.SelectedIndex = 0;
        Assert.Same(values[0], owner.Choice);
      }
    }

    [Fact]
    public void APreviewRebuildsItsViewWhenTheModelChangesAndTheOldNestedInputsStopFollowingIt()
    {
      var item = new Item { Kind = "text" };
      var kind = Model.On(item).Aspect("kind", o => o.Kind, (o, v) => o.Kind = v);
      using (var preview = new SimpleModelPreview { ModelViewFactory = m => m.ValueObject is string ? new TextKindView() : new View() })
      {
        preview.Model = kind;
        Assert.IsType<TextKindView>(preview.Controls[0]);

        // The old view's check box sits in a panel and casts the kind to string: it must be unhooked.
        kind.Value = 5;
        Assert.IsType<View>(Assert.Single(preview.Controls));
      }
    }
  }
}
