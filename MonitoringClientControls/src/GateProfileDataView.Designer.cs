namespace Normeno.PriroNia.MonitoringClientControls
{
	partial class GateProfileDataView
	{
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private XPTable.Models.ColumnModel dataColumnModel;
		private XPDataTable.XPDataTable dataTable;
		private XPTable.Models.TextColumn nameColumn;
		private XPTable.Models.TextColumn valueColumn;
		private XPTable.Models.ButtonColumn browseColumn;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.dataTable = new XPDataTable.XPDataTable();
			this.dataColumnModel = new XPTable.Models.ColumnModel();
			this.nameColumn = new XPTable.Models.TextColumn();
			this.valueColumn = new XPTable.Models.TextColumn();
			this.browseColumn = new XPTable.Models.ButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			this.SuspendLayout();
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.dataTable);
			this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
			this.bottomMostPanel.Name = "bottomMostPanel";
			this.bottomMostPanel.Size = new System.Drawing.Size(802, 640);
			this.bottomMostPanel.TabIndex = 1;
			// 
			// dataTable
			// 
			this.dataTable.ColumnModel = this.dataColumnModel;
			this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataTable.EnableToolTips = true;
			this.dataTable.ExtraRowHeight = 4;
			this.dataTable.FullRowSelect = true;
			this.dataTable.GridLines = XPTable.Models.GridLines.Both;
			this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dataTable.Location = new System.Drawing.Point(0, 0);
			this.dataTable.Name = "dataTable";
			this.dataTable.Size = new System.Drawing.Size(802, 640);
			this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
			this.dataTable.TabIndex = 6;
			this.dataTable.Text = "dataTable";
			this.dataTable.ToolTipAutomaticDelay = 100;
			this.dataTable.ToolTipAutoPopDelay = 100;
			this.dataTable.ToolTipInitialDelay = 100;
			this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
			this.dataTable.CellClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellClick);
			// 
			// dataColumnModel
			// 
			this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
				this.nameColumn,
				this.valueColumn,
				this.browseColumn});
			// 
			// nameColumn
			// 
			this.nameColumn.Editable = false;
			this.nameColumn.Selectable = false;
			this.nameColumn.Sortable = false;
			this.nameColumn.Text = "Название";
			this.nameColumn.Width = 180;
			// 
			// valueColumn
			// 
			this.valueColumn.Selectable = false;
			this.valueColumn.Sortable = false;
			this.valueColumn.Text = "значение";
			this.valueColumn.Width = 275;
			// 
			// browseColumn
			// 
			this.browseColumn.Resizable = false;
			this.browseColumn.Sortable = false;
			this.browseColumn.Text = "...";
			this.browseColumn.Width = 30;
			// 
			// GateProfileDataView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "GateProfileDataView";
			this.Size = new System.Drawing.Size(802, 640);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
