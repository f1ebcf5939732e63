/*
 * Plain text field type. It adds only the text type name to its XML node and reads nothing back.
 */
using System;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Текстовая информация
	/// </summary>
	[Serializable]
	public class TextFieldType : FieldType
	{
		public override string DisplayName
		{
			get { return "Текст"; }
		}

		public override string InnerName
		{
			get { return "text"; }
		}

		protected override void BuildExtraNodesOn(System.Xml.XmlNode node)
		{
		}

		public override void ReadFromXml(System.Xml.XmlNode xml)
		{
		}
	}
}
