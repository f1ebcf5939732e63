/*
 * Holds a tabular result as column names plus rows of object arrays, with rows filled from an
 * NHibernate query's List(). ValueOf finds a cell by the column's position in Columns, so every
 * row must follow that column order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
	[Serializable]
	public class QueryResult
	{
	    public QueryResult()
	    {
	        Columns = new List<String>();
	        Rows = new List<object[]>();
	    }

        public static QueryResult From(List<String> columns, IQuery query)
        {
            return new QueryResult() { Columns = columns, Rows = query.List()};
        }

		public List<String> Columns
		{
            get;set;
        }

		public IList Rows
		{
			get;
			set;
		}

		public void WithRowsDo(Action<object[]> action)
		{
			foreach (object[] row in Rows)
			{
				action(row);
			}
		}

		public string[] GetStringValuesOf(object[] row)
		{
			String[] stringValues = new String[row.Length];

			for (int i = 0; i < row.Length; i++)
			{
				// A null cell makes ToString throw NullReferenceException.
				stringValues[i] = row[i].ToString();
			}

			return stringValues;
		}
		
		public object ValueOf(object[] row, String column)
		{
			// A name not found in Columns gives index -1, and the array access then throws.
			return row[Columns.IndexOf(column)];
		}
	}
}
