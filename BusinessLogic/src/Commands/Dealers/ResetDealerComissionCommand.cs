/*
 * Sets one dealer's total comission to zero with a bulk update and returns that dealer read back
 * from the session.
 */
using Domain;
using NHibernate;

namespace BusinessLogic.Commands.Dealers
{
    public class ResetDealerComissionCommand : BasicDealerCommand
    {
        /// <summary>
        /// Sent along in the transfer data but not used by the update itself.
        /// </summary>
        public string UserLogin { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
                                        {
                                            var query =
                                                session.
                                                    CreateQuery("update Dealer d set d.TotalComission=0 where d.Id=:dealerId");
                                            query.SetInt32("dealerId", Dealer.Id);
                                            query.ExecuteUpdate();
                                            // The zero is written without reading the dealer
                                            // first; the dealer is fetched only afterwards so that
                                            // it can be returned.
                                            response.Add(session.Get<Dealer>(Dealer.Id));
                                        });
            return response;
        }

        public override TransferObject AsTransferObject()
        {
            var transfer = base.AsTransferObject();
            transfer.Add("UserLogin", UserLogin);
            return transfer;
        }
    }
}
