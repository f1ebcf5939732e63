/*
 * Shows a modal dialog where the user checks entity records, with the list, checked state and
 * names handled by a DictionaryControl placed in the top split panel. The static
 * RequestUserSelection overloads build the form through MultilingualManager, pass in the current
 * selection, entity type and field names, show it, and copy Selection back only when the dialog
 * ends with OK. Every data property of the form reads or writes the hosted control, so they work
 * only after the constructor has created that control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ComponentFactory.Krypton.Toolkit;
using XPTable.Models;
using Domain.Tasks;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public class DictionaryForm : Form
    {
        private DictionaryControl selectionControl;
        private IContainer components;
        private KryptonSplitContainer splitContainer;
        private KryptonButton cancelButton;
        private KryptonButton okButton;
        private CheckBoxColumn checkColumn;
        private TextColumn nameColumn;
        private TextColumn addressColumn;
        private TextColumn memoColumn;

        #region Startup

        /// <summary>
        /// Same as the overload below, but the all-selected flag is dropped.
        /// </summary>
        public static void RequestUserSelection(string requestName, TextBox textBox, ref int[] currentState, Type entityClass, string idField, string nameField)
        {
            bool isAllSelected;
            RequestUserSelection(requestName, textBox, ref currentState, entityClass, idField, nameField, out isAllSelected);
        }
        /// <summary>
        /// On OK, currentState is replaced and the text box is rewritten. All selected gives the
        /// translated "any" text. A non-empty selection gives the names joined by ", ", so names A
        /// and B show "A, B". Otherwise it shows the translated prompt. On Cancel, currentState and
        /// the text box are left unchanged.
        /// </summary>
        public static void RequestUserSelection(string requestName, TextBox textBox, ref int[] currentState, Type entityClass, string idField, string nameField, out bool isAllSelected)
        {
            DictionaryForm frm = MultilingualManager.Create<DictionaryForm>();
            frm.Text = Translator.Get(requestName);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Selection = currentState;
            frm.EntityClass = entityClass;
            frm.IdField = idField;
            frm.NameField = nameField;
            // The out flag must be set before the dialog runs, and it stays false when the user
            // cancels.
            isAllSelected = false;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                currentState = frm.Selection;
                isAllSelected = frm.IsAllSelected;
                if (frm.IsAllSelected)
                    textBox.Text = Translator.Get("Любой");
                else if (frm.Selection != null && frm.Selection.Length > 0)
                    textBox.Text = String.Join(", ", frm.SelectionNames);
                else
                    textBox.Text = Translator.Get("Выберите");
            }
        }
        /// <summary>
        /// Unlike the text-box overload, this one also passes the filter's ExtraSql to the control.
        /// filter.Items is overwritten only on OK.
        /// </summary>
        public static void RequestUserSelection(string requestName, DataFilter filter)
        {
            DictionaryForm frm = MultilingualManager.Create<DictionaryForm>();
            frm.Text = Translator.Get(requestName);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Selection = filter.Items;
            frm.EntityClass = filter.EntityClass;
            frm.IdField = filter.IdField;
            frm.NameField = filter.NameField;
            frm.ExtraSql = filter.ExtraSql();
            if (frm.ShowDialog() == DialogResult.OK)
                filter.Items = frm.Selection;
        }
        /// <summary>
        /// Returns true only on OK. isAllSelected and selectionNames are read whatever the result,
        /// so after Cancel they reflect the dialog's last state even though filter.Items is
        /// unchanged.
        /// </summary>
        public static bool RequestUserSelection(string requestName, DataFilter filter, out bool isAllSelected, out string[] selectionNames)
        {
            DictionaryForm frm = MultilingualManager.Create<DictionaryForm>();
            frm.Text = Translator.Get(requestName);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Selection = filter.Items;
            frm.EntityClass = filter.EntityClass;
            frm.IdField = filter.IdField;
            frm.NameField = filter.NameField;
            frm.ExtraSql = filter.ExtraSql();
            DialogResult result = frm.ShowDialog();
            isAllSelected = frm.IsAllSelected;
            selectionNames = frm.SelectionNames;
            if (result == DialogResult.OK)
            {
                filter.Items = frm.Selection;
                return true;
            }
            return false;
        }
        #endregion

        #region Business

        /// <summary>
        /// KeyPreview lets the form see F5 before the focused child does. The control is added only
        /// after InitializeComponent, because splitContainer must exist first.
        /// </summary>
        public DictionaryForm()
        {
            InitializeComponent();
            KeyPreview = true;
            KeyDown += precessKeyDown;
            selectionControl = new DictionaryControl();
            selectionControl.Dock = DockStyle.Fill;
            splitContainer.Panel1.Controls.Add(selectionControl);
            selectionControl.RefreshColors();
        }
        public string ExtraSql
        {
            get { return selectionControl.ExtraSql; }
            set { selectionControl.ExtraSql = value; }
        }

        public Type EntityClass
        {
            get { return selectionControl.EntityClass; }
            set { selectionControl.EntityClass = value; }
        }

        public string IdField 
        {
            get { return selectionControl.IdField; }
            set { selectionControl.IdField = value;}
        }

        public string NameField
        {
            get { return selectionControl.NameField; }
            set { selectionControl.NameField = value; }
        }

        /// <summary>
        /// F5 is marked handled so the child control does not also act on it, then the control's
        /// RunTransaction is called.
        /// </summary>
        private void precessKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                selectionControl.RunTransaction();
            }
        }

        public int[] Selection
        {
            get { return selectionControl.Selection; }
            set { selectionControl.Selection = value;}
        }
        public bool IsAllSelected
        {
            get { return selectionControl.IsAllSelected; }
        }
        public string[] SelectionNames
        {
            get { return selectionControl.SelectionNames; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The split runs horizontally with the bottom panel and splitter fixed at 400 of 448
        /// pixels. That leaves the buttons in the bottom strip, and their DialogResult values close
        /// the dialog with OK or Cancel, which ShowDialog returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new KryptonSplitContainer();
            this.cancelButton = new KryptonButton();
            this.okButton = new KryptonButton();
            this.checkColumn = new CheckBoxColumn();
            this.nameColumn = new TextColumn();
            this.addressColumn = new TextColumn();
            this.memoColumn = new TextColumn();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            ((ISupportInitialize)(this.splitContainer.Panel1)).BeginInit();
            ((ISupportInitialize)(this.splitContainer.Panel2)).BeginInit();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.cancelButton)).BeginInit();
            ((ISupportInitialize)(this.okButton)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Cursor = Cursors.Default;
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel2.Controls.Add(this.cancelButton);
            this.splitContainer.Panel2.Controls.Add(this.okButton);
            this.splitContainer.Size = new Size(522, 448);
            this.splitContainer.SplitterDistance = 400;
            this.splitContainer.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(420, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(90, 25);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Values.Text = "Отмена";
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(324, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(90, 25);
            this.okButton.TabIndex = 0;
            this.okButton.Values.Text = "OK";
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
            // DictionaryForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(522, 448);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "StatusSelectionForm";
            this.ShowInTaskbar = false;
            this.Text = "Выберите статус платежа";
            ((ISupportInitialize)(this.splitContainer.Panel1)).EndInit();
            ((ISupportInitialize)(this.splitContainer.Panel2)).EndInit();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.cancelButton)).EndInit();
            ((ISupportInitialize)(this.okButton)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
