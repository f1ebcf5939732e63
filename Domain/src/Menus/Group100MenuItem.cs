/*
 * Represents the fixed group with Id 100. GroupMenuItem.ReadItemsFrom builds one for a group
 * element whose id attribute is "100". It differs from a plain group only by its pinned Id, its
 * name key and the kind of child it creates, and it refuses removal and image changes.
 */
using System;
using MultilingualSupport;

namespace Domain.Menus
{
    [Serializable]
    public class Group100MenuItem : GroupMenuItem
    {
        public Group100MenuItem()
        {
            
        }

        public Group100MenuItem(PointMenu aMenu) : base(aMenu)
        {
        }

        public override int Id
        {
            get
            {
                return 100;
            }
            // Any assignment is discarded, so Id reads 100 whatever is set, including during XML
            // loading.
            set { }
        }

        #region overrides

        protected override string DefaultName
        {
            get { return MultilingualManager.Current.GetTranslationFor("Основные провайдеры"); }
        }

        public override MenuItem CreateNewItem()
        {
            return new Provider999MenuItem(menu);
        }

        public override bool IsRemovable()
        {
            return false;
        }

        public override bool AllowChangeImage
        {
            get { return false; }
        }

        #endregion
    }
}
