/*
 * A to-many relation description whose details are shown as a table. CreateNewInstance returns
 * this same subclass, so instances made through it keep the table details.
 */
using System.Collections.Generic;
using NMagritte.BuildStrategies;

namespace NMagritte.Descriptions
{
    public class RestrictedRelationDescription<TEntity, TAspect> : ToManyRelationDescription<TEntity, TAspect>,
        IRestrictedRelationDescription
    {
        public override AspectDescription<TEntity, ICollection<TAspect>> CreateNewInstance()
        {
            return new RestrictedRelationDescription<TEntity, TAspect>();
        }

        public override IBuildStrategy PreferredDetailsBuildStrategy()
        {
            return new TableBuildStrategy { Description = this };
        }
    }
}
