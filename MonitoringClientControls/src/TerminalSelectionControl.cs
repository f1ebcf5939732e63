/*
 * Shows the current user's payment points in a checkable table and lets callers read and set which
 * points are checked, either as an embedded control or through a dialog form. Loading runs in two
 * steps: DoTransaction fetches the point collection, and CompleteTransaction rebuilds the rows,
 * filters them through SkipRow handlers, reapplies the last requested selection by id and sorts by
 * name. The requested id list is kept apart from the check marks, so a selection assigned before a
 * load or a reload is applied once the rows exist. The form wraps the control, forwards SkipRow to
 * its own subscribers, exposes the selection properties and reloads on F5.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Renderers;
using ComponentFactory.Krypton.Toolkit;
using Domain;
using NMagritte.Observables;
using NMagritte.Descriptions;
using BusinessLogic.Descriptions;

namespace Normeno.PriroNia.MonitoringClientControls
{
    /// <summary>
    /// Checkable list of the user's payment points. DoTransaction only fetches the points;
    /// CompleteTransaction rebuilds the table from them.
    /// </summary>
    public class TerminalSelectionControl : AsyncTransactionControl
    {
        /// <summary>
        /// Each value doubles as a cell index in a row and as a column index in the designer's
        /// column model. The designer adds the columns in this same order, Check through Memo, so
        /// HeaderClick can find the check column by index.
        /// </summary>
        private enum ColumnType
        {
            Check,
            Id,
            Name,
            Subdealer,
            Address,
            Memo
        };


        public event EventHandler<TerminalSelectionControlEventArgs> SkipRow;

        /// <summary>
        /// Last selection passed to the Selection setter. It is reapplied whenever the table is
        /// rebuilt, so a selection set before the first load still takes effect.
        /// </summary>
        private int[] selectionRequest;
        /// <summary>
        /// Holds the cell that last got focus in the table, whichever column it is in. A rebuild
        /// sets it back to null.
        /// </summary>
        private Cell focused_cell;

        /// <summary>
        /// Holds the whole fetched collection, not filtered by SkipRow, and is replaced on each
        /// DoTransaction. IsAllSelected and SetSelectionForAllThat count and test against this, not
        /// against the visible rows.
        /// </summary>
        private ICollection points;

        bool firstTimeSorting = true;


        public TerminalSelectionControl()
        {
            InitializeComponent();
            InterfaceSettings.PaintXPTable(dataTable);
            dataTable.HeaderRenderer = new GradientHeaderRenderer();
            SubdealerID = -1;
        }


        protected override Control GagParent
        {
            get
            {
                return dataTable;
            }
        }

        public int SubdealerID;


        /// <summary>
        /// Runs only the fetch step. Afterwards points holds the new collection, but the rows still
        /// show the old one until CompleteTransaction runs.
        /// </summary>
        public void BasicDoTransaction()
        {
            DoTransaction();
        }

        protected override void DoTransaction()
        {
            // A null aspect value leaves points null, and CompleteTransaction then keeps the old
            // table. A value that is not an ICollection makes the cast throw.
            points = (ICollection)((IModel)UI.EntityManager.GetAspect(UI.userData, UserDataAspects.Points)).Value;
        }

        public override void CompleteTransaction(bool success)
        {
            base.CompleteTransaction(success);
            // On failure or with no points, the table, its check marks and focused_cell stay
            // exactly as they were.
            if (!success || points == null)
                return;

            // The cell belonged to the discarded table model, so it must not be compared against
            // the new rows.
            focused_cell = null;

            // A new model drops all check marks. Only selectionRequest is restored below, so boxes
            // ticked by hand since the last Selection assignment are lost on reload.
            dataTable.TableModel = new TableModel();
            // Each element is cast to PaymentPoint, so the collection must hold only that type.
            foreach (PaymentPoint point in points)
            {
                // All SkipRow handlers share one args object, so a later handler sees, and can
                // undo, Skip set by an earlier one.
                if (SkipRow != null)
                {
                    TerminalSelectionControlEventArgs args = new TerminalSelectionControlEventArgs(point);
                    SkipRow(this, args);
                    if (args.Skip)
                        continue;
                }

                // Cell order must match ColumnType, because cells are read back by (int)ColumnType
                // index.
                Row row = new Row(new Cell[] { 
                    new Cell(false),
                    new Cell(point.Id),
                    new Cell(point.Name),
                    new Cell(point.Dealer.Name),
                    new Cell(point.Address),
                    new Cell(point.Description)
                });
                // Selection and SelectedPoints cast Tag back to PaymentPoint, so every row must
                // carry its point here.
                row.Tag = point;
                dataTable.TableModel.Rows.Add(row);
            }

            // If Selection was never assigned, this passes null, and every row stays unchecked.
            // The same array is stored again as the request.
            Selection = selectionRequest;

            // Both branches order by Name ascending. Only the first load calls Sort; later loads
            // call Resort.
            if (firstTimeSorting)
            {
                dataTable.Sort((int)ColumnType.Name, SortOrder.Ascending);
                firstTimeSorting = false;
            }
            else
            {
                dataTable.Resort((int)ColumnType.Name, SortOrder.Ascending);
            }
        }


        /// <summary>
        /// Null until a table model exists. Otherwise it lists the checked points in display order.
        /// </summary>
        public List<PaymentPoint> SelectedPoints
        {
            get
            {
                if (dataTable.TableModel == null)
                    return null;
                // The list follows the order of the Rows collection and holds the points taken
                // from each row's Tag.
                List<PaymentPoint> list = new List<PaymentPoint>();
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    if (row.Cells[(int)ColumnType.Check].Checked)
                    {
                        PaymentPoint point = (PaymentPoint)row.Tag;
                        list.Add(point);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Tests every loaded point, including those hidden by SkipRow. Hidden ids go into the
        /// stored request without checking any row.
        /// </summary>
        public void SetSelectionForAllThat(Predicate<PaymentPoint> predicate)
        {
            List<int> terminalIds = new List<int>();
            foreach (PaymentPoint terminal in points)
            {
                if (predicate(terminal))
                    terminalIds.Add(terminal.Id);
            }

            Selection = terminalIds.ToArray();
        }

        /// <summary>
        /// The getter returns the ids of the checked rows in row order: an empty array when none is
        /// checked, and null before any table model exists. The setter checks exactly the rows
        /// whose id is in the value. For example, a value of {3, 7} with rows 3 and 5 checks 3 and
        /// unchecks 5. Id 7 has no row, so it is ignored for now but stays in the request, and a
        /// later load that includes point 7 checks it.
        /// </summary>
        public int[] Selection
        {
            get
            {
                if (dataTable.TableModel == null)
                    return null;
                List<int> idList = new List<int>();
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    if (row.Cells[(int)ColumnType.Check].Checked)
                    {
                        PaymentPoint point = (PaymentPoint)row.Tag;
                        idList.Add(point.Id);
                    }
                }
                return idList.ToArray();
            }
            set
            {
                // Stored before the null check so that a request made before loading is applied by
                // CompleteTransaction.
                selectionRequest = value;

                if (dataTable.TableModel == null)
                    return;
                // Null clears every check mark.
                List<int> idList = value == null ? new List<int>() : new List<int>(value);
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    PaymentPoint point = (PaymentPoint)row.Tag;
                    // A linear search for every row, so the work grows with rows times requested
                    // ids. Duplicate ids in the value have no further effect.
                    if (idList.Contains(point.Id))
                        row.Cells[(int)ColumnType.Check].Checked = true;
                    else
                        row.Cells[(int)ColumnType.Check].Checked = false;
                }
            }
        }

        public bool IsAllSelected
        {
            get
            {
                // Compares against all loaded points, including rows skipped by SkipRow. With any
                // skipped row this is false even when every visible row is checked.
                return (points != null) && (Selection.Length == points.Count);
            }
        }

        /// <summary>
        /// Reads the text shown in the Name cell, not the point's own property, and follows the
        /// same row order as Selection.
        /// </summary>
        public string[] SelectionNames
        {
            get
            {
                List<string> nameList = new List<string>();
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    if (row.Cells[(int)ColumnType.Check].Checked)
                    {
                        nameList.Add(row.Cells[(int)ColumnType.Name].Text);
                    }
                }
                return nameList.ToArray();
            }
        }
        /// <summary>
        /// Changes only the check cells and leaves selectionRequest alone. After a reload, the last
        /// Selection value comes back, not the state this sets.
        /// </summary>
        public void SelectAll()
        {
            foreach (Row row in dataTable.TableModel.Rows)
                row.Cells[(int)ColumnType.Check].Checked = true;
        }
        /// <summary>
        /// Like SelectAll, this leaves the stored request unchanged, so a reload can re-check rows.
        /// </summary>
        public void DeselectAll()
        {
            foreach (Row row in dataTable.TableModel.Rows)
                row.Cells[(int)ColumnType.Check].Checked = false;
        }

        /// <summary>
        /// The first load starts when the control loads. A Selection assigned before this point is
        /// kept and applied when the rows arrive.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RunTransaction();
        }

        private void dataTable_HeaderClick(object sender, XPTable.Events.HeaderMouseEventArgs e)
        {
            // Only the check column header toggles. With nothing checked it checks all; otherwise
            // it clears all, e.g. 1 of 10 checked → 0 checked.
            if (e.Column != dataTable.ColumnModel.Columns[(int)ColumnType.Check])
                return;
            // Clicks before the first successful load do nothing.
            if (dataTable.TableModel == null)
                return;
            if (Selection.Length == 0)
                SelectAll();
            else
                DeselectAll();
        }

        private void dataTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space gives every selected row the opposite of the first selected row's state, so a
            // mixed selection becomes uniform.
            if (e.KeyChar != (char)(int)Keys.Space || dataTable.SelectedItems.Length == 0)
                return;

            // For example, if the first selected row is unchecked and two others are checked, all
            // three become checked, except a row whose check cell holds focus.
            bool bCheck = !dataTable.SelectedItems[0].Cells[(int)ColumnType.Check].Checked;
            foreach (Row row in dataTable.SelectedItems)
            {
                // The row whose check cell holds focus is not set by this loop.
                if (row.Cells[(int)ColumnType.Check] == focused_cell)
                    continue;

                row.Cells[(int)ColumnType.Check].Checked = bCheck;
            }
        }

        private void dataTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
        {
            // Remembered so that KeyPress can tell which check cell has focus.
            focused_cell = e.Cell;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.checkBoxColumn = new XPTable.Models.CheckBoxColumn();
            this.idColumn = new XPTable.Models.NumberColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.subdealerColumn = new XPTable.Models.TextColumn();
            this.addressColumn = new XPTable.Models.TextColumn();
            this.memoColumn = new XPTable.Models.TextColumn();
            this.dataTable = new XPDataTable.XPDataTable();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.checkBoxColumn,
            this.idColumn,
            this.nameColumn,
            this.subdealerColumn,
            this.addressColumn,
            this.memoColumn});
            // 
            // checkBoxColumn
            // 
            this.checkBoxColumn.Resizable = false;
            this.checkBoxColumn.Sortable = false;
            this.checkBoxColumn.Width = 18;
            // 
            // idColumn
            // 
            this.idColumn.Editable = false;
            this.idColumn.Text = "Код";
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Text = "Имя";
            // 
            // subdealerColumn
            // 
            this.subdealerColumn.Editable = false;
            this.subdealerColumn.Text = "Агент";
            // 
            // addressColumn
            // 
            this.addressColumn.Editable = false;
            this.addressColumn.Text = "Адрес";
            this.addressColumn.Width = 150;
            // 
            // memoColumn
            // 
            this.memoColumn.Editable = false;
            this.memoColumn.Text = "Комментарий";
            this.memoColumn.Width = 150;
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(222)))), ((int)(((byte)(239)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.Location = new System.Drawing.Point(0, 0);
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.Size = new System.Drawing.Size(424, 358);
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TabIndex = 2;
            this.dataTable.Text = "dataTable";
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataTable_KeyPress);
            this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
            this.dataTable.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.dataTable_HeaderClick);
            // 
            // TerminalSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.dataTable);
            this.Name = "TerminalSelectionControl";
            this.Size = new System.Drawing.Size(424, 358);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This model is assigned to dataTable, so its column order is the order ColumnType
        /// indexes.
        /// </summary>
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.CheckBoxColumn checkBoxColumn;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn addressColumn;
        private XPTable.Models.TextColumn memoColumn;
        private XPTable.Models.TextColumn subdealerColumn;
        private XPTable.Models.NumberColumn idColumn;
        public XPDataTable.XPDataTable dataTable;
    }


    /// <summary>
    /// Passed to each SkipRow handler for one point; the row is hidden only if Skip is true after
    /// all handlers have run.
    /// </summary>
    public class TerminalSelectionControlEventArgs : EventArgs
    {
        /// <summary>
        /// The point the row would show. Handlers inspect it to decide on Skip.
        /// </summary>
        public PaymentPoint Point;
        public bool Skip;

        public TerminalSelectionControlEventArgs(PaymentPoint point)
        {
            Point = point;
            Skip = false; // each side must explicitly set it to true
        }
    }


    /// <summary>
    /// Dialog wrapping TerminalSelectionControl. OK and Cancel close it through their DialogResult
    /// values.
    /// </summary>
    public class TerminalSelectionForm : Form
    {
        public event EventHandler<TerminalSelectionControlEventArgs> SkipRow;

        public TerminalSelectionForm()
        {
            InitializeComponent();
            // Lets the form see F5 even while the table has keyboard focus.
            KeyPreview = true;
            KeyDown += precessKeyDown;

            // The control is created here rather than by the designer. It starts loading when it
            // first loads inside Panel1, which happens as the form is shown.
            terminalSelectionControl = new TerminalSelectionControl();
            terminalSelectionControl.Dock = DockStyle.Fill;
            // Forwarded so callers can filter rows by subscribing on the form. Handlers receive
            // the control as sender.
            terminalSelectionControl.SkipRow += OnSkipRow;

            splitContainer.Panel1.Controls.Add(terminalSelectionControl);
        }

        private void OnSkipRow(object sender, TerminalSelectionControlEventArgs args)
        {
            // With no subscribers on the form, Skip stays false and every point gets a row.
            if (SkipRow != null)
                SkipRow(sender, args);
        }

        public void SelectAll()
        {
            terminalSelectionControl.SelectAll();
        }

        private void precessKeyDown(object sender, KeyEventArgs e)
        {
            // Only F5 is consumed. Other keys still reach the focused control, including Space for
            // the table's toggling.
            if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                // Reloads the points. Check marks come back only from the last requested
                // selection.
                terminalSelectionControl.RunTransaction();
            }
        }

        /// <summary>
        /// A value set before the dialog is shown is stored by the control and checked once the
        /// points load, as well as after each F5 reload.
        /// </summary>
        public int[] Selection
        {
            get { return terminalSelectionControl.Selection; }
            set { terminalSelectionControl.Selection = value; }
        }

        public List<PaymentPoint> SelectedPoints
        {
            // Null until the control has built its first table model.
            get { return terminalSelectionControl.SelectedPoints; }
        }

        public bool IsAllSelected 
        {
            // False while no points are loaded, and false whenever SkipRow hid any point, because
            // the count is taken over all fetched points.
            get { return terminalSelectionControl.IsAllSelected; }
        }

        public string[] SelectionNames
        {
            get { return terminalSelectionControl.SelectionNames; }
        }

        #region конструктор и разработка кода
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkColumn = new XPTable.Models.CheckBoxColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.addressColumn = new XPTable.Models.TextColumn();
            this.memoColumn = new XPTable.Models.TextColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).BeginInit();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.kryptonButton2);
            this.splitContainer.Panel2.Controls.Add(this.kryptonButton1);
            this.splitContainer.Size = new System.Drawing.Size(522, 448);
            this.splitContainer.SplitterDistance = 400;
            this.splitContainer.TabIndex = 0;
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kryptonButton2.Location = new System.Drawing.Point(420, 7);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(90, 25);
            this.kryptonButton2.TabIndex = 1;
            this.kryptonButton2.Values.Text = "Отмена";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.kryptonButton1.Location = new System.Drawing.Point(324, 7);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(90, 25);
            this.kryptonButton1.TabIndex = 0;
            this.kryptonButton1.Values.Text = "OK";
            // 
            // checkColumn
            // 
            this.checkColumn.Resizable = false;
            this.checkColumn.Selectable = false;
            this.checkColumn.Sortable = false;
            this.checkColumn.Width = 16;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Selectable = false;
            this.nameColumn.Text = "Имя";
            this.nameColumn.Width = 40;
            // 
            // addressColumn
            // 
            this.addressColumn.Editable = false;
            this.addressColumn.Selectable = false;
            this.addressColumn.Text = "Адрес";
            // 
            // memoColumn
            // 
            this.memoColumn.Editable = false;
            this.memoColumn.Selectable = false;
            this.memoColumn.Text = "Комментарий";
            // 
            // TerminalSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 448);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "TerminalSelectionForm";
            this.ShowInTaskbar = false;
            this.Text = "Выберите точки";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).EndInit();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonButton1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private TerminalSelectionControl terminalSelectionControl;
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private XPTable.Models.CheckBoxColumn checkColumn;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn addressColumn;
        private XPTable.Models.TextColumn memoColumn;
    }
}
