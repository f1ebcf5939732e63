/*
 * Gives as the report number the count of files directly inside export\otp, resolved against the
 * working directory. It returns "0" when that directory is missing, and it ignores the payment. It
 * adds nothing to test payments.
 */
using System.IO;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [System.Serializable]
    public class ReportNumberField : DataField
    {
        #region Overrided properties

        public override string DisplayName
        {
            get { return "Номер отчета"; }
        }

        #endregion

        #region Overrided methods

        public override string GetValueFrom(Payment payment)
        {
            string reportsDir = "export\\otp";
            if (!Directory.Exists(reportsDir))
            {
                return "0";
            }
            return Directory.GetFiles(reportsDir).Length.ToString();
        }

        public override void FillTestPayment(Payment payment)
        {
        }

        #endregion
    }
}
