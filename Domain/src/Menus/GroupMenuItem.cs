/*
 * A menu node that holds an ordered list of child items and walks that tree for search, removal,
 * copying and XML load and save. The children may be providers, title items or further groups.
 * Each tree operation handles its direct children first and then asks every child to do the same,
 * so a subclass that overrides these methods decides whether recursion continues below it. Loading
 * maps each child element to a concrete item type by tag and id, adds it to Items and lets it read
 * itself. Saving asks each child to write itself onto the same element.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Domain.Providers;
using MultilingualSupport;

namespace Domain.Menus
{
    [Serializable]
    public class GroupMenuItem : MenuItem
    {
        public GroupMenuItem()
        {
            
        }

        public GroupMenuItem(PointMenu aMenu) : base(aMenu)
        {
        }

        public string BackImageName { get; set; }
        public string Type { get; set;}

        #region overrides

        #region search and replacement

        public override void Remove(MenuItem item)
        {
            // Matching children are removed first, then each remaining child repeats the removal,
            // so a match is dropped at every depth.
            Items.RemoveAll(each => each.IsSameAs(item));
            Items.ForEach(each => each.Remove(item));
        }

        public override MenuItem Get(MenuItem item)
        {
            // Direct children are checked before any subtree, so a match at this level wins over a
            // deeper one, and the first match found is returned.
            MenuItem result = Items.Find(each => each.IsSameAs(item));
            if (result != null)
                return result;

            foreach (MenuItem each in Items)
            {
                result = each.Get(item);
                if (result != null)
                    return result;
            }

            return null;
        }


        public override void RemoveAllProviders()
        {
            // The exact type test keeps items of any type derived from ProviderMenuItem.
            Items.RemoveAll(each => each.GetType() == typeof(ProviderMenuItem));
            Items.ForEach(each => each.RemoveAllProviders());
        }

        public override void RemoveAllEmptyGroups()
        {
            // Only plain GroupMenuItem instances count, so empty derived groups such as
            // Group100MenuItem stay. Removal runs before recursion. If this group holds only group
            // A, and A holds only an empty group B, then A has one child and survives; B is
            // removed next, which leaves A empty until the next call.
            Items.RemoveAll(each => each.GetType() == typeof(GroupMenuItem) && each.Items.Count == 0);
            Items.ForEach(each => each.RemoveAllEmptyGroups());
        }

        public override GroupMenuItem GetParentOf(MenuItem menuItem)
        {
            // Unlike Get, this compares references rather than IsSameAs, so only the very instance
            // passed in is found.
            if (Items.Exists(each => each == menuItem))
                return this;

            GroupMenuItem result = null;
            // Find is used only to stop at the first child subtree that reports a parent; the
            // lambda stores that parent in result as a side effect.
            Items.Find(each => (result = each.GetParentOf(menuItem)) != null);
            return result;
        }

        public override void SetCorrectProviderNamesBy(Dictionary<int, Provider> providers)
        {
            Items.ForEach(each => each.SetCorrectProviderNamesBy(providers));
        }

        #endregion

        public override MenuItem Copy()
        {
            // The cast requires the base copy to already be a GroupMenuItem; the two group-only
            // properties are then copied across.
            var item = (GroupMenuItem) base.Copy();
            item.BackImageName = BackImageName;
            item.Type = Type;
            return item;
        }

        /// <summary>
        /// Lists direct subgroups first, then each one's descendants in turn. With children G1
        /// (holding G1a) and G2, the list is G1, G2, G1a.
        /// </summary>
        public List<GroupMenuItem> AllInnerGroups
        {
            get
            {
                var result = new List<GroupMenuItem>();
                List<GroupMenuItem> subGroups = Items.FindAll(each => each is GroupMenuItem).ConvertAll(each => each as GroupMenuItem);
                result.AddRange(subGroups);
                subGroups.ForEach(each => result.AddRange(each.AllInnerGroups));
                return result;
            }
        }

        /// <summary>
        /// Matches a child by IsSameAs, or anything inside a child at any depth; Contains below
        /// looks at direct children only.
        /// </summary>
        public override bool ContainsRecursively(MenuItem item)
        {
            return Items.Exists(each => each.IsSameAs(item) || each.ContainsRecursively(item));
        }

        public virtual bool Contains(MenuItem item)
        {
            return Items.Exists(each => each.IsSameAs(item));
        }
        #endregion


        #region template method implementation

        protected override string DefaultName
        {
            get { return MultilingualManager.Current.GetTranslationFor("Группа без имени"); }
        }

        protected override Image GetImage()
        {
            return menu.GetImageFor(this);
        }

        #endregion

        #region load/save part

        protected override void ReadItemsFrom(XmlNode element)
        {
            // Only element nodes become items; text, comments and other node kinds are skipped.
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node is XmlElement)
                {
                    MenuItem item;
                    switch (node.Name)
                    {
                        case "operator_id":
                            // A missing id attribute makes this line throw. Id "999" selects
                            // Provider999MenuItem, and any other value selects ProviderMenuItem.
                            item = (node.Attributes["id"].Value != "999") ? (MenuItem)new ProviderMenuItem(menu) : new Provider999MenuItem(menu);
                            break;

                        case "group":
                            // Id "100" selects Group100MenuItem, and any other value selects a
                            // plain group.
                            item = (node.Attributes["id"].Value != "100") ? (MenuItem)new GroupMenuItem(menu) : new Group100MenuItem(menu);
                            break;

                        case "item":
                            item = new TitleItemMenuItem(menu);
                            break;

                        default:
                            // Any other element name aborts the whole load with an exception.
                            throw new Exception("Unknown menu tag");
                    }

                    // The item joins Items before it reads itself, so if ReadFrom throws, a partly
                    // read item stays in the list.
                    Items.Add(item);
                    item.ReadFrom(node);
                }
            }
        }

        protected override void ReadBaseFrom(XmlNode element)
        {
            base.ReadBaseFrom(element);
            // A missing title or type attribute throws inside this block and is swallowed. A
            // missing title also skips reading image_bg and type. Only image_bg is optional on its
            // own, through its inner catch.
            try
            {
                Name = element.Attributes["title"].Value;
                try
                {
                    BackImageName = element.Attributes["image_bg"].Value;
                }catch{}
                Type = element.Attributes["type"].Value;
            }
            catch (Exception)
            {
            }
        }

        protected override void BuildItemsXmlOn(XmlNode element)
        {
            Items.ForEach(each => each.BuildXmlOn(element));
        }

        public override string XmlTag
        {
            get { return "group"; }
        }

        protected override string XmlNameTag
        {
            get { return "title"; }
        }

        public override bool AllowChangeImage
        {
            // Only a group that the owning menu reports as its main group may change its image.
            get { return menu.IsMainGroup(this); }
        }

        public override string SpecialName
        {
            // For example, Id 7 gives "gr7".
            get { return "gr" + Id; }
        }

        /// <summary>
        /// Collects provider items at any depth, in child order. Only items of exact type
        /// ProviderMenuItem are taken, and non-group items of other types are skipped.
        /// </summary>
        public List<ProviderMenuItem> ProviderItems
        {
            get
            {
                var result = new List<ProviderMenuItem>();
                Items.ForEach(each =>
                                  {
                                      if (each.GetType() == typeof (ProviderMenuItem))
                                          result.Add(each as ProviderMenuItem);
                                      else if (each is GroupMenuItem)
                                          result.AddRange(((GroupMenuItem)each).ProviderItems);
                                  });
                return result;
            }
        }

        protected override void BuildBaseXmlOn(XmlNode element)
        {
            // Base attributes are written first, then the two group-only attributes image_bg and
            // type, which ReadBaseFrom reads back.
            base.BuildBaseXmlOn(element);
            element.Attributes.Append(element.OwnerDocument.CreateAttribute("image_bg")).Value = BackImageName;
            element.Attributes.Append(element.OwnerDocument.CreateAttribute("type")).Value = Type;
        }

        #endregion


        public override MenuItem CreateNewItem()
        {
            // New groups get a fixed literal name rather than DefaultName.
            return new GroupMenuItem(menu){Name = "Новая группа"};
        }

        public override bool CanAddNewItems()
        {
            return true;
        }

        public override bool IsRemovable()
        {
            return true;
        }
    }
}
