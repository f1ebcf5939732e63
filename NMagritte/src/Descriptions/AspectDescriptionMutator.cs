/*
 * A mutator that applies its action only to the single aspect description it holds, matched by
 * IsSameAs rather than by reference.
 */
using System;

namespace NMagritte.Descriptions
{
    public class AspectDescriptionMutator : DescriptionMutator
    {
        public AspectDescriptionMutator(IDescription aDescription, Action<IDescription> anAction)
            : base(anAction)
        {
            Description = aDescription;
        }

        public IDescription Description { get; set; }


        public override bool IsFor(IDescription aDescription)
        {
            return Description.IsSameAs(aDescription);
        }
    }
}
