using NMagritte.BuildStrategies;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Visitors;

namespace NMagritte.Descriptions
{
    /// <summary>
    /// Base of descriptions whose value is another entity, loaded through the model loader when
    /// it is not loaded yet.
    /// </summary>
    public abstract class ReferenceDescription<TEntity, TAspect> : AspectDescription<TEntity, TAspect>, IReferenceDescription
    {
        public bool IsInverse { get; set; }

        /// <summary>
        /// Does nothing here; each kind of reference visits itself.
        /// </summary>
        public virtual void Accept(IReferenceAspectVisitor visitor)
        {
        }

        public override void Accept(IAspectVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Containers that need inlining, such as table rows and headers, show the referenced
        /// entity's own aspects in place.
        /// </summary>
        public override IBuildStrategy PreferredBuildStrategyOn(IViewContainer container)
        {
            return container.NeedsInlining()
                       ? new InlineBuildStrategy {Description = this}
                       : DefaultBuildStrategy();
        }

        /// <summary>
        /// Details of a reference are the aspects of the referenced entity.
        /// </summary>
        public override IBuildStrategy PreferredDetailsBuildStrategy()
        {
            return new InlineBuildStrategy {Description = this};
        }

        public override bool CheckAspectLoadedBy(IModelLoader loader, IModelAspect aspect)
        {
            return aspect.Value == null || loader.IsLoaded(aspect.Value);
        }

        public override void LoadAspectBy(IModelLoader loader, IModelAspect aspect)
        {
            loader.LoadReferenceAspect(aspect, this);
        }

        public override IDescription Copy()
        {
            var copy = (ReferenceDescription<TEntity, TAspect>)base.Copy();
            copy.IsInverse = IsInverse;
            return copy;
        }
    }
}
