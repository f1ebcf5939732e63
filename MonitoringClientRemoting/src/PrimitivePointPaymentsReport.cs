/*
 * Base for reports that call a named stored procedure for a single point: the command body sets
 * the procedure name, and the parameters add an Int64 PointId ahead of the inherited DateFrom and
 * DateTo.
 */
using System;
using System.Data;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    [Serializable]
    public abstract class PrimitivePointPaymentsReport : PrimitiveReport
    {
        public abstract string Procedure { get; }
        /// <summary>
        /// Typed as object; ComplexPointPaymentsReport assigns each selected criterion value here
        /// before each run.
        /// </summary>
        public object PointId { get; set; }

        protected override void FillDBCommandBody(IDbCommand cmd)
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = Procedure;
        }

        protected override void FillDBCommandParams(IDbCommand cmd)
        {
            IDbDataParameter idParameter = cmd.CreateParameter();
            idParameter.DbType = DbType.Int64;
            idParameter.ParameterName = "PointId";
            idParameter.Value = PointId;

            cmd.Parameters.Add(idParameter);

            base.FillDBCommandParams(cmd);
        }
    }
}
