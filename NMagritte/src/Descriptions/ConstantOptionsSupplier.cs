/*
 * Supplies selectable options from a delegate that is called anew on every read of Options,
 * ignoring the model context and manager. By default it yields an empty list.
 */
using System.Collections;

namespace NMagritte.Descriptions
{
    using System.Collections.Generic;
    using NMagritte.Observables;

    public delegate ICollection OptionsFactoryDelegate<TAspect>();

    public class ConstantOptionsSupplier<TAspect> : IOptionsSupplier
    {
        public ConstantOptionsSupplier()
        {
            OptionsFactory = () => new List<TAspect>();
        }

        public IListAspect GetOptionsIn(IModelContext context, IModelManager manager)
        {
            // Each call wraps a freshly produced collection in a new ListHolder.
            return new ListHolder(Options);
        }

        public OptionsFactoryDelegate<TAspect> OptionsFactory { get; set; }

        public ICollection Options
        {
            get
            {
                return OptionsFactory();
            }
        }
    }
}
