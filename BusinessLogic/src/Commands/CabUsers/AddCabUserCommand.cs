/*
 * Inserts a new CabUser into the payments storage, throwing when a user with the same login
 * already exists; the response is always empty.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.CabUsers
{
    [Serializable]
    public class AddCabUserCommand : Command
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
                delegate(NHibernate.ISession session)
                    {
                        // UniqueResult gives null when no row matches and throws if several rows
                        // share the login.
                        CabUser existed =
                            session.CreateCriteria<CabUser>().Add(Restrictions.Eq("Login", CabUser.Login)).
                                UniqueResult<CabUser>();
                        if (existed != null) throw new Exception("User already exists");

                        session.Save(CabUser);
                        // Flush sends the insert to the database before the delegate returns.
                        session.Flush();
                    });
            return response;
        }
    }
}
