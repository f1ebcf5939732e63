/*
 * Field type with an input mask, written as a mask element under the masked type. When prefixes
 * are stripped, the option list inside the parentheses is replaced by asterisks.
 */
using System;
using System.Xml;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Маскированная информация
	/// </summary>
	[Serializable]
	public class MaskedFieldType : FieldType
	{
		public MaskedFieldType():base()
		{
			Mask = "";
		}

		#region Behaviour

			/// <summary>
			/// Маска ввода
			/// </summary>
			public string Mask { get; set; }

		#endregion

		#region Child & parent

			public override string DisplayName
			{
				get { return "Шаблон"; }
			}

			public override string InnerName
			{
				get { return "masked"; }
			}

			protected override void BuildExtraNodesOn(XmlNode node)
			{
			    // This routes to the two-argument overload, so the flag from FieldType.BuildXmlOn
			    // reaches the mask either way.
			    BuildExtraNodesOn(node, false);
			}

			protected override void BuildExtraNodesOn(XmlNode node, bool stripFieldsPrefixes = false)
			{
				node.AppendChild(node.OwnerDocument.CreateElement("mask")).InnerText = stripFieldsPrefixes ? stripFieldPrefixes(Mask) : Mask;
			}

			/// <summary>
			/// Only the first '(' and the first ')' are used. For example, "A(12;3456)B" splits
			/// into 12 and 3456; the longest part has 4 characters, which gives "A(****)B".
			/// </summary>
			public static string stripFieldPrefixes(string mask)
			{
				var from = mask.IndexOf('(');
				var to = mask.IndexOf(')');
				if (from == -1 || to == -1 || from > to)
					return mask; // нет опций в назначении платежа
				var fields = mask.Substring(from +1, to - from -1).Split(';');

				var max = 0;
				foreach (var each in fields)
				{
					var l = each.Length;
					if (max < l)
						max = l;
				}
				var nullString = new string('*', max);
				return mask.Substring(0, from + 1) + nullString + mask.Substring(to);
			}

			public override void ReadFromXml(XmlNode xml)
			{
				// An absent mask element leaves an empty mask.
				Mask = xml["mask"] == null ? "" : xml["mask"].InnerText;
			}

		#endregion

	}
}
