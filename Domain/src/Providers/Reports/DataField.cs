/*
 * Abstract base for report columns. Each subclass turns a Payment into a string, can write sample
 * data into a test payment, and supplies a display label. The static factories list one instance
 * of every selectable kind, for data columns or, with the export-date field added, for name parts.
 */
using System;
using System.Collections.Generic;
using Domain.Core;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public abstract class DataField : PersistableEntity, IDataField
    {
        public abstract string DisplayName { get; }

        public abstract string GetValueFrom(Payment payment);

        public abstract void FillTestPayment(Payment payment);

        /// <summary>
        /// Returns a new list on each call. Every ProviderField adds a RequisitePaymentField bound
        /// to it, and a null list adds none.
        /// </summary>
        public static List<DataField> AllKindsWith(List<ProviderField> fields)
        {
            List<DataField> result = new List<DataField> {
                new PointIdPaymentField(),
                new PointExternalCodePaymentField(),
                new PointAccountPaymentField(),
                new ProviderNamePaymentField(),
                new InitialSessionPaymentField(),
                new ProcessingSessionPaymentField(),
                new CreationDatePaymentField(),
                new ProcessingDatePaymentField(),
                new AmountPaymentField(),
                new AmountAllPaymentField(),
                new ComissionPaymentField(),
                new ProviderBankRequisitePaymentField(),
                new FixedDataField(),
                new ParamsPaymentField(),
                new RequestSessionPaymentField(),
                new StatusPaymentField()
            };
            if (fields != null)
            {
                fields.
                    ConvertAll(each => new RequisitePaymentField { Field = each }).
                    ForEach(each => result.Add(each));
            }
            return result;
        }

        #region Virtual methods

        /// <summary>
        /// True unless overridden; ExportDateField returns false because its value depends on the
        /// time stamped during export.
        /// </summary>
        public virtual bool HasImmediateValue()
        {
            return true;
        }

        #endregion

        public static List<DataField> AllKindsForNameWith(List<ProviderField> fields)
        {
            List<DataField> result = AllKindsWith(fields);
            result.Add(new ExportDateField());
            return result;
        }

        protected DataField()
        {
        }
    }
}
