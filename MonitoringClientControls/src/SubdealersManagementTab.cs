/*
 * Shows the signed-in dealer's subdealers as a tree table, with a side panel of action buttons and
 * a collapsible lower area holding details for the selected row. The constructor lays out the
 * controls, builds the view builders and the containers that render into the designer panels, and
 * creates overlays that are docked over the whole tab on demand. Selecting a row sets
 * CurrentDealer, decides which buttons are visible and starts a background build of the details
 * and totals for that dealer. Edit and add go through a shared dealer form, and the resulting
 * command runs only when that form is submitted. Other actions build a command and run it right
 * away through DoInProgress, which reports any failure in the table container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Dealers;
using BusinessLogic.Descriptions.Profiles;
using Normeno.PriroNia.MonitoringClientControls.Properties;
using NMagritte.Descriptions;
using Domain;
using Domain.Core;
using Domain.Profiles;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Dealers;
using XPTable.Models;
using ICommand = BusinessLogic.ICommand;
using NMagritte.Views;
using NMagritte.WForms;
using NMagritte.Observables;
using NMagritte.Views.Builders;
using Action = NMagritte.Views.Action;
using Model = MVP.Observables.Model;
using MultilingualSupport;
using NMagritte.BuildStrategies;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public partial class SubdealersManagementTab : AsyncTransactionControl
    {
        #region Поля

        public static object updateLock = new object();

        /// <summary>
        /// Confirmation overlay for deleting a subdealer. btnDeleteSubdealer_Click fills it and
        /// docks it over the tab, and both of its buttons only remove it again.
        /// </summary>
        private WarningGag subdealerDeleteControl;
        private SimpleGag accessGag;
        /// <summary>
        /// Message overlay that removes itself from bottomMostPanel when its OK button is pressed.
        /// </summary>
        private MessageGag messageGag;

        /// <summary>
        /// Shared form for both adding and editing a dealer. Submitting it runs currentCommand, and
        /// cancelling it only hides the form.
        /// </summary>
        private DealerView dealerView;
        private string savingCheckResult = "";
        private int savingSubdealerID;
        private DateTime selectedDate;
        /// <summary>
        /// Working copy shown in dealerView. btnEdit_Click and btnAddSubdealer_Click build it, and
        /// ShowDealerInfo hands it to the form as a model.
        /// </summary>
        private Dealer savingDealer;
        /// <summary>
        /// Reward profiles loaded by the edit or add handler, then passed to dealerView as its
        /// choices.
        /// </summary>
        private IList rewards;
        /// <summary>
        /// Renders the subdealer tree into tablePanel. Its activity views also run every
        /// DoInProgress action and show the resulting error messages.
        /// </summary>
        private WFSingleItemPanel tableContainer;
        /// <summary>
        /// Child builder for the signed-in user's current dealer. UpdateTableIfFirstTime builds the
        /// subdealer tree with it.
        /// </summary>
        private ModelViewBuilder tableBuilder;
        /// <summary>
        /// Row picked in the tree, set by the navigation handler registered in InitializeViews, and
        /// null while no dealer row is selected. The button handlers read it, so they can only act
        /// on the last navigated dealer.
        /// </summary>
        private Dealer CurrentDealer = null;
        private WFSingleItemPanel gateProfileContainer;
        /// <summary>
        /// Builds the detail and total views for the selected dealer. It starts from a copy of
        /// Builder's settings taken in CreateDetailesBuilder.
        /// </summary>
        private ModelViewBuilder DetailsBuilder;
        private WFDetailsPanel detailesContainer;
        private WFDetailsPanel totalDataContainer;
        /// <summary>
        /// Stays true until the first tree build in UpdateTableIfFirstTime finishes without
        /// BuildFailed.
        /// </summary>
        private bool firstTime = true;
        /// <summary>
        /// Command prepared by the edit, add, block or unblock handlers. ExecuteCurrentCommand runs
        /// it, and its concrete type decides whether the table is refreshed afterwards.
        /// </summary>
        private ICommand currentCommand;
        /// <summary>
        /// Raised with the selected dealer's Id so a host can show that dealer's points.
        /// </summary>
        public event Action<int> PointsRequested;
        /// <summary>
        /// Raised with the selected dealer's Id so a host can show that dealer's users.
        /// </summary>
        public event Action<int> UsersRequested;

        #endregion Поля

        /// <summary>
        /// Applies the shared interface colours to the filler panel and the actions header. It is
        /// public so a host can apply them again later.
        /// </summary>
        public void RefreshColors()
        {
            InterfaceSettings.FillPanel(fillPanel);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
        }

        public SubdealersManagementTab()
        {
            // The designer controls must exist before colouring and view setup touch them.
            InitializeComponent();

            RefreshColors();

            // The lower details area starts hidden, and splitterButton toggles it.
            mainContainer.Panel2Collapsed = true;

            // Must run after InitializeComponent, because the containers wrap tablePanel,
            // detailsPanel, totalDataPanel and gateProfilePanel.
            InitializeViews();

            #region Инициализация заглушек

            // Заглушка, которая запускается при нажатии на кнопку "Применить"

            accessGag = new SimpleGag();
            accessGag.Dock = DockStyle.Fill;
            accessGag.Text = Resources.SubdealerAccessGagText;
            accessGag.BringToFront();

            //Заглушка для представления агента в системе
            dealerView = new DealerView();
            dealerView.Dock = DockStyle.Fill;
            // Submitting runs the pending command and closes the form only on success. Denying
            // just closes it.
            dealerView.Submited += CommitDealerChanges;
            dealerView.Denied += CancelDealerChanges;

            subdealerDeleteControl = new WarningGag();
            subdealerDeleteControl.Dock = DockStyle.Fill;
            subdealerDeleteControl.OK += groupDeleteControl_OK;
            subdealerDeleteControl.Cancel += groupDeleteControl_Cancel;
            
            messageGag = new MessageGag();
            messageGag.Dock = DockStyle.Fill;

            messageGag.OK += messageGag_OK;

            #endregion Инициализация заглушек

            // These starting visibilities hold until the first row is navigated. The navigation
            // handler then recomputes them from AllowManageSubdealers and whether the row is the
            // user's own dealer.
            adminPanel.Visible = RemoteServiceProvider.IsSuperAdmin;
            btnDeleteSubdealer.Visible = RemoteServiceProvider.IsSuperAdmin;

            // True when the loaded descriptions include the dealer RewardsProfile aspect.
            var comissionChanged = UI.DescriptionsManager.Descriptions.Contains(BusinessLogic.Descriptions.Dealers.DealerAspects.RewardsProfile);
            // Computed once here. Later row changes only toggle this button's Enabled, never its
            // visibility.
            commitRewardsButton.Visible = comissionChanged && (RemoteServiceProvider.IsSuperAdmin || RemoteServiceProvider.IsMainSubdealer) &&
                                          RemoteServiceProvider.AllowManageDealerRewards;
            // Same rule as the guard inside resetComissionButton_Click, so the button is shown
            // only to users the handler will serve.
            resetComissionButton.Visible = RemoteServiceProvider.IsSuperAdmin || RemoteServiceProvider.IsMainSubdealer;
            sendReportsButton.Visible = false;
        }

        /// <summary>
        /// Root builder whose context model is the whole business model. Table and details builders
        /// are created as its children.
        /// </summary>
        private ModelViewBuilder Builder { get; set; }

        /// <summary>
        /// инициализация представлений
        /// Методы InitializeTableContainer и InitializeGateContainer - 
        /// для инициализации табличного представления и представления с детальной информацией о профиле из 
        /// стора
        /// </summary>
        public void InitializeViews()
        {
            // One tooltip is shared by all four containers.
            var hint = new ToolTip();
            tableContainer = new WFSingleItemPanel(tablePanel, hint,UI.StatusStrip);
            detailesContainer = new WFDetailsPanel(detailsPanel, hint, UI.StatusStrip);
            totalDataContainer = new WFDetailsPanel(totalDataPanel, hint, UI.StatusStrip);

            // Has to run after tableContainer exists, because it sets that container's item
            // structure.
            InitializeTableContainer();
            // gateProfileContainer must exist before CreateDetailesBuilder below, which stores it
            // as the target container for gate profile content. Created any later, that strategy
            // would hold null.
            gateProfileContainer = new WFSingleItemPanel(gateProfilePanel, hint, UI.StatusStrip);
            InitializeGateContainer();
            // Registers the gate profile container as a dependent of the details container, which
            // is rebuilt on each row change.
            detailesContainer.AddDependent(gateProfileContainer);

            Builder = new ModelViewBuilder
                          {
                              ModelManager = UI.LoadableManager,
                              Context = new ModelContext {Model = new ValueHolder(UI.businessModel)},
                          };

            Builder.Descriptions.AddRange(UI.DescriptionsManager.Descriptions);

            // Keeps only those command descriptions that are about dealers, accounts, reward
            // profiles, organizations or the current-dealer aspect. All other commands are dropped
            // from this tab's builder, while non-command descriptions stay.
            Builder.DescriptionsManager.Descriptions.RemoveAll(each => 
                each is NMagritte.Descriptions.ICommandDescription && 
                !each.IsSameAs(BusinessLogic.Descriptions.UserDataAspects.CurrentDealer) && 
                !each.IsAbout<Dealer>() && !each.IsAbout<Account>() && !each.IsAbout<RewardsProfile>() && !each.IsAbout<Organization>());

            // Also removes the user-data points and dealers aspects, so this tab does not build
            // views for them.
            Builder.DescriptionsManager.Descriptions.RemoveAll(each =>
                each.IsSameAs(BusinessLogic.Descriptions.UserDataAspects.Points) ||
                each.IsSameAs(BusinessLogic.Descriptions.UserDataAspects.Dealers) 
                );

            // Copies Builder's strategies and view settings at this moment. The strategies added
            // below and the Subdealers navigation setting are therefore not part of
            // DetailsBuilder's settings.
            CreateDetailesBuilder();

            // Inline strategies let the build step through user data, the current dealer and its
            // account, instead of opening each one as a separate view.
            Builder.Settings.AddStrategy(new InlineBuildStrategy { Description = BusinessModelAspects.UserData });

            Builder.Settings.AddStrategy(new InlineBuildStrategy { Description = UserDataAspects.CurrentDealer });
            Builder.Settings.AddStrategy(new InlineBuildStrategy { Description = DealerAspects.Account });

            #region Дерево подагентов
            // Renders the current dealer's Subdealers aspect as one tree table, with each level
            // taken from the same aspect.
            Builder.Settings.AddStrategy(new SingleItemBuildStrategy
                                             {
                                                 Description = DealerAspects.Subdealers,
                                                 ItemStrategy = new TreeTableBuildStrategy { Description = DealerAspects.Subdealers}
                                             });

            #endregion

            #region Отображение тарифных планов для агента

            // Shows a dealer's reward profile as a simple reference preview in its cell.
            SimpleReferencePreviewBuildStrategy strategy = new SimpleReferencePreviewBuildStrategy 
                { Description = DealerAspects.RewardsProfile };
            
            Builder.Settings.AddStrategy(strategy);

            #endregion

            // Creates the builder for the current dealer of the signed-in user. The subdealer tree
            // is built from it.
            tableBuilder = (ModelViewBuilder) Builder.CreateChildForEntity(UI.userData.CurrentDealer);
            // Runs on every row navigation in the subdealer tree. It first clears the selection
            // state, then shows buttons only when a dealer is selected.
            Builder.Settings.AddSettingsFor<Dealer>(DealerAspects.Subdealers,
                (c, dealer) => c.NavigateBy(o =>
                                                {
                                                    // Cast without a type check, so the navigated object
                                                    // must be a Dealer or null.
                                                    CurrentDealer = (Dealer) o;

                                                    // All actions are disabled and hidden before the
                                                    // null check. With no selected row, the side panel
                                                    // therefore shows no dealer actions and the detail
                                                    // views stay empty.
                                                    resetComissionButton.Enabled = false;
                                                    commitRewardsButton.Enabled = false;

                                                    // Скрыть административные кнопки
                                                    blockButton.Visible = false;
                                                    unblockButton.Visible = false;
                                                    accountTransferButton.Visible = false;

                                                    btnEdit.Visible = false;
                                                    btnShowAccounts.Visible = false;
                                                    btnShowTerminals.Visible = false;
                                                    btnDeleteSubdealer.Visible = false;
                                                    btnAddSubdealer.Visible = false;
                                                    sendReportsButton.Visible = false;

                                                    detailesContainer.Reset();
                                                    gateProfileContainer.Reset();
                                                    totalDataContainer.Reset();

                                                    // Everything below needs a selected dealer.
                                                    if (CurrentDealer == null) return;

                                                    // True when the selected row is the signed-in user's
                                                    // own dealer. Delete, edit (for non-super-admins)
                                                    // and the admin panel are withheld for it.
                                                    bool IsSelfAgent = CurrentDealer.Id == RemoteServiceProvider.SubdealerID;

                                                    resetComissionButton.Enabled = true;
                                                    commitRewardsButton.Enabled = true;

                                                    btnShowAccounts.Visible = RemoteServiceProvider.AllowManageAccounts || RemoteServiceProvider.AllowViewUsers;
                                                    btnShowTerminals.Visible = RemoteServiceProvider.AllowViewTerminals;
                                                    
                                                    // Deletion is offered only for a dealer with no
                                                    // points. For example, PointsCount 0 with
                                                    // AllowManageSubdealers on another dealer shows the
                                                    // button, while PointsCount 3 hides it.
                                                    btnDeleteSubdealer.Visible = CurrentDealer.PointsCount == 0 && 
                                                        RemoteServiceProvider.AllowManageSubdealers && !IsSelfAgent;
                                                    // A super admin may edit any row, including their
                                                    // own dealer. Other users need
                                                    // AllowManageSubdealers, and the row must not be
                                                    // their own.
                                                    btnEdit.Visible = (RemoteServiceProvider.AllowManageSubdealers && !IsSelfAgent) 
                                                        || RemoteServiceProvider.IsSuperAdmin;
                                                    btnAddSubdealer.Visible = RemoteServiceProvider.AllowManageSubdealers;

                                                    // The admin panel holds the block and unblock
                                                    // buttons, so both depend on this flag as well as on
                                                    // the IsBlocked check below.
                                                    adminPanel.Visible = RemoteServiceProvider.AllowManageSubdealers && !IsSelfAgent;

                                                    accountTransferButton.Visible = RemoteServiceProvider.AllowManageSubdealers;

                                                    // Блокировка и разблокировка Агентов
                                                    if (!CurrentDealer.IsBlocked)
                                                    {
                                                        blockButton.Visible = true;

                                                    }
                                                    else
                                                    {
                                                        unblockButton.Visible = true;
                                                    }
                                                    // Marks the gate profile content as not loaded, so
                                                    // the details build that follows does not rely on
                                                    // the content loaded for an earlier selection.
                                                    if (((Dealer) o).GateProfile != null)
                                                        UI.ModelManager.GetAspect(((Dealer) o).GateProfile, GateProfileAspects.Content).IsLoaded = false;

                                                    // Points the details builder at the selected dealer.
                                                    // Both background builds then read it.
                                                    DetailsBuilder.Context.Model.Value = o;
                                                    DetailsBuilder.BuildViewSilentInBackgroundOn(detailesContainer);
                                                    DetailsBuilder.BuildViewSilentInBackgroundOn(totalDataContainer);
                                                }));
        }

        private void CreateDetailesBuilder()
        {
            // The child is created for an empty Dealer. The real dealer is placed into its context
            // on each navigation.
            DetailsBuilder = (ModelViewBuilder)Builder.CreateChildForEntity(new Dealer());
            // Gives the details builder its own descriptions manager and fills it from the UI-wide
            // list, so the label change below is made on this builder's manager, not on Builder's.
            DetailsBuilder.DescriptionsManager = new DescriptionsManager();
            DetailsBuilder.Descriptions.Clear();
            DetailsBuilder.Descriptions.AddRange(UI.DescriptionsManager.Descriptions);
            
            // The balance is labelled as the account held in the system, which keeps it apart from
            // the gateway balances in the same area.
            DetailsBuilder.DescriptionsManager.Mutate(BusinessLogic.Descriptions.Dealers.DealerAccountAspects.Balance, balance => balance.DisplayName = "Счет в системе");

            // A fresh settings object is used so that the strategies added here do not go into
            // Builder's settings.
            var bs = new BuildSettings();

            DetailsBuilder.Settings = bs;

            bs.DetailStrategies.AddRange(((BuildSettings) Builder.Settings).DetailStrategies);
            bs.Strategies.AddRange(((BuildSettings) Builder.Settings).Strategies);
            bs.ViewSettings.AddRange(((BuildSettings) Builder.Settings).ViewSettings);

            #region Шлюз и счет агента

            // Inline strategies let the details build reach the dealer's gate profile and account
            // values directly.
            bs.AddStrategy(new InlineBuildStrategy { Description = DealerAspects.GateProfile});

            bs.AddStrategy(new InlineBuildStrategy { Description = DealerAspects.Account});

            //Agent datarow gateway data
            DetailsBuilder.Settings.AddStrategy(new SingleItemBuildStrategy()
                    {  Description = GateProfileAspects.Content, DefinitionBuildContainer = gateProfileContainer,
                    ItemStrategy = GateProfileAspects.Content.PreferredDetailsBuildStrategy()});
            

            #endregion Шлюз и счет агента

            #region Список шлюзов агента

            // Gate profile content in the details area is shown with its header.
            DetailsBuilder.Settings.AddSettingsFor<GateProfile>(GateProfileAspects.Content, (c, m) => c.HeaderVisible = true);

            #endregion Список шлюзов агента

            // The dealer's gate profile cell does not open a further detail view.
            DetailsBuilder.Settings.AddSettingsFor<Dealer>(DealerAspects.GateProfile, (c, anEvent) => c.NeedsDetailes = false);

        }

        /// <summary>
        /// Sets the column paths of the subdealer table, in order. Each array is one step from the
        /// user data down to a displayed value.
        /// </summary>
        private void InitializeTableContainer()
        {
            var tableDescriptions = new List<IDescription[]>();
            // The eight fixed paths start at user data, go through the current dealer, and end at
            // the id, name, point count and the account's balance and limit.
            tableDescriptions.AddRange(new IDescription[][]
                {
                    new IDescription[]
                    {
                        BusinessModelAspects.UserData
                    },
                    new SingleOptionDescription<BusinessLogic.UserData, Dealer>[]
                    {
                        UserDataAspects.CurrentDealer,
                    },
                    new IntDescription<Dealer>[]
                    {
                        DealerAspects.Id,
                    },
                    new TextDescription<Dealer>[]
                    {
                        DealerAspects.Name,
                    },
                    new IntDescription<Dealer>[]
                    {
                        DealerAspects.PointsCount,
                    },
                    new SingleOptionDescription<Dealer, Account>[]
                    {
                        DealerAspects.Account
                    },
                    new DoubleDescription<Account>[]
                    {
                        BusinessLogic.Descriptions.Dealers.DealerAccountAspects.Balance,
                    },
                    new DoubleDescription<Account>[]
                    {
                        BusinessLogic.Descriptions.Dealers.DealerAccountAspects.Limit,
                    },

                });

            // Optional paths are added in this order: reward profile, then extra commission, then
            // total reward, so the column order follows the UI flags. With both flags off there
            // are 10 paths, and with both on there are 13.
            if (UI.ShowDealerReward)
                tableDescriptions.Add(new SingleOptionDescription<Dealer, RewardsProfile>[] { DealerAspects.RewardsProfile });

            if (UI.ShowDealerComission)
                tableDescriptions.Add(new DoubleDescription<Dealer>[] {DealerAspects.TotalComission});

            if (UI.ShowDealerReward)
                tableDescriptions.Add(new DoubleDescription<Dealer>[] {DealerAspects.TotalReward});

            // The block status and the negative-account flag always come last.
            tableDescriptions.AddRange(
                new IDescription[][]
                    {
                        new IDescription[]
                            {
                                DealerAspects.IsBlocked
                            },
                        new BoolDescription<Account>[]
                            {
                                BusinessLogic.Descriptions.Dealers.DealerAccountAspects.IsNegative,
                            },
                    });
            // Stored as an ordered array, so the position in tableDescriptions is the order in
            // which the items are laid out.
            tableContainer.ItemsStructure = new OrderedItemsStructure(tableDescriptions.ToArray());                     
        }

        /// <summary>
        /// Sets the paths for three containers: the details (gate profile, then per-processing
        /// balances and their time), the gate profile content with its total, and the totals block.
        /// </summary>
        private void InitializeGateContainer()
        {
            detailesContainer.ItemsStructure = new OrderedItemsStructure(new IDescription[][]
                {
                    new IDescription[]
                        {
                            DealerAspects.GateProfile,
                        },
                    new IntDescription<GateProfile>[]
                        {
                            GateProfileAspects.Id,
                        },
                    new TextDescription<GateProfile>[]
                        {
                            GateProfileAspects.Name,
                        },
                    new ToManyRelationDescription<GateProfile, GateProfileData>[]
                        {
                            GateProfileAspects.Content,
                        },
                    new IDescription[] { GateProfileDataAspects.Processing, ProcessingAspects.Name },
                    new SingleOptionDescription<GateProfileData, GatewayBalance>[]
                        {
                            GateProfileDataAspects.Balance
                        },
                    new DoubleDescription<GatewayBalance>[]
                        {
                            GatewayBalanceAspects.Value
                        },
                    new DateDescription<GatewayBalance>[]
                        {
                            GatewayBalanceAspects.Time
                        },

                });

            gateProfileContainer.ItemsStructure = new OrderedItemsStructure(new IDescription[][]
                {
                    #region description form
                    new ToManyRelationDescription<GateProfile, GateProfileData>[]
                                                {
                                                    GateProfileAspects.Content,
                                                },
                    new IDescription[] { GateProfileDataAspects.Processing, ProcessingAspects.Name },
                    new SingleOptionDescription<GateProfileData, GatewayBalance>[]
                        {
                            GateProfileDataAspects.Balance
                        },
                    new DoubleDescription<GatewayBalance>[]
                        {
                            GatewayBalanceAspects.Value
                        },
                    new DateDescription<GatewayBalance>[]
                        {
                            GatewayBalanceAspects.Time
                        },
                    new DoubleDescription<GateProfile>[]
                        {
                            GateProfileAspects.TotalBalance,
                        },
                    #endregion
                });
            // Starts with the variant that includes the gate profile total. UpdateTable replaces
            // it depending on whether the current dealer has its own gate profile.
            totalDataContainer.ItemsStructure = new OrderedItemsStructure(new IDescription[][]
                {                   
                    new SingleOptionDescription<Dealer, GateProfile>[]
                        {
                            DealerAspects.GateProfile,
                        },
                    new DoubleDescription<GateProfile>[]
                        {
                            GateProfileAspects.TotalBalance,
                        },
                    new IDescription[]
                        {
                            DealerAspects.Account,
                            BusinessLogic.Descriptions.Dealers.DealerAccountAspects.Balance,
                        } 

                });
        }

        private void messageGag_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(messageGag);
        }


        private void CancelDealerChanges()
        {
            HideDealerInfo();
        }

        private void HideDealerInfo()
        {
            bottomMostPanel.Controls.Remove(dealerView);
        }

        /// <summary>
        /// The form stays open when the command fails, so the user can correct the input and submit
        /// again.
        /// </summary>
        private void CommitDealerChanges()
        {
            if (ExecuteCurrentCommand())
                HideDealerInfo();
        }

        /// <summary>
        /// Returns whether the command ran without an activity failure. Only AddDealerCommand
        /// refreshes the table on success. Edit, block and unblock run without UpdateTable.
        /// </summary>
        private bool ExecuteCurrentCommand()
        {
            if (currentCommand is AddDealerCommand)
            {
                ((AddDealerCommand)currentCommand).ShouldGenerateOwnGateProfile = dealerView.UseOwnGateProfile;
                return DoInProgressWithUpdate(delegate
                {
                    CommandsManager.Default.ExecuteCommand(currentCommand);                   
                });
            }
            return DoInProgress(delegate
            {
                CommandsManager.Default.ExecuteCommand(currentCommand);
            });
            
        }

        /// <summary>
        /// Runs the action as an activity view on the table container. On failure it shows the
        /// failure message in that container and returns false, which callers use to stop before
        /// showing forms or changing buttons.
        /// </summary>
        public bool DoInProgress(Action action)
        {
            var activity = tableContainer.CreateActivityViewOn(action);
            activity.Run();
            if (activity.ActivityFailure != null)
            {
                tableContainer.ShowUserMessageWithSubmit(activity.ActivityFailure.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refreshes the dealer data only when the action succeeded, so a failed command leaves the
        /// table as it was.
        /// </summary>
        public bool DoInProgressWithUpdate(Action action)
        {
            var result = DoInProgress(action);
            if(result)
                UpdateTable();

            return result;
        }

        void groupDeleteControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerDeleteControl);
        }

        void groupDeleteControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerDeleteControl);           
        }

        /// <summary>
        /// Builds the tree on the first call only. If BuildFailed escapes the build, firstTime
        /// stays true and the next call retries.
        /// </summary>
        public void UpdateTableIfFirstTime()
        {
            if (firstTime)
            {
                // Loads dealers and picks the totals layout before the tree is built.
                UpdateTable();

                try
                {
                    tableContainer.Reset();
                    tableContainer.CreateActivityViewOn(delegate
                    {
                        // Builds the subdealer tree with the same strategy as Builder's Subdealers
                        // setting, but on the current-dealer child builder, and then renders it.
                        new SingleItemBuildStrategy { Description = DealerAspects.Subdealers,
                                ItemStrategy = new TreeTableBuildStrategy{Description = DealerAspects.Subdealers}}
                            .BuildViewBy(tableBuilder, tableContainer);
                        tableContainer.Render();
                    }).Run();
                    firstTime = false;
                }
                catch (BuildFailed)
                {
                }
            }

        }
        /// <summary>
        /// Reloads every dealer and adjusts the gate details area and the totals layout. It does
        /// not rebuild the tree in tableContainer.
        /// </summary>
        public void UpdateTable()
        {
            lock (this)
            {
                UI.LoadAllDealers();
                // The gate account group is shown only when the current user's dealer has its own
                // gate profile.
                gateDetailesGroup.Visible = UI.userData.CurrentDealer.HasOwnGateProfile();
                if (UI.userData.CurrentDealer.HasOwnGateProfile())
                {
                    totalDataContainer.ItemsStructure = new OrderedItemsStructure(new IDescription[][]
                                                            {                   
                                                                new SingleOptionDescription<Dealer, GateProfile>[]
                                                                    {
                                                                        DealerAspects.GateProfile,
                                                                    },
                                                                new DoubleDescription<GateProfile>[]
                                                                    {
                                                                        GateProfileAspects.TotalBalance,
                                                                    },
                                                                new IDescription[]
                                                                    {
                                                                        DealerAspects.Account,
                                                                        BusinessLogic.Descriptions.Dealers.DealerAccountAspects.Balance,
                                                                    } 
                                                            });
                }
                else
                {
                    // Without its own gate profile, the totals show just the dealer account
                    // balance.
                    totalDataContainer.ItemsStructure = new OrderedItemsStructure(new IDescription[][]
                                                            {                   
                                                                new IDescription[]
                                                                    {
                                                                        DealerAspects.Account,
                                                                        BusinessLogic.Descriptions.Dealers.DealerAccountAspects.Balance,
                                                                    } 
                                                            });
                    
                }
            }
        }

        #region Реализация AsyncTransactionControl

        protected override void DoTransaction()
        {
        }

        #endregion

        /// <summary>
        /// Returns true when a dealer with id subdealerID lies in the subtree of the dealer with id
        /// parentID, searched from node. A parentID of 0 means anywhere under node. foundParent
        /// turns true once the parent is reached. For the tree 1 → {2 → {5}, 3}, the call (root, 2,
        /// 5) matches 2, resets parentID to 0 for its children, and returns true at 5. The call
        /// (root, 3, 5) sets foundParent but returns false.
        /// </summary>
        public bool subIsChield(Dealer node, int parentID, int subdealerID, ref bool foundParent)
        {
            if (node == null) return false;
            // Before the parent is found, the search looks for parentID. Once it is found, or when
            // parentID is 0, it looks for subdealerID.
            int father = (parentID == 0) ? subdealerID : parentID;

            if (node.Id == father)
            {
                if (parentID == 0) return true;
                foundParent = true;
                // Clearing parentID here affects only the recursion into this node's children.
                // Sibling branches keep searching for the original parent.
                parentID = 0;
                father = subdealerID;

                // Covers parentID equal to subdealerID, where the parent itself counts as a match.
                if (node.Id == father) return true;
            }

            foreach (var sub in node.SubdealersSet)
            {
                var result = subIsChield(sub, parentID, subdealerID, ref foundParent);
                if (result) 
                    return result;
            }
            return false;
        }

        private void SubdealersManagementTab_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CurrentDealer is not null-checked here. The button is shown only after the navigation
        /// handler has set a dealer.
        /// </summary>
        private void btnShowTerminals_Click(object sender, EventArgs e)
        {
            var curRowId = CurrentDealer.Id;
            PointsRequested(curRowId);
        }



        private void showAccounts(int subdealerID)
        {
            UsersRequested(subdealerID);
            
        }

        private void btnShowAccounts_Click(object sender, EventArgs e)
        {
            var curRowId = CurrentDealer.Id;
            showAccounts(curRowId);
        }

        private void btnDeleteSubdealer_Click(object sender, EventArgs e)
        {
            savingSubdealerID = CurrentDealer.Id;
            // Remembers the dealer's id and shows the warning overlay on top of the tab.
            subdealerDeleteControl.Reset("Подтвердите удаление Агента\r\n", "После подтверждения операции все профили, \r\nсвязанные с удаляемым Агентом будут привязаны \r\nк вашему Агенту, а учетные записи удалены.\r\n\r\nХотите продолжить?", 3);
            bottomMostPanel.Controls.Add(subdealerDeleteControl);
            subdealerDeleteControl.BringToFront();
        }

        /// <summary>
        /// Edits a copy of the selected dealer, not the tree's own instance. The copy keeps the
        /// parent id (0 for a root), name, reward profile and requisites.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (CurrentDealer == null) 
                return;

            // Stops when the dealer form cannot load its available formats.
            if (!dealerView.LoadAvailableFormats())
                return;

            var profile = CurrentDealer.RewardsProfile;
            savingDealer = new Dealer()
            {
                Id = CurrentDealer.Id,
                ParentId = CurrentDealer.Parent == null ? 0 : CurrentDealer.Parent.Id,
                Name = CurrentDealer.Name,
                RewardsProfile = profile,
                BankRequisities = CurrentDealer.BankRequisities
            };
            
            // Only the account limit is carried over, and the copy's balance is set to 0.
            if (CurrentDealer.HasAccount())
                savingDealer.Account = new Account { Balance = 0, Limit = CurrentDealer.Account.Limit};
            
            // Loading requisites and reward profiles happens inside the progress activity, so a
            // failure is shown in the table and the form is not opened.
            if (!DoInProgress(delegate
           {
               // A dealer without requisites gets a new empty set. Otherwise the set is reloaded
               // by its id, and the first result is used.
               if(savingDealer.BankRequisities == null)
               {
                   savingDealer.BankRequisities = new SubjectRequisities();
               }
               else
               {
                   var loadCommand = new LoadEntityCommand
                   {
                       EntityClass = typeof(SubjectRequisities),
                       Identity = savingDealer.BankRequisities.Id
                   };
                   var requisities = CommandsManager.Default.ExecuteCommand(loadCommand)[0];
                   savingDealer.BankRequisities = (SubjectRequisities) requisities;
               }

                // Profiles are requested for the edited dealer's own id.
                rewards = RemoteServiceProvider.Bridge.GetRewardProfiles(RemoteServiceProvider.ClientId, savingDealer.Id);
           })) return;

            currentCommand = new EditDealerCommand { Dealer = savingDealer };
            ShowDealerInfo();
        }

        private void btnAddSubdealer_Click(object sender, EventArgs e)
        {
            if (CurrentDealer == null) return;

            if (!dealerView.LoadAvailableFormats())
                return;

            // Profiles are requested for the selected dealer, who becomes the new dealer's parent,
            // and are loaded as entities before use.
            if(!DoInProgress(delegate
           {
               rewards = RemoteServiceProvider.Bridge.GetRewardProfiles(RemoteServiceProvider.ClientId, CurrentDealer.Id);
               rewards = UI.EntityManager.LoadEntities(rewards);
           })) return;

            // The new dealer is placed under the selected one. The first available reward profile
            // is preselected, and an empty list leaves RewardsProfile null.
            savingDealer = new Dealer { ParentId = CurrentDealer.Id, BankRequisities = new SubjectRequisities()};
            if(rewards.Count > 0)
                savingDealer.RewardsProfile = (RewardsProfile)rewards[0];

            currentCommand = new AddDealerCommand() {Dealer = savingDealer};
            ShowDealerInfo();           
        }

        private void ShowDealerInfo()
        {
            // The own-gate-profile option appears only when adding, and only for a super admin or
            // a user with AllowManageSubdealers. The choice is reset to false each time the form
            // opens.
            dealerView.ShowGateProfileMode = currentCommand is AddDealerCommand && (RemoteServiceProvider.IsSuperAdmin || RemoteServiceProvider.AllowManageSubdealers);
            dealerView.UseOwnGateProfile = false;
            dealerView.Rewards = rewards;
            dealerView.Model = Model.On(savingDealer);
            // The form is docked over the whole tab until HideDealerInfo removes it.
            bottomMostPanel.Controls.Add(dealerView);
            dealerView.BringToFront();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        private void sendReportsButton_Click(object sender, EventArgs e)
        {
        }

        private void accountTransferButton_Click(object sender, EventArgs e)
        {
            // The transfer dialog starts from the selected dealer and uses the table container to
            // build its views. The table is refreshed only when the dialog returns OK.
            var form = MultilingualManager.Create<AccountTransferForm>();
            form.SourceSubdealer = CurrentDealer;
            form.ViewsFactory = tableContainer;
            form.UpdateData();
            if(form.ShowDialog() == DialogResult.OK)
                UpdateTable();
        }

        private void commitRewardsButton_Click(object sender, EventArgs e)
        {
            // Repeats the visibility rule, so the command cannot run for other users even if the
            // button is reached.
            if (!RemoteServiceProvider.IsSuperAdmin && !RemoteServiceProvider.IsMainSubdealer) 
                return;

            if (CurrentDealer == null)
                return;

            var calendar = new MonthCalendar();
            var window = new DialogWindow
                             {
                                 Text = "Выберите день",
                                 DataView = calendar,
                                 AutoSize = true,
                                 StartPosition = FormStartPosition.CenterScreen
                             };

            MultilingualManager.Current.Hook(window);
            
            if (window.ShowDialog() != DialogResult.OK) return;

            // SelectionStart is the first day of the calendar selection, and only its date part is
            // sent with the command.
            selectedDate = calendar.SelectionStart;
                        
            // The command carries a new Dealer holding only the selected Id. It runs through
            // DoInProgressWithUpdate, so the table is reloaded after a success.
            var command = new CommitDealerRewardsCommand()
                              {
                                  UserLogin = RemoteServiceProvider.UserLogin,
                                  Dealer = new Dealer() { Id = CurrentDealer.Id },
                                  DateTime = selectedDate.Date
                              };
            DoInProgressWithUpdate(delegate
            {                                        
                CommandsManager.Default.ExecuteCommand(command);
            });
        }

        private void blockButton_Click(object sender, EventArgs e)
        {
            if (CurrentDealer == null) return;

            // Only the dealer's Id is sent. Since ExecuteCurrentCommand runs this without
            // UpdateTable, the IsBlocked value in the row is not reloaded.
            currentCommand = new BlockDealerCommand
                                 {
                                     UserLogin = RemoteServiceProvider.UserLogin,
                                     Dealer = new Dealer {Id = CurrentDealer.Id}
                                 };
            // The row stays selected, so the offered action follows the new state here.
            if (ExecuteCurrentCommand())
            {
                blockButton.Visible = false;
                unblockButton.Visible = true;
            }
        }

        private void unblockButton_Click(object sender, EventArgs e)
        {
            if (CurrentDealer == null) return;

            currentCommand = new UnblockDealerCommand
                {
                    UserLogin = RemoteServiceProvider.UserLogin,
                    Dealer = new Dealer {Id = CurrentDealer.Id}
                };
            // The row stays selected, so the offered action follows the new state here.
            if (ExecuteCurrentCommand())
            {
                blockButton.Visible = true;
                unblockButton.Visible = false;
            }
        }

        private void splitterButton_Click(object sender, EventArgs e)
        {
            // Shows or hides the lower area with the gate and totals details, which starts
            // collapsed.
            mainContainer.Panel2Collapsed = !mainContainer.Panel2Collapsed;
        }

        private void resetComissionButton_Click(object sender, EventArgs e)
        {
            if(!RemoteServiceProvider.IsSuperAdmin && !RemoteServiceProvider.IsMainSubdealer)
                return;

            if (CurrentDealer == null)
                return;

            // Nothing is sent unless the user confirms with OK.
            if (MultilingualManager.ShowMessage("Вы действительно хотите обнулить вознаграждение?", "Внимание", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            var command = new ResetDealerComissionCommand()
                {
                    UserLogin = RemoteServiceProvider.UserLogin,
                    Dealer = new Dealer() {Id = CurrentDealer.Id},
                };

            // Runs without a table refresh afterwards, so the commission column keeps its old
            // value until the next UpdateTable.
            DoInProgress(delegate
            {
                CommandsManager.Default.ExecuteCommand(command);
            });
        }
    }
}
