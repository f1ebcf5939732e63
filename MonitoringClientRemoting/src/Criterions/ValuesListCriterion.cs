/*
 * Base for filters that pick ids from a list: GetPossibleValuesTableBy fetches the allowed rows
 * through the remote service and selects them all, the user's choice lives in values, and
 * SqlClause turns that choice into "field in (...)" tests. Subclasses supply the query and the id
 * column name. SelectAll and PrintShortString read possibleValuesTable, so it must be filled
 * first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public abstract class ValuesListCriterion : ReportCriterion
    {
        /// <summary>
        /// Selected ids in selection order, duplicates kept; AddValue stores boxed ints, while
        /// SelectAll stores whatever the id column holds.
        /// </summary>
        protected List<object> values;
        
        
        
        /// <summary>
        /// Rows the user may choose from, as returned by the service; null until
        /// GetPossibleValuesTableBy or the setter fills it.
        /// </summary>
        private QueryResult possibleValuesTable;

        public abstract string ValueIdField
        {
            get;
        }

        public abstract QueryResult GetValuesIn(ISession session);

        public ValuesListCriterion()
        {
            values = new List<object>();
        }

        public void AddValue(int id)
        {
            values.Add(id);
        }

        public void AddValues(int[] ids)
        {
            foreach (int id in ids)
            {
                this.AddValue(id);
            }
        }

        public List<object> Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }

        public QueryResult PossibleValuesTable
        {
            get
            {
                return possibleValuesTable;
            }
            set
            {
                possibleValuesTable = value;
            }
        }

        /// <summary>
        /// Example: TargetTableField "t.Id" and values 1, 2 give "(t.Id in (1,2))"; 2000 values
        /// give three "in" lists joined with "or". Values are written as their ToString text.
        /// </summary>
        public override string SqlClause
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("(");

                GetValuesGroups().ForEach(delegate(List<object> each)
                {
                    string valuesListSqlString = BuildValuesListSqlStringOn(each);
                    builder.Append(TargetTableField).Append(" in (").Append(
                        valuesListSqlString).Append(") or ");
                });

                // Only "(" was written, so there were no values; an always-true condition is
                // returned and an empty selection filters nothing.
                if (builder.Length == 1) return "1 > 0";

                // Drops the trailing " or " (four characters) left by the last group.
                builder.Remove(builder.Length - 4, 4);
                builder.Append(")");

                return builder.ToString();
            }
        }

        /// <summary>
        /// Splits values into lists of at most 999, keeping order: for 2000 values the sizes are
        /// 999, 999 and 2.
        /// </summary>
        public List<List<object>> GetValuesGroups()
        {
            List<List<object>> result = new List<List<object>>();
            List<object> nextValuesGroup = new List<object>();
            result.Add(nextValuesGroup);
            
            foreach (Object eachValue in values)
            {
                if (nextValuesGroup.Count < 999)
                {
                    nextValuesGroup.Add(eachValue);
                }
                else
                {
                    nextValuesGroup = new List<object>();
                    result.Add(nextValuesGroup);
                    nextValuesGroup.Add(eachValue);
                }
            }

            // The first group is added up front, so with no values it stays empty and is dropped,
            // leaving an empty list.
            if (result[result.Count - 1].Count == 0) result.RemoveAt(result.Count - 1);
            return result;
        }

        private string ValuesListSqlString
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                values.ForEach(delegate (object eachId) { builder.Append(eachId); builder.Append(","); });
                builder.Remove(builder.Length - 1, 1);
                return builder.ToString();
            }
        }

        /// <summary>
        /// Joins a group with commas and removes the last one; the group must not be empty, which
        /// GetValuesGroups ensures.
        /// </summary>
        private string BuildValuesListSqlStringOn(List<object> valuesGroup)
        {
            StringBuilder builder = new StringBuilder();
            valuesGroup.ForEach(delegate(object eachId) { builder.Append(eachId); builder.Append(","); });
            builder.Remove(builder.Length - 1, 1);
            return builder.ToString();
        }

        /// <summary>
        /// Replaces the selection with the id of each possible row, in row order, finding the
        /// column by ValueIdField.
        /// </summary>
        public void SelectAll()
        {
			values.Clear();
            possibleValuesTable.WithRowsDo(delegate(Object[] row)
            {
                values.Add(possibleValuesTable.ValueOf(row, ValueIdField));
            });
        }

        public virtual string ValueNameField
        {
            get
            {
                return "Name";
            }
        }

        /// <summary>
        /// Dealer id bound to :dealerId by the subclass queries that use it.
        /// </summary>
        public int BaseSubdealerId { get; set; }

        public virtual string[] DisplayColumnNames
        {
            get
            {
                return new String[]{"Имя", "Код"};
            }
        }

        /// <summary>
        /// The table is stored before SelectAll reads it, so a fresh fetch starts with every value
        /// selected.
        /// </summary>
        public void GetPossibleValuesTableBy(IRemoteServiceProvider service, Object clientId)
        {
            possibleValuesTable = service.GetCriterionValues(clientId, this);
            SelectAll();
        }

        public override bool IsEmpty()
        {
            return this.values.Count == 0;
        }

        /// <summary>
        /// Checks run in order: no selection, every possible row selected, more than two selected,
        /// no possible rows; each returns a fixed translated message. Otherwise the selected ids
        /// are listed in table order, e.g. rows 1, 3, 7, 9 with values {7, 3} give "3, 7".
        /// </summary>
        public String PrintShortString()
        {
            if (IsEmpty()) return MultilingualManager.Current.GetTranslationFor("Ничего не выбрано");

            if (values.Count == possibleValuesTable.Rows.Count) return MultilingualManager.Current.GetTranslationFor("Выбраны все");

            if (values.Count > 2) return MultilingualManager.Current.GetTranslationFor("Выбраны многие");

            if (possibleValuesTable.Rows.Count == 0) return MultilingualManager.Current.GetTranslationFor("Ничего не выбрано");

            StringBuilder result = new StringBuilder();
            possibleValuesTable.WithRowsDo(delegate(Object[] row)
            {
                Object id = possibleValuesTable.ValueOf(row, ValueIdField);
                if (values.Exists(delegate(Object each) { return id.Equals(each); }))
                {
                    result.Append(id).Append(", ");
                }
            });

            result.Remove(result.Length - 2, 2);

            return result.ToString();
        }
    }
}
