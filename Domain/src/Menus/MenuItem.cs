/*
 * Abstract base for nodes of a point menu tree. Each item holds an id, an optional name with a
 * per-type default, an image name, visibility and enablement flags, and a list of child items.
 * Subclasses supply tree navigation (Get, Remove, GetParentOf, ContainsRecursively), image lookup
 * and XML tag names. This base drives serialization as a template: ReadFrom reads the shared
 * attributes and then the children, and BuildXmlOn appends an element, writes the shared
 * attributes and then the children. Parent lookup and preferred image size go through the owning
 * PointMenu, so Menu must be set before they are used.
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
	public abstract class MenuItem
	{
		/// <summary>
		/// Copy creates instances through reflection, so each concrete subclass needs a public
		/// parameterless constructor. Menu stays null until it is assigned.
		/// </summary>
		protected MenuItem()
		{
      Items = new List<MenuItem>();
			IsNameVisible = true;
      IsEnabled = true;
      IsVisible = true;
		}

		protected MenuItem(PointMenu aMenu)
		{
      menu = aMenu;
			Items = new List<MenuItem>();
			IsNameVisible = true;
      IsEnabled = true;
      IsVisible = true;
		}

		public virtual Int32 Id { get; set; }
    public virtual Boolean IsVisible { get; set; }

    public virtual string DisplayName
		{
			get { return LocalizationHelper.LocalizeString(Name); }
		}

		public virtual string Name
		{
			// A null or empty stored name falls back to the subclass default, so the getter never
			// returns an empty name. The raw field, not this fallback, is what BuildNameOn saves
			// and Copy copies.
			get { return String.IsNullOrEmpty(name) ? DefaultName : name; }
			set { name = value; }
		}
		
		protected abstract string DefaultName { get; }

		public Boolean IsNameVisible { get; set; }
		public Boolean IsEnabled { get; set; }
		
    public PointMenu Menu
		{
			get { return menu; }
			set { menu = value; }
		}

		public virtual string ImageName { get; set; }
		public List<MenuItem> Items { get; set; }
		public virtual string Target { get; set; }

    public GroupMenuItem Parent
    {
      get { return (Menu.GetParentOf ( this ) ); }
      // Detaches the item from its current parent, found through the menu, then appends it to the
      // end of the new group's Items. The item must already have a parent in Menu.
      set 
      { Menu.GetParentOf(this).Remove(this); value.Items.Add(this); }
    }
    
    public Image Image
		{
			get { return (GetImage()); }
			set
			{ image = value; }
		}

    public Size PreferedImageSize
    {
      get
      {
        // Items under one group share one image size. The first sibling (possibly this item) with
        // a non-empty ImageName sets it. An item with no parent, or with no such sibling, uses its
        // own image size.
        GroupMenuItem parent = (Menu.GetParentOf ( this ) );
        if (parent == null) return Image.Size;
        MenuItem itemWithImage = parent.Items.Find ( delegate(MenuItem each) 
        {

          return each.HasImage();
        } );
        return (itemWithImage == null? Image.Size:itemWithImage.Image.Size);
      }
    }

    protected abstract Image GetImage();

    private string name;
    private Image image;
    protected PointMenu menu;

		public virtual Boolean IsSameAs(MenuItem item)
		{
			// Matches when this item's runtime type equals or derives from the other item's type
			// and the ids agree. For example, a Provider999MenuItem matches a ProviderMenuItem
			// with id 999, but a ProviderMenuItem does not match a Provider999MenuItem.
			return (item.GetType().IsAssignableFrom(GetType()) && Id == item.Id);
		}

		public Boolean HasImage()
		{
			return (ImageName != null && ImageName != "");
		}

		public abstract Boolean ContainsRecursively(MenuItem item);
		public abstract void Remove(MenuItem item);
		public abstract MenuItem Get(MenuItem item);

		public abstract GroupMenuItem GetParentOf(MenuItem menuItem);
		
    public abstract void SetCorrectProviderNamesBy(Dictionary<int, Provider> providers);
    public abstract MenuItem CreateNewItem();
    public abstract Boolean CanAddNewItems();

    public virtual Boolean HasName()
		{
			return true;
		}

    public abstract Boolean IsRemovable();

    public virtual void ReadFrom(XmlNode element)
		{
			ReadBaseFrom(element);
			ReadItemsFrom(element);
		}

		protected virtual void ReadBaseFrom(XmlNode element)
		{
			// The id and image attributes must be present, because their Value is read directly.
			// The remaining flags are optional and keep their constructor default of true when
			// absent. Any value other than "1" means false.
			Id = (Int32.Parse(element.Attributes["id"].Value));
      ImageName = element.Attributes["image"].Value;

      XmlAttribute showNameAttribute = (element.Attributes["sh_n"]);
			if (showNameAttribute != null)
			{
				IsNameVisible = (showNameAttribute.Value == "1");
			}

      XmlAttribute enableAttr = (element.Attributes["enable"]);
      if ( enableAttr != null )
      {
        IsEnabled = (enableAttr.Value == "1");
      }

      XmlAttribute visibleAttr = (element.Attributes["visible"]);
      if ( visibleAttr != null )
      {
        IsVisible = (visibleAttr.Value == "1");
      }

      XmlAttribute targetAttribute = (element.Attributes["target"]);
			if (targetAttribute != null)
			{
        Target = (targetAttribute.Value);
			}
		}

		public abstract string XmlTag { get; }
		protected abstract string XmlNameTag { get; }
		public abstract Boolean AllowChangeImage { get; }

		protected abstract void ReadItemsFrom(XmlNode element);

		public virtual void BuildXmlOn(XmlNode element)
		{
			XmlNode newElement = element.AppendChild(element.OwnerDocument.CreateElement(XmlTag));
			BuildBaseXmlOn(newElement);
			BuildItemsXmlOn(newElement);
		}

		protected virtual void BuildBaseXmlOn(XmlNode element)
		{
			// Flags are written as "1" or "0" to match ReadBaseFrom. The image name is written
			// under both the image and image_bg attributes, and target is written only when it is
			// set.
			element.Attributes.Append(element.OwnerDocument.CreateAttribute("id")).Value = Id.ToString();
			BuildNameOn(element);
			element.Attributes.Append(element.OwnerDocument.CreateAttribute("image")).Value = ImageName;
      element.Attributes.Append(element.OwnerDocument.CreateAttribute("image_bg")).Value = ImageName;
			element.Attributes.Append(element.OwnerDocument.CreateAttribute("sh_n")).Value = IsNameVisible ? "1" : "0";
      element.Attributes.Append(element.OwnerDocument.CreateAttribute("enable")).Value = IsEnabled ? "1" : "0";
      element.Attributes.Append(element.OwnerDocument.CreateAttribute("visible")).Value = IsVisible ? "1" : "0";

			if (Target != null)
			{
				element.Attributes.Append(element.OwnerDocument.CreateAttribute("target")).Value = Target;
			}
		}

		protected void BuildNameOn(XmlNode element)
		{
			if (HasName())
			{
				// Writes the stored field rather than Name, so the DefaultName fallback is not
				// persisted and still applies after a reload.
				element.Attributes.Append(element.OwnerDocument.CreateAttribute(XmlNameTag)).Value = name;
			}
		}

		protected abstract void BuildItemsXmlOn(XmlNode element);

    public virtual void SetNameVisibilityForAllItems(Boolean isVisible)
		{
      // Applies to all descendants but not to this item itself.
      Items.ForEach(delegate(MenuItem each)
							{

								each.IsNameVisible = (isVisible);
								each.SetNameVisibilityForAllItems(isVisible);
							});
		}

		public virtual void MakeAllItemsWithVisibleNames()
		{
			SetNameVisibilityForAllItems(true);
		}

		public virtual void MakeAllItemsWithInvisibleNames()
		{
			SetNameVisibilityForAllItems(false);
		}

		public Boolean IsAllItemsWithVisibleNames()
		{
			return !ExistItemWithInvisibleName();
		}

    private Boolean ExistItemWithInvisibleName()
    {
      // Searches descendants only, recursively. An item with a hidden name ends the search with
      // true; otherwise that item's own children are checked.
      return Items.Exists(delegate(MenuItem each)
															 {
                                 return each.IsNameVisible ? each.ExistItemWithInvisibleName() : true;
															 });
    }

    public virtual void SetEnablementForAllItems(Boolean isEnabled)
		{
      Items.ForEach(delegate(MenuItem each)
							{

								each.IsEnabled = (isEnabled);
								each.SetEnablementForAllItems(isEnabled);
							});
		}

		public void MakeAllItemsEnabled()
		{
			SetEnablementForAllItems(true);
		}

    public void MakeAllItemsDisabled()
    {
      SetEnablementForAllItems ( false );
    }

    public Boolean IsAllItemsEnabled()
    {
      return ( !ExistDisabledItem());
    }

    private Boolean ExistDisabledItem()
    {
      // Same descendant-only recursion as ExistItemWithInvisibleName, stopping at the first
      // disabled item.
      return Items.Exists(delegate(MenuItem each)
                                 {
                                   return each.IsEnabled ? each.ExistDisabledItem() : true;
                                 });
    }

    public virtual MenuItem Copy()
    {
      // Creates a bare instance through the runtime type's public parameterless constructor and
      // copies only the id, raw name and image name. Children, Menu, flags and Target are not
      // copied.
      MenuItem copy = (MenuItem)GetType ().GetConstructor(new Type[] {}).Invoke(new Object[] {});
      copy.Id = Id;
      copy.Name = name;
      copy.ImageName = ImageName;
			return copy;
    }

    public abstract void RemoveAllProviders();

    public abstract void RemoveAllEmptyGroups();

    public abstract string SpecialName { get; }
	}
}
