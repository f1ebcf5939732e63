/*
 * Builds a report with one row per incassation, showing its agent, terminal, date and total
 * amount, plus one column per banknote nominal that holds the note count. The nominal values and
 * their display names come from translations, with built-in defaults, and are kept in two arrays
 * whose first entry is the amount column. The wrappers, decorators and SQL text all read those
 * arrays, so InitializeTranslations must have run before them, otherwise the arrays are null.
 * Criteria filter by agent and terminal.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    ///<summary>
    ///Detailed incassations
    ///</summary>
    [Serializable()]
    public class DetailIncassationsReport : SubdealersUserReport
    {
        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();
            criteria.Add(new SubdealersListCriterion() { Name = "Агенты", BaseSubdealerId=BaseSubdealerId,
				TargetTableField ="t.SubdealerID" });
            criteria.Add(new PointsListCriterion() { Name = "Терминалы", User = User, TargetTableField ="t.TerminalID" });
        }

        private string[] nominalsList;
        private string[] nominalNamesList;
        
        protected override void InitializeTranslations()
        {
            // A lookup that returns the key itself is treated as having no translation, and the
            // fixed nominal list is used instead.
            string nominals=MultilingualManager.Current.GetTranslationFor("NOMINALS");
            if (nominals.Equals("NOMINALS"))
            {
                nominals="10|50|100|500|1000|5000";
            }
            // Putting 'amount' first makes index 0 the total-amount column, so the default list
            // becomes amount, 10, 50, 100, 500, 1000, 5000, seven entries. Both translations need
            // the same number of entries so that values and names stay paired by index.
            nominalsList=("amount|"+nominals).Split(new char[]{'|'});
            
            string nominalNames=MultilingualManager.Current.GetTranslationFor("NOMINAL_NAMES");
            if (nominalNames.Equals("NOMINAL_NAMES"))
            {
                nominalNames="10 RUB|50 RUB|100 RUB|500 RUB|1000 RUB|5000 RUB";
            }
            nominalNamesList=("Сумма|"+nominalNames).Split(new char[]{'|'});
        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();
            wrappers.Add(new SummatorReportWrapper()
            {
                Fields=nominalsList
				});
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();
            decorators.Add(new ColumnNameReportDecorator()
            {
				Columns = nominalsList, ColumnNames = nominalNamesList});
            decorators.Add(new TotalRowReportDecorator());
        }

        public override string DefaultName()
        {
 	        return "Детальный отчет";
        }

        public override string DefaultGroup()
        {
            return "Инкассации";
        }

        protected override string BodySqlQuery()
        {
			string res= 
"select s.SubdealerId as \"Код Агента\"," +
"s.Name as \"Имя Агента\"," +
"t.terminalID as \"Код терм.\","+
"t.Name as \"Имя терм.\","+
"i.EventDateTime as \"Дата\","+
"i.Amount as \"amount\", ";
			// The loop starts at 1 to skip 'amount', which is already selected. Each nominal adds
			// a subquery that sums the note counts for this incassation. The comma is left off the
			// last subquery (i = 6, for 5000 in the default list) so that 'from' follows it
			// directly.
			for(int i=1;i<nominalsList.Length;i++)
			{
				res+="(select sum(Count) from IncassationNotes n where n.IncassationId=i.IncassID and Nominal = " + nominalsList[i] + ") as \"" + nominalsList[i] + "\"" +
				(i<nominalsList.Length-1?",":"")+
				" ";
			}
			res+="from Incassations i, Subdealers s, Terminals t "+
			"where i.TerminalID=t.TerminalID and t.SubdealerID=s.subdealerId ";
			return res;
        }

        protected override string DateField
        {
            get
            { return "i.EventDateTime"; }
        }

    }
}
