/*
 * Fractional number field type. It writes minimum, maximum and decimal-digit attributes plus mask
 * and rule elements under the regext type, and parses those three attributes back.
 */
using System;
using System.Xml;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Дробное число
	/// </summary>
	[Serializable]
	public class FloatFieldType : FieldType
	{
		public FloatFieldType():base()
		{
			// Defaults are 0 to 1000 with two decimals. ReadFromXml keeps any default whose
			// attribute is absent.
			MinValue = 0;
			MaxValue = 1000;
			DecimalDigitsCount = 2;
		}

		#region Behaviour

			/// <summary>
			/// Минимальное значение
			/// </summary>
			public double MinValue { get; set; }

			/// <summary>
			/// Максимальное значение
			/// </summary>
			public double MaxValue { get; set; }

			/// <summary>
			/// Количество десятичных цифр после запятой
			/// </summary>
			public int DecimalDigitsCount { get; set; }

		#endregion

		#region Child & parent

			public override string DisplayName
			{
				get { return "Дробное число"; }
			}

			public override string InnerName
			{
				get { return "regext"; }
			}

			protected override void BuildExtraNodesOn(XmlNode node)
			{
				var attr = node.OwnerDocument.CreateAttribute("minvalue");
				// ToString here and double.Parse in ReadFromXml both use the current culture, so
				// the decimal separator written and read, such as 0,5 or 0.5, depends on the
				// machine's culture settings.
				attr.Value = MinValue.ToString();
				node.Attributes.Append(attr);

				attr = node.OwnerDocument.CreateAttribute("maxvalue");
				attr.Value = MaxValue.ToString();
				node.Attributes.Append(attr);

				attr = node.OwnerDocument.CreateAttribute("decimaldigits");
				attr.Value = DecimalDigitsCount.ToString();
				node.Attributes.Append(attr);

                node.AppendChild(node.OwnerDocument.CreateElement("mask")).InnerText = "{1}{2}{3}";
                // DecimalDigitsCount becomes the upper bound of the last group, so a count of 3
                // gives {1,3}, while the integer part stays at one to six digits.
                node.AppendChild(node.OwnerDocument.CreateElement("rule")).InnerText = "^(\\\\d{1,6})(\\\\.)(\\\\d{1," + DecimalDigitsCount + "})$";
			}

			public override void ReadFromXml(XmlNode xml)
			{
				var attr = xml.Attributes["minvalue"];
				// A present but non-numeric attribute makes Parse throw out of ReadFromXml.
				if (attr != null) { MinValue = double.Parse(attr.Value); }

				attr = xml.Attributes["maxvalue"];
				if (attr != null) { MaxValue = double.Parse(attr.Value); }

				attr = xml.Attributes["decimaldigits"];
				if (attr != null) { DecimalDigitsCount = int.Parse(attr.Value); }
			}

		#endregion

	}
}
