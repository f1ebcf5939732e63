/*
 * Report column for the start of the register's date range; like the end column, it prints the
 * current local time in Format and ignores the payment.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class StartCreationDateTimePaymentField : DatePaymentField
    {
        public override string DisplayName
        {
            get { return "Начало диапазона дат документов, входящих в реестр"; }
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
