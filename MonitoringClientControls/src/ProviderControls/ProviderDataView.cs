/*
 * Edits a provider's settings: reward type, reward percentage, native provider id, three URLs and
 * a payment parameter template. Each input is bound through an Aspect on the ProviderData model.
 * The constructor builds the layout and sets how the two reward inputs parse and print values,
 * then hooks multilingual support. HookupModel, an override of View, binds every input inside
 * WithModel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MVP.Views;
using View = MVP.Views.View;
using Domain;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	public class ProviderDataView : View
	{
		private IContainer components;
		private FlowLayoutPanel mainPanel;
		private TextInputView requestUrlInput;
		private TextInputView paymentUrlInput;
		private TextInputView checkUrlInput;
		private RichTextInputView paramsFormatInput;
		private TextInputView nativeIdInput;
		private Label label14;
		private FlowLayoutPanel rewardPanel;
		private TextInputView rewardInput;
		private Label label5;
		private FlowLayoutPanel flowLayoutPanel6;
		private Label label12;
		private FlowLayoutPanel flowLayoutPanel10;
		private Label label11;
		private FlowLayoutPanel flowLayoutPanel9;
		private Label label10;
		private FlowLayoutPanel flowLayoutPanel8;
		private Label label9;
		private FlowLayoutPanel paramsFormatPanel;
		private Label label16;
		private FlowLayoutPanel rewardTypePanel;
		private ComboBoxView rewardTypeInput;

		public ProviderDataView()
		{
			this.InitializeComponent();
			// Reads and writes the reward text as a double, which the percentage aspect below then
			// scales by 100.
			rewardInput.TextConverter = new MVP.TextConverters.DoubleConverter();
			// Maps 0 to the not-withheld label and any other value to the withheld one, translated
			// each time a value is printed.
			rewardTypeInput.TextPrinter = new MVP.TextPrinters.PluggablePrinter<int>((t) => {
				return MultilingualSupport.MultilingualManager.Current.GetTranslationFor(t == 0 ? "Не удерживается" : "Удерживается");
			});
			// The reward type combo offers just two values, 0 and 1, and shows them through the
			// translated printer above.
			rewardTypeInput.Values = new int[]{0, 1};
			rewardInput.TextConverter = new MVP.TextConverters.DoubleConverter();
			// Runs after InitializeComponent so every label it hooks already exists.
			MultilingualSupport.MultilingualManager.Current.Hook(this);
		}

		public List<Processing> Processings { get; set; }

		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<Domain.Providers.ProviderData>((m) =>
			{
				rewardTypeInput.Model = m.Aspect(
				"rewardType",
				o => o.RewardType,
				(o, v) => o.RewardType = v
			);
			// The model keeps the fee as a fraction and the box shows a percentage: a stored 0.025
			// displays as 2.5, and typing 2.5 stores 0.025.
			rewardInput.Model = m.Aspect(
				"rewardPercent",
				o => o.RewardPercent * 100.0,
				(o, v) => o.RewardPercent = v / 100.0
			);
			nativeIdInput.Model = m.Aspect(
				"nativeId",
				o => o.NativeProviderId,
				(o, v) => o.NativeProviderId = v
			);
			paramsFormatInput.Model = m.Aspect(
				"paramsFormat",
				o => o.PaymentParamsTemplate,
				(o, v) => o.PaymentParamsTemplate = v
			);
			requestUrlInput.Model = m.Aspect(
				"requestUrl",
				o => o.RequestUrl,
				(o, v) => o.RequestUrl = v
			);
			paymentUrlInput.Model = m.Aspect(
				"paymentUrl",
				o => o.PaymentUrl,
				(o, v) => o.PaymentUrl = v
			);
			checkUrlInput.Model = m.Aspect(
				"checkUrl",
				o => o.CheckUrl,
				(o, v) => o.CheckUrl = v
			);
			});
		}

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in this class, so the null check is what keeps disposal
			// from throwing.
			if (disposing && ( components != null )) components.Dispose();
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a top-down stack of seven rows, each a flow panel holding a 185-pixel label and
		/// its input at x 188. Rows start at y 3, 31, 59, 85, 111, 137 and 163: reward type,
		/// reward, native id, then the check, payment and request URLs, then the template. The
		/// template row is 53 pixels tall to fit the multi-line box.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.rewardTypePanel = new System.Windows.Forms.FlowLayoutPanel();
			this.label16 = new System.Windows.Forms.Label();
			this.rewardTypeInput = new MVP.Views.ComboBoxView();
			this.rewardPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.label14 = new System.Windows.Forms.Label();
			this.rewardInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.nativeIdInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
			this.label12 = new System.Windows.Forms.Label();
			this.checkUrlInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
			this.label11 = new System.Windows.Forms.Label();
			this.paymentUrlInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
			this.label10 = new System.Windows.Forms.Label();
			this.requestUrlInput = new MVP.Views.TextInputView();
			this.paramsFormatPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.label9 = new System.Windows.Forms.Label();
			this.paramsFormatInput = new MVP.Views.RichTextInputView();
			this.mainPanel.SuspendLayout();
			this.rewardTypePanel.SuspendLayout();
			this.rewardPanel.SuspendLayout();
			this.flowLayoutPanel6.SuspendLayout();
			this.flowLayoutPanel10.SuspendLayout();
			this.flowLayoutPanel9.SuspendLayout();
			this.flowLayoutPanel8.SuspendLayout();
			this.paramsFormatPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.rewardTypePanel);
			this.mainPanel.Controls.Add(this.rewardPanel);
			this.mainPanel.Controls.Add(this.flowLayoutPanel6);
			this.mainPanel.Controls.Add(this.flowLayoutPanel10);
			this.mainPanel.Controls.Add(this.flowLayoutPanel9);
			this.mainPanel.Controls.Add(this.flowLayoutPanel8);
			this.mainPanel.Controls.Add(this.paramsFormatPanel);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(488, 221);
			this.mainPanel.TabIndex = 0;
			// 
			// rewardTypePanel
			// 
			this.rewardTypePanel.Controls.Add(this.label16);
			this.rewardTypePanel.Controls.Add(this.rewardTypeInput);
			this.rewardTypePanel.Location = new System.Drawing.Point(3, 3);
			this.rewardTypePanel.Name = "rewardTypePanel";
			this.rewardTypePanel.Size = new System.Drawing.Size(476, 22);
			this.rewardTypePanel.TabIndex = 38;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(3, 0);
			this.label16.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(185, 20);
			this.label16.TabIndex = 0;
			this.label16.Text = "Тип вознаграждения";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rewardTypeInput
			// 
			this.rewardTypeInput.BackColor = System.Drawing.Color.White;
			this.rewardTypeInput.Location = new System.Drawing.Point(188, 0);
			this.rewardTypeInput.Margin = new System.Windows.Forms.Padding(0);
			this.rewardTypeInput.Name = "rewardTypeInput";
			this.rewardTypeInput.Size = new System.Drawing.Size(257, 21);
			this.rewardTypeInput.TabIndex = 1;
			// 
			// rewardPanel
			// 
			this.rewardPanel.Controls.Add(this.label14);
			this.rewardPanel.Controls.Add(this.rewardInput);
			this.rewardPanel.Location = new System.Drawing.Point(3, 31);
			this.rewardPanel.Name = "rewardPanel";
			this.rewardPanel.Size = new System.Drawing.Size(476, 22);
			this.rewardPanel.TabIndex = 36;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(3, 0);
			this.label14.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(185, 20);
			this.label14.TabIndex = 0;
			this.label14.Text = "Вознаграждение (%)";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rewardInput
			// 
			this.rewardInput.BackColor = System.Drawing.Color.Transparent;
			this.rewardInput.IsPassword = false;
			this.rewardInput.IsRequired = false;
			this.rewardInput.Location = new System.Drawing.Point(188, 0);
			this.rewardInput.Margin = new System.Windows.Forms.Padding(0);
			this.rewardInput.Name = "rewardInput";
			this.rewardInput.Size = new System.Drawing.Size(272, 20);
			this.rewardInput.TabIndex = 1;
			// 
			// flowLayoutPanel6
			// 
			this.flowLayoutPanel6.Controls.Add(this.label5);
			this.flowLayoutPanel6.Controls.Add(this.nativeIdInput);
			this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 59);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			this.flowLayoutPanel6.Size = new System.Drawing.Size(476, 20);
			this.flowLayoutPanel6.TabIndex = 32;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(3, 0);
			this.label5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(185, 20);
			this.label5.TabIndex = 0;
			this.label5.Text = "Id провайдера на процессинге";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nativeIdInput
			// 
			this.nativeIdInput.BackColor = System.Drawing.Color.White;
			this.nativeIdInput.IsPassword = false;
			this.nativeIdInput.IsRequired = false;
			this.nativeIdInput.Location = new System.Drawing.Point(188, 0);
			this.nativeIdInput.Margin = new System.Windows.Forms.Padding(0);
			this.nativeIdInput.Name = "nativeIdInput";
			this.nativeIdInput.Size = new System.Drawing.Size(272, 20);
			this.nativeIdInput.TabIndex = 1;
			// 
			// flowLayoutPanel10
			// 
			this.flowLayoutPanel10.Controls.Add(this.label12);
			this.flowLayoutPanel10.Controls.Add(this.checkUrlInput);
			this.flowLayoutPanel10.Location = new System.Drawing.Point(3, 85);
			this.flowLayoutPanel10.Name = "flowLayoutPanel10";
			this.flowLayoutPanel10.Size = new System.Drawing.Size(476, 20);
			this.flowLayoutPanel10.TabIndex = 35;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(3, 0);
			this.label12.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(185, 20);
			this.label12.TabIndex = 0;
			this.label12.Text = "Адрес проверки статуса";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkUrlInput
			// 
			this.checkUrlInput.BackColor = System.Drawing.Color.White;
			this.checkUrlInput.IsPassword = false;
			this.checkUrlInput.IsRequired = false;
			this.checkUrlInput.Location = new System.Drawing.Point(188, 0);
			this.checkUrlInput.Margin = new System.Windows.Forms.Padding(0);
			this.checkUrlInput.Name = "checkUrlInput";
			this.checkUrlInput.Size = new System.Drawing.Size(272, 20);
			this.checkUrlInput.TabIndex = 1;
			// 
			// flowLayoutPanel9
			// 
			this.flowLayoutPanel9.Controls.Add(this.label11);
			this.flowLayoutPanel9.Controls.Add(this.paymentUrlInput);
			this.flowLayoutPanel9.Location = new System.Drawing.Point(3, 111);
			this.flowLayoutPanel9.Name = "flowLayoutPanel9";
			this.flowLayoutPanel9.Size = new System.Drawing.Size(476, 20);
			this.flowLayoutPanel9.TabIndex = 34;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(3, 0);
			this.label11.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(185, 20);
			this.label11.TabIndex = 0;
			this.label11.Text = "Адрес проведения платежа";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// paymentUrlInput
			// 
			this.paymentUrlInput.BackColor = System.Drawing.Color.White;
			this.paymentUrlInput.IsPassword = false;
			this.paymentUrlInput.IsRequired = false;
			this.paymentUrlInput.Location = new System.Drawing.Point(188, 0);
			this.paymentUrlInput.Margin = new System.Windows.Forms.Padding(0);
			this.paymentUrlInput.Name = "paymentUrlInput";
			this.paymentUrlInput.Size = new System.Drawing.Size(272, 20);
			this.paymentUrlInput.TabIndex = 1;
			// 
			// flowLayoutPanel8
			// 
			this.flowLayoutPanel8.Controls.Add(this.label10);
			this.flowLayoutPanel8.Controls.Add(this.requestUrlInput);
			this.flowLayoutPanel8.Location = new System.Drawing.Point(3, 137);
			this.flowLayoutPanel8.Name = "flowLayoutPanel8";
			this.flowLayoutPanel8.Size = new System.Drawing.Size(476, 20);
			this.flowLayoutPanel8.TabIndex = 33;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(3, 0);
			this.label10.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(185, 20);
			this.label10.TabIndex = 0;
			this.label10.Text = "Адрес проверки номера";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// requestUrlInput
			// 
			this.requestUrlInput.BackColor = System.Drawing.Color.White;
			this.requestUrlInput.IsPassword = false;
			this.requestUrlInput.IsRequired = false;
			this.requestUrlInput.Location = new System.Drawing.Point(188, 0);
			this.requestUrlInput.Margin = new System.Windows.Forms.Padding(0);
			this.requestUrlInput.Name = "requestUrlInput";
			this.requestUrlInput.Size = new System.Drawing.Size(272, 20);
			this.requestUrlInput.TabIndex = 1;
			// 
			// paramsFormatPanel
			// 
			this.paramsFormatPanel.Controls.Add(this.label9);
			this.paramsFormatPanel.Controls.Add(this.paramsFormatInput);
			this.paramsFormatPanel.Location = new System.Drawing.Point(3, 163);
			this.paramsFormatPanel.Name = "paramsFormatPanel";
			this.paramsFormatPanel.Size = new System.Drawing.Size(476, 53);
			this.paramsFormatPanel.TabIndex = 37;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(3, 0);
			this.label9.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(185, 20);
			this.label9.TabIndex = 0;
			this.label9.Text = "Формат провайдера";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// paramsFormatInput
			// 
			this.paramsFormatInput.BackColor = System.Drawing.Color.White;
			this.paramsFormatInput.Location = new System.Drawing.Point(188, 3);
			this.paramsFormatInput.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.paramsFormatInput.Name = "paramsFormatInput";
			this.paramsFormatInput.Size = new System.Drawing.Size(257, 47);
			this.paramsFormatInput.TabIndex = 1;
			// 
			// ProviderDataView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "ProviderDataView";
			this.Size = new System.Drawing.Size(490, 224);
			this.mainPanel.ResumeLayout(false);
			this.rewardTypePanel.ResumeLayout(false);
			this.rewardPanel.ResumeLayout(false);
			this.flowLayoutPanel6.ResumeLayout(false);
			this.flowLayoutPanel10.ResumeLayout(false);
			this.flowLayoutPanel9.ResumeLayout(false);
			this.flowLayoutPanel8.ResumeLayout(false);
			this.paramsFormatPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
