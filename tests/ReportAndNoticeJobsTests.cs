/*
 * Drives the finance-report, notice, news and task screens end to end. Each test builds a view or
 * editor and reaches its private fields and click handlers through reflection. It then waits for
 * background work before checking the database or the view. Each test seeds the data it needs with
 * LiveServer.Execute. Pump and the polling loops bound every wait, so a stuck worker ends in a
 * failed assertion instead of a hang.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BusinessLogic.Commands;
using BusinessLogic.Commands.News;
using BusinessLogic.Commands.Notices;
using BusinessLogic.Descriptions;
using Domain;
using Domain.News;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientControls.PreferencesControls;
using Normeno.PriroNia.MonitoringClientRemoting.Reports;
using Normeno.PriroNia.MonitoringClientReds;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Finance reports, notices, news and tasks, through their tabs and editors against the stand-in server.
  /// </summary>
  public class ReportAndNoticeJobsTests
  {
    /// <summary>
    /// Runs once before the first test of the class. The sign-in and user data it loads are shared,
    /// so the tests below read UI.userData without loading it themselves.
    /// </summary>
    static ReportAndNoticeJobsTests()
    {
      // As Program does before the main window is built.
      InterfaceSettings.Default = new InterfaceSettingsImpl();
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
    }

    static T Field<T>(object owner, string name)
    {
      // Reads a private instance field by name. A wrong name makes GetField return null, and the
      // call then throws.
      return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    static void Call(object owner, string name)
    {
      // Invokes a private event handler with a null sender and empty EventArgs, so the handler
      // must take exactly those two parameters.
      owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
        .Invoke(owner, new object[] { null, EventArgs.Empty });
    }

    /// <summary>Lets the tab's background transaction end and its completion run on this thread.</summary>
    static void Pump(AsyncTransactionControl control)
    {
      var worker = Field<System.ComponentModel.BackgroundWorker>(control, "transactionWorker");
      // Waits up to 600 × 50 ms = 30 s while the worker is busy. It always runs at least 5 rounds
      // (250 ms), so a transaction not yet started is not taken as finished.
      for (int i = 0; i < 600 && (worker.IsBusy || i < 5); i++)
      {
        Application.DoEvents();
        System.Threading.Thread.Sleep(50);
      }
      // One more pass runs a completion that was posted just as the worker stopped.
      Application.DoEvents();
    }

    [Fact]
    public void AFinanceReportLoadsItsCriteriaAndRunsOnTheServer()
    {
      using (var view = new FinanceReportsView())
      {
        var list = Field<ListBox>(view, "reportsListView");
        // Matches the exact type, so reports built over PointPaymentsReport are not picked.
        list.SelectedItem = list.Items.OfType<Report>().First(each => each.GetType() == typeof(PointPaymentsReport));
        // Selecting a report loads its criteria in the background, so the panel is checked only
        // after that transaction ends.
        Pump(view);
        Assert.NotEmpty(Field<Control>(view, "extraCriteriaPanel").Controls);

        // GetReport also runs in the background. tableCache is set and the export button enabled
        // only on completion.
        view.GetReport();
        Pump(view);

        var table = Field<DataTable>(view, "tableCache");
        Assert.NotNull(table);
        Assert.Equal(7, table.Columns.Count);
        Assert.True(Field<Control>(view, "exportButton").Enabled);
      }
    }

    [Fact]
    public void ANoticeIsAddedEditedAndSentToTheCheckedUsers()
    {
      // Adds an active, unblocked account under the administrator's dealer, giving the editor a
      // user to check.
      LiveServer.Execute("insert into Accounts(Name, Login, SubdealerId, Permissions, RestrictedEntry, IsActivated, IsBlocked, MessageId) " +
        "values ('Cashier', 'cashier', @p0, 0, false, true, false, 0)", Dealer.AdminId);
      int confirmed = 0;
      using (var editor = new NoticeEditControl { Message = "Сверка в пятницу" })
      {
        editor.OK += delegate { confirmed++; };
        // In its initial mode, OK adds the notice. The added notice is then found by its text.
        Call(editor, "okButton_Click");
        Notice added = LoadNotices().Single(each => each.Message == "Сверка в пятницу");

        // Edit mode with the added Id changes that same notice instead of adding another.
        editor.NoticeEditMode = NoticeEditMode.Edit;
        editor.Id = added.Id;
        editor.Message = "Сверка в субботу";
        Call(editor, "okButton_Click");

        editor.NoticeEditMode = NoticeEditMode.Notice;
        var users = Field<CheckedListBox>(editor, "usersListBox");
        // The accounts of the dealer's hierarchy, other tests' accounts among them.
        int cashier = users.Items.OfType<User>().ToList().FindIndex(each => each.Login == "cashier");
        Assert.True(cashier >= 0);
        users.SetItemChecked(cashier, true);
        // Notice mode sends the notice to the checked users. Each of the three presses raises OK
        // once, so confirmed is 3.
        Call(editor, "okButton_Click");

        Assert.Equal(3, confirmed);
        Notice sent = LoadNotices().Single(each => each.Id == added.Id);
        Assert.Equal("Сверка в субботу", sent.Message);
        Assert.Equal(NoticeStatus.Sending, sent.NoticeStatus.Id);
      }
    }

    static Notice[] LoadNotices()
    {
      var load = new LoadAllNoticesCommand
      {
        EntityClass = typeof(Notice),
        Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Notices),
        Description = UserDataAspects.Notices
      };
      // Runs the load through the shared CommandsManager and keeps only the Notice results.
      return CommandsManager.Default.ExecuteCommand(load).OfType<Notice>().ToArray();
    }

    [Fact]
    public void PostedNewsReachesTheNewsTab()
    {
      using (var view = new UserMessagesView())
      {
        // Posts the news through a command. UpdateData then refreshes the messages held in
        // UI.userData.
        CommandsManager.Default.ExecuteCommand(new CreateNewsCommand { UserData = UI.userData, Title = "Профилактика", Content = "Ночью сервер недоступен" });
        view.UpdateData();

        Assert.Contains(UI.userData.Messages, each => each.Title == "Профилактика");
      }
    }

    [Fact]
    public void ANewTaskConfirmedInItsFormIsSavedAndListed()
    {
      // The form's task type is required; no screen of this test makes one.
      LiveServer.Execute("insert into TaskTypes (Name, PeriodMinutes) values ('Register', 60)");
      using (var view = new TasksView())
      {
        // Presses the form's OK as the user does, once the modal form is open.
        var timer = new Timer { Interval = 500 };
        timer.Tick += delegate
        {
          var form = Application.OpenForms.OfType<Form>().FirstOrDefault(each => each.Text == "Добавить задачу");
          if (form == null) return;
          timer.Stop();
          form.Controls.Find("okButton", true).OfType<Button>().First().PerformClick();
        };
        timer.Start();
        // Returns once the form closes. The saved task, with an Id given by the server, is then
        // expected in UI.userData.Tasks.
        Call(view, "createTaskButton_Click");

        // The client keeps only the described fields of a loaded task (not DealerId).
        Assert.Single(UI.userData.Tasks, each => each.StartPeriod == DateTime.Today && each.Id > 0);
      }
    }

    [Fact]
    public void ADetailedReportShowsItsCaptionsAndBoldHeaderAndTotalRows()
    {
      using (var view = new FinanceReportsView())
      {
        view.dateFromFilterBox.Value = DateTime.Today.AddDays(-1);
        var list = Field<ListBox>(view, "reportsListView");
        list.SelectedItem = list.Items.OfType<Report>().First(each => each is TimePivotComplexReport<PointPaymentsReport>);
        Pump(view);
        view.GetReport();
        Pump(view);

        var table = Field<XPDataTable.XPDataTable>(view, "dataTable");
        Assert.Equal("Кол-во", table.ColumnModel.Columns[3].Text);
        // The first and last rows are both expected bold, and column 3 carries the count caption.
        Assert.True(table.TableModel.Rows[0].Font.Bold);
        Assert.True(table.TableModel.Rows[table.TableModel.Rows.Count - 1].Font.Bold);
      }
    }

    /// <summary>Runs the terminals' payments report over today with two payments of a terminal.</summary>
    static FinanceReportsView PaymentsReportOfToday()
    {
      // "on conflict do nothing" keeps these seeds repeatable when several tests insert the same
      // operator, gateway and terminal.
      LiveServer.Execute("insert into Operators (OperatorID, Name) values (30, 'Beeline') on conflict do nothing");
      LiveServer.Execute("insert into Gateways (Id, Name) values (1, 'Gate1') on conflict do nothing");
      LiveServer.Execute("insert into Terminals (TerminalID, Name, SubdealerID, IsActive, TypeId) values (300, 'Point300', @p0, true, 0) on conflict do nothing", Dealer.AdminId);
      // Clears earlier payments of terminal 300, so the report sees exactly the two inserted next.
      LiveServer.Execute("delete from PreprocessingPayments where TerminalID = 300");
      for (int session = 1; session <= 2; session++)
        LiveServer.Execute("insert into PreprocessingPayments (Amount, AmountAll, InitializeDateTime, TerminalID, InitialSessionNumber, ProviderID, StatusID, errorcode, Params, ProcessingType, Original) values (100, 105, now(), 300, @p0, 30, 0, 0, '', 1, true)", "s300-" + session);
      // The view is returned undisposed; each caller disposes it with using.
      var view = new FinanceReportsView();
      var list = Field<ListBox>(view, "reportsListView");
      list.SelectedItem = list.Items.OfType<Report>().First(each => each.GetType() == typeof(PointPaymentsReport));
      Pump(view);
      view.GetReport();
      Pump(view);
      return view;
    }

    [Fact]
    public void TheTotalOfAPaymentsReportCountsItsPayments()
    {
      using (var view = PaymentsReportOfToday())
      {
        var table = Field<DataTable>(view, "tableCache");
        // The last row's paymentsCount must equal the two seeded payments.
        Assert.Equal(2, Convert.ToInt32(table.Rows[table.Rows.Count - 1]["paymentsCount"]));
      }
    }

    [Fact]
    public void APrintedReportLandsAsAPdfWithItsTitleHeaderAndRows()
    {
      string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
      // One second of slack, so a file written in the same second as the start still counts as
      // new.
      DateTime start = DateTime.Now.AddSeconds(-1);
      using (var view = PaymentsReportOfToday())
      {
        Call(view, "printButton_Click");
        string text = "";
        // Polls every 500 ms for up to 30 s until the text names the seeded terminal. The first
        // PDF written since start is converted by pdftotext, and its "-" target sends the text to
        // standard output.
        for (int i = 0; i < 60 && !text.Contains("Point300"); i++)
        {
          System.Threading.Thread.Sleep(500);
          var pdf = Directory.Exists(folder) ? new DirectoryInfo(folder).GetFiles("*.pdf").FirstOrDefault(each => each.LastWriteTime >= start) : null;
          if (pdf != null)
            text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf.FullName + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
        }
        Assert.Contains(Field<Report>(view, "currentReport").Description, text);
        Assert.Contains("Кол-во", text);
        Assert.Contains("Point300", text);
      }
    }

    [Fact]
    public void ATaskNotYetProcessedIsListedWithAnEmptyProcessingDate()
    {
      LiveServer.Execute("insert into TaskTypes (Id, Name) values (1, 'Export') on conflict do nothing");
      LiveServer.Execute("insert into Tasks (SubdealerId, StatusId, Progress, ChildsCount, CreationDateTime, StartPeriod, EndPeriod, TaskTypeId) " +
        "values (@p0, 0, 0, 0, now(), current_date, current_date, 1)", Dealer.AdminId);
      // The main window's status strip, where the table shows its build progress; the tab stays
      // open, as in the main window, since it keeps following the tasks list of other tests.
      UI.StatusStrip = new StatusStrip();
      var view = new TasksView { Dock = DockStyle.Fill };
      var form = new Form();
      form.Controls.Add(view);
      form.Show();
      // The tab's own load, here on this thread, then the build of its first showing.
      CommandsManager.Default.ExecuteCommand(Field<BusinessLogic.ICommand>(view, "loadCommand"));
      view.UpdateIfFirstTime();

      Func<Control, XPTable.Models.Table> find = null;
      // Declared null first so the lambda can call itself. It returns the control if it is an
      // XPTable table, and otherwise searches the children depth first.
      find = each => each as XPTable.Models.Table ?? each.Controls.Cast<Control>().Select(find).FirstOrDefault(table => table != null);
      var rows = find(view).TableModel.Rows;
      // The rows are built on a worker; the fourth column is the processing date.
      for (int i = 0; i < 100 && !rows.Cast<XPTable.Models.Row>().Any(row => row.Cells[3].Text == "---"); i++)
      {
        Application.DoEvents();
        System.Threading.Thread.Sleep(50);
      }
      Assert.Contains(rows.Cast<XPTable.Models.Row>(), row => row.Cells[3].Text == "---");
    }
  }
}
