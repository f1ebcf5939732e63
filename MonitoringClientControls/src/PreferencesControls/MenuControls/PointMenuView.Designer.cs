namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls
{
    partial class PointMenuView
    {
        private System.ComponentModel.IContainer components;
        private MVP.Views.TreeView treeView;
        private System.Windows.Forms.TableLayoutPanel mainPanel;
        private System.Windows.Forms.FlowLayoutPanel toolsPanel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel paramsPanel;
        private System.Windows.Forms.Button upButton;
        private System.Windows.Forms.Button downButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private MVP.Views.BoolInputView showAdsInput;
        private MVP.Views.BoolInputView showTitleScreenInput;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointMenuView));
            this.treeView = new MVP.Views.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.paramsPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addButton = new System.Windows.Forms.Button();
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.showAdsInput = new MVP.Views.BoolInputView();
            this.showTitleScreenInput = new MVP.Views.BoolInputView();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolsPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.AutoScroll = true;
            this.treeView.BackColor = System.Drawing.Color.White;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.Images = this.imageList1;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.treeView.Name = "treeView";
            this.treeView.ShowActionsMenu = true;
            this.treeView.Size = new System.Drawing.Size(490, 266);
            this.treeView.TabIndex = 0;
            this.treeView.SelectionChanged += new System.Action<MVP.Observables.IModel>(this.treeView_SelectionChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico");
            this.imageList1.Images.SetKeyName(1, "icoChecked");
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 1;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.Controls.Add(this.paramsPanel, 0, 2);
            this.mainPanel.Controls.Add(this.panel1, 0, 0);
            this.mainPanel.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 3;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainPanel.Size = new System.Drawing.Size(490, 498);
            this.mainPanel.TabIndex = 3;
            // 
            // paramsPanel
            // 
            this.paramsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.paramsPanel.Location = new System.Drawing.Point(3, 297);
            this.paramsPanel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.paramsPanel.Name = "paramsPanel";
            this.paramsPanel.Size = new System.Drawing.Size(434, 201);
            this.paramsPanel.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolsPanel);
            this.panel1.Controls.Add(this.treeView);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(490, 266);
            this.panel1.TabIndex = 6;
            // 
            // toolsPanel
            // 
            this.toolsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolsPanel.AutoSize = true;
            this.toolsPanel.Controls.Add(this.addButton);
            this.toolsPanel.Controls.Add(this.upButton);
            this.toolsPanel.Controls.Add(this.downButton);
            this.toolsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.toolsPanel.Location = new System.Drawing.Point(422, 9);
            this.toolsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.toolsPanel.Name = "toolsPanel";
            this.toolsPanel.Size = new System.Drawing.Size(34, 93);
            this.toolsPanel.TabIndex = 4;
            this.toolsPanel.WrapContents = false;
            // 
            // addButton
            // 
            this.toolsPanel.SetFlowBreak(this.addButton, true);
            this.addButton.Location = new System.Drawing.Point(3, 9);
            this.addButton.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(28, 23);
            this.addButton.TabIndex = 5;
            this.addButton.Text = "+";
            this.toolTip.SetToolTip(this.addButton, "Добавить новую группу");
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // upButton
            // 
            this.toolsPanel.SetFlowBreak(this.upButton, true);
            this.upButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.ButtonUp;
            this.upButton.Location = new System.Drawing.Point(3, 41);
            this.upButton.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(28, 23);
            this.upButton.TabIndex = 3;
            this.toolTip.SetToolTip(this.upButton, "Поднять элемент меню вверх");
            this.upButton.UseVisualStyleBackColor = true;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // downButton
            // 
            this.toolsPanel.SetFlowBreak(this.downButton, true);
            this.downButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.ButtonDown;
            this.downButton.Location = new System.Drawing.Point(3, 67);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(28, 23);
            this.downButton.TabIndex = 4;
            this.toolTip.SetToolTip(this.downButton, "Опустить элемент меню вниз");
            this.downButton.UseVisualStyleBackColor = true;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.showAdsInput);
            this.flowLayoutPanel1.Controls.Add(this.showTitleScreenInput);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 269);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(458, 22);
            this.flowLayoutPanel1.TabIndex = 7;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // showAdsInput
            // 
            this.showAdsInput.BackColor = System.Drawing.Color.White;
            this.showAdsInput.Location = new System.Drawing.Point(3, 3);
            this.showAdsInput.Name = "showAdsInput";
            this.showAdsInput.Size = new System.Drawing.Size(223, 16);
            this.showAdsInput.TabIndex = 0;
            this.showAdsInput.Title = "Показывать рекламу";
            // 
            // showTitleScreenInput
            // 
            this.showTitleScreenInput.BackColor = System.Drawing.Color.White;
            this.showTitleScreenInput.Location = new System.Drawing.Point(232, 3);
            this.showTitleScreenInput.Name = "showTitleScreenInput";
            this.showTitleScreenInput.Size = new System.Drawing.Size(223, 16);
            this.showTitleScreenInput.TabIndex = 1;
            this.showTitleScreenInput.Title = "Показывать главный экран";
            // 
            // PointMenuView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Name = "PointMenuView";
            this.Size = new System.Drawing.Size(490, 498);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolsPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
