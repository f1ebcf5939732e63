/*
 * Runs the client's payments and incassations tabs and commands against the live server from
 * LiveServer, all on terminal 100, which SignIn seeds. Results are checked either in the tabs'
 * table models or straight in the database through Query. Each test signs in again and inserts its
 * rows under its own session name, so State and Params find that test's payment. The server and
 * database live for the whole process, and rows pile up from test to test. The tabs sit on a shown
 * Form, and their rows are awaited by pumping messages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Payments;
using Domain;
using Domain.Payments;
using Normeno.PriroNia.MonitoringClientControls;
using Npgsql;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The payments and incassations jobs against the stand-in monitoring server, on one terminal
  /// with payments of its own sessions.
  /// </summary>
  public class PaymentJobsTests
  {
    [Fact]
    public void ThePaymentsTabShowsThePaymentsOfTheChosenTerminals()
    {
      SignIn();
      AddPayment("Load", 8);
      var tab = new PaymentsViewTab();
      using (var form = new Form())
      {
        form.Controls.Add(tab);
        form.Show();
        // The tab is set up first, then limited to terminal 100 under that name, and only then
        // asked to load.
        tab.UpdateIfFirstTime();
        tab.SetFilteredTerminals(new[] { 100 }, "Point100");
        tab.UpdateTable();

        var table = WaitForRows(tab);
        // The payment has no processing date: its cell prints empty instead of failing the row.
        Assert.NotEmpty(table.TableModel.Rows);
      }
    }

    [Fact]
    public void CancelAndReRunWithTheSameParametersChangeTheStateOfThePaymentOfThatSession()
    {
      SignIn();
      AddPayment("Cancel", 8);

      // PointId and PaymentSession pick the payment, the session being the InitialSessionNumber
      // that AddPayment wrote. State reads "status/errorcode", so "8/2" means status 8 with error
      // code 2.
      CommandsManager.Default.ExecuteCommand(new CancelPaymentCommand { UserLogin = LiveServer.Login, PointId = 100, PaymentSession = "Cancel" });
      Assert.Equal("8/2", State("Cancel"));

      // The re-run reuses the stored parameters unchanged, and afterwards the same row reads
      // status 106 with error code 0.
      CommandsManager.Default.ExecuteCommand(new ResurrectPaymentWithSameParamsCommand { UserLogin = LiveServer.Login, PointId = 100, PaymentSession = "Cancel" });
      Assert.Equal("106/0", State("Cancel"));
    }

    [Fact]
    public void TheResurrectionViewReRunsThePaymentWithTheEditedParameters()
    {
      SignIn();
      AddPayment("Edit", 8);
      // A payment built in memory that matches the seeded row (terminal 100, provider 10, session
      // "Edit", amount 100); its requisites are parsed from the same string AddPayment stores.
      var payment = new Payment { Point = new PaymentPoint { Id = 100 }, Provider = new Domain.Providers.Provider { Id = 10 }, CreationSession = "Edit", Amount = 100 };
      payment.ReadRequisitiesFrom("field100=9161234567");
      var view = new PaymentsResurrectionView();
      bool exited = false;
      view.ExitRequested += delegate { exited = true; };

      view.ShowOriginPayment(payment);
      var grid = Find<DataGridView>(view);
      // Cell 1 of the first grid row holds the value of field100; the new number has to end up in
      // the row's Params after the re-run.
      grid.Rows[0].Cells[1].Value = "9990001111";
      // The button is found by its caption; pressing it re-runs the payment and should raise
      // ExitRequested.
      Find<ComponentFactory.Krypton.Toolkit.KryptonButton>(view, "Перепровести").PerformClick();

      Assert.True(exited);
      // State and Params are compared as one string, so a single assert covers both the new status
      // and the edited parameter.
      Assert.Equal("106/0 field100=9990001111", State("Edit") + " " + Params("Edit"));
    }

    [Fact]
    public void TheIncassationsTabShowsTheIncassationsOfTheChosenTerminalsAndRecalculateClearsTheirSums()
    {
      SignIn();
      // The row carries non-null monitoring sums, so the reset has values to clear.
      LiveServer.Execute("insert into Incassations (TerminalID, EventDateTime, Amount, MonitoringAmount, FullMonitoringAmount, BadAmount) values (100, now(), 500, 450, 460, 50)");
      var tab = new IncassationsViewTab();
      using (var form = new Form())
      {
        form.Controls.Add(tab);
        form.Show();
        tab.UpdateIfFirstTime();
        tab.SetFilteredTerminals(new[] { 100 }, "Point100");
        tab.UpdateTable();

        Assert.NotEmpty(WaitForRows(tab).TableModel.Rows);
      }

      // The highest IncassID on terminal 100 is the row this test just inserted.
      var id = int.Parse(Query("select max(IncassID) from Incassations where TerminalID = @p0", 100));
      CommandsManager.Default.ExecuteCommand(new BusinessLogic.Commands.Incassations.ResetIncassationsCommand { Ids = new[] { id } });
      // Each sum becomes "" only when it is null, so the empty result means both were cleared.
      Assert.Equal("", Query("select coalesce(MonitoringAmount::text, '') || coalesce(FullMonitoringAmount::text, '') from Incassations where IncassID = @p0", id));
    }

    [Fact]
    public void ResettingThePaymentsTabFiltersAlsoDropsThePickedProvidersFromTheNextLoad()
    {
      SignIn();
      AddPayment("Reset", 8);
      var tab = new PaymentsViewTab();
      using (var form = new Form())
      {
        form.Controls.Add(tab);
        form.Show();
        tab.UpdateIfFirstTime();
        // A provider picked in the filter as selectProvidersFilterButton_Click stores it, not the payment's.
        var extraFilter = (ExtraParamsPaymentFilter)typeof(PaymentsViewTab).GetField("extraFilter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tab);
        extraFilter.Providers = new[] { 11 };
        tab.ResetFilters();
        tab.SetFilteredTerminals(new[] { 100 }, "Point100");
        tab.UpdateTable();

        Assert.NotEmpty(WaitForRows(tab).TableModel.Rows);
      }
    }

    [Fact]
    public void TheIncassationsLoadedWithARowLimitAreThatManyEachWithAllItsNotes()
    {
      SignIn();
      for (int day = 1; day <= 3; day++)
      {
        // Later than the other tests' incassations, so these are the newest; three notes each.
        LiveServer.Execute("insert into Incassations (TerminalID, EventDateTime, Amount) values (100, now() + @p0 * interval '1 day', 300)", day);
        // The inner max(IncassID) ties the notes to the incassation just inserted;
        // generate_series(1, 3) gives three notes with nominals 10, 20 and 30.
        LiveServer.Execute("insert into IncassationNotes (IncassationId, ValidatorNumber, Currency, Nominal, Count) select (select max(IncassID) from Incassations), 0, 'RUR', n * 10, 1 from generate_series(1, 3) n");
      }
      // Of the three new incassations only two may load. Expecting {3, 3} checks that the limit
      // counts incassations and that each one still keeps all three of its notes.
      var load = new BusinessLogic.Commands.Incassations.LoadIncassationsCommand
      {
        PointIds = new[] { 100 }, Filter = new BusinessLogic.Commands.Incassations.LatestDataFilter { MaxResults = 2 }, EntityClass = typeof(Incassation),
        Aspect = UI.ModelManager.GetAspect(UI.userData, BusinessLogic.Descriptions.UserDataAspects.Incassations), Description = BusinessLogic.Descriptions.UserDataAspects.Incassations
      };
      Assert.Equal(new[] { 3, 3 }, CommandsManager.Default.ExecuteCommand(load).Cast<Incassation>().Select(each => each.NotesSet.Count));
    }

    /// <summary>
    /// Signs in as the login dialog does, with the painter the program sets at its start and
    /// the status strip of its main window; the terminal, provider and gateway of the payments.
    /// </summary>
    static void SignIn()
    {
      InterfaceSettings.Default = new Normeno.PriroNia.MonitoringClientReds.InterfaceSettingsImpl();
      UI.StatusStrip = new StatusStrip();
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
      // "on conflict do nothing" lets every test call SignIn again without failing on rows that an
      // earlier test already inserted.
      LiveServer.Execute("insert into Gateways (Id, Name) values (1, 'Gate1') on conflict do nothing");
      LiveServer.Execute("insert into Operators (OperatorID, Name) values (10, 'MTS') on conflict do nothing");
      // Terminal 100 is put under the subdealer Dealer.AdminId, the same one the report test later
      // counts tasks for.
      LiveServer.Execute("insert into Terminals (TerminalID, Name, SubdealerID, IsActive, TypeId) values (100, 'Point100', @p0, true, 0) on conflict do nothing", Dealer.AdminId);
    }

    static void AddPayment(string session, int status)
    {
      // Inserts one payment on terminal 100 for provider 10, amount 100 (105 in all), with the
      // given session as @p0 and status as @p1, and with the parameters string that the
      // resurrection test edits.
      LiveServer.Execute("insert into PreprocessingPayments (Amount, AmountAll, InitializeDateTime, TerminalID, InitialSessionNumber, ProviderID, StatusID, errorcode, Params, ProcessingType, Original) values (100, 105, now(), 100, @p0, 10, @p1, 0, 'field100=9161234567', 1, true)", session, status);
    }

    static string State(string session)
    {
      return Query("select StatusID || '/' || errorcode from PreprocessingPayments where InitialSessionNumber = @p0", session);
    }

    static string Params(string session)
    {
      return Query("select Params from PreprocessingPayments where InitialSessionNumber = @p0", session);
    }

    static string Query(string sql, object arg)
    {
      using (var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("MONITORING_SERVER_TEST_DB")
        ?? "Server=127.0.0.1;Port=5432;Database=monitoring_server_test;User Id=postgres;Password=postgres"))
      using (var command = new NpgsqlCommand(sql, connection))
      {
        command.Parameters.AddWithValue("p0", arg);
        connection.Open();
        return command.ExecuteScalar().ToString();
      }
    }

    /// <summary>
    /// The rows are built on a worker that hands each to the window's thread.
    /// </summary>
    static XPTable.Models.Table WaitForRows(Control tab)
    {
      var table = Find<XPTable.Models.Table>(tab);
      // Tries at most 100 times with 50 ms pauses, about five seconds. It returns the table even
      // if it is still empty, so callers assert on the rows themselves.
      for (int i = 0; i < 100 && table.TableModel.Rows.Count == 0; i++)
      {
        Application.DoEvents();
        System.Threading.Thread.Sleep(50);
      }
      return table;
    }

    /// <summary>
    /// Searches depth-first in control order and returns the first match, or null when nothing
    /// matches; when text is given, only a control whose Text equals it counts.
    /// </summary>
    static T Find<T>(Control parent, string text = null) where T : Control
    {
      foreach (Control each in parent.Controls)
      {
        // A control that does not match is searched into; a match is returned without looking at
        // its children.
        var found = each is T && (text == null || each.Text == text) ? (T)each : Find<T>(each, text);
        if (found != null)
          return found;
      }
      return null;
    }

    [Fact]
    public void EveryReloadOfThePaymentsTabShowsEachPaymentOnce()
    {
      SignIn();
      for (int i = 0; i < 5; i++)
        AddPayment("Reload" + i, 8);
      var tab = new PaymentsViewTab();
      using (var form = new Form())
      {
        form.Controls.Add(tab);
        form.Show();
        tab.UpdateIfFirstTime();
        tab.SetFilteredTerminals(new[] { 100 }, "Point100");
        var table = Find<XPTable.Models.Table>(tab);
        // The filter's go button, as the user presses it again and again.
        var go = Find<ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup>(tab, "Фильтр").ButtonSpecs[0];
        for (int click = 0; click < 6; click++)
        {
          go.GetType().GetMethod("PerformClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(go, null);
          // Pumps messages for about two seconds after each click, so the load finishes before the
          // rows are counted.
          for (int i = 0; i < 40; i++)
          {
            Application.DoEvents();
            System.Threading.Thread.Sleep(50);
          }
          // The row count must equal the loaded payments list after every one of the six clicks,
          // so a reload that added rows to the old ones would fail from the second click onwards.
          Assert.Equal(UI.userData.Payments.Count, table.TableModel.Rows.Count);
        }
      }
    }

    [Fact]
    public void TheReportTaskOfThePaymentsAndIncassationsTabsIsStoredFromItsPeriodForm()
    {
      SignIn();
      // These are the two task types the payments and incassations reports are stored under.
      LiveServer.Execute("insert into TaskTypes (Id, Name) values (2, 'Payments'), (3, 'Incassations') on conflict do nothing");
      var payments = new PaymentsViewTab();
      var incassations = new IncassationsViewTab();
      using (var form = new Form())
      {
        form.Controls.Add(payments);
        form.Controls.Add(incassations);
        form.Show();
        payments.UpdateIfFirstTime();
        // Presses the period form's OK as the user does, once the modal form is open.
        var timer = new Timer { Interval = 500 };
        timer.Tick += delegate
        {
          var period = Application.OpenForms.OfType<Form>().FirstOrDefault(each => each.Text == "Отправить отчет за период");
          if (period != null)
            period.Controls.Find("okButton", true).OfType<Button>().First().PerformClick();
        };
        timer.Start();
        // The payments table's context menu, and the button of the incassations' actions.
        Find<XPTable.Models.Table>(payments).ContextMenuStrip.Items.OfType<ToolStripItem>().First(each => each.Text == "Отправить отчет за период").PerformClick();
        Find<ComponentFactory.Krypton.Toolkit.KryptonButton>(incassations, "Отправить отчет за период").PerformClick();
        timer.Stop();
      }
      // Counts the tasks of each type for the admin's subdealer and expects exactly one of each,
      // so tasks stored by any other test would break this.
      Assert.Equal("1 1", Query("select count(*) filter (where TaskTypeId = 2) || ' ' || count(*) filter (where TaskTypeId = 3) from Tasks where SubdealerId = @p0", Dealer.AdminId));
    }
  }
}
