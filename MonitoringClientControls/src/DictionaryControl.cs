/*
 * A WinForms control that loads id and name pairs from a remote dictionary call and shows them as
 * checkable rows under a text filter. On load, RunTransaction leads to DoTransaction, which fills
 * valuesCache; CompleteTransaction then rebuilds the rows and sorts them by name. Every rebuild,
 * including one on each filter keystroke, creates unchecked rows and restores their marks from
 * selection. CellCheckChanged keeps selection in step with checks, and a header click or the space
 * key changes checks on shown or highlighted rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using XPDataTable;

using Normeno.PriroNia.MonitoringClientRemoting;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
    /// <summary>
    /// Picks ids from a server-supplied reference list. Checked ids live in selection, so they
    /// survive filtering and reloads that rebuild every row.
    /// </summary>
    public class DictionaryControl : AsyncTransactionControl
    {
        #region ColumnType enum

        /// <summary>
        /// The values are cast to int to index cells and columns, so their order must match the
        /// columns added to dataColumnModel in InitializeComponent: check, name, id.
        /// </summary>
        private enum ColumnType
        {
            Check,
            Name,
            Id,
        }

        #endregion

        /// <summary>
        /// Checked ids, including those of rows hidden by the filter. Null until Selection is first
        /// set.
        /// </summary>
        private List<int> selection;
        /// <summary>
        /// Rows of the last fetch, each read by its "Name" and "Id" keys. This is null before the
        /// first fetch and after a fetch that throws.
        /// </summary>
        private IList<Hashtable> valuesCache;
        /// <summary>
        /// The cell that last got focus, compared in dataTable_KeyPress against each highlighted
        /// row's check cell.
        /// </summary>
        private Cell focused_cell = null;
        private System.ComponentModel.IContainer components;
        private ColumnModel dataColumnModel;
        private XPDataTable.XPDataTable dataTable;
        private CheckBoxColumn checkBoxColumn;
        private TextColumn nameColumn;
        private NumberColumn idColumn;
        private TableLayoutPanel mainPanel;
        private TableLayoutPanel searchPanel;
        private PictureBox searchIcon;
        private TextBox filterInput;
        private Label label5;
        /// <summary>
        /// The first load uses Sort; later reloads use Resort to keep the order by name.
        /// </summary>
        private bool firstTimeSorting = true;
		/// <summary>
		/// InitializeComponent must run first because it creates dataTable, which RefreshColors
		/// paints.
		/// </summary>
		public DictionaryControl() {
			InitializeComponent();
		    RefreshColors();
            // Selection's setter skips updating rows while this is null, so it may be set before
            // construction reaches here.
            dataTable.TableModel = new TableModel();
		}
        public void RefreshColors()
        {
            InterfaceSettings.PaintXPTable(dataTable);
        }
        protected override Control GagParent { get { return dataTable; } }
        public Type EntityClass { get; set; }
        public string IdField { get; set; }
        public string NameField { get; set; }
        /// <summary>
        /// The fetch result goes only into valuesCache; rows are built later, in
        /// CompleteTransaction.
        /// </summary>
        protected override void DoTransaction()
        {
            // Cleared first so that if the fetch throws, the table is rebuilt empty rather than
            // from stale data.
            valuesCache = null;
            valuesCache = RemoteServiceProvider.Bridge.GetDictionaryTable(RemoteServiceProvider.ClientId, EntityClass, IdField, NameField, ExtraSql);
        }
        public override void CompleteTransaction(bool success)
        {
            base.CompleteTransaction(success);
            // The old rows are discarded by the rebuild, so a cell kept from them no longer
            // matches anything.
            focused_cell = null;
            // Rows are rebuilt before sorting, so the sort orders the new rows.
            BuildDataTable();            
            if (firstTimeSorting)
            {
                this.dataTable.Sort((int)ColumnType.Name, SortOrder.Ascending);
                firstTimeSorting = false;
            }
            else
                dataTable.Resort((int)ColumnType.Name, SortOrder.Ascending);
        }
        /// <summary>
        /// Rows are cleared before the null check, so a missing cache leaves an empty table. The
        /// filter is a case-insensitive substring test on the name or the id text. An empty filter
        /// matches every row.
        /// </summary>
        private void BuildDataTable()
        {
            dataTable.TableModel.Rows.Clear();
            if (valuesCache == null) return;
            // Both sides are lowercased, so a filter "ab" matches a name "CAB". A filter "1"
            // matches ids 10 and 21 and any name containing "1".
            var filter = filterInput.Text.ToLower();
            foreach (Hashtable item in valuesCache)
            {
                // ToString is called on both values, so each cached entry needs non-null "Name"
                // and "Id" values.
                if (item["Name"].ToString().ToLower().Contains(filter)
                    || item["Id"].ToString().ToLower().Contains(filter))
                {
                    var name = new Cell(item["Name"]);
                    name.Text = item["Name"].ToString();
                    var id = new Cell(item["Id"]);
                    id.Text = item["Id"].ToString();
                    // The cells follow ColumnType order: the check cell comes first and starts
                    // false.
                    var row = new Row(new Cell[] { new Cell(false), name, id });
                    // The tag links a row back to its id for the check handlers.
                    row.Tag = item;
                    dataTable.TableModel.Rows.Add(row);
                }
            }
            // New rows start unchecked; their marks come back from selection.
            UpdateSelection();
        }

        public int[] Selection
        {
            // Selection must be set before this getter or CellCheckChanged runs, because both use
            // selection directly.
            get { return selection.ToArray(); }
            set
            {
                // Null is stored as an empty list. A given array is copied, so later changes to it
                // are not seen.
                if (value == null) selection = new List<int>();
                else selection = new List<int>(value);

                // The stored list is still applied to rows by the next BuildDataTable.
                if (dataTable.TableModel == null) return;
                UpdateSelection();
            }
        }
        private void UpdateSelection()
        {
            // Lookups read from a copy, so changes to selection during the loop do not affect
            // them. A null selection counts as empty.
            List<int> tmpSelection = selection == null ? new List<int>() : new List<int>(selection);
            foreach (Row row in dataTable.TableModel.Rows)
            {
                Hashtable rowData = (Hashtable)row.Tag;
                // The Id value must be a boxed int, or the unboxing cast throws.
                if (tmpSelection.Contains((int)rowData["Id"]))
                {
                    row.Cells[(int)ColumnType.Check].Checked = true;
                }
                else
                {
                    row.Cells[(int)ColumnType.Check].Checked = false;
                }
            }
        }
        /// <summary>
        /// Compares against the whole cache, not only the rows that pass the filter.
        /// </summary>
        public bool IsAllSelected
        {
            // This goes through the Selection getter. For example, a cache of 5 entries with 5
            // checked ids gives true, even when the filter shows only 2 rows.
            get { return valuesCache != null && Selection.Length == valuesCache.Count; }
        }
        public string[] SelectionNames
        {
            // Reads only the rows shown, so checked entries hidden by the filter are left out.
            get
            {
                List<string> names = new List<string>();
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    if(row.Cells[(int)ColumnType.Check].Checked)
                        names.Add(row.Cells[(int)ColumnType.Name].Text);
                }
                return names.ToArray();
            }
        }
        public string ExtraSql { get; set; }
        /// <summary>
        /// Only the shown rows' check cells are set here. Ids hidden by the filter are neither
        /// added to nor removed from selection by this loop.
        /// </summary>
        public void SelectAll()
        {
            foreach (Row row in dataTable.TableModel.Rows)
            {
                row.Cells[(int)ColumnType.Check].Checked = true;
            }
        }
        /// <summary>
        /// Like SelectAll, this only touches rows that pass the current filter.
        /// </summary>
        public void DeselectAll()
        {
            foreach (Row row in dataTable.TableModel.Rows)
            {
                row.Cells[(int)ColumnType.Check].Checked = false;
            }
        }
        private void dataTable_HeaderClick(object sender, XPTable.Events.HeaderMouseEventArgs e)
        {
            // Any checked id, even a hidden one, makes this click clear the shown rows instead of
            // checking them.
            if (e.Column != dataTable.ColumnModel.Columns[(int)ColumnType.Check] || dataTable.TableModel == null) return;
            
            if (Selection.Length == 0)
            {
                SelectAll();
            }
            else
            {
                DeselectAll();
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The fetch starts on load, so EntityClass, IdField, NameField and ExtraSql must be
            // set before that.
            RunTransaction();
        }
        private void dataTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the space key acts here, and only when at least one row is highlighted.
            if (e.KeyChar == ' ' && dataTable.SelectedItems.Length > 0)
            {
                // All selected rows take the opposite of the first one's state. If the first is
                // checked, all become unchecked. The focused check cell is skipped.
                bool check = !(dataTable.SelectedItems[0].Cells[(int)ColumnType.Check].Checked);
                foreach (Row r in dataTable.SelectedItems)
                {
                    if (r.Cells[(int)ColumnType.Check] != focused_cell)
                        r.Cells[(int)ColumnType.Check].Checked = check;
                }
            }
        }

        private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
        {
            // Any focused cell is stored, not only a check cell. The comparison in
            // dataTable_KeyPress can only match a check cell.
            focused_cell = e.Cell;
        }

        /// <summary>
        /// Each keystroke rebuilds every row from valuesCache without a new fetch. Checks come back
        /// from selection through BuildDataTable.
        /// </summary>
        private void filterInput_TextChanged(object sender, EventArgs e)
        {
            BuildDataTable();
        }
        private void dataTable_CellCheckChanged(object sender, CellCheckBoxEventArgs e)
        {
            // The id comes from the row's tag Hashtable set in BuildDataTable, so it matches the
            // unboxing rule in UpdateSelection.
            int id = (int)((Hashtable)e.Cell.Row.Tag)["Id"];
            if (e.Cell.Checked)
            {
                // The Contains checks keep each id at most once in selection.
                if (!selection.Contains(id))
                {
                    selection.Add(id);
                }
            }
            else
            {
                if (selection.Contains(id))
                {
                    selection.Remove(id);
                }
            }
        }
		/// <summary>
		/// Disposes the designer component container before the base class cleans up.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The layout puts a search row (icon, label, filter box) above the table. It adds the
		/// columns in ColumnType order and wires four table events plus the filter box's
		/// TextChanged.
		/// </summary>
		private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DictionaryControl));
            this.dataColumnModel = new ColumnModel();
            this.checkBoxColumn = new CheckBoxColumn();
            this.nameColumn = new TextColumn();
            this.idColumn = new NumberColumn();
            this.dataTable = new XPDataTable.XPDataTable();
            this.mainPanel = new TableLayoutPanel();
            this.searchPanel = new TableLayoutPanel();
            this.searchIcon = new PictureBox();
            this.filterInput = new TextBox();
            this.label5 = new Label();
            ((ISupportInitialize)(this.dataTable)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.searchPanel.SuspendLayout();
            ((ISupportInitialize)(this.searchIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new Column[] {
            this.checkBoxColumn,
            this.nameColumn,
            this.idColumn});
            // 
            // checkBoxColumn
            // 
            this.checkBoxColumn.Resizable = false;
            this.checkBoxColumn.Sortable = false;
            this.checkBoxColumn.Width = 18;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Text = "Имя";
            // 
            // idColumn
            // 
            this.idColumn.Text = "Код";
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.Dock = DockStyle.Fill;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(222)))), ((int)(((byte)(239)))));
            this.dataTable.GridLines = GridLines.Both;
            this.dataTable.GridLineStyle = GridLineStyle.Dot;
            this.dataTable.HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.Location = new Point(0, 20);
            this.dataTable.Margin = new Padding(0);
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.Size = new Size(424, 338);
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TabIndex = 2;
            this.dataTable.Text = "dataTable";
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.KeyPress += dataTable_KeyPress;
            this.dataTable.CellGotFocus += dataTable_CellGotFocus;
            this.dataTable.HeaderClick += dataTable_HeaderClick;
            this.dataTable.CellCheckChanged += dataTable_CellCheckChanged;
			
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 1;
            this.mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainPanel.Controls.Add(this.searchPanel, 0, 0);
            this.mainPanel.Controls.Add(this.dataTable, 0, 1);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Margin = new Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 2;
            this.mainPanel.RowStyles.Add(new RowStyle());
            this.mainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainPanel.Size = new Size(424, 358);
            this.mainPanel.TabIndex = 3;
            // 
            // searchPanel
            // 
            this.searchPanel.BackColor = System.Drawing.Color.White;
            this.searchPanel.ColumnCount = 3;
            this.searchPanel.ColumnStyles.Add(new ColumnStyle());
            this.searchPanel.ColumnStyles.Add(new ColumnStyle());
            this.searchPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.searchPanel.Controls.Add(this.searchIcon, 0, 0);
            this.searchPanel.Controls.Add(this.filterInput, 2, 0);
            this.searchPanel.Controls.Add(this.label5, 1, 0);
            this.searchPanel.Dock = DockStyle.Top;
            this.searchPanel.Location = new Point(0, 0);
            this.searchPanel.Margin = new Padding(0);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.RowCount = 1;
            this.searchPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.searchPanel.Size = new Size(424, 20);
            this.searchPanel.TabIndex = 33;
            // 
            // searchIcon
            // 
            this.searchIcon.BackColor = System.Drawing.Color.Transparent;
            this.searchIcon.Image = ((Image)(resources.GetObject("searchIcon.Image")));
            this.searchIcon.Location = new Point(0, 0);
            this.searchIcon.Margin = new Padding(0, 0, 3, 0);
            this.searchIcon.Name = "searchIcon";
            this.searchIcon.Size = new Size(16, 16);
            this.searchIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            this.searchIcon.TabIndex = 31;
            this.searchIcon.TabStop = false;
            // 
            // filterInput
            // 
            this.filterInput.Dock = DockStyle.Fill;
            this.filterInput.Location = new Point(61, 0);
            this.filterInput.Margin = new Padding(0);
            this.filterInput.Name = "filterInput";
            this.filterInput.Size = new Size(363, 20);
            this.filterInput.TabIndex = 0;
            this.filterInput.TextChanged += filterInput_TextChanged;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new Point(19, 2);
            this.label5.Margin = new Padding(0, 2, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(39, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Поиск";
            // 
            // DictionaryControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnablePreventFocusChange;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.mainPanel);
            this.Name = "DictionaryControl";
            this.Size = new Size(424, 358);
            ((ISupportInitialize)(this.dataTable)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            ((ISupportInitialize)(this.searchIcon)).EndInit();
            this.ResumeLayout(false);
		}
	}
}
