using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Domain.Providers.FieldTypes
{
    /// <summary>
    /// Тип поля
    /// </summary>
	[Serializable]
	public abstract class FieldType
	{

		#region Abstract members

			/// <summary>
			/// Полное имя типа
			/// </summary>
			public abstract string DisplayName { get; }

			/// <summary>
			/// Внутреннее имя типа, прописываемое в xml
			/// </summary>
			public abstract string InnerName { get; }

			/// <summary>
			/// Добавляет характерные ноды к xml-узлу параметра транзакции
			/// </summary>
			protected abstract void BuildExtraNodesOn(XmlNode node);

			/// <summary>
			/// Читает xml-ноду и добавляет параметры локального объекта в зависимости от xml-ноды
			/// </summary>
			/// <param name="xml"></param>
			public abstract void ReadFromXml(XmlNode xml);

			/// <summary>
			/// Создает коллекцию, содержащую все типы
			/// </summary>
			/// <returns></returns>
			public static List<FieldType> CreateAll()
			{
				// Each call builds fresh instances with default settings, so changing one does not
				// affect later lists.
				return new List<FieldType>(){
					new IntFieldType(),
					new FloatFieldType(),
					new ListFieldType(),
					new TextFieldType(),
					new DateFieldType(),
					new MaskedFieldType(),
					new AmountFieldType(),
                    new CurrencyFieldType(),
				};
			}

		#endregion

		#region Other

		/// <summary>
		/// Добавляет Xml-ноды, содержащие информацию об объекте
		/// </summary>
		/// <param name="node"></param>
		public virtual void BuildXmlOn(XmlNode node, bool stripFieldsPrefixes = false)
		{
			// The "type" attribute holds InnerName, and several types share a name ("regext").
			var attr = node.OwnerDocument.CreateAttribute("type");
			attr.Value = InnerName;
			node.Attributes.Append(attr);
			// The two-argument overload lets MaskedFieldType use the prefix flag; the other types
			// ignore it and use the one-argument form.
			BuildExtraNodesOn(node, stripFieldsPrefixes);
		}

		protected virtual void BuildExtraNodesOn(XmlNode node, bool stripFieldsPrefixes)
		{
			BuildExtraNodesOn(node);
		}

		#endregion

	}
}
