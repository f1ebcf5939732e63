/*
 * Shared logic for blocking and unblocking a dealer. Subclasses fix BlockState, and execution
 * writes it to the dealer row in one update. The caller's model then has the dealer's IsBlocked
 * aspect set to match.
 */
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Dealers;
using NMagritte.Observables;
using NHibernate;

namespace BusinessLogic.Commands.Dealers
{
    public abstract class ControllingDealerCommand : BasicDealerCommand
    {
        public abstract bool BlockState { get; }

        public string UserLogin { get; set; }
        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session => ExecuteIn(session, response));
            return response;
        }

        /// <summary>
        /// A bulk HQL update writes the row directly and leaves the response empty. Subclasses call
        /// this first and add their own work in the same session.
        /// </summary>
        public virtual void ExecuteIn(ISession session, Response response)
        {
            var query = session.CreateQuery("update Dealer d set d.IsBlocked = :blocked where d.Id = :id");
            query.SetInt32("id", Dealer.Id)
                    .SetBoolean("blocked", BlockState);
            query.ExecuteUpdate();                
        }

        public override TransferObject AsTransferObject()
        {
            var transfer = base.AsTransferObject();
            transfer.Add("UserLogin", UserLogin);
            return transfer;
        }

        /// <summary>
        /// No entity comes back, so the matching loaded dealer is found by id and its aspect is
        /// set. Only the first match changes, and nothing changes if that dealer is not loaded.
        /// </summary>
        public override void ProceedResult(IModelManager entityManager, System.Collections.ArrayList result)
        {
            foreach (var each in entityManager.GetEntitiesOf(typeof(Domain.Dealer)))
            {
                var dealer = (Domain.Dealer) each;
                if (dealer.Id == Dealer.Id)
                {
                    var isBlockedAspect = entityManager.GetAspect(dealer, DealerAspects.IsBlocked);
                    isBlockedAspect.Value = BlockState;
                    return;
                }
            }            
        }
    }
}
