using MultilingualSupport;

using MVP;
using MVP.TextConverters;
using MVP.Observables;

using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Тип целочисленного поля
	/// </summary>
	public class IntFieldTypeView : NumberFieldTypeView
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public IntFieldTypeView()
		{
			this.minDigitsInput = this.AddInput("minDigitsInput", "Минимальное количество цифр", new IntConverter());
			this.maxDigitsInput = this.AddInput("maxDigitsInput", "Максимальное количество цифр", new IntConverter());

			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Связать с моделью типа поля
		/// </summary>
		protected override void HookupModel()
		{
			base.HookupModel();
			// The model must be an IntFieldType (or a numeric password), since the delegates cast
			// to it.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					// минимальное количество цифр
					this.minDigitsInput.Model = m.Aspect
					(
						"minDigits",
						delegate(FieldType o)	{ return ((IntFieldType)o).MinDigitsCount;	},
						delegate(FieldType o, int v)	{ ((IntFieldType)o).MinDigitsCount = v;	}
					);

					// максимальное количество цифр
					this.maxDigitsInput.Model = m.Aspect
					(
						"maxDigits",
						delegate(FieldType o)	{ return ((IntFieldType)o).MaxDigitsCount;	},
						delegate(FieldType o, int v)	{ ((IntFieldType)o).MaxDigitsCount = v;	}
					);
				}
			);
		}

		private MVP.Views.TextInputView minDigitsInput;
		private MVP.Views.TextInputView maxDigitsInput;
	}
}
