/*
 * Report column that uses Format as the name of a bank requisite and reads that requisite from the
 * own requisites of the payment's processing; dealer entries are not consulted.
 */
using System;
using System.Collections.Generic;
using Domain.Payments;
using Domain.Core;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class ProviderBankRequisitePaymentField : FormattedDataField
    {
        public override string DisplayName
        {
            get { return "Банковский реквизит провайдера"; }
        }

        public override string GetValueFrom(Payment payment)
        {
            return payment.Processing.BankRequisities.GetValue(Format);
        }

        public override void FillTestPayment(Payment payment)
        {
            // Replaces the payment's processing with one whose own requisites hold a single value
            // named after the current Format, so the column has something to find under that name.
            payment.Processing = new Processing
            {
                BankRequisities = new ProviderBankRequisities
                {
                    OwnRequisities = new SubjectRequisities
                    {
                        Values = new List<ParameterValue>
                        {
                            new ParameterValue
                            {
                                Description = new ParameterDescription { Name = Format },
                                Content = "bankRequisiteValue"
                            }
                        }
                    }
                }
            };
        }
    }
}
