/*
 * Saves a new Notice to the payments storage, throwing when a notice with exactly the same Message
 * text already exists; the response stays empty.
 */
using System;
using BusinessLogic.Commands.Core;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.Notices
{
    [Serializable]
    public class AddNoticeCommand : Command
    {
        public Domain.Notice Notice { get; set; }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Notice", Notice);
        }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(
                delegate(NHibernate.ISession session)
                    {
                        // Duplicates are detected by comparing the whole message text; two stored
                        // notices with that text make UniqueResult throw.
                        Domain.Notice existed =
                            session.CreateCriteria<Domain.Notice>().Add(Restrictions.Eq("Message", Notice.Message)).
                                UniqueResult<Domain.Notice>();
                        if (existed != null) throw new Exception("Notice already exists");

                        session.Save(Notice);
                        // Flushing writes the insert before the delegate returns.
                        session.Flush();
                    });
            return response;
        }
    }
}
