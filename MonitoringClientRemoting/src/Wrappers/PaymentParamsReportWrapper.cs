/*
 * Rewrites the parameter strings in the listed columns into a short list of their values. Listed
 * columns that are not in the table are skipped.
 */
using System;
using System.Data;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers
{ 
	/// <summary>
	/// Summary description for PaymentParamsReportWrapper.
	/// </summary>
	[Serializable]
	public class PaymentParamsReportWrapper : ReportWrapper
	{
		protected override void WrapTable(DataTable table)
		{
			foreach(string field in Fields)
			{
				if(! table.Columns.Contains(field)) continue;
				
				foreach(DataRow row in table.Rows)
				{
					string	paramsString = row[field].ToString();
					row[field] = BuildParamsDisplayString(paramsString);
				}
			}
		}

		protected string BuildParamsDisplayString(string paramsString)
		{
			string ret = paramsString;

			try
			{
				string temp = "";
				// Strings containing recepient= are split on & and their non-empty values joined
				// with "; ". CHEQUE_NUM, recepient and offline pairs are skipped, so
				// "recepient=1&acc=42&sum=10" becomes "42; 10".
				if(paramsString.Contains("recepient="))
				{
					string[] pms = paramsString.Split(new char[]{'&'}, StringSplitOptions.RemoveEmptyEntries);
					for(int ii = 0; ii < pms.Length; ii++)
					{
						if(!pms[ii].Contains("CHEQUE_NUM=") && !pms[ii].Contains("recepient=") && !pms[ii].Contains("offline=")) 
						{
							int j = pms[ii].IndexOf("=");
							if(j >= 0)
							{
								string pm = pms[ii].Substring(j+1);
								if(pm.Length > 0) 
								{
									temp += (temp.Length > 0 ? "; "+pm : pm);
								}
							}
						}
					}
				}
				else 
				{ 
					// Other strings are split on "|", a comma or the two-character text \n. Each
					// piece loses everything up to its first "=", then surrounding spaces and
					// quotes, so "a='x'|b=y" gives "x, y".
					string[] parts = paramsString.Split(new string[] { "|", ",", "\\n" }, StringSplitOptions.RemoveEmptyEntries);
					string[] tempParts = new string[parts.Length];
					for(int i = 0; i < parts.Length; i++)
					{
						if(! parts[i].Contains("CHEQUE_NUM="))
						{
							tempParts[i] = parts[i];

							int ei = tempParts[i].IndexOf('=');
							if(ei >= 0)
							{
								tempParts[i] = tempParts[i].Substring(ei + 1);
							}
							tempParts[i] = tempParts[i].Trim();
							tempParts[i] = tempParts[i].Trim(new char[]{'"', '\''});
							tempParts[i] = tempParts[i].Trim();
							

							if(tempParts[i].Length > 0)
							{
								temp += (temp.Length > 0 ? ", " + tempParts[i] : tempParts[i]);
							}
						}
					}
				}

				// If nothing is left, or an exception was caught, the original string is returned
				// unchanged.
				if(temp.Length > 0)
				{
					ret = temp;
				}
			}
			catch
			{ 
				// swallow any exceptions
			}

			return ret;
		}
	}
}
