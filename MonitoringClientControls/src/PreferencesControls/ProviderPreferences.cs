/*
 * Shows the user's providers in a table and lets the user create, edit, copy, send and delete
 * them. The constructor builds a ModelViewBuilder over userData, trims its descriptions to the
 * provider ones, and registers a load command with the commands manager. RunUpdate runs that load,
 * and the first successful pass of RunUpdate or RunProfilesListUpdate builds the table into
 * tablePanel; firstTime is the flag both methods share. Moving through the table sets
 * currentProvider and shows or hides the edit, copy and send buttons, and the button handlers then
 * read currentProvider. The editor dialogs fetch provider groups and processings from the remote
 * bridge inside UI.DoInProgress and open only when that call returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Providers;
using BusinessLogic.Descriptions;
using Domain;
using Domain.Menus;
using Domain.Providers;
using MVP.Observables;
using NMagritte.BuildStrategies;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.WForms;
using MultilingualSupport;
using Normeno.PriroNia.MonitoringClientControls.ProviderControls;
using Domain.Core;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
    public partial class ProviderPreferences : PreferencesView
    {
        /// <summary>
        /// Builds the provider table from the filtered descriptions, over a context whose model
        /// wraps userData.
        /// </summary>
        private ModelViewBuilder builder;
        private UserData userData;
        /// <summary>
        /// Wraps tablePanel with a tooltip and the shared status strip; it is reset before each
        /// build so a retried build starts empty.
        /// </summary>
        WFSingleItemPanel tableContainer;
        /// <summary>
        /// Its Aspect is the providers aspect of userData, and the create and copy handlers pass
        /// it, cast to ListAspect, to CreateProviderCommand.
        /// </summary>
        LoadProvidersCommand loadProvidersCommand;
        Provider currentProvider;
        /// <summary>
        /// Stays true until a build ends without BuildFailed. While true, RunUpdate shows a visible
        /// activity view and tries the build.
        /// </summary>
        private bool firstTime = true;

        public ProviderPreferences()
        {
            InitializeComponent();

            // Has to be set before CreateBuilder and before the load command, because both read
            // userData.
            userData = UI.userData;

            CreateBuilder();

            tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);

            loadProvidersCommand = new LoadProvidersCommand
            {
                Aspect = UI.ModelManager.GetAspect(userData, UserDataAspects.Providers),
                Description = UserDataAspects.Providers
            };

            UI.CommandsManager.LoadListCommands.Add(loadProvidersCommand);

            InitializeSpecialCommands();
        }

        private void InitializeSpecialCommands()
        {
        }

        private void CreateBuilder()
        {
            builder = new ModelViewBuilder
            {
                ModelManager = UI.LoadableManager,
                Context = new ModelContext { Model = new ValueHolder(userData) }
            };

            builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);

            // Keeps the Providers list description and every description about Provider except
            // Name; everything else is removed. The order of checks decides the edge cases:
            // ProviderAspects.Name returns true at the second test and is dropped even though it
            // is about Provider; any other Provider description returns false at the third test
            // and is kept; a UserData description other than Providers falls through to true and
            // is dropped.
            builder.DescriptionsManager.Descriptions.RemoveAll(
                each =>
                {                    
                    if( each.IsSameAs(UserDataAspects.Providers) == true )
                    {
                        return false;
                    }

                    if( each.IsSameAs(ProviderAspects.Name) == true)
                    {
                        return true;
                    }

                    if (each.IsAbout<Provider>() == true)
                    {
                        return false;
                    }

                    return true;
                });

            // Both steps write into builder.Settings, so they have to run after the builder is
            // created.
            InitializeStrategies();

            InitializeViewSettings();
        }

        private void InitializeViewSettings()
        {
            // These settings apply only to the Providers view: navigation drives the buttons and
            // currentProvider, and a user request opens the editor.
            builder.Settings.AddSettingsFor(
                UserDataAspects.Providers,
                   (IViewController c, UserData m) =>
                   {
                       c.NavigateBy(p =>
                       {
                           // The navigation callback may run off the UI thread, since the view is
                           // built in the background. Invoke moves the Visible changes onto the
                           // thread that owns the button.
                           if (editProviderButton.InvokeRequired == true)
                           {
                               editProviderButton.Invoke(
                                   new NMagritte.Observables.Action(
                                       () =>
                                       {
                                           editProviderButton.Visible = p != null;
                                           copyProviderButton.Visible = p != null;
                                           sendProviderButton.Visible = p != null;
                                       }));
                           }
                           else
                           {
                               editProviderButton.Visible = p != null;
                               copyProviderButton.Visible = p != null;
                               sendProviderButton.Visible = p != null;
                           }

                           // currentProvider is read by edit, copy, send and delete; it stays null
                           // until a row is selected. The delete button is always visible, and
                           // delete returns at once when nothing is selected.
                           currentProvider = (Provider)p;
                       });

                       // Opens the editor for the row that navigation last stored in
                       // currentProvider, the same as the edit button.
                       c.WhenUserRequestDo(p =>
                       {
                           OpenProviderEditor();
                       });
                   });
        }

        private void InitializeStrategies()
       {
            // The Providers list gets its preferred details strategy, and ProcessingType is shown
            // as a simple reference preview.
            builder.Settings.AddStrategy(UserDataAspects.Providers.PreferredDetailsBuildStrategy());
                        
            builder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy
            {
                Description = ProviderDataAspects.ProcessingType                
            });
        }

        /// <summary>
        /// Builds the table without running the load command and without the lock that RunUpdate
        /// takes. If BuildFailed is thrown it is swallowed and firstTime stays true, so a later
        /// call tries again.
        /// </summary>
        public override void RunProfilesListUpdate()
        {
            // Без блокирования

            if (firstTime == true)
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

        public override void RunUpdate()
        {
            // Serializes concurrent RunUpdate calls so that two callers cannot both see firstTime
            // as true and build twice.
            lock (this)
            {
                var load = new NMagritte.Views.Action(() => CommandsManager.Default.ExecuteCommand(loadProvidersCommand));

                // On the first call the load shows a visible activity view; on later refreshes it
                // runs silently.
                var activityView = firstTime == true ? tableContainer.CreateActivityViewOn(load) : tableContainer.CreateSilentActivityViewOn(load);

                activityView.Run();

                // A load failure is reported to the user, but the first build is still attempted
                // afterwards.
                if (activityView.ActivityFailure != null)
                {
                    tableContainer.ShowUserMessageWithSubmit(activityView.ActivityFailure.Message);
                }

                if (firstTime == true)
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

        private void addNewProviderButton_Click(object sender, EventArgs e)
        {
            // Starts from an empty provider with fresh fields and a preset default group, given by
            // id and name.
            Provider newProvider = new Provider { Name = "", ImageName = "", 
                                                Fields = new ProviderFields(),
                                                DefaultGroup = new GroupMenuItem() { Id = 101, Name = "Мобильные операторы" }
                                                };

            Response resp = null;
            PointMenu groupsMenu = null;
            // resp and groupsMenu are assigned only inside the delegate. When DoInProgress returns
            // false the handler returns before anything reads them, and no dialog opens.
            if (!UI.DoInProgress(delegate()
            {
                resp = RemoteServiceProvider.Bridge.GetProviderGroupsAndProcessings(RemoteServiceProvider.ClientId);
                groupsMenu = resp.GetOne<PointMenu>();
                // Parse runs before the menu is handed to the view as GroupsMenu.
                groupsMenu.Parse();
            }))
                return;

            Form addProviderForm = new Form() { Text = "Добавление провайдера", StartPosition = FormStartPosition.CenterParent };
            MultilingualManager.Current.Hook(addProviderForm);
            
            ProviderDescriptionView addProviderView = new ProviderDescriptionView();
            // The form is the view's size plus 20 in width and 100 in height; for example, a
            // 400×300 view gives a 420×400 form.
            addProviderForm.Size = new Size(addProviderView.Width + 20, addProviderView.Height + 100);
            addProviderForm.Controls.Add(addProviderView);
            addProviderView.Dock = DockStyle.Fill;
            addProviderView.Processings = resp.GetAll<Processing>();            
            addProviderView.GroupsMenu = groupsMenu;

            // The dialog edits the create command's model, so saving goes through
            // CreateProviderCommand together with the list aspect loaded by loadProvidersCommand.
            addProviderView.Model = CreateProviderCommand.On(
                                    new CreateProviderCommand { Provider = newProvider, 
                                        ProvidersAspect = (ListAspect)loadProvidersCommand.Aspect});

            addProviderForm.ShowDialog();
        }

        private void editProviderButton_Click(object sender, EventArgs e)
        {
            OpenProviderEditor();
        }

        /// <summary>
        /// Fetches groups and processings, loads the full provider by currentProvider.Id through
        /// the command executor, and then swaps its DefaultGroup for the instance with the same Id
        /// from the parsed menu. This way the view's group menu and the provider share one object.
        /// If no group matches, the loaded DefaultGroup is kept.
        /// </summary>
        private void OpenProviderEditor()
        {
            Response resp = null;
            Provider targetProvider = null;
            PointMenu groupsMenu = null;
            if(  !UI.DoInProgress(
                delegate()
                {
                    resp = RemoteServiceProvider.Bridge.GetProviderGroupsAndProcessings(RemoteServiceProvider.ClientId);
                    Response res = BusinessLogic.Commands.CommandsManager.Default.Executor.Execute(new LoadFullProviderCommand()
                    {
                        EntityClass = typeof(Provider),
                        Identity = currentProvider.Id
                    });

                    targetProvider = res.GetOne<Provider>();
                    
                    groupsMenu = resp.GetOne<PointMenu>();
                    groupsMenu.Parse();
                    foreach (GroupMenuItem gr in groupsMenu.MainGroup.MainMenu.AllInnerGroups)
                    {
                        // The first group with a matching Id wins; break stops the search there.
                        if (gr.Id == targetProvider.DefaultGroup.Id)
                        {
                            targetProvider.DefaultGroup = gr;
                            break;
                        }
                    }
                })
            )
                return;

            Form editProviderForm = new Form() { Text = "Редактирование провайдера", StartPosition = FormStartPosition.CenterParent };
            MultilingualManager.Current.Hook(editProviderForm);
            
            ProviderDescriptionView editProviderView = new ProviderDescriptionView();
            editProviderForm.Size = new Size(editProviderView.Width + 20, editProviderView.Height + 100);
            editProviderForm.Controls.Add(editProviderView);
            editProviderView.Dock = DockStyle.Fill;
            editProviderView.Processings = resp.GetAll<Processing>();
            editProviderView.GroupsMenu = groupsMenu;

            editProviderView.Model = EditProviderCommand.On(
                                    new EditProviderCommand { Provider = targetProvider });

            editProviderForm.ShowDialog();       
        }

        private void sendProviderButton_Click(object sender, EventArgs e)
        {
            // Sending goes ahead only when the dialog returns OK and at least one point is
            // selected. Only the point Ids are passed to the command.
            TerminalSelectionForm selForm = MultilingualManager.Create<TerminalSelectionForm>();
            if (selForm.ShowDialog() != DialogResult.OK)
                return;

            List<PaymentPoint> points = selForm.SelectedPoints;
            if (points.Count == 0)
                return;

            UI.DoInProgress(
                delegate()
                {
                    SendProviderCommand cmd = new SendProviderCommand
                    {
                        UserLogin = RemoteServiceProvider.UserLogin,
                        ProviderId = currentProvider.Id,
                        PointIds = points.ConvertAll<int>(each => each.Id)
                    };

                    // Runs inside DoInProgress; its result is not read here.
                    BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(cmd);
                });
        }

        /// <summary>
        /// Loads and re-links the provider in the same way as OpenProviderEditor, then opens it as
        /// a new provider under CreateProviderCommand.
        /// </summary>
        private void copyProviderButton_Click(object sender, EventArgs e)
        {
            Response resp = null;
            Provider targetProvider = null;
            PointMenu groupsMenu = null;
            if (!UI.DoInProgress(
                delegate()
                {
                    resp = RemoteServiceProvider.Bridge.GetProviderGroupsAndProcessings(RemoteServiceProvider.ClientId);
                    Response res = BusinessLogic.Commands.CommandsManager.Default.Executor.Execute(new LoadFullProviderCommand()
                    {
                        EntityClass = typeof(Provider),
                        Identity = currentProvider.Id
                    });

                    targetProvider = res.GetOne<Provider>();
                    
                    groupsMenu = resp.GetOne<PointMenu>();
                    groupsMenu.Parse();
                    foreach (GroupMenuItem gr in groupsMenu.MainGroup.MainMenu.AllInnerGroups)
                    {
                        if (gr.Id == targetProvider.DefaultGroup.Id)
                        {
                            targetProvider.DefaultGroup = gr;
                            break;
                        }
                    }
                })
            )
                return;

            Form addProviderForm = new Form() { Text = "Создание провайдера", StartPosition = FormStartPosition.CenterParent };
            MultilingualManager.Current.Hook(addProviderForm);
            
            ProviderDescriptionView editProviderView = new ProviderDescriptionView();
            addProviderForm.Size = new Size(editProviderView.Width + 20, editProviderView.Height + 100);
            addProviderForm.Controls.Add(editProviderView);
            editProviderView.Dock = DockStyle.Fill;

            // Runs after the load and before the model is bound: the copy goes to the create
            // command with zero ids for itself and its fields, and with no processings carried
            // over from the source.
            targetProvider.Id = 0;
            targetProvider.Processings.Clear();
            targetProvider.Fields.Id = 0;

            editProviderView.Processings = resp.GetAll<Processing>();
            editProviderView.GroupsMenu = groupsMenu;

            editProviderView.Model = CreateProviderCommand.On(
                                    new CreateProviderCommand { Provider = targetProvider, 
                                        ProvidersAspect = (ListAspect)loadProvidersCommand.Aspect});

            addProviderForm.ShowDialog();       
        }

        private void deleteProviderButton_Click(object sender, EventArgs e)
        {
            if (currentProvider == null)
                return;

            // Any answer other than Yes cancels the delete.
            if (MultilingualManager.ShowMessage("Удалить провайдера?", "Запрос на продолжение", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            DeleteProviderCommand delCommand = new DeleteProviderCommand
            {
                Provider0 = currentProvider,
                ProviderId0 = currentProvider.Id,
                UserData = userData
            };

            delCommand.SetProviderId(currentProvider.Id);

            // Runs directly on the calling thread through CommandsManager.Default, unlike send,
            // which runs inside DoInProgress.
            CommandsManager.Default.ExecuteCommand(delCommand);
        }
    }
}
