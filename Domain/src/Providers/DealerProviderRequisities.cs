/*
 * Pairs a dealer id with that dealer's own set of requisites, which the constructor creates so it
 * starts non-null.
 */
using System;
using Domain.Core;

namespace Domain.Providers
{
    [Serializable]
    public class DealerProviderRequisities
    {
        public DealerProviderRequisities()
        {
            Requisities = new SubjectRequisities();
        }

        public virtual int DealerId { get; set; }
        public virtual SubjectRequisities Requisities { get; set; }
    }
}
