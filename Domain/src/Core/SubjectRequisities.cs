using System;
using System.Collections.Generic;

namespace Domain.Core
{
    /// <summary>
    /// Сущность, относящаяся к какому-либо субъекту и хранящая его реквизиты
    /// </summary>
    [Serializable] 
    public class SubjectRequisities : PersistableEntity
    {
        private List<ParameterValue> values;
        private ParamsFormat format;

        #region Behaviour

        /// <summary>
        /// Формат всех параметров, доступных для модуля. Не персистентное поле
        /// </summary>
        public virtual ParamsFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// Значения параметров
        /// </summary>
        public virtual string ValuesString { get; set; }

        /// <summary>
        /// Данные о заполнении параметров. Ленивая конвертация
        /// </summary>
        public virtual List<ParameterValue> Values
        {
            get
            {
                // Parsed on first read from ValuesString through Format, so Format must be set
                // before that.
                if (values == null)
                    values = Format.ReadParamsFrom(ValuesString);
                return values;
            }
            set { values = value; }
        }

        #endregion

        #region Child & parent

            /// <summary>
            /// Получает значение по имени параметра
            /// </summary>
            /// <param name="paramName"></param>
            /// <returns></returns>
            public virtual string GetValue(string paramName)
            {
                var param = Values.Find(each => each.Description.Name == paramName);
                if (param == null)
                    return "";
                return param.Content;
            }

        /// <summary>
        /// Сбрасывает значения параметров в состояние по умолчанию
        /// </summary>
        public virtual void ResetValues()
            {
                ValuesString = null;
                // Parsing null falls into the catch, so the list becomes the format defaults only.
                values = Format.ReadParamsFrom(ValuesString);
            }

        /// <summary>
        /// Корректирует содержимое параметров к имеющемся формату
        /// </summary>
        public virtual void CorrectValues()
        {
            // Keeps the old list before the reset so that matching names keep their content.
            var oldValues = Values;
            ResetValues();
            Values.ForEach(each =>
            {
                // Matches by name; parameters the format no longer has are dropped.
                var contained = oldValues.Find(old => old.Description.Name == each.Description.Name);
                if (contained != null)
                    each.Content = contained.Content;
            });
        }

        /// <summary>
        /// Необходим для синхронизации значений в объектах и в строке
        /// </summary>
            public virtual void BuildValuesString()
            {
                ValuesString = Format.BuildParamsString(Values);
            }

            /// <summary>
            /// Добавляет ноды, содержащие информацию об объекте
            /// </summary>
            /// <returns></returns>
            public virtual void BuildXmlOn(System.Xml.XmlNode xml)
            {
                Values.ForEach(each =>
                {
                    // The parameter name is used as an XPath and element name, so it must be a
                    // valid XML name.
                    var requisiteNode = xml.SelectSingleNode(each.Description.Name);
                    if (requisiteNode == null)
                        requisiteNode = xml.AppendChild(xml.OwnerDocument.CreateElement(each.Description.Name));
                    requisiteNode.InnerText = each.Content;
                });
            }

        #endregion

    }
}
