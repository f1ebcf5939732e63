/*
 * Leaf menu item for a single provider, saved as an operator_id element with a name attribute. It
 * has no children, so its tree queries return false or null, and removal, child reading and child
 * writing do nothing. Its image always comes from the menu's shared theme folder. Its name can be
 * refreshed from a provider dictionary keyed by id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

using MultilingualSupport;

using Domain.Providers;

namespace Domain.Menus
{
	[Serializable]
  public class ProviderMenuItem : MenuItem
	{
		public ProviderMenuItem()
		{
		}

		public ProviderMenuItem(PointMenu aMenu) : base(aMenu)
		{
		}

		protected override string DefaultName
    {
      get { return (MultilingualManager.Current.GetTranslationFor("Провайдер без имени")); }
    }
		

		public override string SpecialName
		{
			// For example, id 42 gives "op42".
			get { return ("op" + Id); }
		}

		protected override Image GetImage()
		{
			// The overload is chosen at compile time from the static type, so subclasses also get
			// the shared theme image lookup.
			return (menu.GetImageFor(this));
		}

		protected override void ReadItemsFrom(XmlNode element)
		{
			// does nothing by default
		}

		protected override void ReadBaseFrom(XmlNode element)
		{
			base.ReadBaseFrom(element);
      // The name attribute is optional. When it is missing, reading Value throws and the exception
      // is ignored, leaving the default name in effect.
      try
      {
        Name = (element.Attributes["name"].Value);
      }
      catch (Exception e) {}
		}

		protected override void BuildItemsXmlOn(XmlNode element)
		{
			// does nothing by default
		}

		public override void RemoveAllProviders()
		{
			
		}

		public override void RemoveAllEmptyGroups()
		{
			
		}

		public override string XmlTag
		{
			get { return ("operator_id"); }
		}

		protected override string XmlNameTag
		{
			get { return ("name"); }
		}

		public override Boolean AllowChangeImage
		{
			get { return false; }
		}

		public override Boolean ContainsRecursively(MenuItem item)
		{
			return false;
		}

		public override void Remove(MenuItem item)
		{
			// do nothing by default
		}

		public override MenuItem Get(MenuItem item)
		{
			return null;
		}

		public override GroupMenuItem GetParentOf(MenuItem menuItem)
		{
			return null;
		}

    public override void SetCorrectProviderNamesBy(Dictionary<Int32, Provider> providers)
    {
      Provider provider;

      // Items whose id is not in the dictionary keep their current name.
      if (providers.TryGetValue ( Id, out provider ) )
      {
        Name = ( provider.Name );        
      }
    }

    public override MenuItem CreateNewItem()
    {
    	return ( null );
    }

    public override bool CanAddNewItems()
    {
    	return ( false );
    }

    public override bool IsRemovable()
    {
			return ( false );
    }
  }
}
