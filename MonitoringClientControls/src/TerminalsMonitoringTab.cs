/*
 * Loads payment points through UI.LoadPointsCommand and shows them in a table, with a filter and
 * actions side bar and a collapsible details area. The filter inputs only write into that command.
 * UpdateTable, called from the Go button, from Enter in the search box and from the timer, runs
 * the command under a lock. Until a full build through ui.Builder gets through without
 * BuildFailed, each call also undocks the points panel and starts the timer before trying that
 * build. The constructor runs InitializeComponent and then InitializeBuilder, which wraps the
 * designer panels in containers, links them as dependents and registers strategies and selection
 * settings. Selecting a row rebuilds the per-point panels through CommandsBuilder and
 * DetailsBuilder, while a user request on a row runs the ShowPayments command.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NMagritte.WForms;

namespace Normeno.PriroNia.MonitoringClientControls
{
    /// <summary>
    /// Tab listing the dealer's payment points, with filter, statistics, per-point details, device
    /// events, balance and commands. The view is built in full on the first successful UpdateTable;
    /// later calls only reload the points.
    /// </summary>
    public class TerminalsMonitoringTab : AsyncTransactionControl
    {
        #region Fields
        /// <summary>
        /// Typed as WFPanel but assigned a WFSingleItemPanel over newPointsPanel in
        /// InitializeBuilder. UpdateTable creates its activity views and shows load failures
        /// through it, and commonCommandsContainer and statisticsContainer are registered as its
        /// dependents.
        /// </summary>
        public WFPanel mainContainer;
       
        /// <summary>
        /// Its Builder collects the shared strategies and the Points settings. It is the parent of
        /// CommandsBuilder and DetailsBuilder, and it builds the full view on the first successful
        /// UpdateTable.
        /// </summary>
        private UI ui;
        /// <summary>
        /// Emptied on every selection change and refilled from CommandsBuilder with the selected
        /// point's commands. No AddDependent call links it to another container.
        /// </summary>
        private WFCommandsPanel pointCommandsContainer;
        /// <summary>
        /// Receives the AddPointCommand view through the strategy registered in InitializeBuilder.
        /// It is a dependent of mainContainer, and its panel sits above pointCommandsContainer's
        /// panel in the side bar's top-down flow.
        /// </summary>
        private WFCommandsPanel commonCommandsContainer;
        /// <summary>
        /// True until the first full view build succeeds. It selects the visible or silent reload
        /// and the one-off setup in UpdateTable.
        /// </summary>
        private bool firstTime;
        /// <summary>
        /// Target of the PointStatistics strategy and a dependent of mainContainer. On reloads
        /// after the first build, it is refreshed by the TriggerValueChanged call in UpdateTable's
        /// action.
        /// </summary>
        private WFPanel statisticsContainer;
        /// <summary>
        /// DetailsBuilder builds into it silently on each selection. Its item order and its two
        /// dependents, pointEventsContainer and nominalsContainer, are set in
        /// InitializeDetailesContainer.
        /// </summary>
        private WFDetailsPanel pointDetailsContainer;
        /// <summary>
        /// Receives the LastDeviceEvents aspect, laid out as device name then date. The device-name
        /// view is tinted per event.
        /// </summary>
        private WFSingleItemPanel pointEventsContainer;
        /// <summary>
        /// Receives the PointNominals aspect through a strategy on ui.Builder and uses a
        /// NullItemsStructure.
        /// </summary>
        private WFSingleItemPanel nominalsContainer;
        /// <summary>
        /// Null until CreateCommandsBuilder runs inside InitializeBuilder. The selection delegate
        /// dereferences it, so it relies on construction having finished before any row is
        /// selected.
        /// </summary>
        private global::NMagritte.Views.Builders.ModelViewBuilder CommandsBuilder;
        /// <summary>
        /// Set by CreateDetailesBuilder. It is given the same selected object as CommandsBuilder
        /// but keeps its own descriptions and settings.
        /// </summary>
        private global::NMagritte.Views.Builders.ModelViewBuilder DetailsBuilder;
        #endregion

        #region Designer fields
        /// <summary>
        /// Container passed to the error provider, image list and timer constructors in
        /// InitializeComponent, so those three are disposed along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        /// <summary>
        /// Its Panel2, the filter and actions side bar, is the fixed panel, and the splitter cannot
        /// be moved. Resizing the tab therefore changes only Panel1, the table and details side.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.DateTimeColumn lastHeartBeatColumn;
        private XPTable.Models.DateTimeColumn lastPaymentColumn;
        private XPTable.Models.NumberColumn noteCountColumn;
        private XPTable.Models.DateTimeColumn error0DateColumn;
        private XPTable.Models.DateTimeColumn error1DateColumn;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup filterGoButton;
        private XPTable.Models.ImageColumn commandsColumn;
        private XPTable.Models.TextColumn number;
        private XPTable.Models.TextColumn moneyColumn;
        private XPTable.Models.TextColumn parameterColumn;
        private XPTable.Models.TextColumn valueColumn;
        private XPTable.Models.TextColumn terminalCode;
        private XPTable.Models.TextColumn subdealerIdColumn;
        private XPTable.Models.DateTimeColumn lastPaymentCompleteColumn;
        private XPTable.Models.TextColumn simBalanceColumn;
        private XPTable.Models.TextColumn signalLevelColumn;
        private System.Windows.Forms.TextBox terminalSearchTextBox;
        private System.Windows.Forms.Panel fillPanel;
        private XPTable.Models.ImageColumn error0ImageColumn;
        private XPTable.Models.ImageColumn error1ImageColumn;
        private XPTable.Models.ImageColumn deviceImageColumn;
        private XPTable.Models.TextColumn deviceMessageColumn;
        private XPTable.Models.TextColumn deviceErrorColumn;
        private XPTable.Models.TextColumn typeIdColumn;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private XPTable.Models.ImageColumn profileColumn;
        private XPTable.Models.TextColumn subdealerNameColumn;
        private XPTable.Models.ImageColumn blockModeColumn;
        private System.Windows.Forms.ImageList imagesProvider;
        private XPTable.Models.NumberColumn dayAmountAllColumn;
        private XPTable.Models.NumberColumn dayAmountColumn;
        private XPTable.Models.NumberColumn dayComissionColumn;
        private XPTable.Models.NumberColumn dayRewardColumn;
        /// <summary>
        /// Host panel for commonCommandsContainer. AutoSize lets it grow from its 0 by 0 designer
        /// size as commands are built into it.
        /// </summary>
        private System.Windows.Forms.Panel newCommonCommandsPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// Host panel for pointCommandsContainer. It is added to flowLayoutPanel2 after
        /// newCommonCommandsPanel, so it appears below it, and it is also auto-sized from 0 by 0.
        /// </summary>
        private System.Windows.Forms.Panel newCommandsPanel;
        /// <summary>
        /// Horizontal split: Panel1 holds the table and splitterButton, Panel2 holds the details
        /// area. Panel2 is the fixed panel, so resizing the tab changes only the table's height.
        /// The constructor starts with Panel2 collapsed.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel detailsPanel;
        private System.Windows.Forms.Panel statisticsPanel;
        private System.Windows.Forms.Panel pointDetailsPanel;
        private System.Windows.Forms.Panel pointEventsPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button splitterButton;
        /// <summary>
        /// Ticks only after SetUpAutoUpdate starts it. A System.Windows.Forms timer raises Tick on
        /// the UI thread, so ticks, clicks and key presses all call UpdateTable on that same
        /// thread.
        /// </summary>
        private System.Windows.Forms.Timer updateTimer;
        /// <summary>
        /// Its CheckedChanged is wired to showActivePointsInput_CheckedChanged, the handler that
        /// sets OnlyActive.
        /// </summary>
        private System.Windows.Forms.CheckBox showRemovedPointsInput;
        /// <summary>
        /// Its CheckedChanged is wired to showActivePointsInput_CheckedChanged_1, the handler that
        /// sets OnlyAlive.
        /// </summary>
        private System.Windows.Forms.CheckBox showActivePointsInput;
        /// <summary>
        /// Fill-docked in the first row of tableLayoutPanel1, with AutoScroll on. Its only child is
        /// newPointsPanel, the table's host.
        /// </summary>
        private System.Windows.Forms.Panel scrollPanel;
        /// <summary>
        /// Host of mainContainer. It is fill-docked in the designer and undocked by SetUpScroll on
        /// the first-time path of UpdateTable.
        /// </summary>
        private System.Windows.Forms.Panel newPointsPanel;
        private System.Windows.Forms.GroupBox nominalsGB;
        /// <summary>
        /// Host of nominalsContainer inside nominalsGB, the last group box added to the details
        /// flow.
        /// </summary>
        private System.Windows.Forms.Panel nominalsPanel;
        #endregion

        #region Methods

        /// <summary>
        /// Can be called again to reapply the interface colours to the side-bar panels.
        /// </summary>
        public void RefreshColors()
        {
            // Called from the constructor after InitializeComponent, once the designer panels
            // exist and before any container builds into them.
            InterfaceSettings.FillPanel(fillPanel);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
        }


        /// <summary>
        /// Nothing is loaded here. The constructor only prepares the filter boxes, the containers
        /// and the strategies, and the first load with its full view build waits for the first
        /// UpdateTable call.
        /// </summary>
        public TerminalsMonitoringTab()
        {
            // Must come first, because every later step uses the designer panels.
            InitializeComponent();
            // Setting Checked fires the CheckedChanged handlers wired in InitializeComponent. They
            // write the same values back to LoadPointsCommand, so the command's filter is
            // unchanged.
            showRemovedPointsInput.Checked=!UI.LoadPointsCommand.OnlyActive;
            showActivePointsInput.Checked = UI.LoadPointsCommand.OnlyAlive;
            // Makes the first UpdateTable show a visible activity and build the whole view.
            firstTime = true;
            RefreshColors();
            // Needs the designer panels from InitializeComponent, since each container it creates
            // wraps one of them.
            InitializeBuilder();
            // The details area stays hidden until splitterButton is pressed.
            splitContainer1.Panel2Collapsed = true;
            UpdateSplitterText();
        }

        /// <summary>
        /// Creates the view containers over the designer panels and registers the build strategies
        /// and navigation settings. The steps depend on their order.
        /// </summary>
        private void InitializeBuilder()
        {
            // Every strategy and setting below goes to ui.Builder.Settings, and both child
            // builders are created from ui.Builder, so it has to exist first.
            ui = new UI();
            // This one ToolTip, together with UI.StatusStrip, is passed to all seven containers
            // created in this method.
            ToolTip tooltip=new ToolTip();
            // Must exist before InitializeTableContainer, which sets its item structure, and
            // before the two dependents are added to it below.
            mainContainer = new WFSingleItemPanel(newPointsPanel, tooltip, UI.StatusStrip);

            InitializeTableContainer();
            
            // Each container wraps one designer panel. The two commands containers sit in the side
            // bar; the statistics, details and events containers sit in the details flow under the
            // table.
            pointCommandsContainer = new WFCommandsPanel(newCommandsPanel, tooltip, UI.StatusStrip);
            commonCommandsContainer = new WFCommandsPanel(newCommonCommandsPanel, tooltip, UI.StatusStrip);
            statisticsContainer = new WFSingleItemPanel(statisticsPanel, tooltip, UI.StatusStrip);
            pointDetailsContainer = new WFDetailsPanel(pointDetailsPanel, tooltip, UI.StatusStrip);
            pointEventsContainer = new WFSingleItemPanel(pointEventsPanel, tooltip, UI.StatusStrip);
            ((global::NMagritte.Views.ViewContainer)mainContainer).AddDependent(commonCommandsContainer);
            ((global::NMagritte.Views.ViewContainer)mainContainer).AddDependent(statisticsContainer);

            // Created after the AddDependent calls above. InitializeDetailesContainer makes it a
            // dependent of pointDetailsContainer, not of mainContainer.
            nominalsContainer = new WFSingleItemPanel(nominalsPanel, tooltip, UI.StatusStrip);


            // The Points aspect uses its own preferred details strategy. It is registered on
            // ui.Builder before the three single-item strategies.
            ui.Builder.Settings.AddStrategy(BusinessLogic.Descriptions.UserDataAspects.Points.PreferredDetailsBuildStrategy());
            // Each strategy below captures the container field's value at this moment. The
            // containers must therefore be created first, or the strategy would hold null.
            ui.Builder.Settings.AddStrategy(new global::NMagritte.BuildStrategies.SingleItemBuildStrategy(){
            	// AddPointCommand is also an entry in mainContainer's item structure. This
            	// strategy names commonCommandsContainer, a dependent of mainContainer, as its
            	// DefinitionBuildContainer, so the command's view goes to the side bar panel
            	// rather than to newPointsPanel.
            	Description = BusinessLogic.Descriptions.UserDataAspects.AddPointCommand, 
            	DefinitionBuildContainer = commonCommandsContainer, 
            	ItemStrategy =  BusinessLogic.Descriptions.UserDataAspects.AddPointCommand.DefaultBuildStrategy()});
            ui.Builder.Settings.AddStrategy(new global::NMagritte.BuildStrategies.SingleItemBuildStrategy(){
            	// PointStatistics, likewise an entry in mainContainer's item structure, is pointed
            	// at statisticsContainer in the first group box of the details area.
            	Description = BusinessLogic.Descriptions.UserDataAspects.PointStatistics, 
            	DefinitionBuildContainer = statisticsContainer, 
            	ItemStrategy =  BusinessLogic.Descriptions.UserDataAspects.PointStatistics.DefaultBuildStrategy()});
            ui.Builder.Settings.AddStrategy(new global::NMagritte.BuildStrategies.SingleItemBuildStrategy(){
            	// PointNominals is listed last in pointDetailsContainer's item structure, and this
            	// strategy points it at nominalsContainer. It is registered on ui.Builder, not on
            	// DetailsBuilder.
            	Description = BusinessLogic.Descriptions.Points.PaymentPointAspects.PointNominals, 
            	DefinitionBuildContainer = nominalsContainer, 
            	ItemStrategy =  BusinessLogic.Descriptions.Points.PaymentPointAspects.PointNominals.DefaultBuildStrategy()});
            

            // Both builders are created after the shared strategies are registered.
            // CreateDetailesBuilder also needs pointEventsContainer and nominalsContainer to exist
            // already.
            CreateCommandsBuilder();
            CreateDetailesBuilder();

            // Settings for the Points aspect of UserData: one callback for selection changes and
            // one for user requests on a row. The point parameter is the UserData instance, and
            // neither callback reads it.
            ui.Builder.Settings.AddSettingsFor<BusinessLogic.UserData>(BusinessLogic.Descriptions.UserDataAspects.Points, delegate(NMagritte.InputControllers.IViewController c, BusinessLogic.UserData point)
                                                                                                                              	{
                                                                                                                              		// Runs each time the selection in the points table
                                                                                                                              		// changes; o is null when nothing is selected.
                                                                                                                              		c.NavigateBy(delegate(object o)
                                                                                                                              		             	{
                                                                                                                              		             		// All four per-point panels are cleared before the
                                                                                                                              		             		// null check, so deselecting leaves them empty
                                                                                                                              		             		// instead of showing the previous point.
                                                                                                                              		             		pointCommandsContainer.Reset();
                                                                                                                              		             		pointDetailsContainer.Reset();
                                                                                                                                                   pointEventsContainer.Reset();
                                                                                                                                                   nominalsContainer.Reset();
                                                                                                                              		             		if (o == null) return;
                                                                                                                              		             
                                                                                                                              		             		
                                                                                                                              		             		// Both builders get the same selected object. The
                                                                                                                              		             		// commands also get the whole selection, so a
                                                                                                                              		             		// command can act on several rows.
                                                                                                                              		             		CommandsBuilder.Context.Model.Value = o;
                                                                                                                              		             		// Contents takes c.Selection as the controller holds
                                                                                                                              		             		// it at this moment. With several rows selected,
                                                                                                                              		             		// Model.Value is still only o.
                                                                                                                              		             		CommandsBuilder.CommandsContext.Contents = c.Selection;
                                                                                                                              		             		
                                                                                                                              		             		// Set before either build starts, so the background
                                                                                                                              		             		// details build reads the same object as the
                                                                                                                              		             		// commands build.
                                                                                                                              		             		DetailsBuilder.Context.Model.Value = o;
                                                                                                                              		             		
                                                                                                                              		             		// Commands are built in the foreground; details are
                                                                                                                              		             		// built silently in the background into the details
                                                                                                                              		             		// panel and its dependents.
                                                                                                                              		             		CommandsBuilder.BuildViewOn(pointCommandsContainer);
                                                                                                                              		             		DetailsBuilder.BuildViewSilentInBackgroundOn(pointDetailsContainer);
                                                                                                                              		             	}
                                                                                                                              		              );
                                                                                                                              		// A user request on a row, as opposed to a plain
                                                                                                                              		// selection change, opens that point's payments.
                                                                                                                              		c.WhenUserRequestDo(
                                                                                                                              		delegate(object o)
                                                                                                                              		{
                                                                                                                              			// The command is looked up by name on PaymentPoint,
                                                                                                                              			// so this string has to match the registered
                                                                                                                              			// command. The selected item is passed as a
                                                                                                                              			// one-element argument list.
                                                                                                                              			NMagritte.Descriptions.ICommandDescription showPaymentsDescription = (NMagritte.Descriptions.ICommandDescription)global::NMagritte.Helpers.Description.Of<Domain.PaymentPoint>("ShowPayments");
                                                                                                                              			Object command = showPaymentsDescription.CreateCommandWith(new System.Collections.ArrayList(new object[] { o }));
                                                                                                                              			// Description.Of runs again on every request instead
                                                                                                                              			// of being kept in a field. The command is created
                                                                                                                              			// and executed at once, inside this handler.
                                                                                                                              			showPaymentsDescription.ExecuteCommand(command);
                                                                                                                              		});
                                                                                                                              	}
                                    );
        }

        /// <summary>
        /// Gives CommandsBuilder a private copy of the default descriptions and trims it to
        /// commands. For example, a non-command description about PaymentPoint is removed, while a
        /// PaymentPoint command, a description about PointProfileType and a description about
        /// neither type are all kept.
        /// </summary>
        private void CreateCommandsBuilder()
        {
            // The commands builder gets its own descriptions manager seeded from the default list.
            // The removals and mutations below then apply only to this builder.
            CommandsBuilder = (global::NMagritte.Views.Builders.ModelViewBuilder)ui.Builder.CreateChildForEntity(new Domain.PaymentPoint());
            CommandsBuilder.DescriptionsManager = new NMagritte.Descriptions.DescriptionsManager();
            // Clear followed by AddRange leaves CommandsBuilder.Descriptions holding exactly the
            // entries of the default list, none doubled.
            CommandsBuilder.Descriptions.Clear();
            CommandsBuilder.Descriptions.AddRange(NMagritte.Descriptions.DescriptionsManager.Default.Descriptions);

            // Drops every PaymentPoint description that is not a command, except those about
            // PointProfileType. This leaves the commands panel with actions, and profile-type
            // entries, instead of point fields.
            CommandsBuilder.DescriptionsManager.Descriptions.RemoveAll(each => !each.IsAbout<Domain.Profiles.PointProfileType>() &&
                                                                                 (each.IsAbout<Domain.PaymentPoint>() && !(each is global::NMagritte.Descriptions.ICommandDescription)));
            // Inside the edit command opened from this tab, the point's dealer is shown but cannot
            // be changed.
            CommandsBuilder.DescriptionsManager.Mutate<BusinessLogic.Commands.Points.EditPointCommand>(delegate(NMagritte.Descriptions.IDescription d) 
            {
                // Only the PointDealer description is changed; every other description passed to
                // the delegate is left as it is.
                if(d.IsSameAs(BusinessLogic.Descriptions.Points.BasicPointCommandAspects.PointDealer)){
                    d.IsReadOnly = true;
                }
            });
            

            // Registered after the description list is filtered, on this builder only.
            CommandsBuilder.Settings.AddStrategy(BusinessLogic.Descriptions.Points.BasicPointCommandAspects.PointProfileType.ComplexBuildStrategy());
        }
        
        /// <summary>
        /// Builds the details view for the selected point. It has its own descriptions manager, so
        /// the renaming and settings here do not reach the default descriptions.
        /// </summary>
        private void CreateDetailesBuilder(){


            // Same pattern as CommandsBuilder: a child of ui.Builder with a fresh descriptions
            // manager filled from the default list. Here, though, nothing is removed from the
            // list.
            DetailsBuilder = (global::NMagritte.Views.Builders.ModelViewBuilder)ui.Builder.CreateChildForEntity(new Domain.PaymentPoint());
            DetailsBuilder.DescriptionsManager = new NMagritte.Descriptions.DescriptionsManager();
            DetailsBuilder.Descriptions.Clear();
            DetailsBuilder.Descriptions.AddRange(NMagritte.Descriptions.DescriptionsManager.Default.Descriptions);
            // Paired with the NeedsDetailes setting further down. Both target the Profile aspect,
            // the sixth row of the details panel.
            DetailsBuilder.Settings.AddStrategy(new global::NMagritte.BuildStrategies.SimpleReferencePreviewBuildStrategy(){
            	Description = BusinessLogic.Descriptions.Points.PaymentPointAspects.Profile});
            // Requires pointEventsContainer, created in InitializeBuilder before this method is
            // called. The strategy holds that container from this point on.
            DetailsBuilder.Settings.AddStrategy(new global::NMagritte.BuildStrategies.SingleItemBuildStrategy(){
            	Description = BusinessLogic.Descriptions.Points.PaymentPointAspects.LastDeviceEvents, 
            	DefinitionBuildContainer = pointEventsContainer, 
            	ItemStrategy = BusinessLogic.Descriptions.Points.PaymentPointAspects.LastDeviceEvents.PreferredDetailsBuildStrategy()});
            // Relabels the device-name item for this builder only.
            DetailsBuilder.DescriptionsManager.Mutate(BusinessLogic.Descriptions.Points.DeviceEventAspects.DeviceName,delegate(NMagritte.Descriptions.IDescription d 
                                                                                                                               	) { d.DisplayName = "Устройства"; });
            
            // Applies to the LastDeviceEvents view of a PaymentPoint. Its header is hidden, while
            // groupBox3 around the events panel shows its own caption.
            DetailsBuilder.Settings.AddSettingsFor<Domain.PaymentPoint>(BusinessLogic.Descriptions.Points.PaymentPointAspects.LastDeviceEvents, delegate(NMagritte.InputControllers.IViewController c, Domain.PaymentPoint m)
                                                                                                                                                  	{
                                                                                                                                                  		c.HeaderVisible = false;
                                                                                                                                                  	});
            // Runs for each DeviceEvent's device-name view with that event passed in as anEvent,
            // so each event's colour is decided on its own.
            DetailsBuilder.Settings.AddSettingsFor<Domain.DeviceEvent>(BusinessLogic.Descriptions.Points.DeviceEventAspects.DeviceName, delegate(NMagritte.InputControllers.IViewController c, Domain.DeviceEvent anEvent)
                                                                                                                                        	{
                                                                                                                                        		// Critical events are tinted light pink. The else
                                                                                                                                        		// branch restores the default back colour instead of
                                                                                                                                        		// leaving whatever colour the view had before.
                                                                                                                                        		if (anEvent.IsCritical())
                                                                                                                                        			c.GetView().BackColor = Color.LightPink;
                                                                                                                                        		else
                                                                                                                                        			c.GetView().ResetBackColor();
                                                                                                                                        	});
            // Paired with the reference-preview strategy for Profile above: the profile is shown
            // as a preview without details.
            DetailsBuilder.Settings.AddSettingsFor<Domain.PaymentPoint>(BusinessLogic.Descriptions.Points.PaymentPointAspects.Profile, delegate(NMagritte.InputControllers.IViewController c, Domain.PaymentPoint anEvent)
                                                                                                                                       	{
                                                                                                                                       		c.NeedsDetailes = false;
                                                                                                                                       	});

            // Called last because it wires up containers that must already exist and be referenced
            // by the strategies above.
            InitializeDetailesContainer();
        }
        
        /// <summary>
        /// Called once, at the end of CreateDetailesBuilder, after the strategies that target these
        /// containers are registered.
        /// </summary>
        private void InitializeDetailesContainer()
        {
            // Events and nominals are dependents of the details panel, alongside the details
            // themselves.
            pointDetailsContainer.AddDependent(pointEventsContainer);
            // The item order set below ends with LastDeviceEvents and PointNominals, the two
            // aspects whose strategies target these two dependents.
            pointDetailsContainer.AddDependent(nominalsContainer);
            // The order of these arrays is the order of the rows in the details panel.
            pointDetailsContainer.ItemsStructure = new global::NMagritte.Views.OrderedItemsStructure(
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.Id
                                                                            			},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.Name},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.ExternalCode},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.Account},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.Address},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.Profile},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.VersionInfo},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                                BusinessLogic.Descriptions.Points.PaymentPointAspects.Description},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                                    BusinessLogic.Descriptions.Points.PaymentPointAspects.LastDeviceEvents},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                                    BusinessLogic.Descriptions.Points.PaymentPointAspects.PointNominals});
            // Each event row shows DeviceName first, the item relabelled and tinted in
            // CreateDetailesBuilder, then DateTime.
            pointEventsContainer.ItemsStructure = new global::NMagritte.Views.OrderedItemsStructure(
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                                    BusinessLogic.Descriptions.Points.DeviceEventAspects.DeviceName},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                                    BusinessLogic.Descriptions.Points.DeviceEventAspects.DateTime});
            // Nominals get no item structure of their own.
            nominalsContainer.ItemsStructure = new global::NMagritte.Views.NullItemsStructure();
        }

        /// <summary>
        /// The list opens with four entries that are not PaymentPoint paths: UserData, Points,
        /// PointStatistics and AddPointCommand. The last two are routed to side containers by
        /// strategies in InitializeBuilder. Twenty PaymentPoint paths follow, two of them going
        /// through Dealer.
        /// </summary>
        private void InitializeTableContainer()
        {
            // Each array is a path into the model, and their order is the column order of the
            // table. Two-element arrays such as Dealer then DealerAspects.Id show a property of
            // the point's dealer.
            mainContainer.ItemsStructure = new global::NMagritte.Views.OrderedItemsStructure(
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.BusinessModelAspects.UserData},
                                                                                                new NMagritte.Descriptions.IDescription[] {
																                                    BusinessLogic.Descriptions.UserDataAspects.Points},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                                    BusinessLogic.Descriptions.UserDataAspects.PointStatistics},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                                    BusinessLogic.Descriptions.UserDataAspects.AddPointCommand},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.Id},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.Name},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                                    BusinessLogic.Descriptions.Points.PaymentPointAspects.Dealer,
                                                                                                    BusinessLogic.Descriptions.Dealers.DealerAspects.Id},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.Dealer,
                                                                                                    BusinessLogic.Descriptions.Dealers.DealerAspects.Name},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.LastConnectTime},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.LastPaymentTime},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                                    BusinessLogic.Descriptions.Points.PaymentPointAspects.LastSuccessfulPaymentTime},
                                                                                              	new NMagritte.Descriptions.IDescription[] {
                                                                                                    BusinessLogic.Descriptions.Points.PaymentPointAspects.BothNotesCount},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.BothCoinsCount},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.NotesAmount},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.DayAmountAll},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.DayAmount},
                                                                                              	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.DayComission},
                                                                                           		new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.DayReward},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.SimBalanceValue},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.SignalLevel},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.LastBadEvents},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.ActiveCommandsSet},
                                                                                                new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.DayAmountState},
                                                                                            	new NMagritte.Descriptions.IDescription[] {
                                                                                            		BusinessLogic.Descriptions.Points.PaymentPointAspects.HasProfile}
                                                                                            	);
        }



        /// <summary>
        /// Replaces any dealer id given earlier through SetSubdealerID with
        /// RemoteServiceProvider.SubdealerID, then reloads.
        /// </summary>
        private void filterGoButton_Click(object sender, EventArgs e)
        {
            // Every Go press resets the dealer filter to the session's subdealer before reloading.
            // Pressing Enter in the search box reloads without doing this.
            SetSubdealerID(RemoteServiceProvider.SubdealerID);
            UpdateTable();
        }
       
        /// <summary>
        /// Loads the points with the current filter values in LoadPointsCommand. It is called by
        /// the Go button, the Enter key and the timer.
        /// </summary>
        public void UpdateTable()
        {
            // Monitor locks are reentrant, so this keeps out only other threads. A second call on
            // the UI thread, such as a timer tick or Enter press, is not blocked by it.
            lock (this)
            {
                global::NMagritte.Views.IActivityView loadTerminalsActivity;
                // The delegate is only handed to the activity view here. It reads
                // LoadPointsCommand and firstTime when the activity runs it, not when it is
                // created.
                global::NMagritte.Views.Action action = new global::NMagritte.Views.Action(delegate
                                                                                      {
                                                                                          // The command carries the current DealerId,
                                                                                          // NamePattern, OnlyActive and OnlyAlive, as written
                                                                                          // by SetSubdealerID, the search box and the two
                                                                                          // check boxes.
                                                                                          BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(UI.LoadPointsCommand);
                                                                                          // On later reloads the full build below is skipped.
                                                                                          // Raising a change on the statistics aspect is what
                                                                                          // makes the statistics panel pick up the new point
                                                                                          // list. The first load needs no trigger because the
                                                                                          // whole view is built afterwards.
                                                                                          if (!firstTime)
                                                                                          {
                                                                                              UI.ModelManager.
                                                                                                  GetAspect(UI.userData,
                                                                                                            BusinessLogic
                                                                                                                .
                                                                                                                Descriptions
                                                                                                                .
                                                                                                                UserDataAspects
                                                                                                                .
                                                                                                                PointStatistics)
                                                                                                  .
                                                                                                  TriggerValueChanged();
                                                                                          }
                                                                                      });
                // The first load shows a visible activity. Timer and filter reloads after it run
                // silently, so the table is not covered every few minutes.
                if (firstTime)
                    loadTerminalsActivity = mainContainer.CreateActivityViewOn(action);
                else
                    loadTerminalsActivity = mainContainer.CreateSilentActivityViewOn(action);

                loadTerminalsActivity.Run();
                // A failed load is reported, but the first-time setup and build below still run.
                if (loadTerminalsActivity.ActivityFailure != null)
                {
                    // Shown while the lock is still held, with the failure's Message as its text.
                    mainContainer.ShowUserMessageWithSubmit(loadTerminalsActivity.ActivityFailure.Message);
                }

                // The first-time path runs only until a build gets through. If BuildFailed is
                // thrown, firstTime stays true. The next call then repeats the visible activity,
                // SetUpScroll, SetUpAutoUpdate and the full build.
                if (firstTime)
                {
                    // Runs before the first build, so the size it captures comes from the
                    // designer's docked layout.
                    SetUpScroll();
                    // Called on each first-time attempt, so a retry after BuildFailed reads
                    // UpdatePeriodMinutes again and calls Start on the timer again.
                    SetUpAutoUpdate();
                    // Only BuildFailed is caught. Any other exception from Reset or the build
                    // leaves UpdateTable with firstTime still true and reaches the click, key or
                    // timer handler that called it.
                    try
                    {
                        // Clears the container before the first build of the whole view.
                        mainContainer.Reset();
                        // Builds with ui.Builder, which holds the strategies and Points settings
                        // registered in InitializeBuilder. This is the only full view build in
                        // this class.
                        ui.Builder.BuildViewInBackgroundOn(mainContainer);
                        // Cleared only after the build call returns without BuildFailed.
                        firstTime = false;
                    }
                    catch (global::NMagritte.Views.Builders.BuildFailed)
                    {
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The left pane with the table and details, not the filter and actions side bar.
        /// </summary>
        protected override Control GagParent
        {
            get { return sideBarContainer.Panel1; }
        }

        public override void RunTransaction()
        {
            
        }

        /// <summary>
        /// Takes effect on the next UpdateTable.
        /// </summary>
        public void SetSubdealerID(int subdealerID)
        {
            // Writes straight into LoadPointsCommand, so the next tick or Enter press loads with
            // it. A Go press overwrites it first.
            UI.LoadPointsCommand.DealerId = subdealerID;
        }

        /// <summary>
        /// Nothing in this class assigns it, so the code that owns the tab sets it. If it stays 0,
        /// the tab reloads only on Go or Enter.
        /// </summary>
        public int UpdatePeriodMinutes { get; set; }

        private void TerminalsMonitoringTab_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called from UpdateTable inside its lock, after SetUpScroll and before the full build is
        /// attempted.
        /// </summary>
        private void SetUpAutoUpdate()
        {
            // Zero, the default, and negative periods leave the timer off. The property is read
            // only here, on the first-time path of UpdateTable, so it must be set before the first
            // load; later changes are not picked up.
            if (UpdatePeriodMinutes < 1)
                return;

            // Converts minutes to milliseconds; for example, 5 minutes gives 5 * 60 * 1000 =
            // 300000. The product is int arithmetic and stays in range only up to 35791 minutes.
            updateTimer.Interval = UpdatePeriodMinutes * 60 * 1000;
            // The timer keeps running after this call whether the following build succeeds or
            // throws BuildFailed.
            updateTimer.Start();
        }

        /// <summary>
        /// Undocks the points panel and pins it to the size it had while fill-docked. An AutoScroll
        /// parent such as scrollPanel does not scroll a fill-docked child. With this anchoring, the
        /// height still follows the parent, but the width no longer grows with it.
        /// </summary>
        private void SetUpScroll()
        {            
            // Read before the Dock change and written back after it, so the panel keeps exactly
            // the size it had while fill-docked in scrollPanel.
            Size size = newPointsPanel.Size;
            newPointsPanel.Dock= DockStyle.None;
            newPointsPanel.Size = size;
            // Without Right in the anchor, a narrower scrollPanel leaves the panel wider than its
            // client area, and AutoScroll then shows a horizontal scroll bar. Top with Bottom
            // keeps the height tied to scrollPanel.
            newPointsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        }

        /// <summary>
        /// TextChanged has already stored the text in NamePattern by the time the Enter key-up
        /// arrives, so the reload uses what the box shows.
        /// </summary>
        private void terminalSearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter reloads; typing just updates the name pattern.
            if(e.KeyCode==Keys.Return)
                UpdateTable();
        }

        private void fillPanel_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// splitterButton sits in the second row of tableLayoutPanel1 inside Panel1, so it stays
        /// visible and can reopen Panel2 after collapsing it.
        /// </summary>
        private void splitterButton_Click(object sender, EventArgs e)
        {
            // Shows or hides the details area under the table.
            splitContainer1.Panel2Collapsed = !splitContainer1.Panel2Collapsed;
            UpdateSplitterText();
        }

        private void UpdateSplitterText()
        {
        }

        /// <summary>
        /// Stores the pattern for the next reload without reloading.
        /// </summary>
        private void terminalSearchTextBox_TextChanged(object sender, EventArgs e)
        {
            // Stored on every keystroke, including when the box is emptied.
            UI.LoadPointsCommand.NamePattern = terminalSearchTextBox.Text;
        }

        /// <summary>
        /// Timer ticks reload silently once the first build has succeeded.
        /// </summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            // The timer is started before the first build. If that build throws BuildFailed, each
            // tick takes the visible first-time path again until a build succeeds.
            UpdateTable();
        }

        /// <summary>
        /// Wired to showRemovedPointsInput. When it is checked, OnlyActive is false, so removed
        /// points are loaded.
        /// </summary>
        private void showActivePointsInput_CheckedChanged(object sender, EventArgs e)
        {
            // Changes only the command's field; the new value is used by the next Go, Enter or
            // tick, not by an immediate reload.
            UI.LoadPointsCommand.OnlyActive = !showRemovedPointsInput.Checked;
        }

        /// <summary>
        /// Wired to showActivePointsInput; checking it sets OnlyAlive.
        /// </summary>
        private void showActivePointsInput_CheckedChanged_1(object sender, EventArgs e)
        {
            // As with the other check box, no reload happens here; only the command's field
            // changes.
            UI.LoadPointsCommand.OnlyAlive = showActivePointsInput.Checked;
        }

        private void nominalsPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the timer, image list and error provider held in components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern: components are disposed only when disposing is
            // true, not on the finalizer path where it is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases, after the components.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the table and details sit in sideBarContainer.Panel1, and the filter
        /// and actions sit in the fixed Panel2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalsMonitoringTab));
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitterButton = new System.Windows.Forms.Button();
            this.scrollPanel = new System.Windows.Forms.Panel();
            this.newPointsPanel = new System.Windows.Forms.Panel();
            this.detailsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.statisticsPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pointDetailsPanel = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pointEventsPanel = new System.Windows.Forms.Panel();
            this.nominalsGB = new System.Windows.Forms.GroupBox();
            this.nominalsPanel = new System.Windows.Forms.Panel();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.newCommonCommandsPanel = new System.Windows.Forms.Panel();
            this.newCommandsPanel = new System.Windows.Forms.Panel();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.filterGoButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.showActivePointsInput = new System.Windows.Forms.CheckBox();
            this.showRemovedPointsInput = new System.Windows.Forms.CheckBox();
            this.terminalSearchTextBox = new System.Windows.Forms.TextBox();
            this.deviceImageColumn = new XPTable.Models.ImageColumn();
            this.deviceMessageColumn = new XPTable.Models.TextColumn();
            this.deviceErrorColumn = new XPTable.Models.TextColumn();
            this.parameterColumn = new XPTable.Models.TextColumn();
            this.valueColumn = new XPTable.Models.TextColumn();
            this.number = new XPTable.Models.TextColumn();
            this.terminalCode = new XPTable.Models.TextColumn();
            this.subdealerNameColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.typeIdColumn = new XPTable.Models.TextColumn();
            this.subdealerIdColumn = new XPTable.Models.TextColumn();
            this.lastHeartBeatColumn = new XPTable.Models.DateTimeColumn();
            this.lastPaymentColumn = new XPTable.Models.DateTimeColumn();
            this.lastPaymentCompleteColumn = new XPTable.Models.DateTimeColumn();
            this.noteCountColumn = new XPTable.Models.NumberColumn();
            this.moneyColumn = new XPTable.Models.TextColumn();
            this.dayAmountAllColumn = new XPTable.Models.NumberColumn();
            this.dayAmountColumn = new XPTable.Models.NumberColumn();
            this.dayComissionColumn = new XPTable.Models.NumberColumn();
            this.dayRewardColumn = new XPTable.Models.NumberColumn();
            this.simBalanceColumn = new XPTable.Models.TextColumn();
            this.signalLevelColumn = new XPTable.Models.TextColumn();
            this.error1ImageColumn = new XPTable.Models.ImageColumn();
            this.error1DateColumn = new XPTable.Models.DateTimeColumn();
            this.error0ImageColumn = new XPTable.Models.ImageColumn();
            this.error0DateColumn = new XPTable.Models.DateTimeColumn();
            this.commandsColumn = new XPTable.Models.ImageColumn();
            this.blockModeColumn = new XPTable.Models.ImageColumn();
            this.profileColumn = new XPTable.Models.ImageColumn();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.imagesProvider = new System.Windows.Forms.ImageList(this.components);
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.detailsPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.nominalsGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.AutoSize = true;
            kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            kryptonLabel1.Location = new System.Drawing.Point(4, 33);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(97, 19);
            kryptonLabel1.TabIndex = 20;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = "Поиск по имени:";
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(965, 870);
            this.bottomMostPanel.TabIndex = 1;
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sideBarContainer.IsSplitterFixed = true;
            this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.splitContainer1);
            // 
            // sideBarContainer.Panel2
            // 
            this.sideBarContainer.Panel2.AutoScroll = true;
            this.sideBarContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
            this.sideBarContainer.Size = new System.Drawing.Size(965, 870);
            this.sideBarContainer.SplitterDistance = 773;
            this.sideBarContainer.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.detailsPanel);
            this.splitContainer1.Size = new System.Drawing.Size(773, 870);
            this.splitContainer1.SplitterDistance = 691;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitterButton, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.scrollPanel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(773, 691);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // splitterButton
            // 
            this.splitterButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.splitterButton.Location = new System.Drawing.Point(3, 665);
            this.splitterButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitterButton.Name = "splitterButton";
            this.splitterButton.Size = new System.Drawing.Size(767, 26);
            this.splitterButton.TabIndex = 2;
            this.splitterButton.Text = "Сводная информация по точкам";
            this.splitterButton.UseVisualStyleBackColor = true;
            this.splitterButton.Click += new System.EventHandler(this.splitterButton_Click);
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            this.scrollPanel.Controls.Add(this.newPointsPanel);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(3, 3);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(767, 659);
            this.scrollPanel.TabIndex = 3;
            // 
            // newPointsPanel
            // 
            this.newPointsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newPointsPanel.Location = new System.Drawing.Point(0, 0);
            this.newPointsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.newPointsPanel.Name = "newPointsPanel";
            this.newPointsPanel.Size = new System.Drawing.Size(767, 659);
            this.newPointsPanel.TabIndex = 3;
            // 
            // detailsPanel
            // 
            this.detailsPanel.AutoScroll = true;
            this.detailsPanel.Controls.Add(this.groupBox1);
            this.detailsPanel.Controls.Add(this.groupBox2);
            this.detailsPanel.Controls.Add(this.groupBox3);
            this.detailsPanel.Controls.Add(this.nominalsGB);
            this.detailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsPanel.Location = new System.Drawing.Point(0, 0);
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Size = new System.Drawing.Size(773, 178);
            this.detailsPanel.TabIndex = 0;
            this.detailsPanel.WrapContents = false;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.statisticsPanel);
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(210, 236);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сводная статистика";
            // 
            // statisticsPanel
            // 
            this.statisticsPanel.AutoSize = true;
            this.statisticsPanel.Location = new System.Drawing.Point(10, 18);
            this.statisticsPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.statisticsPanel.Name = "statisticsPanel";
            this.statisticsPanel.Size = new System.Drawing.Size(197, 208);
            this.statisticsPanel.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.pointDetailsPanel);
            this.groupBox2.Location = new System.Drawing.Point(216, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(154, 110);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Детали точки";
            // 
            // pointDetailsPanel
            // 
            this.pointDetailsPanel.Location = new System.Drawing.Point(10, 18);
            this.pointDetailsPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.pointDetailsPanel.Name = "pointDetailsPanel";
            this.pointDetailsPanel.Size = new System.Drawing.Size(138, 76);
            this.pointDetailsPanel.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pointEventsPanel);
            this.groupBox3.Location = new System.Drawing.Point(373, 0);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(220, 137);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Устройства точки";
            // 
            // pointEventsPanel
            // 
            this.pointEventsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointEventsPanel.Location = new System.Drawing.Point(3, 16);
            this.pointEventsPanel.Name = "pointEventsPanel";
            this.pointEventsPanel.Size = new System.Drawing.Size(214, 118);
            this.pointEventsPanel.TabIndex = 2;
            // 
            // nominalsGB
            // 
            this.nominalsGB.AutoSize = true;
            this.nominalsGB.Controls.Add(this.nominalsPanel);
            this.nominalsGB.Location = new System.Drawing.Point(596, 0);
            this.nominalsGB.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.nominalsGB.Name = "nominalsGB";
            this.nominalsGB.Size = new System.Drawing.Size(154, 174);
            this.nominalsGB.TabIndex = 6;
            this.nominalsGB.TabStop = false;
            this.nominalsGB.Text = "Баланс точки";
            // 
            // nominalsPanel
            // 
            this.nominalsPanel.Location = new System.Drawing.Point(6, 16);
            this.nominalsPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.nominalsPanel.Name = "nominalsPanel";
            this.nominalsPanel.Size = new System.Drawing.Size(142, 142);
            this.nominalsPanel.TabIndex = 1;
            this.nominalsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.nominalsPanel_Paint);
            // 
            // fillPanel
            // 
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.Location = new System.Drawing.Point(0, 867);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(188, 3);
            this.fillPanel.TabIndex = 6;
            this.fillPanel.Click += new System.EventHandler(this.fillPanel_Click);
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.Controls.Add(this.flowLayoutPanel2);
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 125);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 742);
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.actionsHeaderGroup.TabIndex = 2;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.newCommonCommandsPanel);
            this.flowLayoutPanel2.Controls.Add(this.newCommandsPanel);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(1, 30);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(186, 711);
            this.flowLayoutPanel2.TabIndex = 2;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // newCommonCommandsPanel
            // 
            this.newCommonCommandsPanel.AutoSize = true;
            this.newCommonCommandsPanel.BackColor = System.Drawing.Color.Transparent;
            this.newCommonCommandsPanel.Location = new System.Drawing.Point(0, 0);
            this.newCommonCommandsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.newCommonCommandsPanel.Name = "newCommonCommandsPanel";
            this.newCommonCommandsPanel.Size = new System.Drawing.Size(0, 0);
            this.newCommonCommandsPanel.TabIndex = 1;
            // 
            // newCommandsPanel
            // 
            this.newCommandsPanel.AutoSize = true;
            this.newCommandsPanel.Location = new System.Drawing.Point(0, 0);
            this.newCommandsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.newCommandsPanel.Name = "newCommandsPanel";
            this.newCommandsPanel.Size = new System.Drawing.Size(0, 0);
            this.newCommandsPanel.TabIndex = 2;
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.Add(this.filterGoButton);
            this.filterHeaderGroup.Controls.Add(this.showActivePointsInput);
            this.filterHeaderGroup.Controls.Add(this.showRemovedPointsInput);
            this.filterHeaderGroup.Controls.Add(kryptonLabel1);
            this.filterHeaderGroup.Controls.Add(this.terminalSearchTextBox);
            this.filterHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterHeaderGroup.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)5;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.Size = new System.Drawing.Size(188, 125);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.SystemColors.Control;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.SystemColors.Control;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.SystemColors.Control;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.filterHeaderGroup.TabIndex = 1;
            this.filterHeaderGroup.ValuesPrimary.Heading = "Фильтр";
            this.filterHeaderGroup.ValuesPrimary.Image = null;
            // 
            // filterGoButton
            // 
            this.filterGoButton.ColorMap = System.Drawing.Color.Black;
            this.filterGoButton.Image = Properties.Resources.Go;
            this.filterGoButton.Style = (ComponentFactory.Krypton.Toolkit.PaletteButtonStyle)3;
            this.filterGoButton.Click += new System.EventHandler(this.filterGoButton_Click);
            // 
            // showActivePointsInput
            // 
            this.showActivePointsInput.AutoSize = true;
            this.showActivePointsInput.BackColor = System.Drawing.Color.Transparent;
            this.showActivePointsInput.Location = new System.Drawing.Point(7, 101);
            this.showActivePointsInput.Name = "showActivePointsInput";
            this.showActivePointsInput.Size = new System.Drawing.Size(115, 17);
            this.showActivePointsInput.TabIndex = 22;
            this.showActivePointsInput.Text = "Только активные";
            this.showActivePointsInput.UseVisualStyleBackColor = false;
            this.showActivePointsInput.CheckedChanged += new System.EventHandler(this.showActivePointsInput_CheckedChanged_1);
            // 
            // showRemovedPointsInput
            // 
            this.showRemovedPointsInput.AutoSize = true;
            this.showRemovedPointsInput.BackColor = System.Drawing.Color.Transparent;
            this.showRemovedPointsInput.Location = new System.Drawing.Point(7, 78);
            this.showRemovedPointsInput.Name = "showRemovedPointsInput";
            this.showRemovedPointsInput.Size = new System.Drawing.Size(121, 17);
            this.showRemovedPointsInput.TabIndex = 21;
            this.showRemovedPointsInput.Text = "Только удаленные";
            this.showRemovedPointsInput.UseVisualStyleBackColor = false;
            this.showRemovedPointsInput.CheckedChanged += new System.EventHandler(this.showActivePointsInput_CheckedChanged);
            // 
            // terminalSearchTextBox
            // 
            this.terminalSearchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalSearchTextBox.Location = new System.Drawing.Point(7, 52);
            this.terminalSearchTextBox.Name = "terminalSearchTextBox";
            this.terminalSearchTextBox.Size = new System.Drawing.Size(168, 20);
            this.terminalSearchTextBox.TabIndex = 1;
            this.terminalSearchTextBox.TextChanged += new System.EventHandler(this.terminalSearchTextBox_TextChanged);
            this.terminalSearchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.terminalSearchTextBox_KeyUp);
            // 
            // deviceImageColumn
            // 
            this.deviceImageColumn.DrawText = false;
            this.deviceImageColumn.Resizable = false;
            this.deviceImageColumn.Sortable = false;
            this.deviceImageColumn.Width = 20;
            // 
            // deviceMessageColumn
            // 
            this.deviceMessageColumn.Editable = false;
            this.deviceMessageColumn.Sortable = false;
            // 
            // deviceErrorColumn
            // 
            this.deviceErrorColumn.Sortable = false;
            this.deviceErrorColumn.Width = 40;
            // 
            // parameterColumn
            // 
            this.parameterColumn.Editable = false;
            this.parameterColumn.Resizable = false;
            this.parameterColumn.Selectable = false;
            this.parameterColumn.Sortable = false;
            this.parameterColumn.Text = "Параметр";
            this.parameterColumn.Width = 130;
            // 
            // valueColumn
            // 
            this.valueColumn.Editable = false;
            this.valueColumn.Resizable = false;
            this.valueColumn.Sortable = false;
            this.valueColumn.Text = "Значение";
            this.valueColumn.Width = 200;
            // 
            // number
            // 
            this.number.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.number.Editable = false;
            this.number.Resizable = false;
            this.number.Selectable = false;
            this.number.Sortable = false;
            this.number.Text = "№";
            this.number.Visible = false;
            this.number.Width = 40;
            // 
            // terminalCode
            // 
            this.terminalCode.Editable = false;
            this.terminalCode.Text = "Код";
            this.terminalCode.Width = 40;
            // 
            // subdealerNameColumn
            // 
            this.subdealerNameColumn.Text = "Агент Имя";
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Text = "Имя";
            this.nameColumn.Width = 80;
            // 
            // typeIdColumn
            // 
            this.typeIdColumn.Text = "Тип";
            // 
            // subdealerIdColumn
            // 
            this.subdealerIdColumn.Editable = false;
            this.subdealerIdColumn.Text = "Агент Код";
            // 
            // lastHeartBeatColumn
            // 
            this.lastHeartBeatColumn.CustomDateTimeFormat = "HH:mm dd.MM.yy";
            this.lastHeartBeatColumn.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.lastHeartBeatColumn.Editable = false;
            this.lastHeartBeatColumn.ShowDropDownButton = false;
            this.lastHeartBeatColumn.Text = "Отклик";
            this.lastHeartBeatColumn.Width = 100;
            // 
            // lastPaymentColumn
            // 
            this.lastPaymentColumn.CustomDateTimeFormat = "HH:mm dd.MM.yy";
            this.lastPaymentColumn.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.lastPaymentColumn.Editable = false;
            this.lastPaymentColumn.ShowDropDownButton = false;
            this.lastPaymentColumn.Text = "Платеж";
            this.lastPaymentColumn.Width = 100;
            // 
            // lastPaymentCompleteColumn
            // 
            this.lastPaymentCompleteColumn.CustomDateTimeFormat = "HH:mm dd.MM.yy";
            this.lastPaymentCompleteColumn.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.lastPaymentCompleteColumn.Editable = false;
            this.lastPaymentCompleteColumn.ShowDropDownButton = false;
            this.lastPaymentCompleteColumn.Text = "Прошел";
            this.lastPaymentCompleteColumn.Visible = false;
            this.lastPaymentCompleteColumn.Width = 100;
            // 
            // noteCountColumn
            // 
            this.noteCountColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.noteCountColumn.Editable = false;
            this.noteCountColumn.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.noteCountColumn.Text = "Купюры";
            this.noteCountColumn.Width = 40;
            // 
            // moneyColumn
            // 
            this.moneyColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.moneyColumn.Editable = false;
            this.moneyColumn.Text = "Сумма";
            this.moneyColumn.Width = 60;
            // 
            // dayAmountAllColumn
            // 
            this.dayAmountAllColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.dayAmountAllColumn.Editable = false;
            this.dayAmountAllColumn.Format = "F02";
            this.dayAmountAllColumn.Text = "Принято";
            // 
            // dayAmountColumn
            // 
            this.dayAmountColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.dayAmountColumn.Editable = false;
            this.dayAmountColumn.Format = "F02";
            this.dayAmountColumn.Text = "Зачислено";
            // 
            // dayComissionColumn
            // 
            this.dayComissionColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.dayComissionColumn.Editable = false;
            this.dayComissionColumn.Format = "F02";
            this.dayComissionColumn.Text = "Доп.ком.";
            // 
            // dayRewardColumn
            // 
            this.dayRewardColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.dayRewardColumn.Editable = false;
            this.dayRewardColumn.Format = "F02";
            this.dayRewardColumn.Text = "Вознагр.";
            // 
            // simBalanceColumn
            // 
            this.simBalanceColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.simBalanceColumn.Editable = false;
            this.simBalanceColumn.Sortable = false;
            this.simBalanceColumn.Text = "SIM";
            this.simBalanceColumn.Width = 40;
            // 
            // signalLevelColumn
            // 
            this.signalLevelColumn.Alignment = XPTable.Models.ColumnAlignment.Right;
            this.signalLevelColumn.Editable = false;
            this.signalLevelColumn.Sortable = false;
            this.signalLevelColumn.Text = "Сигнал";
            this.signalLevelColumn.Width = 40;
            // 
            // error1ImageColumn
            // 
            this.error1ImageColumn.DrawText = false;
            this.error1ImageColumn.Resizable = false;
            this.error1ImageColumn.Width = 20;
            // 
            // error1DateColumn
            // 
            this.error1DateColumn.CustomDateTimeFormat = "RRR HH:mm";
            this.error1DateColumn.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.error1DateColumn.Editable = false;
            this.error1DateColumn.ShowDropDownButton = false;
            this.error1DateColumn.Text = "";
            this.error1DateColumn.Visible = false;
            this.error1DateColumn.Width = 40;
            // 
            // error0ImageColumn
            // 
            this.error0ImageColumn.DrawText = false;
            this.error0ImageColumn.Resizable = false;
            this.error0ImageColumn.Width = 20;
            // 
            // error0DateColumn
            // 
            this.error0DateColumn.CustomDateTimeFormat = "RRR HH:mm";
            this.error0DateColumn.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.error0DateColumn.Editable = false;
            this.error0DateColumn.ShowDropDownButton = false;
            this.error0DateColumn.Text = "";
            this.error0DateColumn.Visible = false;
            this.error0DateColumn.Width = 40;
            // 
            // commandsColumn
            // 
            this.commandsColumn.DrawText = false;
            this.commandsColumn.Resizable = false;
            this.commandsColumn.Sortable = false;
            this.commandsColumn.Width = 20;
            // 
            // blockModeColumn
            // 
            this.blockModeColumn.Width = 20;
            // 
            // profileColumn
            // 
            this.profileColumn.Resizable = false;
            this.profileColumn.Width = 20;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // imagesProvider
            // 
            this.imagesProvider.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagesProvider.ImageStream")));
            this.imagesProvider.TransparentColor = System.Drawing.Color.Transparent;
            this.imagesProvider.Images.SetKeyName(0, "noMoney");
            this.imagesProvider.Images.SetKeyName(1, "blocked");
            // 
            // updateTimer
            // 
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // TerminalsMonitoringTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "TerminalsMonitoringTab";
            this.Size = new System.Drawing.Size(965, 870);
            this.Load += new System.EventHandler(this.TerminalsMonitoringTab_Load);
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.detailsPanel.ResumeLayout(false);
            this.detailsPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.nominalsGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            this.filterHeaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
