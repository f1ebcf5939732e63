using System;
using System.Collections.Generic;
using NMagritte.Helpers;
using NMagritte.Validation;
using NMagritte.Visitors;

namespace NMagritte.Descriptions
{
    /// <summary>
    /// Base of descriptions of simple values, which are typed in as text, parsed, printed and
    /// validated against the required flag and the added conditions.
    /// </summary>
    public abstract class PrimitiveAspectDescription<TEntity, TAspect> : AspectDescription<TEntity, TAspect>, IPrimitiveDescription
    {
        private List<IValueCondition> conditions = new List<IValueCondition>();

        public void AddCondition(IValueCondition condition)
        {
            conditions.Add(condition);
        }

        /// <summary>
        /// The comment is the message shown when the predicate rejects a value.
        /// </summary>
        public void AddCondition(Predicate<TAspect> predicate, string comment)
        {
            AddCondition(Satisfy.For(comment, predicate));
        }

        public virtual bool IsValueEmpty(object value)
        {
            return value == null;
        }

        public abstract object ParseValueFrom(string stringValue);

        /// <summary>
        /// An empty value prints as EmptyValueName; PrintFormat applies to formattable values.
        /// </summary>
        public string PrintValue(object value)
        {
            if (IsValueEmpty(value))
            {
                return EmptyValueName;
            }
            var formattable = value as IFormattable;
            if (PrintFormat != null && formattable != null)
            {
                // "RRR" in the descriptions' formats ("RRR HH:mm") is the date, printed as the tables print it: dd.MM.yy.
                return formattable.ToString(PrintFormat.Replace("RRR", "dd.MM.yy"), null);
            }
            return value.ToString();
        }

        /// <summary>
        /// Text that does not parse fails with BadStringFormat; parsed text is validated as a value.
        /// </summary>
        public ValidationState ValidateStringValue(string stringValue)
        {
            object value;
            try
            {
                value = ParseValueFrom(stringValue);
            }
            catch (FormatException)
            {
                return new ValidationFailure(new BadStringFormat());
            }
            catch (OverflowException)
            {
                return new ValidationFailure(new BadStringFormat());
            }
            return ValidateValue(value);
        }

        /// <summary>
        /// An empty value fails only when required and is not checked against the conditions;
        /// otherwise every condition that rejects the value becomes a cause of the failure.
        /// </summary>
        public ValidationState ValidateValue(object value)
        {
            if (IsValueEmpty(value))
            {
                return IsRequired ? new ValidationFailure(new ValueRequired()) : (ValidationState)new ValidationSuccess();
            }
            var failure = new ValidationFailure();
            conditions.ForEach(each =>
            {
                if (!each.IsValidValue(value))
                {
                    failure.Causes.Add(each);
                }
            });
            return failure.Causes.Count == 0 ? new ValidationSuccess() : (ValidationState)failure;
        }

        public override void Accept(IAspectVisitor visitor)
        {
            visitor.Visit(this);
        }

        public override IDescription Copy()
        {
            var copy = (PrimitiveAspectDescription<TEntity, TAspect>)base.Copy();
            copy.conditions = new List<IValueCondition>(conditions);
            return copy;
        }
    }
}
