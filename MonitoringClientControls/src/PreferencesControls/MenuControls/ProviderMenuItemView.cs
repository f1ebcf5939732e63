/*
 * Edits one provider menu item: the id is shown read-only, the name and three flags are bound
 * through model aspects, and the group is picked in a combo box filled from the main menu each
 * time a model arrives. The groups list keeps the same order as the box's items, so a selected
 * index maps straight to a group. Picking another group sets the item's Parent and raises
 * GroupChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Domain.Menus;
using MenuItem = Domain.Menus.MenuItem;
using MVP.Observables;
using MVP.Views;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls
{
	/// <summary>
	/// Настройки провайдера в меню: its id, its name and how it shows, and the group of the main
	/// menu it sits in. Choosing another group moves the item there and raises GroupChanged so
	/// the tree moves its node.
	/// </summary>
	public class ProviderMenuItemView : MVP.Views.View
	{
		/// <summary>
		/// Parallel to groupComboBox.Items: index i of one is index i of the other.
		/// </summary>
		private List<GroupMenuItem> groups = new List<GroupMenuItem>();
		/// <summary>
		/// True while FillGroups rebuilds the box, so the selection events it causes do not move
		/// the item.
		/// </summary>
		private bool fillingGroups;

		public event GroupChangedDelegate GroupChanged;

		public ProviderMenuItemView()
		{
			InitializeComponent();
		}

		protected override void HookupModel()
		{
			base.HookupModel();

			WithModel<MenuItem>(m =>
			{
				idValueLabel.Text = m.Value.Id.ToString();
				nameInput.Model = m.Aspect("name", o => o.Name, (o, v) => { o.Name = v; });
				nameVisibleInput.Model = m.Aspect("isNameVisible", o => o.IsNameVisible, (o, v) => { o.IsNameVisible = v; });
				enableInput.Model = m.Aspect("isEnable", o => o.IsEnabled, (o, v) => o.IsEnabled = v);
				// Inverted: the hide box is checked when the item is not visible.
				hideInput.Model = m.Aspect("visible", o => !o.IsVisible, (o, v) => o.IsVisible = !v);
				FillGroups(m.Value);
			});
		}

		/// <summary>
		/// Providers live in the main menu, so the choice is the main menu and every group inside
		/// it except title items.
		/// </summary>
		private void FillGroups(MenuItem item)
		{
			fillingGroups = true;
			groups.Clear();
			groupComboBox.Items.Clear();

			var mainMenu = item.Menu.MainGroup.MainMenu;
			groups.Add(mainMenu);
			groups.AddRange(mainMenu.AllInnerGroups.FindAll(each => !(each is TitleItemMenuItem)));
			groups.ForEach(each => groupComboBox.Items.Add(each.Id + ": " + each.DisplayName));
			// The selection event this raises is skipped by the flag; a parent not in the list,
			// such as a title item, gives -1 and no selection.
			groupComboBox.SelectedIndex = groups.IndexOf(item.Parent);
			fillingGroups = false;
		}

		private void groupComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (fillingGroups || groupComboBox.SelectedIndex < 0)
				return;

			var item = (MenuItem) model.ValueObject;
			var group = groups[groupComboBox.SelectedIndex];
			// Reselecting the current group changes nothing and raises no event.
			if (group == item.Parent)
				return;

			item.Parent = group;
			// Copied to a local so a handler removed between the check and the call leaves no null
			// to invoke.
			GroupChangedDelegate handler = GroupChanged;
			if (handler != null)
				handler(item, group);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.TableLayoutPanel fieldsPanel;
		private System.Windows.Forms.Label idLabel;
		private System.Windows.Forms.Label idValueLabel;
		private System.Windows.Forms.Label nameLabel;
		private TextInputView nameInput;
		private System.Windows.Forms.Label groupLabel;
		private System.Windows.Forms.ComboBox groupComboBox;
		private BoolInputView nameVisibleInput;
		private BoolInputView enableInput;
		private BoolInputView hideInput;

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
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.fieldsPanel = new System.Windows.Forms.TableLayoutPanel();
			this.idLabel = new System.Windows.Forms.Label();
			this.idValueLabel = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameInput = new MVP.Views.TextInputView();
			this.groupLabel = new System.Windows.Forms.Label();
			this.groupComboBox = new System.Windows.Forms.ComboBox();
			this.nameVisibleInput = new MVP.Views.BoolInputView();
			this.enableInput = new MVP.Views.BoolInputView();
			this.hideInput = new MVP.Views.BoolInputView();
			this.mainPanel.SuspendLayout();
			this.fieldsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.fieldsPanel);
			this.mainPanel.Controls.Add(this.nameVisibleInput);
			this.mainPanel.Controls.Add(this.enableInput);
			this.mainPanel.Controls.Add(this.hideInput);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(330, 190);
			this.mainPanel.TabIndex = 0;
			this.mainPanel.WrapContents = false;
			// 
			// fieldsPanel
			// 
			this.fieldsPanel.ColumnCount = 2;
			this.fieldsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.fieldsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.fieldsPanel.Controls.Add(this.idLabel, 0, 0);
			this.fieldsPanel.Controls.Add(this.idValueLabel, 1, 0);
			this.fieldsPanel.Controls.Add(this.nameLabel, 0, 1);
			this.fieldsPanel.Controls.Add(this.nameInput, 1, 1);
			this.fieldsPanel.Controls.Add(this.groupLabel, 0, 2);
			this.fieldsPanel.Controls.Add(this.groupComboBox, 1, 2);
			this.fieldsPanel.Location = new System.Drawing.Point(3, 3);
			this.fieldsPanel.Name = "fieldsPanel";
			this.fieldsPanel.RowCount = 3;
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.Size = new System.Drawing.Size(320, 74);
			this.fieldsPanel.TabIndex = 0;
			// 
			// idLabel
			// 
			this.idLabel.Location = new System.Drawing.Point(3, 0);
			this.idLabel.Name = "idLabel";
			this.idLabel.Size = new System.Drawing.Size(84, 24);
			this.idLabel.TabIndex = 0;
			this.idLabel.Text = "Код";
			this.idLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// idValueLabel
			// 
			this.idValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.idValueLabel.Location = new System.Drawing.Point(93, 0);
			this.idValueLabel.Name = "idValueLabel";
			this.idValueLabel.Size = new System.Drawing.Size(224, 24);
			this.idValueLabel.TabIndex = 1;
			this.idValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(3, 24);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(84, 24);
			this.nameLabel.TabIndex = 2;
			this.nameLabel.Text = "Название";
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nameInput
			// 
			this.nameInput.BackColor = System.Drawing.Color.Transparent;
			this.nameInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nameInput.IsPassword = false;
			this.nameInput.IsRequired = false;
			this.nameInput.Location = new System.Drawing.Point(90, 24);
			this.nameInput.Margin = new System.Windows.Forms.Padding(0);
			this.nameInput.Name = "nameInput";
			this.nameInput.Size = new System.Drawing.Size(230, 24);
			this.nameInput.TabIndex = 3;
			// 
			// groupLabel
			// 
			this.groupLabel.Location = new System.Drawing.Point(3, 48);
			this.groupLabel.Name = "groupLabel";
			this.groupLabel.Size = new System.Drawing.Size(84, 24);
			this.groupLabel.TabIndex = 4;
			this.groupLabel.Text = "Группа";
			this.groupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupComboBox
			// 
			this.groupComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.groupComboBox.FormattingEnabled = true;
			this.groupComboBox.Location = new System.Drawing.Point(93, 51);
			this.groupComboBox.Name = "groupComboBox";
			this.groupComboBox.Size = new System.Drawing.Size(224, 21);
			this.groupComboBox.TabIndex = 5;
			this.groupComboBox.SelectedIndexChanged += new System.EventHandler(this.groupComboBox_SelectedIndexChanged);
			// 
			// nameVisibleInput
			// 
			this.nameVisibleInput.BackColor = System.Drawing.Color.Transparent;
			this.nameVisibleInput.Location = new System.Drawing.Point(3, 83);
			this.nameVisibleInput.Name = "nameVisibleInput";
			this.nameVisibleInput.Size = new System.Drawing.Size(320, 24);
			this.nameVisibleInput.TabIndex = 1;
			this.nameVisibleInput.Title = "Показывать название";
			// 
			// enableInput
			// 
			this.enableInput.BackColor = System.Drawing.Color.Transparent;
			this.enableInput.Location = new System.Drawing.Point(3, 113);
			this.enableInput.Name = "enableInput";
			this.enableInput.Size = new System.Drawing.Size(320, 24);
			this.enableInput.TabIndex = 2;
			this.enableInput.Title = "Доступен";
			// 
			// hideInput
			// 
			this.hideInput.BackColor = System.Drawing.Color.Transparent;
			this.hideInput.Location = new System.Drawing.Point(3, 143);
			this.hideInput.Name = "hideInput";
			this.hideInput.Size = new System.Drawing.Size(320, 24);
			this.hideInput.TabIndex = 3;
			this.hideInput.Title = "Скрыть";
			// 
			// ProviderMenuItemView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "ProviderMenuItemView";
			this.Size = new System.Drawing.Size(330, 190);
			this.mainPanel.ResumeLayout(false);
			this.fieldsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
