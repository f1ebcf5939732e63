/*
 * Simple model that only stores a value; setting Value raises no ValueChanged event.
 */
using System;
using NMagritte.Validation;

namespace NMagritte.Observables
{
    public class ValueHolder : IModel
    {
        public ValueHolder(object value){Value = value;}

        public object Value { get; set; }

        public event Action<ValidationFailure> BadValueExists;

        public event Action ValueChanged;
    }
}
