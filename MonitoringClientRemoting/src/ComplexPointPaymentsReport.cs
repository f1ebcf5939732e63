/*
 * Runs a per-point report once for each selected point and merges the tables into one result.
 * InitializeCriteria adds a points-list criterion, and the User setter keeps that criterion's user
 * in step with this report. GetDataBy copies the date range and each selected point id into the
 * shared PrimitiveReport, fetches its table, and appends the rows of every later table to the
 * first one by column position. Name, group, user scope and decoration are all passed through to
 * PrimitiveReport, so it must be assigned before any of them is used.
 */
using System;
using System.Data;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    [Serializable]
    public class ComplexPointPaymentsReport : ComplexReport
    {
        /// <summary>
        /// The Values of this criterion decide how many times, and for which point ids, the wrapped
        /// report runs in GetDataBy.
        /// </summary>
        private PointsListCriterion pointsCriterion;
        private string user;

        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();

            // Built while the base constructor is running, so it takes whatever the user field
            // holds at that moment; later assignments reach it through the User setter.
            pointsCriterion = new PointsListCriterion()
            {
                Name = "Точки",
                User = User
            };

            criteria.Add(pointsCriterion);
        }
        
        public override string DefaultName()
        {
            return PrimitiveReport.DefaultName();
        }

        public override string DefaultGroup()
        {
            return PrimitiveReport.DefaultGroup();
        }

        /// <summary>
        /// Every delegating member dereferences this, including DefaultName behind the lazy Name
        /// property, so it must be set first.
        /// </summary>
        public PrimitivePointPaymentsReport PrimitiveReport { get; set; }
        
        public string User
        {
            get { return user; }
            set
            {
                user  = value;
                // Depends on pointsCriterion already existing, which holds once construction has
                // run InitializeCriteria.
                pointsCriterion.User = user;
            }
        }

        public override bool IsForAnyUser()
        {
            return PrimitiveReport.IsForAnyUser();
        }

        public override System.Data.DataTable GetDataBy(IRemoteServiceProvider service, IRemoteClientSupplier clientSupplier)
        {
            DataTable resultTable = null;

            // One run per selected value, in list order. For example, points 5 and 9 returning 3
            // and 2 rows give a single table of 5 rows.
            pointsCriterion.Values.ForEach(each =>
                                               {
                                                   // The dates are copied again on every pass because
                                                   // the one PrimitiveReport instance is reused for
                                                   // each point.
                                                   PrimitiveReport.BeginDate = BeginDate;
                                                   PrimitiveReport.EndDate = EndDate;
                                                   PrimitiveReport.PointId = each;

                                                   var table = PrimitiveReport.GetDataBy(service, clientSupplier);

                                                   if (resultTable == null)
                                                   {
                                                       // The first table object itself becomes the result,
                                                       // and the rows of later tables are copied into it.
                                                       resultTable = table;
                                                       return;
                                                   }

                                                   foreach (DataRow row in table.Rows)
                                                   {
                                                       var newRow = resultTable.NewRow();
                                                       // Copies by index up to the result's column count,
                                                       // so later tables need at least that many columns in
                                                       // the same order; any extra columns are dropped.
                                                       for (int i = 0; i < resultTable.Columns.Count; i++)
                                                       {
                                                           newRow[i] = row[i];
                                                       }

                                                       resultTable.Rows.Add(newRow);
                                                   }
                                               });

            // With no selected points the loop never assigns a table, so an empty table with no
            // columns is returned instead of null.
            if (resultTable == null) { return new DataTable(); }
            return resultTable;
        }

        public override void DecorateData(IReportTable table)
        {
            PrimitiveReport.DecorateData(table);
        }
    }
}
