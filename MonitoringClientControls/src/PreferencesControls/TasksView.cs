/*
 * Shows the user's tasks in a table built by an NMagritte ModelViewBuilder, and lets the user add
 * a task through a modal form. The constructor sets up the containers and a builder narrowed to
 * task-related descriptions, and registers the task and task-type load commands with
 * UI.CommandsManager. The table is built at most once, guarded by firstTime, from either
 * UpdateIfFirstTime or RunUpdate; RunUpdate also runs loadCommand inside an activity view. Adding
 * a task runs an AddEntityCommand and then RunUpdate, so the table is reloaded after every
 * confirmed add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Tasks;
using BusinessLogic.Descriptions.Tasks;
using Domain.Tasks;
using NMagritte.BuildStrategies;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.WForms;
using BusinessLogic.Descriptions;
using BusinessLogic.Commands;
using Domain;
using Domain.Core;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{    
    public partial class TasksView : UserControl
    {
        private ModelViewBuilder builder;

        private WFSingleItemPanel tableContainer;
        private BusinessLogic.ICommand loadCommand;
        private WFCommandsPanel commonCommandsContainer;
        private ModelViewBuilder commandsBuilder;

        /// <summary>
        /// Call order matters: the containers must exist before AddDependent, and
        /// CreateCommandsBuilder needs the builder from CreateBuilder, because it derives a child
        /// from it.
        /// </summary>
        public TasksView()
        {
            InitializeComponent();
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);

            CreateContainers();
            CreateBuilder();
            tableContainer.AddDependent(commonCommandsContainer);

            // The task load command is kept in a field because RunUpdate executes it again on each
            // refresh; the task-type command is only registered.
            loadCommand = new LoadTasksCommand
            {
                Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Tasks),
                Description = UserDataAspects.Tasks
            };
            UI.CommandsManager.LoadListCommands.Add(loadCommand);

            UI.CommandsManager.LoadListCommands.Add(new LoadTaskTypesCommand
            {
                Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.TaskTypes),
                Description = UserDataAspects.TaskTypes
            });

            InitializeSpecialCommands();
            CreateCommandsBuilder();
        }

        private void CreateContainers()
        {
            tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);
            commonCommandsContainer = new WFCommandsPanel(commonCommandsPanel, new ToolTip(), UI.StatusStrip);

            // Each array is one entry, listed in order from the business model's UserData through
            // its Tasks collection down to the task fields shown in the table.
            tableContainer.ItemsStructure = new OrderedItemsStructure(
                new[] { BusinessModelAspects.UserData },
                new[] { UserDataAspects.Tasks },
                new[] { TaskAspects.Id },
                new IDescription[] { TaskAspects.Description },
                new[] { TaskAspects.CreationDateTime },
                new[] { TaskAspects.ProcessingDateTime },
                new[] { TaskAspects.ProgressPercent },
                new[] { TaskAspects.ChildsCount },
                new IDescription[] { TaskAspects.Status });
        }
        
        private void InitializeSpecialCommands()
        {
            
        }

        private void CreateBuilder()
        {
            // The root context is the whole business model, and models are resolved through
            // UI.LoadableManager.
            builder = new ModelViewBuilder
            {
                ModelManager = UI.LoadableManager,
                Context = new ModelContext {
                    Model = new ValueHolder(UI.businessModel),
                }
            };
            builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
            // RemoveAll drops every description for which the predicate returns true, so only the
            // UserData and Tasks aspects and descriptions about Task, TaskType or TaskStatus are
            // kept.
            builder.DescriptionsManager.Descriptions.RemoveAll(
                delegate(IDescription each)
                {
                    if (each.IsSameAs(BusinessModelAspects.UserData)) return false;
                    if (each.IsSameAs(UserDataAspects.Tasks)) return false;
                    if (each.IsAbout<Task>()) return false;                    
                    if (each.IsAbout<TaskType>()) return false;
                    if (each.IsAbout<TaskStatus>()) return false;
                    return true;
                }
            );            
            builder.CommandsContext.Contents = new ArrayList {UI.userData};
            InitializeStrategies();
            InitializeViewSettings();
        }

        private void InitializeViewSettings()
        {
            builder.Settings.AddSettingsFor<UserData>(
                UserDataAspects.Tasks,
                delegate(IViewController c, UserData m)
                {
                    // The callback casts the navigated object to Task, so it assumes every
                    // navigable item in the Tasks view is a Task.
                    c.NavigateBy(delegate(object o)
                    {
                        selected = (Task)o;
                    });
                });

            builder.Settings.AddSettingsFor<Task>(
                TaskAspects.Status,
                delegate(IViewController c, Task task)
                {
                    // A Waiting task gets a light blue background and a Complete task gets dark
                    // sea green; any other status, or any status id added later, falls to light
                    // yellow.
                    if (task.Status.Id == TaskStatus.Waiting)
                        c.ViewContainer.BackColor = System.Drawing.Color.LightBlue;
                    else if (task.Status.Id == TaskStatus.Complete)
                        c.ViewContainer.BackColor = System.Drawing.Color.DarkSeaGreen;
                    else
                        c.ViewContainer.BackColor = System.Drawing.Color.LightYellow;
                });
        }

        private void InitializeStrategies()
        {
            builder.Settings.AddStrategy(
                new InlineBuildStrategy
                {
                    Description = BusinessModelAspects.UserData,
                });

            // The cast throws InvalidCastException if UserDataAspects.Tasks is not an
            // AspectDescription<UserData, ICollection<Task>>.
            builder.Settings.AddStrategy(
                ((AspectDescription<UserData, ICollection<Task>>)UserDataAspects.Tasks).PreferredDetailsBuildStrategy()
                );

            // Status and Description are references to other objects, so they are shown as simple
            // previews rather than expanded inline.
            builder.Settings.AddStrategy(
                new SimpleReferencePreviewBuildStrategy
                {
                    Description = TaskAspects.Status,
                });

            builder.Settings.AddStrategy(
                new SimpleReferencePreviewBuildStrategy
                {
                    Description = TaskAspects.Description,
                });
        }

        private Task selected;

        /// <summary>
        /// If the build throws BuildFailed, firstTime stays true, so a later call here or in
        /// RunUpdate tries the build again.
        /// </summary>
        public void UpdateIfFirstTime()
        {
            if (!firstTime) return;

            try
            {
                tableContainer.Reset();
                builder.BuildViewInBackgroundOn(tableContainer);
                firstTime = false;
            }
            catch (BuildFailed)
            {
            }
        }

        /// <summary>
        /// Stays true until a table build completes without BuildFailed; it also decides whether
        /// RunUpdate shows a visible or a silent activity view.
        /// </summary>
        private bool firstTime = true;
        public void RunUpdate()
        {
            // The lock on this serializes concurrent refreshes, so two calls never both see
            // firstTime as true and build the table twice.
            lock (this)
            {
                NMagritte.Views.Action updateAction = delegate
                {
                    CommandsManager.Default.ExecuteCommand(loadCommand);
                };

                IActivityView view;

                // Only the first load shows a visible activity view; later refreshes run silently
                // so the existing table is not covered.
                if (firstTime)
                {
                    view = tableContainer.CreateActivityViewOn(updateAction);
                }
                else
                {
                    view = tableContainer.CreateSilentActivityViewOn(updateAction);
                }
                view.Run();
                // A failed load is reported to the user, but execution goes on to the first-time
                // build below.
                if (view.ActivityFailure != null)
                {
                    tableContainer.ShowUserMessageWithSubmit(view.ActivityFailure.Message);
                }

                // The table is built after the data load, with the same retry-on-BuildFailed rule
                // as UpdateIfFirstTime.
                if (firstTime)
                {
                    try
                    {
                        tableContainer.Reset();
                        builder.BuildViewInBackgroundOn(tableContainer);
                        firstTime = false;
                    }
                    catch (BuildFailed)
                    {
                    }
                }
            }
        }

        private void CreateCommandsBuilder()
        {
            commandsBuilder = (ModelViewBuilder) builder.CreateChildForEntity(new Processing());
            commandsBuilder.DescriptionsManager = new DescriptionsManager();
            commandsBuilder.Descriptions.Clear();
            commandsBuilder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
            // The predicate returns true for every description, so this manager's list ends up
            // empty.
            commandsBuilder.DescriptionsManager.Descriptions.RemoveAll(
                delegate(IDescription each)
                {
                    return true;
                });
        }

        private void createTaskButton_Click(object sender, EventArgs e)
        {
            // The new task starts with the current subdealer's id; the user fills in the remaining
            // fields on the form.
            Domain.Tasks.Task newTask = new Task { DealerId = RemoteServiceProvider.SubdealerID };
            // The context chain puts newTask under Tasks, under UserData, under the business
            // model, which is the same path the table uses, and it shares the main builder's
            // descriptions.
            ModelViewBuilder viewBuilder = new ModelViewBuilder
            {
                ModelManager = UI.EntityManager,
                Context = new ModelContext
                {
                    Path = UserDataAspects.Tasks,
                    Model = new ValueHolder(newTask),
                    Parent = new ModelContext
                    {
                        Path = BusinessModelAspects.UserData,
                        Model = new ValueHolder(UI.userData),
                        Parent = new ModelContext
                        {
                            Model = new ValueHolder(UI.businessModel),
                        }
                    }
                },
                Descriptions = builder.Descriptions
            };
            // Every Task description is set to writable so that the form's fields can be edited.
            viewBuilder.DescriptionsManager.Mutate<Task>(
                delegate(IDescription d)
                {
                    d.IsReadOnly = false;
                });

            IForm view = tableContainer.CreateForm();
            view.Title = addTaskButton.Text;
            // The form shows only the description choice, which is made from task types, and the
            // start and end dates.
            view.BasePanel.ItemsStructure = new OrderedItemsStructure(
                new MultipleOptionDescription<Task, TaskType>[]  {
                    TaskAspects.Description,
                },
                new DateDescription<Task>[] { TaskAspects.StartPeriod },
                new DateDescription<Task>[] { TaskAspects.EndPeriod });
            viewBuilder.BuildViewInBackgroundOn(view.BasePanel);

            bool result = view.ShowModal();
            // The model is unhooked before the result is checked, so the form is detached from
            // newTask whether the user confirmed or cancelled.
            view.BasePanel.UnhookModel();
            // On cancel, nothing is saved and the table is not refreshed.
            if (!result) return;

            AddEntityCommand currentCommand = new AddEntityCommand
                                                  {
                                                      Entity = newTask
                                                  };

            UI.DoInProgress(delegate
            {
                CommandsManager.Default.ExecuteCommand(currentCommand);
            });
            // Reloads the tasks so the new one appears; after the first build this runs as a
            // silent refresh.
            RunUpdate();
        }
    }
}
