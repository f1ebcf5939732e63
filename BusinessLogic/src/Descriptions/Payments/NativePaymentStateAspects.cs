/*
 * Defines NMagritte descriptions of a native payment state: its numeric code, its name and a
 * virtual display value built from both. Each is created once by Aspect.Of under a string key with
 * a configuration lambda.
 */
using Domain.Payments;
using NMagritte.Descriptions;
using NMagritte.Helpers;

namespace BusinessLogic.Descriptions.Payments
{
    public static class NativePaymentStateAspects
    {
		public static void Initialize () {}
		static NativePaymentStateAspects() { }

    	// Номер
		public static IntDescription<NativePaymentState> Code = Aspect.Of<IntDescription<NativePaymentState>>("Code", d =>
		{
			d.DisplayName = "Код";
			d.Getter = o => o.Code;
			d.Setter = (o, v) => o.Code = v;
		});

   		// Название
		public static TextDescription<NativePaymentState> Name = Aspect.Of<TextDescription<NativePaymentState>>("Name", d =>
		{
			d.DisplayName = "Название";
			d.Getter = o => o.Description;
			d.Setter = (o, v) => o.Description = v;
		});


        // Отображаемое значение
        public static TextDescription<NativePaymentState> Description = Aspect.Of<TextDescription<NativePaymentState>>("Description", d =>
        {
            d.DisplayName = "Описание";
            d.IsVirtual = true;
            d.BeName();

            d.Getter = o => o.PrintDescription();
            // Code and Name are declared above this field, so the static initializers, which run
            // in textual order, have already set them; if they were moved below, these entries
            // would be null.
            d.Dependencies = new IDescription[][]
            {
                new IDescription[] { Code },
                new[] { Name },
            };
        });
    }
}
