/*
 * Checks the client's remoting reports without a server. A report writes its SQL and parameters
 * into a SqlCommand, and a RealProxy answers GetReport with a prepared DataTable. Two recorder
 * classes take the place of the shown table, so the effects of decorators can be read back. The
 * last test traces how a values-list criterion turns ids into an in-list restriction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Domain.Payments;
using Normeno.PriroNia.MonitoringClientRemoting;
using Normeno.PriroNia.MonitoringClientRemoting.Reports;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Xunit;

namespace Tests
{
  public class RemotingTests
  {
    [Fact]
    public void ReportFillsCommandFromPeriodAndCriteria()
    {
      // These bounds become the DateFrom and DateTo parameters; the upper one is compared with
      // "<", so it is exclusive.
      var report = new ProvidersPaymentsReport { BeginDate = new DateTime(2024, 2, 1), EndDate = new DateTime(2024, 2, 3) };
      // Only the subdealers criterion gets values, so only it adds an in-list. The provider
      // restriction is left empty and adds none, which the DoesNotContain check confirms.
      report.GetCriteriaOf<SubdealersListCriterion>()[0].AddValues(new[] { 5, 6 });
      var cmd = new SqlCommand();

      report.FillDBCommand(cmd);

      Assert.Equal(CommandType.Text, cmd.CommandType);
      Assert.Contains("where (1>0)  and (pr.PaymentDateTime>=@DateFrom) and (pr.PaymentDateTime<@DateTo)  and ((t.SubdealerID in (5,6))) group by pr.ProviderID,op.name", cmd.CommandText);
      Assert.DoesNotContain("pr.ProviderID in", cmd.CommandText);
      Assert.Equal(new DateTime(2024, 2, 1), cmd.Parameters["DateFrom"].Value);
      Assert.Equal(new DateTime(2024, 2, 3), cmd.Parameters["DateTo"].Value);

      var cancelled = new SqlCommand();
      new CanceledPaymentsReport().FillDBCommand(cancelled);
      Assert.Contains("pr.errorcode = @CancelledErrorCode", cancelled.CommandText);
      Assert.Equal(PaymentError.Cancelled.Id, cancelled.Parameters["CancelledErrorCode"].Value);
    }

    [Fact]
    public void WrappersAndDecoratorsTurnServiceTableIntoShownRows()
    {
      var data = new DataTable();
      data.Columns.Add("Точка", typeof(string));
      data.Columns.Add("params", typeof(string));
      data.Columns.Add("amount", typeof(double));
      data.Columns.Add("amountAll", typeof(double));
      // The params strings come in two shapes, query-string pairs and a quoted value before a bar.
      // The report reduces them to "123" (account) and "555" (phone).
      data.Rows.Add("T1", "recepient=1&account=123&CHEQUE_NUM=9", 10d, 11d);
      data.Rows.Add("T2", "phone=\"555\" | CHEQUE_NUM=3", 20d, 22d);
      var service = new ReportService(data);
      var report = new DetailAllPaymentsReport();
      report.Decorators.Add(new ColumnVisibilityReportDecorator { Columns = new[] { "amountAll" } });

      // GetDataBy sends the report through Bridge and reworks the returned table. It appends a
      // third row holding the column sums, 10+20=30 and 11+22=33, with an empty params cell.
      DataTable result = report.GetDataBy(service.Bridge, new ClientSupplier());
      var shown = new ShownTable(result);
      // On the recorder, the totals row turns gray and bold. The decorator's column is hidden, and
      // amount gets a new caption.
      report.DecorateData(shown);

      Assert.Same(report, service.AskedReport);
      Assert.Equal(new[] { "123", "555", "" }, result.Rows.Cast<DataRow>().Select(r => r["params"].ToString()));
      Assert.Equal("Итого:", result.Rows[2]["Точка"]);
      Assert.Equal(30d, result.Rows[2]["amount"]);
      Assert.Equal(33d, result.Rows[2]["amountAll"]);
      Assert.Equal(new[] { Color.Empty, Color.Empty, Color.Gray }, shown.Rows.Select(r => r.BackColor));
      Assert.True(shown.Rows[2].Font.Bold);
      Assert.Equal(new[] { "amountAll" }, shown.Hidden);
      Assert.Equal("Зачисленно", shown.Captions["amount"]);
    }

    [Fact]
    public void ValuesListCriterionBuildsRestrictionFromSelectedValues()
    {
      var criterion = new PointsListCriterion { TargetTableField = "t.TerminalID" };
      Assert.True(criterion.IsEmpty());
      // An empty criterion yields an always-true clause, so it restricts nothing when joined into
      // a where clause.
      Assert.Equal("1 > 0", criterion.SqlClause);

      criterion.AddValues(new[] { 3, 7 });
      Assert.False(criterion.IsEmpty());
      Assert.Equal("(t.TerminalID in (3,7))", criterion.SqlClause);

      // With 1000 values the clause is split. Ids 1 to 999 fill the first in-list, and 1000 starts
      // a second one joined with "or".
      criterion.Values = Enumerable.Range(1, 1000).Cast<object>().ToList();
      Assert.StartsWith("(t.TerminalID in (1,2,", criterion.SqlClause);
      Assert.EndsWith(",998,999) or t.TerminalID in (1000))", criterion.SqlClause);
    }

    /// <summary>
    /// Serves IRemoteServiceProvider through a transparent proxy. Every call made through Bridge
    /// arrives at Invoke as a message, so the test sees which method was called and with what
    /// arguments.
    /// </summary>
    class ReportService : RealProxy
    {
      private readonly DataTable table;

      public ReportService(DataTable table) : base(typeof(IRemoteServiceProvider)) { this.table = table; }

      public object AskedReport { get; private set; }

      public IRemoteServiceProvider Bridge { get { return (IRemoteServiceProvider)GetTransparentProxy(); } }

      /// <summary>
      /// Fails on any method other than GetReport. It keeps the second argument, the report that
      /// Assert.Same checks, and returns the table as the call's result with no out arguments.
      /// </summary>
      public override IMessage Invoke(IMessage msg)
      {
        var call = (IMethodCallMessage)msg;
        Assert.Equal("GetReport", call.MethodName);
        AskedReport = call.Args[1];
        return new ReturnMessage(table, null, 0, call.LogicalCallContext, call);
      }
    }

    class ClientSupplier : IRemoteClientSupplier
    {
      public object GetClient() { return "0|session|admin"; }
    }

    /// <summary>
    /// Rows wrap the result's DataRows in order. Hides are added to Hidden, and renames go to
    /// Captions keyed by the source column, where a later rename replaces an earlier one.
    /// </summary>
    class ShownTable : IReportTable
    {
      public readonly List<ShownRow> Rows;
      public readonly List<string> Hidden = new List<string>();
      public readonly Dictionary<string, string> Captions = new Dictionary<string, string>();

      public ShownTable(DataTable table) { Rows = table.Rows.Cast<DataRow>().Select(r => new ShownRow(r)).ToList(); }

      public void WithRowsDo(Action<IReportRow> action) { Rows.ForEach(action); }
      public void HideColumn(string columnName) { Hidden.Add(columnName); }
      public void RenameColumn(string sourceColumnName, string newColumnName) { Captions[sourceColumnName] = newColumnName; }
    }

    class ShownRow : IReportRow
    {
      /// <summary>
      /// The default font ensures Font is never null when a decorator reads or bolds it. Display
      /// values set by decorators are not kept, and reads come from the DataRow.
      /// </summary>
      public ShownRow(DataRow data) { Data = data; Font = Control.DefaultFont; }

      public Color BackColor { get; set; }
      public Color ForeColor { get; set; }
      public Font Font { get; set; }
      public DataRow Data { get; private set; }
      public string GetDisplayValueOf(string columnName) { return Data[columnName].ToString(); }
      public void SetDisplayValueOf(string columnName, string displayValue) { }
    }
  }
}
