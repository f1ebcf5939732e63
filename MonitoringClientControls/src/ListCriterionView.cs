/*
 * Shows one list criterion and lets the user pick its values. Setting Criterion fills the name and
 * the summary text. The button builds a checked ListView from the criterion's PossibleValuesTable
 * and shows it in a modal DialogWindow. Only on OK does it replace the criterion's Values with the
 * ids of the checked rows and refresh the summary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MultilingualSupport;

using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// A finance report's list criterion: its name, a short text of what is chosen, and a button
	/// that opens the list of possible values with a check box each. Confirming the list makes
	/// the checked values the criterion's values.
	/// </summary>
	public class ListCriterionView : UserControl
	{
		private ValuesListCriterion criterion;

		public ListCriterionView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The criterion must already hold its possible values (GetPossibleValuesTableBy).
		/// </summary>
		public ValuesListCriterion Criterion
		{
			get { return criterion; }
			set
			{
				criterion = value;
				// Criterion must be non-null, since its Name and summary are read at once.
				nameLabel.Text = MultilingualManager.Current.GetTranslationFor(criterion.Name);
				valuesTextBox.Text = criterion.PrintShortString();
			}
		}

		private void selectButton_Click(object sender, EventArgs e)
		{
			var table = criterion.PossibleValuesTable;
			var list = new ListView
				{
					View = View.Details,
					CheckBoxes = true,
					FullRowSelect = true,
					Width = 500,
					Height = 350
				};
			foreach (string columnName in criterion.DisplayColumnNames)
				list.Columns.Add(MultilingualManager.Current.GetTranslationFor(columnName), 150);

			table.WithRowsDo(delegate(object[] row)
				{
					var item = new ListViewItem(Convert.ToString(row[0]));
					// Cell 0 becomes the item text, and further cells become sub-items only while
					// a display column exists: a 5-field row with 3 display columns shows fields 0
					// to 2.
					for (int i = 1; i < row.Length && i < criterion.DisplayColumnNames.Length; i++)
						item.SubItems.Add(Convert.ToString(row[i]));
					// The Tag keeps the id from ValueIdField, which need not be a displayed
					// column. A row starts checked only if Equals matches a current value, so a
					// boxed int id does not match a stored long.
					object id = table.ValueOf(row, criterion.ValueIdField);
					item.Tag = id;
					item.Checked = criterion.Values.Exists(each => id.Equals(each));
					list.Items.Add(item);
				});

			var window = new DialogWindow
				{
					Text = nameLabel.Text,
					DataView = list,
					AutoSize = true,
					StartPosition = FormStartPosition.CenterScreen
				};
			MultilingualManager.Current.Hook(window);
			// Any result other than OK leaves Values and the summary as they were.
			if (window.ShowDialog() != DialogResult.OK)
				return;

			var values = new List<object>();
			foreach (ListViewItem item in list.CheckedItems)
				values.Add(item.Tag);
			criterion.Values = values;
			valuesTextBox.Text = criterion.PrintShortString();
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox valuesTextBox;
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
			this.nameLabel = new System.Windows.Forms.Label();
			this.valuesTextBox = new System.Windows.Forms.TextBox();
			this.selectButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(0, 0);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(165, 18);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// valuesTextBox
			// 
			this.valuesTextBox.Location = new System.Drawing.Point(0, 20);
			this.valuesTextBox.Name = "valuesTextBox";
			this.valuesTextBox.ReadOnly = true;
			this.valuesTextBox.Size = new System.Drawing.Size(135, 20);
			this.valuesTextBox.TabIndex = 1;
			// 
			// selectButton
			// 
			this.selectButton.Location = new System.Drawing.Point(138, 19);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(26, 22);
			this.selectButton.TabIndex = 2;
			this.selectButton.Text = "...";
			this.selectButton.UseVisualStyleBackColor = true;
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// ListCriterionView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.valuesTextBox);
			this.Controls.Add(this.selectButton);
			this.Name = "ListCriterionView";
			this.Size = new System.Drawing.Size(165, 44);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
