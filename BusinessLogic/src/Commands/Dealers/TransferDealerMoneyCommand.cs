/*
 * Runs the AssignAccount procedure in a payments storage session, with the base class's Dealer as
 * source and TargetDealer as target, and returns a response with no items; AsTransferObject adds
 * the login, target, amount and comment to the base transfer fields.
 */
using Domain;
using NHibernate;
using Storages.Base.Platforms;

namespace BusinessLogic.Commands.Dealers
{
    /// <summary>
    /// Moves an amount between two dealers' accounts through a stored procedure.
    /// </summary>
    public class TransferDealerMoneyCommand : BasicDealerCommand
    {
        public string UserLogin { get; set; }
        /// <summary>
        /// Must be set, because its Id is read inside the callback and a null target throws there.
        /// </summary>
        public Dealer TargetDealer { get; set; }
        public double Amount { get; set; }
        public string Comment { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            // No items are added, since the procedure's result stays in the database.
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
                                        {
                                            // Argument order (source, target, amount, login,
                                            // comment) must match the procedure.
                                            DBPlatform.ExecuteProc(session, "AssignAccount",
                                                                  Dealer.Id, TargetDealer.Id, Amount, UserLogin, Comment);
                                        });
            return response;
        }

        public override TransferObject AsTransferObject()
        {
            var transfer = base.AsTransferObject();
            transfer.Add("UserLogin", UserLogin);
            transfer.Add("TargetDealer", TargetDealer);
            transfer.Add("Amount", Amount);
            transfer.Add("Comment", Comment);
            return transfer;
        }
    }
}
