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
        /// Without a Format the status id is returned; otherwise the value of the "key=value" pair
        /// whose key is the status id, e.g. "1=OK;2=ERR" gives "ERR" for status 2, or the status id
        /// when no pair has it.
        /// </summary>
        public override string GetValueFrom(Payment payment)
        {
            if (string.IsNullOrEmpty(Format))
            {
                return payment.Status.Id.ToString();
            }

            foreach (string pair in Format.Split(new[] {";"}, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] keyAndValue = pair.Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                if (keyAndValue[0] == payment.Status.Id.ToString()) return keyAndValue[1];
            }
            return payment.Status.Id.ToString();
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.Status = Domain.Payments.PaymentStatus.Success;
        }
    }
}
