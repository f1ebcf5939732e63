using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using Domain.Core;
using Domain.Providers;
using MVP.Observables;
using MVP.TextPrinters;
using MVP.Views;
using View = MVP.Views.View;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Редактор реквизитов субъекта: the format of the requisites, chosen from Formats, and the
	/// value of each parameter of that format. The model is the requisites themselves or, as the
	/// detailed view of a branch row, a DealerProviderRequisities whose requisites are edited.
	/// </summary>
	public class SubjectRequisitiesView : View
	{
		private List<ParamsFormat> formats;
		private IModel formatAspect;
		private IModel valuesAspect;

		/// <summary>
		/// A view that uses formats already loaded instead of loading them again.
		/// </summary>
		public static SubjectRequisitiesView WithFormats(List<ParamsFormat> formats)
		{
			var view = new SubjectRequisitiesView();
			view.Formats = formats;
			return view;
		}

		public SubjectRequisitiesView()
		{
			InitializeComponent();

			formatInput.TextPrinter = new PluggablePrinter<ParamsFormat>(f => f.Name);
			// Formats are matched by Id, so a format loaded again still finds its entry.
			formatInput.ModelIdentySelector = o => ((ParamsFormat) o).Id;
		}

		/// <summary>
		/// Форматы реквизитов, из которых выбирается формат
		/// </summary>
		public List<ParamsFormat> Formats
		{
			get { return formats; }
			set
			{
				formats = value;
				formatInput.Values = formats;
			}
		}

		/// <summary>
		/// Загрузить перечень форматов реквизитов. False when the load failed; the failure has
		/// been shown then.
		/// </summary>
		public bool LoadAvailableFormats()
		{
			var loaded = new List<ParamsFormat>();
			if (!UI.DoInProgress(delegate
				{
					var command = new LoadAllEntitiesCommand { EntityClass = typeof(ParamsFormat) };
					foreach (ParamsFormat each in CommandsManager.Default.ExecuteCommand(command))
						loaded.Add(each);
				}, "Подождите. Выполняется загрузка форматов реквизитов"))
				return false;

			Formats = loaded;
			return true;
		}

		protected override void HookupModel()
		{
			base.HookupModel();

			Model<SubjectRequisities> requisities;
			if (model is Model<DealerProviderRequisities>)
				requisities = ((Model<DealerProviderRequisities>) model).Aspect("requisities", o => o.Requisities, (o, v) => o.Requisities = v);
			else
				requisities = (Model<SubjectRequisities>) model;

			if (!requisities.IsValueExists())
				return;

			// The format is not stored with the requisites, so loaded requisites come without
			// one; an empty format keeps every stored value under its own name until a format is
			// chosen.
			if (requisities.Value.Format == null)
				requisities.Value.Format = new ParamsFormat();

			formatAspect = requisities.Aspect("format", o => o.Format, (o, v) =>
				{
					o.Format = v;
					// Values of the old format that the new one also has keep their content.
					o.CorrectValues();
				});
			formatInput.Model = formatAspect;

			valuesAspect = requisities.Aspect("values", o => o.Values, (o, v) => o.Values = v);
			valuesView.Model = valuesAspect;
			formatAspect.ValueChanged += RebuildValuesView;
		}

		public override void UnhookModel()
		{
			base.UnhookModel();
			if (formatAspect != null)
				formatAspect.ValueChanged -= RebuildValuesView;
		}

		/// <summary>
		/// A new format brings other parameters, so their views are built again.
		/// </summary>
		private void RebuildValuesView()
		{
			valuesView.Model = valuesAspect;
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.FlowLayoutPanel formatPanel;
		private System.Windows.Forms.Label formatLabel;
		private ComboBoxView formatInput;
		private ParamValuesView valuesView;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.formatPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.formatLabel = new System.Windows.Forms.Label();
			this.formatInput = new MVP.Views.ComboBoxView();
			this.valuesView = new Normeno.PriroNia.MonitoringClientControls.ParamValuesView();
			this.groupBox.SuspendLayout();
			this.mainPanel.SuspendLayout();
			this.formatPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.mainPanel);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(523, 430);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Реквизиты";
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.formatPanel);
			this.mainPanel.Controls.Add(this.valuesView);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(3, 16);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(517, 411);
			this.mainPanel.TabIndex = 0;
			this.mainPanel.WrapContents = false;
			// 
			// formatPanel
			// 
			this.formatPanel.Controls.Add(this.formatLabel);
			this.formatPanel.Controls.Add(this.formatInput);
			this.formatPanel.Location = new System.Drawing.Point(3, 3);
			this.formatPanel.Name = "formatPanel";
			this.formatPanel.Size = new System.Drawing.Size(505, 24);
			this.formatPanel.TabIndex = 0;
			// 
			// formatLabel
			// 
			this.formatLabel.Location = new System.Drawing.Point(3, 0);
			this.formatLabel.Name = "formatLabel";
			this.formatLabel.Size = new System.Drawing.Size(140, 21);
			this.formatLabel.TabIndex = 0;
			this.formatLabel.Text = "Формат реквизитов";
			this.formatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// formatInput
			// 
			this.formatInput.BackColor = System.Drawing.Color.Transparent;
			this.formatInput.Location = new System.Drawing.Point(146, 0);
			this.formatInput.Margin = new System.Windows.Forms.Padding(0);
			this.formatInput.Name = "formatInput";
			this.formatInput.Size = new System.Drawing.Size(300, 21);
			this.formatInput.TabIndex = 1;
			// 
			// valuesView
			// 
			this.valuesView.BackColor = System.Drawing.Color.White;
			this.valuesView.Location = new System.Drawing.Point(3, 33);
			this.valuesView.Name = "valuesView";
			this.valuesView.Size = new System.Drawing.Size(505, 370);
			this.valuesView.TabIndex = 1;
			// 
			// SubjectRequisitiesView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox);
			this.Name = "SubjectRequisitiesView";
			this.Size = new System.Drawing.Size(523, 430);
			this.groupBox.ResumeLayout(false);
			this.mainPanel.ResumeLayout(false);
			this.formatPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
