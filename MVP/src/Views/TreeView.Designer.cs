using System.ComponentModel;
using System.Windows.Forms;

namespace MVP.Views
{
    partial class TreeView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
		/// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false. 
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.Windows.Forms.TreeView tree;
        private System.Windows.Forms.ImageList images;
        private ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem addGroupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteGroupMenuItem;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			tree = new System.Windows.Forms.TreeView();
			contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
			addGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deleteGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			images = new System.Windows.Forms.ImageList(components);
			contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// tree
			// 
			tree.AllowDrop = true;
			tree.ContextMenuStrip = contextMenu;
			tree.Dock = System.Windows.Forms.DockStyle.Fill;
			tree.HideSelection = false;
			tree.Location = new System.Drawing.Point(0, 0);
			tree.Margin = new System.Windows.Forms.Padding(0);
			tree.Name = "tree";
			tree.Size = new System.Drawing.Size(331, 348);
			tree.TabIndex = 0;
			tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tree_AfterSelect);
			tree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(tree_ItemDrag);
			tree.DragOver += new System.Windows.Forms.DragEventHandler(tree_DragOver);
			// 
			// contextMenu
			// 
			contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			addGroupMenuItem,
			deleteGroupMenuItem});
			contextMenu.Name = "contextMenu";
			contextMenu.Size = new System.Drawing.Size(136, 48);
			contextMenu.Opening += new System.ComponentModel.CancelEventHandler(contextMenu_Opening);
			// 
			// addGroupMenuItem
			// 
			addGroupMenuItem.Name = "addGroupMenuItem";
			addGroupMenuItem.Size = new System.Drawing.Size(135, 22);
			addGroupMenuItem.Text = "Добавить";
			addGroupMenuItem.Click += new System.EventHandler(addGroupMenuItem_Click);
			// 
			// deleteGroupMenuItem
			// 
			deleteGroupMenuItem.Name = "deleteGroupMenuItem";
			deleteGroupMenuItem.Size = new System.Drawing.Size(135, 22);
			deleteGroupMenuItem.Text = "Удалить";
			deleteGroupMenuItem.Click += new System.EventHandler(deleteGroupMenuItem_Click);
			// 
			// images
			// 
			images.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			images.ImageSize = new System.Drawing.Size(16, 16);
			images.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// TreeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(tree);
			this.Name = "TreeView";
			this.Size = new System.Drawing.Size(331, 348);
			contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
    }
}
