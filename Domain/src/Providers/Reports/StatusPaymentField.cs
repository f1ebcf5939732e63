using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class StatusPaymentField : FormattedDataField
    {
        public override string DisplayName
        {
            get { return "Статус платежа"; }
        }

        /// <summary>
        /// Without a Format the status id is returned; otherwise the value of the first "key=value"
        /// pair is returned whatever the status, e.g. "1=OK;2=ERR" gives "OK".
        /// </summary>
        public override string GetValueFrom(Payment payment)
        {
            if (string.IsNullOrEmpty(Format))
            {
                return payment.Status.Id.ToString();
            }

        	return Format.Split(new[] {";"}, StringSplitOptions.RemoveEmptyEntries)[0].Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.Status = Domain.Payments.PaymentStatus.Success;
        }
    }
}
