/*
 * Column decorators adjust a report table by column name: ColumnReportDecorator does nothing while
 * Columns is null, else hands the table to WrapReportTable; ColumnNameReportDecorator renames
 * columns, and HeaderRowReportDecorator bolds matching rows.
 */
using System;
using System.Drawing;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators
{
    [Serializable]
    public class ColumnNameReportDecorator : ColumnReportDecorator
    {
        protected override void WrapReportTable(IReportTable table)
        {
            if (ColumnNames == null) return;

            // Names are paired by position up to the shorter array: Columns {A, B, C} with
            // ColumnNames {X, Y} renames A to X and B to Y and leaves C.
            for (int c = 0; c < Math.Min(this.Columns.Length, this.ColumnNames.Length); c++)
            {
                table.RenameColumn(Columns[c], ColumnNames[c]);
            }
        }

        public string[] ColumnNames
        {
            get;
            set;
        }
    }

    [Serializable]
    public abstract class ColumnReportDecorator : ReportDecorator
    {
        protected abstract void WrapReportTable(IReportTable table);



        public string[] Columns
        {
            get;
            set;
        }

        public override void DecorateReportTable(IReportTable table)
        {
            if (Columns == null) return;
            WrapReportTable(table);
        }
    }

    [Serializable]
    public class HeaderRowReportDecorator : ReportRowDecorator
    {
        public override void DecorateReportRow(IReportRow row)
        {
            int c = 0;

            for (; c < row.Data.Table.Columns.Count; c++)
            {
                if (row.Data[c].ToString().Contains("Дата:")) break;
            }

            // The loop stops at the first cell containing the text, so c reaches the column count
            // only when no cell matched.
            if (c >= row.Data.Table.Columns.Count) return;

            row.Font = new Font(row.Font, FontStyle.Bold);
        }
    }
}
