/*
 * Clears the monitoring amount and the full monitoring amount of the listed incassations in one
 * bulk update, and returns an empty response.
 */
using BusinessLogic.Commands.Core;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Incassations
{
    public class ResetIncassationsCommand : Command
    {
        /// <summary>
        /// Ids of the incassations to clear; they are also sent in the transfer data.
        /// </summary>
        public int[] Ids { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            manager.WithPaymentsStorageDo(session =>
                    {
                        var query = session.CreateQuery("update Incassation i set i.FullMonitoringAmount=null, i.MonitoringAmount=null where i.Id in (:ids)");
                        // The ids bind as a list into "in (:ids)", so one statement covers all of
                        // them.
                        query.SetParameterList("ids",Ids);
                        query.ExecuteUpdate();
                    });
            return new Response();
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Ids", Ids);
        }
    }
}
