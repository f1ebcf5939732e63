/*
 * Replaces the Message text of an existing Notice, located by the Id of the passed object. No
 * other property is written, and the response is empty.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain;
using Domain.Core;
using NHibernate;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.Notices
{
    [Serializable]
    public class EditNoticeCommand : Command
    {
        public Notice Notice { get; set; }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Notice", Notice);
        }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(delegate(ISession session)
            {
                // The Id must exist, since a null result makes old.Id throw before the update.
                // Unlike adding a notice, no check is made for another notice with the same
                // message.
                Notice old = session.CreateCriteria<Notice>().Add(Restrictions.Eq("Id", Notice.Id)).
                    UniqueResult<Notice>();
                string updateMessageHql = @"update Notice
set Message = :Message
where Id=:Id";
                session.CreateQuery(updateMessageHql)
                    .SetInt32("Id", old.Id)
                    .SetString("Message", Notice.Message)
                    .ExecuteUpdate();
            });
            return response;
        }
    }
}
