using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using MultilingualSupport;

using MVP.Observables;

namespace MVP.Views
{
    /// <summary>
    /// Editor of a list model: one row per item, holding ItemTitle, the view that ItemViewFactory
    /// makes for the item, a button that opens the view of DetailedItemViewFactory in a window
    /// titled DetailedWindowTitle, and a button that removes the item. Rows follow the inserts and
    /// removals the list model announces.
    /// </summary>
    public class EditableListView : View
    {
        private readonly FlowLayoutPanel itemsPanel;
        private readonly List<Control> rows = new List<Control>();

        public EditableListView()
        {
            itemsPanel = new FlowLayoutPanel();
            itemsPanel.Dock = DockStyle.Fill;
            itemsPanel.FlowDirection = FlowDirection.TopDown;
            itemsPanel.WrapContents = false;
            itemsPanel.AutoScroll = true;
            Controls.Add(itemsPanel);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ItemFactoryDelegate ItemFactory { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ViewFactoryDelegate ItemViewFactory { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ViewFactoryDelegate DetailedItemViewFactory { get; set; }

        public string ItemTitle { get; set; }

        public string DetailedWindowTitle { get; set; }

        /// <summary>
        /// The model must be a list model, or the cast throws.
        /// </summary>
        IListModel ListModel
        {
            get
            {
                return (IListModel)model;
            }
        }

        /// <summary>
        /// The new item goes through the list model, whose insert event then adds its row.
        /// </summary>
        public void AddNewItem()
        {
            ListModel.AddItem(ItemFactory());
        }

        protected override void HookupModel()
        {
            base.HookupModel();
            ListModel.ItemInserted += HandleItemInserted;
            ListModel.ItemRemoved += HandleItemRemoved;
        }

        public override void UnhookModel()
        {
            base.UnhookModel();
            if (model == null)
                return;

            ListModel.ItemInserted -= HandleItemInserted;
            ListModel.ItemRemoved -= HandleItemRemoved;
        }

        /// <summary>
        /// Rebuilds every row from the item models, e.g. after the list was changed in place.
        /// </summary>
        public override void UpdateInterface()
        {
            base.UpdateInterface();
            while (rows.Count > 0)
                RemoveRowAt(0);

            foreach (IModel each in ListModel.ItemModels)
                InsertRowAt(rows.Count, each);
        }

        void HandleItemInserted(int index)
        {
            InsertRowAt(index, ListModel.ItemModelAt(index));
        }

        void HandleItemRemoved(int index)
        {
            RemoveRowAt(index);
        }

        void InsertRowAt(int index, IModel itemModel)
        {
            var row = new FlowLayoutPanel();
            row.AutoSize = true;
            row.WrapContents = false;
            row.Margin = new Padding(0);

            if (!string.IsNullOrEmpty(ItemTitle))
                row.Controls.Add(new Label { Text = ItemTitle, AutoSize = true, Margin = new Padding(0, 3, 3, 0) });

            View itemView = ItemViewFactory();
            row.Controls.Add(itemView);
            itemView.Model = itemModel;

            if (DetailedItemViewFactory != null)
            {
                var detailsButton = new Button { Text = "...", Width = 25, Height = itemView.Height };
                detailsButton.Click += delegate { ShowDetailsOf(itemModel, itemView); };
                row.Controls.Add(detailsButton);
            }

            var removeButton = new Button { Text = "X", Width = 25, Height = itemView.Height };
            removeButton.Click += delegate { ListModel.RemoveItemAt(rows.IndexOf(row)); };
            row.Controls.Add(removeButton);

            rows.Insert(index, row);
            itemsPanel.Controls.Add(row);
            itemsPanel.Controls.SetChildIndex(row, index);
        }

        void RemoveRowAt(int index)
        {
            Control row = rows[index];
            rows.RemoveAt(index);
            // Unhooked first, so the removed item views no longer follow their models.
            foreach (Control each in row.Controls)
            {
                if (each is View)
                    ((View)each).UnhookModel();
            }
            itemsPanel.Controls.Remove(row);
            row.Dispose();
        }

        /// <summary>
        /// The detailed view edits the item's own model, so its edits are kept however the window
        /// is closed; the row's view is bound again afterwards to show them.
        /// </summary>
        void ShowDetailsOf(IModel itemModel, View itemView)
        {
            View detailedView = DetailedItemViewFactory();

            using (var window = new Form())
            {
                var okButton = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                window.Text = DetailedWindowTitle;
                window.StartPosition = FormStartPosition.CenterParent;
                window.ShowInTaskbar = false;
                window.MinimizeBox = false;
                window.ClientSize = new System.Drawing.Size(detailedView.Width, detailedView.Height + okButton.Height);
                detailedView.Dock = DockStyle.Fill;
                window.Controls.Add(detailedView);
                window.Controls.Add(okButton);
                window.AcceptButton = okButton;
                MultilingualManager.Current.Hook(window);

                detailedView.Model = itemModel;
                window.ShowDialog(FindForm());
                detailedView.UnhookModel();
            }

            itemView.Model = itemModel;
        }
    }
}
