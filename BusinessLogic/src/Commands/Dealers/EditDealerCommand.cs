/*
 * Saves a dealer's bank requisites, then rewrites its name, rewards profile and (when it has an
 * account) its account limit in one update. It finally attaches the requisites to the stored
 * dealer and returns that dealer.
 */
using NHibernate;
using Storages.Base.Platforms;

namespace BusinessLogic.Commands.Dealers
{
    public class EditDealerCommand : BasicDealerCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
                                        {
                                            // The values string is built before the save so that
                                            // the stored requisites carry it.
                                            Dealer.BankRequisities.BuildValuesString();
                                            session.SaveOrUpdate(Dealer.BankRequisities);
                                            // The limit clause and its parameter appear together
                                            // only for dealers with an account. A dealer without
                                            // one gets only its name and rewards profile set.
                                            var s = "" +
                                                    "update Dealer d \r\n" +
                                                    (Dealer.HasAccount()
                                                        ? "set d.Name = :name, d.Account.Limit = :limit, d.RewardsProfile = :rewardsProfile\r\n"
                                                        : "set d.Name = :name, d.RewardsProfile = :rewardsProfile\r\n") +
                                                    "where d.Id = :id";
                                            var query = session.CreateQuery(s)
                                                .SetInt32("id", Dealer.Id)
                                                .SetString("name", Dealer.Name)
                                                .SetEntity("rewardsProfile", Dealer.RewardsProfile);
                                            if (Dealer.HasAccount())
                                            {
                                                query.SetDouble("limit", Dealer.Account.Limit);
                                            }
                                            query.ExecuteUpdate();
                                            // The dealer is read back after the update and given
                                            // the saved requisites. This session instance is what
                                            // the response holds.
                                            var dealer = session.Get<Domain.Dealer>(Dealer.Id);
                                            dealer.BankRequisities = Dealer.BankRequisities;
                                            session.Update(dealer);
                                            response.Add(dealer);
                                        });
            return response;
        }
    }
}
