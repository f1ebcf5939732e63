/*
 * Report column for the end of the register's date range. It ignores the payment and prints the
 * current local time in Format, so the test payment needs no data.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class EndCreationDateTimePaymentField : DatePaymentField
    {
        public override string DisplayName
        {
            get { return "Конец диапазона дат документов, входящих в реестр"; }
        }

        public override string GetValueFrom(Payment payment)
        {
            return DateTime.Now.ToString(Format);
        }

        public override void FillTestPayment(Payment payment)
        {
            
        }
    }
}
