/*
 * Describes a reference to one entity, previewed by a simple reference view and visited as a
 * single option; Copy carries Option over with the other reference settings.
 */
using NMagritte.BuildStrategies;
using NMagritte.Visitors;

namespace NMagritte.Descriptions
{
    /// <summary>
    /// Describes a reference to one entity, shown by its name.
    /// </summary>
    public class SingleOptionDescription<TEntity, TAspect> : ReferenceDescription<TEntity, TAspect>, ISingleOptionDescription
    {
        public object Option { get; set; }

        public override AspectDescription<TEntity, TAspect> CreateNewInstance()
        {
            return new SingleOptionDescription<TEntity, TAspect>();
        }

        public override IBuildStrategy DefaultBuildStrategy()
        {
            return new SimpleReferencePreviewBuildStrategy {Description = this};
        }

        /// <summary>
        /// Replaces the empty reference Accept, so reference visitors get this description as a
        /// single option.
        /// </summary>
        public override void Accept(IReferenceAspectVisitor visitor)
        {
            visitor.Visit(this);
        }

        public override IDescription Copy()
        {
            // The cast holds because base.Copy builds the copy through CreateNewInstance; Option
            // is assigned, so both descriptions refer to the same object.
            var copy = (SingleOptionDescription<TEntity, TAspect>)base.Copy();
            copy.Option = Option;
            return copy;
        }
    }
}
