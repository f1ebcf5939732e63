/*
 * Binds the name, class name and file-transport flag to the TransportType through aspects. The
 * parameters are copied into an unbound grid by ProcessingView.FillParameters. On load, the view
 * subscribes to its form's FormClosing. When the form closes with OK, it commits the grid edit and
 * validates. It writes the rows back into ParamsFormat.Contents only if validation passes;
 * otherwise it cancels the close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Domain.Core;
using Domain.Tasks;
using MVP.Observables;
using MVP.Views;

using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Редактор типа транспорта: name, class, whether it carries files, and the parameters each
	/// task of this transport fills in. It sits in a window made by the caller, whose OK and
	/// Отмена close it; OK is kept open here unless the data is valid.
	/// </summary>
	public class TransportTypeView : MVP.Views.View
	{
		public TransportTypeView()
		{
			InitializeComponent();
			// With generation off, the grid shows only the six columns laid out below.
			paramsGrid.AutoGenerateColumns = false;
		}

		protected override void HookupModel()
		{
			base.HookupModel();

			WithModel<TransportType>(m =>
			{
				nameInput.Model = m.Aspect("name", o => o.Name, (o, v) => o.Name = v);
				classNameInput.Model = m.Aspect("className", o => o.ClassName, (o, v) => o.ClassName = v);
				isFileTransportInput.Model = m.Aspect("isFileTransport", o => o.IsFileTransport, (o, v) => o.IsFileTransport = v);
				// Copies in an unbound grid, written back on OK, as in ProcessingView (Mono ends the
				// program when a bound grid's new-row line adds a row).
				PreferencesControls.ProcessingView.FillParameters(paramsGrid, m.Value.ParamsFormat.Contents);
			});
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The form is looked up here because the view has no parent form yet in its
			// constructor.
			FindForm().FormClosing += form_FormClosing;
		}

		private void form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing with any result other than OK skips validation, and StoreParameters is never
			// reached, so the model's parameters stay as they were.
			if (((Form)sender).DialogResult != DialogResult.OK) return;
			// Commits the cell being edited so its value is in the grid before validation and
			// StoreParameters read it.
			paramsGrid.EndEdit();
			if (!HasValidValue())
			{
				MultilingualManager.ShowMessage("Не все поля заполнены верно");
				// Cancelling keeps the window open for corrections, and nothing is written back.
				e.Cancel = true;
				return;
			}
			// This is reached only on OK with valid data, so grid edits replace the parameters
			// only at this point.
			WithModel<TransportType>(m => PreferencesControls.ProcessingView.StoreParameters(paramsGrid, m.Value.ParamsFormat.Contents));
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.TableLayoutPanel fieldsPanel;
		private System.Windows.Forms.Label nameLabel;
		private TextInputView nameInput;
		private System.Windows.Forms.Label classNameLabel;
		private TextInputView classNameInput;
		private BoolInputView isFileTransportInput;
		private System.Windows.Forms.GroupBox paramsGroup;
		private System.Windows.Forms.DataGridView paramsGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn paramNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn paramDisplayNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn paramDefaultColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn paramSecreteColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn paramFileColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn paramCommentColumn;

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
			this.isFileTransportInput = new MVP.Views.BoolInputView();
			this.paramsGroup = new System.Windows.Forms.GroupBox();
			this.paramsGrid = new System.Windows.Forms.DataGridView();
			this.paramNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paramDisplayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paramDefaultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paramSecreteColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.paramFileColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.paramCommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mainPanel.SuspendLayout();
			this.fieldsPanel.SuspendLayout();
			this.paramsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paramsGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.AutoScroll = true;
			this.mainPanel.Controls.Add(this.fieldsPanel);
			this.mainPanel.Controls.Add(this.paramsGroup);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(600, 315);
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
			this.fieldsPanel.Controls.Add(this.isFileTransportInput, 1, 2);
			this.fieldsPanel.Location = new System.Drawing.Point(3, 3);
			this.fieldsPanel.Name = "fieldsPanel";
			this.fieldsPanel.RowCount = 3;
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.fieldsPanel.Size = new System.Drawing.Size(550, 74);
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
			this.classNameLabel.Text = "Класс транспорта";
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
			// isFileTransportInput
			// 
			this.isFileTransportInput.BackColor = System.Drawing.Color.Transparent;
			this.isFileTransportInput.Location = new System.Drawing.Point(180, 48);
			this.isFileTransportInput.Margin = new System.Windows.Forms.Padding(0);
			this.isFileTransportInput.Name = "isFileTransportInput";
			this.isFileTransportInput.Size = new System.Drawing.Size(370, 24);
			this.isFileTransportInput.TabIndex = 4;
			this.isFileTransportInput.Title = "Передает файлы";
			// 
			// paramsGroup
			// 
			this.paramsGroup.Controls.Add(this.paramsGrid);
			this.paramsGroup.Location = new System.Drawing.Point(3, 83);
			this.paramsGroup.Name = "paramsGroup";
			this.paramsGroup.Size = new System.Drawing.Size(550, 220);
			this.paramsGroup.TabIndex = 1;
			this.paramsGroup.TabStop = false;
			this.paramsGroup.Text = "Параметры транспорта";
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
			// TransportTypeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "TransportTypeView";
			this.Size = new System.Drawing.Size(600, 350);
			this.mainPanel.ResumeLayout(false);
			this.fieldsPanel.ResumeLayout(false);
			this.paramsGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paramsGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
