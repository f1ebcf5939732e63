/*
 * Binds one DataFilter to a shared list of filters. SetModel stores both, ticks the check box by
 * list membership and fills the text box from the filter's item count. After that, the check box
 * handler adds the filter to the list or removes it. The updating flag keeps SetModel's own
 * Checked assignment from changing the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Domain.Tasks;

using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// One data filter of a list of filters: the check box says whether the filter is in the list
	/// (checking adds it, clearing removes it) and the button picks the filter's items in the
	/// dictionary window.
	/// </summary>
	public class DataFilterView : UserControl
	{
		private IList<DataFilter> filters;
		private DataFilter filter;
		private bool updating;

		public DataFilterView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows filter, which belongs to filters when it is in that list.
		/// </summary>
		public void SetModel(IList<DataFilter> filters, DataFilter filter)
		{
			this.filters = filters;
			this.filter = filter;

			updating = true;
			useFilterCheckBox.Text = filter.DisplayName();
			useFilterCheckBox.Checked = filters.Contains(filter);
			updating = false;

			// An empty filter shows the prompt to choose. Otherwise the item count follows the
			// translated prefix, for example "Выбрано: 3" for three items.
			selectionTextBox.Text = filter.IsEmpty()
				? MultilingualManager.Current.GetTranslationFor("Выберите")
				: MultilingualManager.Current.GetTranslationFor("Выбрано: ") + filter.Items.Length;
			UpdateState();
		}

		private void UpdateState()
		{
			selectButton.Enabled = useFilterCheckBox.Checked;
			selectionTextBox.Enabled = useFilterCheckBox.Checked;
		}

		private void useFilterCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// filters is null until SetModel runs, so earlier events change nothing.
			if (updating || filters == null)
				return;

			// The Contains check stops the same filter from being added twice.
			if (useFilterCheckBox.Checked && !filters.Contains(filter))
				filters.Add(filter);
			if (!useFilterCheckBox.Checked)
				filters.Remove(filter);
			UpdateState();
		}

		private void selectButton_Click(object sender, EventArgs e)
		{
			bool isAllSelected;
			string[] selectionNames;
			// The filter itself is passed in and is checked for emptiness afterwards. On a false
			// return the text is left unchanged.
			if (!DictionaryForm.RequestUserSelection(filter.DisplayName(), filter, out isAllSelected, out selectionNames))
				return;

			// Shows "Любой" when all items were selected. Otherwise the chosen names are joined
			// with commas, or the prompt comes back if the filter ended up empty.
			if (isAllSelected)
				selectionTextBox.Text = MultilingualManager.Current.GetTranslationFor("Любой");
			else if (!filter.IsEmpty())
				selectionTextBox.Text = string.Join(", ", selectionNames);
			else
				selectionTextBox.Text = MultilingualManager.Current.GetTranslationFor("Выберите");
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox useFilterCheckBox;
		private System.Windows.Forms.TextBox selectionTextBox;
		private System.Windows.Forms.Button selectButton;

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
			this.useFilterCheckBox = new System.Windows.Forms.CheckBox();
			this.selectionTextBox = new System.Windows.Forms.TextBox();
			this.selectButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// useFilterCheckBox
			// 
			this.useFilterCheckBox.Location = new System.Drawing.Point(3, 3);
			this.useFilterCheckBox.Name = "useFilterCheckBox";
			this.useFilterCheckBox.Size = new System.Drawing.Size(150, 20);
			this.useFilterCheckBox.TabIndex = 0;
			this.useFilterCheckBox.UseVisualStyleBackColor = true;
			this.useFilterCheckBox.CheckedChanged += new System.EventHandler(this.useFilterCheckBox_CheckedChanged);
			// 
			// selectionTextBox
			// 
			this.selectionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.selectionTextBox.Location = new System.Drawing.Point(156, 3);
			this.selectionTextBox.Name = "selectionTextBox";
			this.selectionTextBox.ReadOnly = true;
			this.selectionTextBox.Size = new System.Drawing.Size(208, 20);
			this.selectionTextBox.TabIndex = 1;
			// 
			// selectButton
			// 
			this.selectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.selectButton.Location = new System.Drawing.Point(367, 2);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(26, 22);
			this.selectButton.TabIndex = 2;
			this.selectButton.Text = "...";
			this.selectButton.UseVisualStyleBackColor = true;
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// DataFilterView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.useFilterCheckBox);
			this.Controls.Add(this.selectionTextBox);
			this.Controls.Add(this.selectButton);
			this.Name = "DataFilterView";
			this.Size = new System.Drawing.Size(396, 27);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
