/*
 * Describes a reference aspect whose value is picked from a list of options. Options come from an
 * IOptionsSupplier, by default a constant empty list. Setting OptionsFactory swaps in a
 * ConstantOptionsSupplier built around that delegate. Two values are matched by comparing the keys
 * that SimilarityIdentifier extracts from them.
 */
using System;
using NMagritte.BuildStrategies;
using NMagritte.Observables;

namespace NMagritte.Descriptions
{
    public delegate object SimilarityDelegate<T>(T value);

    /// <typeparam name="TEntity">Base entity for the reference</typeparam>
    /// <typeparam name="TAspect">Reference type (it is superclass of selectable values)</typeparam>
    public class MultipleOptionDescription<TEntity, TAspect> : ReferenceDescription<TEntity, TAspect>, IMultipleOptionDescription
    {
        public MultipleOptionDescription()
        {
            // The default key is the value itself, so values compare with their own Equals.
            SimilarityIdentifier = o => o;
            OptionsSupplier = new ConstantOptionsSupplier<TAspect>();
        }

        public SimilarityDelegate<TAspect> SimilarityIdentifier { get; set; }

        public IOptionsSupplier OptionsSupplier { get; set; }

        public OptionsFactoryDelegate<TAspect> OptionsFactory
        {
            set
            {
                // A write-only shortcut. It replaces whatever supplier was set before, including a
                // ContextOptionsSupplier.
                OptionsSupplier = new ConstantOptionsSupplier<TAspect> { OptionsFactory = value };
            }
        }

        public bool CompareValues(object value1, object value2)
        {
            // For example, with SimilarityIdentifier = x => x.Id, two distinct objects that both
            // have Id 5 compare equal. A null key for value1 throws NullReferenceException.
            return SimilarityIdentifier((TAspect)value1).Equals(SimilarityIdentifier((TAspect)value2));
        }

        public IListAspect GetOptionsIn(IModelContext context, IModelManager manager)
        {
            return OptionsSupplier.GetOptionsIn(context, manager);
        }

        public override IDescription Copy()
        {
            var copy = (MultipleOptionDescription<TEntity, TAspect>)base.Copy();
            // The copy shares the same supplier instance and the same key delegate.
            copy.OptionsSupplier = OptionsSupplier;
            copy.SimilarityIdentifier = SimilarityIdentifier;
            return copy;
        }

        public override AspectDescription<TEntity, TAspect> CreateNewInstance()
        {
            return new MultipleOptionDescription<TEntity, TAspect>();
        }

        public override IBuildStrategy DefaultBuildStrategy()
        {
            // Read-only aspects get a simple preview instead of an editable combo box.
            return IsReadOnly
                       ? new SimpleReferencePreviewBuildStrategy { Description = this }
                       : (IBuildStrategy)new ComboBoxBuildStrategy { Description = this };
        }

        public override void Accept(Visitors.IReferenceAspectVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
