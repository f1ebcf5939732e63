/*
 * The top group of the main menu, saved as a menu element with title, logo and back attributes
 * instead of the attributes an ordinary group writes. AddNewProvider places a provider under its
 * default group. It first looks that group up in this tree. Failing that, it copies the group and
 * its ancestor chain from another main menu through ImportGroup. As a last resort it falls back to
 * the default group, creating it when absent.
 */
using System;
using System.Xml;
using Domain.Providers;
using MultilingualSupport;

namespace Domain.Menus
{
    [Serializable]
    public class MainMenuItem : GroupMenuItem
    {
        public MainMenuItem()
        {
            
        }

        public MainMenuItem(PointMenu aMenu) : base(aMenu)
        {
        }

        public int DefaultRowsCount
        {
            get { return 1; }
        }

        #region template method implementation

        protected override string DefaultName
        {
            get
            {
                return MultilingualManager.Current.GetTranslationFor("Меню");
            }
        }

        public override bool AllowChangeImage
        {
            get { return true; }
        }

        #endregion

        #region load/save part

        protected override void ReadBaseFrom(XmlNode element)
        {
            // Base reading is not called here. Attributes are read in order and the first missing
            // one ends reading, so a missing logo also leaves BackImageName unset.
            try
            {
                Name = element.Attributes["title"].Value;
                ImageName = element.Attributes["logo"].Value;
                BackImageName = element.Attributes["back"].Value;
            }
            catch (Exception)
            {
            }
        }

        public override string XmlTag
        {
            get { return "menu"; }
        }

        public override string SpecialName
        {
            // This is the same value Group100MenuItem gets from "gr" plus its Id of 100.
            get { return "gr100"; }
        }

        protected override void BuildBaseXmlOn(XmlNode element)
        {
            BuildNameOn(element);
            element.Attributes.Append(element.OwnerDocument.CreateAttribute("logo")).Value = ImageName;
            element.Attributes.Append(element.OwnerDocument.CreateAttribute("back")).Value = BackImageName;
        }

        #endregion

        public void AddNewProvider(Provider provider, MainMenuItem defaultMenu)
        {
            var providerItem = new ProviderMenuItem(menu) {Id = provider.Id, Name = provider.Name, ImageName = provider.ImageName};
            // Get matches the default group by IsSameAs anywhere in this tree.
            MenuItem parent = Get(provider.DefaultGroup);
            if (defaultMenu != null && parent == null)
                parent = defaultMenu.ImportGroup(provider.DefaultGroup.Id, this);

            if (parent == null)
            {
                // A probe group carrying only the default group Id is used for the lookup.
                parent = Get(new GroupMenuItem {Id = PointMenu.DefaultGroupId}) ?? CreateNewItemsGroup();
            }

            // Only direct children of the chosen parent are checked, so a provider with the same
            // Id is not added twice there.
            if (parent.Items.Exists(each => each.Id == providerItem.Id))
                return;

            parent.Items.Add(providerItem);
        }

        /// <summary>
        /// Copies the group with groupId from this menu into destination under the matching parent,
        /// importing missing ancestors first by recursion. Suppose this menu holds A, which holds
        /// B, and destination holds neither. Importing B finds its parent A missing, imports A
        /// under destination itself, then adds a copy of B under the copy of A. Returns null when
        /// the group or its parent is not found here.
        /// </summary>
        private GroupMenuItem ImportGroup(int groupId, MainMenuItem destination)
        {
            MenuItem group = Get(new GroupMenuItem { Id = groupId });
            if (group == null)
                return null;

            GroupMenuItem parent = GetParentOf(group);
            if (parent == null)
                return null;


            MenuItem destinationParent;
            // A group directly under this main item goes directly under the destination main item.
            if (parent == this)
                destinationParent = destination;
            else
                destinationParent = destination.Get(parent);
            if (destinationParent == null)
                destinationParent = ImportGroup(parent.Id, destination);
            if (destinationParent == null)
                return null;

            MenuItem copy = group.Copy();
            copy.Menu = destination.Menu;
            destinationParent.Items.Add(copy);

            return (GroupMenuItem)copy;
        }

        private GroupMenuItem CreateNewItemsGroup()
        {
            // The new default group is appended at the top level of this main menu.
            GroupMenuItem newItem = menu.NewDefaultGroup();
            Items.Add(newItem);
            return newItem;
        }

        public override bool IsRemovable()
        {
            return false;
        }
    }
}
