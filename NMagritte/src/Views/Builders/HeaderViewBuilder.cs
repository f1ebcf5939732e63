/*
 * View builder for table headers, whose controllers come from the factory's header controller
 * instead of an input controller. Its entity type is the type passed in at construction rather
 * than the runtime type of a model value. ExistsBuildItems is always true, so a header is built
 * even when there is no value to show.
 */
using System;
using System.Collections.Generic;
using NMagritte.Observables;
using NMagritte.InputControllers;
using NMagritte.Descriptions;

namespace NMagritte.Views.Builders
{
    public class HeaderViewBuilder : ViewBuilder
    {
        readonly Type entityClass;

        public HeaderViewBuilder(Type entityClass)
        {
            this.entityClass = entityClass;
        }

        public override IViewBuilder CreateHeaderBuilderFor(IDescription description)
        {
            throw new NotImplementedException();
        }

        protected override IViewController CreateControllerBy(BuildStrategies.IControllersFactory factory)
        {
            return factory.CreateHeaderController();
        }

        public override bool ShowDetailesFormOf(IDescription description, IViewContainer container)
        {
            throw new NotImplementedException();
        }

        public override void SetUpForm(IForm form, IDescription description)
        {
            throw new NotImplementedException();
        }

        public override IViewBuilder CreateChildForEntity(object entity)
        {
            throw new NotImplementedException();
        }

        public override Type EntityClass
        {
            get { return entityClass; }
        }

        public override IModelManager ModelManager
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override ICommandsContext CommandsContext
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The child describes the aspect's declared class and keeps the same settings object. It
        /// gets copies of the parent's descriptions and mutators in its own descriptions manager,
        /// and a child context for the description with no model assigned.
        /// </summary>
        public override IViewBuilder CreateChildForAspect(IDescription description)
        {
            var result = new HeaderViewBuilder(description.AspectClass) { Settings = Settings };
            result.Descriptions.AddRange(Descriptions);
            result.DescriptionsManager.Mutators.AddRange(DescriptionsManager.Mutators);
            result.Context = Context.CreateChild(description);
            return result;
        }

        public override bool ExistsBuildItems()
        {
            return true;
        }
    }
}
