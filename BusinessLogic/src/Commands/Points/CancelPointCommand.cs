/*
 * Deletes one terminal command from the payments storage by its id, but only while its status is
 * 0. The id also goes into the transfer data after the base fields.
 */
using System;

using NHibernate;
using NHibernate.Criterion;

using BusinessLogic.Commands.Core;

namespace BusinessLogic.Commands.Points
{
    [Serializable]
    public class CancelPointCommand : Command
    {
        public int CommandId { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            manager.WithPaymentsStorageDo(delegate(ISession session) {

                // A command with any other status stays. An id that matches nothing deletes
                // nothing, and an empty Response is still returned.
                session.Delete("from TerminalCommand c where c.Id=" + CommandId + " and c.Status=0");
            });

            return new Response();
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("CommandId", CommandId);
        }
    }
}
