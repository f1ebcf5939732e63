/*
 * Amount field type. Its XML gets the regext type, an amount flag attribute and fixed mask, rule
 * and lunp elements, and only the amount flag is read back.
 */
using System;
using System.Xml;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Двойное числовое значение
	/// </summary>
	[Serializable]
	public class AmountFieldType : FieldType
	{
		public AmountFieldType():base()
		{
			// Defaults to showing the full amount.
			ShowAmountAll = true;
		}

		public bool ShowAmountAll { get; set; }

		#region FieldType implementation

		public override string DisplayName
		{
			get { return "Сумма"; }
		}

		public override string InnerName
		{
			get { return "regext"; }
		}

		protected override void BuildExtraNodesOn(XmlNode node)
		{
			var a = node.OwnerDocument.CreateAttribute("amount");
			a.Value = ShowAmountAll ? "1" : "0";
			node.Attributes.Append(a);
			node.AppendChild(node.OwnerDocument.CreateElement("mask")).InnerText = "{1}{2}{3}";
			// The C# literal puts doubled backslashes into the written text.
			node.AppendChild(node.OwnerDocument.CreateElement("rule")).InnerText = "^(\\\\d{1,6})(\\\\.)(\\\\d{1,2})$";
			node.AppendChild(node.OwnerDocument.CreateElement("lunp")).InnerText = "2";
		}

		public override void ReadFromXml(XmlNode xml)
		{
			// An absent attribute keeps the current value. Any value other than "1" sets false.
			if (xml.Attributes["amount"] != null)
			    ShowAmountAll = xml.Attributes["amount"].Value == "1";
		}

		#endregion


	}
}
