/*
 * Edits a point's menu as a tree and shows an editor for the chosen item. The constructor tells
 * the tree view how to caption, picture, expand, extend and prune MenuItem nodes. HookupModel
 * roots the tree at the PointMenu's MainGroup and binds the two checkboxes to a PointConfig.
 * Picking a node swaps the editor in paramsPanel and sets which buttons show; the add, up and down
 * buttons then act on that remembered selection. Provider add, remove and select calls find the
 * matching menu item by provider Id and change only tree nodes.
 */
using System;
using System.Collections.Generic;
using MVP.Views;

using Domain.Menus;
using Domain.Providers;
using MVP.Observables;
using Domain.Profiles;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls
{       
    public partial class PointMenuView : View
    {      
        /// <summary>
        /// The editor now in paramsPanel, kept so that the next selection can unhook its model and
        /// drop its GroupChanged subscription.
        /// </summary>
        private View paramsView;
        /// <summary>
        /// Last selection the tree reported; GetSelectedItem and all three button handlers read it,
        /// so they need a selection to have happened first.
        /// </summary>
        private IModel selectedItem;
        private PointProfile profile;
        private PointConfig config;

        public PointMenuView()
        {                            
            InitializeComponent();
            // Node captions come from a "displayName" aspect over MenuItem.DisplayName.
            treeView.NodeNameAspectOf<MenuItem>(new SmartModelFactory<string, MenuItem>(delegate(Model<MenuItem> m)
                                                                                           {
                                                                                               return m.Aspect<string>(
                                                                                                   "displayName",
                                                                                                   delegate(MenuItem o)
                                                                                                       {
                                                                                                           return
                                                                                                               o.
                                                                                                                   DisplayName;
                                                                                                       });
                                                                                           }
                                                    ));

            // Every node gets the image key "ico", one of the two keys set on imageList1.
            treeView.NodeImageNameAspectOf<MenuItem>(new SmartModelFactory<string, MenuItem>(delegate(Model<MenuItem> m)
                                                                                           {
                                                                                               return m.Aspect<string>(
                                                                                                   "imageName",
                                                                                                   delegate(MenuItem o)
                                                                                                       {
                                                                                                           return "ico";
                                                                                                       });
                                                                                           }
                                                    ));

            // Child nodes come from each item's Items list through an "items" list aspect.
            treeView.NodesAspectOf<MenuItem>(new ListModelFactory<MenuItem>(delegate(Model<MenuItem> m)
                                                                                           {
                                                                                               return m.ListAspect<MenuItem>(
                                                                                                   "items",
                                                                                                   delegate(MenuItem o)
                                                                                                       {
                                                                                                           return
                                                                                                               o.Items;
                                                                                                       });
                                                                                           }
                                                    ));

            // Only group and main-menu items accept new children; "is" also admits their
            // subclasses.
            treeView.CanNodeAddItemsPredicateOf<MenuItem>(delegate(MenuItem v){
                return v is GroupMenuItem || v is MainMenuItem;
            });

            treeView.IsNodeRemovablePredicateOf<MenuItem>(delegate(MenuItem v){
                // GroupMenuItem is matched by exact type, so its subclasses are not removable
                // through that test, while Provider999MenuItem and TitleItemMenuItem match with
                // "is".
                return v.GetType() == typeof(GroupMenuItem) || v is Provider999MenuItem || v is TitleItemMenuItem;
            });

            // Under a node whose exact type is Group100MenuItem the new child is a
            // Provider999MenuItem; under any other node it is a GroupMenuItem with a translated
            // default name. Both are built from the current PointMenu, so a model must be set
            // before anything is added.
            treeView.ItemsFactoryFor<MenuItem>(delegate(object group){
                if (group.GetType() == typeof(Group100MenuItem)) return new Provider999MenuItem((PointMenu)model.ValueObject);                
                GroupMenuItem new_item = new GroupMenuItem((PointMenu)model.ValueObject);
                new_item.Name = MultilingualSupport.MultilingualManager.Current.GetTranslationFor("Новая группа");
                return new_item;
            });

            // Provider items read "Id: name", so Id 12 with name "Water" shows as "12: Water"; all
            // other items show just the name.
            treeView.TextPrinter = new MVP.TextPrinters.PluggablePrinter<MenuItem>(delegate(MenuItem v){
                if (v is ProviderMenuItem)
                    return v.Id + ": " + v.DisplayName;
                else
                    return v.DisplayName;
            });
        }

        /// <summary>
        /// When true, each group editor made on selection is switched to simple mode.
        /// </summary>
        public bool GroupsSelectionMode { get; set; }
        
        public MenuItem GetSelectedItem()
        {
            // Before any selection selectedItem is null, so this call needs a node to be selected
            // first.
            return (MenuItem)selectedItem.ValueObject;
        }

        public void SetProfile(PointProfile aProfile)
        {
            profile = aProfile;
        }

        public void SetConfig(PointConfig aConfig)
        {
            config = aConfig;
        }

        /// <summary>
        /// config is read once here, so SetConfig has to come before the model is hooked up;
        /// setting it later does not reach the checkboxes.
        /// </summary>
        protected override void HookupModel()
        {
            base.HookupModel();

            WithModel<PointMenu>(delegate(Model<PointMenu> m)
                                     {
                                         // The tree's root is the menu's MainGroup, reached
                                         // through a "mainGroup" aspect.
                                         treeView.Model = m.Aspect<MenuItem>("mainGroup", delegate(PointMenu o)
                                                                                              {
                                                                                                  return o.MainGroup;
                                                                                              }
                                                        );
                                     }
                    );

            // A fresh holder wraps the config on each hookup; the checkbox setters write straight
            // into that PointConfig.
            ValueHolder<PointConfig> confModel = new ValueHolder<PointConfig>(config);
            showTitleScreenInput.Model = confModel.Aspect<bool>("showScreen", delegate(PointConfig o) {
               return o.ShowTitleScreen;
            }, delegate(PointConfig o, bool v) {
               o.ShowTitleScreen = v;
            });

            showAdsInput.Model = confModel.Aspect<bool>("showAds", delegate(PointConfig o) {
               return o.ShowAdvSecondScreen;
            }, delegate(PointConfig o, bool v) {
               o.ShowAdvSecondScreen = v;
            });
        }

        public override void UpdateInterface()
        {
            base.UpdateInterface();

            // After the base refresh, the title and main menu nodes are expanded so they show
            // open.
            WithModel<PointMenu>(delegate(Model<PointMenu> m)
                                     {
                                     		treeView.ExpandNodeWith(m.Value.MainGroup.TitleMenu);
                                     		treeView.ExpandNodeWith(m.Value.MainGroup.MainMenu);
                                     }
                    );

        }

        private void treeView_SelectionChanged(IModel selection)                               
        {
            // All three buttons are hidden first and shown again only by the checks below; when
            // the item is neither a group nor a provider item the method returns with them hidden
            // and the panel empty.
            upButton.Visible = false;
            downButton.Visible = false;
            addButton.Visible = false;
            selectedItem = selection;

            // The old editor is detached before it is cleared away, so it stops tracking the
            // previous item and can no longer call UpdateTree.
            if (paramsView != null)
            {
               paramsView.UnhookModel();
               if (paramsView is ProviderMenuItemView)
               {
                   ((ProviderMenuItemView) paramsView).GroupChanged -= UpdateTree;
               }
            }

            paramsPanel.Controls.Clear();

            // IsAssignableFrom matches GroupMenuItem and any subclass, so each kind of group gets
            // the group editor.
            if (typeof(GroupMenuItem).IsAssignableFrom(selection.ValueObject.GetType()))
            {
               GroupMenuItemView groupView = new GroupMenuItemView();
               // The profile is passed only when one was set; it is read on every selection, so
               // SetProfile may come at any time.
               if (profile != null)
               {
                  groupView.Profile = profile;
               }
               if (GroupsSelectionMode)
               {
                  groupView.SetSimpleMode();
               }
               paramsView = groupView;
            }
            else if (selection.ValueObject is ProviderMenuItem)
            {
               // The provider editor reports a move to another group through GroupChanged, which
               // UpdateTree mirrors in the tree.
               paramsView = new ProviderMenuItemView();
               ((ProviderMenuItemView) paramsView).GroupChanged += UpdateTree;
            }
            else
               return;

            // The three fixed top nodes, checked by exact type, get no move buttons; every other
            // group or provider item can move.
            if (selection.ValueObject.GetType() != typeof(MainMenuItem) && selection.ValueObject.GetType() != typeof(TitleMenuItem) && selection.ValueObject.GetType() != typeof(RootMenuItem))
            {
                upButton.Visible = true;
                downButton.Visible = true;

                // Groups other than title items may also get new children.
                addButton.Visible = (selection.ValueObject is GroupMenuItem && !(selection.ValueObject.GetType() == typeof(TitleItemMenuItem)));
            }

            // The main menu cannot move but does take new children, so add is switched on for it
            // as well.
            addButton.Visible |= selectedItem.ValueObject is MainMenuItem;
            paramsPanel.Controls.Add(paramsView);

            // The editor gets the selection as its model only after it is placed in the panel.
            paramsView.Model = selection;

        }               

        /// <summary>
        /// Only tree nodes change here: the item's node leaves its current parent and the target
        /// group's node is told an item was added.
        /// </summary>
        public void UpdateTree(MenuItem item, MenuItem group)
        {
           TreeNodeView node_item = treeView.GetNodeWithModelOf(item);
           TreeNodeView parentView = treeView.GetParentOfNodeWithModelOf(item);
           parentView.Remove(node_item);
        
           TreeNodeView node_group = treeView.GetNodeWithModelOf(group);
           node_group.ItemAdded();
        }

        /// <summary>
        /// A probe ProviderMenuItem carrying only the provider Id finds the matching menu item;
        /// without a match nothing is shown.
        /// </summary>
        public void ProviderAdded(Provider provider)
        {
           PointMenu menu = (PointMenu) Model.ValueObject;

           ProviderMenuItem likeItem = new ProviderMenuItem();
           likeItem.Id = provider.Id;
           MenuItem provider_item = menu.GetItemLike(likeItem);

           if (provider_item == null)
               return;

           ItemAdded(menu, provider_item);
        }

        /// <summary>
        /// If the parent group has no node yet, the call recurses so that the grandparent node adds
        /// the group first. Example: provider P in group G under main M, with G not shown:
        /// ItemAdded(G) notifies M's node, G's node now exists and is notified about P.
        /// </summary>
        private void ItemAdded(PointMenu menu, MenuItem item)
        {
           GroupMenuItem parentGroup = menu.GetParentOf(item);
           TreeNodeView groupNode = treeView.GetNodeWithModelOf(parentGroup);

           if (groupNode == null)
           {
              ItemAdded(menu, parentGroup);
              groupNode = treeView.GetNodeWithModelOf(parentGroup);
           }

           groupNode.ItemAdded();
        }

        /// <summary>
        /// Returns quietly when no menu item matches the Id or the item has no node in the tree.
        /// </summary>
        public void ProviderRemoved(Provider provider)
        {
           PointMenu menu = (PointMenu) Model.ValueObject;
           ProviderMenuItem likeItem = new ProviderMenuItem();
           likeItem.Id = provider.Id;
           MenuItem itemToRemove = menu.GetItemLike(likeItem);
           if (itemToRemove == null)
               return;

           TreeNodeView node = treeView.GetNodeWithModelOf(itemToRemove);
           
           if (node == null)
              return;

           treeView.GetParentOfNodeWithModelOf(itemToRemove).Remove(node);
        }

        /// <summary>
        /// The first child stays put; otherwise the node is removed and its model reinserted one
        /// place higher, so index 3 becomes 2.
        /// </summary>
        private void upButton_Click(object sender, EventArgs e)
        {
            object obj = selectedItem.ValueObject;

            TreeNodeView node = treeView.GetNodeWithModelOf(obj);
            TreeNodeView parentView = treeView.GetParentOfNodeWithModelOf(obj);

            int index = node.Node.Index;
            if (index == 0)
                return;

            parentView.RemoveChildWith(node.Node);
            parentView.InsertNode(index - 1, obj);
        }

        /// <summary>
        /// GetNodeCount(false) counts only direct children; with 4 children the item at index 3 is
        /// last and stays put.
        /// </summary>
        private void downButton_Click(object sender, EventArgs e)
        {
            object obj = selectedItem.ValueObject;

            TreeNodeView node = treeView.GetNodeWithModelOf(obj);
            TreeNodeView parentView = treeView.GetParentOfNodeWithModelOf(obj);

            int index = node.Node.Index;
            if (index == node.Node.Parent.GetNodeCount(false) - 1)
                return;

            parentView.RemoveChildWith(node.Node);
            parentView.InsertNode(index + 1, obj);
        }

        /// <summary>
        /// When no menu item matches the Id, the tree is asked to select null.
        /// </summary>
        public void SelectProvider(Provider provider)
        {
            PointMenu menu = (PointMenu)Model.ValueObject;

            ProviderMenuItem likeItem = new ProviderMenuItem();
            likeItem.Id = provider.Id;
            MenuItem provider_model = menu.GetItemLike(likeItem);

            treeView.SelectNodeWithModelOf(provider_model);
        }

        /// <summary>
        /// The new node's item comes from the factory set up in the constructor, which picks its
        /// type from the selected group.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            MenuItem selected = (MenuItem) selectedItem.ValueObject;

            treeView.GetNodeWithModelOf(selected).AddNewNode();
        }
    }
}
