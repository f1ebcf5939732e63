/*
 * Describes the IncassationNote entity through Aspect.Of fields, each setting a caption, a getter
 * and a setter over one property. Id is the identity, and Initialize, together with the explicit
 * static constructor, makes these fields be built when the class is first used.
 */
using NMagritte.Helpers;
using NMagritte.Descriptions;

namespace BusinessLogic.Descriptions.Incassations
{
	using Domain;

	public static class IncassationNoteAspects
	{
		/// <summary>
		/// Has no body; calling it triggers the type initializer that creates the description
		/// fields below.
		/// </summary>
		public static void Initialize()
		{
		}

		static IncassationNoteAspects()
		{
		}

		public static IntDescription<IncassationNote> Id = Aspect.Of<IntDescription<IncassationNote>>(
			"Id",
			d =>
			{
				d.DisplayName = "Код";
				d.IsIdentity = true;
				d.Getter = o => o.Id ;
				d.Setter = (o, v) => o.Id = v;
			});

		/// <summary>
		/// Nominal is a double while Count and ValidatorNumber are ints, so they use different
		/// description types.
		/// </summary>
		public static DoubleDescription<IncassationNote> Nominal = Aspect.Of<DoubleDescription<IncassationNote>>(
			"Nominal",
			d =>
			{
				d.DisplayName = "Номинал";
				d.Getter = o => o.Nominal;
				d.Setter = (o, v) => o.Nominal = v;
			});

		public static IntDescription<IncassationNote> Count = Aspect.Of<IntDescription<IncassationNote>>(
			"Count",
			d =>
			{
				d.DisplayName = "Кол-во";
				d.Getter = o => o.Count;
				d.Setter = (o, v) => o.Count = v;
			});

		public static IntDescription<IncassationNote> ValidatorNumber = Aspect.Of<IntDescription<IncassationNote>>(
			"ValidatorNumber",
			d =>
			{
				d.DisplayName = "Номер купюроприемника";
				d.Getter = o => o.ValidatorNumber;
				d.Setter = (o, v) => o.ValidatorNumber = v;
			});

		public static TextDescription<IncassationNote> Currency = Aspect.Of<TextDescription<IncassationNote>>(
			"Currency",
			d =>
			{
				d.DisplayName = "Валюта";
				d.Getter = o => o.Currency;
				d.Setter = (o, v) => o.Currency = v;
			});
	}
}
