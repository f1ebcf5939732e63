/*
 * Maps a column's flag text to configurable captions: "0" becomes FalseDisplayValue and "1"
 * becomes TrueDisplayValue. Any other value, including null, passes through unchanged.
 */
using System;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators
{
	/// <summary>
	/// Summary description for CellBooleanReportRowDecorator.
	/// </summary>
	[Serializable]
	public class CellBooleanReportRowDecorator : CellContentReportRowDecorator
	{
		protected override string DisplayValueFor(string sourceValue)
		{
			if(sourceValue == "0")
			{ 
				return FalseDisplayValue;
			}
			else if(sourceValue == "1")
			{
				return TrueDisplayValue;
			}

			return sourceValue;
		}

		public string TrueDisplayValue { get; set; }
		public string FalseDisplayValue { get; set; }
	}
}
