/*
 * Tests the client's smaller forms and editors without a server. Commands go to a capturing
 * executor installed as CommandsManager.Default, and entities load as themselves. Editors that run
 * work through their panel get one that runs it at once on the test thread. Controls are found by
 * name anywhere in their tree and handlers are invoked by reflection, after which the captured
 * commands and model changes are checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Dealers;
using BusinessLogic.Commands.Notices;
using BusinessLogic.Commands.Payments;
using Domain;
using Domain.Menus;
using Domain.Payments;
using Domain.Providers;
using NMagritte.WForms;
using MenuItem = Domain.Menus.MenuItem;
using MVP.Observables;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls;
using Xunit;

namespace Tests
{
  public class GagsAndEditorsTests
  {
    /// <summary>
    /// Searches all descendants; no match makes [0] throw, and a control of another type makes the
    /// cast throw.
    /// </summary>
    static T Find<T>(Control owner, string name) where T : Control
    {
      return (T)owner.Controls.Find(name, true)[0];
    }

    [Fact]
    public void PasswordChangingFormRefusesAShortOrUnconfirmedPasswordAndAcceptsAGoodOne()
    {
      using (var form = new PasswordChangingForm { Login = "cashier" })
      {
        var password = Find<TextBox>(form, "passwordTextBox");
        var confirmation = Find<TextBox>(form, "confirmationTextBox");
        var ok = Find<Button>(form, "okButton");

        // Five characters are refused even when confirmed; six with a mismatch are refused; six
        // that match are accepted.
        password.Text = "abc12";
        confirmation.Text = "abc12";
        // IsGoodPassword also looks at DialogResult, as the Cancel case at the end shows.
        form.DialogResult = DialogResult.OK;
        Assert.False(ok.Enabled);
        Assert.False(form.IsGoodPassword());

        password.Text = "abc123";
        confirmation.Text = "abc124";
        Assert.False(ok.Enabled);
        Assert.False(form.IsGoodPassword());

        confirmation.Text = "abc123";
        Assert.True(ok.Enabled);
        Assert.True(form.IsGoodPassword());
        Assert.Equal("abc123", form.NewPassword);

        form.DialogResult = DialogResult.Cancel;
        Assert.False(form.IsGoodPassword());
      }
    }

    [Fact]
    public void ProviderMenuItemViewMovesTheItemToTheChosenGroupAndReportsIt()
    {
      var menu = new PointMenu();
      menu.MainGroup = new RootMenuItem(menu);
      var first = new GroupMenuItem(menu) { Id = 101, Name = "first" };
      var second = new GroupMenuItem(menu) { Id = 102, Name = "second" };
      var provider = new ProviderMenuItem(menu) { Id = 7, Name = "provider" };
      first.Items.Add(provider);
      // The root's main menu holds both groups, and the provider starts in the first.
      menu.MainGroup.MainMenu.Items.Add(first);
      menu.MainGroup.MainMenu.Items.Add(second);

      using (var view = new ProviderMenuItemView())
      {
        MenuItem movedItem = null, newGroup = null;
        view.GroupChanged += (item, group) => { movedItem = item; newGroup = group; };
        view.Model = Model.On<MenuItem>(provider);

        var groups = Find<ComboBox>(view, "groupComboBox");
        // Three entries, with the provider's current group at index 1 and the other group at 2.
        Assert.Equal(3, groups.Items.Count);
        Assert.Equal(1, groups.SelectedIndex);

        // Choosing index 2 moves the provider and raises GroupChanged with the item and its new
        // group.
        groups.SelectedIndex = 2;

        Assert.Same(second, provider.Parent);
        Assert.DoesNotContain(provider, first.Items);
        Assert.Same(provider, movedItem);
        Assert.Same(second, newGroup);
      }
    }

    /// <summary>
    /// Records each command and returns an empty Response, so nothing leaves the test.
    /// </summary>
    class Capture : BusinessLogic.ICommandExecutor
    {
      public readonly List<BusinessLogic.ICommand> Seen = new List<BusinessLogic.ICommand>();
      public BusinessLogic.Response Execute(BusinessLogic.ICommand c) { Seen.Add(c); return new BusinessLogic.Response(); }
    }

    /// <summary>
    /// Loads entities as themselves, compares them by reference and copies no values.
    /// </summary>
    class Entities : NMagritte.Observables.IEntityManager
    {
      public object LoadEntity(object e, System.Type[] g, bool n) { return e; }
      public object LoadEntity(object e) { return e; }
      public ArrayList LoadEntities(ICollection e) { return new ArrayList(e); }
      public void CopyEntityValues(object a, object b) { }
      public bool IsEntitiesSame(object a, object b) { return a == b; }
      public bool IsEntityHasValues(object e) { return true; }
    }

    /// <summary>
    /// Runs the action at once on the test thread instead of in NMagritte's modal activity window,
    /// whose worker cannot report back to a test thread when other test classes run WinForms in
    /// parallel.
    /// </summary>
    class InPlacePanel : WFSingleItemPanel
    {
      public InPlacePanel() : base(new Panel(), new ToolTip(), new StatusStrip()) { }

      public override NMagritte.Views.IActivityView CreateActivityViewOn(NMagritte.Views.Action action)
      {
        return new InPlaceActivity { Action = action };
      }

      class InPlaceActivity : NMagritte.Views.IActivityView
      {
        public NMagritte.Views.Action Action;
        public bool ActivityAborted { get; set; }
        public Exception ActivityFailure { get; set; }
        /// <summary>
        /// A failure is stored in ActivityFailure instead of escaping Run.
        /// </summary>
        public void Run()
        {
          try { Action(); }
          catch (Exception e) { ActivityFailure = e; }
        }
      }
    }

    /// <summary>
    /// The editor's own panel (the one its DoInProgress runs commands in) is swapped for one
    /// that runs them in place.
    /// </summary>
    static void RunInPlace(Control editor)
    {
      // The editor must have a non-public instance field named tableContainer, or SetValue on the
      // null FieldInfo throws.
      editor.GetType().GetField("tableContainer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, new InPlacePanel());
    }

    static Capture CaptureCommands()
    {
      var capture = new Capture();
      // Replaces the global manager, and sets the login to "admin"; both are static and stay set
      // for later tests.
      CommandsManager.Default = new CommandsManager { Executor = capture, EntityManager = new Entities() };
      RemoteServiceProvider.UserLogin = "admin";
      return capture;
    }

    static void Click(object control, string handler)
    {
      control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, EventArgs.Empty });
    }

    [Fact]
    public void AccountTransferFormTransfersTheAmountFromTheSourceToTheChosenAgent()
    {
      var capture = CaptureCommands();
      var root = new Dealer { Id = 1, Name = "root", Account = new Account() };
      var sub = new Dealer { Id = 2, Name = "sub", Account = new Account() };
      root.AddSubdealer(sub);
      UI.userData = new UserData { CurrentDealer = root };
      using (var form = new AccountTransferForm { SourceSubdealer = sub, ViewsFactory = new InPlacePanel() })
      {
        form.UpdateData();
        var targets = Find<ComboBox>(form, "targetComboBox");
        // For sub the only target offered is root, a one-item list.
        Assert.Equal(1, targets.Items.Count);
        targets.SelectedIndex = 0;
        Find<TextBox>(form, "amountTextBox").Text = "12,5";
        Click(form, "okButton_Click");

        // Exactly one transfer: from sub, id 2, to root, id 1, of 12.5 typed as "12,5".
        var command = (TransferDealerMoneyCommand)Assert.Single(capture.Seen);
        Assert.Equal(2, command.Dealer.Id);
        Assert.Equal(1, command.TargetDealer.Id);
        Assert.Equal(12.5, command.Amount);
        Assert.Equal(DialogResult.OK, form.DialogResult);
      }
    }

    [Fact]
    public void NoticeEditControlAddsANewNoticeAndChangesTheTextOfTheEditedOne()
    {
      var capture = CaptureCommands();
      using (var editor = new NoticeEditControl())
      {
        RunInPlace(editor);
        int confirmed = 0;
        editor.OK += delegate { confirmed++; };
        // Adds, then edits the notice with id 9; each OK raises the OK event, so it counts 2.
        editor.NoticeEditMode = NoticeEditMode.Add;
        editor.Message = "hello";
        Click(editor, "okButton_Click");
        editor.NoticeEditMode = NoticeEditMode.Edit;
        editor.Id = 9;
        editor.Message = "bye";
        Click(editor, "okButton_Click");

        Assert.Equal("hello", ((AddNoticeCommand)capture.Seen[0]).Notice.Message);
        var edit = (EditNoticeCommand)capture.Seen[1];
        Assert.Equal(9, edit.Notice.Id);
        Assert.Equal("bye", edit.Notice.Message);
        Assert.Equal(2, confirmed);
      }
    }

    [Fact]
    public void PaymentsResurrectionViewRerunsTheOriginSessionWithTheEditedParameters()
    {
      var capture = CaptureCommands();
      var payment = new Payment { Point = new PaymentPoint { Id = 3 }, Provider = new Provider { Id = 4 }, CreationSession = "S1", ParamsString = "field1=a&field2=b" };
      using (var view = new PaymentsResurrectionView())
      {
        RunInPlace(view);
        int exits = 0;
        view.ExitRequested += delegate { exits++; };
        view.ShowOriginPayment(payment);
        // Row 1's value cell holds field2, so "b" becomes "c".
        Find<DataGridView>(view, "requisitesGrid").Rows[1].Cells[1].Value = "c";
        Click(view, "resurrectButton_Click");

        var command = (ResurrectPaymentWithDifferParamsCommand)Assert.Single(capture.Seen);
        Assert.Equal("S1", command.TargetPaymentSession);
        Assert.Equal(3, command.NewPayment.Point.Id);
        Assert.Equal("field1=a&field2=c", command.NewPayment.BuildParamsString());
        // The original payment keeps "b", so the view edits a copy for the new payment.
        Assert.Equal("field1=a&field2=b", payment.BuildParamsString());
        Assert.Equal(1, exits);
      }
    }
  }
}
