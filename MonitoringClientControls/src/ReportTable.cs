/*
 * Wraps an XPTable-based data table and its rows behind the IReportTable and IReportRow
 * interfaces, so report code can hide or rename columns and restyle or relabel rows. Column names
 * are looked up in the bound DataTable, and the resulting index is applied to the ColumnModel or
 * to the row cells. Each row's DataRow is read from its Tag.
 */
using System;
using XPDataTable;
using System.Data;
using Normeno.PriroNia.MonitoringClientRemoting.Reports;
using XPTable.Models;
using System.Drawing;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	class ReportTable : IReportTable
	{
		private XPDataTable.XPDataTable table;

		private ReportTable(XPDataTable.XPDataTable aTable)
		{
			this.table = aTable;
		}

		#region IReportTable Members

		public static IReportTable On(XPDataTable.XPDataTable aTable)
		{
			return new ReportTable(aTable);
		}

		/// <summary>
		/// A fresh ReportRow wrapper is built for each row on every call; it holds no state beyond
		/// the row.
		/// </summary>
		public void WithRowsDo(Action<IReportRow> action)
		{
			foreach (Row row in this.table.TableModel.Rows)
			{
				action(ReportRow.On(row));
			}
		}

		public void HideColumn(string columnName)
		{
			// Uses the same index in the DataTable and the ColumnModel, so both must list their
			// columns in the same order.
			int columnIndex = this.table.DataTable.Columns.IndexOf(columnName);
			this.table.ColumnModel.Columns[columnIndex].Visible = false;
		}

		public void RenameColumn(string sourceColumnName, string newColumnName)
		{
			int columnIndex = this.table.DataTable.Columns.IndexOf(sourceColumnName);
			this.table.ColumnModel.Columns[columnIndex].Text = newColumnName;
		}

		#endregion
	}

	class ReportRow : IReportRow
	{
		readonly Row row;

		private ReportRow(Row aRow)
		{
			this.row = aRow;
		}

		#region IReportRow Members
		public static IReportRow On(Row row)
		{
			return new ReportRow(row);
		}

		public Color BackColor
		{
			get
			{
				return this.row.BackColor;
			}
			set
			{
				this.row.BackColor = value;
			}
		}

		public Color ForeColor
		{
			get
			{
				return this.row.ForeColor;
			}
			set
			{
				this.row.ForeColor = value;
			}
		}

		public Font Font
		{
			get
			{
				return this.row.Font;
			}
			set
			{
				this.row.Font = value;
			}
		}


		/// <summary>
		/// Reads the underlying DataRow value, not the cell text, so it does not reflect text
		/// written by SetDisplayValueOf.
		/// </summary>
		public string GetDisplayValueOf(string columnName)
		{
			return this.Data[columnName].ToString();
		}

		public void SetDisplayValueOf(string columnName, string displayValue)
		{
			int fieldIndex = this.Data.Table.Columns.IndexOf(columnName);
			this.row.Cells[fieldIndex].Text = displayValue;
		}

		/// <summary>
		/// Hides the column in the shared ColumnModel, so the field disappears for every row, not
		/// just this one.
		/// </summary>
		public void HideField(string fieldName)
		{
			int fieldIndex = this.Data.Table.Columns.IndexOf(fieldName);
			this.row.TableModel.Table.ColumnModel.Columns[fieldIndex].Visible = false;
		}

		/// <summary>
		/// Null when the row's Tag is not a DataRow; the display and hide members above depend on
		/// it.
		/// </summary>
		public DataRow Data
		{
			get
			{
				return this.row.Tag as DataRow;
			}
		}

		#endregion
	}
}
