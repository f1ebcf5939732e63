/*
 * Special provider menu entry with the fixed id 999 and a translated default name. The id setter
 * discards any value read from XML or copied. HasName returning false keeps the name out of saved
 * XML, and provider-name refresh leaves the name untouched. Unlike ordinary provider items, it can
 * be removed and its image changed.
 */
using System;
using System.Collections.Generic;

using MultilingualSupport;

using Domain.Providers;

namespace Domain.Menus
{
	[Serializable]
	public class Provider999MenuItem : ProviderMenuItem
	{
		public Provider999MenuItem()
		{
		}

		public Provider999MenuItem(PointMenu aMenu) : base(aMenu)
		{
		}

		public override int Id
		{
			get { return (999); }
			set { }
		}

    protected override string DefaultName
    {
      get { return (MultilingualManager.Current.GetTranslationFor("Автоопределение")); }
    }

		public override bool HasName()
		{
			return (false);
		}

    public override void SetCorrectProviderNamesBy(Dictionary<Int32, Provider> providers)
    {
      //do nothing;
    }

    public override bool IsRemovable()
    {
    	return ( true );
    }

    public override Boolean AllowChangeImage
		{
			get
			{
				return ( true );
			}
		}
  }
}
