using System;
using System.Collections.Generic;
using System.Text;
using Domain.Providers;

namespace Domain.Payments
{

	/// <summary>
	/// Платеж в системе
	/// </summary>
	[Serializable]
	public class Payment : Core.LongPersistableEntity
	{
        private string paramsString;

        public Payment()
        {
            Requisites = new List<PaymentRequisite>();
            // All timestamps start at local time when the object is created, and a loaded record
            // may overwrite them.
            CreationDateTime = DateTime.Now;
            InitializeDateTime = DateTime.Now;
            ServerDateTime = DateTime.Now;

            ExtraData = new Dictionary<string, object>();

            // New instances rather than the shared static ones, so the checks compare by Id, not
            // by reference.
            Error = new PaymentError { Id = 0 };
            Status = new PaymentStatus { Id = 0 };
        }

		#region Behaviour

			/// <summary>
			/// Сумма платежа
			/// </summary>
			public virtual double Amount { get; set; }

			/// <summary>
			/// Полная сумма определена. Для NHibernate
			/// </summary>
			public virtual double AmountAll { get; set; }

			/// <summary>
			/// Время создания
			/// </summary>
			public virtual DateTime? CreationDateTime { get; set; }

			/// <summary>
			/// Первое время попадания на сервер (NEW 20.07.2015)
			/// </summary>
			public virtual DateTime InitializeDateTime { get; set; }

			/// <summary>
			/// Время обработки
			/// </summary>
			public virtual DateTime ServerDateTime { get; set; }
			
			/// <summary>
			/// время обработки (NEW 27.07.2015)
			/// </summary>
			public virtual DateTime? ProcessingDateTime { get; set; }

			/// <summary>
			/// Пункт, приславший транзакцию
			/// </summary>
			public virtual PaymentPoint Point { get; set; }

			/// <summary>
			/// Сессия, обрабатывающая запрос на создание
			/// </summary>
			public virtual string CreationSession { get; set; }

			/// <summary>
			/// Список параметров
			/// </summary>
			public virtual List<PaymentRequisite> Requisites { get; set; }

			/// <summary>
			/// Сессия, обрабатывающая запрос на проведение
			/// </summary>
			public virtual string ProcessingSession { get; set; }

			/// <summary>
			/// Сессия, обрабатывающая платежный запрос (как создание, так и проведение)
			/// </summary>
			public virtual string RequestSession { get; set; }

			/// <summary>
			/// Номер чека
			/// </summary>
			public virtual int? ChequeNumber { get; set; }

			/// <summary>
			/// Провайдер
			/// </summary>
			public virtual Provider Provider { get; set; }

			/// <summary>
			/// Статус
			/// </summary>
			public virtual PaymentStatus Status { get; set; }

			/// <summary>
			/// Ошибка
			/// </summary>
			public virtual PaymentError Error { get; set; }

			/// <summary>
			/// Ошибка родной системы
			/// </summary>
			public virtual NativePaymentState NativeError { get; set; }

			/// <summary>
			/// Статус родной системы
			/// </summary>
			public virtual NativePaymentState NativeStatus { get; set; }

            /// <summary>
            /// Строка параметров
            /// </summary>
            public virtual string ParamsString
            {
                get { return paramsString; }
                set {
                    // Setting this field parses it and appends to Requisites without clearing
                    // them, so setting it twice duplicates the entries.
                    paramsString = value;
                        ReadRequisitiesFrom(paramsString);
                    }
            }
            
        	/// <summary>
            /// Валюта плательщика
            /// </summary>
            public virtual string PaymentCurrency { get; set; }

            /// <summary>
            /// Валюта провайдера
            /// </summary>
            public virtual string ProviderCurrency { get; set; }

			/// <summary>
			/// Тип процессинга. Для NHibernate
			/// </summary>
			public virtual Processing Processing { get; set; }

			/// <summary>
			/// ID процессинга. Для NHibernate
			/// </summary>
			public virtual int? ProcessingId { get; set; }

			/// <summary>
			/// Создатель (заимствуется от компьютера, приславшего платеж). Для NHibernate
			/// </summary>
			public virtual User Creator { get; set; }

			/// <summary>
			/// Дополнительные данные (имена предопределены в LocationSettings)
			/// </summary>
			public virtual Dictionary<string, object> ExtraData { get; set; }


		#endregion

		#region Other

				/// <summary>
				/// Находит параметр по идентификатору поля
				/// </summary>
				/// <param name="fieldId"></param>
				/// <returns></returns>
				public virtual PaymentRequisite GetRequisite(int fieldId)
				{
					// Returns null when the field is missing and the first match when there are
					// duplicates.
					return Requisites.Find(each=>each.FieldId == fieldId);
				}

				/// <summary>
				/// Платеж находится в статусе ресарректии
				/// </summary>
				/// <returns></returns>
				public virtual bool IsResurrect()
				{
					// The status checks compare Ids, so a null Status throws.
					return Status.Id == PaymentStatus.Resurrected.Id;
				}

				/// <summary>
				/// Платеж ожидает обработки
				/// </summary>
				/// <returns></returns>
				public virtual bool IsWait()
				{
					return Status.Id == PaymentStatus.Waiting.Id;
				}

				/// <summary>
				/// Платеж находится в предавторизованном статусе
				/// </summary>
				/// <returns></returns>
				public virtual bool IsAccepted()
				{
					// Ids strictly between 0 and 7; for example 3 counts as accepted.
					return Status.Id > PaymentStatus.Waiting.Id && Status.Id < PaymentStatus.Success.Id;
				}

				/// <summary>
				/// Платеж находится в фатальном статусе
				/// </summary>
				/// <returns></returns>
				public virtual bool IsFatal()
				{
					return Status.Id == PaymentStatus.Fatal.Id;
				}

				/// <summary>
				/// Платеж успешно завершился
				/// </summary>
				/// <returns></returns>
				public virtual bool IsSuccessful()
				{
					return Status.Id == PaymentStatus.Success.Id;
				}

				/// <summary>
				/// Платеж имеет какую-нибудь ошибку
				/// </summary>
				/// <returns></returns>
				public virtual bool HasError()
				{
					// Any Id other than 0 counts as an error, including values not listed in
					// PaymentError.
					return Error.Id != PaymentError.None.Id;
				}

				/// <summary>
				/// Платеж отменен
				/// </summary>
				/// <returns></returns>
				public virtual bool IsCancelled()
				{
					return Error.Id == PaymentError.Cancelled.Id;
				}

				/// <summary>
				/// Платеж требует ручного вмешательства
				/// </summary>
				/// <returns></returns>
				public virtual bool IsHandbilled()
				{
					return Error.Id == PaymentError.Handbill.Id;
				}

				/// <summary>
				/// Платеж необходимо провести еще раз
				/// </summary>
				/// <returns></returns>
				public virtual bool NeedsSubmit()
				{
					return Status.Id == PaymentStatus.Blocked.Id || Status.Id == PaymentStatus.RequiredSubmit.Id;
				}

                /// <summary>
                /// Является ли платеж оригинальным платежом, а не транзитным (ForPayment и т.п.)
                /// </summary>
                public virtual bool IsOriginal { get; set; }

				/// <summary>
				/// По данной строке параметров строит список
				/// </summary>
				/// <param name="aParamsString"></param>
				public virtual void ReadRequisitiesFrom(string aParamsString)
				{
					const string firstPart = "field";
					// Pairs are separated by '&' and empty segments are skipped; only
					// "field<N>=value" pairs are kept.
					foreach (string eachParamString in aParamsString.Split(new[]{"&"}, StringSplitOptions.RemoveEmptyEntries))
					{
                        if (!eachParamString.StartsWith(firstPart))
                            continue;

                        var paramNameAndValue = eachParamString.Split(new[] { "=" }, 2, StringSplitOptions.None);
						// A bare "field" name with no number is skipped.
						if (paramNameAndValue[0].Length == firstPart.Length)
							continue;

						var paramName = paramNameAndValue[0].Substring(firstPart.Length,
						                                               paramNameAndValue[0].Length - firstPart.Length);
						var paramValue = "";
						// The value is empty when there is no '=', and a later '=' stays in the
						// value; "field3=a=b" gives "a=b".
						if (paramNameAndValue.Length >= 2)
							paramValue = paramNameAndValue[1];
						int paramId;
						// Skips names that are not numeric, such as "fieldX".
						if (!int.TryParse(paramName, out paramId))
						{
						    continue;
						}
						var requisite = new PaymentRequisite
						                 {
											 FieldId = int.Parse(paramName),
											 Value = paramValue
						                 };
						Requisites.Add(requisite);
					}
				}

				/// <summary>
				/// Строит строку параметров по платежным полям
				/// </summary>
				/// <returns></returns>
				public virtual string BuildParamsString()
				{
					const string firstPart = "field";
					if (Requisites.Count == 0)
						return "";
					var builder = new StringBuilder();
					Requisites.ForEach(each =>
                        builder
						.Append(firstPart)
						.Append(each.FieldId)
						.Append("=")
						.Append(each.Value)
						.Append("&")
						);
					// Drops the trailing '&'; for example field1=a&field2=b.
					return builder.ToString(0, builder.Length - 1);
				}

				public virtual string BuildParamsStringForExecuting(ProviderData provider)
				{
					// Each "[#id]" placeholder is replaced with that field's value; placeholders
					// with no matching field stay as they are.
					var result = provider.PaymentParamsTemplate;
					Requisites.ForEach(each =>
                        result = result.Replace
							("[#" + each.FieldId + "]", each.Value)
						);
					return result;
				}

				/// <summary>
				/// Строит строку аргументов платежа из Smart-параметров платежа
				/// </summary>
				/// <returns></returns>
				public virtual string PrintSmartParams()
				{
					if (Requisites.Count == 0)
						return "";
					var builder = new StringBuilder();
					Requisites.ForEach(each =>
						builder
						.Append(each.Value)
						.Append("; ")
						);
					// Drops the final "; ", giving "a; b".
					return builder.ToString(0, builder.Length - 2);
				}


		#endregion

	}
}
