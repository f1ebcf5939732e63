/*
 * Payment status whose static instances hold the Id values that Payment's status checks compare
 * against. Only Id is set, and the comparisons use Id alone.
 */
using System;
using Domain.Core;

namespace Domain.Payments
{
	/// <summary>
	/// Статус платежа в базе
	/// </summary>
	[Serializable]
	public class PaymentStatus : NamedEntity
	{
		/// <summary>
		/// Resurrected uses 106, outside the 0 to 10 range of the other instances.
		/// </summary>
		public static readonly PaymentStatus Resurrected = new PaymentStatus
		                                                    {
		                                                        Id = 106,
		                                                    };

		/// <summary>
		/// Waiting is 0, the same Id that Payment's constructor gives a new status, so a fresh
		/// payment counts as waiting.
		/// </summary>
		public static readonly PaymentStatus Waiting = new PaymentStatus
		                                                {
		                                                    Id = 0,
		                                                };

		/// <summary>
		/// Payment treats any Id strictly between Waiting and Success, that is 1 to 6, as accepted,
		/// even though no instance here names those values.
		/// </summary>
		public static readonly PaymentStatus Success = new PaymentStatus
		                                                {
		                                                    Id = 7,
		                                                };

		public static readonly PaymentStatus Fatal = new PaymentStatus
		                                              {
		                                                  Id = 8,
		                                              };
		
		/// <summary>
		/// Both RequiredSubmit (9) and Blocked (10) make Payment.NeedsSubmit true.
		/// </summary>
		public static readonly PaymentStatus RequiredSubmit = new PaymentStatus
		                                                       {
		                                                           Id = 9,
		                                                       };

		public static readonly PaymentStatus Blocked = new PaymentStatus
		                                                {
		                                                    Id = 10,
		                                                };
	}
}
