/*
 * The title screen group, stored as a main_menu element. It reads only an optional title and
 * writes no attributes of its own. It keeps the inherited child handling, so its item elements
 * load as TitleItemMenuItem entries. New items cannot be added to it, and it cannot be removed.
 */
using System;
using System.Xml;
using MultilingualSupport;

namespace Domain.Menus
{
    [Serializable]
    public class TitleMenuItem : GroupMenuItem
    {
        public TitleMenuItem()
        {
            
        }

        public TitleMenuItem(PointMenu aMenu) : base(aMenu)
        {
        }

        #region template method implementation

        protected override string DefaultName
        {
            get { return MultilingualManager.Current.GetTranslationFor("Экран заголовка"); }
        }

        public override bool AllowChangeImage
        {
            get { return true; }
        }

        #endregion

        #region load/save part

        protected override void ReadBaseFrom(XmlNode element)
        {
            // Without a title attribute, Name is left as it was.
            if (element.Attributes["title"] != null)
                Name = element.Attributes["title"].Value;
        }

        public override string XmlTag
        {
            get { return "main_menu"; }
        }

        protected override void BuildBaseXmlOn(XmlNode element)
        {
            //Name - not saved
            //ImageName - not saved
        }

        #endregion



        public override bool IsRemovable()
        {
            return false;
        }

        public override bool CanAddNewItems()
        {
            return false;
        }
    }
}
