/*
 * Dealer hierarchy filter over payment points. It is shown as "Точки", written under the "points"
 * tag, and selects PaymentPoint entities by their Id and Name properties.
 */
using System;

namespace Domain.Tasks
{
    [Serializable]
    public class PointsFilter : DealerHierarchyFilter
    {
        public override string DisplayName()
        {
            return "Точки";
        }

        public override string XmlTagName()
        {
            return "points";
        }

        public override Type EntityClass => typeof(PaymentPoint);
        public override string IdField => "Id";
        public override string NameField => "Name";
    }
}
