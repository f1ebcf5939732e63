/*
 * Keeps a WinForms TreeNode and a list of child views in step with an observable model.
 * HookupModel builds name, image and child-list aspects from the configured factories and
 * subscribes to their change events. UpdateInterface refreshes the text and image and rebuilds
 * every child view from the list model. Children copy this view's factories, predicates, tree,
 * image list and printer, so a whole subtree is set up alike. Adding, inserting and removing items
 * go through the list model, and the native nodes change in the ItemInserted and ItemRemoved
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MVP.Views
{
    public class TreeNodeView : View
    {
    		private readonly TreeNode node;
    		/// <summary>
    		/// Parallel to node.Nodes: every method that adds or removes a child changes both
    		/// collections at the same index, so position i here is the view for node.Nodes[i].
    		/// </summary>
    		private readonly List<TreeNodeView> nodes;
    		private Observables.Model<string> nameAspect;
         private Observables.Model<string> imageNameAspect;
         private Observables.IListModel nodesAspect;

    		public TreeNodeView(ImageList imageList)
    		{
    		    node = new TreeNode();
    		    nodes = new List<TreeNodeView>();
    		    // The same ImageList is passed to every child in CreateNewNode, so all image keys
    		    // in one tree share a single key space.
    		    Images = imageList;
    		}
 
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public TreeNode Node
    		{
    			get { return node; }
    		}
 
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public ModelFactory<string> NameAspectFactory { get; set; }
 
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public ModelFactory<Image> ImageAspectFactory { get; set; }
 
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public ModelFactory<string> ImageNameAspectFactory { get; set; }
        	
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public ListModelFactory NodesAspectFactory { get; set; }
        	
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public ImageList Images { get; set; }
        	
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public System.Windows.Forms.TreeView Tree { get; set; }
        	
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public Predicate<object> CanAddItemsPredicate { get; set; }

    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public Predicate<object> IsRemovablePredicate { get; set; }

    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public NodeItemsFactoryDelegate NodeItemsFactory { get; set; }
 
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    		public int NodesCount
    		{
    			get { return nodes.Count; }
    		}
 
    		public TreeNodeView GetNodeAt(int index)
    		{
    			return nodes[index];
    		}
 
    		public Observables.Model<Image> ImageAspect
    		{
    			get; private set;
    		}
 
    		public bool ContainsDescendantWith(TreeNode nativeNode)
    		{
    		    // Checks direct children first, then recurses, so a match is found at any depth
    		    // below this node but never this node itself.
    		    if (nodes.Exists(each => each.Node == nativeNode))
    		        return true;

    		    return nodes.Exists(each => each.ContainsDescendantWith(nativeNode));
    	    }

    		public bool CanAddItems()
    		{
				// With no predicate set, adding is allowed.
				if (CanAddItemsPredicate != null)
    			    return CanAddItemsPredicate(model.ValueObject);
    		    
    			return true;
    		}

    		public bool IsRemovable()
    		{
    			if (IsRemovablePredicate != null)
    			    return IsRemovablePredicate(model.ValueObject);
    		    
    			return true;
    		}
 
    		protected override void HookupModel()
    		{
    			base.HookupModel();
    			// Each aspect is built from the model only when its factory is set, and only then
    			// subscribed, so the Update methods check for null.
    			if (NameAspectFactory != null)
    			{
    			    nameAspect = NameAspectFactory(model);
    				HookupNameAspect();
    			}
    			if (ImageNameAspectFactory != null)
                    imageNameAspect = ImageNameAspectFactory(model);
                
                if (ImageAspectFactory != null)
                    ImageAspect = ImageAspectFactory(model);
                
                // Both image aspects are created before this call, so it can subscribe whichever
                // of them exists.
                HookupImageAspects();
                
                if (NodesAspectFactory != null)
                {
                    nodesAspect = NodesAspectFactory(model);
                    HookupNodesAspect();
                }
    		}
 
    		private void HookupNodesAspect()
    		{
    			nodesAspect.ItemRemoved += HandleItemRemoved;
    			nodesAspect.ItemInserted += HandleItemInserted;
    		}
 
    		private void HandleItemInserted(int index)
    		{
    			// Builds the child view at the same index the list model reported, then scrolls to
    			// it and selects it in Tree, which must be set.
    			InsertNewNodeView(index, nodesAspect.ItemModelAt(index));
    			nodes[index].Node.EnsureVisible();
    			Tree.SelectedNode = nodes[index].Node;
    		}
 
    		private void HandleItemRemoved(int index)
    		{
    			// The child stops listening to its model before it leaves both collections at the
    			// same index.
    			nodes[index].UnhookModel();
    			node.Nodes.RemoveAt(index);
    			nodes.RemoveAt(index);
    		}
 
    		private void HookupNameAspect()
    		{
    			nameAspect.ValueChanged += this.UpdateName;
    		}
 
            private void HookupImageAspects()
            {
                if (imageNameAspect != null) imageNameAspect.ValueChanged += this.UpdateImage;
                if (ImageAspect != null) ImageAspect.ValueChanged += this.UpdateImage;
            }
        	
    		public override void UnhookModel()
    		{
    		    // Each handler removed here matches one added in HookupModel, and the children are
    		    // unhooked as well, so the whole subtree stops reacting to model events.
    		    base.UnhookModel();
    			if (nameAspect != null)
    			    nameAspect.ValueChanged -= this.UpdateName;
    		    
    			if (imageNameAspect != null)
                    imageNameAspect.ValueChanged -= this.UpdateImage;
                
                if (ImageAspect != null)
                    ImageAspect.ValueChanged -= this.UpdateImage;

    			nodesAspect.ItemRemoved -= HandleItemRemoved;
    			nodesAspect.ItemInserted -= HandleItemInserted;

                UnhookNodes();
    		}

        	private void UnhookNodes()
    		{
    			nodes.ForEach(each => each.UnhookModel());
    		}
 
    		public override void UpdateInterface()
    		{
    			base.UpdateInterface();
    			UpdateName();
    			UpdateImage();
    			// Old children are unhooked before being dropped, so discarded views do not keep
    			// handling model events; the subtree is then rebuilt in list-model order.
    			UnhookNodes();
    			nodes.Clear();
    			node.Nodes.Clear();
    			UpdateNodes();
    		}
 
    		private void UpdateNodes()
    		{
    			nodesAspect.ItemModels.ForEach(each => { AddNewNodeView(each); });
    		}
 
    		private void UpdateName()
    		{
    			if (nameAspect == null) return;
    			
    			// When a TextPrinter is set it prints the whole model value and overrides the name
    			// aspect, but only if a name aspect exists.
    			if (TextPrinter != null)
    			    node.Text = TextPrinter.PrintString(model.ValueObject);
    			else
    			    node.Text = nameAspect.Value;
    		}
 
    		private void UpdateImage()
    		{
    			// Without an image-name aspect no image key is set at all, even if an image aspect
    			// exists.
    			if (imageNameAspect == null)
    				return;
    			
    			var imageName = imageNameAspect.Value;
    			if (ImageAspect != null)
    			{
                    // A fresh key is made on each call, so each image update adds another entry to
                    // the shared list rather than replacing one.
                    imageName = generateImageName(imageName);
    				Images.Images.Add(imageName, ImageAspect.Value);
    			}
    			node.ImageKey = imageName;
    			node.SelectedImageKey = imageName;
    		}

        /// <summary>
        /// Grows the name until no image has that key. For "doc" when "doc" exists: "docdoc0"; if
        /// that exists too, "docdoc0doc1".
        /// </summary>
        private string generateImageName(string imageName)
        {
            var name = imageName;
            var cont = 0;
            while (Images.Images.ContainsKey(name))
            {
                name = name + imageName + cont;
                cont++;
            }
            return name;
        }
        	
    		public void RemoveDescendantWith(TreeNode nativeNode)
    		{
    			// A node directly under this one is removed here; any deeper node is removed by
    			// the descendant view that holds its parent.
    			if (node == nativeNode.Parent)
    				RemoveChildWith(nativeNode);
    			else
    				GetNodeWith(nativeNode.Parent).RemoveChildWith(nativeNode);
    		}
 
    		public void RemoveChildWith(TreeNode nativeNode)
    		{
    			// Uses the native index, which matches the child's position in the list model
    			// because the collections are kept in the same order.
    			RemoveChildAt(nativeNode.Index);
    		}
    		private void RemoveChildAt(int index)
    		{
    			// Only the list model is changed here; the tree and the child views change in
    			// HandleItemRemoved, which listens to that model.
    			nodesAspect.RemoveItemAt(index);
    		}

        /// <summary>
        /// Removes a child view directly, without going through the list model.
        /// </summary>
        public void Remove(TreeNodeView view)
        {
            view.UnhookModel();
            node.Nodes.Remove(view.Node);
            nodes.Remove(view);
        }
        public void ItemAdded()
        {
            List<Observables.IModel> itemModels = nodesAspect.ItemModels;
        	// Takes the newest item to be the last one: with 3 item models and 2 child views, a
        	// view is added for item 2; with equal counts nothing happens.
        	if (itemModels.Count == nodes.Count) return;
            AddNewNodeView(itemModels[itemModels.Count - 1]);
        }
 
    		public TreeNodeView GetNodeWith(TreeNode nativeNode)
    		{
    			var result = nodes.Find(each => each.Node == nativeNode);
    			if (result != null)
    			    return result;
    		    
    			// Depth-first: Find stops at the first child whose subtree returns a view, and
    			// result holds that view; it stays null when nothing matches.
    			nodes.Find(each => (result = each.GetNodeWith(nativeNode)) != null);
    			return result;
    		}
 
    		/// <summary>
    		/// Returns the view whose direct children include the given node, searching the subtree
    		/// depth-first, or null.
    		/// </summary>
    		public TreeNodeView GetNodeWithChild(TreeNode nativeNode)
    		{
    			if (nodes.Find(each => each.Node == nativeNode) != null)
    			    return this;
    		    
    			var result = (TreeNodeView)null;
    			nodes.Find(each => (result = each.GetNodeWithChild(nativeNode)) != null);
    			return result;
    		}
 
    		public void AddNewNodeView(Observables.IModel nodeModel)
    		{
    			InsertNewNodeView(nodes.Count, nodeModel);
    		}
        	
    		public void InsertNewNodeView(int index, Observables.IModel nodeModel)
    		{
    			// The child is placed in both collections before its model is assigned.
    			var view = CreateNewNode();
    			nodes.Insert(index, view);
    			node.Nodes.Insert(index, view.Node);
    			view.Model = nodeModel;
    		}
 
    		private TreeNodeView CreateNewNode()
    		{
    			return new TreeNodeView(Images){NodesAspectFactory = this.NodesAspectFactory, NameAspectFactory = this.NameAspectFactory,
    											ImageAspectFactory = this.ImageAspectFactory, ImageNameAspectFactory = this.ImageNameAspectFactory,
    												CanAddItemsPredicate = this.CanAddItemsPredicate, IsRemovablePredicate = this.IsRemovablePredicate,
    											NodeItemsFactory = this.NodeItemsFactory, Tree = this.Tree, TextPrinter = this.TextPrinter};
 
    		}
        	
    		public void InsertNode(int index, object aValue)
    		{
    			nodesAspect.InsertItemAt(index, aValue);
    		}
 
    		public void AddNewNode()
    		{
    			// NodeItemsFactory makes the new item from this node's value, and the list model
    			// gets it as an added item.
    			nodesAspect.AddItem(NodeItemsFactory(model.ValueObject));
    		}

        public TreeNodeView GetNodeWithModelOf(object anObject)
        {
            // Compares by reference, checking this node before its subtree.
            if (model.ValueObject == anObject) 
                return this;

            var result = (TreeNodeView)null;
            nodes.Find(each => (result = each.GetNodeWithModelOf(anObject)) != null);
            return result;
        }
 
    		public void SelectNodeWithModelOf(object anObject)
    		{
    			if (model.ValueObject == anObject)
    			{
    				Node.EnsureVisible();
    				Node.Expand();
    				Node.TreeView.SelectedNode = Node;
    			}
    			// Unlike the searches above, this visits the whole subtree, so every matching node
    			// is expanded, and the last match visited ends up selected.
    			nodes.ForEach(each => each.SelectNodeWithModelOf(anObject));
    		}
    }
}
