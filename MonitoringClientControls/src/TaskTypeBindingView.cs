using System;
using System.Collections;
using System.Windows.Forms;

using BusinessLogic.Commands;
using Domain.Core;
using Domain.Tasks;
using MVP.TextPrinters;

using NMagritte.Descriptions;
using NMagritte.Observables;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// One data binding of a task type (provider or processing): a title and a choice among the
	/// items of a user data list. The binding holds the chosen item's Id as text.
	/// </summary>
	public class TaskTypeBindingView : UserControl
	{
		private ParameterValue binding;
		private IDescription bindingAspect;
		private TextPrinter printer = new BasicPrinter();
		private readonly ArrayList items = new ArrayList();
		private bool filling;

		public TaskTypeBindingView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Заголовок привязки
		/// </summary>
		public string Title
		{
			get { return titleLabel.Text; }
			set { titleLabel.Text = value; }
		}

		/// <summary>
		/// Binds the view to the binding named bindingName of taskType.
		/// </summary>
		public void SetModel(TaskType taskType, string bindingName)
		{
			binding = taskType.GetBinding(bindingName);
			Fill();
		}

		/// <summary>
		/// The user data list the item is chosen from, loaded if it has not been yet.
		/// </summary>
		public void SetBindingAspect(IDescription aspectDescription)
		{
			bindingAspect = aspectDescription;
			var aspect = UI.ModelManager.GetAspect(UI.userData, bindingAspect);
			if (!aspect.IsLoaded)
			{
				UI.DoInProgress(delegate
					{
						CommandsManager.Default.ExecuteCommand(CommandsManager.Default.ListLoadCommandFor(aspect, bindingAspect));
					});
			}

			items.Clear();
			var collection = bindingAspect.ValueOf(UI.userData) as ICollection;
			if (collection != null)
				items.AddRange(collection);
			Fill();
		}

		/// <summary>
		/// How an item is shown in the list.
		/// </summary>
		public void SetBindingPrinter(TextPrinter aPrinter)
		{
			printer = aPrinter;
			Fill();
		}

		/// <summary>
		/// Shows the items and selects the one whose Id the binding holds.
		/// </summary>
		private void Fill()
		{
			filling = true;
			itemsComboBox.Items.Clear();
			foreach (object each in items)
				itemsComboBox.Items.Add(printer.PrintString(each));

			itemsComboBox.SelectedIndex = -1;
			if (binding != null)
			{
				for (int i = 0; i < items.Count; i++)
				{
					if (((PersistableEntity) items[i]).Id.ToString() == binding.Content)
						itemsComboBox.SelectedIndex = i;
				}
			}
			filling = false;
		}

		private void itemsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (filling || binding == null || itemsComboBox.SelectedIndex < 0)
				return;
			binding.Content = ((PersistableEntity) items[itemsComboBox.SelectedIndex]).Id.ToString();
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.ComboBox itemsComboBox;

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
			this.titleLabel = new System.Windows.Forms.Label();
			this.itemsComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Location = new System.Drawing.Point(0, 0);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(131, 21);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// itemsComboBox
			// 
			this.itemsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.itemsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.itemsComboBox.FormattingEnabled = true;
			this.itemsComboBox.Location = new System.Drawing.Point(134, 0);
			this.itemsComboBox.Name = "itemsComboBox";
			this.itemsComboBox.Size = new System.Drawing.Size(350, 21);
			this.itemsComboBox.TabIndex = 1;
			this.itemsComboBox.SelectedIndexChanged += new System.EventHandler(this.itemsComboBox_SelectedIndexChanged);
			// 
			// TaskTypeBindingView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.itemsComboBox);
			this.Name = "TaskTypeBindingView";
			this.Size = new System.Drawing.Size(487, 24);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
