/*
 * Base for reports whose table comes from service.GetReport and is then post-processed by a list
 * of wrappers. Initialize adds wrapper setup after the base criteria and decorator setup. The
 * wrapper list starts with a params wrapper, and subclasses add more after calling base.
 * FillDBCommand fills a command in two fixed steps, body and then parameters, with DateFrom and
 * DateTo taken from the report's dates. GetDataBy fetches the table, runs each wrapper over it,
 * and DecorateData applies each decorator in list order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    [Serializable]
    public abstract class PrimitiveReport : Report
    {
        protected List<ReportWrapper> wrappers;

        protected  override void Initialize()
        {
            base.Initialize();
            InitializeWrappers();
        }

        protected virtual void InitializeWrappers()
        {
            // Creates a fresh list, so overrides must call base before adding, as the subclasses
            // do; adding first would lose those wrappers.
            wrappers = new List<ReportWrapper>();
            wrappers.Add(new PaymentParamsReportWrapper
                             {
                                 Fields = new [] { "params" }
                             });
        }

        public List<ReportWrapper> Wrappers
        {
            get { return wrappers; }
            set { wrappers = value; }
        }

        public virtual void FillDBCommand(IDbCommand cmd)
        {
            // Body first, then parameters. A subclass parameter override that adds its own
            // parameter before calling base, as PrimitivePointPaymentsReport does, places PointId
            // ahead of DateFrom and DateTo.
            FillDBCommandBody(cmd);
            FillDBCommandParams(cmd);
        }

        protected abstract void FillDBCommandBody(IDbCommand cmd);

        protected virtual void FillDBCommandParams(IDbCommand cmd)
        {
            FillDBCommandDateParams(cmd);
        }

        protected virtual void FillDBCommandDateParams(IDbCommand cmd)
        {
            IDbDataParameter firstdateFromParameter = cmd.CreateParameter();
            firstdateFromParameter.DbType = DbType.DateTime;
            firstdateFromParameter.ParameterName = "DateFrom";
            firstdateFromParameter.Value = BeginDate;
            cmd.Parameters.Add(firstdateFromParameter);

            IDbDataParameter firstdateToParameter = cmd.CreateParameter();
            firstdateToParameter.DbType = DbType.DateTime;
            firstdateToParameter.ParameterName = "DateTo";
            firstdateToParameter.Value = EndDate;

            cmd.Parameters.Add(firstdateToParameter);
        }
        
        public override DataTable GetDataBy(IRemoteServiceProvider service, IRemoteClientSupplier clientSupplier)
        {
            // Passes the whole report object to the service together with the client the supplier
            // provides.
            DataTable resultTable = service.GetReport(clientSupplier.GetClient(), this);
            PrepareReport(resultTable);
            return resultTable;
        }

        protected virtual void PrepareReport(DataTable table)
        {
            // Wrappers work on the table in the order they were added, so the params wrapper runs
            // before any summator a subclass appends.
            wrappers.ForEach(each=> each.ProcessTable(table));
        }
        
        public override void DecorateData(IReportTable table)
        {
            decorators.ForEach(each=>each.DecorateReportTable(table));
        }
    }
}
