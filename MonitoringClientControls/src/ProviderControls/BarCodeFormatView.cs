/*
 * Edits a barcode parse format: the start and end positions, a parser class name and an optional
 * divider, each bound to its own input. The constructor builds the controls, gives the three
 * numeric inputs integer converters and hooks language support. HookupModel then binds the inputs
 * to aspects of the BarCodeFormat model. The divider aspect and its on/off flag are kept as
 * fields, because the flag's setter writes the divider and the flag's change event decides whether
 * the divider input is shown. A null divider means no divider is used.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MultilingualSupport;

using MVP;
using MVP.TextConverters;
using MVP.Observables;
using MVP.Views;
using View = MVP.Views.View;

using Domain.Providers;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Отображение формата разбора штрих-кода
	/// </summary>
	public class BarCodeFormatView : View
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public BarCodeFormatView()
		{
			// The integer converters are set after this call because this call creates the three
			// inputs.
			this.InitializeComponent();

			// HookupModel binds startInput and endInput to int aspects and dividerInput to an int?
			// aspect, so these inputs need a converter between their text and those numbers.
			this.startInput.TextConverter = new IntConverter();
			this.endInput.TextConverter = new IntConverter();
			this.dividerInput.TextConverter = new IntConverter();

			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Связать с моделью формата разбора штрихкода
		/// </summary>
		protected override void HookupModel()
		{
			// Base setup runs before any of the bindings below are made.
			base.HookupModel();
			WithModel<BarCodeFormat>
			(
				delegate(Model<BarCodeFormat> m)
				{
					// номер первого символа последовательности
					startInput.Model = m.Aspect
					(
						"start",
						delegate(BarCodeFormat o)	{ return o.Start;				},
						delegate(BarCodeFormat o, int v)	{ o.Start = v;				}
					);

					// номер последнего символа последовательности
					endInput.Model = m.Aspect
					(
						"end",
						delegate(BarCodeFormat o)	{ return o.End;					},
						delegate(BarCodeFormat o, int v)	{ o.End = v;				}
					);

					// класс штрих-кода
					classNameInput.Model = m.Aspect
					(
						"className",
						delegate(BarCodeFormat o)	{ return o.ClassName;			},
						delegate(BarCodeFormat o, string v)	{ o.ClassName = v;		}
					);

					// делитель если он есть
					this.dividerAspect = m.Aspect
					(
						"divider",
						delegate(BarCodeFormat o)	{ return o.Divider;			},
						delegate(BarCodeFormat o, int? v)	{ o.Divider = v;		}
					);
					// Kept in a field because the useDivider setter writes the divider through
					// this aspect.
					dividerInput.Model = this.dividerAspect;

					// использовать ли делитель
					this.useDividerAspect = m.Aspect
					(
						"useDivider",
						delegate(BarCodeFormat o)	{ return o.Divider.HasValue;	},
						delegate(BarCodeFormat o, bool v)
						{
							// Ticking the box always sets the divider to 1, and unticking clears
							// it to null. A divider of 5 that is switched off and on again comes
							// back as 1, not 5. The value goes through dividerAspect, the aspect
							// dividerInput is bound to.
							if(v)	this.dividerAspect.Value	= 1;
							else	this.dividerAspect.Value	= null;
						}
					);
					// The checkbox is bound only after dividerAspect is stored, since the checkbox
					// setter writes the divider through that field.
					useDividerInput.Model = this.useDividerAspect;
					// Every change to the flag re-runs the visibility check, whether it comes from
					// the checkbox or from elsewhere: ticking shows the divider input and
					// unticking hides it.
					this.useDividerAspect.ValueChanged += UpdateDividerVisibility;
					// Called once after subscribing so the divider input's visibility matches the
					// loaded value: a null divider hides it, and 25 shows it.
					UpdateDividerVisibility();
				}
			);
		}

		/// <summary>
		/// Обновить параметры отображения делителя формата штрих-кода
		/// </summary>
		private void UpdateDividerVisibility()
		{
			// Needs useDividerAspect, which exists only once HookupModel has run.
			dividerInput.Visible = this.useDividerAspect.Value;
		}

		#region Методы, генерируемые мастером

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit dispose, while the base class is
			// disposed in both cases.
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
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.startInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.endInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.useDividerInput = new MVP.Views.BoolInputView();
			this.dividerInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.classNameLabel = new System.Windows.Forms.Label();
			this.classNameInput = new MVP.Views.TextInputView();
			this.mainPanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.flowLayoutPanel1);
			this.mainPanel.Controls.Add(this.flowLayoutPanel2);
			this.mainPanel.Controls.Add(this.flowLayoutPanel3);
			this.mainPanel.Controls.Add(this.flowLayoutPanel4);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(253, 115);
			this.mainPanel.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.startInput);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(243, 21);
			this.flowLayoutPanel1.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(129, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Начало значения";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// startInput
			// 
			this.startInput.BackColor = System.Drawing.Color.White;
			this.startInput.IsPassword = false;
			this.startInput.IsRequired = false;
			this.startInput.Location = new System.Drawing.Point(135, 0);
			this.startInput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.startInput.Name = "startInput";
			this.startInput.Size = new System.Drawing.Size(99, 20);
			this.startInput.TabIndex = 3;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.label2);
			this.flowLayoutPanel2.Controls.Add(this.endInput);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 30);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(243, 22);
			this.flowLayoutPanel2.TabIndex = 7;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(129, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "Конец значения";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// endInput
			// 
			this.endInput.BackColor = System.Drawing.Color.White;
			this.endInput.IsPassword = false;
			this.endInput.IsRequired = false;
			this.endInput.Location = new System.Drawing.Point(135, 0);
			this.endInput.Margin = new System.Windows.Forms.Padding(0);
			this.endInput.Name = "endInput";
			this.endInput.Size = new System.Drawing.Size(100, 20);
			this.endInput.TabIndex = 4;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.Controls.Add(this.useDividerInput);
			this.flowLayoutPanel3.Controls.Add(this.dividerInput);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 58);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(243, 22);
			this.flowLayoutPanel3.TabIndex = 8;
			// 
			// useDividerInput
			// 
			this.useDividerInput.BackColor = System.Drawing.Color.White;
			this.useDividerInput.Location = new System.Drawing.Point(3, 3);
			this.useDividerInput.Name = "useDividerInput";
			this.useDividerInput.Size = new System.Drawing.Size(129, 17);
			this.useDividerInput.TabIndex = 9;
			this.useDividerInput.Title = "Делитель значения";
			// 
			// dividerInput
			// 
			this.dividerInput.BackColor = System.Drawing.Color.White;
			this.dividerInput.IsPassword = false;
			this.dividerInput.IsRequired = false;
			this.dividerInput.Location = new System.Drawing.Point(135, 0);
			this.dividerInput.Margin = new System.Windows.Forms.Padding(0);
			this.dividerInput.Name = "dividerInput";
			this.dividerInput.Size = new System.Drawing.Size(99, 20);
			this.dividerInput.TabIndex = 5;
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.Controls.Add(this.classNameLabel);
			this.flowLayoutPanel4.Controls.Add(this.classNameInput);
			this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 86);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(243, 22);
			this.flowLayoutPanel4.TabIndex = 9;
			// 
			// classNameLabel
			// 
			this.classNameLabel.Location = new System.Drawing.Point(3, 0);
			this.classNameLabel.Name = "classNameLabel";
			this.classNameLabel.Size = new System.Drawing.Size(129, 20);
			this.classNameLabel.TabIndex = 1;
			this.classNameLabel.Text = "Класс парсера";
			this.classNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// classNameInput
			// 
			this.classNameInput.BackColor = System.Drawing.Color.White;
			this.classNameInput.IsPassword = false;
			this.classNameInput.IsRequired = false;
			this.classNameInput.Location = new System.Drawing.Point(135, 0);
			this.classNameInput.Margin = new System.Windows.Forms.Padding(0);
			this.classNameInput.Name = "classNameInput";
			this.classNameInput.Size = new System.Drawing.Size(100, 20);
			this.classNameInput.TabIndex = 4;
			// 
			// BarCodeFormatView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "BarCodeFormatView";
			this.Size = new System.Drawing.Size(328, 115);
			this.mainPanel.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// This field stays null until HookupModel runs, and UpdateDividerVisibility reads it.
		/// </summary>
		private ModelAspect<BarCodeFormat, bool> useDividerAspect;
		/// <summary>
		/// Set in HookupModel; the useDivider setter writes 1 or null through it so that
		/// dividerInput shows the new value.
		/// </summary>
		private ModelAspect<BarCodeFormat, int?> dividerAspect;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private MVP.Views.TextInputView startInput;
		private MVP.Views.TextInputView endInput;
		private MVP.Views.TextInputView dividerInput;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		private MVP.Views.BoolInputView useDividerInput;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
		private System.Windows.Forms.Label classNameLabel;
		private MVP.Views.TextInputView classNameInput;
		#endregion
	}
}
