/*
 * Sets a terminal command's status to 0 in the payments storage. It then reads that command back
 * and returns it in the response if it exists. The id goes into the transfer data after the base
 * fields.
 */
using System;

using NHibernate;
using NHibernate.Criterion;

using BusinessLogic.Commands.Core;

namespace BusinessLogic.Commands.Points
{
    [Serializable]
    public class ConfirmPointCommand : Command
    {
        public int CommandId { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            Domain.TerminalCommand command = null;
            Response response = new Response();
            manager.WithPaymentsStorageDo(delegate(ISession session) {

                // Status 0 is the state that CancelPointCommand's delete filter matches, so a
                // confirmed command can afterwards be cancelled.
                session.CreateQuery("update TerminalCommand set Status=0 where " + 
                                    "Id=:Id").SetInt32("Id", CommandId).ExecuteUpdate();

                command = session.CreateCriteria<Domain.TerminalCommand>().Add(Restrictions.Eq("Id", CommandId))
                                                                          .UniqueResult<Domain.TerminalCommand>();
                // For an unknown CommandId, UniqueResult gives null and the response is returned
                // empty.
                if (command != null)
                {
                    response.Add(command);
                }
            });

            return response;
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("CommandId", CommandId);
        }
    }
}
