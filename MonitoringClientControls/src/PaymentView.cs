/*
 * Builds a payment form: SetModel clears the panel, adds one input control per provider field
 * chosen by the field's type, then appends total, credited and commission rows. The three amount
 * rows are built on first access to their properties and take font and size from hidden prototype
 * controls. Only the total row writes back to the payment, through its ModelAspect delegate. The
 * credited and commission rows are read-only, and commission is computed as total minus credited.
 * AcceptModelChanges asks every UserInputControl in the panel to accept its input and reports
 * whether all of them did.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Domain.Payments;

namespace Normeno.PriroNia.MonitoringClientControls {
	public class PaymentView : UserControl {
		/// <summary>
		/// Set only by SetModel; the total row's ModelAspect delegate writes into it.
		/// </summary>
		private Domain.Payments.Payment payment;
		private Domain.Providers.Provider provider;

		private Normeno.PriroNia.MonitoringClientRemoting.UserInputControl amountAllView;
		private System.Windows.Forms.MaskedTextBox amountAllInput;

		private System.Windows.Forms.TextBox amountInput;		
		private Normeno.PriroNia.MonitoringClientRemoting.UserInputControl amountView;

		private System.Windows.Forms.TextBox comissionInput;
		private Normeno.PriroNia.MonitoringClientRemoting.UserInputControl comissionView;
		private System.ComponentModel.IContainer components;
		private FlowLayoutPanel fieldsPanel;
		/// <summary>
		/// Hidden designer controls: every box and title built in code copies its Font and Size
		/// from these two, so restyling them restyles the whole form.
		/// </summary>
		private Label amountStylePrototype;
		private TextBox inputStylePrototype;		

		public PaymentView() {
			InitializeComponent();
		}

		/// <summary>
		/// The ModelAspect delegate reads amountAllInput.Text, not its own parameter, and sets
		/// AmountAll only when the text parses as a double. For example "150.5" sets 150.5 (the
		/// separator follows the current culture), while "abc" leaves the previous value in place.
		/// </summary>
		void InitializeAmountAllView() {
			this.amountAllInput = new System.Windows.Forms.MaskedTextBox() {
				Margin = new Padding( 0 ),
				Size = inputStylePrototype.Size,
				Font = amountStylePrototype.Font
			};

			this.amountAllView = new Normeno.PriroNia.MonitoringClientRemoting.UserInputControl() {
				Title = "Сумма к оплате:",
				InputBox = this.amountAllInput,
				ModelAspect = delegate( string text ) {
					double value;
					if( double.TryParse( amountAllInput.Text, out value ) ) {
						payment.AmountAll = value;
					}
				}
			};
			// The title uses the bold amount font so it matches the prototype label.
			amountAllView.titleLabel.Font = amountStylePrototype.Font;
		}

		void InitializeAmountView() {
			amountInput = new System.Windows.Forms.TextBox() {
				Margin = new Padding( 0 ),
				Size = inputStylePrototype.Size,
				Font = amountStylePrototype.Font
			};

			// Shows Payment.Amount, which SetModel fills in; the user cannot edit it.
			amountInput.ReadOnly = true;

			amountView = new Normeno.PriroNia.MonitoringClientRemoting.UserInputControl() {
				Title = "Зачислено:",
				InputBox = amountInput
			};
			amountView.titleLabel.Font = amountStylePrototype.Font;
		}

		void InitializeComissionView() {
			comissionInput = new System.Windows.Forms.TextBox() {
				Margin = new Padding( 0 ),
				Size = inputStylePrototype.Size,
				Font = amountStylePrototype.Font
			};

			// SetModel computes this value, so the box cannot be edited.
			comissionInput.ReadOnly = true;
			comissionView = new Normeno.PriroNia.MonitoringClientRemoting.UserInputControl() {
				Title = "Комиссия:",
				InputBox = comissionInput,				
			};
			comissionView.titleLabel.Font = amountStylePrototype.Font;
		}
		
		/// <summary>
		/// Clears the panel first so repeated calls do not pile up controls. The amount rows are
		/// added after the provider fields, so in the top-down panel they sit below those fields.
		/// </summary>
		public void SetModel( Domain.Payments.Payment aPayment, Domain.Providers.Provider aProvider ) {			
			CleanUp();

			this.payment = aPayment;
			this.provider = aProvider;

			// Int fields become NumberField with digit-count limits, list fields become ListField
			// and masked fields become MaskedField. Text and currency fields both become a plain
			// InputField. Each view is bound to the payment's requisite that has the same Id.
			provider.Fields.ForEach( delegate( Domain.Providers.ProviderField each ) {
				Normeno.PriroNia.MonitoringClientRemoting.InputField inputField = null;
				if( each.Type is Domain.Providers.FieldTypes.IntFieldType ) {
					Domain.Providers.FieldTypes.IntFieldType intFieldType = each.Type as Domain.Providers.FieldTypes.IntFieldType;
					inputField = new Normeno.PriroNia.MonitoringClientRemoting.NumberField() {
						Id = each.Id, Name = each.Name,
						MinLength = intFieldType.MinDigitsCount, MaxLength = intFieldType.MaxDigitsCount
					};
				} else if( each.Type is Domain.Providers.FieldTypes.ListFieldType ){
					Domain.Providers.FieldTypes.ListFieldType listFieldType = each.Type as Domain.Providers.FieldTypes.ListFieldType;
					inputField = new Normeno.PriroNia.MonitoringClientRemoting.ListField() { 						
						Id = each.Id, Name = each.Name,
						Items = listFieldType.Items
					};
				} else if( each.Type is Domain.Providers.FieldTypes.MaskedFieldType ) {
					Domain.Providers.FieldTypes.MaskedFieldType maskedFieldType = each.Type as Domain.Providers.FieldTypes.MaskedFieldType;
					inputField = new Normeno.PriroNia.MonitoringClientRemoting.MaskedField() {
						Id = each.Id, Name = each.Name,
						Mask = maskedFieldType.Mask
					};

				} else if( each.Type is Domain.Providers.FieldTypes.TextFieldType ) {
					inputField = new Normeno.PriroNia.MonitoringClientRemoting.InputField() {
						Id = each.Id, Name = each.Name
					};

				} else if( each.Type is Domain.Providers.FieldTypes.CurrencyFieldType ) {
					inputField = new Normeno.PriroNia.MonitoringClientRemoting.InputField() {
						Id = each.Id, Name = each.Name
					};
				}
				Control inputControl =
					inputField.CreateViewFor( payment.GetRequisite( each.Id ), inputStylePrototype.Size, inputStylePrototype.Font );
				fieldsPanel.Controls.Add( inputControl );
			} );

			this.fieldsPanel.Controls.Add( this.AmountAllView );
			this.fieldsPanel.Controls.Add( this.AmountView );
			this.fieldsPanel.Controls.Add( this.ComissionView );
			// The boxes exist by this point because reading the properties above created them.
			this.amountAllInput.Text = payment.AmountAll.ToString();
			this.amountInput.Text = payment.Amount.ToString();
			// Example: AmountAll 105 and Amount 100 give "5.00", two decimals in the current
			// culture's format.
			comissionInput.Text = (payment.AmountAll - payment.Amount).ToString("F02");
		}

		/// <summary>
		/// Creates the row on first read. CleanUp, SetModel and DisableAmountView all go through
		/// these properties, so the backing fields are set after any of them has run.
		/// </summary>
		public Normeno.PriroNia.MonitoringClientRemoting.UserInputControl AmountAllView {
			get {
				if( amountAllView == null ) {
					InitializeAmountAllView();
				}
				return amountAllView;
			}
		}

		public Normeno.PriroNia.MonitoringClientRemoting.UserInputControl AmountView {
			get {
				if( amountView == null ) {
					InitializeAmountView();
				}
				return amountView;
			}
		}

		public Normeno.PriroNia.MonitoringClientRemoting.UserInputControl ComissionView {
			get {
				if( comissionView == null ) {
					InitializeComissionView();
				}
				return comissionView;
			}
		}

		/// <summary>
		/// Removes every child from the panel and clears the total and credited rows. The next
		/// SetModel then rewrites all three amount boxes.
		/// </summary>
		public void CleanUp() {
			fieldsPanel.Controls.Clear();

			this.AmountAllView.Clear();
			this.AmountView.Clear();
		}
				
		/// <summary>
		/// Casts every child of the panel to UserInputControl and clears it.
		/// </summary>
		public void Reset() {
			foreach( Normeno.PriroNia.MonitoringClientRemoting.UserInputControl each in fieldsPanel.Controls ) {
				each.Clear();
			}
		}

		public Domain.Payments.Payment Model {
			get { return payment; }
		}

		/// <summary>
		/// &amp;= does not short-circuit, so every UserInputControl child is asked to accept its
		/// input even after one has returned false. The result is true only when all of them
		/// succeed, and also when the panel has no such child.
		/// </summary>
		public bool AcceptModelChanges() {
			bool result = true;

			foreach( Control each in fieldsPanel.Controls ) {
				if( each is Normeno.PriroNia.MonitoringClientRemoting.UserInputControl ) {
					result &= ( each as Normeno.PriroNia.MonitoringClientRemoting.UserInputControl ).AcceptModelChanges();
				}
			}

			return result;
		}

		/// <summary>
		/// Reading the property forces the row to be created, so amountAllInput exists before
		/// ReadOnly is set. This works before or after SetModel.
		/// </summary>
		public void DisableAmountView() {
			var dummy = this.AmountAllView;
			this.amountAllInput.ReadOnly = true;
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.fieldsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.amountStylePrototype = new System.Windows.Forms.Label();
			this.inputStylePrototype = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// fieldsPanel
			// 
			this.fieldsPanel.AutoSize = true;
			this.fieldsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fieldsPanel.BackColor = System.Drawing.Color.White;
			this.fieldsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.fieldsPanel.Location = new System.Drawing.Point(0, 0);
			this.fieldsPanel.Margin = new System.Windows.Forms.Padding(0);
			this.fieldsPanel.Name = "fieldsPanel";
			this.fieldsPanel.Size = new System.Drawing.Size(0, 0);
			this.fieldsPanel.TabIndex = 1;
			// 
			// amountStylePrototype
			// 
			this.amountStylePrototype.AutoSize = true;
			this.amountStylePrototype.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.amountStylePrototype.Location = new System.Drawing.Point(216, 242);
			this.amountStylePrototype.Name = "amountStylePrototype";
			this.amountStylePrototype.Size = new System.Drawing.Size(76, 25);
			this.amountStylePrototype.TabIndex = 2;
			this.amountStylePrototype.Text = "label1";
			this.amountStylePrototype.Visible = false;
			// 
			// inputStylePrototype
			// 
			this.inputStylePrototype.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.inputStylePrototype.Location = new System.Drawing.Point(21, 208);
			this.inputStylePrototype.Name = "inputStylePrototype";
			this.inputStylePrototype.Size = new System.Drawing.Size(283, 31);
			this.inputStylePrototype.TabIndex = 3;
			this.inputStylePrototype.Visible = false;
			// 
			// PaymentView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.inputStylePrototype);
			this.Controls.Add(this.amountStylePrototype);
			this.Controls.Add(this.fieldsPanel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "PaymentView";
			this.Size = new System.Drawing.Size(315, 282);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
