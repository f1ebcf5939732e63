/*
 * Two commands that each set one boolean column on the CabUser rows matching a login, then read
 * that user back so the caller gets its new state. The first writes Blocked and the second
 * AllowPayment. Both run an HQL bulk update and then a criteria lookup in the same session, and
 * both send only the login and the flag as transfer fields.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain;
using NHibernate;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.CabUsers
{
    [Serializable]
    public class CabUserControllingCommand : Command
    {
        public string Login { get; set; }
        public bool Block { get; set; }

        /// <summary>
        /// Blocked is set straight to the value of Block, so this one command both blocks and
        /// unblocks.
        /// </summary>
        public override Response ExecuteBy(IStorageManager manager)
        {
            CabUser result = null;
            var response = new Response();
            manager.WithPaymentsStorageDo(delegate(NHibernate.ISession session) {
                const string updateBlockedHql = @"update CabUser
set Blocked=:Blocked
where Login=:Login";
                IQuery updateWithBlocking = session.CreateQuery(updateBlockedHql);
                updateWithBlocking.SetBoolean("Blocked", Block);
                updateWithBlocking.SetString("Login", Login);
                // ExecuteUpdate changes every row whose Login matches. An unknown login changes
                // nothing, and the response then stays empty.
                updateWithBlocking.ExecuteUpdate();
                result =
                    session.CreateCriteria<CabUser>().Add(Restrictions.Eq("Login", Login)).
                        UniqueResult<CabUser>();
                // The response holds at most the one reloaded user; duplicate logins make
                // UniqueResult throw instead.
                if (result != null)
                    response.Add(result);
            });
            return response;
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Login", Login);
            transfer.Add("Block", Block);
        }
    }

    /// <summary>
    /// Follows the same update-then-reload pattern as the blocking command, but writes
    /// AllowPayment.
    /// </summary>
    public class ChangeAllowPaymentCabUserCommand : Command
    {
        public string Login { get; set; }
        public bool AllowPayment { get; set; }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Login", Login);
            transfer.Add("AllowPayment", AllowPayment);
        }

        public override Response ExecuteBy(IStorageManager manager)
        {
            CabUser result = null;
            var response = new Response();
            manager.WithPaymentsStorageDo(delegate(NHibernate.ISession session) {
                const string updateAllowPaymentHql = @"update CabUser
set AllowPayment=:AllowPayment
where Login=:Login";
                IQuery updateAllowPayment = session.CreateQuery(updateAllowPaymentHql);
                updateAllowPayment.SetBoolean("AllowPayment", AllowPayment);
                updateAllowPayment.SetString("Login", Login);
                // Every row with this login gets the new AllowPayment value; the reload below then
                // returns the user, if it exists.
                updateAllowPayment.ExecuteUpdate();
                result =
                    session.CreateCriteria<CabUser>().Add(Restrictions.Eq("Login", Login)).
                        UniqueResult<CabUser>();
                if (result != null)
                    response.Add(result);
            });
            return response;
        }
    }
}
