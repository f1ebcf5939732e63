/*
 * Base class for date columns; Format defaults to day.month.year followed by
 * hours.minutes.seconds, all separated by dots.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public abstract class DatePaymentField : FormattedDataField
    {
        public DatePaymentField()
        {
            Format = "dd.MM.yyyy HH.mm.ss";
        }
    }
}
