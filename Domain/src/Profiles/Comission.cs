using System;
using Domain.Core;
using System.Xml;
using System.Globalization;

namespace Domain.Profiles
{
    /// <summary>
    /// One commission tier. The sign of PrimitiveValue encodes the unit: negative means percent,
    /// zero or more means an absolute amount.
    /// </summary>
    [Serializable]
    public class Comission : PersistableEntity
    {
        public static Comission WithPercent(double value)
        {
            // WithPercent(5.2) stores -5.2, and Value gives 5.2 back.
            return new Comission { PrimitiveValue = -value };
        }

        public static Comission WithAmount(double value)
        {
            return new Comission { PrimitiveValue = value };
        }

        public Comission()
        {
            // Defaults to day 1 and minute 0, with no minimum amount.
            Dow = 1;
            TimeMinutes = 0;
            Amount = 0.0;
        }

        public virtual int Dow { get; set; }
        public virtual double Amount { get; set; }
        public virtual double PrimitiveValue { get; set; }
        public virtual int TimeMinutes { get; set; }

        public virtual ComissionUnit Unit
        {
            get
            {
                // If it is Absolute value we should call method ToString from AbsoluteComissionUnit class, 
                // that prints floating point in the following manner like 3.14
                // otherwise PercentComissionUnit class and print 5.2%
                if (PrimitiveValue >= 0.0)
                {
                    return new AbsoluteComissionUnit();
                }
                return new PercentComissionUnit();
            }
        }

        public virtual double Value
        {
            get { return Math.Abs(PrimitiveValue); }
        }

        public virtual void BuildXmlOn(XmlNode node)
        {
            XmlNode _partNode = node.AppendChild(node.OwnerDocument.CreateElement("part"));
            // An absolute 3.14 prints as "3.14" and a percent -5.2 as "5.2%"; min uses the invariant
            // culture's format.
            _partNode.Attributes.Append(node.OwnerDocument.CreateAttribute("value")).Value = Unit.PrintValue(PrimitiveValue);
            _partNode.Attributes.Append(node.OwnerDocument.CreateAttribute("min")).Value = Amount.ToString(CultureInfo.InvariantCulture);
            _partNode.Attributes.Append(node.OwnerDocument.CreateAttribute("time")).Value = TimeMinutes.ToString();
            _partNode.Attributes.Append(node.OwnerDocument.CreateAttribute("day")).Value = Dow.ToString();
        }
    }
}
