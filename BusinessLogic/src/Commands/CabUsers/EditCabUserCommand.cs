/*
 * Changes only the OperationPhone of an existing CabUser, found by the login of the passed object;
 * every other property of that object is ignored, and the response is empty.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain;
using Domain.Core;
using NHibernate;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.CabUsers
{
    [Serializable]
    public class EditCabUserCommand : Command
    {
        public CabUser CabUser { get; set; }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("CabUser", CabUser);
        }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(
                delegate(ISession session)
                    {
                        // The login must match a stored user, because a null result here makes
                        // old.Id throw before any update runs.
                        CabUser old = session.CreateCriteria<CabUser>().Add(Restrictions.Eq("Login", CabUser.Login)).
                            UniqueResult<CabUser>();
                        string hql = @"update CabUser
set OperationPhone = :OperationPhone
where Id=:Id";
                        // The update is keyed by the stored row's Id, so the phone is written to
                        // exactly that user.
                        session.CreateQuery(hql)
                            .SetInt32("Id", old.Id).SetString("OperationPhone", CabUser.OperationPhone)
                            .ExecuteUpdate();
                    });
            return response;
        }
    }
}
