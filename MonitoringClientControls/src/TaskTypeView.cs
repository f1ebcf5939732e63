/*
 * Edits one TaskType in a WinForms panel. HookupModel binds the inputs to the task through aspects
 * and syncs the mode and executor combos. For internal executors it then loads the format and, for
 * some tasks, the provider from the server. UpdateInterface recomputes which panels show and
 * rebuilds the filter views; the mode, executor and format-button handlers call it after they
 * change the task. The fields format, provider and isSingleProviderMode are shared by the loaders
 * and the format editor, which writes the chosen provider back into the task. Transport types come
 * from SetTransportTypes and are added or saved through a modal editor that sends add or edit
 * commands.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls;
using NMagritte.WForms;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Providers;
using Domain.Core;
using Domain.Providers;
using Domain.Providers.Reports;
using Domain.Tasks;
using MVP.Observables;
using MVP.TextConverters;
using MVP.TextPrinters;
using MVP.Views;
using View = MVP.Views.View;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
    /// <summary>
    /// Edits one TaskType. Which panels show depends on two combo indexes: the mode (0 export, 1
    /// import, 2 close batch, in the order of modeInput's items) and the executor (0 external, 1
    /// internal).
    /// </summary>
    public class TaskTypeView : View 
    {
        /// <summary>
        /// Backs the transport combo. It starts empty, is replaced by SetTransportTypes and grows
        /// when the "+" button saves a new type.
        /// </summary>
        private ArrayList transportTypes;
        /// <summary>
        /// Created anew on each hookup. The parameters panel, the "..." button and OpenEditorOn
        /// (through the combo) all go through it.
        /// </summary>
        private ModelAspect<TaskType, TransportType> transportAspect;
        /// <summary>
        /// Format and provider used by internal executors. Both are loaded on hookup and cleared by
        /// HookupModel, so values from a previous task never carry over.
        /// </summary>
        private TextDataSourceFormat format;
        /// <summary>
        /// Copied from the task at hookup, overwritten by the format editor and turned off when the
        /// executor becomes external. The filter rebuild reads it to decide whether the providers
        /// filter gets a view, and it sets the flag passed to CreateAbsentFilters.
        /// </summary>
        private bool isSingleProviderMode;
        /// <summary>
        /// Comes from LoadProvider or from the format editor. HasValidValue refuses a
        /// single-provider task while it is null.
        /// </summary>
        private Provider provider;
        /// <summary>
        /// Reads and writes the task's DateFilterField. The date combo maps it to and from an index
        /// in TaskType.DateFields.
        /// </summary>
        private ModelAspect<TaskType, string> dateFilterAspect;

        #region private fields

        private IContainer components;
        private FlowLayoutPanel mainPanel;
        private GroupBox transportParamsPanel;
        private GroupBox filtersGroupPanel;
        private FlowLayoutPanel filtersPanel;
        private FlowLayoutPanel namePanel;
        private Label nameLabel;
        private MVP.Views.TextInputView nameInput;
        private FlowLayoutPanel classNamePanel;
        private Label label2;
        private MVP.Views.TextInputView classNameInput;
        private GroupBox shedulingGroupPanel;
        private FlowLayoutPanel periodPanel;
        private Label label1;
        private MVP.Views.TextInputView periodInput;
        private FlowLayoutPanel shedulingPanel;
        private ComboBoxView transportTypeInput;
        private FlowLayoutPanel transportTypePanel;
        private Label label4;
        private Button addTransportButton;
        private ParamValuesView paramsView;
        private Button editButton;
        private FlowLayoutPanel modePanel;
        private Label label3;
        private ComboBox modeInput;
        private GroupBox bindingsParamsGroup;
        private FlowLayoutPanel importParamsPanel;
        private FlowLayoutPanel executorPanel;
        private Label label6;
        private ComboBox executorTypeInput;
        private Button editFormatButton;
        private TaskTypeBindingView providerBindingView;
        private TaskTypeBindingView processingBindingView;
        private FlowLayoutPanel filtersBodyPanel;
        private FlowLayoutPanel dateFilterPanel;
        private Label label5;
        private ComboBox dateFilter;

        #endregion

        /// <summary>
        /// Written into the class name when the executor is switched to external.
        /// </summary>
        private object titleClassName = "Полное имя java-класса";

        #region view management

        public TaskTypeView()
        {
            // Everything below configures controls that InitializeComponent creates, so it must
            // come first.
            InitializeComponent();
            transportTypes = new ArrayList();
            // The period is edited as text but stored in the task as an integer through this
            // converter.
            periodInput.TextConverter = new IntConverter();
            transportTypeInput.TextPrinter = new PluggablePrinter<TransportType>(t => t.Name);
            // The combo matches the model's transport type to its items by Id.
            transportTypeInput.ModelIdentySelector = o => ((TransportType)o).Id;
        }

        /// <summary>
        /// Call this before the model is hooked up, so HookupModel can pick a default. The list is
        /// kept, not copied: types added with the "+" button are appended to the caller's list.
        /// </summary>
        public void SetTransportTypes(ArrayList types)
        {
            transportTypes = types;
            transportTypeInput.Values = transportTypes;
        }

        /// <summary>
        /// Depends on the item order in executorTypeInput: index 0 is the external executor.
        /// </summary>
        private bool IsExternalExecutor()
        {
            return executorTypeInput.SelectedIndex == 0;
        }

        /// <summary>
        /// May return null: after hookup of an external-executor task, or when the format binding
        /// is not a number. An empty binding gives a new, unsaved format instead.
        /// </summary>
        public TextDataSourceFormat GetFormat()
        {
            return format;
        }

        #endregion

        #region visual data management

        protected override void HookupModel()
        {
            base.HookupModel();

            // An external-executor task skips the load block at the end, so both fields stay null
            // for it.
            format = null;
            provider = null;

            WithModel<TaskType>(m =>
                                {
                                    // Each Aspect call takes a key, a getter and a setter on the
                                    // task, so the input reads and writes that task property.
                                    nameInput.Model = m.Aspect("name", o => o.Name, (o, v) => o.Name = v);
                                    classNameInput.Model = m.Aspect("className", o => o.ClassName, (o, v) => o.ClassName = v);
                                    periodInput.Model = m.Aspect("period", o => o.PeriodMinutes, (o, v) => o.PeriodMinutes = v);
                                    transportAspect = m.Aspect("transportType", o => o.TransportType, (o, v) => o.TransportType = v);
                                    dateFilterAspect = m.Aspect("dateFilter", o => o.DateFilterField, (o, v) => o.DateFilterField = v);
                                    
                                    // Only a task with no transport type gets the first one in the
                                    // list. With an empty list it stays unset, and the parameters
                                    // panel is hidden.
                                    if (transportTypes.Count > 0 && !transportAspect.IsValueExists())
                                    {
                                        transportAspect.Value = (TransportType)transportTypes[0];
                                    }
                                    
                                    transportTypeInput.Model = transportAspect;
                                    // The handler is subscribed after the default is assigned, so
                                    // picking the default does not trigger a panel refresh here.
                                    // Later selections made in the combo refresh the parameters
                                    // panel.
                                    transportAspect.ValueChanged += UpdateTransportParamsView;

                                    // These SelectedIndex assignments fire the mode and executor
                                    // handlers. Those handlers return early when the selection
                                    // already matches the model, so hookup does not clear the
                                    // format binding.
                                    isSingleProviderMode = m.Value.IsSingleProvider;
                                    // isSingleProviderMode is set first because the mode handler
                                    // ends in UpdateInterface, whose filter rebuild reads it.
                                    modeInput.SelectedIndex = m.Value.Mode;
                                    // Index 0 matches what IsExternalExecutor tests, so the
                                    // executor handler sees no change and returns.
                                    executorTypeInput.SelectedIndex = m.Value.HasExternalExecutor() ? 0 : 1;

                                    // Both binding views print their entities as "Id: Name", e.g.
                                    // "17: Name" for entity 17.
                                    providerBindingView.SetModel(m.Value, "provider");
                                    providerBindingView.SetBindingAspect(BusinessLogic.Descriptions.UserDataAspects.Providers);
                                    providerBindingView.SetBindingPrinter(new PluggablePrinter<Provider>(p => string.Format("{0}: {1}", p.Id, p.Name)));

                                    processingBindingView.SetModel(m.Value, "processing");
                                    processingBindingView.SetBindingAspect(BusinessLogic.Descriptions.UserDataAspects.Processings);
                                    processingBindingView.SetBindingPrinter(new PluggablePrinter<Domain.Processing>(p => string.Format("{0}: {1}", p.Id, p.Name)));

                                    // External executors need no format or provider. A provider is
                                    // loaded only for single-provider exports (from the provider
                                    // filter) and for imports (from the provider binding).
                                    if (!m.Value.HasExternalExecutor())
                                    {
                                        // Must follow the SelectedIndex assignments above: the
                                        // mode handler sets format to null before any check, which
                                        // would discard a format loaded earlier.
                                        LoadFormat(m.Value);
                                        // For example, an export with IsSingleProvider false loads
                                        // no provider, while any import tries to.
                                        if ((m.Value.IsExport() && m.Value.IsSingleProvider) || m.Value.IsImport())
                                        {
                                            LoadProvider(m.Value);
                                        }
                                    }
                                });
        }

        public override void UpdateInterface()
        {
            base.UpdateInterface();
            // Relies on TaskType.DateFields having the same order as dateFilter's items. A value
            // not in the list gives -1, which clears the selection.
            dateFilter.SelectedIndex = TaskType.DateFields.IndexOf(dateFilterAspect.Value);
            // Each step below reads only the model and the combos, so the whole refresh can be
            // repeated after any change.
            UpdateExecutorItems();
            UpdateDataFiltersView();
            UpdateBindingsPanel();
            UpdateTransportParamsView();
        }

        private void UpdateExecutorItems()
        {
            WithModel<TaskType>(m =>
            {
                // The class name applies only to external executors and the format button only to
                // internal ones. Close-batch tasks show neither.
                classNamePanel.Visible = IsExternalExecutor() && !m.Value.IsCloseBatch();
                editFormatButton.Visible = !IsExternalExecutor() && !m.Value.IsCloseBatch();
            });
        }

        private void UpdateBindingsPanel()
        {
            WithModel<TaskType>(m =>
            {
                // For example, an import with an internal executor hides the group even if the
                // mode handler showed it.
                bindingsParamsGroup.Visible = m.Value.NeedsBindings() && IsExternalExecutor();
            });
        }

        private void UpdateTransportParamsView()
        {
            // Visibility is set before the early return, so a task with no transport type hides
            // the panel. This method also runs whenever transportAspect's value changes.
            transportParamsPanel.Visible = transportAspect.IsValueExists();
            if (!transportAspect.IsValueExists()) return;

            WithModel<TaskType>(m =>
                                {
                                    // A new holder over the task's TransportParams is built on
                                    // each call, so the view follows the task's current transport
                                    // parameters.
                                    paramsView.Model = new ValueHolder<System.Collections.Generic.List<ParameterValue>>(m.Value.TransportParams);
                                });
        }

        private void UpdateDataFiltersView()
        {
            // Filter views are rebuilt from scratch on every refresh. Clearing first keeps
            // repeated UpdateInterface calls from stacking duplicate views.
            UnhookFilters();
            // Only exports show filters. Other modes return here with the filter views already
            // cleared.
            WithModel<TaskType>(m => filtersGroupPanel.Visible = m.Value.IsExport());
            if (!filtersGroupPanel.Visible)
            {
                return;
            }

            filtersGroupPanel.Visible = true;
            WithModel<TaskType>(m =>
                                {
                                    m.Value.DataFilters.ForEach(each =>
                                                                    {
                                                                        // In single-provider mode the provider is chosen in
                                                                        // the format editor, so the providers filter gets no
                                                                        // view here.
                                                                        if (isSingleProviderMode && each.IsProviders()) return;
                                                                        // Views for the task's existing filters come first,
                                                                        // then views for the ones CreateAbsentFilters
                                                                        // supplies.
                                                                        AddFilterViewFor(each);
                                                                    });
                                    // Views are added for the filters the task lacks. The flag
                                    // passed is the inverse of single-provider mode.
                                    m.Value.CreateAbsentFilters(!isSingleProviderMode).ForEach(each => AddFilterViewFor(each));
                                });
        }

        public override void UnhookModel()
        {
            // The filter views are bound to this task's DataFilters list, so they are removed
            // along with the model.
            base.UnhookModel();
            UnhookFilters();
        }

        private void UnhookFilters()
        {
            filtersPanel.Controls.Clear();
        }

        public void AddFilterViewFor(DataFilter filter)
        {
            // The current subdealer id overwrites the filter's dealer each time a view is built
            // for it.
            if (filter is DealerHierarchyFilter)
                ((DealerHierarchyFilter)filter).DealerId = RemoteServiceProvider.SubdealerID;
            WithModel<TaskType>(m =>
                                {
                                    // Each view is 20 narrower than the panel, e.g. 491 for the
                                    // designer width of 511. It gets the task's whole filter list
                                    // plus the one filter it shows.
                                    var filterView = new DataFilterView {Width = filtersPanel.Width - 20};
                                    filterView.SetModel(m.Value.DataFilters, filter);
                                    filtersPanel.Controls.Add(filterView);
                                });
        }

        public override bool HasValidValue()
        {
            // A flag is used because a return inside the WithModel lambda would leave only the
            // lambda, not this method.
            bool badValue = false;
            WithModel<TaskType>(m =>
            {
                // A single-provider task is rejected before base validation unless a provider has
                // been loaded or picked in the format editor.
                if (m.Value.IsSingleProvider && provider == null)
                {
                    MultilingualManager.ShowMessage("Необходимо выбрать провайдера");
                    badValue = true;
                }
            });
            if (badValue) return false;

            return base.HasValidValue();
        }

        private void addTransportButton_Click(object sender, System.EventArgs e)
        {
            var transportType = new TransportType();
            // The new type joins the list only if the editor was confirmed and the save succeeded.
            if (!OpenEditorOn(transportType)) return;
            transportTypes.Add(transportType);
            // Values is assigned again so the combo lists the new item. OpenEditorOn has already
            // made it the selected type.
            transportTypeInput.Values = transportTypes;
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            // The result is ignored: the type is edited in place and is already in the list.
            if (!transportAspect.IsValueExists()) return;
            OpenEditorOn(transportAspect.Value);
        }

        /// <summary>
        /// Returns false when the dialog is cancelled or DoInProgress reports failure. On success
        /// the saved type becomes the selected transport type.
        /// </summary>
        public bool OpenEditorOn(TransportType transportType)
        {
            // The editor works on the passed object itself through a ValueHolder.
            View view = new TransportTypeView {Model = new ValueHolder<TransportType>(transportType)};
            var form = new FormView(false);
            form.MainPanel.Size = view.Size;
            view.Size = form.MainPanel.Size;
            form.MainPanel.Controls.Add(view);
            form.Title = "Редактор типа транспорта";

            // On cancel nothing is sent to the server and the combo selection is left as it was.
            if (!form.ShowModal()) return false;
            // If the action fails, false is returned before the combo selection changes.
            if (!UI.DoInProgress(new NMagritte.Views.Action(delegate
            {
                // Id 0 marks a type not yet stored. It is added, and the server-assigned Id is
                // taken from the first response.
                if (transportType.Id == 0)
                {
                    var command = new AddEntityCommand {Entity = transportType};
                    // The parameter format is serialized before the command runs, so the entity
                    // goes out with current contents.
                    transportType.ParamsFormat.BuildContentsString();
                    var responses = CommandsManager.Default.ExecuteCommand(command);
                    // The first response is taken to be the stored TransportType, and only its Id
                    // is copied back onto the local object.
                    transportType.Id = ((TransportType) responses[0]).Id;
                    return;
                }
                // A stored type keeps its Id and is sent as an edit.
                var command2 = new EditEntityCommand { Entity = transportType };
                transportType.ParamsFormat.BuildContentsString();
                CommandsManager.Default.ExecuteCommand(command2);
            }))) return false;
            // The combo's model is transportAspect since hookup, so this sets the task's
            // TransportType to the saved type.
            transportTypeInput.Model.ValueObject = transportType;

            return true;
        }

        private void modeInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These visibilities last only until UpdateInterface below, which recomputes both
            // groups from the model.
            filtersGroupPanel.Visible = modeInput.SelectedIndex == 0;
            // Index 0 (export) shows filters and indexes 1 or 2 (import, close batch) show
            // bindings. Either group then shows only for an external executor.
            bindingsParamsGroup.Visible = modeInput.SelectedIndex == 1 || modeInput.SelectedIndex == 2;
            filtersGroupPanel.Visible &= IsExternalExecutor();
            bindingsParamsGroup.Visible &= IsExternalExecutor();
            // Cleared on every mode change, including the one fired during hookup, so the format
            // editor reloads it from the binding.
            format = null;
            // No model exists before hookup, so only the visibility changes apply then.
            if (model != null)
            {
                WithModel<TaskType>(m =>
                                    {
                                        if (m.Value.Mode == modeInput.SelectedIndex) return;
                                        m.Value.Mode = modeInput.SelectedIndex;
                                        // A new mode invalidates the stored format id. The next
                                        // LoadFormat then starts from a blank format.
                                        m.Value.GetFormatBinding().Content = "";
                                        // For internal executors the executor is reset to match
                                        // the new mode. The name input is then refreshed so any
                                        // change these calls make to the task shows at once.
                                        if (!IsExternalExecutor() && m.Value.IsExport())
                                        {
                                            m.Value.SetInternalExporter();
                                            nameInput.UpdateInterface();
                                        }
                                        if (!IsExternalExecutor() && m.Value.IsImport())
                                        {
                                            m.Value.SetInternalImporter();
                                            nameInput.UpdateInterface();
                                        }
                                        // Close batch gets its own executor whatever the executor
                                        // combo shows.
                                        if (m.Value.IsCloseBatch())
                                        {
                                            m.Value.SetCloseBatchExecutor();
                                        }

                                    });
            }
            // Runs even when the model was unchanged, recomputing every panel.
            UpdateInterface();
        }

        private void executorTypeInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when the selection already matches the model's executor, e.g. when
            // HookupModel sets it.
            if (model == null) return;
            WithModel<TaskType>(m =>
            {
                // Both checks compare the task's executor kind with the combo's, so an unchanged
                // kind leaves everything as it is.
                if (m.Value.HasExternalExecutor() && IsExternalExecutor()) return;
                if (!m.Value.HasExternalExecutor() && !IsExternalExecutor()) return;

                if (IsExternalExecutor())
                {
                    // External executors use no cached format or provider, so both are dropped and
                    // single-provider mode is turned off.
                    classNameInput.Model.ValueObject = titleClassName;
                    format = null;
                    provider = null;
                    isSingleProviderMode = false;
                }
                else
                {
                    // Any non-export task, close batch included, gets the internal importer here.
                    if (m.Value.IsExport()) m.Value.SetInternalExporter();
                    else m.Value.SetInternalImporter();
                    // Clearing the binding makes LoadFormat build a blank format with no server
                    // call.
                    m.Value.GetFormatBinding().Content = "";
                    // With the binding just cleared, this creates a blank TextDataSourceFormat and
                    // makes no server call.
                    LoadFormat(m.Value);
                }
                UpdateInterface();
                // An internal executor cannot run a close batch, so the mode is forced back to
                // export. This fires the mode handler.
                if (!IsExternalExecutor() && m.Value.IsCloseBatch())
                {
                    // Tracing a close-batch task switched to internal: it first gets the internal
                    // importer above. This assignment then fires the mode handler, which sets Mode
                    // to 0, clears the format binding and format, and installs the internal
                    // exporter in place of the importer.
                    modeInput.SelectedIndex = 0;
                }
            });
        }

        private void editFormatButton_Click(object sender, EventArgs e)
        {
            WithModel<TaskType>(m =>
                                {
                                    // Exports and imports open the same editor. A close-batch task
                                    // matches neither test and opens nothing.
                                    if (m.Value.IsExport()) OpenExportFormatEditorOn(m.Value);
                                    if (m.Value.IsImport()) OpenExportFormatEditorOn(m.Value);
                                });
            UpdateInterface();
        }

        /// <summary>
        /// Loads the format if none is cached and gives up if it is still null (non-numeric id or
        /// failed load). The dialog's result is not checked: provider and mode are read back after
        /// it closes either way.
        /// </summary>
        private void OpenExportFormatEditorOn(TaskType taskType)
        {
            // The format is cached between openings, so edits made in an earlier opening are kept
            // until a mode change, an executor change or a new hookup.
            if (format == null)
            {
                LoadFormat(taskType);
            }
            if (format == null) return;
            var form = new Form();
            form.Text = MultilingualManager.Current.GetTranslationFor("Настройка экспорта платежей провайдера");
            form.StartPosition = FormStartPosition.CenterParent;
            var view = new ExportSettingsView();
            // The form is 20 wider and 100 taller than the view, e.g. a 400x300 view gives a
            // 420x400 form.
            form.Size = new System.Drawing.Size(view.Width + 20, view.Height + 100);
            form.Controls.Add(view);
            view.Dock = DockStyle.Fill;
            view.Provider = provider;
            view.Model = new ValueHolder<TextDataSourceFormat>(format);
            // Exports pass their single-provider flag. Imports only switch the view out of export
            // mode.
            if (taskType.IsExport())
            {
                view.IsSingleProviderMode = taskType.IsSingleProvider;
            }
            else
            {
                view.IsExport = false;
            }


            form.ShowDialog();

            // Provider and single-provider mode are taken from the view even if the dialog was
            // just closed.
            provider = view.Provider;

            isSingleProviderMode = view.IsSingleProviderMode;

            if (taskType.IsExport())
            {
                // For exports the provider is stored as the single-provider filter. For imports it
                // goes into the provider binding as its Id text, which LoadProvider parses back.
                taskType.IsSingleProvider = isSingleProviderMode;

                // For example, picking provider 17 stores 17 in the single-provider filter, which
                // LoadProvider reads back as Items[0] on the next hookup.
                if (taskType.IsSingleProvider && provider != null)
                    taskType.SetSingleProviderFilter(provider.Id);
            }
            else
            {

                // With no provider picked, an import keeps its previous provider binding.
                if (provider == null)
                {
                    MultilingualManager.ShowMessage("Вы не выбрали провайдера!");
                    return;
                }

                // For example, provider 17 is stored as the text "17".
                taskType.GetProviderBinding().Content = provider.Id.ToString();

            }

        }

        /// <summary>
        /// Leaves provider unchanged when the export has no filter items or the import binding is
        /// empty or not an integer. For example, binding "17" loads provider 17.
        /// </summary>
        private void LoadProvider(TaskType taskType)
        {
            int providerId;
            if (taskType.IsExport())
            {
                var ProviderFilter = taskType.GetProviderFilter();
                if (ProviderFilter == null) return;
                if (ProviderFilter.Items.Length == 0) return;
                // Only the first filter item is used when several are present.
                providerId = ProviderFilter.Items[0];
            }
            else
            {
                string ProviderParam = taskType.GetProviderBinding().Content;
                if(string.IsNullOrEmpty(ProviderParam))
                    return;
                if (!int.TryParse(ProviderParam, out providerId))
                    return;
            }
            // provider is assigned only inside the action. If the load fails before that, the
            // previous value stays.
            UI.DoInProgress(new NMagritte.Views.Action(delegate
            {
                var response = CommandsManager.Default.Executor.Execute(new LoadFullProviderCommand
                {
                    EntityClass = typeof(Provider),
                    Identity = providerId
                });
                provider = response.GetOne<Provider>();
            }));
        }

        /// <summary>
        /// An empty binding yields a new, unsaved format. A non-numeric one leaves format as it was
        /// (null after hookup), which makes the format editor do nothing.
        /// </summary>
        public void LoadFormat(TaskType taskType)
        {
            var textDataSourceFormatParam = taskType.GetFormatBinding();
            if (string.IsNullOrEmpty(textDataSourceFormatParam.Content))
            {
                format = new TextDataSourceFormat();
                return;
            }

            int formatId;
            // For example, "abc" returns here with format unchanged and makes no server call.
            if (!int.TryParse(textDataSourceFormatParam.Content, out formatId)) return;

            UI.DoInProgress(new NMagritte.Views.Action(delegate
                                                                  {
                                                                      var command = new LoadBackEntityCommand
                                                                                    {
                                                                                        EntityClass = typeof (TextDataSourceFormat),
                                                                                        Identity = formatId
                                                                                    };
                                                                      CommandsManager.Default.ExecuteCommand(command);
                                                                      // The loaded entity is read from the command object
                                                                      // after execution, not from a response list as in
                                                                      // OpenEditorOn.
                                                                      format = (TextDataSourceFormat) command.Entity;
                                                                  }));
        }

        private void dateFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index picks the DateFields entry at the same position, e.g. index 1 stores
            // DateFields[1].
            dateFilterAspect.Value = TaskType.DateFields[dateFilter.SelectedIndex];
        }
        #endregion

        #region component

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing from code, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in designer style. The order in which they are added to mainPanel is
        /// their top-to-bottom order on screen, since it flows top-down without wrapping. The item
        /// order of modeInput and executorTypeInput fixes the indexes that the mode handler,
        /// HookupModel and IsExternalExecutor rely on. The SelectedIndexChanged handlers are wired
        /// here, so later SelectedIndex assignments in HookupModel already fire them.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new System.Windows.Forms.FlowLayoutPanel();
            namePanel = new System.Windows.Forms.FlowLayoutPanel();
            nameLabel = new System.Windows.Forms.Label();
            nameInput = new MVP.Views.TextInputView();
            executorPanel = new System.Windows.Forms.FlowLayoutPanel();
            label6 = new System.Windows.Forms.Label();
            executorTypeInput = new System.Windows.Forms.ComboBox();
            classNamePanel = new System.Windows.Forms.FlowLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            classNameInput = new MVP.Views.TextInputView();
            modePanel = new System.Windows.Forms.FlowLayoutPanel();
            label3 = new System.Windows.Forms.Label();
            modeInput = new System.Windows.Forms.ComboBox();
            editFormatButton = new System.Windows.Forms.Button();
            filtersGroupPanel = new System.Windows.Forms.GroupBox();
            filtersBodyPanel = new System.Windows.Forms.FlowLayoutPanel();
            dateFilterPanel = new System.Windows.Forms.FlowLayoutPanel();
            label5 = new System.Windows.Forms.Label();
            dateFilter = new System.Windows.Forms.ComboBox();
            filtersPanel = new System.Windows.Forms.FlowLayoutPanel();
            bindingsParamsGroup = new System.Windows.Forms.GroupBox();
            importParamsPanel = new System.Windows.Forms.FlowLayoutPanel();
            providerBindingView = new TaskTypeBindingView();
            processingBindingView = new TaskTypeBindingView();
            transportTypePanel = new System.Windows.Forms.FlowLayoutPanel();
            label4 = new System.Windows.Forms.Label();
            transportTypeInput = new MVP.Views.ComboBoxView();
            editButton = new System.Windows.Forms.Button();
            addTransportButton = new System.Windows.Forms.Button();
            transportParamsPanel = new System.Windows.Forms.GroupBox();
            paramsView = new ParamValuesView();
            shedulingGroupPanel = new System.Windows.Forms.GroupBox();
            shedulingPanel = new System.Windows.Forms.FlowLayoutPanel();
            periodPanel = new System.Windows.Forms.FlowLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            periodInput = new MVP.Views.TextInputView();
            mainPanel.SuspendLayout();
            namePanel.SuspendLayout();
            executorPanel.SuspendLayout();
            classNamePanel.SuspendLayout();
            modePanel.SuspendLayout();
            filtersGroupPanel.SuspendLayout();
            filtersBodyPanel.SuspendLayout();
            dateFilterPanel.SuspendLayout();
            bindingsParamsGroup.SuspendLayout();
            importParamsPanel.SuspendLayout();
            transportTypePanel.SuspendLayout();
            transportParamsPanel.SuspendLayout();
            shedulingGroupPanel.SuspendLayout();
            shedulingPanel.SuspendLayout();
            periodPanel.SuspendLayout();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(namePanel);
            mainPanel.Controls.Add(executorPanel);
            mainPanel.Controls.Add(classNamePanel);
            mainPanel.Controls.Add(modePanel);
            mainPanel.Controls.Add(filtersGroupPanel);
            mainPanel.Controls.Add(bindingsParamsGroup);
            mainPanel.Controls.Add(transportTypePanel);
            mainPanel.Controls.Add(transportParamsPanel);
            mainPanel.Controls.Add(shedulingGroupPanel);
            mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new System.Drawing.Size(523, 655);
            mainPanel.TabIndex = 0;
            mainPanel.WrapContents = false;
            // 
            // namePanel
            // 
            namePanel.Controls.Add(nameLabel);
            namePanel.Controls.Add(nameInput);
            namePanel.Location = new System.Drawing.Point(3, 3);
            namePanel.Name = "namePanel";
            namePanel.Size = new System.Drawing.Size(517, 22);
            namePanel.TabIndex = 3;
            // 
            // nameLabel
            // 
            nameLabel.Location = new System.Drawing.Point(3, 0);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(131, 20);
            nameLabel.TabIndex = 0;
            nameLabel.Text = "Название";
            nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameInput
            // 
            nameInput.BackColor = System.Drawing.Color.Transparent;
            nameInput.IsPassword = false;
            nameInput.IsRequired = true;
            nameInput.Location = new System.Drawing.Point(137, 0);
            nameInput.Margin = new System.Windows.Forms.Padding(0);
            nameInput.Name = "nameInput";
            nameInput.Size = new System.Drawing.Size(309, 20);
            nameInput.TabIndex = 1;
            // 
            // executorPanel
            // 
            executorPanel.Controls.Add(label6);
            executorPanel.Controls.Add(executorTypeInput);
            executorPanel.Location = new System.Drawing.Point(3, 31);
            executorPanel.Name = "executorPanel";
            executorPanel.Size = new System.Drawing.Size(517, 22);
            executorPanel.TabIndex = 10;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(3, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(131, 20);
            label6.TabIndex = 0;
            label6.Text = "Тип обработчика";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // executorTypeInput
            // 
            executorTypeInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            executorTypeInput.FormattingEnabled = true;
            executorTypeInput.Items.AddRange(new object[] {"Внешний обработчик", "Внутренний обработчик"});
            executorTypeInput.Location = new System.Drawing.Point(137, 0);
            executorTypeInput.Margin = new System.Windows.Forms.Padding(0);
            executorTypeInput.Name = "executorTypeInput";
            executorTypeInput.Size = new System.Drawing.Size(294, 21);
            executorTypeInput.TabIndex = 1;
            executorTypeInput.SelectedIndexChanged += executorTypeInput_SelectedIndexChanged;
            // 
            // classNamePanel
            // 
            classNamePanel.Controls.Add(label2);
            classNamePanel.Controls.Add(classNameInput);
            classNamePanel.Location = new System.Drawing.Point(3, 59);
            classNamePanel.Name = "classNamePanel";
            classNamePanel.Size = new System.Drawing.Size(517, 22);
            classNamePanel.TabIndex = 4;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(3, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(131, 20);
            label2.TabIndex = 0;
            label2.Text = "Имя класса";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // classNameInput
            // 
            classNameInput.BackColor = System.Drawing.Color.Transparent;
            classNameInput.IsPassword = false;
            classNameInput.IsRequired = true;
            classNameInput.Location = new System.Drawing.Point(137, 0);
            classNameInput.Margin = new System.Windows.Forms.Padding(0);
            classNameInput.Name = "classNameInput";
            classNameInput.Size = new System.Drawing.Size(309, 20);
            classNameInput.TabIndex = 1;
            // 
            // modePanel
            // 
            modePanel.Controls.Add(label3);
            modePanel.Controls.Add(modeInput);
            modePanel.Controls.Add(editFormatButton);
            modePanel.Location = new System.Drawing.Point(3, 87);
            modePanel.Name = "modePanel";
            modePanel.Size = new System.Drawing.Size(517, 22);
            modePanel.TabIndex = 8;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(3, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(131, 20);
            label3.TabIndex = 0;
            label3.Text = "Тип";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // modeInput
            // 
            modeInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            modeInput.FormattingEnabled = true;
            modeInput.Items.AddRange(new object[] {"Экспорт данных", "Импорт данных", "Закрытие операционного дня"});
            modeInput.Location = new System.Drawing.Point(137, 0);
            modeInput.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            modeInput.Name = "modeInput";
            modeInput.Size = new System.Drawing.Size(176, 21);
            modeInput.TabIndex = 1;
            modeInput.SelectedIndexChanged += modeInput_SelectedIndexChanged;
            // 
            // editFormatButton
            // 
            editFormatButton.Location = new System.Drawing.Point(319, 0);
            editFormatButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            editFormatButton.Name = "editFormatButton";
            editFormatButton.Size = new System.Drawing.Size(112, 23);
            editFormatButton.TabIndex = 2;
            editFormatButton.Text = "Настроить формат";
            editFormatButton.UseVisualStyleBackColor = true;
            editFormatButton.Click += editFormatButton_Click;
            // 
            // filtersGroupPanel
            // 
            filtersGroupPanel.Controls.Add(filtersBodyPanel);
            filtersGroupPanel.Location = new System.Drawing.Point(3, 115);
            filtersGroupPanel.Name = "filtersGroupPanel";
            filtersGroupPanel.Size = new System.Drawing.Size(517, 190);
            filtersGroupPanel.TabIndex = 2;
            filtersGroupPanel.TabStop = false;
            filtersGroupPanel.Text = "Фильтры данных";
            // 
            // filtersBodyPanel
            // 
            filtersBodyPanel.Controls.Add(dateFilterPanel);
            filtersBodyPanel.Controls.Add(filtersPanel);
            filtersBodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            filtersBodyPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            filtersBodyPanel.Location = new System.Drawing.Point(3, 16);
            filtersBodyPanel.Name = "filtersBodyPanel";
            filtersBodyPanel.Size = new System.Drawing.Size(511, 171);
            filtersBodyPanel.TabIndex = 1;
            filtersBodyPanel.WrapContents = false;
            // 
            // dateFilterPanel
            // 
            dateFilterPanel.AutoSize = true;
            dateFilterPanel.Controls.Add(label5);
            dateFilterPanel.Controls.Add(dateFilter);
            dateFilterPanel.Location = new System.Drawing.Point(0, 0);
            dateFilterPanel.Margin = new System.Windows.Forms.Padding(0);
            dateFilterPanel.Name = "dateFilterPanel";
            dateFilterPanel.Size = new System.Drawing.Size(428, 21);
            dateFilterPanel.TabIndex = 1;
            dateFilterPanel.WrapContents = false;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(3, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(128, 21);
            label5.TabIndex = 0;
            label5.Text = "Выборка платежей по:";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateFilter
            // 
            dateFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            dateFilter.FormattingEnabled = true;
            dateFilter.Items.AddRange(new object[] {"Время платежа на терминале", "Время обработки платежа", "Время попадания в базу"});
            dateFilter.Location = new System.Drawing.Point(134, 0);
            dateFilter.Margin = new System.Windows.Forms.Padding(0);
            dateFilter.Name = "dateFilter";
            dateFilter.Size = new System.Drawing.Size(294, 21);
            dateFilter.TabIndex = 1;
            dateFilter.SelectedIndexChanged += dateFilter_SelectedIndexChanged;
            // 
            // filtersPanel
            // 
            filtersPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            filtersPanel.Location = new System.Drawing.Point(0, 24);
            filtersPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            filtersPanel.Name = "filtersPanel";
            filtersPanel.Size = new System.Drawing.Size(511, 144);
            filtersPanel.TabIndex = 0;
            filtersPanel.WrapContents = false;
            // 
            // bindingsParamsGroup
            // 
            bindingsParamsGroup.Controls.Add(importParamsPanel);
            bindingsParamsGroup.Location = new System.Drawing.Point(3, 311);
            bindingsParamsGroup.Name = "bindingsParamsGroup";
            bindingsParamsGroup.Size = new System.Drawing.Size(517, 77);
            bindingsParamsGroup.TabIndex = 9;
            bindingsParamsGroup.TabStop = false;
            bindingsParamsGroup.Text = "Привязка данных";
            // 
            // importParamsPanel
            // 
            importParamsPanel.Controls.Add(providerBindingView);
            importParamsPanel.Controls.Add(processingBindingView);
            importParamsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            importParamsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            importParamsPanel.Location = new System.Drawing.Point(3, 16);
            importParamsPanel.Name = "importParamsPanel";
            importParamsPanel.Size = new System.Drawing.Size(511, 58);
            importParamsPanel.TabIndex = 0;
            importParamsPanel.WrapContents = false;
            // 
            // providerBindingView
            // 
            providerBindingView.BackColor = System.Drawing.Color.White;
            providerBindingView.Location = new System.Drawing.Point(3, 3);
            providerBindingView.Name = "providerBindingView";
            providerBindingView.Size = new System.Drawing.Size(487, 24);
            providerBindingView.TabIndex = 1;
            providerBindingView.Title = "Провайдер";
            // 
            // processingBindingView
            // 
            processingBindingView.BackColor = System.Drawing.Color.White;
            processingBindingView.Location = new System.Drawing.Point(3, 33);
            processingBindingView.Name = "processingBindingView";
            processingBindingView.Size = new System.Drawing.Size(487, 24);
            processingBindingView.TabIndex = 2;
            processingBindingView.Title = "Процессинг";
            // 
            // transportTypePanel
            // 
            transportTypePanel.Controls.Add(label4);
            transportTypePanel.Controls.Add(transportTypeInput);
            transportTypePanel.Controls.Add(editButton);
            transportTypePanel.Controls.Add(addTransportButton);
            transportTypePanel.Location = new System.Drawing.Point(3, 394);
            transportTypePanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            transportTypePanel.Name = "transportTypePanel";
            transportTypePanel.Size = new System.Drawing.Size(517, 23);
            transportTypePanel.TabIndex = 7;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(3, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(131, 20);
            label4.TabIndex = 7;
            label4.Text = "Тип транспорта";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // transportTypeInput
            // 
            transportTypeInput.BackColor = System.Drawing.Color.White;
            transportTypeInput.Location = new System.Drawing.Point(137, 0);
            transportTypeInput.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            transportTypeInput.Name = "transportTypeInput";
            transportTypeInput.Size = new System.Drawing.Size(294, 22);
            transportTypeInput.TabIndex = 6;
            // 
            // editButton
            // 
            editButton.Location = new System.Drawing.Point(446, 0);
            editButton.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            editButton.Name = "editButton";
            editButton.Size = new System.Drawing.Size(27, 22);
            editButton.TabIndex = 9;
            editButton.Text = "...";
            editButton.UseVisualStyleBackColor = true;
            editButton.Click += editButton_Click;
            // 
            // addTransportButton
            // 
            addTransportButton.Location = new System.Drawing.Point(476, 0);
            addTransportButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            addTransportButton.Name = "addTransportButton";
            addTransportButton.Size = new System.Drawing.Size(27, 22);
            addTransportButton.TabIndex = 8;
            addTransportButton.Text = "+";
            addTransportButton.UseVisualStyleBackColor = true;
            addTransportButton.Click += addTransportButton_Click;
            // 
            // transportParamsPanel
            // 
            transportParamsPanel.Controls.Add(paramsView);
            transportParamsPanel.Location = new System.Drawing.Point(3, 420);
            transportParamsPanel.Name = "transportParamsPanel";
            transportParamsPanel.Size = new System.Drawing.Size(517, 176);
            transportParamsPanel.TabIndex = 1;
            transportParamsPanel.TabStop = false;
            transportParamsPanel.Text = "Параметры";
            // 
            // paramsView
            // 
            paramsView.BackColor = System.Drawing.Color.White;
            paramsView.Dock = System.Windows.Forms.DockStyle.Fill;
            paramsView.Location = new System.Drawing.Point(3, 16);
            paramsView.Name = "paramsView";
            paramsView.Size = new System.Drawing.Size(511, 157);
            paramsView.TabIndex = 0;
            // 
            // shedulingGroupPanel
            // 
            shedulingGroupPanel.Controls.Add(shedulingPanel);
            shedulingGroupPanel.Location = new System.Drawing.Point(3, 602);
            shedulingGroupPanel.Name = "shedulingGroupPanel";
            shedulingGroupPanel.Size = new System.Drawing.Size(517, 50);
            shedulingGroupPanel.TabIndex = 5;
            shedulingGroupPanel.TabStop = false;
            shedulingGroupPanel.Text = "Расписание выполнения";
            // 
            // shedulingPanel
            // 
            shedulingPanel.Controls.Add(periodPanel);
            shedulingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            shedulingPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            shedulingPanel.Location = new System.Drawing.Point(3, 16);
            shedulingPanel.Name = "shedulingPanel";
            shedulingPanel.Size = new System.Drawing.Size(511, 31);
            shedulingPanel.TabIndex = 6;
            shedulingPanel.WrapContents = false;
            // 
            // periodPanel
            // 
            periodPanel.Controls.Add(label1);
            periodPanel.Controls.Add(periodInput);
            periodPanel.Location = new System.Drawing.Point(3, 3);
            periodPanel.Name = "periodPanel";
            periodPanel.Size = new System.Drawing.Size(497, 22);
            periodPanel.TabIndex = 5;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(125, 20);
            label1.TabIndex = 0;
            label1.Text = "Период (мин.)";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // periodInput
            // 
            periodInput.BackColor = System.Drawing.Color.Transparent;
            periodInput.IsPassword = false;
            periodInput.IsRequired = true;
            periodInput.Location = new System.Drawing.Point(131, 0);
            periodInput.Margin = new System.Windows.Forms.Padding(0);
            periodInput.Name = "periodInput";
            periodInput.Size = new System.Drawing.Size(294, 20);
            periodInput.TabIndex = 1;
            // 
            // TaskTypeView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(mainPanel);
            Name = "TaskTypeView";
            Size = new System.Drawing.Size(523, 655);
            mainPanel.ResumeLayout(false);
            namePanel.ResumeLayout(false);
            executorPanel.ResumeLayout(false);
            classNamePanel.ResumeLayout(false);
            modePanel.ResumeLayout(false);
            filtersGroupPanel.ResumeLayout(false);
            filtersBodyPanel.ResumeLayout(false);
            filtersBodyPanel.PerformLayout();
            dateFilterPanel.ResumeLayout(false);
            bindingsParamsGroup.ResumeLayout(false);
            importParamsPanel.ResumeLayout(false);
            transportTypePanel.ResumeLayout(false);
            transportParamsPanel.ResumeLayout(false);
            shedulingGroupPanel.ResumeLayout(false);
            shedulingPanel.ResumeLayout(false);
            periodPanel.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
    }
}
