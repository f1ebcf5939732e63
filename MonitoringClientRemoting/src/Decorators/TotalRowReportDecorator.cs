/*
 * Restyles totals rows: a row where some cell's text equals "Итого:" exactly gets a gray
 * background, white text and bold font, unlike the header decorator, which matches by substring.
 */
using System;
using System.Drawing;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators
{
    [Serializable]
    public class TotalRowReportDecorator : ReportRowDecorator
    {
        public override void DecorateReportRow(IReportRow row)
        {
            int c = 0;

            for (; c < row.Data.Table.Columns.Count; c++)
            {
                if (row.Data[c].ToString() == "Итого:") break;
            }

            if (c >= row.Data.Table.Columns.Count) return;

            row.BackColor = Color.Gray;
            row.ForeColor = Color.White;
            row.Font = new Font(row.Font, FontStyle.Bold);
        }
    }
}
