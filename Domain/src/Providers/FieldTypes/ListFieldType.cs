/*
 * Choice field type. Its items are written as item elements inside an enum child and read back
 * into Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Список выбора
	/// </summary>
	[Serializable]
	public class ListFieldType : FieldType
	{
		public ListFieldType():base()
		{
			Items = new List<ListItem>();
		}

		#region Behaviour

			public List<ListItem> Items { get; set; }

		#endregion

		#region Child & parent

			public override string DisplayName
			{
				get { return "Выбор"; }
			}

			public override string InnerName
			{
				get { return "enum"; }
			}

			protected override void BuildExtraNodesOn(XmlNode node)
			{
				// Each item is written as value attribute plus name text, so value 1 and name Cash
				// give <item value="1">Cash</item>.
				var enumNode = node.AppendChild(node.OwnerDocument.CreateElement("enum"));
				Items.ForEach(each =>
				{
                    var item = enumNode.AppendChild(enumNode.OwnerDocument.CreateElement("item"));
                    var val = item.OwnerDocument.CreateAttribute("value");
	                val.Value = each.Value;
					item.Attributes.Append(val);
					item.InnerText = each.Name;
				});
			}

			public override void ReadFromXml(XmlNode xml)
			{
				// Items are appended, not replaced, so reading twice into the same instance
				// duplicates them. A missing enum element or value attribute throws a
				// NullReferenceException.
				foreach (XmlNode itemNode in xml["enum"].ChildNodes)
				{
					Items.Add(new ListItem
					{
						Name = itemNode.InnerText,
						Value = itemNode.Attributes["value"].Value
					});
				}
			}

		#endregion

	}
}
