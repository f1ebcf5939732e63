/*
 * Persisted point kind, with two shared static instances: Terminal (Id 0), used as PaymentPoint's
 * default, and CashDesk (Id 1).
 */
using System;
using Domain.Core;

namespace Domain
{
    [Serializable]
    public class PointType : PersistableEntity
    {
        public static PointType Terminal = new PointType { Id = 0, Name = "Т" };
        public static PointType CashDesk = new PointType { Id = 1, Name = "К" };

        public virtual String Name { get; set; }
    }
}
