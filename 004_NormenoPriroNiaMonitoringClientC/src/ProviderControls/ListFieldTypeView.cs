using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MultilingualSupport;

using MVP;
using MVP.Observables;
using MVP.Views;
using View = MVP.Views.View;

using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Тип поля со списком: the entries offered, each a shown name and the value sent
	/// </summary>
	public class ListFieldTypeView : View
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public ListFieldTypeView()
		{
			this.InitializeComponent();
			this.itemsGrid.AutoGenerateColumns = false;
			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Связать с моделью типа поля
		/// </summary>
		protected override void HookupModel()
		{
			base.HookupModel();
			// The model must be a ListFieldType. The grid edits the type's own list, so added and
			// removed rows are its entries.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					this.itemsGrid.DataSource = new BindingList<ListItem>(((ListFieldType) m.Value).Items);
				}
			);
		}

		#region Методы, генерируемые мастером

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
			this.itemsGrid = new System.Windows.Forms.DataGridView();
			this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// itemsGrid
			// 
			this.itemsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.itemsGrid.BackgroundColor = System.Drawing.Color.White;
			this.itemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.nameColumn,
				this.valueColumn});
			this.itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemsGrid.Location = new System.Drawing.Point(0, 0);
			this.itemsGrid.Name = "itemsGrid";
			this.itemsGrid.RowHeadersWidth = 24;
			this.itemsGrid.Size = new System.Drawing.Size(328, 115);
			this.itemsGrid.TabIndex = 0;
			// 
			// nameColumn
			// 
			this.nameColumn.DataPropertyName = "Name";
			this.nameColumn.HeaderText = "Название";
			this.nameColumn.Name = "nameColumn";
			// 
			// valueColumn
			// 
			this.valueColumn.DataPropertyName = "Value";
			this.valueColumn.HeaderText = "Значение";
			this.valueColumn.Name = "valueColumn";
			// 
			// ListFieldTypeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.itemsGrid);
			this.Name = "ListFieldTypeView";
			this.Size = new System.Drawing.Size(328, 115);
			((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView itemsGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
		#endregion
	}
}
