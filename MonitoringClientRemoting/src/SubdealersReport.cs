/*
 * Base for agent reports built as SQL text. FillDBCommandBody sets the command text to the
 * subclass's body query, followed in order by a date range clause, one clause per non-empty
 * criterion and an optional group-by suffix. Every appended clause starts with " and (". Setting
 * BaseSubdealerId, or User in SubdealersUserReport, pushes the value into the matching criteria
 * already in the list.
 */
using System;
using System.Text;
using System.Data;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
	/// <summary>
	/// Summary description for SubdealersReport.
	/// </summary>
	[Serializable]
	public abstract class SubdealersReport : PrimitiveReport
	{
		private int baseSubdealerId;

		protected override void FillDBCommandBody(IDbCommand cmd)
		{
			cmd.CommandType = CommandType.Text;
			
			cmd.CommandText = BuildFullSql();
		}

		public virtual string BuildFullSql()
		{
			return this.DecorateBodySql(BodySqlQuery());
		}

		protected string DecorateBodySql(string bodySql)
		{
			return	bodySql 
				+ BuildDateClause()
				+ BuildCriteriaClause() 
				+ BuildExtraGroupOptions();
		}

		protected string BuildDateClause()
		{
            // The range is half-open, so a row at exactly DateTo is excluded. For one day,
            // DateFrom is that day at 00:00 and DateTo is the next day at 00:00. The parameter
            // values are not assigned in this class.
            return " and (" + DateField + ">=@DateFrom) and (" + DateField + "<@DateTo) ";
		}

		protected virtual string BuildExtraGroupOptions() { return ""; }

		protected string BuildCriteriaClause()
		{
			StringBuilder sb = new StringBuilder ();
			
			// Empty criteria are skipped. For example, two non-empty criteria with clauses A and B
			// produce " and (A) and (B)".
			criteria.FindAll(delegate(ReportCriterion each) { return !each.IsEmpty(); })
					.ForEach(delegate(ReportCriterion each)
			{
				sb.Append(" and (").Append(each.SqlClause).Append(")");
			});
			
			return sb.ToString();
		}

		/// <summary>
		/// Works like BuildCriteriaClause but keeps only the criteria that also pass the predicate.
		/// </summary>
		protected string BuildClauseForCriteria(Predicate<ReportCriterion> predicate)
		{
			StringBuilder sb = new StringBuilder ();
			
			criteria.FindAll(delegate(ReportCriterion each) { return !each.IsEmpty() && predicate(each); })
					.ForEach(delegate(ReportCriterion each)
			{
				sb.Append(" and (").Append(each.SqlClause).Append(")");
			});
			
			return sb.ToString();
		}

		public int BaseSubdealerId
		{ 
			get { return baseSubdealerId; } 
			set 
			{  
				baseSubdealerId = value;

				// Only criteria already in the list are updated; criteria added later keep the id
				// they were created with.
				this.GetCriteriaOf<ValuesListCriterion>()
					.ForEach(delegate(ValuesListCriterion each)
				{ 
					each.BaseSubdealerId = value;
				});
			} 
		}
		
		protected abstract string DateField { get; }
		protected abstract string BodySqlQuery();
	}

	/// <summary>
	/// Summary description for SubdealersUserReport.
	/// </summary>
	[Serializable]
	public abstract class SubdealersUserReport : SubdealersReport
	{
		private string user;
		
		public string User 
		{ 
			get { return user; } 
			set 
			{  
				user = value;
			
				this.GetCriteriaOf<PointsListCriterion>()
					.ForEach(delegate(PointsListCriterion each)
				{ 
					each.User = user;
				});
			} 
		}
	}
}
