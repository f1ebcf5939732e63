/*
 * Name part for the time the report was generated. It formats the payment's ProcessingDateTime
 * with ddMMyyyyHHmmss unless Format is changed.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class ExportDateField : DataField
    {
        public ExportDateField()
        {
            Format = "ddMMyyyyHHmmss";
        }

        #region Virtual properties

        public virtual string Format { get; set; }

        #endregion

        #region Overrided properties

        public override string DisplayName
        {
            get { return "Время формирования отчета"; }
        }

        #endregion

        #region Overrided methods

        public override bool HasImmediateValue()
        {
            return false;
        }

        public override string GetValueFrom(Payment payment)
        {
            // ProcessingDateTime must be set, as DataExporter does before building names; Value
            // throws on an empty nullable.
            return payment.ProcessingDateTime.Value.ToString(Format);
        }

        /// <summary>
        /// Nothing to fill here, because the exporter stamps the time itself.
        /// </summary>
        public override void FillTestPayment(Payment payment)
        {
        }

        #endregion
    }
}
