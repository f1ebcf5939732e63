/*
 * Sets the status of one Notice, then points a set of users at that notice by writing its Id into
 * their MessageId column. The reloaded notice is returned if found. The user update runs even when
 * no notice has that Id.
 */
using System.Text;
using BusinessLogic.Commands.Core;
using Domain;
using NHibernate;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.Notices
{
    public class DoNoticeCommand : Command
    {
        public int NoticeStatus { get; set; }
        public int Id { get; set; }
        public int[] UserIds { get; set; }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("NoticeStatus", NoticeStatus);
            transfer.Add("Id", Id);
            transfer.Add("UserIds", UserIds);
        }

        public override Response ExecuteBy(IStorageManager manager)
        {
            Notice result = null;
            var response = new Response();
            manager.WithPaymentsStorageDo(delegate(ISession session)
            {
                const string updateNoticeHql = @"update Notice
        set NoticeStatus=:NoticeStatus
        where Id=:Id";
                var updateWithNoticeStatus = session.CreateQuery(updateNoticeHql);
                updateWithNoticeStatus.SetInt32("Id", Id);
                updateWithNoticeStatus.SetInt32("NoticeStatus", NoticeStatus);
                updateWithNoticeStatus.ExecuteUpdate();
                result =
                    session.CreateCriteria<Notice>().Add(Restrictions.Eq("Id", Id)).
                        UniqueResult<Notice>();
                if (result != null)
                    response.Add(result);

                var sb = new StringBuilder();
                // UserIds must hold at least one id. Each id is appended after a comma, so {4, 9}
                // gives ",4,9", and Substring(1) drops the first comma to give "4,9". With no ids,
                // Substring(1) on an empty string throws.
                foreach (int userId in UserIds)
                {
                    sb.Append(",");
                    sb.Append(userId);
                }
                string query = string.Format(@"update User
        set MessageId=:Id
        where Id in ({0})", sb.ToString().Substring(1));
                var updateMessageId = session.
                    CreateQuery(query);
                // The notice Id is bound as a parameter, while the user ids are formatted into the
                // query text as integers.
                updateMessageId.SetInt32("Id", Id);
                updateMessageId.ExecuteUpdate();                
            });
            return response;
        }
    }
}
