/*
 * Edits a provider's bank requisites: the provider's own requisites go in a
 * SubjectRequisitiesView, and a per-dealer list goes in an EditableListView. OpenInWindowOn builds
 * the view and loads barcode formats and then dealers through LoadData. It then wraps the caller's
 * object in a ValueHolder and shows the view in a modal form, and the raw contents are rebuilt
 * only after the form is confirmed. HookupModel binds the two aspects and replaces the list's item
 * factories. The new factories read the loaded Dealers list and the formats held by the
 * own-requisites input, so data must be loaded before the model is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MVP;
using MVP.Observables;
using MVP.Views;
using View = MVP.Views.View;

using Domain;
using Domain.Core;
using Domain.Providers;
using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Редактор реквизитов провайдера на процессинге
	/// </summary>
	public class ProviderBankRequisitiesView : View
	{

		/// <summary>
		/// Откорректировать реквизиты как модальное окно
		/// </summary>
		public static bool OpenInWindowOn(ProviderBankRequisities requisities)
		{
			return OpenInWindowOn(requisities, "Редактор реквизитов");
		}
		
		/// <summary>
		/// Откорректировать реквизиты как модальное окно
		/// </summary>
		public static bool OpenInWindowOn(ProviderBankRequisities requisities, string windowTitle)
		{
			ProviderBankRequisitiesView view = new ProviderBankRequisitiesView();

			// If formats or dealers fail to load, the call returns before any window is shown or
			// the model is set.
			if(!view.LoadData()) return false;

			view.Model = new ValueHolder<ProviderBankRequisities>(requisities);
			NMagritte.WForms.FormView window = new NMagritte.WForms.FormView(false);
			// The panel takes the view's designed size, and the view is then set to whatever size
			// the panel ended up with.
			window.MainPanel.Size = view.Size;
			view.Size = window.MainPanel.Size;
			window.MainPanel.Controls.Add(view);
			window.Title = windowTitle;

			// A cancelled dialog returns false and skips BuildRawContents, but edits made through
			// the bound aspects have already been written into requisities.
			if(!window.ShowModal()) return false;
			requisities.BuildRawContents();
			return true;
		}

		public ProviderBankRequisitiesView()
		{
			this.InitializeComponent();

			// These defaults apply only until a model is hooked, because HookupModel replaces all
			// three factories.
			dealerRequisitiesView.ItemFactory = delegate()
			{
				return new DealerProviderRequisities();
			};


			dealerRequisitiesView.ItemViewFactory = delegate()
			{
				return new ProviderFieldRowView { FieldTypes = FieldType.CreateAll() };
			};

			dealerRequisitiesView.DetailedItemViewFactory = delegate()
			{
				return new ProviderFieldDetailedView { FieldTypes = FieldType.CreateAll() };
			};

			// The titles set in InitializeComponent are passed through the translator here.
			dealerRequisitiesView.DetailedWindowTitle = Translator.Get(dealerRequisitiesView.DetailedWindowTitle);
			dealerRequisitiesView.ItemTitle = Translator.Get(dealerRequisitiesView.ItemTitle);
		}

		/// <summary>
		/// Связать с моделью провайдера
		/// </summary>
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<ProviderBankRequisities>
			(
				delegate(Model<ProviderBankRequisities> m)
				{

					this.dealerRequisitiesView.ItemFactory = delegate()
					{
						// Dealers[0] requires Dealers to be loaded and non-empty when a new item
						// is created, and LoadDealers fills it.
						return new DealerProviderRequisities { DealerId = Dealers[0].Id };
					};


					this.dealerRequisitiesView.ItemViewFactory = delegate()
					{
						return new DealerProviderRequisitiesRowView { Dealers = Dealers };
					};

					this.dealerRequisitiesView.DetailedItemViewFactory = delegate()
					{
						// The detailed editors reuse the barcode formats already loaded into the
						// own-requisites input.
						return SubjectRequisitiesView.WithFormats(this.ownRequisitiesInput.Formats);
					};


					ListModel<ProviderBankRequisities, DealerProviderRequisities> dealerRequisitiesAspect =
						m.ListAspect<DealerProviderRequisities>
							(
								"dealerRequisities",
								delegate(ProviderBankRequisities o) { return o.DealerRequisities; }
							);

					dealerRequisitiesView.Model = dealerRequisitiesAspect;
					// Removing an item deletes it by index straight from the provider's
					// DealerRequisities list.
					dealerRequisitiesAspect.RemoveItemBy(delegate(int i) { dealerRequisitiesAspect.Value.RemoveAt(i); });

					this.ownRequisitiesInput.Model =
						m.Aspect<SubjectRequisities>
						(
							"ownRequisities",
							delegate(ProviderBankRequisities o) { return o.OwnRequisities; },
							delegate(ProviderBankRequisities o, SubjectRequisities v) { o.OwnRequisities = v; }
						);
				}
			);
		}

		/// <summary>
		/// Список дилеров
		/// </summary>
		public List<Dealer> Dealers { get; set; }

		/// <summary>
		/// Загрузить документ с перечнем форматов штрих-кодов
		/// </summary>
		public bool LoadAvailableFormats()
		{
			return this.ownRequisitiesInput.LoadAvailableFormats();
		}

		public bool LoadDealers()
		{
			// The current dealer data is fetched first. Dealers is a new list copied from
			// UI.userData.Dealers, so adding or removing entries here leaves that source list
			// alone. Success is taken from IsDealersLoaded, and Dealers is assigned either way.
			UI.GetFullCurrentDealer();
			Dealers = new List<Dealer>(UI.userData.Dealers);

			return UI.IsDealersLoaded();
		}

	/// <summary>
	/// Загрузить необходимые данные
	/// </summary>
	public bool LoadData()
	{
		// Formats load first, and if they fail, dealers are not requested.
		if(!LoadAvailableFormats()) return false;
		return LoadDealers();
	}

		private void addDealerRequisitiesButton_Click(object sender, EventArgs e)
		{
			this.dealerRequisitiesView.AddNewItem();
		}

		#region Методы, генерируемые мастером

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.providerDataPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.dealerRequisitiesPanel = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
			this.addDealerRequisitiesButton = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.dealerRequisitiesView = new MVP.Views.EditableListView();
			this.ownRequisitiesInput = new Normeno.PriroNia.MonitoringClientControls.ProviderControls.SubjectRequisitiesView();
			this.providerDataPanel.SuspendLayout();
			this.dealerRequisitiesPanel.SuspendLayout();
			this.flowLayoutPanel6.SuspendLayout();
			this.flowLayoutPanel7.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog1";
			// 
			// providerDataPanel
			// 
			this.providerDataPanel.AutoScroll = true;
			this.providerDataPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.providerDataPanel.Controls.Add(this.ownRequisitiesInput);
			this.providerDataPanel.Controls.Add(this.dealerRequisitiesPanel);
			this.providerDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.providerDataPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.providerDataPanel.Location = new System.Drawing.Point(0, 0);
			this.providerDataPanel.Name = "providerDataPanel";
			this.providerDataPanel.Size = new System.Drawing.Size(550, 694);
			this.providerDataPanel.TabIndex = 7;
			this.providerDataPanel.WrapContents = false;
			// 
			// dealerRequisitiesPanel
			// 
			this.dealerRequisitiesPanel.Controls.Add(this.flowLayoutPanel6);
			this.dealerRequisitiesPanel.Location = new System.Drawing.Point(3, 436);
			this.dealerRequisitiesPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.dealerRequisitiesPanel.Name = "dealerRequisitiesPanel";
			this.dealerRequisitiesPanel.Size = new System.Drawing.Size(523, 248);
			this.dealerRequisitiesPanel.TabIndex = 43;
			this.dealerRequisitiesPanel.TabStop = false;
			// 
			// flowLayoutPanel6
			// 
			this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel7);
			this.flowLayoutPanel6.Controls.Add(this.dealerRequisitiesView);
			this.flowLayoutPanel6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 10);
			this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			this.flowLayoutPanel6.Size = new System.Drawing.Size(517, 231);
			this.flowLayoutPanel6.TabIndex = 0;
			// 
			// flowLayoutPanel7
			// 
			this.flowLayoutPanel7.Controls.Add(this.addDealerRequisitiesButton);
			this.flowLayoutPanel7.Controls.Add(this.label8);
			this.flowLayoutPanel7.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel7.Name = "flowLayoutPanel7";
			this.flowLayoutPanel7.Size = new System.Drawing.Size(463, 23);
			this.flowLayoutPanel7.TabIndex = 4;
			// 
			// addDealerRequisitiesButton
			// 
			this.addDealerRequisitiesButton.Location = new System.Drawing.Point(0, 0);
			this.addDealerRequisitiesButton.Margin = new System.Windows.Forms.Padding(0);
			this.addDealerRequisitiesButton.Name = "addDealerRequisitiesButton";
			this.addDealerRequisitiesButton.Size = new System.Drawing.Size(26, 22);
			this.addDealerRequisitiesButton.TabIndex = 1;
			this.addDealerRequisitiesButton.Text = "+";
			this.addDealerRequisitiesButton.UseVisualStyleBackColor = true;
			this.addDealerRequisitiesButton.Click += new System.EventHandler(this.addDealerRequisitiesButton_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(29, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(407, 22);
			this.label8.TabIndex = 0;
			this.label8.Text = "Реквизиты в разрезе отделений";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dealerRequisitiesView
			// 
			this.dealerRequisitiesView.BackColor = System.Drawing.Color.White;
			this.dealerRequisitiesView.DetailedWindowTitle = global::Normeno.PriroNia.MonitoringClientControls.Translator.Get("Данные провайдера на процессинге");
			this.dealerRequisitiesView.ItemTitle = "";
			this.dealerRequisitiesView.Location = new System.Drawing.Point(3, 32);
			this.dealerRequisitiesView.Name = "dealerRequisitiesView";
			this.dealerRequisitiesView.Size = new System.Drawing.Size(511, 184);
			this.dealerRequisitiesView.TabIndex = 2;
			// 
			// ownRequisitiesInput
			// 
			this.ownRequisitiesInput.BackColor = System.Drawing.Color.White;
			this.ownRequisitiesInput.Location = new System.Drawing.Point(3, 3);
			this.ownRequisitiesInput.Name = "ownRequisitiesInput";
			this.ownRequisitiesInput.Size = new System.Drawing.Size(523, 430);
			this.ownRequisitiesInput.TabIndex = 44;
			// 
			// ProviderBankRequisitiesView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.providerDataPanel);
			this.Name = "ProviderBankRequisitiesView";
			this.Size = new System.Drawing.Size(550, 694);
			this.providerDataPanel.ResumeLayout(false);
			this.dealerRequisitiesPanel.ResumeLayout(false);
			this.flowLayoutPanel6.ResumeLayout(false);
			this.flowLayoutPanel7.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.FlowLayoutPanel providerDataPanel;
		private System.Windows.Forms.GroupBox dealerRequisitiesPanel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
		private System.Windows.Forms.Button addDealerRequisitiesButton;
		private System.Windows.Forms.Label label8;
		private EditableListView dealerRequisitiesView;
		private SubjectRequisitiesView ownRequisitiesInput;

		#endregion
	}
}
