/*
 * Interfaces the report decorators work through: IReportTable walks rows and renames or hides
 * columns, and IReportRow exposes the row's DataRow plus the colors and font that decorators
 * change.
 */
using System;
using System.Windows.Forms;
using System.Data;
using NHibernate;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using System.Drawing;
using NHibernate.SqlCommand;


namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    public interface IReportRow
    {
        Color BackColor
        {
            get;
            set;
        }

        DataRow Data
        {
            get;
        }

        Color ForeColor
        {
            get;
            set;
        }

        Font Font
        {
            get;
            set;
        }

        String GetDisplayValueOf(String columnName);
        void SetDisplayValueOf(String columnName, String displayValue);
    }

    public interface IReportTable
    {
        /// <summary>
        /// ReportRowDecorator passes its per-row method here to visit every row.
        /// </summary>
        void WithRowsDo(Action<IReportRow> action);
        void HideColumn(String columnName);
        void RenameColumn(String sourceColumnName, String newColumnName);
    }

    
}
