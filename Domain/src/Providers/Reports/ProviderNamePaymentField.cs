/*
 * Report column with the payment provider's name. The test fill replaces the provider with a new
 * one named "test provider", which has the constructor's defaults for everything else.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class ProviderNamePaymentField : DataField
    {
        public override string DisplayName
        {
            get { return "Имя провайдера"; }
        }

        public override string GetValueFrom(Payment payment)
        {
            return payment.Provider.Name;
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.Provider = new Provider {Name = "test provider"};
        }
    }
}
