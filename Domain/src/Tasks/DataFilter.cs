/*
 * Base for task data filters. Each filter is a list of integer ids tied to an entity type, saved
 * as an XML element named by XmlTagName with the ids as comma-separated text. A static constructor
 * registers one prototype of every concrete subclass in this assembly. ReadFromXml uses the
 * element name to pick a prototype, creates a fresh instance of the same type, and then reads the
 * ids into it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data.SqlClient;
using System.Reflection;

namespace Domain.Tasks
{
  [Serializable]
  public abstract class DataFilter
  {
    public static List<DataFilter> AllTypes = new List<DataFilter>();

    /// <summary>
    /// Every concrete subclass needs a public parameterless constructor; otherwise this static
    /// initialization throws and the DataFilter type becomes unusable.
    /// </summary>
    static DataFilter()
    {
      foreach (Type type in Assembly.GetAssembly(typeof(DataFilter)).GetTypes())
      {
        if (typeof(DataFilter).IsAssignableFrom(type) && !type.IsAbstract)
        {
          Object instance = type.GetConstructor(new Type[] { }).Invoke(new Object[] { });
          AllTypes.Add((DataFilter) instance);
        }
      }
    }

    public int[] Items { get; set; }

    public abstract string DisplayName();
    public abstract string XmlTagName();

    public abstract Type EntityClass
    {
      get;
    }

    public abstract string IdField
    {
      get;
    }

    public abstract string NameField
    {
      get;
    }
    
    public virtual string ExtraSql()
    {
      return ( "" );
    }
    
    public static DataFilter ReadFromXml(XmlNode xml)
    {
      DataFilter filter = CreateFromType(xml.Name);
      filter.ReadParamsFrom(xml);
      return filter;
    }

    public static DataFilter CreateFromType(string typeName)
    {
      // An unknown tag returns null. ReadFromXml calls ReadParamsFrom on that result directly, and
      // TaskType.ParseDataFilters catches the resulting exception for each node.
      DataFilter type = AllTypes.Find(delegate(DataFilter each) { return each.XmlTagName().Equals(typeName); });

      if ( type == null )
      {
        return ( null );
      }
      return ( type.CreateSameInstance () );
    }

    public DataFilter CreateSameInstance()
    {
      return ((DataFilter) GetType().GetConstructor(new Type[] { }).Invoke(new Object[] { }));
    }

    public abstract bool IsProviders();

    public bool IsEmpty()
    {
      return (Items == null || Items.Length == 0);
    }

    public void ReadParamsFrom(XmlNode node)
    {
      ParseItemsFromString(node.InnerText);
    }

    private void ParseItemsFromString(String itemsString)
    {
      // Empty entries are dropped, so "3,5," yields [3, 5]. A non-numeric entry makes int.Parse
      // throw.
      String[] strItems = itemsString.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);

      Items = new int[strItems.Length];

      for (int i = 0; i < strItems.Length; i++)
      {
        Items[i] = (int.Parse(strItems[i]));
      }
    }

    public void WriteXmlOn(XmlNode node)
    {
      XmlElement element = node.OwnerDocument.CreateElement(XmlTagName());
      XmlNode newNode = node.AppendChild(element);

      newNode.InnerText = (BuildItemsString());
    }

    private string BuildItemsString()
    {
      StringBuilder str = new StringBuilder();
      // [3, 5] becomes "3,5,"; parsing drops the trailing comma. Items must not be null here,
      // which TaskType ensures by writing only non-empty filters.
      foreach (int item in Items)
      {
        str.Append(item).Append(',');
      }
      return str.ToString();
    }
  }
}
