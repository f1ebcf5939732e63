/*
 * Base class for columns that have a Format setting; each subclass defines what Format means.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public abstract class FormattedDataField : DataField
    {
        public virtual string Format { get; set; }
    }
}
