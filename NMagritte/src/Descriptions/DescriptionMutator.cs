/*
 * Base for mutators that pair a test, IsFor, with an action run by ExecuteOn. The static factories
 * build either a mutator matching one aspect description or one matching any description about an
 * entity type.
 */
namespace NMagritte.Descriptions
{
    using System;

    public abstract class DescriptionMutator : IDescriptionMutator
    {
        #region IDescriptionMutator Members

        public Action<IDescription> Action { get; set; }

        public void ExecuteOn(IDescription aDescription)
        {
            // ExecuteOn does not check IsFor itself, so the action runs on whatever description it
            // is given.
            Action(aDescription);
        }

        public abstract bool IsFor(IDescription aDescription);

        #endregion

        public static AspectDescriptionMutator For(IDescription description, Action<IDescription> anAction)
        {
            return new AspectDescriptionMutator(description, anAction);
        }

        public static ModelDescriptionMutator Of<TEntity>(Action<IDescription> action)
        {
            return new ModelDescriptionMutator(typeof(TEntity), action);
        }

        public static ModelDescriptionMutator Of(Type entityClass, Action<IDescription> action)
        {
            return new ModelDescriptionMutator(entityClass, action);
        }

        public DescriptionMutator(Action<IDescription> anAction)
        {
            Action = anAction;
        }
    }
}
