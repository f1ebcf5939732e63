using MultilingualSupport;

using MVP;
using MVP.TextConverters;
using MVP.Observables;

using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Тип поля дробного числа
	/// </summary>
	public class FloatFieldTypeView : NumberFieldTypeView
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public FloatFieldTypeView()
		{
			this.minValueInput = this.AddInput("minValueInput", "Минимальное значение", new MVP.TextConverters.DoubleConverter());
			this.maxValueInput = this.AddInput("maxValueInput", "Максимальное значение", new MVP.TextConverters.DoubleConverter());
			this.decimalDigitsInput = this.AddInput("decimalDigitsInput", "Количество цифр после запятой", new IntConverter());

			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Связать с моделью типа поля
		/// </summary>
		protected override void HookupModel()
		{
			base.HookupModel();
			// The model must be a FloatFieldType, since the delegates cast to it.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					// минимальное значение
					this.minValueInput.Model = m.Aspect
					(
						"minValue",
						delegate(FieldType o)	{ return ((FloatFieldType)o).MinValue;	},
						delegate(FieldType o, double v)	{ ((FloatFieldType)o).MinValue = v;	}
					);

					// максимальное значение
					this.maxValueInput.Model = m.Aspect
					(
						"maxValue",
						delegate(FieldType o)	{ return ((FloatFieldType)o).MaxValue;	},
						delegate(FieldType o, double v)	{ ((FloatFieldType)o).MaxValue = v;	}
					);

					// количество цифр после запятой
					this.decimalDigitsInput.Model = m.Aspect
					(
						"decimalDigits",
						delegate(FieldType o)	{ return ((FloatFieldType)o).DecimalDigitsCount;	},
						delegate(FieldType o, int v)	{ ((FloatFieldType)o).DecimalDigitsCount = v;	}
					);
				}
			);
		}

		private MVP.Views.TextInputView minValueInput;
		private MVP.Views.TextInputView maxValueInput;
		private MVP.Views.TextInputView decimalDigitsInput;
	}
}
