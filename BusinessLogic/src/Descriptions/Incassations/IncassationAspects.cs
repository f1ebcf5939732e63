/*
 * Builds one description object per Incassation property with Aspect.Of, passing a name and a
 * lambda that sets a caption, a getter and usually a setter. Nullable properties pair a getter
 * that reads .Value with an EmptyValuePredicate and the placeholder "---". Comission is derived
 * from two stored amounts, and Notes exposes the related IncassationNote set.
 */
using NMagritte.Helpers;
using NMagritte.Descriptions;

namespace BusinessLogic.Descriptions.Incassations
{
	using Domain;

	public static class IncassationAspects
	{
		/// <summary>
		/// Has no body, but calling it runs the type initializer, so every description field below
		/// exists, created in declaration order, before the call returns.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// An explicit static constructor stops the type being marked beforefieldinit, so the field
		/// initializers run on first access to a member such as Initialize rather than at a time
		/// the runtime chooses.
		/// </summary>
		static IncassationAspects()
		{
		}

		public static IntDescription<Incassation> Id = Aspect.Of<IntDescription<Incassation>>(
			"Id",
			d =>
			{
				d.DisplayName = "Код";
				// Of all the aspects here, only Id is flagged as the identity.
				d.IsIdentity = true;
				d.Getter = o => o.Id ;
				d.Setter = (o, v) => o.Id = v;
			});

		public static DateDescription<Incassation> EventDateTime = Aspect.Of<DateDescription<Incassation>>(
			"EventDateTime",
			d =>
			{
				d.DisplayName = "Дата инкассации";
				d.PrintFormat = "RRR HH:mm";
				d.Getter = o => o.EventDateTime;
				d.Setter = (o, v) => o.EventDateTime = v;
			});

		public static DateDescription<Incassation> PaymentsStartPeriod = Aspect.Of<DateDescription<Incassation>>(
			"PaymentsStartPeriod",
			d =>
			{
				d.DisplayName = "Первые платежи";
				d.PrintFormat = "RRR HH:mm";
				// The getter below reads .Value, which throws InvalidOperationException when
				// PaymentsStartPeriod is null, so this predicate has to be checked first; a null
				// is shown as "---".
				d.EmptyValuePredicate = o => !o.PaymentsStartPeriod.HasValue;
				d.EmptyValueName = "---";
				d.Getter = o => o.PaymentsStartPeriod.Value;
				d.Setter = (o, v) => o.PaymentsStartPeriod = v;
			});

		public static DoubleDescription<Incassation> Amount = Aspect.Of<DoubleDescription<Incassation>>(
			"Amount",
			d =>
			{
				d.DisplayName = "Купюроприемник";
				d.Getter = o => o.Amount;
				d.Setter = (o, v) => o.Amount = v;
			});

		public static DoubleDescription<Incassation> MonitoringAmount = Aspect.Of<DoubleDescription<Incassation>>(
			"MonitoringAmount",
			d =>
			{
				d.DisplayName = "Проведенные платежи";
				// Same pattern as PaymentsStartPeriod: the getter is only valid when the predicate
				// below reports a value.
				d.Getter = o => o.MonitoringAmount.Value;
				d.Setter = (o, v) => o.MonitoringAmount = v;
				d.EmptyValuePredicate = o => !o.MonitoringAmount.HasValue;
				d.EmptyValueName = "---";
			});

		public static DoubleDescription<Incassation> FullMonitoringAmount = Aspect.Of<DoubleDescription<Incassation>>(
			"FullMonitoringAmount",
			d =>
			{
				d.DisplayName = "Принятые платежи";
				d.Getter = o => o.FullMonitoringAmount.Value;
				d.Setter = (o, v) => o.FullMonitoringAmount = v;
				d.EmptyValuePredicate = o => !o.FullMonitoringAmount.HasValue;
				d.EmptyValueName = "---";
			});

		public static DoubleDescription<Incassation> Comission = Aspect.Of<DoubleDescription<Incassation>>(
			"Comission",
			d =>
			{
				d.DisplayName = "Доп.комиссия";
				// No Setter is assigned because the value is computed: for example,
				// FullMonitoringAmount 1050 and MonitoringAmount 1000 give 50.
				d.IsVirtual = true;
				d.Getter = o => o.FullMonitoringAmount.Value - o.MonitoringAmount.Value;
				// Empty if either amount is null, since the getter reads both .Value properties.
				d.EmptyValuePredicate = o => !o.FullMonitoringAmount.HasValue || !o.MonitoringAmount.HasValue;
				d.EmptyValueName = "---";
			});

		public static DoubleDescription<Incassation> BadAmount = Aspect.Of<DoubleDescription<Incassation>>(
			"BadAmount",
			d =>
			{
				d.DisplayName = "Купюропр.- прин.платежи";
				d.Getter = o => o.BadAmount.Value;
				d.Setter = (o, v) => o.BadAmount = v;
				d.EmptyValuePredicate = o => !o.BadAmount.HasValue;
				d.EmptyValueName = "---";
			});

		public static MultipleOptionDescription<Incassation, PaymentPoint> Point = Aspect.Of<MultipleOptionDescription<Incassation, PaymentPoint>>(
			"Point",
			d =>
			{
				d.DisplayName = "Точка";
				d.Getter = o => o.Point;
				d.Setter = (o, v) => o.Point = v;
			});

		public static ToManyRelationDescription<Incassation, IncassationNote> Notes = Aspect.Of<ToManyRelationDescription<Incassation, IncassationNote>>(
			"Notes",
			d =>
			{
				d.DisplayName = "Купюры";
				// The relation has only a getter over NotesSet; no setter is configured.
				d.Getter = o => o.NotesSet;
			});
	}
}
