/*
 * Edits a provider held by an AboutProviderCommand and then runs that command. HookupModel binds
 * each input to an aspect of the command's Provider, including its field list, its processing
 * list, group and post-processing choices, payment limits, commission limit and bank requisites.
 * The handlers for the designer's buttons open helper dialogs and write the results back into the
 * model. On submit the provider is checked, prepared and sent through CommandsManager, after which
 * a chosen logo may be uploaded to selected payment points. Processings and GroupsMenu must be
 * assigned before the model is hooked up, because binding reads both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Domain.Menus;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Points;
using BusinessLogic;
using Domain.Providers.FieldTypes;
using MVP.Observables;
using MVP.Views;
using Domain.Providers;
using BusinessLogic.Commands.Providers;
using MVP.TextConverters;
using MVP.TextPrinters;
using Domain;
using XPTable.Models;
using Image=System.Drawing.Image;
using View=MVP.Views.View;
using MenuItem=Domain.Menus.MenuItem;
using NMagritte.WForms;
using NMagritte.Views;
using NMagritte;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls;
using MultilingualSupport;
using Normeno.PriroNia.MonitoringClientRemoting;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
    public partial class ProviderDescriptionView : View
    {
        /// <summary>
        /// Bound to the commission checkbox; its value is true only while MaxComissionPercent has a
        /// value, and UpdateComissionPanelState reads it.
        /// </summary>
        private ModelAspect<Provider, bool> restrictComissionAspect;
        /// <summary>
        /// Kept in a field so the restrict-commission setter can write 0 through it and the percent
        /// input shows the change.
        /// </summary>
        private ModelAspect<Provider, double?> comissionAspect;
        /// <summary>
        /// Parent aspect over the command's Provider; every other binding and both submit paths
        /// read the provider through it.
        /// </summary>
        private ModelAspect<AboutProviderCommand, Provider> providerAspect;
        /// <summary>
        /// Full local path of the logo picked in the file dialog; it stays null until a file is
        /// chosen, and a non-null value makes submit offer a logo upload.
        /// </summary>
        private string imageFilepath;
        /// <summary>
        /// Processings a provider can be attached to. The first one is the default for new
        /// processing rows, and the whole list fills the post-processing choices.
        /// </summary>
        public List<Processing> Processings { get; set; }
        /// <summary>
        /// Copy of the provider's processing rows taken at binding time, so submit can give
        /// re-created rows the Id of the original row for the same processing.
        /// </summary>
        private List<ProviderData> currentProviderData;
        /// <summary>
        /// Requisites object cached across checkbox toggles: turning own requisites off and on
        /// again reattaches this same instance, with any edits made in the org dialog.
        /// </summary>
        private ProviderBankRequisities bankRequisities;
        /// <summary>
        /// Bound to the own-requisites checkbox; true exactly when the provider's BankRequisities
        /// is not null.
        /// </summary>
        private ModelAspect<Provider, bool> useOwnBankRequisitiesAspect;

        public ProviderDescriptionView()
        {
			InitializeComponent();

			// New field rows start as empty ProviderField objects.
			fieldsView.ItemFactory =
				delegate
				{
					return new ProviderField();
				};
			// Each row view and detailed view gets a fresh set from FieldType.CreateAll().
			fieldsView.ItemViewFactory =
				delegate
				{
					return new ProviderFieldRowView
					{
						FieldTypes = FieldType.CreateAll()
					};
				};
			fieldsView.DetailedItemViewFactory =
				delegate
				{
					return new ProviderFieldDetailedView
					{
						FieldTypes = FieldType.CreateAll()
					};
				};
			// Groups without a name are shown as the translated prefix followed by their Id, for
			// example prefix plus 12.
			groupInput.TextPrinter = new PluggablePrinter<MenuItem>(t => t.Name == null ? MultilingualManager.Current.GetTranslationFor("Внутренняя №") + t.Id : t.DisplayName);
			// Selection is matched by Id, not by reference, so an item from a refreshed list still
			// selects the group already stored on the provider.
			groupInput.ModelIdentySelector = o => ((MenuItem)o).Id;

			// Integer and double converters turn the text of these inputs into the numeric types
			// the matching aspects expect.
			phaseCountInput.TextConverter = new IntConverter();
			minPaymentInput.TextConverter = new IntConverter();
			maxPaymentInput.TextConverter = new IntConverter();
			comissionPercentInput.TextConverter = new DoubleConverter();
			fieldsView.DetailedWindowTitle = Translator.Get(fieldsView.DetailedWindowTitle);
			// ItemTitle comes from the designer untranslated, so it is translated here.
			fieldsView.ItemTitle = Translator.Get(fieldsView.ItemTitle);

			postProcessingInput.TextPrinter = new PluggablePrinter<Processing>(t => t.Name);
			// Post-processing choices are printed by name and matched by Id.
			postProcessingInput.ModelIdentySelector = o => ((Processing)o).Id;
        }

        protected override void HookupModel()
        {
            base.HookupModel();

            WithModel<AboutProviderCommand>(m =>
                                                {
                                                    providerAspect = m.Aspect(
                                                        "provider",
                                                        (AboutProviderCommand o) => o.Provider);

                                                    // Falls back to a new requisites object so the org
                                                    // dialog always has something to edit, even while
                                                    // the provider has none.
                                                    bankRequisities = providerAspect.Value.BankRequisities ?? new ProviderBankRequisities();

													// Fields must exist before the list aspect below
													// reads Fields.Contents.
													if (providerAspect.Value.Fields == null)
														providerAspect.Value.Fields = new ProviderFields();
                                                    // Snapshot of the rows as loaded; later edits to the
                                                    // provider's list do not change this copy.
                                                    currentProviderData = new List<ProviderData>(providerAspect.Value.Processings);

                                                    providerNameInput.Model = providerAspect.Aspect(
                                                        "name",
                                                        (Provider o) => o.Name,
                                                        (Provider o, string v) => o.Name = v);

                                                    // The hidden logo input and the visible image input
                                                    // are both bound to ImageName, so either one shows
                                                    // the same value.
                                                    providerLogoInput.Model = providerAspect.Aspect(
                                                            "logo",
                                                            (Provider o) => o.ImageName,
                                                            (Provider o, string v) => o.ImageName = v);

                                                    providerImageInput.Model = providerAspect.Aspect(
                                                        "image",
                                                        (Provider o) => o.ImageName,
                                                        (Provider o, string v) => o.ImageName = v);
													nameForChequeInput.Model = providerAspect.Aspect(
														"nameForCheque",
														(Provider o) => o.NameForCheque,
														(Provider o, string v) => o.NameForCheque = v);
													paymentTargetInput.Model = providerAspect.Aspect(
														"paymentTarget",
														(Provider o) => o.PaymentTarget,
														(Provider o, string v) => o.PaymentTarget = v);
													chequeTemplateInput.Model = providerAspect.Aspect(
														"chequeTemplate",
														(Provider o) => o.ChequeTemplate,
														(Provider o, string v) => o.ChequeTemplate = v);

                                                    ListModel<Provider, ProviderField> fieldsAspect =
                                                        providerAspect.ListAspect<ProviderField>(
                                                            "fields",
                                                            o => o.Fields.Contents);
                                                    // Removal and addition go through ProviderFields
                                                    // methods instead of changing Contents directly.
                                                    fieldsAspect.RemoveItemBy(i => providerAspect.Value.Fields.DeleteFieldAt(i));
                                                    fieldsAspect.AddItemBy(field => providerAspect.Value.Fields.Add(field));

                                                    fieldsView.Model = fieldsAspect;


                                                    // These factories read the Processings property each
                                                    // time they run. Adding a row while Processings is
                                                    // empty fails on the index 0 lookup.
                                                    processingsView.ItemFactory =
                                                        delegate
                                                            {
                                                                return new ProviderData
                                                                           {
                                                                               Processing = Processings[0]
                                                                           };
                                                            };
                                                    processingsView.ItemViewFactory =
                                                        delegate
                                                            {
                                                                return new ProviderDataPreview
                                                                           {
                                                                               Processings = Processings
                                                                           };
                                                            };
                                                    processingsView.DetailedItemViewFactory =
                                                        delegate
                                                            {
                                                                return new ProviderDataView
                                                                           {
                                                                               Processings = Processings
                                                                           };
                                                            };

                                                    ListModel<Provider, ProviderData> processingsAspect =
                                                        providerAspect.ListAspect<ProviderData>(
                                                            "processings",
                                                            o => o.Processings);
                                                    // Processing rows, unlike field rows, are removed
                                                    // and added directly on the provider's list.
                                                    processingsAspect.RemoveItemBy(i => processingsAspect.Value.RemoveAt(i));
                                                    processingsAspect.AddItemBy(
                                                        providerData => processingsAspect.Value.Add(providerData));

                                                    processingsView.Model = processingsAspect;


                                                    // Fills the group list before binding, so the
                                                    // provider's DefaultGroup can be matched by Id when
                                                    // the model is set.
                                                    UpdateGroupsInputValues();
                                                    groupInput.Model = providerAspect.Aspect(
                                                        "groupInput",
                                                        o => o.DefaultGroup,
                                                        (o, v) => o.DefaultGroup = v);

													// The first choice is a placeholder Processing that
													// stands for having no post-processing.
													var postProcessingValues = new List<Processing>();
													var emptyProcessing = new Processing {Name = "  Отсутствует"};
													postProcessingValues.Add(emptyProcessing);
													postProcessingValues.AddRange(Processings);
													postProcessingInput.Values = postProcessingValues;
													// The getter maps null to the placeholder and the
													// setter maps the placeholder back to null, compared
													// by reference. Picking it therefore clears
													// PostProcessing.
													postProcessingInput.Model = providerAspect.Aspect(
														"postProcessing",
														o => o.PostProcessing ?? emptyProcessing,
														(o, v) => o.PostProcessing = v == emptyProcessing ? null : v);

                                                    minPaymentInput.Model = providerAspect.Aspect(
                                                        "minPayment",
                                                        (Provider o) => o.MinPaymentAmount,
                                                        (Provider o, int v) => o.MinPaymentAmount = v);
                                                    maxPaymentInput.Model = providerAspect.Aspect(
                                                        "maxPayment",
                                                        (Provider o) => o.MaxPaymentAmount,
                                                        (Provider o, int v) => o.MaxPaymentAmount = v);
                                                    comissionAspect = providerAspect.Aspect(
                                                        "comissionPercent",
                                                        (Provider o) => o.MaxComissionPercent,
                                                        (Provider o, double? v) => o.MaxComissionPercent = v);
                                                    comissionPercentInput.Model = comissionAspect;

                                                    submitPaymentsInput.Model = providerAspect.Aspect(
                                                        "needsSubmitPayments",
                                                        (Provider o) => o.NeedsPaymentSubmit,
                                                        (Provider o, bool v) => o.NeedsPaymentSubmit = v);
													specialProviderInput.Model = providerAspect.Aspect(
														"isSpecial",
														(Provider o) => o.IsSpecial,
														(Provider o, bool v) => o.IsSpecial = v);

													privateStateInput.Model = providerAspect.Aspect(
														"isPrivate",
														(Provider o) => o.IsPrivate,
														(Provider o, bool v) => o.IsPrivate = v);

                                                    // The setter attaches the cached requisites on true
                                                    // and detaches them on false; the checked state is
                                                    // never stored as a separate flag.
                                                    useOwnBankRequisitiesAspect = providerAspect.Aspect(
                                                        "useOwnRequisities",
                                                        (Provider o) => o.BankRequisities != null,
                                                        (Provider o, bool v) => o.BankRequisities = v ? bankRequisities : null);

                                                    useOwnBankRequisitiesInput.Model = useOwnBankRequisitiesAspect;
                                                    // Shows or hides the org button whenever the
                                                    // checkbox changes.
                                                    useOwnBankRequisitiesAspect.ValueChanged += UpdateOrgButtonState;

                                                    // Unchecking writes 0 through the commission aspect,
                                                    // so the input shows 0, and then sets the provider
                                                    // value to null. Checking while the value is null
                                                    // sets it to 0. Checking while a value exists, such
                                                    // as 5.5, keeps it.
                                                    restrictComissionAspect = providerAspect.Aspect(
                                                        "restrictComission",
                                                        (Provider o) => o.MaxComissionPercent.HasValue,
                                                        (Provider o, bool v) =>
                                                            {
                                                                if (!v)
                                                                {
                                                                    comissionAspect.Value = 0;
                                                                    o.MaxComissionPercent = null;
                                                                }
                                                                else if (o.MaxComissionPercent == null)
                                                                    comissionAspect.Value = 0;
                                                            });
                                                    restrictComissionInput.Model =
                                                        restrictComissionAspect;

                                                    // Enables or disables the percent panel whenever the
                                                    // checkbox changes.
                                                    restrictComissionAspect.ValueChanged +=
                                                        UpdateComissionPanelState;

                                                    usePhaseLogicInput.Model = providerAspect.Aspect(
                                                        "usePhaseLogic",
                                                        o => o.UsePhaseLogic,
                                                        (o, v) => o.UsePhaseLogic = v);
                                                    phaseCountInput.Model = providerAspect.Aspect(
                                                        "phaseCount",
                                                        o => o.PhasesCount,
                                                        (o, v) => o.PhasesCount = v);
                                                });
        }

        /// <summary>
        /// Reads an aspect created in HookupModel, so it only works after binding.
        /// </summary>
        private void UpdateOrgButtonState()
        {
            orgButton.Visible = useOwnBankRequisitiesAspect.Value;
        }

        /// <summary>
        /// Offers every inner group of the main menu; this requires GroupsMenu to be set and its
        /// MainMenu to be a GroupMenuItem.
        /// </summary>
        private void UpdateGroupsInputValues()
        {
            groupInput.Values =
                ((GroupMenuItem)GroupsMenu.MainGroup.MainMenu).AllInnerGroups;
        }

		/// <summary>
		/// Brings both dependent controls into line with the bound values in addition to the base
		/// refresh; it needs the aspects from HookupModel.
		/// </summary>
		public override void UpdateInterface()
        {
            base.UpdateInterface();
            UpdateComissionPanelState();
            UpdateOrgButtonState();
        }

        private void UpdateComissionPanelState()
        {
            comissionPanel.Enabled = restrictComissionAspect.Value;
        }

        /// <summary>
        /// True when the bound command is an EditProviderCommand rather than another
        /// AboutProviderCommand.
        /// </summary>
        public bool EditMode
        {
            get { return Model.ValueObject is EditProviderCommand; }
        }

        /// <summary>
        /// Menu whose groups fill the group choices and which the group picker edits and saves.
        /// </summary>
        public PointMenu GroupsMenu { get; set; }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Any invalid bound input stops submit before the model is touched.
            if (!HasValidValue())
            {
                MultilingualManager.ShowMessage("Не все поля заполнены верно");
                return;
            }

            Provider provider = providerAspect.Value;
            // Rejects a provider that has two or more rows for the same processing; for example,
            // two rows both on the processing with Id 3 give a count of 2.
            foreach (Processing each in Processings)
            {
                if (provider.Processings.FindAll(
                        delegate(ProviderData data)
                        {
                            return data.Processing.Id == each.Id;
                        }
                        ).Count > 1)
                {
					MultilingualManager.ShowMessage("Для провайдера может существовать только один тип процессинга");
                    return;
                }
            }

            // Derived data is rebuilt from the edited values before the command is sent.
            provider.BuildAccountsFormat();
			provider.Fields.BuildContentString();
            // A row for a processing that existed at load time gets that row's Id back, so a row
            // that was deleted and re-added is sent with its original Id.
            provider.Processings.ForEach(
                each =>
                    {
                        ProviderData current =
                            currentProviderData.Find(
                                c => c.Processing.Id == each.Processing.Id);
                        if (current != null)
                            each.Id = current.Id;
                    });

            // If the command fails, the method returns here and the form stays open so the edits
            // are kept.
            bool doInProgressOk =
                UI.DoInProgress(
                    delegate
                        {
                            CommandsManager.Default.ExecuteCommand(Model.ValueObject as ICommand);
                        }
                    );

            if (!doInProgressOk)
                return;

			// The logo prompt appears only when a file was chosen in this session. The form closes
			// after the upload attempt whatever its outcome, and also when the user declines.
			if (imageFilepath != null && MultilingualManager.ShowMessage("Отправить логотип?", "", MessageBoxButtons.YesNo) ==
				DialogResult.Yes)
			{
				SendLogoToPoints();
				ParentForm.Close();
			}
			else if (doInProgressOk)
				ParentForm.Close();
        }

        /// <summary>
        /// If the dialog is cancelled nothing changes. In edit mode only the path is remembered;
        /// the provider's image name is not changed.
        /// </summary>
        private void providerLogoButton_Click(object sender, EventArgs e)
        {
            if (!RequestImageFile())
                return;
            if (EditMode)
                return;
            // Only the file name is stored, for example bank.png from a full path ending in
            // \gallery\bank.png.
            string filename = Path.GetFileName(imageFilepath);
            providerLogoInput.Model.ValueObject = filename;
            providerAspect.Value.ImageName = filename;
        }

        /// <summary>
        /// Opens in the gallery folder under the application's startup path. It returns false on
        /// cancel and leaves imageFilepath as it was.
        /// </summary>
        public bool RequestImageFile()
        {
            OpenFileDialog dialog = new OpenFileDialog
                                        {
                                            InitialDirectory = Application.StartupPath + @"\Interface\gallery",
                                            Title = MultilingualManager.Current.GetTranslationFor("Выберите логотип провайдера")
                                        };
            if (dialog.ShowDialog() != DialogResult.OK)
                return false;
            imageFilepath = dialog.FileName;
            return true;
        }

        private void addFieldButton_Click(object sender, EventArgs e)
        {
			// The new item comes from the ItemFactory set in the constructor.
			fieldsView.AddNewItem();
        }

        private void addProcessingButton_Click(object sender, EventArgs e)
        {
			// The new item comes from the factory set in HookupModel and starts on the first
			// available processing.
			processingsView.AddNewItem();
        }

        private void extraSettingsButton_Click(object sender, EventArgs e)
        {
			// Shows or hides the extra settings box, which the designer hides at first.
			extraGroupBox.Visible = !extraGroupBox.Visible;
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
			// Asks for a file only when none has been chosen yet, so a second send reuses the same
			// file.
			if (imageFilepath == null && !RequestImageFile())
				return;
			SendLogoToPoints();
        }

		/// <summary>
		/// Nothing is uploaded if terminal selection is cancelled or no points are picked.
		/// </summary>
		public void SendLogoToPoints()
		{
			TerminalSelectionForm terminalSelection = MultilingualManager.Create<TerminalSelectionForm>();
			if (terminalSelection.ShowDialog() != DialogResult.OK)
				return;

			List<PaymentPoint> points = terminalSelection.SelectedPoints;
			if (points.Count == 0) return;

			bool ok = UI.DoInProgress(
				delegate
				{
					// Uploads the local file under the provider's current ImageName, which in edit
					// mode may differ from the local file name.
					UploadFileCommand uploadFile = UploadFileCommand.ForProviderImage(
						imageFilepath,
                        providerAspect.Value.ImageName,
						points,
						RemoteServiceProvider.UserLogin);
					CommandsManager.Default.ExecuteCommand(uploadFile);
				} 
				);
			// The image is registered locally only after the upload command completes without
			// error.
			if (ok)
				Normeno.PriroNia.MonitoringClientRemoting.InterfaceManager.AddOperatorImage(imageFilepath);
		}

        private void addGroupButton_Click(object sender, EventArgs e)
        {
            // Opens the group picker on the shared GroupsMenu, so groups created in it change that
            // menu object.
            PointMenuView pointMenuView =
                new PointMenuView
                    {
                        GroupsSelectionMode = true,
                        Model = new ValueHolder<PointMenu>(GroupsMenu),
                    };
            FormView formView =
                (FormView)new WFSingleItemPanel(this, new ToolTip(), new StatusStrip()).CreateForm();
            // The panel takes the picker's size first, and the second line copies back whatever
            // size the panel ended up with.
            formView.MainPanel.Size = pointMenuView.Size;
            pointMenuView.Size = formView.MainPanel.Size;
            formView.MainPanel.Controls.Add(pointMenuView);
            formView.Title = MultilingualManager.Current.GetTranslationFor("Выбор группы");

            if (!formView.ShowModal())
                return;
            bool updateResult = UI.DoInProgress(
                delegate
                    {
                        // The menu body is rebuilt and MainGroup is detached while the save
                        // command runs. The finally block puts MainGroup back even if the command
                        // throws, so the in-memory menu keeps its tree.
                        GroupsMenu.BuildBodyXml();
                        RootMenuItem rootMenuItem = GroupsMenu.MainGroup;
                        GroupsMenu.MainGroup = null;
                        try
                        {
                            EditEntityCommand command = new EditEntityCommand
                                                            {Entity = GroupsMenu};
                            CommandsManager.Default.ExecuteCommand(command);
                        }
                        finally
                        {
                            GroupsMenu.MainGroup = rootMenuItem;
                        }
                    }
                );
            // If the save fails, the provider's group is left unchanged.
            if (!updateResult)
                return;
            // The list is refreshed before selecting, so a group created in the picker can be
            // found by Id.
            UpdateGroupsInputValues();
            groupInput.Model.ValueObject = pointMenuView.GetSelectedItem();
        }

        private void orgButton_Click(object sender, EventArgs e)
        {
            // Edits the cached requisites object; the provider only uses it while the
            // own-requisites checkbox is checked.
            ProviderBankRequisitiesView.OpenInWindowOn(bankRequisities, MultilingualManager.Current.GetTranslationFor("Редактирование реквизитов провайдера"));
        }
    }
}
