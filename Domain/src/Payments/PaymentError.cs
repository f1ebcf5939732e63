/*
 * Payment error whose static instances fix the Id values that Payment's error checks compare
 * against: None 0, Handbill 1, Cancelled 2.
 */
using System;
using Domain.Core;

namespace Domain.Payments
{
	/// <summary>
	/// Описание ошибки состояния платежа в базе
	/// </summary>
	[Serializable]
	public class PaymentError : NamedEntity
	{
		/// <summary>
		/// Only Id is set. Payment compares these by Id, not by reference, so loaded rows with the
		/// same Id match.
		/// </summary>
		public static readonly PaymentError None = new PaymentError
		                                            {
		                                                Id = 0,
		                                            };

		public static readonly PaymentError Cancelled = new PaymentError
		                                                 {
		                                                     Id = 2,
		                                                 };

		public static readonly PaymentError Handbill = new PaymentError
		                                                {
		                                                    Id = 1,
		                                                };
	}
}
