/*
 * Edits a Dealer through an MVP view. HookupModel binds each input to an aspect of the dealer
 * model, and UpdateInterface then shows or hides the account group depending on whether the dealer
 * has an account. A separately held Account, DealerAccount, backs the limit input and joins the
 * dealer only through the useAccount aspect. Callers assign Rewards before the model is hooked up,
 * then handle Submited, which is raised only after HasValidValue passes, and Denied from the
 * cancel button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BusinessLogic.Descriptions.Dealers;
using NMagritte.Descriptions;
using Domain;
using Domain.Core;
using Domain.Profiles;
using MVP;
using MVP.Observables;
using MVP.TextConverters;
using MVP.TextPrinters;
using MVP.Views;
using Normeno.PriroNia.MonitoringClientRemoting;
using Normeno.PriroNia.MonitoringClientControls.ProviderControls;
using MultilingualSupport;
using View=MVP.Views.View;
using System.Collections;

namespace Normeno.PriroNia.MonitoringClientControls
{
	public class DealerView : View
	{
		private readonly Model<double> balanceAddition;
		/// <summary>
		/// Account aspect of the current dealer model; UpdateAccountPanel reads its Value to decide
		/// the account group's visibility.
		/// </summary>
		private Model<Account> accountAspect;
		/// <summary>
		/// Backing field for DealerAccount; null means the getter will create an empty Account on
		/// next read.
		/// </summary>
		private Account dealerAccount;
		private IContainer components;
		private TableLayoutPanel mainPanel;
		private FlowLayoutPanel basicDataPanel;
		private FlowLayoutPanel namePanel;
		private Label label9;
		private TextInputView nameInput;
		private GroupBox accountPanel;
		private FlowLayoutPanel flowLayoutPanel1;
		private FlowLayoutPanel addAmountPanel;
		private Label label1;
		private TextInputView addAmountInput;
		private FlowLayoutPanel limitPanel;
		private Label label2;
		private TextInputView limitInput;
		private FlowLayoutPanel buttonsPanel;
		private BoolInputView useAccountInput;
		private ComponentFactory.Krypton.Toolkit.KryptonButton submitButton;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.FlowLayoutPanel rewardsProfilePanel;
		private System.Windows.Forms.Label label6;
		private ComboBoxView rewardsInput;
		private System.Windows.Forms.CheckBox ownGateProfileInput;
		private SubjectRequisitiesView bankRequisitiesInput;

	    public DealerView()
		{
		    InitializeComponent();

		    // The tariff plan row appears only when the RewardsProfile description is registered.
		    rewardsProfilePanel.Visible = DescriptionsManager.Default.Descriptions.Contains(DealerAspects.RewardsProfile);

		    // Hidden here as well as in the designer, so this class never shows the useAccount
		    // toggle, though HookupModel still binds it.
		    useAccountInput.Visible = false;
		    // The funding limit is editable only by super administrators.
		    limitPanel.Visible = RemoteServiceProvider.IsSuperAdmin;

		    // Balance and limit use the same converter and printer pair, so both fields parse and
		    // display numbers the same way.
		    addAmountInput.TextConverter = new MVP.TextConverters.DoubleConverter();
            addAmountInput.TextPrinter = new FloatPrinter(2);
		    limitInput.TextConverter = new MVP.TextConverters.DoubleConverter();
            limitInput.TextPrinter = new FloatPrinter(2);
            // The cast assumes every entry in Rewards is a RewardsProfile; any other item type
            // would throw when the combo reads its Id.
            rewardsInput.TextPrinter = new PluggablePrinter<RewardsProfile>(t => t.Name);
		    rewardsInput.ModelIdentySelector = o => ((RewardsProfile) o).Id;
		}

        /// <summary>
        /// Neither event carries arguments; subscribers read the edited dealer from the model
        /// themselves.
        /// </summary>
        public event MVP.Views.Action Submited;
        public event MVP.Views.Action Denied;
	    private void TriggerSubmited()
	    {
	        // Copying the handler to a local keeps a subscriber that unsubscribes after the null
	        // check from causing a null call.
	        MVP.Views.Action handler = Submited;
	        if (handler != null)
	        {
	            handler();
            }
		}

		private void TriggerDenied()
		{
	        MVP.Views.Action handler = Denied;
	        if (handler != null)
	        {
	            handler();
            }
		}
		/// <summary>
		/// Never returns null: a first read with nothing held creates and keeps an empty Account,
		/// and assigning null resets that.
		/// </summary>
		public Account DealerAccount
		{
			get
			{
				if (dealerAccount == null)
				{
					dealerAccount = new Account();
				}
				return dealerAccount;
			}
			set { dealerAccount = value; }
		}

        /// <summary>
        /// Non-generic list handed to the rewards combo as its selectable values.
        /// </summary>
        public IList Rewards { get; set; }

        /// <summary>
        /// Write-only switch for the checkbox's visibility; it does not change the checked state.
        /// </summary>
        public bool ShowGateProfileMode
	    {
	        set { ownGateProfileInput.Visible = value; }
	    }

	    /// <summary>
	    /// Not bound to the dealer model, so callers must copy this flag to and from wherever they
	    /// store it.
	    /// </summary>
	    public bool UseOwnGateProfile
        {
            get { return ownGateProfileInput.Checked; }
            set { ownGateProfileInput.Checked = value; }
        }
        
        /// <summary>
        /// Builds one aspect per Dealer property and assigns it to the matching input, replacing
        /// any bindings from a previous model.
        /// </summary>
        protected override void HookupModel()
		{
			base.HookupModel();

			// Drops the account cached from a previous model, so the getter cannot hand an old
			// dealer's account to this one.
			DealerAccount = null;
			WithModel<Dealer>(m =>
			                 	{
			                 		nameInput.Model = m.Aspect("name", o => o.Name, (o, v) => o.Name = v);
			                 		accountAspect = m.Aspect("account", o => o.Account, (o, v) => o.Account = v);
			                 		addAmountInput.Model = accountAspect.Aspect("addBalance", o => o.Balance, (o, v) => o.Balance = v);
			                 		// Setting true attaches DealerAccount, creating an empty
			                 		// Account if none is held. Setting false detaches it, but
			                 		// DealerAccount keeps its values.
			                 		useAccountInput.Model = m.Aspect("useAccount", o => o.HasAccount(), (o, v) => o.Account = v ? DealerAccount : null);
			                 		// Toggling useAccount refreshes the account group at once
			                 		// instead of waiting for the next UpdateInterface.
			                 		useAccountInput.Model.ValueChanged += UpdateAccountPanel;

			                 		// Must run before the limit binding below. If the dealer has
			                 		// no account, this stays null and the getter creates a fresh
			                 		// Account on first use.
			                 		DealerAccount = accountAspect.Value;
			                 		// Bound to the held Account object rather than through
			                 		// accountAspect. Limit edits therefore land on DealerAccount,
			                 		// which becomes the dealer's account only when useAccount is
			                 		// set true.
			                 		limitInput.Model = Model<Account>.On(DealerAccount).Aspect("limit", o => o.Limit, (o, v) => o.Limit = v);
			                 		// Unlike the other aspects, this one is given only a getter.
			                 		bankRequisitiesInput.Model = m.Aspect("bankRequisities", o => o.BankRequisities);

			                 	    // Rewards is read only here, so callers must assign it before
			                 	    // the model is hooked up.
			                 	    rewardsInput.Values = Rewards;
			                 	    rewardsInput.Model = m.Aspect("reward", o => o.RewardsProfile, (o, v) => o.RewardsProfile = v);
			                 	}
			);
		}

		/// <summary>
		/// Runs the base refresh first, then reapplies the account group's visibility.
		/// </summary>
		public override void UpdateInterface()
		{
			base.UpdateInterface();
			UpdateAccountPanel();
		}

		private void UpdateAccountPanel()
		{
			// accountAspect is assigned only in HookupModel, so this must not run before a model
			// is hooked up.
			accountPanel.Visible = accountAspect.Value != null;
		}

		/// <summary>
		/// Wired to submitButton.Click in InitializeComponent.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			// On invalid input, Submited is not raised and the form stays open.
			if (HasValidValue())
			{
			    TriggerSubmited();
			}
			else
			{
				MultilingualManager.ShowMessage("Не все поля заполнены верно");
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
            TriggerDenied();
		}

		/// <summary>
		/// Passes the bank requisites input's result straight through to the caller.
		/// </summary>
		public bool LoadAvailableFormats()
		{
			return bankRequisitiesInput.LoadAvailableFormats();
		}

		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The three-column table keeps the form centred: the middle column is fixed at 540 pixels
		/// between two 50% columns. The buttons panel flows right to left, so its children appear
		/// from the right as label4, then submit, then cancel. addAmountPanel starts hidden, and
		/// nothing in this class shows it.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.basicDataPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.namePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.nameInput = new MVP.Views.TextInputView();
            this.ownGateProfileInput = new System.Windows.Forms.CheckBox();
            this.useAccountInput = new MVP.Views.BoolInputView();
            this.accountPanel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.addAmountPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.addAmountInput = new MVP.Views.TextInputView();
            this.limitPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.limitInput = new MVP.Views.TextInputView();
            this.rewardsProfilePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.rewardsInput = new MVP.Views.ComboBoxView();
            this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.submitButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label4 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.bankRequisitiesInput = new SubjectRequisitiesView();
            this.mainPanel.SuspendLayout();
            this.basicDataPanel.SuspendLayout();
            this.namePanel.SuspendLayout();
            this.accountPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.addAmountPanel.SuspendLayout();
            this.limitPanel.SuspendLayout();
            this.rewardsProfilePanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.submitButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 3;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 540F));
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.Controls.Add(this.basicDataPanel, 1, 1);
            this.mainPanel.Controls.Add(this.buttonsPanel, 1, 2);
            this.mainPanel.Controls.Add(this.flowLayoutPanel3, 1, 0);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 4;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 635F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.Size = new System.Drawing.Size(577, 690);
            this.mainPanel.TabIndex = 0;
            // 
            // basicDataPanel
            // 
            this.basicDataPanel.AutoScroll = true;
            this.basicDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.basicDataPanel.Controls.Add(this.namePanel);
            this.basicDataPanel.Controls.Add(this.ownGateProfileInput);
            this.basicDataPanel.Controls.Add(this.useAccountInput);
            this.basicDataPanel.Controls.Add(this.accountPanel);
            this.basicDataPanel.Controls.Add(this.bankRequisitiesInput);
            this.basicDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicDataPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.basicDataPanel.Location = new System.Drawing.Point(21, 12);
            this.basicDataPanel.Name = "basicDataPanel";
            this.basicDataPanel.Size = new System.Drawing.Size(534, 629);
            this.basicDataPanel.TabIndex = 1;
            this.basicDataPanel.WrapContents = false;
            // 
            // namePanel
            // 
            this.namePanel.Controls.Add(this.label9);
            this.namePanel.Controls.Add(this.nameInput);
            this.namePanel.Location = new System.Drawing.Point(9, 3);
            this.namePanel.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.namePanel.Name = "namePanel";
            this.namePanel.Size = new System.Drawing.Size(331, 20);
            this.namePanel.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "Имя Агента";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameInput
            // 
            this.nameInput.BackColor = System.Drawing.Color.Transparent;
            this.nameInput.IsPassword = false;
            this.nameInput.IsRequired = true;
            this.nameInput.Location = new System.Drawing.Point(144, 0);
            this.nameInput.Margin = new System.Windows.Forms.Padding(0);
            this.nameInput.Name = "nameInput";
            this.nameInput.Size = new System.Drawing.Size(152, 20);
            this.nameInput.TabIndex = 1;
            // 
            // ownGateProfileInput
            // 
            this.ownGateProfileInput.AutoSize = true;
            this.ownGateProfileInput.Location = new System.Drawing.Point(12, 29);
            this.ownGateProfileInput.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.ownGateProfileInput.Name = "ownGateProfileInput";
            this.ownGateProfileInput.Size = new System.Drawing.Size(169, 17);
            this.ownGateProfileInput.TabIndex = 13;
            this.ownGateProfileInput.Text = "Создать собственный шлюз";
            this.ownGateProfileInput.UseVisualStyleBackColor = true;
            // 
            // useAccountInput
            // 
            this.useAccountInput.BackColor = System.Drawing.Color.White;
            this.useAccountInput.Location = new System.Drawing.Point(12, 52);
            this.useAccountInput.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.useAccountInput.Name = "useAccountInput";
            this.useAccountInput.Size = new System.Drawing.Size(223, 16);
            this.useAccountInput.TabIndex = 12;
            this.useAccountInput.Title = "Использовать счет";
            this.useAccountInput.Visible = false;
            // 
            // accountPanel
            // 
            this.accountPanel.Controls.Add(this.flowLayoutPanel1);
            this.accountPanel.Location = new System.Drawing.Point(3, 71);
            this.accountPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.accountPanel.Name = "accountPanel";
            this.accountPanel.Size = new System.Drawing.Size(342, 101);
            this.accountPanel.TabIndex = 11;
            this.accountPanel.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.addAmountPanel);
            this.flowLayoutPanel1.Controls.Add(this.limitPanel);
            this.flowLayoutPanel1.Controls.Add(this.rewardsProfilePanel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(336, 82);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // addAmountPanel
            // 
            this.addAmountPanel.Controls.Add(this.label1);
            this.addAmountPanel.Controls.Add(this.addAmountInput);
            this.addAmountPanel.Location = new System.Drawing.Point(3, 3);
            this.addAmountPanel.Name = "addAmountPanel";
            this.addAmountPanel.Size = new System.Drawing.Size(325, 20);
            this.addAmountPanel.TabIndex = 11;
            this.addAmountPanel.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Добавить средств";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addAmountInput
            // 
            this.addAmountInput.BackColor = System.Drawing.Color.Transparent;
            this.addAmountInput.IsPassword = false;
            this.addAmountInput.IsRequired = false;
            this.addAmountInput.Location = new System.Drawing.Point(144, 0);
            this.addAmountInput.Margin = new System.Windows.Forms.Padding(0);
            this.addAmountInput.Name = "addAmountInput";
            this.addAmountInput.Size = new System.Drawing.Size(152, 20);
            this.addAmountInput.TabIndex = 1;
            // 
            // limitPanel
            // 
            this.limitPanel.Controls.Add(this.label2);
            this.limitPanel.Controls.Add(this.limitInput);
            this.limitPanel.Location = new System.Drawing.Point(3, 29);
            this.limitPanel.Name = "limitPanel";
            this.limitPanel.Size = new System.Drawing.Size(325, 20);
            this.limitPanel.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Лимит средств";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // limitInput
            // 
            this.limitInput.BackColor = System.Drawing.Color.Transparent;
            this.limitInput.IsPassword = false;
            this.limitInput.IsRequired = false;
            this.limitInput.Location = new System.Drawing.Point(144, 0);
            this.limitInput.Margin = new System.Windows.Forms.Padding(0);
            this.limitInput.Name = "limitInput";
            this.limitInput.Size = new System.Drawing.Size(152, 20);
            this.limitInput.TabIndex = 1;
            // 
            // rewardsProfilePanel
            // 
            this.rewardsProfilePanel.Controls.Add(this.label6);
            this.rewardsProfilePanel.Controls.Add(this.rewardsInput);
            this.rewardsProfilePanel.Location = new System.Drawing.Point(3, 55);
            this.rewardsProfilePanel.Name = "rewardsProfilePanel";
            this.rewardsProfilePanel.Size = new System.Drawing.Size(325, 24);
            this.rewardsProfilePanel.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Тарифный план";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rewardsInput
            // 
            this.rewardsInput.BackColor = System.Drawing.Color.White;
            this.rewardsInput.Location = new System.Drawing.Point(144, 0);
            this.rewardsInput.Margin = new System.Windows.Forms.Padding(0);
            this.rewardsInput.Name = "rewardsInput";
            this.rewardsInput.Size = new System.Drawing.Size(137, 21);
            this.rewardsInput.TabIndex = 1;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.AutoSize = true;
            this.buttonsPanel.Controls.Add(this.label4);
            this.buttonsPanel.Controls.Add(this.submitButton);
            this.buttonsPanel.Controls.Add(this.cancelButton);
            this.buttonsPanel.Controls.Add(this.flowLayoutPanel2);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonsPanel.Location = new System.Drawing.Point(21, 647);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(534, 31);
            this.buttonsPanel.TabIndex = 2;
            // 
            // submitButton
            // 
            this.submitButton.Location = new System.Drawing.Point(282, 3);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(90, 25);
            this.submitButton.TabIndex = 3;
            this.submitButton.Values.Text = "Применить";
            this.submitButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(378, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "* - Обязательное поле";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(180, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(0, 0);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(186, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 25);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Values.Text = "Отменить";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.label5);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(21, 5);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(534, 1);
            this.flowLayoutPanel3.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(3, -22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(338, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "Создание/Редактирование агента Системы";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bankRequisitiesInput
            // 
            this.bankRequisitiesInput.BackColor = System.Drawing.Color.White;
            this.bankRequisitiesInput.Location = new System.Drawing.Point(3, 178);
            this.bankRequisitiesInput.Name = "bankRequisitiesInput";
            this.bankRequisitiesInput.Size = new System.Drawing.Size(523, 433);
            this.bankRequisitiesInput.TabIndex = 14;
            // 
            // DealerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Name = "DealerView";
            this.Size = new System.Drawing.Size(577, 690);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.basicDataPanel.ResumeLayout(false);
            this.basicDataPanel.PerformLayout();
            this.namePanel.ResumeLayout(false);
            this.accountPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.addAmountPanel.ResumeLayout(false);
            this.limitPanel.ResumeLayout(false);
            this.rewardsProfilePanel.ResumeLayout(false);
            this.buttonsPanel.ResumeLayout(false);
            this.buttonsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.submitButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
