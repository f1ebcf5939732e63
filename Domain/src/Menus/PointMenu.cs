/*
 * Persistable menu entity whose item tree is stored as XML text in Body. Parse turns Body into a
 * new RootMenuItem in MainGroup, and BuildBodyXml writes MainGroup back into Body, so tree edits
 * reach Body only after BuildBodyXml. Most tree operations delegate to MainGroup or its MainMenu
 * and need Parse, or an assigned MainGroup, first. Item images are resolved from the application's
 * startup folder: groups try the skin folder first, other items use a shared theme folder, and a
 * lazily loaded error image is the fallback.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using MultilingualSupport;

using Domain.Core;
using Domain.Providers;

namespace Domain.Menus
{
	[Serializable]
	public class PointMenu : PersistableEntity
	{
	  public const Int32 MenuStructureId = 0;

	  public PointMenu()
	  {
	    AccessType = (0);
	  }

	  public virtual String Name { get; set; }
	  public virtual String SkinName { get; set; }
	  public virtual String Body { get; set;  }
	  public virtual Int32 AccessType { get; set; }

	  public virtual RootMenuItem MainGroup { get; set; }

	  public virtual void RemoveProvider(Int32 id)
	  {
	    // A new ProviderMenuItem carrying only the id serves as the key that MainGroup.Remove
	    // matches against.
	    MainGroup.Remove(new ProviderMenuItem(this) {Id = id});
	  }

	  public virtual MenuItem GetItemLike(MenuItem item)
	  {
	    return (MainGroup.Get(item));
	  }

	  public virtual void AddProvider(Provider provider, MainMenuItem defaultMenu)
	  {
	    MainGroup.MainMenu.AddNewProvider(provider, defaultMenu);
	  }

	  public virtual void RemoveAllProviders()
	  {
	    MainGroup.MainMenu.RemoveAllProviders();
	  }

    public virtual void RemoveEmptyGroups()
    {
      MainGroup.RemoveAllEmptyGroups();
    }

    public virtual Image GetImageFor(GroupMenuItem anItem)
	  { 
      // For group images, a null name gives the error image. A file in the skin folder is used
      // when it exists; otherwise the shared theme folder is tried.
      if (anItem.ImageName == null)
      {
        return ( ErrorImage );
      }
      if (ExistsMenuImage(anItem.ImageName))
      {
        return (GetMenuImage(anItem.ImageName));
      }

      return (GetDefaultMenuImage(anItem.ImageName));
	  }

    public virtual Image GetImageFor(ProviderMenuItem anItem)
	  {
			return (GetDefaultMenuImage(anItem.ImageName));
	  }

    public virtual Image GetImageFor(TitleItemMenuItem item)
    {
      return (GetDefaultMenuImage ( item.ImageName ) );
    }

	  public virtual GroupMenuItem GetParentOf(MenuItem menuItem)
	  {
	    return ( MainGroup.GetParentOf ( menuItem ) );
	  }

    public static Int32 DefaultGroupId
    {
      get { return (106); }
    }

    public virtual GroupMenuItem NewDefaultGroup()
	  {
	    // Creates a group with the fixed DefaultGroupId, a translated name and a shared theme
	    // image. The group is not added to the tree here.
	    return ( new GroupMenuItem ( this ) { Id = DefaultGroupId, Name = MultilingualManager.Current.GetTranslationFor("Другие услуги"), ImageName = "sv_bg_misc.png" } );
	  }

	  public virtual Boolean Contains(MenuItem item)
	  {
	    return MainGroup.ContainsRecursively(item);
	  }

	  public virtual Boolean IsMainGroup(GroupMenuItem groupItem)
	  {
	    // Returns false rather than throwing while no tree has been parsed or assigned.
	    if (MainGroup == null) return false;
	    return (MainGroup.MainMenu.Contains(groupItem));
	  }

	  public virtual void Parse()
	  {
      XmlDocument bodyXml = new XmlDocument();
	    // Malformed Body makes LoadXml throw before MainGroup is replaced, so the previous tree
	    // stays in place.
	    bodyXml.LoadXml(Body);

	    MainGroup = new RootMenuItem(this);
	    MainGroup.ReadFrom(bodyXml.DocumentElement);
	  }

	  public virtual void BuildBodyXml()
	  {
      XmlDocument bodyXml = new XmlDocument();
			// The root item is appended under a fresh root element whose declaration names the
			// Windows-1251 encoding. The whole document text then replaces Body.
			bodyXml.LoadXml("<?xml version=\"1.0\" encoding=\"Windows-1251\"?><root></root>");

      MainGroup.BuildXmlOn(bodyXml.DocumentElement);
      Body = (bodyXml.OuterXml);
	  }
 
    public virtual List<ProviderMenuItem> ProviderItems
    {
      get { return (MainGroup.MainMenu.ProviderItems); }
    }

    static String themesDir = "interface\\thms";
    static String defaultThemeDir = themesDir;

    static String[] defaultThemeImageDirs = { defaultThemeDir + @"\op\" };

    static String changesDir = "changes";
    static String rootInterfaceDirOnTerminal = "interface\\thms";

    /// <summary>
    /// Cached error image together with the reentrancy flag used while loading it. Both are static
    /// and shared by all menus.
    /// </summary>
    static Image errorImage;
    static Boolean loadingErrorImage;

    protected virtual Image GetMenuImage(String imageName)
    {
      if (imageName == null)
      {
      	return ( ErrorImage );
      }
      String imageFilename = GetMenuImageFilename ( imageName ) ;
      if (File.Exists(imageFilename))
      {
        return ( ReadSafetyImageFromFile ( imageFilename ) );
      }
      return ( ErrorImage );
    }

    protected virtual Image ReadSafetyImageFromFile(String imagePath)
    {
      // Draws the loaded file into a new 24-bit bitmap with the same size and resolution, then
      // disposes the loaded image. The returned bitmap therefore no longer depends on the file.
      using ( Image image = Image.FromFile(imagePath))
      {
        Bitmap resolutionFix = new Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
				resolutionFix.SetResolution(
					image.HorizontalResolution, image.VerticalResolution);
        resolutionFix.MakeTransparent();

        // change resolution of image
        Graphics g = Graphics.FromImage(resolutionFix);
        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), new Rectangle(0, 0, image.Width, image.Height),
                          GraphicsUnit.Pixel);
        g.Dispose();
        return (resolutionFix);
      }
    }

    private static Image ErrorImage
    {
      get
      {
        // GetDefaultMenuImage falls back to ErrorImage when a file is missing, and the flag makes
        // that nested call return the still-null cache instead of recursing. If no_image.gif
        // cannot be loaded, the cache stays null, null is returned, and loading is retried on the
        // next access.
        if (errorImage == null && !loadingErrorImage)
        {
          loadingErrorImage = true;
          try
          {
            errorImage = GetDefaultMenuImage("no_image.gif");
          }
          catch
          {
          }
          finally
          {
            loadingErrorImage = false;
          }
        }
        return errorImage;
      }
    }

    private static Image GetDefaultMenuImage(String imageName)
    {
      if (imageName == null)
      {
        return (ErrorImage);
      }

      foreach ( String dir in defaultThemeImageDirs )
      {
        // With the single default directory this yields StartupPath\interface\thms\op\ followed by
        // the name, for example ...\interface\thms\op\sv_bg_misc.png. The first existing file
        // wins.
        String imagePath =
          Path.Combine ( Application.StartupPath, dir + imageName );

        if ( File.Exists ( imagePath ) )
        {
          return Image.FromFile ( imagePath );
        }
        
      }
      
      return (ErrorImage);
    }

    protected virtual Boolean ExistsMenuImage(String imageName)
    {
      return File.Exists(GetMenuImageFilename(imageName));
    }
    
    protected virtual string GetMenuImageFilename(String imageName)
    {
      return (Path.Combine(GetMenuImagesDir(), imageName));
    }

    protected virtual string GetMenuImagesDir()
    {
      // For a SkinName of "blue" this gives StartupPath\interface\thms\blue\i. A null SkinName
      // leaves an empty path segment.
      return (Application.StartupPath + "\\" + themesDir + "\\" + SkinName + "\\i");
    }
	}
}
