/*
 * Error code reported by a processing's own system. Two instances are equal when Processing
 * (compared by its Equals) and Code match, whatever their Id or Name.
 */
using System;
using Domain.Core;

namespace Domain.Payments
{
	/// <summary>
	/// Ошибка в родной системе
	/// </summary>
	[Serializable]
	public class NativePaymentError : NamedEntity
	{
	    /// <summary>
		/// Для NHibernate
		/// </summary>
		public virtual Processing Processing { get; set; }

		/// <summary>
		/// Для NHibernate
		/// </summary>
		public virtual int Code { get; set; }

		public virtual bool Equals(NativePaymentError other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(other.Processing, Processing) && other.Code == Code;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			// The exact type check means an instance of a subclass is never equal to one of this
			// class.
			if (obj.GetType() != typeof (NativePaymentError)) return false;
			return Equals((NativePaymentError) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// A null Processing hashes as 0 before the two keys are combined.
				return ((Processing != null ? Processing.GetHashCode() : 0)*397) ^ Code;
			}
		}

	}
}
