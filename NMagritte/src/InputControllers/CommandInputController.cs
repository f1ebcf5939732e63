/*
 * Binds a button view to a command description: the button's title and visibility come from the
 * description and the shared command context, and pressing it builds a command from the context
 * contents and runs it. Visibility is recalculated whenever the context contents are replaced or
 * the optional ActivityAspect changes. Running goes through a details dialog, a confirmation
 * message or neither, then through an activity view that reports any failure to the user.
 */
using System;
using System.Collections;
using MultilingualSupport;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Views;

namespace NMagritte.InputControllers
{
    public class CommandInputController : ViewInputController<ICommandDescription, IButtonView>
    {
        private IDescription modelName;

        /// <summary>
        /// Name description of the command's aspect class, looked up once on first read unless set.
        /// </summary>
        public IDescription ModelName
        {
            get
            {
                if (modelName == null)
                {
                    modelName = DescriptionsManager.GetNameDescriptionOf(Description.AspectClass);
                }
                return modelName;
            }
            set { modelName = value; }
        }

        /// <summary>
        /// Taken from the builder on each read, so hookup and unhook use whatever context the
        /// builder holds at that time.
        /// </summary>
        public ICommandsContext CommandContext
        {
            get { return Builder.CommandsContext; }
        }

        /// <summary>
        /// Optional extra model aspect whose changes also re-evaluate the command's visibility.
        /// </summary>
        public IModelAspect ActivityAspect { get; set; }

        public override ArrayList Selection
        {
            get { throw new NotImplementedException(); }
        }

        
        public override void HookupModel()
        {
            base.HookupModel();
            CommandContext.Changed += UpdateCommandActivityState;
            if (ActivityAspect != null)
                ActivityAspect.ValueChanged += UpdateCommandActivityState;
        }

        public override void UnhookModel()
        {
            base.UnhookModel();
            CommandContext.Changed -= UpdateCommandActivityState;
            if (ActivityAspect != null)
                ActivityAspect.ValueChanged -= UpdateCommandActivityState;
        }

        public override IButtonView CreateViewOn(IViewContainer container)
        {
            return container.CommandView();
        }

        /// <summary>
        /// A command whose class has described aspects runs only if the user confirms its details
        /// dialog; otherwise it runs at once when there is no submit message, or after the user
        /// confirms the translated submit message.
        /// </summary>
        private void ExecuteCommand()
        {
            object command = Description.CreateCommandWith(CommandContext.Contents);
            if (DescriptionsManager.IsEntityHasAspects(Description.AspectClass))
            {
                if (ViewContainer.ShowDetailesFor(command, Description))
                {
                    RunCommandExecution(command);
                }
            }
            else
            {
                if (Description.SubmitMessage == null)
                {
                    RunCommandExecution(command);
                }
                else if (ViewContainer.ShowUserMessageWithSubmit(MultilingualManager.Current.GetTranslationFor(Description.SubmitMessage)))
                {
                    RunCommandExecution(command);
                }
            }
        }

        public void RunCommandExecution(object command)
        {
            // Execution is wrapped in a lambda so the activity view decides how and when it runs.
            IActivityView activityView = ViewContainer.CreateActivityViewOn(() => Description.ExecuteCommand(command));
            activityView.Run();
            // This is for red button crash protection
            bool isAborted = activityView.ActivityAborted;
            // A failure captured by the activity view is shown to the user instead of propagating.
            if (activityView.ActivityFailure != null)
            {
                ViewContainer.ShowUserMessageWithSubmit(activityView.ActivityFailure.Message);
            }
        }

        public override void SubscribeViewEvents()
        {
            // Removing first keeps repeated subscription from attaching ExecuteCommand twice, so
            // one request runs the command once.
            View.DetailesRequested -= ExecuteCommand;
            View.DetailesRequested += ExecuteCommand;
        }

        public override void UnsubscribeViewEvents()
        {
            View.DetailesRequested -= ExecuteCommand;
        }

        /// <summary>
        /// A button holds no value, so nothing is written back to the model.
        /// </summary>
        public override void UpdateModel()
        {
        }

        public override void UpdateViewStateByModel()
        {
            View.Title = Description.DisplayName;
            UpdateCommandActivityState();
        }

        /// <summary>
        /// The command is hidden, not just disabled, when the description reports it inactive for
        /// the current contents.
        /// </summary>
        public virtual void UpdateCommandActivityState()
        {
            View.IsVisible = Description.IsCommandActiveIn(CommandContext.Contents);
        }
    }
}
