using System;

namespace Domain.Payments
{
    /// <summary>
    /// Состояние платежа в родной системе
    /// </summary>
	[Serializable]
    public class NativePaymentState
	{
        /// <summary>
        /// Для NHibernate
        /// </summary>
        public virtual int Code { get; set; }

        /// <summary>
        /// Описание
        /// </summary>
        public virtual string Description { get; set; }

        /// <summary>
        /// Печатает подробное описание
        /// </summary>
		/// <returns></returns>
		public string PrintDescription()
		{
			// Produces "Code: Description", for example "5: Timeout".
			return Code + ": " + Description;
		}
	}
}
