/*
 * Pads a field value with a character to a length.
 */
using System;

namespace Domain.Providers.Reports
{
	public interface IFieldPadder
	{
		string Char { get; set; }
		int Length { get; set; }

		string AddPadding(string value);
	}
}
