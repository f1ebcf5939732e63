/*
 * Shows a to-many relation as a tree inside one table. Each controller adds a row for its own
 * model at its Level, then makes a child controller for every item in its list. The children share
 * the root's table, container and header builder, and they repeat this step one level deeper. Any
 * change to a node's list goes up to the root, which clears the table and rebuilds the whole tree
 * on a background thread. Row selection passes the row's model to the navigation callback, and the
 * model is never written.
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
	public class TreeTableController : ViewInputController<IToManyRelationDescription, IListAspect, ITable>
	{
		/// <summary>
		/// Set by NavigateBy; nested nodes are created without one.
		/// </summary>
		private Action<object> navigation;
		private Thread worker;
		private IViewBuilder headerBuilder;
		private IViewBuilder rowBuilder;
		/// <summary>
		/// Cached name description of the entity class, given to each row this controller builds.
		/// </summary>
		private IDescription nodesLevelAspect;

		public TreeTableController()
		{
			Rows = new List<IViewContainer>();
			HeaderVisible = true;
			Level = 0;
			Nodes = new List<TreeTableController>();
		}

		public int Level { get; set; }

		public IDescription NodesLevelAspect
		{
			get { 
				if (nodesLevelAspect == null) nodesLevelAspect = DescriptionsManager.GetNameDescriptionOf(Description.EntityClass);
				return nodesLevelAspect;
			}
			set { nodesLevelAspect = value; }
		}

		public List<TreeTableController> Nodes { get; set; }

		/// <summary>
		/// The controller at Level 0 whose table the nested nodes share; null for that one itself.
		/// </summary>
		public TreeTableController Root { get; set; }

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
		public List<IViewContainer> Rows { get; set; }

		public override System.Collections.ArrayList Selection
		{
			get
			{
				System.Collections.ArrayList res = new System.Collections.ArrayList();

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
			Model.ItemAdded += RebuildTree;
			Model.ItemRemoved += RebuildTree;
		}

		/// <summary>
		/// Rows stand in the shared table in tree order, so a change of any node's list rebuilds the
		/// whole tree from its root.
		/// </summary>
		public override void HandleModelChange()
		{
			if (Root != null) Root.HandleModelChange();
			else base.HandleModelChange();
		}

		private void RebuildTree(object item)
		{
			HandleModelChange();
		}

		private void BuildNodes()
		{
			Nodes.Clear();
			foreach (object each in (System.Collections.IEnumerable)Model.Value)
			{
				IViewBuilder builder = RowBuilder.CreateChildForEntity(each);
				TreeTableController node = new TreeTableController()
				{
					Builder = builder, 
					HeaderBuilder = HeaderBuilder, 
					Level = Level + 1, 
					Root = Root ?? this,
					Context = builder.Context.CreateChild(Description),
					ViewContainer = ViewContainer,
					View = View
				};
				// The child's model is the aspect this same description gives the item, so each
				// level repeats the relation one step deeper.
				node.Context.Model = ModelManager.GetAspect(each, Description);
				Nodes.Add(node);
				node.HookupModel();
				// Children are built synchronously inside the caller's RebuildRows, so the whole
				// tree is laid out on the root's background thread.
				node.RebuildRows();
			}
		}

		public override void UnhookModel()
		{
			base.UnhookModel();
			Model.ItemAdded -= RebuildTree;
			Model.ItemRemoved -= RebuildTree;
			UnhookRows();
			UnhookNodes();
		}

		private void UnhookNodes()
		{
			Nodes.ForEach((each) => each.UnhookModel());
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

		public List<TreeTableController> GetAllNodes()
		{
			List<TreeTableController> result = new List<TreeTableController>();
			result.Add(this);
			// Depth-first order puts a node before its children, the same order in which their
			// rows are built.
			Nodes.ForEach((each) => result.AddRange(each.GetAllNodes()));
			return result;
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
			DoNavigationTo(null);

			// The header is built once, on the first update, and reused afterwards.
			if (Header == null)
			{
				Header = View.Header;
				Header.IsVisible = HeaderVisible;
				Header.ItemsStructure = ViewContainer.ItemsStructure;
				HeaderBuilder.BuildViewOn(Header);
			}

			if (worker != null)
			{
				worker.Abort();
				// Waits for the build to stop, so that none of its rows arrives after the clear.
				worker.Join();
			}

			View.ClearRows();
			ResetRows();

			// Set to one plus the root's item count before the rebuild; each node's RebuildRows
			// then adds its own item count on top.
			View.ItemsCount = 1 + ((System.Collections.ICollection)Model.Value).Count;
			RebuildRowsInBackground();
		}

		/// <summary>
		/// Recursively releases and forgets every node's rows and unhooks every child node, so old
		/// row views in the whole tree stop tracking their models.
		/// </summary>
		public void ResetRows()
		{
			UnhookRows();
			Rows.Clear();
			Nodes.ForEach((each) =>
					  {
						  each.UnhookModel();
						  each.ResetRows();
					  });
		}


		public virtual void RebuildRowsInBackground()
		{
			// Any exception, including the abort from a later refresh, ends the build silently.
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
				// Only the root shows and hides the progress, since nested nodes run inside the
				// root's build.
				if (Level == 0) View.ShowBuildProgress();
				View.ItemsCount += ((System.Collections.ICollection)Model.Value).Count;
				// The node's own row is built for its aspect's Model before the rows of its items.
				BuildRowForItem(Model.Model);
				View.ReportBuildProgress();
				BuildNodes();
				if (Level == 0) View.HideBuildProgress();
			}
		}

		public virtual void BuildRowForItem(object item)
		{
			IViewBuilder builder = RowBuilder.CreateChildForEntity(item);
			ITableRow row = View.Row();
			row.ItemsStructure = ViewContainer.ItemsStructure;
			row.NodeLevel = Level;
			row.NodesLevelAspect = NodesLevelAspect;
			Rows.Add(row);
			builder.BuildViewOn(row);
		}

		public override void UpdateModel()
		{
			// Does nothing
		}

		/// <summary>
		/// Only the first row of this node that presents the item is removed, and an item with no
		/// row is ignored.
		/// </summary>
		public void RemoveItem(object item)
		{
			IViewContainer toRemove = Rows.Find((each) => each.Presents(item));
			if (toRemove == null) return;
			toRemove.UnhookModel();
			toRemove.Delete();
			Rows.Remove(toRemove);
		}
	}
}
