/*
 * Abstract description of a report format. It holds an ordered list of column wrappers for data
 * and a second list whose values are concatenated into each source's name. Subclasses decide what
 * kind of source CreateSource returns. The same wrappers fill test payments, and removing a
 * provider field strips its requisite columns from both lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Domain.Core;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public abstract class DataSourceFormat : PersistableEntity, IDataSourceFormat
    {
        public abstract string TypeName { get; }

        private List<IDataFieldWrapper> fields;
        private List<IDataFieldWrapper> nameParts;

        public abstract IDataSource CreateSource(string location, string name);

        /// <summary>
        /// Only the text format is listed.
        /// </summary>
        public static IList AllKinds()
        {
            return new ArrayList { 
                new TextDataSourceFormat()
            };
        }

        #region Virtual properties

        public virtual List<IDataFieldWrapper> Fields
        {
            get { return fields; }
            set { fields = value; }
        }

        /// <summary>
        /// The getter returns a copy and the setter stores a copy, so edits to the returned list
        /// never reach the format; Fields, by contrast, exposes the live list.
        /// </summary>
        public virtual IList<IDataFieldWrapper> FieldsList
        {
            get { return new List<IDataFieldWrapper>(fields); }
            set { fields = new List<IDataFieldWrapper>(value); }
        }

        public virtual List<IDataFieldWrapper> NameParts
        {
            get { return nameParts; }
            set { nameParts = value; }
        }

        /// <summary>
        /// Same copy-in, copy-out behaviour as FieldsList, applied to NameParts.
        /// </summary>
        public virtual IList<IDataFieldWrapper> NamePartsList
        {
            get { return new List<IDataFieldWrapper>(nameParts); }
            set { nameParts = new List<IDataFieldWrapper>(value); }
        }

        #endregion

        protected DataSourceFormat()
        {
            fields = new List<IDataFieldWrapper>();
            // By default each source is named by the payment's creation date in ddMMyyyy, so
            // payments are grouped into one source per creation day.
            nameParts = new List<IDataFieldWrapper> {
                new DataFieldWrapper {
                    Field = new CreationDatePaymentField {
                        Format = "ddMMyyyy"
                    }
                }
            };
        }

        #region Virtual methods

        public virtual void RemoveField(ProviderField field)
        {
            RemoveRequisiteFieldFromParams(field);
            RemoveRequisiteFieldFromNameBuilder(field);
        }

        protected virtual void RemoveRequisiteFieldFromParams(ProviderField field)
        {
            // FindAll builds a separate list, so removing from Fields inside ForEach leaves the
            // list being enumerated untouched. Each Remove drops the first equal wrapper.
            Fields.FindAll(
                    each => each.Field is RequisitePaymentField &&
                            ((RequisitePaymentField) each.Field).Field == field)
                .ForEach(each => Fields.Remove(each));
        }

        protected virtual void RemoveRequisiteFieldFromNameBuilder(ProviderField field)
        {
            NameParts.FindAll(
                    each => each.Field is RequisitePaymentField &&
                            ((RequisitePaymentField)each.Field).Field == field)
                .ForEach(each => NameParts.Remove(each));
        }

        public virtual Payment CreateTestPayment()
        {
            // A PaymentPoint is attached because fields such as PointIdPaymentField write
            // Point.Id.
            Payment result = new Payment {
                Point = new PaymentPoint()
            };
            // Data columns fill first and name parts second. A field present in both lists fills
            // twice; a RequisitePaymentField, for example, then adds two requisites.
            Fields.ForEach(each => each.FillTestPayment(result));
            NameParts.ForEach(each => each.FillTestPayment(result));
            return result;
        }

        public virtual string BuildSourceNameFor(Payment payment)
        {
            StringBuilder builder = new StringBuilder();
            // Name parts are joined with no separator, so with only the default part the name is
            // the eight-digit creation date.
            NameParts.ForEach(each => builder.Append(each.GetValueFrom(payment)));
            return builder.ToString();
        }

        public virtual List<string> GetValuesFrom(Payment payment)
        {
            return Fields.ConvertAll(
                new Converter<IDataFieldWrapper, string>(each => each.GetValueFrom(payment)));
        }

        public virtual IDataFieldWrapper GetExportDateField()
        {
            // Returns null when no name part wraps an ExportDateField.
            return NameParts.Find(each => each.Field is ExportDateField);
        }

        public virtual bool HasNumberPaymentField()
        {
            return Fields.Exists(each => each.Field is NumberPaymentField);
        }

        #endregion
    }
}
