/*
 * Commits a dealer's subdealer rewards through a stored procedure, passing it the login, the
 * dealer id and the chosen date and time.
 */
using System;
using Storages.Base;
using Storages.Base.Platforms;
using Domain;
using Domain.Profiles;
using NHibernate;

namespace BusinessLogic.Commands.Dealers
{
    public class CommitDealerRewardsCommand : BasicDealerCommand
    {
        public string UserLogin { get; set; }
        public DateTime DateTime { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
                 {
                     DBPlatform.ExecuteProc(session, "CommitSubdealersReward", UserLogin,
                                       Dealer.Id, DateTime);
                 });
            // The response stays empty, so ExecuteCommand loads no entities for this command.
            return response;
        }

        public override TransferObject AsTransferObject()
        {
            var transfer = base.AsTransferObject();
            transfer.Add("DateTime", DateTime);
            transfer.Add("UserLogin", UserLogin);
            return transfer;
        }
    }
}
