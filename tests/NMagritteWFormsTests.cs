/*
 * Builds Windows Forms views from NMagritte descriptions with ModelViewBuilder and checks them
 * only through the controls the builder creates. The tests cover a form of labelled text boxes
 * that write valid edits back, an OK button that keeps the form open while a required field is
 * empty, and a table for a to-many relation that picks up items added later. Controls are found by
 * walking the whole control tree with All. Table rows arrive through the message queue, so they
 * are awaited by pumping messages rather than read at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Views.Builders;
using NMagritte.WForms;
using XPTable.Models;
using Xunit;

namespace Tests
{
  public class NMagritteWFormsTests
  {
    public class Till { public string Code; }

    public class Shop
    {
      public string Name;
      public int Floor;
      public List<Till> Tills = new List<Till>();
    }

    // Made without Aspect.Of, so nothing is added to DescriptionsManager.Default while other test
    // classes read it; the builders are given these descriptions directly.
    static readonly TextDescription<Shop> ShopName = new TextDescription<Shop>
      { Name = "Name", DisplayName = "Name", Getter = o => o.Name, Setter = (o, v) => o.Name = v };

    static readonly IntDescription<Shop> Floor = new IntDescription<Shop>
      { Name = "Floor", DisplayName = "Floor", Getter = o => o.Floor, Setter = (o, v) => o.Floor = v };

    static readonly ToManyRelationDescription<Shop, Till> Tills =
      new ToManyRelationDescription<Shop, Till> { Name = "Tills", Getter = o => o.Tills };

    static readonly TextDescription<Till> TillCode = new TextDescription<Till>
      { Name = "Code", DisplayName = "Code", Getter = o => o.Code, Setter = (o, v) => o.Code = v };

    /// <summary>
    /// Each call gets a new ModelManager and a ModelContext holding the shop, so the tests share no
    /// aspects. The descriptions keep the order given: the first test expects the Name box before
    /// the Floor box.
    /// </summary>
    static ModelViewBuilder BuilderOn(Shop shop, params IDescription[] descriptions)
    {
      var builder = new ModelViewBuilder
      {
        ModelManager = new ModelManager(),
        Context = new ModelContext { Model = new ValueHolder(shop) }
      };
      builder.Descriptions.AddRange(descriptions);
      return builder;
    }

    /// <summary>
    /// Walks depth-first, yielding each control before its children and covering the whole subtree,
    /// not only direct children, so the order follows the control tree.
    /// </summary>
    static IEnumerable<T> All<T>(Control parent) where T : Control
    {
      foreach (Control each in parent.Controls)
      {
        if (each is T) yield return (T)each;
        foreach (var inner in All<T>(each)) yield return inner;
      }
    }

    [Fact]
    public void AFormViewShowsTheFieldsAndPassesValidEditsToTheModel()
    {
      var shop = new Shop { Name = "Corner", Floor = 2 };
      var form = new FormView(false);
      BuilderOn(shop, ShopName, Floor).BuildViewOn(form.BasePanel);

      var labels = All<Label>(form.MainPanel).Select(each => each.Text).ToList();
      Assert.Contains("Name", labels);
      Assert.Contains("Floor", labels);
      var boxes = All<TextBox>(form.MainPanel).ToList();
      Assert.Equal(new[] { "Corner", "2" }, boxes.Select(each => each.Text));

      boxes[0].Text = "Arcade";
      Assert.Equal("Arcade", shop.Name);
      // "4x" is not an int, so the box goes back to showing "2" and Floor keeps its old value; the
      // valid "3" that follows is written.
      boxes[1].Text = "4x";
      Assert.Equal("2", boxes[1].Text);
      Assert.Equal(2, shop.Floor);
      boxes[1].Text = "3";
      Assert.Equal(3, shop.Floor);
    }

    [Fact]
    public void OkKeepsTheFormOpenWithTheFieldsMessageUntilARequiredFieldIsFilled()
    {
      var shop = new Shop();
      // A copy, so that setting IsRequired does not change the shared ShopName that other tests
      // build with.
      var name = (TextDescription<Shop>)ShopName.Copy();
      name.IsRequired = true;
      var form = new FormView(false);
      BuilderOn(shop, name, Floor).BuildViewOn(form.BasePanel);
      var content = (FormViewControl)form.MainPanel.Parent;
      var ok = All<Button>(content).Single(each => each.Text == "OK");
      var answers = new List<string>();
      // ShowModal blocks in its own message loop, so the clicks have to come from a tick on this
      // thread. The tick stops the timer first, so it runs only once.
      var timer = new Timer { Interval = 200 };
      timer.Tick += delegate
      {
        timer.Stop();
        // The first click comes while the name is still empty: the dialog result stays None and
        // the tooltip shows the required-field message, and both are recorded together in one
        // string.
        ok.PerformClick();
        // The window in which Mono's ToolTip shows a tip.
        var tip = typeof(ToolTip).GetField("tooltip_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(content.toolTip);
        answers.Add(ok.FindForm().DialogResult + " " + ((Control)tip).Text);
        All<TextBox>(content).First().Text = "Arcade";
        // The second click comes after the name is filled in, so it closes the form, and ShowModal
        // then returns true.
        ok.PerformClick();
      };
      timer.Start();

      Assert.True(form.ShowModal());
      Assert.Equal(new[] { "None Значение не может быть пустым" }, answers);
      Assert.Equal("Arcade", shop.Name);
    }

    [Fact]
    public void ATableBuiltFromAToManyDescriptionListsTheItemsAndFollowsAdditions()
    {
      var shop = new Shop { Tills = { new Till { Code = "A1" }, new Till { Code = "B2" } } };
      var host = new Panel();
      var panel = new WFSingleItemPanel(host, new ToolTip(), new StatusStrip());
      var builder = BuilderOn(shop, Tills, TillCode);
      // This strategy renders Tills as a table whose columns come from TillCode, instead of using
      // the builder's default for a relation.
      builder.Settings.AddStrategy(Tills.PreferredDetailsBuildStrategy());
      builder.BuildViewOn(panel);

      var table = All<XPDataTable.XPDataTable>(host).Single();
      Assert.Equal("Code", table.ColumnModel.Columns[0].Text);
      WaitFor(() => table.TableModel.Rows.Count == 2);
      Assert.Equal(new[] { "A1", "B2" }, Codes(table));

      ((IListAspect)builder.ModelManager.GetAspect(shop, Tills)).AddItem(new Till { Code = "C3" });
      Assert.Equal(new[] { "A1", "B2", "C3" }, Codes(table));
    }

    static IEnumerable<string> Codes(Table table)
    {
      return table.TableModel.Rows.Cast<Row>().Select(each => each.Cells[0].Text);
    }

    /// <summary>Rows are built on a worker that invokes onto this thread, so messages are pumped.</summary>
    static void WaitFor(Func<bool> condition)
    {
      // Waits at most ten seconds and then asserts, so a timeout fails the test instead of hanging
      // it.
      var until = DateTime.Now.AddSeconds(10);
      while (!condition() && DateTime.Now < until)
        Application.DoEvents();
      Assert.True(condition());
    }

    [Fact]
    public void AMouseMoveOverATableTakenOffItsFormShowsNoTooltip()
    {
      // The host panel is never placed on a form, and the test has no assertion: it passes as long
      // as the mouse move below raises no exception.
      var host = new Panel();
      var builder = BuilderOn(new Shop { Tills = { new Till { Code = "A1" } } }, Tills, TillCode);
      builder.Settings.AddStrategy(Tills.PreferredDetailsBuildStrategy());
      builder.BuildViewOn(new WFSingleItemPanel(host, new ToolTip(), new StatusStrip()));
      var table = All<XPDataTable.XPDataTable>(host).Single();
      WaitFor(() => table.TableModel.Rows.Count == 1);

      // A pending mouse move over the first cell, as it reaches the table after the switch.
      typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
        .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.None, 0, table.ColumnRect(0).Left + 2, table.RowRect(0).Top + 2, 0) });
    }
  }
}
