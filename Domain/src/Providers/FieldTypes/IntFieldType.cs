/*
 * Integer field type whose digit limits are written as minlength and maxlength attributes under
 * the integer type and parsed back from them.
 */
using System;
using System.Xml;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Целочисленная информация
	/// </summary>
	[Serializable]
	public class IntFieldType : FieldType
	{
		public IntFieldType():base()
		{
			// Defaults allow 1 to 30 digits.
			MinDigitsCount = 1;
			MaxDigitsCount = 30;
		}

		#region Behaviour

			/// <summary>
			/// Минимальное значение
			/// </summary>
			public int MinDigitsCount { get; set; }

			/// <summary>
			/// Максимальное значение
			/// </summary>
			public int MaxDigitsCount { get; set; }

		#endregion

		#region Child & parent

			public override string DisplayName
			{
				get { return "Число"; }
			}

			public override string InnerName
			{
				get { return "integer"; }
			}

			protected override void BuildExtraNodesOn(XmlNode node)
			{
				var attr = node.OwnerDocument.CreateAttribute("minlength");
				attr.Value = MinDigitsCount.ToString();
				node.Attributes.Append(attr);

				attr = node.OwnerDocument.CreateAttribute("maxlength");
				attr.Value = MaxDigitsCount.ToString();
				node.Attributes.Append(attr);
			}

			/// <summary>
			/// Only attributes that are present are applied, so a missing one keeps the current
			/// limit. A present non-integer value makes int.Parse throw.
			/// </summary>
			public override void ReadFromXml(XmlNode xml)
			{
				var attr = xml.Attributes["minlength"];
				if (attr != null) { MinDigitsCount = int.Parse(attr.Value); }

				attr = xml.Attributes["maxlength"];
				if (attr != null) { MaxDigitsCount = int.Parse(attr.Value); }
			}

		#endregion

	}
}
