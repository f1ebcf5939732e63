/*
 * A named cause of validation; Name can be read and set.
 */
using System;

namespace NMagritte.Validation
{
	public interface IValidationCause
	{
		String Name { get; set; }
	}
}
