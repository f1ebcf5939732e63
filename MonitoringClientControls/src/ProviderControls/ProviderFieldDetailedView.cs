/*
 * A WinForms editor for one ProviderField: the constructor builds the designer layout, sets up the
 * type combo box and the factory that picks an options view for the chosen type, then registers
 * the control with the multilingual manager. HookupModel then binds each input to a named aspect
 * of the bound field. The bar-code checkbox is backed by a derived aspect that tests BarCode for
 * null, and UpdateBarCodeView shows or hides the format panel to match it. The two aspect fields
 * are filled only in HookupModel and are then read by the checkbox setter and by
 * UpdateBarCodeView. The combo box offers only the types given through FieldTypes.
 */
using System;
using System.Windows.Forms;
using BusinessLogic;
using Domain.Providers;
using Domain.Providers.FieldTypes;
using Normeno.PriroNia.MonitoringClientControls.ProviderControls;
using MultilingualSupport;
using MVP.Observables;
using MVP.TextPrinters;
using MVP.Views;
using View = MVP.Views.View;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
    /// <summary>
    /// Editor for one ProviderField. Each input is bound to a named aspect of the field when the
    /// model is hooked up.
    /// </summary>
    public class ProviderFieldDetailedView : View
    {
        /// <summary>
        /// Holds the derived bar-code flag; it stays null until HookupModel runs, and
        /// UpdateBarCodeView reads it.
        /// </summary>
        private ModelAspect<ProviderField, bool> useBarCodeAspect;
        /// <summary>
        /// Holds the BarCode aspect, shared by barCodeFormatView and by the useBarCode setter that
        /// replaces its value.
        /// </summary>
        private ModelAspect<ProviderField, BarCodeFormat> barCodeAspect;
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainPanel;
        private FlowLayoutPanel paramsPanel;
        private FlowLayoutPanel namePanel;
        private Label label2;
        private TextInputView nameInput;
        private FlowLayoutPanel typeSelectionPanel;
        private Label label3;
        private ComboBoxView typeInput;
        private BoolInputView searchUsageInput;
        private Label label4;
        private RichTextInputView commentInput;
        private SimpleModelPreview typePreview;
        private GroupBox extraParamsPanel;
        private BoolInputView readOnlyInput;
        private BoolInputView hiddenInput;
        private BoolInputView infoOnlyInput;
        private BoolInputView allowReeditInput;
        private BoolInputView shouldCryptInput;
        private BoolInputView needAmountInput;
        private FlowLayoutPanel chequeMaskPanel;
        private Label label5;
        private TextInputView chequeMaskInput;
        private BoolInputView secreteInput;
        private BoolInputView useBarCodeInput;
        private GroupBox barCodePanel;
        private BarCodeFormatView barCodeFormatView;
        private BoolInputView useAsNameInput;
        private BoolInputView requiredInput;

        /// <summary>Инициализирует новый экземпляр класса <see cref="ProviderFieldDetailedView"/>.</summary>
        public ProviderFieldDetailedView()
        {
            // Must come first, because the lines below use typeInput and typePreview, which are
            // null until this call creates them.
            InitializeComponent();
            // Combo items are matched by their runtime class rather than by instance.
            typeInput.ModelIdentySelector = t => t.GetType();
            // Each type's DisplayName goes through Translator.Get, so the combo box shows the
            // translated text and not the raw value.
            typeInput.TextPrinter = new PluggablePrinter<FieldType>(t => Translator.Get(t.DisplayName));
            // Picks the options editor for the selected type. The is checks also match subclasses,
            // so a type that derives from one listed earlier gets that earlier view. Any other
            // type, or no type at all, gets an empty View.
            typePreview.ModelViewFactory = aModel =>
            {
                if (aModel.ValueObject is ListFieldType)
                    return new ListFieldTypeView();
                if (aModel.ValueObject is IntFieldType)
                    return new IntFieldTypeView();
                if (aModel.ValueObject is FloatFieldType)
                    return new FloatFieldTypeView();
                if (aModel.ValueObject is AmountFieldType)
                    return new AmountFieldTypeView();
                if (aModel.ValueObject is MaskedFieldType)
                    return new MaskedFieldTypeView();
                return new View();
            };
            // Runs last so that every control made by InitializeComponent already exists when the
            // view is registered.
            MultilingualManager.Current.Hook(this);
        }

        /// <summary>Получает или устанавливает массив возможных типов полей провайдера.</summary>
        /// <value>Массив типов полей провайдера.</value>
        public System.Collections.IList FieldTypes
        {
            // Stored only as the combo box's Values; the view keeps no list of its own.
            get { return typeInput.Values; }
            set { typeInput.Values = value; }
        }

        protected override void HookupModel()
        {
            base.HookupModel();
            // All bindings are made inside this callback, where f is the bound ProviderField; each
            // Aspect call pairs a name with a getter and a setter on f.
            WithModel<ProviderField>(f =>
            {
                #region Bind inputs to properties
                // Every input's Model is assigned again on each hookup, so binding another field
                // points all inputs at that field's aspects.
                nameInput.Model = f.Aspect("name", o => o.Name, (o, v) => o.Name = v);
                typeInput.Model = f.Aspect("type", o => o.Type, (o, v) => o.Type = v);
                commentInput.Model = f.Aspect("comment", o => o.Comment, (o, v) => o.Comment = v);
                chequeMaskInput.Model = f.Aspect("chequeMask", o => o.ChequeMask, (o, v) => o.ChequeMask = v);
                searchUsageInput.Model = f.Aspect("searchUsage", o => o.UsedInSearch, (o, v) => o.UsedInSearch = v);
                readOnlyInput.Model = f.Aspect("readOnly", o => o.IsReadOnly, (o, v) => o.IsReadOnly = v);
                hiddenInput.Model = f.Aspect("hidden", o => o.IsHidden, (o, v) => o.IsHidden = v);
                // Bound under the same "type" name as typeInput, and shown through the factory set
                // in the constructor.
                typePreview.Model = f.Aspect("type");
                infoOnlyInput.Model = f.Aspect("infoOnly", o => o.IsInfoOnly, (o, v) => o.IsInfoOnly = v);
                allowReeditInput.Model = f.Aspect("allowReedit", o => o.AllowReedit, (o, v) => o.AllowReedit = v);
                shouldCryptInput.Model = f.Aspect("shouldCrypt", o => o.ShouldBeCrypted, (o, v) => o.ShouldBeCrypted = v);
                secreteInput.Model = f.Aspect("secrete", o => o.IsSecrete, (o, v) => o.IsSecrete = v);
                useAsNameInput.Model = f.Aspect("isName", o => o.IsName, (o, v) => o.IsName = v);
                requiredInput.Model = f.Aspect("required", o => o.IsRequired, (o, v) => o.IsRequired = v);
                needAmountInput.Model = f.Aspect("amount_need", o => o.AmountNeed, (o, v) => o.AmountNeed = v);
                // Kept in a field because the useBarCode setter below writes through it. It must
                // be assigned before that setter can run.
                barCodeAspect = f.Aspect("barCode", o => o.BarCode, (o, v) => o.BarCode = v);
                // The format editor and the useBarCode setter below work through this same aspect
                // object.
                barCodeFormatView.Model = barCodeAspect;
                // This flag has no property of its own and reads true whenever BarCode is set.
                // Switching it on stores a new default BarCodeFormat and switching it off stores
                // null. Turning it off and on again therefore loses the previous format settings.
                useBarCodeAspect = f.Aspect("useBarCode", o => o.BarCode != null, (o, v) =>
                {
                    barCodeAspect.Value = v ? new BarCodeFormat() : null;
                });
                // Ticking or clearing the checkbox writes through this aspect, and this handler
                // then updates the visibility of barCodePanel.
                useBarCodeAspect.ValueChanged += UpdateBarCodeView;
                useBarCodeInput.Model = useBarCodeAspect;
                // ValueChanged fires only on later changes, so the panel visibility is set once
                // here to match the field just bound.
                UpdateBarCodeView();
                #endregion
            });
        }

        /// <summary>
        /// Reads useBarCodeAspect, so it can run only after HookupModel has bound a ProviderField.
        /// </summary>
        private void UpdateBarCodeView()
        {
            // Example: when BarCode is null the aspect reads false and the panel is hidden;
            // ticking the box stores a new BarCodeFormat, the aspect reads true and the panel
            // appears.
            barCodePanel.Visible = useBarCodeAspect.Value;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; when disposing is false they
            // are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base View always gets to clean up its
            // own state.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// mainPanel is a 3×3 grid with 50% outer rows and columns around an AutoSize middle cell,
        /// so paramsPanel in cell (1,1) stays centred. paramsPanel stacks its inputs top-down and
        /// sizes itself to them.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new System.Windows.Forms.TableLayoutPanel();
            paramsPanel = new System.Windows.Forms.FlowLayoutPanel();
            namePanel = new System.Windows.Forms.FlowLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            nameInput = new MVP.Views.TextInputView();
            typeSelectionPanel = new System.Windows.Forms.FlowLayoutPanel();
            label3 = new System.Windows.Forms.Label();
            typeInput = new MVP.Views.ComboBoxView();
            useBarCodeInput = new MVP.Views.BoolInputView();
            barCodePanel = new System.Windows.Forms.GroupBox();
            barCodeFormatView = new Normeno.PriroNia.MonitoringClientControls.ProviderControls.BarCodeFormatView();
            searchUsageInput = new MVP.Views.BoolInputView();
            readOnlyInput = new MVP.Views.BoolInputView();
            hiddenInput = new MVP.Views.BoolInputView();
            infoOnlyInput = new MVP.Views.BoolInputView();
            allowReeditInput = new MVP.Views.BoolInputView();
            useAsNameInput = new MVP.Views.BoolInputView();
            needAmountInput = new MVP.Views.BoolInputView();
            secreteInput = new MVP.Views.BoolInputView();
            requiredInput = new MVP.Views.BoolInputView();
            shouldCryptInput = new MVP.Views.BoolInputView();
            chequeMaskPanel = new System.Windows.Forms.FlowLayoutPanel();
            label5 = new System.Windows.Forms.Label();
            chequeMaskInput = new MVP.Views.TextInputView();
            label4 = new System.Windows.Forms.Label();
            commentInput = new MVP.Views.RichTextInputView();
            extraParamsPanel = new System.Windows.Forms.GroupBox();
            typePreview = new MVP.Views.SimpleModelPreview();
            mainPanel.SuspendLayout();
            paramsPanel.SuspendLayout();
            namePanel.SuspendLayout();
            typeSelectionPanel.SuspendLayout();
            barCodePanel.SuspendLayout();
            chequeMaskPanel.SuspendLayout();
            extraParamsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.ColumnCount = 3;
            mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainPanel.Controls.Add(paramsPanel, 1, 1);
            mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Margin = new System.Windows.Forms.Padding(0);
            mainPanel.Name = "mainPanel";
            mainPanel.RowCount = 3;
            mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainPanel.Size = new System.Drawing.Size(585, 607);
            mainPanel.TabIndex = 0;
            // 
            // paramsPanel
            // 
            paramsPanel.AutoSize = true;
            paramsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            paramsPanel.Controls.Add(namePanel);
            paramsPanel.Controls.Add(typeSelectionPanel);
            paramsPanel.Controls.Add(useBarCodeInput);
            paramsPanel.Controls.Add(barCodePanel);
            paramsPanel.Controls.Add(searchUsageInput);
            paramsPanel.Controls.Add(readOnlyInput);
            paramsPanel.Controls.Add(hiddenInput);
            paramsPanel.Controls.Add(infoOnlyInput);
            paramsPanel.Controls.Add(allowReeditInput);
            paramsPanel.Controls.Add(useAsNameInput);
            paramsPanel.Controls.Add(needAmountInput);
            paramsPanel.Controls.Add(secreteInput);
            paramsPanel.Controls.Add(requiredInput);
            paramsPanel.Controls.Add(shouldCryptInput);
            paramsPanel.Controls.Add(chequeMaskPanel);
            paramsPanel.Controls.Add(label4);
            paramsPanel.Controls.Add(commentInput);
            paramsPanel.Controls.Add(extraParamsPanel);
            paramsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            paramsPanel.Location = new System.Drawing.Point(25, -55);
            paramsPanel.Name = "paramsPanel";
            paramsPanel.Size = new System.Drawing.Size(534, 718);
            paramsPanel.TabIndex = 2;
            // 
            // namePanel
            // 
            namePanel.Controls.Add(label2);
            namePanel.Controls.Add(nameInput);
            namePanel.Location = new System.Drawing.Point(3, 3);
            namePanel.Name = "namePanel";
            namePanel.Size = new System.Drawing.Size(484, 20);
            namePanel.TabIndex = 0;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(3, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(151, 20);
            label2.TabIndex = 1;
            label2.Text = "Название поля";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameInput
            // 
            nameInput.BackColor = System.Drawing.Color.White;
            nameInput.IsPassword = false;
            nameInput.IsRequired = false;
            nameInput.Location = new System.Drawing.Point(157, 0);
            nameInput.Margin = new System.Windows.Forms.Padding(0);
            nameInput.Name = "nameInput";
            nameInput.Size = new System.Drawing.Size(288, 21);
            nameInput.TabIndex = 3;
            // 
            // typeSelectionPanel
            // 
            typeSelectionPanel.Controls.Add(label3);
            typeSelectionPanel.Controls.Add(typeInput);
            typeSelectionPanel.Location = new System.Drawing.Point(3, 29);
            typeSelectionPanel.Name = "typeSelectionPanel";
            typeSelectionPanel.Size = new System.Drawing.Size(484, 20);
            typeSelectionPanel.TabIndex = 1;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(3, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(151, 20);
            label3.TabIndex = 2;
            label3.Text = "Тип поля";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // typeInput
            // 
            typeInput.BackColor = System.Drawing.Color.White;
            typeInput.Location = new System.Drawing.Point(157, 0);
            typeInput.Margin = new System.Windows.Forms.Padding(0);
            typeInput.Name = "typeInput";
            typeInput.Size = new System.Drawing.Size(273, 21);
            typeInput.TabIndex = 4;
            // 
            // useBarCodeInput
            // 
            useBarCodeInput.BackColor = System.Drawing.Color.White;
            useBarCodeInput.Location = new System.Drawing.Point(6, 55);
            useBarCodeInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 0);
            useBarCodeInput.Name = "useBarCodeInput";
            useBarCodeInput.Size = new System.Drawing.Size(223, 16);
            useBarCodeInput.TabIndex = 13;
            useBarCodeInput.Title = "Использовать штрих код";
            // 
            // barCodePanel
            // 
            barCodePanel.Controls.Add(barCodeFormatView);
            barCodePanel.Location = new System.Drawing.Point(6, 71);
            barCodePanel.Margin = new System.Windows.Forms.Padding(6, 0, 3, 3);
            barCodePanel.Name = "barCodePanel";
            barCodePanel.Size = new System.Drawing.Size(242, 128);
            barCodePanel.TabIndex = 14;
            barCodePanel.TabStop = false;
            // 
            // barCodeFormatView
            // 
            barCodeFormatView.BackColor = System.Drawing.Color.White;
            barCodeFormatView.Dock = System.Windows.Forms.DockStyle.Fill;
            barCodeFormatView.Location = new System.Drawing.Point(3, 16);
            barCodeFormatView.Name = "barCodeFormatView";
            barCodeFormatView.Size = new System.Drawing.Size(236, 109);
            barCodeFormatView.TabIndex = 0;
            // 
            // searchUsageInput
            // 
            searchUsageInput.BackColor = System.Drawing.Color.White;
            searchUsageInput.Location = new System.Drawing.Point(6, 205);
            searchUsageInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            searchUsageInput.Name = "searchUsageInput";
            searchUsageInput.Size = new System.Drawing.Size(223, 16);
            searchUsageInput.TabIndex = 2;
            searchUsageInput.Title = "Использовать в поиске";
            // 
            // readOnlyInput
            // 
            readOnlyInput.BackColor = System.Drawing.Color.White;
            readOnlyInput.Location = new System.Drawing.Point(6, 230);
            readOnlyInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            readOnlyInput.Name = "readOnlyInput";
            readOnlyInput.Size = new System.Drawing.Size(409, 16);
            readOnlyInput.TabIndex = 5;
            readOnlyInput.Title = "Только для чтения (не позволяет редактировать поле)";
            readOnlyInput.Visible = true;
            // 
            // hiddenInput
            // 
            hiddenInput.BackColor = System.Drawing.Color.White;
            hiddenInput.Location = new System.Drawing.Point(6, 255);
            hiddenInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            hiddenInput.Name = "hiddenInput";
            hiddenInput.Size = new System.Drawing.Size(223, 16);
            hiddenInput.TabIndex = 6;
            hiddenInput.Title = "Скрытое поле";
            // 
            // infoOnlyInput
            // 
            infoOnlyInput.BackColor = System.Drawing.Color.White;
            infoOnlyInput.Location = new System.Drawing.Point(6, 280);
            infoOnlyInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            infoOnlyInput.Name = "infoOnlyInput";
            infoOnlyInput.Size = new System.Drawing.Size(500, 16);
            infoOnlyInput.TabIndex = 8;
            infoOnlyInput.Title = "Поле, возвращаемое с сервера";
            // 
            // allowReeditInput
            // 
            allowReeditInput.BackColor = System.Drawing.Color.White;
            allowReeditInput.Location = new System.Drawing.Point(6, 305);
            allowReeditInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            allowReeditInput.Name = "allowReeditInput";
            allowReeditInput.Size = new System.Drawing.Size(366, 16);
            allowReeditInput.TabIndex = 9;
            allowReeditInput.Title = "Возможность редактирования полученного с сервера значения";
            // 
            // useAsNameInput
            // 
            useAsNameInput.BackColor = System.Drawing.Color.White;
            useAsNameInput.Location = new System.Drawing.Point(6, 330);
            useAsNameInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            useAsNameInput.Name = "useAsNameInput";
            useAsNameInput.Size = new System.Drawing.Size(500, 16);
            useAsNameInput.TabIndex = 15;
            useAsNameInput.Title = "Использовать в качестве имени для следующего поля (значение подставляется вместо \"" +
                "?\")";
            // 
            // needAmountInput
            // 
            needAmountInput.BackColor = System.Drawing.Color.White;
            needAmountInput.Location = new System.Drawing.Point(6, 355);
            needAmountInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            needAmountInput.Name = "needAmountInput";
            needAmountInput.Size = new System.Drawing.Size(223, 16);
            needAmountInput.TabIndex = 11;
            needAmountInput.Title = "Нужна сумма";
            // 
            // secreteInput
            // 
            secreteInput.BackColor = System.Drawing.Color.White;
            secreteInput.Location = new System.Drawing.Point(6, 380);
            secreteInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            secreteInput.Name = "secreteInput";
            secreteInput.Size = new System.Drawing.Size(223, 16);
            secreteInput.TabIndex = 12;
            secreteInput.Title = "Секретное поле";
            // 
            // requiredInput
            // 
            requiredInput.BackColor = System.Drawing.Color.White;
            requiredInput.Location = new System.Drawing.Point(6, 405);
            requiredInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            requiredInput.Name = "requiredInput";
            requiredInput.Size = new System.Drawing.Size(409, 16);
            requiredInput.TabIndex = 16;
            requiredInput.Title = "Обязательное к заполнению";
            // 
            // shouldCryptInput
            // 
            shouldCryptInput.BackColor = System.Drawing.Color.White;
            shouldCryptInput.Location = new System.Drawing.Point(6, 430);
            shouldCryptInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            shouldCryptInput.Name = "shouldCryptInput";
            shouldCryptInput.Size = new System.Drawing.Size(223, 16);
            shouldCryptInput.TabIndex = 10;
            shouldCryptInput.Title = "Шифровать при передаче на сервер";
            shouldCryptInput.Visible = false;
            // 
            // chequeMaskPanel
            // 
            chequeMaskPanel.Controls.Add(label5);
            chequeMaskPanel.Controls.Add(chequeMaskInput);
            chequeMaskPanel.Location = new System.Drawing.Point(0, 452);
            chequeMaskPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            chequeMaskPanel.Name = "chequeMaskPanel";
            chequeMaskPanel.Size = new System.Drawing.Size(484, 20);
            chequeMaskPanel.TabIndex = 12;
            chequeMaskPanel.Visible = false;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(3, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(151, 20);
            label5.TabIndex = 1;
            label5.Text = "Маска для чека";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chequeMaskInput
            // 
            chequeMaskInput.BackColor = System.Drawing.Color.White;
            chequeMaskInput.IsPassword = false;
            chequeMaskInput.IsRequired = false;
            chequeMaskInput.Location = new System.Drawing.Point(157, 0);
            chequeMaskInput.Margin = new System.Windows.Forms.Padding(0);
            chequeMaskInput.Name = "chequeMaskInput";
            chequeMaskInput.Size = new System.Drawing.Size(288, 21);
            chequeMaskInput.TabIndex = 3;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 478);
            label4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(115, 13);
            label4.TabIndex = 0;
            label4.Text = "Комментарий к полю";
            // 
            // commentInput
            // 
            commentInput.BackColor = System.Drawing.Color.White;
            commentInput.Location = new System.Drawing.Point(3, 494);
            commentInput.Name = "commentInput";
            commentInput.Size = new System.Drawing.Size(528, 46);
            commentInput.TabIndex = 1;
            // 
            // extraParamsPanel
            // 
            extraParamsPanel.Controls.Add(typePreview);
            extraParamsPanel.Location = new System.Drawing.Point(3, 546);
            extraParamsPanel.Name = "extraParamsPanel";
            extraParamsPanel.Size = new System.Drawing.Size(528, 169);
            extraParamsPanel.TabIndex = 4;
            extraParamsPanel.TabStop = false;
            extraParamsPanel.Text = "Дополнительные параметры";
            // 
            // typePreview
            // 
            typePreview.BackColor = System.Drawing.Color.White;
            typePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            typePreview.Location = new System.Drawing.Point(3, 16);
            typePreview.Name = "typePreview";
            typePreview.Size = new System.Drawing.Size(522, 150);
            typePreview.TabIndex = 0;
            // 
            // ProviderFieldDetailedView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(mainPanel);
            Name = "ProviderFieldDetailedView";
            Size = new System.Drawing.Size(585, 607);
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            paramsPanel.ResumeLayout(false);
            paramsPanel.PerformLayout();
            namePanel.ResumeLayout(false);
            typeSelectionPanel.ResumeLayout(false);
            barCodePanel.ResumeLayout(false);
            chequeMaskPanel.ResumeLayout(false);
            extraParamsPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
