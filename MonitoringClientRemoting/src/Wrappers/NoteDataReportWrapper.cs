/*
 * For each row, reads the NoteData text and writes into every column named in Fields the count
 * parsed for that name, or 0 when no entry matches.
 */
using System;
using System.Data;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers
{ 
	/// <summary>
	/// Summary description for NoteDataReportWrapper.
	/// </summary>
	[Serializable]
	public class NoteDataReportWrapper : ReportWrapper
	{
		
		protected override void WrapTable(DataTable table)
		{
			foreach(DataRow row in table.Rows)
			{
				if(row["NoteData"] == null) { return; } // there is no fields to process

				string noteString = row["NoteData"].ToString();
				
				foreach(string field in Fields)
				{
					row[field] = getCountOfNominalFrom(noteString, field);
				}
			}
		}

		/// <summary>
		/// Scans ";"-separated entries. An entry's name is the text between "(" and ":", and its
		/// count is the text from ":" to ")". The loop stops as soon as any marker, including ","
		/// and "]", is missing from the remaining text.
		/// </summary>
		private int getCountOfNominalFrom(string notesString, string baseNominal)
		{
			int ret = 0;
			
			string str = notesString;
			
			while (true)
			{
				int to		= str.IndexOf(";");
				int from	= str.IndexOf(",");

				int closeBracket		= str.IndexOf("]");
				int openParen	= str.IndexOf("(");

				int start	= str.IndexOf(":");
				int end		= start;

				int finish	= str.IndexOf(")");

				if(to < 0 || from < 0 || closeBracket < 0 || openParen < 0 || start < 0 || end < 0 || finish < 0) 
				{ 
					break;
				}

				if(str.Substring(openParen + 1, start - openParen - 1) == baseNominal)
				{ 
					// int.Parse throws if the count text is not an integer, and nothing in this
					// class catches it.
					ret = int.Parse(str.Substring(end + 1, finish - end - 1));
					break;
				}
				
				str = str.Substring(to + 1);
			}
			
			return ret;
		}
	}
}
