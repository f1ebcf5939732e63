/*
 * Describes each property of a payment for the NMagritte description framework: identity,
 * timestamps, amounts, parameter text, sessions, cheque number, a flag for re-run payments, and
 * references to point, provider, processing, status, errors and creator. Each field is built once
 * by Aspect.Of, with a key matching the field name and a lambda that sets the display name, getter
 * and setter. Nullable values pair their getter with an empty-value predicate. The single virtual
 * aspect derives its text from ParamsString.
 */
using Domain.Payments;
using Domain.Providers;
using NMagritte;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain;
using Image = System.Drawing.Image;

namespace BusinessLogic.Descriptions.Payments
{
    public static class PaymentAspects
    {
		public static void Initialize () {}
		/// <summary>
		/// The explicit static constructor delays field initialization until the class is first
		/// used, so calling the empty Initialize is enough to create all the fields below in
		/// declaration order.
		/// </summary>
		static PaymentAspects() { }

		// Код
		public static LargeIntDescription<Payment> Id = Aspect.Of<LargeIntDescription<Payment>>("Id", d =>
		{
			d.DisplayName = "Код";
			// Marks Id as the identity aspect; it sets no empty-value handling.
			d.IsIdentity = true;

			d.Getter = o => o.Id;
			d.Setter = (o, v) => o.Id = v;
		});

		// Создан
		public static DateDescription<Payment> CreationDateTime = Aspect.Of<DateDescription<Payment>>("CreationDateTime", d =>
		{
			d.DisplayName = "Создан";
			d.PrintFormat = "RRR HH:mm";
			// The predicate reports a missing creation time as empty, which is shown as "---"; on
			// its own, the getter's .Value would throw InvalidOperationException for a null date.
			d.EmptyValuePredicate = o => !o.CreationDateTime.HasValue;
        	d.EmptyValueName = "---";

			d.Getter = o => o.CreationDateTime.Value;
			d.Setter = (o, v) => o.CreationDateTime = v;
		});

		// Поступил
		public static DateDescription<Payment> InitializeDateTime = Aspect.Of<DateDescription<Payment>>("InitializeDateTime", d =>
		{
			d.DisplayName = "Поступил";
			// No empty predicate or placeholder is set here, unlike the creation and processing
			// dates.
			d.PrintFormat = "RRR HH:mm";

			d.Getter = o => o.InitializeDateTime;
			d.Setter = (o, v) => o.InitializeDateTime = v;
		});

		// Обработан
		public static DateDescription<Payment> ProcessingDateTime = Aspect.Of<DateDescription<Payment>>("ProcessingDateTime", d =>
		{
			d.DisplayName = "Обработан";
			d.PrintFormat = "RRR HH:mm";
			d.EmptyValuePredicate = o => !o.ProcessingDateTime.HasValue;
			d.EmptyValueName = "---";

			d.Getter = o => o.ProcessingDateTime.Value;
			d.Setter = (o, v) => o.ProcessingDateTime = v;
		});

		// Зачислено
		public static DoubleDescription<Payment> Amount = Aspect.Of<DoubleDescription<Payment>>("Amount", d =>
		{
			// Amount is labelled as credited and AmountAll as accepted; both are plain doubles,
			// and no rounding or empty handling is set for them here.
			d.DisplayName = "Зачислено";
			d.Getter = o => o.Amount;
			d.Setter = (o, v) => o.Amount = v;
		});

		// Принято
		public static DoubleDescription<Payment> AmountAll = Aspect.Of<DoubleDescription<Payment>>("AmountAll", d =>
		{
			d.DisplayName = "Принято";
			d.Getter = o => o.AmountAll;
			d.Setter = (o, v) => o.AmountAll = v;
		});

		// Строка параметров
		public static TextDescription<Payment> ParamsString = Aspect.Of<TextDescription<Payment>>("ParamsString", d =>
		{
			d.DisplayName = "Строка параметров";
			d.Getter = o => o.ParamsString;
			d.Setter = (o, v) => o.ParamsString = v;
		});

		// Номер/счёт
		public static TextDescription<Payment> SmartParams = Aspect.Of<TextDescription<Payment>>("SmartParams", d =>
		{
			d.DisplayName = "Номер/Счёт";
        	d.IsVirtual = true;

			// This is a read-only virtual value, since no setter is assigned and PrintSmartParams
			// builds its text; the dependency on ParamsString, which is declared above and so
			// already initialized, ties it to that field.
			d.Getter = o => o.PrintSmartParams();
			d.Dependencies = new[]{ new[]{ ParamsString } };
		});

		// Сессия c точки
		public static TextDescription<Payment> CreationSession = Aspect.Of<TextDescription<Payment>>("CreationSession", d =>
		{
			d.DisplayName = "Сессия c точки";
			d.Getter = o => o.CreationSession;
			d.Setter = (o, v) => o.CreationSession = v;
		});

		// Сессия для провайдера
		public static TextDescription<Payment> ProcessingSession = Aspect.Of<TextDescription<Payment>>("ProcessingSession", d =>
		{
			d.DisplayName = "Сессия для провайдера";
			d.Getter = o => o.ProcessingSession;
			d.Setter = (o, v) => o.ProcessingSession = v;
		});

		// № чека
		public static IntDescription<Payment> ChequeNumber = Aspect.Of<IntDescription<Payment>>("ChequeNumber", d =>
		{
			d.DisplayName = "№ чека";
			// A null ChequeNumber counts as empty; the getter's .Value throws on null.
			d.EmptyValuePredicate = o => !o.ChequeNumber.HasValue;

			d.Getter = o => o.ChequeNumber.Value;
			d.Setter = (o, v) => o.ChequeNumber = v;
		});

		// Перепроведенный платеж
		public static BoolDescription<Payment> IsNotOriginal = Aspect.Of<BoolDescription<Payment>>("IsNotOriginal", d =>
		{
			d.DisplayName = "";
			
			// The value is stored inverted: setting true writes IsOriginal = false, and the getter
			// then returns true, so the aspect reads true for a re-run payment.
			d.Getter = o => !o.IsOriginal;
			d.Setter = (o, v) => o.IsOriginal = !v;
			
			// The display name is empty, so the truth string and an icon carry the meaning; the
			// image getter ignores the payment and returns resurrected.ico every time.
			d.TruthDisplayString = "Перепроведенный платеж";
			d.ImageGetter = o => Images.Get("resurrected.ico");
		});

		// Точка
		public static MultipleOptionDescription<Payment, PaymentPoint> Point = Aspect.Of<MultipleOptionDescription<Payment, PaymentPoint>>("Point", d =>
		{
			d.DisplayName = "Точка";
			d.Getter = o => o.Point;
			d.Setter = (o, v) => o.Point = v;
		});

		// Провайдер
		public static MultipleOptionDescription<Payment, Provider> Provider = Aspect.Of<MultipleOptionDescription<Payment, Provider>>("Provider", d =>
		{
			d.DisplayName = "Провайдер";
			d.Getter = o => o.Provider;
			d.Setter = (o, v) => o.Provider = v;
		});

		// Процессинг
		public static MultipleOptionDescription<Payment, Processing> Processing = Aspect.Of<MultipleOptionDescription<Payment, Processing>>("Processing", d =>
		{
			d.DisplayName = "Процессинг";
			d.Getter = o => o.Processing;
			d.Setter = (o, v) => o.Processing = v;
		});

		// Статус в системе
		public static MultipleOptionDescription<Payment, PaymentStatus> Status = Aspect.Of<MultipleOptionDescription<Payment, PaymentStatus>>("Status", d =>
		{
			d.DisplayName = "Статус в системе";
			d.Getter = o => o.Status;
			d.Setter = (o, v) => o.Status = v;
		});

		// Ошибка в системе
		public static MultipleOptionDescription<Payment, PaymentError> Error = Aspect.Of<MultipleOptionDescription<Payment, PaymentError>>("Error", d =>
		{
			d.DisplayName = "Ошибка в системе";
			d.Getter = o => o.Error;
			d.Setter = (o, v) => o.Error = v;
		});

		// Статус от провайдера
		public static MultipleOptionDescription<Payment, NativePaymentState> NativeStatus = Aspect.Of<MultipleOptionDescription<Payment, NativePaymentState>>("NativeStatus", d =>
		{
			d.DisplayName = "Статус от провайдера";
			d.Getter = o => o.NativeStatus;
			d.Setter = (o, v) => o.NativeStatus = v;
            // Native status and native error both take NativePaymentState options; an empty value
            // shows as an empty string rather than "---".
            d.EmptyValueName = "";
		});

		// Ошибка от провайдера
		public static MultipleOptionDescription<Payment, NativePaymentState> NativeError = Aspect.Of<MultipleOptionDescription<Payment, NativePaymentState>>("NativeError", d =>
		{
			d.DisplayName = "Ошибка от провайдера";
			d.Getter = o => o.NativeError;
			d.Setter = (o, v) => o.NativeError = v;
            d.EmptyValueName = "";
		});

		// Создатель
		public static MultipleOptionDescription<Payment, User> Creator = Aspect.Of<MultipleOptionDescription<Payment, User>>("Creator", d =>
		{
			d.DisplayName = "Создатель";
			d.Getter = o => o.Creator;
			d.Setter = (o, v) => o.Creator = v;
            // An absent creator also shows as an empty string.
            d.EmptyValueName = "";
		});
    }
}
