/*
 * A mutator that matches every description reporting, through IsAbout, that it concerns
 * EntityClass, and applies its action to each such description.
 */
using System;

namespace NMagritte.Descriptions
{
    public class ModelDescriptionMutator : DescriptionMutator
    {
        public ModelDescriptionMutator(Type entityClass, Action<IDescription> anAction)
            : base(anAction)
        {
            EntityClass = entityClass;
        }


        public Type EntityClass { get; set; }

        public override bool IsFor(IDescription aDescription)
        {
            return aDescription.IsAbout(EntityClass);
        }
    }
}
