/*
 * Central entry point that builds load commands for single entities and for list aspects, and runs
 * any command through a fixed sequence. ExecuteCommand passes the command to the executor and lets
 * the command react to the raw response. It then turns the response items into entities through
 * the entity manager and hands those entities to the command's ProceedResult. List loads first
 * look for a registered command whose IsFor accepts the description, and build a new one only when
 * none matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BusinessLogic.Commands.News;
using BusinessLogic.Commands.Points;
using BusinessLogic.Commands.Processings;
using BusinessLogic.Commands.Profiles;
using BusinessLogic.Commands.Tasks;
using BusinessLogic.Commands.Users;
using BusinessLogic.Descriptions;
using Domain.Core;
using NMagritte.Descriptions;
using NMagritte.Observables;
using LoadEntityCommand = BusinessLogic.Commands.Core.LoadEntityCommand;
using LoadListAspectCommand = BusinessLogic.Commands.Core.LoadListAspectCommand;

namespace BusinessLogic.Commands
{
    public class CommandsManager : ICommandsManager
    {
        #region Static

        /// <summary>
        /// Settable shared instance; nothing shown here assigns it.
        /// </summary>
        public static CommandsManager Default { get; set; }
        
        #endregion

        public CommandsManager()
        {
            LoadListCommands = new List<ICommand>();
        }

        #region Properties

        public IDescriptionsManager DescriptionsManager { get; set; }
        public IEntityManager EntityManager { get; set; }
        public IModelManager ModelManager { get; set; }
        public ICommandExecutor Executor { get; set; }
        public List<ICommand> LoadListCommands { get; set; }

        #endregion

        /// <summary>
        /// The identity is read from the entity through the identity description registered for its
        /// runtime type.
        /// </summary>
        public ICommand CreateLoadCommandFor(Object entity)
        {
            var identity = DescriptionsManager.GetIdentityOf(entity.GetType()).ValueOf(entity);
            return new LoadEntityCommand {EntityClass = entity.GetType(), Identity = identity, Entity = entity};
        }

        public ICommand ListLoadCommandFor(IModelAspect aspect, IDescription description)
        {
            // A registered command is returned as it is. It keeps the aspect and identity it
            // already holds, not the ones passed in here.
            var similarCommand = LoadListCommands.Find(each => each.IsFor(description));
            if (similarCommand != null) return similarCommand;
            return CreateListLoadCommandFor(aspect, description);
        }

        public virtual ICommand CreateListLoadCommandFor(IModelAspect aspect, IDescription description)
        {
            // The point-profiles branch below casts this identity to int for DealerId, so the
            // dealer's identity value must be a boxed int.
            var identity = DescriptionsManager.GetIdentityOf(aspect.Model.GetType()).ValueOf(aspect.Model);
            // A dealer's point profiles are offered as templates: only its shared ones.
            if (description.IsSameAs(Descriptions.Dealers.DealerAspects.PointProfiles))
                return new LoadPointProfilesCommand
                       {
                           DealerId = (int) identity, Description = description, AspectName = aspect.Name,
                           EntityClass = aspect.Model.GetType(), Identity = identity, Aspect = aspect
                       };
            return new LoadListAspectCommand
                   {
                       Description = description, AspectName = aspect.Name, EntityClass = aspect.Model.GetType(),
                       Identity = identity, Aspect = aspect
                   };
        }

        /// <summary>
        /// The order matters. ResultReceived sees the raw response before any entities are loaded,
        /// so list commands can clear their aspect first. ProceedResult then gets the loaded
        /// entities, which are also what this method returns.
        /// </summary>
        public ArrayList ExecuteCommand(ICommand command)
        {
            var response = Executor.Execute(command);
            command.ResultReceived(ModelManager, response);
            ArrayList data = EntityManager.LoadEntities(response.Items);
            command.ProceedResult(ModelManager, data);
            return data;
        }
    }
}
