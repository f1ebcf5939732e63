/*
 * Controls a table view bound to a list aspect. Each item of the list becomes a row built by a
 * child builder, and a header is built once from its own builder. A full reload clears and unhooks
 * all rows, then rebuilds them on a background thread. ItemAdded and ItemRemoved add or remove
 * single rows. Row selection and row activation are forwarded, with the row's model, to the
 * navigation and main actions registered through NavigateBy and WhenUserRequestDo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.InputControllers
{
    public class TableController : ViewInputController<IToManyRelationDescription, IListAspect, ITable>
    {
        /// <summary>
        /// Single handlers, replaced on each registration; null means none is registered and the
        /// event is ignored.
        /// </summary>
        private Action<object> navigation;
        private Action<object> mainUserAction;
        /// <summary>
        /// The thread running the current background row build, kept so that the next reload can
        /// stop it and wait for it.
        /// </summary>
        private Thread worker;
        private IViewBuilder headerBuilder;
        private IViewBuilder rowBuilder;

        public TableController()
        {
            Rows = new List<ITableRow>();
            HeaderVisible = true;
        }

        public IViewBuilder HeaderBuilder
        {
            get
            {
                if (headerBuilder == null)
                {
                    // Created lazily from the parent builder on first use, so Builder must be set
                    // by then.
                    headerBuilder = Builder.CreateHeaderBuilderFor(Description);
                }
                return headerBuilder;
            }
            set
            {
                headerBuilder = value;
            }
        }

        public IViewBuilder RowBuilder
        {
            get
            {
                if (rowBuilder == null)
                {
                    // Also lazy; this builder makes a per-item child builder for every row.
                    rowBuilder = Builder.CreateChildForAspect(Description);
                }
                return rowBuilder;
            }
            set
            {
                rowBuilder = value;
            }
        }

        public IViewContainer Header { get; set; }

        public List<ITableRow> Rows { get; set; }

        public override ArrayList Selection
        {
            get
            {
                var selection = new ArrayList();
                // Maps each selected row back to the item it presents.
                foreach (ITableRow row in View.Selection)
                {
                    selection.Add(row.GetModel());
                }
                return selection;
            }
        }

        public override void NavigateBy(Action<object> action)
        {
            navigation = action;
        }

        public override void WhenUserRequestDo(Action<object> action)
        {
            mainUserAction = action;
        }

        public override void HookupModel()
        {
            base.HookupModel();
            Model.ItemAdded += BuildRowForItem;
            Model.ItemRemoved += RemoveItem;
        }

        public override void UnhookModel()
        {
            base.UnhookModel();
            Model.ItemAdded -= BuildRowForItem;
            Model.ItemRemoved -= RemoveItem;
            // Rows are unhooked as well, so no row keeps listening to its item after the table is
            // unhooked.
            UnhookRows();
        }

        public virtual void UnhookRows()
        {
            Rows.ForEach(each => each.UnhookModel());
        }

        public override ITable CreateViewOn(IViewContainer container)
        {
            return container.Table();
        }

        private void DoNavigationTo(ITableRow row)
        {
            if (navigation == null)
            {
                return;
            }
            if (row == null)
            {
                // A null row reports a cleared selection as navigation to null.
                navigation(null);
                return;
            }
            navigation(row.GetModel());
        }

        private void DoMainActionOn(ITableRow row)
        {
            if (mainUserAction == null || row == null)
            {
                return;
            }
            // Activation with no row selected is ignored.
            mainUserAction(row.GetModel());
        }

        public override void SubscribeViewEvents()
        {
            View.SelectionChanged += DoNavigationTo;
            View.ActionRequested += DoMainActionOn;
        }

        public override void UnsubscribeViewEvents()
        {
            View.SelectionChanged -= DoNavigationTo;
            View.ActionRequested -= DoMainActionOn;
        }

        public override void UpdateViewStateByModel()
        {
            // Navigation is reset before the reload because the old rows are about to be removed.
            DoNavigationTo(null);
            // The header is built on the first update only; later reloads reuse it.
            if (Header == null)
            {
                Header = View.Header;
                Header.IsVisible = HeaderVisible;
                Header.ItemsStructure = ViewContainer.ItemsStructure;
                HeaderBuilder.BuildViewOn(Header);
            }
            // Reloads on other threads wait here, and an unfinished build is stopped and waited
            // for before rows are cleared, so no row it handed to the view arrives after the clear.
            lock (Rows)
            {
                if (worker != null)
                {
                    worker.Abort();
                    worker.Join();
                }
                View.ClearRows();
                UnhookRows();
                Rows.Clear();
                var items = (ICollection)Model.Value;
                // ItemsCount is set even when it is zero, and an empty list starts no worker.
                View.ItemsCount = items.Count;
                if (items.Count == 0)
                {
                    return;
                }
                RebuildRowsInBackground();
            }
        }

        public virtual void RebuildRowsInBackground()
        {
            // Exceptions in the worker, including the abort sent by a later reload, are swallowed,
            // so a stopped build ends without surfacing an error.
            worker = new Thread(() =>
                                    {
                                        try
                                        {
                                            RebuildRows();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    });
            worker.Start();
        }

        public virtual void RebuildRows()
        {
            lock (this)
            {
                View.ShowBuildProgress();
                // Iterates over a copy of the list, so changes made to the list during the build
                // do not break the enumeration.
                foreach (var item in new ArrayList((ICollection)Model.Value))
                {
                    BuildRowForItem(item);
                    View.ReportBuildProgress();
                }
                View.HideBuildProgress();
            }
        }

        public virtual void BuildRowForItem(object item)
        {
            // Serves both the bulk rebuild and the ItemAdded handler. It builds and appends one
            // row for a single item, using a child builder made for that entity.
            var itemBuilder = RowBuilder.CreateChildForEntity(item);
            var row = View.Row();
            row.ItemsStructure = ViewContainer.ItemsStructure;
            Rows.Add(row);
            itemBuilder.BuildViewOn(row);
        }

        public override void UpdateModel()
        {
        }

        public void RemoveItem(object item)
        {
            // Takes the first row that presents the item; an item with no row is ignored.
            var row = Rows.Find(each => each.Presents(item));
            if (row == null)
            {
                return;
            }
            // The row stops listening to its item before it is deleted from the view and dropped
            // from Rows.
            row.UnhookModel();
            row.Delete();
            Rows.Remove(row);
        }
    }
}
