/*
 * A WinForms control that shows a model hierarchy as a tree, with all node content delegated to
 * one root TreeNodeView that wraps the top tree node. Factory and predicate properties pass
 * straight through to that root, and each generic "Of" helper wraps a typed delegate in a cast.
 * Selection changes become a SelectionChanged event carrying the selected node's model, except
 * while a drag is in progress. Drag and drop moves a model by removing its node and inserting the
 * model under the drop target, and the context menu adds or deletes child nodes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MVP.Observables;
using MultilingualSupport;

namespace MVP.Views
{
	public partial class TreeView : View
	{
		/// <summary>
		/// Wraps the top tree node added in the constructor; every lookup by tree node or by model
		/// starts here.
		/// </summary>
		private readonly TreeNodeView root;

		public event Action<IModel> SelectionChanged;

		private void TriggerSelectionChanged(IModel aModel)
		{
			// The handler is copied to a local so that a subscriber removing itself between the
			// null check and the call cannot cause a null invocation.
			var handler = SelectionChanged;
			if (handler != null)
				handler(aModel);
		}

		public TreeView()
		{
			InitializeComponent();

			// Must follow InitializeComponent, which creates the images list and the tree this
			// uses.
			root = new TreeNodeView(images);
			tree.ImageList = images;
			tree.Nodes.Add(root.Node);
			root.Tree = tree;
		}

		public ImageList Images
		{
			get { return tree.ImageList; }
			set
			{
				// Tree and root are kept on the same list so that image indexes resolved by node
				// views match what the tree draws.
				tree.ImageList = value;
				root.Images = value;
			}
		}

		public bool ShowActionsMenu
		{
			get { return tree.ContextMenuStrip != null; }
			// Detaching the strip removes the add and delete menu altogether, rather than hiding
			// single items.
			set { tree.ContextMenuStrip = value ? contextMenu : null; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override TextPrinters.TextPrinter TextPrinter
		{
			get { return base.TextPrinter; }
			set
			{
				base.TextPrinter = value;
				// root is unassigned until the constructor body runs, so a set made earlier skips
				// it.
				if (root != null) root.TextPrinter = TextPrinter;
			}
		}

		#region Factories

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ListModelFactory NodesAspectFactory
		{
			get { return root.NodesAspectFactory; }
			set { root.NodesAspectFactory = value; }
		}

		public void NodesAspectOf<TEntity>(ListModelFactory<TEntity> factory)
		{
			// The cast fails at call time with InvalidCastException if a node's model is not a
			// Model<TEntity>.
			NodesAspectFactory = aModel => factory((Model<TEntity>)aModel);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ModelFactory<Image> NodeImageAspectFactory
		{
			get { return root.ImageAspectFactory; }
			set { root.ImageAspectFactory = value; }
		}

		public void NodeImageAspectOf<TEntity>(SmartModelFactory<Image, TEntity> factory)
		{
			NodeImageAspectFactory = aModel => factory((Model<TEntity>)aModel);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ModelFactory<string> NodeImageNameAspectFactory
		{
			get { return root.ImageNameAspectFactory; }
			set { root.ImageNameAspectFactory = value; }
		}

		public void NodeImageNameAspectOf<TEntity>(SmartModelFactory<string, TEntity> factory)
		{
			NodeImageNameAspectFactory = aModel => factory((Model<TEntity>)aModel);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ModelFactory<string> NodeNameAspectFactory
		{
			get { return root.NameAspectFactory; }
			set { root.NameAspectFactory = value; }
		}

		public void NodeNameAspectOf<TEntity>(SmartModelFactory<string, TEntity> factory)
		{
			NodeNameAspectFactory = aModel => factory((Model<TEntity>)aModel);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Predicate<object> CanNodeAddItemsPredicate
		{
			get { return root.CanAddItemsPredicate; }
			set { root.CanAddItemsPredicate = value; }
		}

		public void CanNodeAddItemsPredicateOf<TEntity>(Predicate<TEntity> predicate)
		{
			CanNodeAddItemsPredicate = value =>
			{
				// The node's value is cast to TEntity, so a mismatched type throws when the
				// predicate runs.
				return predicate((TEntity)value);
			};
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Predicate<object> IsNodeRemovablePredicate
		{
			get { return root.IsRemovablePredicate; }
			set { root.IsRemovablePredicate = value; }
		}

		public void IsNodeRemovablePredicateOf<TEntity>(Predicate<TEntity> predicate)
		{
			IsNodeRemovablePredicate = value =>
			{
				return predicate((TEntity)value);
			};

		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NodeItemsFactoryDelegate NodeItemsFactory
		{
			get { return root.NodeItemsFactory; }
			set { root.NodeItemsFactory = value; }
		}

		public void ItemsFactoryFor<TItemsNode>(NodeItemsFactoryDelegate factory)
		{
			NodeItemsFactory = group => factory((TItemsNode)group);
		}

		#endregion

		#region Methods

		#region Getting nodes

		private TreeNodeView GetNodeWith(TreeNode target)
		{
			// The top node is matched here; root.GetNodeWith is only reached for other nodes.
			if (target == root.Node) return root;
			return root.GetNodeWith(target);
		}

		private TreeNodeView GetSelectedNode()
		{
			return GetNodeWith(tree.SelectedNode);
		}
		
		public TreeNodeView GetNodeWithModelOf(object anObject)
		{
			return root.GetNodeWithModelOf(anObject);
		}

		public TreeNodeView GetParentOfNodeWithModelOf(object anObject)
		{
			var target = GetNodeWithModelOf(anObject);
			return root.GetNodeWithChild(target.Node);
		}

		#endregion

		#region Can node be descendant of

		/// <summary>
		/// Rejects dropping a node onto itself, moving the top node, and dropping a node into its
		/// own subtree. Example: dragging A over A's grandchild returns false because A contains
		/// that descendant.
		/// </summary>
		private bool CanNodeBeDescendantOf(TreeNode targetNode, TreeNode srcNode)
		{
			if (srcNode == targetNode) return false;
			if (srcNode == root.Node) return false;

			var srcTreeNode = root.GetNodeWith(srcNode);
			return !srcTreeNode.ContainsDescendantWith(targetNode);
		}

		#endregion

		#region overrides

		protected override void HookupModel()
		{
			base.HookupModel();
			// Old children are cleared first so that nodes built from a previous model do not
			// remain beside the new ones.
			root.Node.Nodes.Clear();
			root.Model = model;
		}

		public override void UnhookModel()
		{
			base.UnhookModel();
			root.UnhookModel();
		}

		public override void UpdateInterface()
		{
			base.UpdateInterface();
			root.Node.EnsureVisible();
			root.Node.Expand();
			// When this changes the selection, AfterSelect fires and raises SelectionChanged with
			// the root's model.
			tree.SelectedNode = root.Node;
		}


		#endregion


		public void SelectNodeWithModelOf(object anObject)
		{
			root.SelectNodeWithModelOf(anObject);
			// Raises SelectionChanged for whatever node is selected after the search.
			TreeSelectionChanged();
		}

		public void ExpandNodeWith(object anObject)
		{
			root.GetNodeWithModelOf(anObject).Node.Expand();
		}

		#endregion

		#region Drag n Drop

		private void tree_DragOver(object sender, DragEventArgs e)
		{
			var theTreeView = sender as System.Windows.Forms.TreeView;

			// Scroll
			Point pt = theTreeView.PointToClient(new Point(e.X, e.Y));
			// Auto-scroll: the lower half reveals the next visible node, the upper half the
			// previous one. Example with Height 348: Y=300 gives 48, below 174, so the next node
			// is shown; Y=100 gives 248, so the previous one; exactly 174 does neither.
			int heightFromBottom = theTreeView.Height - pt.Y;

			if (heightFromBottom < (theTreeView.Height/2)
				&& heightFromBottom > 0)
			{
				TreeNode tn = theTreeView.GetNodeAt(pt.X, pt.Y);
				if (tn != null && tn.NextVisibleNode != null)
					tn.NextVisibleNode.EnsureVisible();
			}

			if (heightFromBottom > (theTreeView.Height/2)
				&& heightFromBottom < theTreeView.Height)
			{
				TreeNode tn = theTreeView.GetNodeAt(pt.X, pt.Y);
				if (tn != null && tn.PrevVisibleNode != null)
					tn.PrevVisibleNode.EnsureVisible();
			}

			Point p = tree.PointToClient(new Point(e.X, e.Y));
			TreeNode target = tree.GetNodeAt(p);
			TreeNode src = (TreeNode)e.Data.GetData(typeof(TreeNode));

			if (!CanNodeBeDescendantOf(target, src))
			{
				e.Effect = DragDropEffects.None;
				return;
			}


			if (target != null)
			{
				// Expands the target only when the cursor is 25 to 29 pixels left of its bounds.
				if (p.X - target.Bounds.X < -24)
				{
					if (p.X - target.Bounds.X > -30)
					{
						target.Expand();
					}
				}

				// Selecting the hovered node marks the drop target; dragMode keeps this from
				// raising SelectionChanged.
				tree.SelectedNode = target;
				e.Effect = DragDropEffects.Link;
			}
			else
			{
				// Empty space reports Move, but tree_DragDrop does nothing without a target node.
				e.Effect = DragDropEffects.Move;
			}
		}

		private bool dragMode;

		private void tree_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Set before the drag so that selections made in tree_DragOver are not reported.
			dragMode = true;
			var theNode = e.Item as TreeNode;

			if (theNode != null)
			{
				if (e.Button == MouseButtons.Left)
				{
					tree.DragDrop += tree_DragDrop;
				}
				else if (e.Button == MouseButtons.Right)
				{
					tree.DragDrop += tree_DragDrop;
				}
				// DoDragDrop blocks until the drag ends, so the flag reset and unsubscribe run
				// afterwards; removing a handler already removed by tree_DragDrop is a no-op.
				tree.DoDragDrop(theNode, DragDropEffects.Link);
				dragMode = false;
				tree.DragDrop -= tree_DragDrop;
			}
		}

		private void tree_DragDrop(object sender, DragEventArgs e)
		{
			dragMode = false;
			tree.DragDrop -= tree_DragDrop;

			var movingTreeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
			if (movingTreeNode == null) return;

			Point p = tree.PointToClient(new Point(e.X, e.Y));
			TreeNode target = tree.GetNodeAt(p);

			if ((target != null) && (target != movingTreeNode))
			{
				TreeNodeView targetNodeView = GetNodeWith(target);
				// The model is read while the moving node is still under root, before
				// RemoveDescendantWith runs.
				object movingModel = root.GetNodeWith(movingTreeNode).Model.ValueObject;
				// Zero means a target that accepts items receives the model as its first child.
				int insertIndex = 0;
				// When the target cannot hold items, the model is inserted into the target's
				// parent at the target's index, so the moved model takes the target's place. Example:
				// target at index 2 puts the moved model at index 2.
				if (!targetNodeView.CanAddItems())
				{
					targetNodeView = GetNodeWith(target.Parent);
					insertIndex = target.Index;

				}
				root.RemoveDescendantWith(movingTreeNode);
				targetNodeView.InsertNode(insertIndex, movingModel);
			}
		}
		#endregion

		private void tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (dragMode) return;
			TreeSelectionChanged();
		}

		private void TreeSelectionChanged()
		{
			// Maps the WinForms selection back to its node view and publishes that node's model.
			TreeNodeView node = GetSelectedNode();
			TriggerSelectionChanged(node.Model);
		}


		#region Contex menu

		private void contextMenu_Opening(object sender, CancelEventArgs e)
		{
			// With nothing selected the items keep the visibility they had the last time the menu
			// opened.
			if (tree.SelectedNode == null) return;
			TreeNodeView theNode = GetSelectedNode();

			addGroupMenuItem.Visible = theNode.CanAddItems();
			// The top node can never be deleted, whatever the predicate says.
			deleteGroupMenuItem.Visible = tree.SelectedNode != root.Node && theNode.IsRemovable();
		}

		private void addGroupMenuItem_Click(object sender, EventArgs e)
		{
			if (tree.SelectedNode == null) return;
			TreeNodeView parentNode = GetSelectedNode();
			parentNode.AddNewNode();
		}

		private void deleteGroupMenuItem_Click(object sender, EventArgs e)
		{
			if (tree.SelectedNode == null) return;
			// Only empty nodes may be deleted; otherwise a message is shown and nothing changes.
			if (GetNodeWith(tree.SelectedNode).NodesCount != 0)
			{
				MultilingualManager.ShowMessage("Нельзя удалить непустую группу");
				return;
			}
			// Removal goes through the parent's view so that the parent drops the child from its
			// own state.
			GetNodeWith(tree.SelectedNode.Parent).RemoveChildWith(tree.SelectedNode);
		}
		#endregion
	}
}
