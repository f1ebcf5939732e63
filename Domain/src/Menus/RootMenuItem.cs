/*
 * The top of a menu tree, created with two children: a title screen and a main menu. It routes
 * search, removal, provider-name and clean-up calls to the main menu only, so the title screen
 * takes no part in them. XML reading picks both children out by their element names. Writing emits
 * the two children directly onto the given element without adding an element of its own.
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
    public class RootMenuItem : MenuItem
    {
        public RootMenuItem()
        {
            Items = new List<MenuItem> { new TitleMenuItem(), new MainMenuItem() };
        }

        public RootMenuItem(PointMenu aMenu) : base(aMenu)
        {
            Items = new List<MenuItem> { new TitleMenuItem(aMenu), new MainMenuItem(aMenu)};
        }

        /// <summary>
        /// Wraps an existing main menu; the title screen here is built without a PointMenu.
        /// </summary>
        public RootMenuItem(MainMenuItem mainMenu)
        {
            Items = new List<MenuItem> { new TitleMenuItem(), mainMenu };
        }

        #region template method implementation
        protected override string DefaultName
        {
            get { return MultilingualManager.Current.GetTranslationFor("Menu"); }
        }

        protected override Image GetImage()
        {
            return null;
        }

        #endregion

        public MainMenuItem MainMenu
        {
            // Found by type, so if Items holds no MainMenuItem this is null and every delegating
            // method below throws.
            get { return (MainMenuItem)Items.Find(each => each is MainMenuItem); }
        }

        public TitleMenuItem TitleMenu
        {
            // TitleMenuItem and MainMenuItem are separate subclasses of GroupMenuItem, so the two
            // lookups return different children.
            get { return (TitleMenuItem)Items.Find(each => each is TitleMenuItem); }
        }

        #region if operation currently executed on "root" item - execute it on MainMenu

        public override bool ContainsRecursively(MenuItem item)
        {
            return MainMenu.ContainsRecursively(item);
        }

        public override void Remove(MenuItem item)
        {
            MainMenu.Remove(item);
        }

        public override MenuItem Get(MenuItem item)
        {
            return MainMenu.Get(item);
        }

        public override GroupMenuItem GetParentOf(MenuItem menuItem)
        {
            return MainMenu.GetParentOf(menuItem);
        }

        public override void SetCorrectProviderNamesBy(Dictionary<int, Provider> providers)
        {
            MainMenu.SetCorrectProviderNamesBy(providers);
        }

        #endregion


        #region unsupported operations

        public override MenuItem CreateNewItem()
        {
            return null;
        }

        public override bool CanAddNewItems()
        {
            return false;
        }

        public override bool IsRemovable()
        {
            return false;
        }

        #endregion


        protected override void ReadItemsFrom(XmlNode element)
        {
            // Children are located by element name, so their order in the XML does not matter. The
            // title screen element is optional, while a missing menu element passes null to
            // ReadFrom.
            var titleElement = element[TitleMenu.XmlTag];
            if (titleElement != null)
                TitleMenu.ReadFrom(titleElement);

            MainMenu.ReadFrom(element[MainMenu.XmlTag]);
        }

        /// <summary>
        /// Left empty, so the root reads no attributes of its own.
        /// </summary>
        protected override void ReadBaseFrom(XmlNode element)
        {
        }

        public override string XmlTag
        {
            get { return "root"; }
        }

        protected override string XmlNameTag
        {
            get { return null; }
        }

        public override bool AllowChangeImage
        {
            get { return false; }
        }

        public override string SpecialName
        {
            get { return "root"; }
        }

        protected override void BuildItemsXmlOn(XmlNode element)
        {
            //не обрабатывается потомками. Обрабатывается конкретным значением!!!
        }

        protected override void BuildBaseXmlOn(XmlNode element)
        {
            //не обрабатывается потомками. Обрабатывается конкретным значением!!!
        }

        /// <summary>
        /// Replaces the whole write: the title screen first, then the main menu, both appended to
        /// the element passed in.
        /// </summary>
        public override void BuildXmlOn(XmlNode element)
        {
            TitleMenu.BuildXmlOn(element);
            MainMenu.BuildXmlOn(element);
        }

        public override void RemoveAllProviders()
        {
            MainMenu.RemoveAllProviders();
        }

        public override void RemoveAllEmptyGroups()
        {
            MainMenu.RemoveAllEmptyGroups();
        }
    }
}
