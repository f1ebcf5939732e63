using System;
using System.Collections.Generic;

namespace NMagritte.Descriptions
{
    /// <summary>
    /// Keeps descriptions and the mutators that adjust them; Default holds every description
    /// registered through Aspect.Of, and builders take copies of its list.
    /// </summary>
    public class DescriptionsManager : IDescriptionsManager
    {
        public static DescriptionsManager Default = new DescriptionsManager();

        public DescriptionsManager()
        {
            Descriptions = new List<IDescription>();
            Mutators = new List<IDescriptionMutator>();
        }

        public List<IDescription> Descriptions { get; set; }

        public List<IDescriptionMutator> Mutators { get; set; }

        public void Add(IDescription aDescription)
        {
            Descriptions.Add(aDescription);
        }

        /// <summary>
        /// Throws DescriptionAbsentException when TEntity has no aspect of that name.
        /// </summary>
        public IDescription GetDescriptionOf<TEntity>(string aspectName)
        {
            var result = Descriptions.Find(each => each.IsAbout<TEntity>() && each.Name == aspectName);
            if (result == null)
            {
                throw new DescriptionAbsentException(typeof(TEntity), aspectName);
            }
            return result;
        }

        /// <summary>
        /// Returns null when the entity has no name description, as GetIdentityOf does for the
        /// identity.
        /// </summary>
        public IDescription GetNameDescriptionOf(Type entityClass)
        {
            return Descriptions.Find(each => each.IsNameOf(entityClass));
        }

        public IDescription GetIdentityOf(Type entityClass)
        {
            return Descriptions.Find(each => each.IsIdentityOf(entityClass));
        }

        public void FilterDescriptionsBy(List<IDescription> descriptionsList)
        {
            Descriptions.RemoveAll(each => !descriptionsList.Contains(each));
        }

        public void Mutate(IDescription aDescription, Action<IDescription> aMutatorAction)
        {
            Mutators.Add(DescriptionMutator.For(aDescription, aMutatorAction));
        }

        public void Mutate<TEntity>(Action<IDescription> aMutatorAction)
        {
            Mutators.Add(DescriptionMutator.Of<TEntity>(aMutatorAction));
        }

        public void Mutate(Type entityClass, Action<IDescription> aMutatorAction)
        {
            Mutators.Add(DescriptionMutator.Of(entityClass, aMutatorAction));
        }

        public bool IsEntityHasAspects(Type entityClass)
        {
            return Descriptions.Exists(each => each.IsAbout(entityClass));
        }

        /// <summary>
        /// The filter sees the registered description itself; the action gets a copy changed by
        /// the matching mutators, or the registered one when no mutator matches.
        /// </summary>
        public void ForEachDescriptionOf(Type entityClass, IDescriptionsFilter filter, Action<IDescription> action)
        {
            Descriptions.FindAll(each => each.IsAbout(entityClass) && filter.SatisfyFor(each))
                .ForEach(each => action(Mutated(each)));
        }

        public List<IDescription> GetDescriptionsOf(Type entityClass)
        {
            return Descriptions.FindAll(each => each.IsAbout(entityClass));
        }

        private IDescription Mutated(IDescription aDescription)
        {
            var mutators = Mutators.FindAll(each => each.IsFor(aDescription));
            if (mutators.Count == 0)
            {
                return aDescription;
            }
            var copy = aDescription.Copy();
            mutators.ForEach(each => each.ExecuteOn(copy));
            return copy;
        }
    }
}
