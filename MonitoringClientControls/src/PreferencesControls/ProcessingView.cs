/*
 * Edits a Processing: four text fields and the bank requisites are bound through model aspects,
 * while the gateway parameters are copied into an unbound grid. FillParameters puts the parameter
 * list into the grid rows when a model arrives. StoreParameters rebuilds the list from the rows
 * only when OK passes validation, so Cancel leaves the parameter list as it was. Both methods rely
 * on the grid's six designer columns in the same order. Loading the requisite formats is left to
 * the caller, who reads the outcome from the window's DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Domain;
using Domain.Core;
using MVP.Observables;
using MVP.Views;

using MultilingualSupport;

using Normeno.PriroNia.MonitoringClientControls.ProviderControls;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
	/// <summary>
	/// Редактор процессинга (шлюза): name, gateway classes and currency, the parameters every
	/// gateway profile of this processing fills in, and the bank requisites. It sits in a window
	/// made by the caller; OK closes the window with OK when the data is valid, Cancel with
	/// Cancel.
	/// </summary>
	public class ProcessingView : MVP.Views.View
	{
		public ProcessingView()
		{
			InitializeComponent();
			// Rows are added by hand, so no columns are generated; the designer's six columns, in
			// the order FillParameters and StoreParameters use, are the only ones.
			paramsGrid.AutoGenerateColumns = false;
		}

		/// <summary>
		/// Загрузить форматы реквизитов и агентов для редактора реквизитов. False when the load
		/// failed; the failure has been shown then.
		/// </summary>
		public bool LoadAvailableBankFormats()
		{
			return bankRequisitiesView.LoadData();
		}

		protected override void HookupModel()
		{
			base.HookupModel();

			WithModel<Processing>(m =>
			{
				nameInput.Model = m.Aspect("name", o => o.Name, (o, v) => o.Name = v);
				classNameInput.Model = m.Aspect("className", o => o.ClassName, (o, v) => o.ClassName = v);
				onlineClassNameInput.Model = m.Aspect("onlineClassName", o => o.OnlineClassName, (o, v) => o.OnlineClassName = v);
				currencyInput.Model = m.Aspect("currency", o => o.currency, (o, v) => o.currency = v);
				// The grid holds copies of the parameters and OK writes its rows back as the
				// processing's parameters: on Mono a grid bound to the list ends the program when
				// its new-row line adds a row.
				FillParameters(paramsGrid, m.Value.ParamsFormat.Contents);
				bankRequisitiesView.Model = m.Aspect("bankRequisities", o => o.BankRequisities, (o, v) => o.BankRequisities = v);
			});
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Commits the cell still being edited; without it the last typed value would be
			// missing from the rows StoreParameters reads.
			paramsGrid.EndEdit();
			// On failure nothing is written back and the window stays open.
			if (!HasValidValue())
			{
				MultilingualManager.ShowMessage("Не все поля заполнены верно");
				return;
			}
			WithModel<Processing>(m => StoreParameters(paramsGrid, m.Value.ParamsFormat.Contents));
			CloseWindow(DialogResult.OK);
		}

		/// <summary>Puts copies of the parameters in the grid's rows (the grid is not bound, see above).</summary>
		internal static void FillParameters(DataGridView grid, List<ParameterDescription> parameters)
		{
			grid.Rows.Clear();
			// The value order matches the column order: name, display name, default, secret flag,
			// file flag, comment.
			parameters.ForEach(each => grid.Rows.Add(each.Name, each.DisplayName, each.DefaultValue, each.IsSecrete, each.IsFileContent, each.Comment));
		}

		/// <summary>Makes the grid's rows, but for its new-row line, the parameters.</summary>
		internal static void StoreParameters(DataGridView grid, List<ParameterDescription> parameters)
		{
			// The same list object is emptied and refilled, so anything holding
			// ParamsFormat.Contents sees the new rows.
			parameters.Clear();
			foreach (DataGridViewRow row in grid.Rows)
				if (!row.IsNewRow)
					parameters.Add(new ParameterDescription { Name = (string)row.Cells[0].Value, DisplayName = (string)row.Cells[1].Value,
						DefaultValue = (string)row.Cells[2].Value, IsSecrete = true.Equals(row.Cells[3].Value), IsFileContent = true.Equals(row.Cells[4].Value), Comment = (string)row.Cells[5].Value });
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			CloseWindow(DialogResult.Cancel);
		}

		private void CloseWindow(DialogResult result)
		{
			// Setting DialogResult on a form shown modally closes it; with no form nothing
			// happens.
			var form = FindForm();
			if (form != null)
				form.DialogResult = result;
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.TableLayoutPanel fieldsPanel;
		private System.Windows.Forms.Label nameLabel;
		private TextInputView nameInput;
		private System.Windows.Forms.Label classNameLabel;
		private TextInputView classNameInput;
		private System.Windows.Forms.Label onlineClassNameLabel;
		private TextInputView onlineClassNameInput;
		private System.Windows.Forms.Label currencyLabel;
		private TextInputView currencyInput;
		private System.Windows.Forms.GroupBox paramsGroup;
		private System.Windows.Forms.DataGridView paramsGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn paramNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn paramDisplayNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn paramDefaultColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn paramSecreteColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn paramFileColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn paramCommentColumn;
		private ProviderBankRequisitiesView bankRequisitiesView;
		private System.Windows.Forms.FlowLayoutPanel buttonsPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;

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
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameInput = new MVP.Views.TextInputView();
			this.classNameLabel = new System.Windows.Forms.Label();
			this.classNameInput = new MVP.Views.TextInputView();
			this.onlineClassNameLabel = new System.Windows.Forms.Label();
			this.onlineClassNameInput = new MVP.Views.TextInputView();
			this.currencyLabel = new System.Windows.Forms.Label();
			this.currencyInput = new MVP.Views.TextInputView();
			this.paramsGroup = new System.Windows.Forms.GroupBox();
			this.paramsGrid = new System.Windows.Forms.DataGridView();
			this.paramNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paramDisplayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paramDefaultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paramSecreteColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.paramFileColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.paramCommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bankRequisitiesView = new Normeno.PriroNia.MonitoringClientControls.ProviderControls.ProviderBankRequisitiesView();
			this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.mainPanel.SuspendLayout();
			this.fieldsPanel.SuspendLayout();
			this.paramsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paramsGrid)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.AutoScroll = true;
			this.mainPanel.Controls.Add(this.fieldsPanel);
			this.mainPanel.Controls.Add(this.paramsGroup);
			this.mainPanel.Controls.Add(this.bankRequisitiesView);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(600, 605);
			this.mainPanel.TabIndex = 0;
			this.mainPanel.WrapContents = false;
			// 
			// fieldsPanel
			// 
			this.fieldsPanel.ColumnCount = 2;
			this.fieldsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
			this.fieldsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.fieldsPanel.Controls.Add(this.nameLabel, 0, 0);
			this.fieldsPanel.Controls.Add(this.nameInput, 1, 0);
			this.fieldsPanel.Controls.Add(this.classNameLabel, 0, 1);
			this.fieldsPanel.Controls.Add(this.classNameInput, 1, 1);
			this.fieldsPanel.Controls.Add(this.onlineClassNameLabel, 0, 2);
			this.fieldsPanel.Controls.Add(this.onlineClassNameInput, 1, 2);
			this.fieldsPanel.Controls.Add(this.currencyLabel, 0, 3);
			this.fieldsPanel.Controls.Add(this.currencyInput, 1, 3);
			this.fieldsPanel.Location = new System.Drawing.Point(3, 3);
			this.fieldsPanel.Name = "fieldsPanel";
			this.fieldsPanel.RowCount = 4;
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.Size = new System.Drawing.Size(550, 98);
			this.fieldsPanel.TabIndex = 0;
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(3, 0);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(174, 24);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Название";
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nameInput
			// 
			this.nameInput.BackColor = System.Drawing.Color.Transparent;
			this.nameInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nameInput.IsPassword = false;
			this.nameInput.IsRequired = true;
			this.nameInput.Location = new System.Drawing.Point(180, 0);
			this.nameInput.Margin = new System.Windows.Forms.Padding(0);
			this.nameInput.Name = "nameInput";
			this.nameInput.Size = new System.Drawing.Size(370, 24);
			this.nameInput.TabIndex = 1;
			// 
			// classNameLabel
			// 
			this.classNameLabel.Location = new System.Drawing.Point(3, 24);
			this.classNameLabel.Name = "classNameLabel";
			this.classNameLabel.Size = new System.Drawing.Size(174, 24);
			this.classNameLabel.TabIndex = 2;
			this.classNameLabel.Text = "Класс шлюза";
			this.classNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// classNameInput
			// 
			this.classNameInput.BackColor = System.Drawing.Color.Transparent;
			this.classNameInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.classNameInput.IsPassword = false;
			this.classNameInput.IsRequired = true;
			this.classNameInput.Location = new System.Drawing.Point(180, 24);
			this.classNameInput.Margin = new System.Windows.Forms.Padding(0);
			this.classNameInput.Name = "classNameInput";
			this.classNameInput.Size = new System.Drawing.Size(370, 24);
			this.classNameInput.TabIndex = 3;
			// 
			// onlineClassNameLabel
			// 
			this.onlineClassNameLabel.Location = new System.Drawing.Point(3, 48);
			this.onlineClassNameLabel.Name = "onlineClassNameLabel";
			this.onlineClassNameLabel.Size = new System.Drawing.Size(174, 24);
			this.onlineClassNameLabel.TabIndex = 4;
			this.onlineClassNameLabel.Text = "Класс онлайн-шлюза";
			this.onlineClassNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// onlineClassNameInput
			// 
			this.onlineClassNameInput.BackColor = System.Drawing.Color.Transparent;
			this.onlineClassNameInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.onlineClassNameInput.IsPassword = false;
			this.onlineClassNameInput.IsRequired = false;
			this.onlineClassNameInput.Location = new System.Drawing.Point(180, 48);
			this.onlineClassNameInput.Margin = new System.Windows.Forms.Padding(0);
			this.onlineClassNameInput.Name = "onlineClassNameInput";
			this.onlineClassNameInput.Size = new System.Drawing.Size(370, 24);
			this.onlineClassNameInput.TabIndex = 5;
			// 
			// currencyLabel
			// 
			this.currencyLabel.Location = new System.Drawing.Point(3, 72);
			this.currencyLabel.Name = "currencyLabel";
			this.currencyLabel.Size = new System.Drawing.Size(174, 24);
			this.currencyLabel.TabIndex = 6;
			this.currencyLabel.Text = "Валюта";
			this.currencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// currencyInput
			// 
			this.currencyInput.BackColor = System.Drawing.Color.Transparent;
			this.currencyInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.currencyInput.IsPassword = false;
			this.currencyInput.IsRequired = false;
			this.currencyInput.Location = new System.Drawing.Point(180, 72);
			this.currencyInput.Margin = new System.Windows.Forms.Padding(0);
			this.currencyInput.Name = "currencyInput";
			this.currencyInput.Size = new System.Drawing.Size(370, 24);
			this.currencyInput.TabIndex = 7;
			// 
			// paramsGroup
			// 
			this.paramsGroup.Controls.Add(this.paramsGrid);
			this.paramsGroup.Location = new System.Drawing.Point(3, 107);
			this.paramsGroup.Name = "paramsGroup";
			this.paramsGroup.Size = new System.Drawing.Size(550, 180);
			this.paramsGroup.TabIndex = 1;
			this.paramsGroup.TabStop = false;
			this.paramsGroup.Text = "Параметры шлюза";
			// 
			// paramsGrid
			// 
			this.paramsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.paramsGrid.BackgroundColor = System.Drawing.Color.White;
			this.paramsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.paramNameColumn,
				this.paramDisplayNameColumn,
				this.paramDefaultColumn,
				this.paramSecreteColumn,
				this.paramFileColumn,
				this.paramCommentColumn});
			this.paramsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paramsGrid.Location = new System.Drawing.Point(3, 16);
			this.paramsGrid.Name = "paramsGrid";
			this.paramsGrid.RowHeadersWidth = 24;
			this.paramsGrid.Size = new System.Drawing.Size(544, 161);
			this.paramsGrid.TabIndex = 0;
			// 
			// paramNameColumn
			// 
			this.paramNameColumn.DataPropertyName = "Name";
			this.paramNameColumn.HeaderText = "Имя";
			this.paramNameColumn.Name = "paramNameColumn";
			// 
			// paramDisplayNameColumn
			// 
			this.paramDisplayNameColumn.DataPropertyName = "DisplayName";
			this.paramDisplayNameColumn.HeaderText = "Название";
			this.paramDisplayNameColumn.Name = "paramDisplayNameColumn";
			// 
			// paramDefaultColumn
			// 
			this.paramDefaultColumn.DataPropertyName = "DefaultValue";
			this.paramDefaultColumn.HeaderText = "По умолчанию";
			this.paramDefaultColumn.Name = "paramDefaultColumn";
			// 
			// paramSecreteColumn
			// 
			this.paramSecreteColumn.DataPropertyName = "IsSecrete";
			this.paramSecreteColumn.FillWeight = 40F;
			this.paramSecreteColumn.HeaderText = "Секрет";
			this.paramSecreteColumn.Name = "paramSecreteColumn";
			// 
			// paramFileColumn
			// 
			this.paramFileColumn.DataPropertyName = "IsFileContent";
			this.paramFileColumn.FillWeight = 40F;
			this.paramFileColumn.HeaderText = "Файл";
			this.paramFileColumn.Name = "paramFileColumn";
			// 
			// paramCommentColumn
			// 
			this.paramCommentColumn.DataPropertyName = "Comment";
			this.paramCommentColumn.HeaderText = "Комментарий";
			this.paramCommentColumn.Name = "paramCommentColumn";
			// 
			// bankRequisitiesView
			// 
			this.bankRequisitiesView.BackColor = System.Drawing.Color.White;
			this.bankRequisitiesView.Location = new System.Drawing.Point(3, 293);
			this.bankRequisitiesView.Name = "bankRequisitiesView";
			this.bankRequisitiesView.Size = new System.Drawing.Size(550, 694);
			this.bankRequisitiesView.TabIndex = 2;
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.okButton);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.buttonsPanel.Location = new System.Drawing.Point(0, 605);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(600, 35);
			this.buttonsPanel.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(351, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(120, 25);
			this.okButton.TabIndex = 0;
			this.okButton.Values.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(477, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Values.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ProcessingView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Controls.Add(this.buttonsPanel);
			this.Name = "ProcessingView";
			this.Size = new System.Drawing.Size(600, 640);
			this.mainPanel.ResumeLayout(false);
			this.fieldsPanel.ResumeLayout(false);
			this.paramsGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paramsGrid)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
