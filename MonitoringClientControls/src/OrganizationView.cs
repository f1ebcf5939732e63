/*
 * Builds a fixed WinForms edit panel for one Organization record. InitializeComponent stacks rows
 * top-down in mainPanel, each row pairing a caption label with a TextInputView, under four grey
 * section captions. HookupModel, through WithModel, gives each input an Aspect made of a key
 * string, a getter that supplies the shown value and a setter that writes edits back into the
 * record. The only state shared by the two methods is the input fields: InitializeComponent
 * creates them and the WithModel callback assigns their Model, so the controls must exist before
 * that callback runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MVP.Observables;
using MVP.Views;
using View = MVP.Views.View;

using Domain;

namespace Normeno.PriroNia.MonitoringClientControls
{
    /// <summary>
    /// Edit panel for one Organization, with a caption and one input per field. Which inputs are
    /// required is set by IsRequired in InitializeComponent, not by the bindings below.
    /// </summary>
    public class OrganizationView : View
    {
        public OrganizationView()
        {
            // Every control field is null until this call returns.
            InitializeComponent();
        }

        /// <summary>
        /// Gives each input a getter/setter pair over the Organization. The setter lambda is the
        /// only place an edited value is written back into the record, so an input left out here
        /// shows nothing and saves nothing.
        /// </summary>
        protected override void HookupModel()
        {
            // Runs the base View's own hookup before this class adds its per-input bindings
            // through WithModel.
            base.HookupModel();

            // The inputs only receive models inside this callback. Any new field must be bound
            // here as well as laid out in InitializeComponent.
            WithModel<Organization>(m =>
            {
                nameInput.Model = m
                    .Aspect("name",
                        o => o.Name,
                        (o, v) => o.Name = v);

                fullNameInput.Model = m
                    .Aspect("fullName",
                        o => o.FullName,
                        (o, v) => o.FullName = v);

                legalAddressInput.Model = m
                    .Aspect("legalAddress",
                        o => o.LegalAddress,
                        (o, v) => o.LegalAddress = v);

                actualAddressInput.Model = m
                    .Aspect("actualAddress",
                        o => o.ActualAddress,
                        (o, v) => o.ActualAddress = v);

                // The Ogrn value feeds orgnInput, which sits in ogrnPanel beside the ОГРН caption.
                // Use these names as they stand when searching for the row.
                orgnInput.Model = m
                    .Aspect("orgn",
                        o => o.Ogrn,
                        (o, v) => o.Ogrn = v);

                okpoInput.Model = m
                    .Aspect("okpo",
                        o => o.Okpo,
                        (o, v) => o.Okpo = v);

                // okdedInput is the row captioned ОКВЭД, whose caption field is label4564.
                okdedInput.Model = m
                    .Aspect("okded",
                        o => o.Okded,
                        (o, v) => o.Okded = v);

                // Phone is the one captioned as the agent's phone. AgentPhone, bound below, is the
                // contact person's phone.
                phoneInput.Model = m
                    .Aspect("phone",
                        o => o.Phone,
                        (o, v) => o.Phone = v);

                // Captioned as the agent's fax. It is optional, with IsRequired false.
                faxInput.Model = m
                    .Aspect("fax",
                        o => o.Fax,
                        (o, v) => o.Fax = v);

                // Although it is bound after fax here, its row appears right after the fax row
                // because of the Controls.Add order. It is optional.
                supportPhoneInput.Model = m
                    .Aspect("supportPhone",
                        o => o.SupportPhone,
                        (o, v) => o.SupportPhone = v);
                
                // INN is required. KPP, bound next, is optional.
                innInput.Model = m
                    .Aspect("inn",
                        o => o.Inn,
                        (o, v) => o.Inn = v);

                kppInput.Model = m
                    .Aspect("kpp",
                        o => o.Kpp,
                        (o, v) => o.Kpp = v);

                // This row and the correspondent account row sit under the agent's settlement-bank
                // heading, label22, not under the payment-system heading.
                settlementAccountIdInput.Model = m
                    .Aspect("settlementAccountId",
                        o => o.SettlementAccountId,
                        (o, v) => o.SettlementAccountId = v);

                // SettlementAccountBank is shown under the payment-system heading and captioned as
                // the payment-system bank. The agent's bank name goes to CorrespondentAccountBank
                // instead.
                settlementAccountBankInput.Model = m
                    .Aspect("settlementAccountBank",
                        o => o.SettlementAccountBank,
                        (o, v) => o.SettlementAccountBank = v);

                correspondentAccountIdInput.Model = m
                    .Aspect("correspondentAccountId",
                        o => o.CorrespondentAccountId,
                        (o, v) => o.CorrespondentAccountId = v);

                // Captioned as the agent's bank name, this is the first row under label22. It is
                // optional.
                correspondentAccountBankInput.Model = m
                    .Aspect("correspondentAccountBank",
                        o => o.CorrespondentAccountBank,
                        (o, v) => o.CorrespondentAccountBank = v);

                // The BIK row sits in the top organization section, after KPP, not among the bank
                // rows.
                bikInput.Model = m
                    .Aspect("bik",
                        o => o.Bik,
                        (o, v) => o.Bik = v);

                // Captioned ФИО, this is the contact person's full name, the first row under
                // label21. It is required.
                agentInput.Model = m
                    .Aspect("agent",
                        o => o.Agent,
                        (o, v) => o.Agent = v);

                agentPhoneInput.Model = m
                    .Aspect("agentPhone",
                        o => o.AgentPhone,
                        (o, v) => o.AgentPhone = v);

                // The contact e-mail is required.
                emailInput.Model = m
                    .Aspect("email",
                        o => o.Email,
                        (o, v) => o.Email = v);

                nameInput.Model = m
                    .Aspect("name",
                        o => o.Name,
                        (o, v) => o.Name = v);

                // The key is "contract", but the property is ContractNumber. The row is captioned
                // as the contract number with the payment system and is optional.
                contractInput.Model = m
                    .Aspect("contract",
                        o => o.ContractNumber,
                        (o, v) => o.ContractNumber = v);

                // The payment-system bank phone is required. It sits between the payment-system
                // bank and contract rows.
                bankPhoneInput.Model = m
                    .Aspect("bankPhone",
                        o => o.BankPhone,
                        (o, v) => o.BankPhone = v);
            });

        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null. The null check is what
        /// keeps this from throwing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Control.Dispose also disposes the child controls, so mainPanel and every row inside
            // it are released here even though components stays empty.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// This is never assigned in InitializeComponent, so it remains null unless other code sets
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill and flowing top-down, each row takes 26 pixels of height: a 20-pixel
        /// height plus a 3-pixel margin above and below. Tracing it, label24 is 13 high at y 0, so
        /// namePanel lands at y 16, fullNamePanel at 42 and legalAddressPanel at 68. After bikPanel
        /// at 328, label21 lands at 328+20+3 = 351 and agentPanel at 351+13+3 = 367.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel mainPanel;
        /// <summary>
        /// Each row panel is 325 by 20. Its label is 144 wide at x 0 and its input is 166 wide at x
        /// 144, which fits in 310 pixels.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel namePanel;
        private Label label1;
        /// <summary>
        /// IsRequired is true here. The required inputs are name, full name, legal address, phone,
        /// INN, contact name, contact phone, e-mail, payment-system bank and bank phone.
        /// </summary>
        private TextInputView nameInput;
        private FlowLayoutPanel fullNamePanel;
        private Label label2;
        private TextInputView fullNameInput;
        private FlowLayoutPanel legalAddressPanel;
        private Label label3;
        private TextInputView legalAddressInput;
        private FlowLayoutPanel actualAddressPanel;
        private Label label4;
        private TextInputView actualAddressInput;
        private FlowLayoutPanel ogrnPanel;
        private Label label5;
        private TextInputView orgnInput;
        private FlowLayoutPanel okpoPanel;
        private Label label6;
        private TextInputView okpoInput;
        private FlowLayoutPanel okdedPanel;
        /// <summary>
        /// The caption of the okded row. Its name does not follow the label1 to label25 numbering.
        /// </summary>
        private Label label4564;
        private TextInputView okdedInput;
        private FlowLayoutPanel phonePanel;
        private Label label7;
        private TextInputView phoneInput;
        private FlowLayoutPanel faxPanel;
        private Label label8;
        private TextInputView faxInput;
        private FlowLayoutPanel innPanel;
        private Label label9;
        private TextInputView innInput;
        private FlowLayoutPanel kppPanel;
        private Label label10;
        private TextInputView kppInput;
        private FlowLayoutPanel settlementAccountIdPanel;
        private Label label11;
        private TextInputView settlementAccountIdInput;
        private FlowLayoutPanel settlementAccountBankPanel;
        private Label label12;
        private TextInputView settlementAccountBankInput;
        private FlowLayoutPanel correspondentAccountIdPanel;
        private Label label13;
        private TextInputView correspondentAccountIdInput;
        private FlowLayoutPanel correspondentAccountBankPanel;
        private Label label14;
        private TextInputView correspondentAccountBankInput;
        private FlowLayoutPanel bikPanel;
        private Label label15;
        private TextInputView bikInput;
        private FlowLayoutPanel agentPanel;
        private Label label16;
        private TextInputView agentInput;
        private FlowLayoutPanel agentPhonePanel;
        private Label label17;
        private TextInputView agentPhoneInput;
        private FlowLayoutPanel emailPanel;
        private Label label18;
        private TextInputView emailInput;
        private FlowLayoutPanel contractPanel;
        private Label label19;
        private TextInputView contractInput;
        private FlowLayoutPanel bankPhonePanel;
        private Label label20;
        private TextInputView bankPhoneInput;
        /// <summary>
        /// Labels 21 to 24 are the grey section captions, not field labels.
        /// </summary>
        private Label label21;
        /// <summary>
        /// Heads the agent's settlement-bank rows: bank name, settlement account and correspondent
        /// account.
        /// </summary>
        private Label label22;
        /// <summary>
        /// Heads the payment-system rows: bank, bank phone and contract number.
        /// </summary>
        private Label label23;
        /// <summary>
        /// Heads the top organization section and is the first control added to mainPanel, at y 0.
        /// </summary>
        private Label label24;
        /// <summary>
        /// This is declared last, but it appears right after the fax row. mainPanel flows top-down
        /// in the order controls are added, not in declaration order. The layout follows the
        /// Controls.Add sequence, so moving a row means changing its Add call.
        /// </summary>
        private FlowLayoutPanel supportPhonePanel;
        /// <summary>
        /// The caption of the technical-support phone row.
        /// </summary>
        private Label label25;
        /// <summary>
        /// Optional, with IsRequired false. Its Model comes from the "supportPhone" aspect in
        /// HookupModel.
        /// </summary>
        private TextInputView supportPhoneInput;


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.namePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nameInput = new TextInputView();
            this.fullNamePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.fullNameInput = new TextInputView();
            this.legalAddressPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.legalAddressInput = new TextInputView();
            this.actualAddressPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.actualAddressInput = new TextInputView();
            this.phonePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.phoneInput = new TextInputView();
            this.faxPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.faxInput = new TextInputView();
            this.ogrnPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.orgnInput = new TextInputView();
            this.okpoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.okpoInput = new TextInputView();
            this.okdedPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label4564 = new System.Windows.Forms.Label();
            this.okdedInput = new TextInputView();
            this.innPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.innInput = new TextInputView();
            this.kppPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.kppInput = new TextInputView();
            this.bikPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.bikInput = new TextInputView();
            this.label21 = new System.Windows.Forms.Label();
            this.agentPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.agentInput = new TextInputView();
            this.agentPhonePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.agentPhoneInput = new TextInputView();
            this.emailPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.emailInput = new TextInputView();
            this.label22 = new System.Windows.Forms.Label();
            this.correspondentAccountBankPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.correspondentAccountBankInput = new TextInputView();
            this.settlementAccountIdPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.settlementAccountIdInput = new TextInputView();
            this.correspondentAccountIdPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.correspondentAccountIdInput = new TextInputView();
            this.label23 = new System.Windows.Forms.Label();
            this.settlementAccountBankPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.settlementAccountBankInput = new TextInputView();
            this.bankPhonePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.bankPhoneInput = new TextInputView();
            this.contractPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.contractInput = new TextInputView();
            this.supportPhonePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label25 = new System.Windows.Forms.Label();
            this.supportPhoneInput = new TextInputView();
            this.mainPanel.SuspendLayout();
            this.namePanel.SuspendLayout();
            this.fullNamePanel.SuspendLayout();
            this.legalAddressPanel.SuspendLayout();
            this.actualAddressPanel.SuspendLayout();
            this.phonePanel.SuspendLayout();
            this.faxPanel.SuspendLayout();
            this.ogrnPanel.SuspendLayout();
            this.okpoPanel.SuspendLayout();
            this.okdedPanel.SuspendLayout();
            this.innPanel.SuspendLayout();
            this.kppPanel.SuspendLayout();
            this.bikPanel.SuspendLayout();
            this.agentPanel.SuspendLayout();
            this.agentPhonePanel.SuspendLayout();
            this.emailPanel.SuspendLayout();
            this.correspondentAccountBankPanel.SuspendLayout();
            this.settlementAccountIdPanel.SuspendLayout();
            this.correspondentAccountIdPanel.SuspendLayout();
            this.settlementAccountBankPanel.SuspendLayout();
            this.bankPhonePanel.SuspendLayout();
            this.contractPanel.SuspendLayout();
            this.supportPhonePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.label24);
            this.mainPanel.Controls.Add(this.namePanel);
            this.mainPanel.Controls.Add(this.fullNamePanel);
            this.mainPanel.Controls.Add(this.legalAddressPanel);
            this.mainPanel.Controls.Add(this.actualAddressPanel);
            this.mainPanel.Controls.Add(this.phonePanel);
            this.mainPanel.Controls.Add(this.faxPanel);
            this.mainPanel.Controls.Add(this.supportPhonePanel);
            this.mainPanel.Controls.Add(this.ogrnPanel);
            this.mainPanel.Controls.Add(this.okpoPanel);
            this.mainPanel.Controls.Add(this.okdedPanel);
            this.mainPanel.Controls.Add(this.innPanel);
            this.mainPanel.Controls.Add(this.kppPanel);
            this.mainPanel.Controls.Add(this.bikPanel);
            this.mainPanel.Controls.Add(this.label21);
            this.mainPanel.Controls.Add(this.agentPanel);
            this.mainPanel.Controls.Add(this.agentPhonePanel);
            this.mainPanel.Controls.Add(this.emailPanel);
            this.mainPanel.Controls.Add(this.label22);
            this.mainPanel.Controls.Add(this.correspondentAccountBankPanel);
            this.mainPanel.Controls.Add(this.settlementAccountIdPanel);
            this.mainPanel.Controls.Add(this.correspondentAccountIdPanel);
            this.mainPanel.Controls.Add(this.label23);
            this.mainPanel.Controls.Add(this.settlementAccountBankPanel);
            this.mainPanel.Controls.Add(this.bankPhonePanel);
            this.mainPanel.Controls.Add(this.contractPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(342, 668);
            this.mainPanel.TabIndex = 0;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label24.Location = new System.Drawing.Point(3, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(74, 13);
            this.label24.TabIndex = 24;
            this.label24.Text = "Организация";
            // 
            // namePanel
            // 
            this.namePanel.Controls.Add(this.label1);
            this.namePanel.Controls.Add(this.nameInput);
            this.namePanel.Location = new System.Drawing.Point(3, 16);
            this.namePanel.Name = "namePanel";
            this.namePanel.Size = new System.Drawing.Size(325, 20);
            this.namePanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Краткое название";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameInput
            // 
            this.nameInput.BackColor = System.Drawing.Color.Transparent;
            this.nameInput.IsPassword = false;
            this.nameInput.IsRequired = true;
            this.nameInput.Location = new System.Drawing.Point(144, 0);
            this.nameInput.Margin = new System.Windows.Forms.Padding(0);
            this.nameInput.Name = "nameInput";
            this.nameInput.Size = new System.Drawing.Size(166, 20);
            this.nameInput.TabIndex = 1;
            // 
            // fullNamePanel
            // 
            this.fullNamePanel.Controls.Add(this.label2);
            this.fullNamePanel.Controls.Add(this.fullNameInput);
            this.fullNamePanel.Location = new System.Drawing.Point(3, 42);
            this.fullNamePanel.Name = "fullNamePanel";
            this.fullNamePanel.Size = new System.Drawing.Size(325, 20);
            this.fullNamePanel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Полное название";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fullNameInput
            // 
            this.fullNameInput.BackColor = System.Drawing.Color.Transparent;
            this.fullNameInput.IsPassword = false;
            this.fullNameInput.IsRequired = true;
            this.fullNameInput.Location = new System.Drawing.Point(144, 0);
            this.fullNameInput.Margin = new System.Windows.Forms.Padding(0);
            this.fullNameInput.Name = "fullNameInput";
            this.fullNameInput.Size = new System.Drawing.Size(166, 20);
            this.fullNameInput.TabIndex = 1;
            // 
            // legalAddressPanel
            // 
            this.legalAddressPanel.Controls.Add(this.label3);
            this.legalAddressPanel.Controls.Add(this.legalAddressInput);
            this.legalAddressPanel.Location = new System.Drawing.Point(3, 68);
            this.legalAddressPanel.Name = "legalAddressPanel";
            this.legalAddressPanel.Size = new System.Drawing.Size(325, 20);
            this.legalAddressPanel.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Юридический адрес";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // legalAddressInput
            // 
            this.legalAddressInput.BackColor = System.Drawing.Color.Transparent;
            this.legalAddressInput.IsPassword = false;
            this.legalAddressInput.IsRequired = true;
            this.legalAddressInput.Location = new System.Drawing.Point(144, 0);
            this.legalAddressInput.Margin = new System.Windows.Forms.Padding(0);
            this.legalAddressInput.Name = "legalAddressInput";
            this.legalAddressInput.Size = new System.Drawing.Size(166, 20);
            this.legalAddressInput.TabIndex = 1;
            // 
            // actualAddressPanel
            // 
            this.actualAddressPanel.Controls.Add(this.label4);
            this.actualAddressPanel.Controls.Add(this.actualAddressInput);
            this.actualAddressPanel.Location = new System.Drawing.Point(3, 94);
            this.actualAddressPanel.Name = "actualAddressPanel";
            this.actualAddressPanel.Size = new System.Drawing.Size(325, 20);
            this.actualAddressPanel.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "Фактический адрес";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // actualAddressInput
            // 
            this.actualAddressInput.BackColor = System.Drawing.Color.Transparent;
            this.actualAddressInput.IsPassword = false;
            this.actualAddressInput.IsRequired = false;
            this.actualAddressInput.Location = new System.Drawing.Point(144, 0);
            this.actualAddressInput.Margin = new System.Windows.Forms.Padding(0);
            this.actualAddressInput.Name = "actualAddressInput";
            this.actualAddressInput.Size = new System.Drawing.Size(166, 20);
            this.actualAddressInput.TabIndex = 1;
            // 
            // phonePanel
            // 
            this.phonePanel.Controls.Add(this.label7);
            this.phonePanel.Controls.Add(this.phoneInput);
            this.phonePanel.Location = new System.Drawing.Point(3, 120);
            this.phonePanel.Name = "phonePanel";
            this.phonePanel.Size = new System.Drawing.Size(325, 20);
            this.phonePanel.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "Телефон Агента";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // phoneInput
            // 
            this.phoneInput.BackColor = System.Drawing.Color.Transparent;
            this.phoneInput.IsPassword = false;
            this.phoneInput.IsRequired = true;
            this.phoneInput.Location = new System.Drawing.Point(144, 0);
            this.phoneInput.Margin = new System.Windows.Forms.Padding(0);
            this.phoneInput.Name = "phoneInput";
            this.phoneInput.Size = new System.Drawing.Size(166, 20);
            this.phoneInput.TabIndex = 1;
            // 
            // faxPanel
            // 
            this.faxPanel.Controls.Add(this.label8);
            this.faxPanel.Controls.Add(this.faxInput);
            this.faxPanel.Location = new System.Drawing.Point(3, 146);
            this.faxPanel.Name = "faxPanel";
            this.faxPanel.Size = new System.Drawing.Size(325, 20);
            this.faxPanel.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "Факс Агента";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // faxInput
            // 
            this.faxInput.BackColor = System.Drawing.Color.Transparent;
            this.faxInput.IsPassword = false;
            this.faxInput.IsRequired = false;
            this.faxInput.Location = new System.Drawing.Point(144, 0);
            this.faxInput.Margin = new System.Windows.Forms.Padding(0);
            this.faxInput.Name = "faxInput";
            this.faxInput.Size = new System.Drawing.Size(166, 20);
            this.faxInput.TabIndex = 1;
            // 
            // ogrnPanel
            // 
            this.ogrnPanel.Controls.Add(this.label5);
            this.ogrnPanel.Controls.Add(this.orgnInput);
            this.ogrnPanel.Location = new System.Drawing.Point(3, 198);
            this.ogrnPanel.Name = "ogrnPanel";
            this.ogrnPanel.Size = new System.Drawing.Size(325, 20);
            this.ogrnPanel.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "ОГРН";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // orgnInput
            // 
            this.orgnInput.BackColor = System.Drawing.Color.Transparent;
            this.orgnInput.IsPassword = false;
            this.orgnInput.IsRequired = false;
            this.orgnInput.Location = new System.Drawing.Point(144, 0);
            this.orgnInput.Margin = new System.Windows.Forms.Padding(0);
            this.orgnInput.Name = "orgnInput";
            this.orgnInput.Size = new System.Drawing.Size(166, 20);
            this.orgnInput.TabIndex = 1;
            // 
            // okpoPanel
            // 
            this.okpoPanel.Controls.Add(this.label6);
            this.okpoPanel.Controls.Add(this.okpoInput);
            this.okpoPanel.Location = new System.Drawing.Point(3, 224);
            this.okpoPanel.Name = "okpoPanel";
            this.okpoPanel.Size = new System.Drawing.Size(325, 20);
            this.okpoPanel.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "ОКПО";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // okpoInput
            // 
            this.okpoInput.BackColor = System.Drawing.Color.Transparent;
            this.okpoInput.IsPassword = false;
            this.okpoInput.IsRequired = false;
            this.okpoInput.Location = new System.Drawing.Point(144, 0);
            this.okpoInput.Margin = new System.Windows.Forms.Padding(0);
            this.okpoInput.Name = "okpoInput";
            this.okpoInput.Size = new System.Drawing.Size(166, 20);
            this.okpoInput.TabIndex = 1;
            // 
            // okdedPanel
            // 
            this.okdedPanel.Controls.Add(this.label4564);
            this.okdedPanel.Controls.Add(this.okdedInput);
            this.okdedPanel.Location = new System.Drawing.Point(3, 250);
            this.okdedPanel.Name = "okdedPanel";
            this.okdedPanel.Size = new System.Drawing.Size(325, 20);
            this.okdedPanel.TabIndex = 6;
            // 
            // label4564
            // 
            this.label4564.Location = new System.Drawing.Point(0, 0);
            this.label4564.Margin = new System.Windows.Forms.Padding(0);
            this.label4564.Name = "label4564";
            this.label4564.Size = new System.Drawing.Size(144, 20);
            this.label4564.TabIndex = 0;
            this.label4564.Text = "ОКВЭД";
            this.label4564.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // okdedInput
            // 
            this.okdedInput.BackColor = System.Drawing.Color.Transparent;
            this.okdedInput.IsPassword = false;
            this.okdedInput.IsRequired = false;
            this.okdedInput.Location = new System.Drawing.Point(144, 0);
            this.okdedInput.Margin = new System.Windows.Forms.Padding(0);
            this.okdedInput.Name = "okdedInput";
            this.okdedInput.Size = new System.Drawing.Size(166, 20);
            this.okdedInput.TabIndex = 1;
            // 
            // innPanel
            // 
            this.innPanel.Controls.Add(this.label9);
            this.innPanel.Controls.Add(this.innInput);
            this.innPanel.Location = new System.Drawing.Point(3, 276);
            this.innPanel.Name = "innPanel";
            this.innPanel.Size = new System.Drawing.Size(325, 20);
            this.innPanel.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "ИНН";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // innInput
            // 
            this.innInput.BackColor = System.Drawing.Color.Transparent;
            this.innInput.IsPassword = false;
            this.innInput.IsRequired = true;
            this.innInput.Location = new System.Drawing.Point(144, 0);
            this.innInput.Margin = new System.Windows.Forms.Padding(0);
            this.innInput.Name = "innInput";
            this.innInput.Size = new System.Drawing.Size(166, 20);
            this.innInput.TabIndex = 1;
            // 
            // kppPanel
            // 
            this.kppPanel.Controls.Add(this.label10);
            this.kppPanel.Controls.Add(this.kppInput);
            this.kppPanel.Location = new System.Drawing.Point(3, 302);
            this.kppPanel.Name = "kppPanel";
            this.kppPanel.Size = new System.Drawing.Size(325, 20);
            this.kppPanel.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 20);
            this.label10.TabIndex = 0;
            this.label10.Text = "КПП";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kppInput
            // 
            this.kppInput.BackColor = System.Drawing.Color.Transparent;
            this.kppInput.IsPassword = false;
            this.kppInput.IsRequired = false;
            this.kppInput.Location = new System.Drawing.Point(144, 0);
            this.kppInput.Margin = new System.Windows.Forms.Padding(0);
            this.kppInput.Name = "kppInput";
            this.kppInput.Size = new System.Drawing.Size(166, 20);
            this.kppInput.TabIndex = 1;
            // 
            // bikPanel
            // 
            this.bikPanel.Controls.Add(this.label15);
            this.bikPanel.Controls.Add(this.bikInput);
            this.bikPanel.Location = new System.Drawing.Point(3, 328);
            this.bikPanel.Name = "bikPanel";
            this.bikPanel.Size = new System.Drawing.Size(325, 20);
            this.bikPanel.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(144, 20);
            this.label15.TabIndex = 0;
            this.label15.Text = "БИК";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bikInput
            // 
            this.bikInput.BackColor = System.Drawing.Color.Transparent;
            this.bikInput.IsPassword = false;
            this.bikInput.IsRequired = false;
            this.bikInput.Location = new System.Drawing.Point(144, 0);
            this.bikInput.Margin = new System.Windows.Forms.Padding(0);
            this.bikInput.Name = "bikInput";
            this.bikInput.Size = new System.Drawing.Size(166, 20);
            this.bikInput.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label21.Location = new System.Drawing.Point(3, 351);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(131, 13);
            this.label21.TabIndex = 21;
            this.label21.Text = "Контактное лицо Агента";
            // 
            // agentPanel
            // 
            this.agentPanel.Controls.Add(this.label16);
            this.agentPanel.Controls.Add(this.agentInput);
            this.agentPanel.Location = new System.Drawing.Point(3, 367);
            this.agentPanel.Name = "agentPanel";
            this.agentPanel.Size = new System.Drawing.Size(325, 20);
            this.agentPanel.TabIndex = 16;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(144, 20);
            this.label16.TabIndex = 0;
            this.label16.Text = "ФИО";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // agentInput
            // 
            this.agentInput.BackColor = System.Drawing.Color.Transparent;
            this.agentInput.IsPassword = false;
            this.agentInput.IsRequired = true;
            this.agentInput.Location = new System.Drawing.Point(144, 0);
            this.agentInput.Margin = new System.Windows.Forms.Padding(0);
            this.agentInput.Name = "agentInput";
            this.agentInput.Size = new System.Drawing.Size(166, 20);
            this.agentInput.TabIndex = 1;
            // 
            // agentPhonePanel
            // 
            this.agentPhonePanel.Controls.Add(this.label17);
            this.agentPhonePanel.Controls.Add(this.agentPhoneInput);
            this.agentPhonePanel.Location = new System.Drawing.Point(3, 393);
            this.agentPhonePanel.Name = "agentPhonePanel";
            this.agentPhonePanel.Size = new System.Drawing.Size(325, 20);
            this.agentPhonePanel.TabIndex = 17;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(144, 20);
            this.label17.TabIndex = 0;
            this.label17.Text = "Тел. контактного лица";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // agentPhoneInput
            // 
            this.agentPhoneInput.BackColor = System.Drawing.Color.Transparent;
            this.agentPhoneInput.IsPassword = false;
            this.agentPhoneInput.IsRequired = true;
            this.agentPhoneInput.Location = new System.Drawing.Point(144, 0);
            this.agentPhoneInput.Margin = new System.Windows.Forms.Padding(0);
            this.agentPhoneInput.Name = "agentPhoneInput";
            this.agentPhoneInput.Size = new System.Drawing.Size(166, 20);
            this.agentPhoneInput.TabIndex = 1;
            // 
            // emailPanel
            // 
            this.emailPanel.Controls.Add(this.label18);
            this.emailPanel.Controls.Add(this.emailInput);
            this.emailPanel.Location = new System.Drawing.Point(3, 419);
            this.emailPanel.Name = "emailPanel";
            this.emailPanel.Size = new System.Drawing.Size(325, 20);
            this.emailPanel.TabIndex = 18;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(144, 20);
            this.label18.TabIndex = 0;
            this.label18.Text = "Контактный email";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // emailInput
            // 
            this.emailInput.BackColor = System.Drawing.Color.Transparent;
            this.emailInput.IsPassword = false;
            this.emailInput.IsRequired = true;
            this.emailInput.Location = new System.Drawing.Point(144, 0);
            this.emailInput.Margin = new System.Windows.Forms.Padding(0);
            this.emailInput.Name = "emailInput";
            this.emailInput.Size = new System.Drawing.Size(166, 20);
            this.emailInput.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label22.Location = new System.Drawing.Point(3, 442);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(127, 13);
            this.label22.TabIndex = 22;
            this.label22.Text = "Расчетный банк Агента";
            // 
            // correspondentAccountBankPanel
            // 
            this.correspondentAccountBankPanel.Controls.Add(this.label14);
            this.correspondentAccountBankPanel.Controls.Add(this.correspondentAccountBankInput);
            this.correspondentAccountBankPanel.Location = new System.Drawing.Point(3, 458);
            this.correspondentAccountBankPanel.Name = "correspondentAccountBankPanel";
            this.correspondentAccountBankPanel.Size = new System.Drawing.Size(325, 20);
            this.correspondentAccountBankPanel.TabIndex = 14;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 20);
            this.label14.TabIndex = 0;
            this.label14.Text = "Название банка Агента";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // correspondentAccountBankInput
            // 
            this.correspondentAccountBankInput.BackColor = System.Drawing.Color.Transparent;
            this.correspondentAccountBankInput.IsPassword = false;
            this.correspondentAccountBankInput.IsRequired = false;
            this.correspondentAccountBankInput.Location = new System.Drawing.Point(144, 0);
            this.correspondentAccountBankInput.Margin = new System.Windows.Forms.Padding(0);
            this.correspondentAccountBankInput.Name = "correspondentAccountBankInput";
            this.correspondentAccountBankInput.Size = new System.Drawing.Size(166, 20);
            this.correspondentAccountBankInput.TabIndex = 1;
            // 
            // settlementAccountIdPanel
            // 
            this.settlementAccountIdPanel.Controls.Add(this.label11);
            this.settlementAccountIdPanel.Controls.Add(this.settlementAccountIdInput);
            this.settlementAccountIdPanel.Location = new System.Drawing.Point(3, 484);
            this.settlementAccountIdPanel.Name = "settlementAccountIdPanel";
            this.settlementAccountIdPanel.Size = new System.Drawing.Size(325, 20);
            this.settlementAccountIdPanel.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(144, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "Расчетный счет";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // settlementAccountIdInput
            // 
            this.settlementAccountIdInput.BackColor = System.Drawing.Color.Transparent;
            this.settlementAccountIdInput.IsPassword = false;
            this.settlementAccountIdInput.IsRequired = false;
            this.settlementAccountIdInput.Location = new System.Drawing.Point(144, 0);
            this.settlementAccountIdInput.Margin = new System.Windows.Forms.Padding(0);
            this.settlementAccountIdInput.Name = "settlementAccountIdInput";
            this.settlementAccountIdInput.Size = new System.Drawing.Size(166, 20);
            this.settlementAccountIdInput.TabIndex = 1;
            // 
            // correspondentAccountIdPanel
            // 
            this.correspondentAccountIdPanel.Controls.Add(this.label13);
            this.correspondentAccountIdPanel.Controls.Add(this.correspondentAccountIdInput);
            this.correspondentAccountIdPanel.Location = new System.Drawing.Point(3, 510);
            this.correspondentAccountIdPanel.Name = "correspondentAccountIdPanel";
            this.correspondentAccountIdPanel.Size = new System.Drawing.Size(325, 20);
            this.correspondentAccountIdPanel.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(144, 20);
            this.label13.TabIndex = 0;
            this.label13.Text = "Корреспондентский счет";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // correspondentAccountIdInput
            // 
            this.correspondentAccountIdInput.BackColor = System.Drawing.Color.Transparent;
            this.correspondentAccountIdInput.IsPassword = false;
            this.correspondentAccountIdInput.IsRequired = false;
            this.correspondentAccountIdInput.Location = new System.Drawing.Point(144, 0);
            this.correspondentAccountIdInput.Margin = new System.Windows.Forms.Padding(0);
            this.correspondentAccountIdInput.Name = "correspondentAccountIdInput";
            this.correspondentAccountIdInput.Size = new System.Drawing.Size(166, 20);
            this.correspondentAccountIdInput.TabIndex = 1;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label23.Location = new System.Drawing.Point(3, 533);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(100, 13);
            this.label23.TabIndex = 23;
            this.label23.Text = "Информация о ПС";
            // 
            // settlementAccountBankPanel
            // 
            this.settlementAccountBankPanel.Controls.Add(this.label12);
            this.settlementAccountBankPanel.Controls.Add(this.settlementAccountBankInput);
            this.settlementAccountBankPanel.Location = new System.Drawing.Point(3, 549);
            this.settlementAccountBankPanel.Name = "settlementAccountBankPanel";
            this.settlementAccountBankPanel.Size = new System.Drawing.Size(325, 20);
            this.settlementAccountBankPanel.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(144, 20);
            this.label12.TabIndex = 0;
            this.label12.Text = "Банк платежной системы";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // settlementAccountBankInput
            // 
            this.settlementAccountBankInput.BackColor = System.Drawing.Color.Transparent;
            this.settlementAccountBankInput.IsPassword = false;
            this.settlementAccountBankInput.IsRequired = true;
            this.settlementAccountBankInput.Location = new System.Drawing.Point(144, 0);
            this.settlementAccountBankInput.Margin = new System.Windows.Forms.Padding(0);
            this.settlementAccountBankInput.Name = "settlementAccountBankInput";
            this.settlementAccountBankInput.Size = new System.Drawing.Size(166, 20);
            this.settlementAccountBankInput.TabIndex = 1;
            // 
            // bankPhonePanel
            // 
            this.bankPhonePanel.Controls.Add(this.label20);
            this.bankPhonePanel.Controls.Add(this.bankPhoneInput);
            this.bankPhonePanel.Location = new System.Drawing.Point(3, 575);
            this.bankPhonePanel.Name = "bankPhonePanel";
            this.bankPhonePanel.Size = new System.Drawing.Size(325, 20);
            this.bankPhonePanel.TabIndex = 20;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(144, 20);
            this.label20.TabIndex = 0;
            this.label20.Text = "Телефон банка ПС";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bankPhoneInput
            // 
            this.bankPhoneInput.BackColor = System.Drawing.Color.Transparent;
            this.bankPhoneInput.IsPassword = false;
            this.bankPhoneInput.IsRequired = true;
            this.bankPhoneInput.Location = new System.Drawing.Point(144, 0);
            this.bankPhoneInput.Margin = new System.Windows.Forms.Padding(0);
            this.bankPhoneInput.Name = "bankPhoneInput";
            this.bankPhoneInput.Size = new System.Drawing.Size(166, 20);
            this.bankPhoneInput.TabIndex = 1;
            // 
            // contractPanel
            // 
            this.contractPanel.Controls.Add(this.label19);
            this.contractPanel.Controls.Add(this.contractInput);
            this.contractPanel.Location = new System.Drawing.Point(3, 601);
            this.contractPanel.Name = "contractPanel";
            this.contractPanel.Size = new System.Drawing.Size(325, 20);
            this.contractPanel.TabIndex = 19;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(144, 20);
            this.label19.TabIndex = 0;
            this.label19.Text = "Номер договора с ПС";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contractInput
            // 
            this.contractInput.BackColor = System.Drawing.Color.Transparent;
            this.contractInput.IsPassword = false;
            this.contractInput.IsRequired = false;
            this.contractInput.Location = new System.Drawing.Point(144, 0);
            this.contractInput.Margin = new System.Windows.Forms.Padding(0);
            this.contractInput.Name = "contractInput";
            this.contractInput.Size = new System.Drawing.Size(166, 20);
            this.contractInput.TabIndex = 1;
            // 
            // supportPhonePanel
            // 
            this.supportPhonePanel.Controls.Add(this.label25);
            this.supportPhonePanel.Controls.Add(this.supportPhoneInput);
            this.supportPhonePanel.Location = new System.Drawing.Point(3, 172);
            this.supportPhonePanel.Name = "supportPhonePanel";
            this.supportPhonePanel.Size = new System.Drawing.Size(325, 20);
            this.supportPhonePanel.TabIndex = 25;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Margin = new System.Windows.Forms.Padding(0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 20);
            this.label25.TabIndex = 0;
            this.label25.Text = "Телефон тех. поддержки";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // supportPhoneInput
            // 
            this.supportPhoneInput.BackColor = System.Drawing.Color.Transparent;
            this.supportPhoneInput.IsPassword = false;
            this.supportPhoneInput.IsRequired = false;
            this.supportPhoneInput.Location = new System.Drawing.Point(144, 0);
            this.supportPhoneInput.Margin = new System.Windows.Forms.Padding(0);
            this.supportPhoneInput.Name = "supportPhoneInput";
            this.supportPhoneInput.Size = new System.Drawing.Size(166, 20);
            this.supportPhoneInput.TabIndex = 1;
            // 
            // OrganizationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Name = "OrganizationView";
            this.Size = new System.Drawing.Size(342, 668);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.namePanel.ResumeLayout(false);
            this.fullNamePanel.ResumeLayout(false);
            this.legalAddressPanel.ResumeLayout(false);
            this.actualAddressPanel.ResumeLayout(false);
            this.phonePanel.ResumeLayout(false);
            this.faxPanel.ResumeLayout(false);
            this.ogrnPanel.ResumeLayout(false);
            this.okpoPanel.ResumeLayout(false);
            this.okdedPanel.ResumeLayout(false);
            this.innPanel.ResumeLayout(false);
            this.kppPanel.ResumeLayout(false);
            this.bikPanel.ResumeLayout(false);
            this.agentPanel.ResumeLayout(false);
            this.agentPhonePanel.ResumeLayout(false);
            this.emailPanel.ResumeLayout(false);
            this.correspondentAccountBankPanel.ResumeLayout(false);
            this.settlementAccountIdPanel.ResumeLayout(false);
            this.correspondentAccountIdPanel.ResumeLayout(false);
            this.settlementAccountBankPanel.ResumeLayout(false);
            this.bankPhonePanel.ResumeLayout(false);
            this.contractPanel.ResumeLayout(false);
            this.supportPhonePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
