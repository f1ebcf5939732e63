/*
 * Edits the choice items of a list field type: each item is a ListItem shown as a row of two text
 * inputs, its name and its value. The constructor gives itemsView the factories for new items and
 * their rows, the + button asks itemsView for a new item, and HookupModel binds itemsView to the
 * Items list of the field type under the aspect name "items".
 */
using System;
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
	/// Тип поля списка выбора
	/// </summary>
	public class ListFieldTypeView : View
	{
		/// <summary>
		/// Пункт списка выбора: показываемый текст и передаваемое значение
		/// </summary>
		private class ListItemRowView : View
		{
			private readonly TextInputView nameInput;
			private readonly TextInputView valueInput;

			/// <summary>
			/// Builds the row by hand: a top-docked, auto-sized flow panel holds the name input
			/// (180 wide, with a 3 pixel right margin) and then the value input (100 wide).
			/// </summary>
			public ListItemRowView()
			{
				var panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Top, Margin = new Padding(0) };
				nameInput = new TextInputView { BackColor = Color.White, Margin = new Padding(0, 0, 3, 0), Size = new Size(180, 20) };
				valueInput = new TextInputView { BackColor = Color.White, Margin = new Padding(0), Size = new Size(100, 20) };
				panel.Controls.Add(nameInput);
				panel.Controls.Add(valueInput);
				BackColor = Color.White;
				Margin = new Padding(0);
				Size = new Size(290, 21);
				Controls.Add(panel);
			}

			protected override void HookupModel()
			{
				base.HookupModel();
				// Both inputs are bound to the row's ListItem, name to Name and value to Value.
				WithModel<ListItem>(delegate(Model<ListItem> m)
				{
					nameInput.Model = m.Aspect("name", delegate(ListItem o) { return o.Name; }, delegate(ListItem o, string v) { o.Name = v; });
					valueInput.Model = m.Aspect("value", delegate(ListItem o) { return o.Value; }, delegate(ListItem o, string v) { o.Value = v; });
				});
			}
		}

		#region Методы, генерируемые мастером

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.addItemButton = new System.Windows.Forms.Button();
			this.itemsView = new MVP.Views.EditableListView();
			this.mainPanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.flowLayoutPanel1);
			this.mainPanel.Controls.Add(this.itemsView);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(420, 150);
			this.mainPanel.TabIndex = 0;
			this.mainPanel.WrapContents = false;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.addItemButton);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(410, 23);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(250, 22);
			this.label1.TabIndex = 0;
			this.label1.Text = "Пункты списка (текст и значение)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// addItemButton
			// 
			this.addItemButton.Location = new System.Drawing.Point(256, 0);
			this.addItemButton.Margin = new System.Windows.Forms.Padding(0);
			this.addItemButton.Name = "addItemButton";
			this.addItemButton.Size = new System.Drawing.Size(26, 22);
			this.addItemButton.TabIndex = 1;
			this.addItemButton.Text = "+";
			this.addItemButton.UseVisualStyleBackColor = true;
			this.addItemButton.Click += new System.EventHandler(this.addItemButton_Click);
			// 
			// itemsView
			// 
			this.itemsView.BackColor = System.Drawing.Color.White;
			this.itemsView.ItemTitle = "Пункт";
			this.itemsView.Location = new System.Drawing.Point(3, 32);
			this.itemsView.Name = "itemsView";
			this.itemsView.Size = new System.Drawing.Size(410, 110);
			this.itemsView.TabIndex = 1;
			// 
			// ListFieldTypeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "ListFieldTypeView";
			this.Size = new System.Drawing.Size(420, 150);
			this.mainPanel.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public ListFieldTypeView()
		{
			this.InitializeComponent();

			// itemsView gets a factory of empty ListItem objects and one of ListItemRowView rows;
			// both need itemsView to exist, so they follow InitializeComponent.
			this.itemsView.ItemFactory = delegate { return new ListItem(); };
			this.itemsView.ItemViewFactory = delegate { return new ListItemRowView(); };
			// ItemTitle holds the designer's text at this point, so it is translated only after
			// InitializeComponent has set it.
			this.itemsView.ItemTitle = Translator.Get(this.itemsView.ItemTitle);

			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Связать с моделью типа поля
		/// </summary>
		protected override void HookupModel()
		{
			base.HookupModel();
			// The model must be a ListFieldType, since the getter casts to it.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					// пункты списка выбора
					this.itemsView.Model = m.ListAspect<ListItem>
					(
						"items",
						delegate(FieldType o)	{ return ((ListFieldType)o).Items;	}
					);
				}
			);
		}

		private void addItemButton_Click(object sender, EventArgs e)
		{
			// Handler for the + button wired in InitializeComponent.
			this.itemsView.AddNewItem();
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button addItemButton;
		private MVP.Views.EditableListView itemsView;
		#endregion
	}
}
