/*
 * Shows a list relation as a table with a header and one row per item, each built by a child view
 * builder. Each model refresh clears the table and rebuilds every row on a background thread. A
 * single addition or removal on the list adds or deletes just that row. Selecting a row passes its
 * model to the navigation callback set through NavigateBy, and the model is never written.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.InputControllers
{
	public class RestrictedTableController : ViewInputController<IRestrictedRelationDescription, IListAspect, ITable>
	{
		/// <summary>
		/// Set by NavigateBy; while it is null, selection changes go nowhere.
		/// </summary>
		private Action<object> navigation;
		/// <summary>
		/// The thread of the latest background rebuild, kept so a later refresh can stop it.
		/// </summary>
		private Thread worker;
		private IViewBuilder headerBuilder;
		private IViewBuilder rowBuilder;

		public RestrictedTableController()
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
					headerBuilder = Builder.CreateHeaderBuilderFor(Description);
				}

				return headerBuilder;
			}
			set { headerBuilder = value; }
		}

		public IViewBuilder RowBuilder
		{
			get
			{
				if (rowBuilder == null) rowBuilder = Builder.CreateChildForAspect(Description);
				return rowBuilder;
			}
			set { rowBuilder = value; }
		}

		public IViewContainer Header { get; set; }
		public List<ITableRow> Rows { get; set; }

		public override System.Collections.ArrayList Selection
		{
			get
			{
				System.Collections.ArrayList res = new System.Collections.ArrayList();

				// Each selected row is mapped to the model it presents.
				foreach (ITableRow each in View.Selection)
				{
					res.Add(each.GetModel());
				}

				return res;
			}
		}


		public override void NavigateBy(Action<object> action)
		{
			navigation = action;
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
			UnhookRows();
		}

		public virtual void UnhookRows()
		{
			Rows.ForEach((each) => each.UnhookModel());
		}

		public override ITable CreateViewOn(IViewContainer container)
		{
			return container.Table();
		}

		private void DoNavigationTo(ITableRow row)
		{
			if (navigation == null)
				return;
			if (row == null) navigation(null);
			else navigation(row.GetModel());
		}

		public override void SubscribeViewEvents()
		{
			View.SelectionChanged += DoNavigationTo;
		}

		public override void UnsubscribeViewEvents()
		{
			View.SelectionChanged -= DoNavigationTo;
		}

		public override void UpdateViewStateByModel()
		{
			// Navigation is told null before the rows are cleared and rebuilt.
			DoNavigationTo(null);

			// The header is built once, on the first update, and reused afterwards.
			if (Header == null)
			{
				Header = View.Header;
				Header.IsVisible = HeaderVisible;
				Header.ItemsStructure = ViewContainer.ItemsStructure;
				HeaderBuilder.BuildViewOn(Header);
			}

			// Reloads on other threads wait here, and a rebuild still running from an earlier
			// refresh is stopped and waited for before rows are cleared, so no row it handed to the
			// view arrives after the clear.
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

				View.ItemsCount = ((System.Collections.ICollection)Model.Value).Count;
				// An empty list leaves the count at zero and starts no background rebuild.
				if (((System.Collections.ICollection)Model.Value).Count == 0) return;
				RebuildRowsInBackground();
			}
		}

		public virtual void RebuildRowsInBackground()
		{
			worker = new Thread(() =>
				{
					try
					{
						// Any exception, including the abort from a later refresh, ends the
						// rebuild silently.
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
				// Iterates over a copy of the collection, so items added to the list while rows
				// are built do not break the loop.
				foreach (object each in new System.Collections.ArrayList((System.Collections.ICollection)Model.Value))
				{
					BuildRowForItem(each);
					View.ReportBuildProgress();
				}
				View.HideBuildProgress();
			}
		}

		/// <summary>
		/// Also handles ItemAdded, appending a row for the new item.
		/// </summary>
		public virtual void BuildRowForItem(object item)
		{
			IViewBuilder builder = RowBuilder.CreateChildForEntity(item);
			ITableRow row = View.Row();
			row.ItemsStructure = ViewContainer.ItemsStructure;
			Rows.Add(row);
			builder.BuildViewOn(row);
		}

		public override void UpdateModel()
		{
			// Does nothing
		}

		public void RemoveItem(object item)
		{
			// Only the first row presenting the item is removed, and an item with no row is
			// ignored.
			ITableRow toRemove = Rows.Find((each) => each.Presents(item));
			if (toRemove == null) return;
			toRemove.UnhookModel();
			toRemove.Delete();
			Rows.Remove(toRemove);
		}
	}
}
