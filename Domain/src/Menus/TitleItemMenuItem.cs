/*
 * A leaf entry of the title screen, stored as an item element. It inherits from GroupMenuItem but
 * reads and writes no children. Its search, removal and clean-up overrides do nothing or return
 * null or false, which stops the tree walks at this item. Its attributes are id, title, name
 * visibility flag, image and target, and each is read independently, so any one may be absent.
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
    public class TitleItemMenuItem : GroupMenuItem
    {
        public bool Visible { get; set; }

        public TitleItemMenuItem()
        {
            // The name is hidden by default; only an sh_n attribute of "1" in the XML turns it on.
            IsNameVisible = false;
        }

        public TitleItemMenuItem(PointMenu aMenu) : base(aMenu)
        {
            IsNameVisible = false;
        }

        #region template method implementation

        protected override string DefaultName
        {
            get { return ""; }
        }

        protected override Image GetImage()
        {
            return menu.GetImageFor(this);
        }

        #endregion

        #region load/save part

        protected override void ReadItemsFrom(XmlNode element)
        {

        }

        protected override void ReadBaseFrom(XmlNode element)
        {
            // Each attribute has its own try, so a missing or non-numeric id leaves Id unchanged
            // without stopping the title, image and target reads.
            try
            {
                Id = int.Parse(element.Attributes["id"].Value);
            }
            catch
            {
            }
            try
            {
                Name = element.Attributes["title"].Value;
            }
            catch
            {
            }
            try
            {
                // The image comes from image_bg, and BuildBaseXmlOn writes it back under the same
                // name.
                ImageName = element.Attributes["image_bg"].Value;
            }
            catch
            {
            }
            try
            {
                Target = element.Attributes["target"].Value;
            }
            catch
            {
            }


            XmlAttribute attr = element.Attributes["sh_n"];
            // Any value other than "1" sets false, while an absent attribute keeps the current
            // value.
            if (attr != null)
                IsNameVisible = (attr.Value == "1");
        }

        protected override void BuildItemsXmlOn(XmlNode element)
        {
        }

        /// <summary>
        /// Writes all five attributes without calling the base write. The name goes under
        /// XmlNameTag, "title", which ReadBaseFrom reads back.
        /// </summary>
        protected override void BuildBaseXmlOn(XmlNode element)
        {
            //Id - optional (no refs)
            element.Attributes.Append(element.OwnerDocument.CreateAttribute("id")).Value = Id.ToString();
            element.Attributes.Append(element.OwnerDocument.CreateAttribute(XmlNameTag)).Value = Name;
            element.Attributes.Append(element.OwnerDocument.CreateAttribute("sh_n")).Value = IsNameVisible ? "1" : "0";
            element.Attributes.Append(element.OwnerDocument.CreateAttribute("image_bg")).Value = ImageName;
            element.Attributes.Append(element.OwnerDocument.CreateAttribute("target")).Value = Target;
        }

        #endregion

        #region overrides

        public override void RemoveAllProviders()
        {
        }

        public override void RemoveAllEmptyGroups()
        {
        }

        public override string XmlTag
        {
            get { return "item"; }
        }

        protected override string XmlNameTag
        {
            get { return "title"; }
        }

        public override bool AllowChangeImage
        {
            get { return false; }
        }

        public override string SpecialName
        {
            // For example, Id 3 gives "titleItem3".
            get { return "titleItem" + Id; }
        }

        public override bool ContainsRecursively(MenuItem item)
        {
            return false;
        }

        public override void Remove(MenuItem item)
        {
        }

        public override MenuItem Get(MenuItem item)
        {
            return null;
        }

        public override GroupMenuItem GetParentOf(MenuItem menuItem)
        {
            return null;
        }

        public override void SetCorrectProviderNamesBy(Dictionary<int, Provider> providers)
        {
        }

        #endregion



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
    }
}
