/*
 * Describes a command aspect. From a mixed selection context it keeps only the items of type
 * TEntity. It hands that list to Factory to build a command object, or to ActivePredicate to
 * decide whether the command is enabled. ExecuteCommand later runs ExecutionAction on such a
 * command object. The view is always built with CommandBuildStrategy, whatever the container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NMagritte.BuildStrategies;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.Descriptions
{
    /// <summary>
    /// Builds a command from the entities that passed the type filter; the list it receives may be
    /// empty.
    /// </summary>
    public delegate TCommand FactoryDelegate<TEntity, TCommand>(List<TEntity> entities);

    public class CommandDescription<TEntity, TCommand> : SingleOptionDescription<TEntity, TCommand>,
        ICommandDescription
    {
        public CommandDescription()
        {
            // By default the command is active for any context, including an empty one.
            ActivePredicate = c => true;
        }

        public Action<TCommand> ExecutionAction { get; set; }

        public void ExecuteCommand(object command)
        {
            // The argument must be a TCommand, such as the object returned by CreateCommandWith;
            // other types fail the cast.
            ExecutionAction((TCommand)command);
        }

        public IDescription ActivityAspect { get; set; }

        public object CreateCommandWith(ArrayList context)
        {
            var list = new List<TEntity>();
            foreach (var each in context)
            {
                // Items of other types and null items fail the is test and are dropped. For
                // example, a context of [entity, string, null] yields a one-item list.
                if (each is TEntity)
                {
                    list.Add((TEntity)each);
                }
            }
            return Factory(list);
        }

        public bool IsCommandActiveIn(ArrayList context)
        {
            var list = new List<TEntity>();
            foreach (var each in context)
            {
                if (each is TEntity)
                {
                    list.Add((TEntity)each);
                }
            }
            return ActivePredicate(list);
        }

        public FactoryDelegate<TEntity, TCommand> Factory { get; set; }

        public Predicate<List<TEntity>> ActivePredicate { get; set; }

        public string SubmitMessage { get; set; }

        public override IBuildStrategy PreferredBuildStrategyOn(IViewContainer container)
        {
            return DefaultBuildStrategy();
        }

        public override AspectDescription<TEntity, TCommand> CreateNewInstance()
        {
            return new CommandDescription<TEntity, TCommand>();
        }

        public override IBuildStrategy DefaultBuildStrategy()
        {
            return new CommandBuildStrategy { Description = this };
        }

        public override IDescription Copy()
        {
            // The delegates and the message are assigned by reference, so the copy shares the same
            // factory, action and predicate.
            var copy = (CommandDescription<TEntity, TCommand>)base.Copy();
            copy.Factory = Factory;
            copy.ExecutionAction = ExecutionAction;
            copy.ActivePredicate = ActivePredicate;
            copy.SubmitMessage = SubmitMessage;
            return copy;
        }
    }
}
