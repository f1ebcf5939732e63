/*
 * Builds a finance report screen from a fixed, permission-filtered set of Report objects that the
 * user picks in a sorted list box. Picking a report starts an asynchronous transaction that loads
 * possible values for its list criteria and then rebuilds the filter panel. Fetching a report runs
 * a second transaction that fills tableCache, which is turned into an XPTable column model and
 * bound to the grid. The transactionType field, set before each RunTransaction call, tells both
 * DoTransaction and CompleteTransaction which step is running. Export and printing both read
 * tableCache, so they are enabled only after a report fetch succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BusinessLogic;
using Normeno.PriroNia.MonitoringClientControls.Properties;
using Normeno.PriroNia.MonitoringClientRemoting;
using Normeno.PriroNia.MonitoringClientRemoting.Reports;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using MultilingualSupport;
using XPTable.Models;
using Color=System.Drawing.Color;
using Font=System.Drawing.Font;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public partial class FinanceReportsView : AsyncTransactionControl
    {
        /// <summary>
        /// Set just before every RunTransaction call; DoTransaction and CompleteTransaction both
        /// switch on it, so it must not change while a transaction is running.
        /// </summary>
        private TransactionType transactionType;
        /// <summary>
        /// Data from the last successful report fetch. It is null after a new report is picked, and
        /// that null keeps export, print and the grid disabled.
        /// </summary>
        private DataTable tableCache;

        /// <summary>
        /// Null until the first list selection; ReportChanged and the selection handler rely on
        /// this.
        /// </summary>
        private Report currentReport;
        private List<Report> reportsList;
        private bool firstTime;
        /// <summary>
        /// Index of the next report line to draw. It is kept between PrintPage calls, so each page
        /// resumes where the previous one stopped, and BeginPrint resets it to 0 for every print
        /// job.
        /// </summary>
        private int linesPrinted;

        public FinanceReportsView() : base()
        {
            InitializeComponent();
            firstTime = true;
            RefreshColors();
            // Setting the pickers fires their ValueChanged handlers, which return early here
            // because reportsList is still null.
            dateFromFilterBox.Value = DateTime.Today;
            // Sets the end of today's range. For example, midnight + 1 day − 1 s gives 23:59:59 on
            // the same day.
            dateToFilterBox.Value = DateTime.Today + TimeSpan.FromDays(1) - TimeSpan.FromSeconds(1);
            // Must run after the pickers are set, because GetReports copies their values into
            // every report. It must also run before the items are added below.
            GetReports();
            reportsListView.DisplayMember = "FullName";
            reportsList.ForEach(each => reportsListView.Items.Add(each));
        }

        /// <summary>
        /// Repaints the sidebar, header groups, description label and grid from InterfaceSettings.
        /// It is public, so it can be called again after construction.
        /// </summary>
        public void RefreshColors()
        {
            InterfaceSettings.FillPanel(fillPanel);
            InterfaceSettings.PaintXPTable(dataTable);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(reportsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
            reportDescriptionLabel.BackColor = InterfaceSettings.TableBackColor;
            sideBarContainer.Panel1.BackColor = InterfaceSettings.TableBackColor;
            InterfaceSettings.PaintXPTable(dataTable);
        }

        /// <summary>
        /// Points the base class at the left panel, which holds the description and the grid,
        /// rather than at the sidebar.
        /// </summary>
        protected override Control GagParent { get { return sideBarContainer.Panel1; } }

        public override void RunTransaction()
        {
            // Disables all actions while the transaction runs. Only a successful
            // CompleteTransaction turns them back on.
            actionsHeaderGroup.Enabled = false;
            base.RunTransaction();
        }

        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                case TransactionType.GettingReportData:
                    // Each ValuesListCriterion of the selected report loads its possible values
                    // through the remote bridge, and BuildCriteriaPanel shows them afterwards.
                    currentReport.GetCriteriaOf<ValuesListCriterion>().ForEach(each => each.GetPossibleValuesTableBy(RemoteServiceProvider.Bridge, RemoteServiceProvider.ClientId));
                    break;
                case TransactionType.GettingReport:
                    tableCache = currentReport.GetDataBy(RemoteServiceProvider.Bridge, RemoteServiceProvider.ClientSupplier);
                    break;
            }
        }

        private void GetReports()
        {
            // Every report below is tagged with the current session's subdealer id, its login, or
            // both.
            int subdealerID = RemoteServiceProvider.SubdealerID;
            string subdealerlogin = RemoteServiceProvider.UserLogin;
            reportsList = new List<Report>
            	{
            		new SubdealersAmountReport(){BaseSubdealerId = subdealerID}, 
            		new ComplexPointPaymentsReport() { PrimitiveReport = new ConsolidatedPaymentsReport(), User = subdealerlogin }, 
            		new DetailIncassationsReport(){BaseSubdealerId = subdealerID, User = subdealerlogin}, 
            		new TotalIncassationsReport(){BaseSubdealerId = subdealerID},
            		new SubdealerOperatorsReport(){BaseSubdealerId = subdealerID}, 
            		new PointOperatorsReport(){User = subdealerlogin, BaseSubdealerId = subdealerID}, 
            		new TimePivotComplexReport<PointPaymentsReport>
            		{
            			Name = MultilingualManager.Current.GetTranslationFor("Платежи подробный"), 
            			Primitive = new PointPaymentsReport { User = subdealerlogin, BaseSubdealerId = subdealerID }
            		}, 
                    new PointPaymentsReport (){User = subdealerlogin, BaseSubdealerId = subdealerID}, 
                    new PointSmartPaymentsReport (){User = subdealerlogin, BaseSubdealerId = subdealerID}, 
                    new SubAgentTransfersReport(){User = subdealerlogin, BaseSubdealerId = subdealerID}, 
                    new ProvidersPaymentsReport(){User = subdealerlogin, BaseSubdealerId = subdealerID}, 
                    new CanceledPaymentsReport(){User = subdealerlogin, BaseSubdealerId = subdealerID}, 
                    new AgentsPaymentsReport(){User = subdealerlogin, BaseSubdealerId = subdealerID}, 
                    new GatewaysReport(){User = subdealerlogin, BaseSubdealerId = subdealerID}
            	};

            // Adds the reward reports only when the RewardsProfile aspect is present.
            // SubdealerRewardsReport also needs permission to manage or view subdealers.
            if (NMagritte.Descriptions.DescriptionsManager.Default.Descriptions.Contains(BusinessLogic.Descriptions.Dealers.DealerAspects.RewardsProfile))
            {
                reportsList.AddRange(new Report[]
                    {
                        new DetailSubdealerRewardsReport(){BaseSubdealerId = subdealerID, User = subdealerlogin}, 
                        new DetailOtpReport(){BaseSubdealerId = subdealerID, User = subdealerlogin}, 
                    });
                if (RemoteServiceProvider.AllowManageSubdealers || RemoteServiceProvider.AllowViewSubdealers)
                {
                    reportsList.AddRange(new Report[]
                    	{
                    		new SubdealerRewardsReport { BaseSubdealerId = subdealerID }
                    	});
                }
            }
            
            // This permission check applies whether or not the rewards aspect is present.
            if (RemoteServiceProvider.AllowManageSubdealers || RemoteServiceProvider.AllowViewSubdealers)
            {
                reportsList.AddRange(new Report[]
                    {
                        new SubdealerOperationsReport(){BaseSubdealerId = subdealerID}, 
                        new BalancesHistoryReport (){BaseSubdealerId = subdealerID}, 
                    });
            }

            // Translates names and groups after construction and seeds the dates from the pickers.
            // Later date changes reach all reports through the ValueChanged handlers.
            reportsList.ForEach(each =>
            	{
            		each.Name = Translator.Get(each.Name);
            		each.Group = Translator.Get(each.DefaultGroup());
            		each.BeginDate = dateFromFilterBox.Value;
            		each.EndDate = dateToFilterBox.Value;
            	});
        }

        public override void CompleteTransaction(bool success)
        {
            base.CompleteTransaction(success);
            // On failure the actions group stays disabled, as RunTransaction left it.
            if (!success) return;

            actionsHeaderGroup.Enabled = true;
            // Choosing a report clears tableCache, so after a criteria fetch export and print stay
            // off until that report is fetched.
            exportButton.Enabled = tableCache != null;
            printButton.Enabled = tableCache != null;
            dataTable.Enabled = tableCache != null;
            switch (transactionType)
            {
                case TransactionType.GettingReportData:
                    BuildCriteriaPanel();
                    break;
                case TransactionType.GettingReport:
                    BuildReportTable();
                    break;
            }
        }

        /// <summary>
        /// Shared by the Get report button and the header Go button.
        /// </summary>
        public void GetReport()
        {
            transactionType = TransactionType.GettingReport;
            RunTransaction();
        }

        private void BuildCriteriaPanel()
        {
            // Replaces the previous report's criterion views. Each criterion goes through an
            // as-cast, so a criterion of another type reaches its view as null.
            extraCriteriaPanel.Controls.Clear();
            currentReport.Criteria.ForEach(each =>
                extraCriteriaPanel.Controls.Add(new ListCriterionView { Criterion = each as ValuesListCriterion})
            );
        }

        private void BuildReportTable()
        {
            // Builds one column per DataColumn, in table order. Columns are read-only, resizable
            // and sortable.
            ColumnModel columnModel = new ColumnModel();
            List<Column> columns = new List<Column>();
            Dictionary<int, string> columnNames = new Dictionary<int, string>();
            int index = 0;
            foreach (DataColumn dataColumn in tableCache.Columns)
            {
                Column column;
                // A double column gets two fixed decimals, so 12.5 is shown as 12.50. An int
                // column uses the default number format, and any other type becomes a left-aligned
                // text column.
                if (dataColumn.DataType == typeof(double))
                {
                    column = new NumberColumn();
                    column.Format = "F02";
                    column.Alignment = ColumnAlignment.Right;
                }
                else if (dataColumn.DataType == typeof(int))
                {
                    column = new NumberColumn();
                    column.Alignment = ColumnAlignment.Right;
                }
                else
                {
                    column = new TextColumn();
                    column.Alignment = ColumnAlignment.Left;
                }
                column.Editable = false;
                column.Resizable = true;
                column.Selectable = false;
                column.Sortable = true;
                column.Text = dataColumn.ColumnName;
                columns.Add(column);
                // Maps each column's position to its DataColumn name; for example, the third
                // column gets key 2.
                columnNames[index++] = dataColumn.ColumnName;
            }
            columnModel.Columns.AddRange(columns.ToArray());
            dataTable.ColumnModel = columnModel;
            dataTable.ColumnsNameMap = columnNames;
            // Binds the data only after the column model and name map are set. The report then
            // styles the grid through DecorateData.
            dataTable.DataTable = tableCache;
            DecorateReportTable();
        }

        private void DecorateReportTable()
        {
            currentReport.DecorateData(ReportTable.On(dataTable));
        }

        private void getReportButton_Click(object sender, EventArgs e)
        {
            GetReport();
        }

        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {
            // Guards the ValueChanged events raised from the constructor before GetReports has
            // run.
            if (reportsList == null) return;
            // Updates every report, not just the selected one, so switching reports keeps the
            // chosen range. The description label is then re-read.
            reportsList.ForEach(each => each.BeginDate = dateFromFilterBox.Value);
        	ReportChanged();
        }

    	private void ReportChanged()
    	{
    		if (currentReport == null) return;
    		reportDescriptionLabel.Text = currentReport.Description;
    	}

    	private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
        {
            if (reportsList == null) return;
            reportsList.ForEach(each => each.EndDate = dateToFilterBox.Value);
        	ReportChanged();
        }

        private void reportsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (reportsListView.SelectedItem == null) return;
			// Reselecting the same report does nothing, which keeps its criteria and table.
			if (currentReport == (reportsListView.SelectedItem as Report)) return;
		    currentReport = reportsListView.SelectedItem as Report;
			// Dropping the old data means export and print stay off until the new report is
			// fetched.
			tableCache = null;
			dataTable.Clear();
			reportDescriptionLabel.Text = currentReport.Description;
			transactionType = TransactionType.GettingReportData;
			RunTransaction();
		}
        
        private void goFilterButton_Click(object sender, EventArgs e)
        {
            GetReport();
        }

        private void exportButton_Click(object sender, EventArgs e)
		{
			string report = BuildReportText();
			try
			{
				SaveFileDialog dialog = new SaveFileDialog();
				dialog.Filter = "Excel book|*.xls";

                // The suggested file name is the export name followed by a space and the date as
                // yyyy-MM-dd. Cancelling the dialog writes nothing. Any exception from the dialog
                // or the write is shown as a message containing its full text.
                dialog.FileName = currentReport.FullExportName + DateTime.Now.ToString(" yyyy-MM-dd");
                if (dialog.ShowDialog() != DialogResult.OK) return;

                // Writes the tab-separated text from BuildReportText, encoded with code page 1251.
                File.WriteAllText(dialog.FileName, report, Encoding.GetEncoding(1251));
            }
			catch(Exception ex)
			{
                MultilingualManager.ShowMessage(ex.ToString(), "Ошибка");
            }
        }

		/// <summary>
		/// Produces the description line, a header row of grid captions joined by tabs, and one row
		/// per DataRow with values joined by tabs, so values a and b become "a&lt;tab&gt;b".
		/// Headers and rows line up because BuildReportTable made one grid column per DataColumn.
		/// </summary>
		private string BuildReportText()
        {
			StringBuilder reportText = new StringBuilder();
			reportText.AppendLine(currentReport.Description);
			
			string headerLine = "";
			for (int i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
			{
				if (i != 0) headerLine += "\t";
				headerLine += dataTable.ColumnModel.Columns[i].Text;
			}
			reportText.AppendLine(headerLine);
			
			foreach (DataRow row in tableCache.Rows)
			{
				string strRow = "";
				for (int i = 0; i < tableCache.Columns.Count; i++)
				{
					if (i != 0) strRow += "\t";
					strRow += row[i];
				}
				reportText.AppendLine(strRow);
			}

			return reportText.ToString();
		}

		private List<string> BuildReportLines()
        {
			List<string> reportLines = new List<string>();
            reportLines.Add("НОРДИКА");
		    reportLines.Add("Платежные решения");
            reportLines.Add(RemoteServiceProvider.Settings.SystemName ?? "");
			reportLines.Add(currentReport.Description);
			
			string headerLine = "";
			for (int i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
			{
				if (i != 0) headerLine += "\t";
				headerLine += dataTable.ColumnModel.Columns[i].Text;
			}
			reportLines.Add(headerLine);
			
			foreach (DataRow row in tableCache.Rows)
			{
				string strRow = "";
				for (int i = 0; i < tableCache.Columns.Count; i++)
				{
                    if (i != 0) strRow += "\t\t";
				    strRow += row[i];
				}
				reportLines.Add(strRow);
			}

			return reportLines;
		}

        private void printButton_Click(object sender, EventArgs e)
        {
            // Prints with the PrintDocument's current settings; no dialog is shown.
            printer.Print();
        }

        private void printer_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The lines are rebuilt on every page, and linesPrinted selects where drawing
            // continues.
            List<string> lines = BuildReportLines();
            int x = 0, y = 0;
            Brush brush = new SolidBrush(Color.Black);
            Font headerFont = new Font("Arial", 12, FontStyle.Bold);
            Font titleFont = new Font("Arial", 10, FontStyle.Bold);
            Font regularFont = new Font("Arial", 10, FontStyle.Regular);
            while (linesPrinted < lines.Count)
            {
                // Title lines are drawn bold at 12 points but spaced by the height of the 10-point
                // title font.
                if (linesPrinted <= 3)
                {
                    e.Graphics.DrawString(lines[linesPrinted++], headerFont, brush, x, y);
                    y += titleFont.Height;
                }
                else if (linesPrinted == 4 || linesPrinted == lines.Count - 1)
                {
                    if (linesPrinted == 4) y += 20;
                    e.Graphics.DrawString(lines[linesPrinted++], titleFont, brush, x, y);
                    y += titleFont.Height;
                    e.Graphics.DrawLine(new Pen(Color.Black), new PointF(x, y + 1), new PointF(e.MarginBounds.Right, y + 1));
                    y += 2;
                }
                else
                {
                    e.Graphics.DrawString(lines[linesPrinted++], regularFont, brush, x, y);
                    y += regularFont.Height;
                    // Stops at the page bottom after the line is counted, so the next page starts
                    // at the following line.
                    if (y >= e.MarginBounds.Bottom) break;
                    e.Graphics.DrawLine(new Pen(Color.Black), new PointF(x, y + 1), new PointF(e.MarginBounds.Right, y + 1));
                    y += 2;
                }
            }
            // Another page is requested only when drawing reached the bottom margin. The title and
            // header branches never break, so they can run past the bottom.
            e.HasMorePages = (y >= e.MarginBounds.Bottom);
        }

        private void printer_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Runs once per print job, before its first page.
            linesPrinted = 0;
        }
    }
}
