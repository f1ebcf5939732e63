/*
 * Strict amount field type. It writes an amount attribute from AmountType, which defaults to
 * "strong", and reads nothing back, so AmountType keeps its current value after ReadFromXml.
 */
using System;
using System.Xml;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Строгое двойное значение
	/// </summary>
	[Serializable]
	public class CurrencyFieldType : FieldType
	{
		public CurrencyFieldType():base()
		{
			AmountType = "strong";
		}

		#region FieldType implementation

		public override string DisplayName
		{
			get { return "Строгая сумма"; }
		}

		public virtual string AmountType { get; set; }

		public override string InnerName
		{
			get { return "currency"; }
		}

		protected override void BuildExtraNodesOn(XmlNode node)
		{
			// Unlike AmountFieldType, no mask or rule elements are written.
			var a = node.OwnerDocument.CreateAttribute("amount");
			a.Value = AmountType;
			node.Attributes.Append(a);
		}

		public override void ReadFromXml(XmlNode xml)
		{

		}

		#endregion

	}
}
