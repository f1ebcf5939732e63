/*
 * Base for dealer commands: it carries the dealer and packs it, together with the concrete command
 * type, into a transfer object that subclasses extend with their own fields.
 */
using Storages.Base.Platforms;
using Domain.Profiles;
using NHibernate;

namespace BusinessLogic.Commands.Dealers
{
    public abstract class BasicDealerCommand : Core.Command
    {
        public Domain.Dealer Dealer { get; set; }

        public override TransferObject AsTransferObject()
        {
            var transfer = new TransferObject
                           {
                               Clazz = GetType()
                           };
            transfer.Add("Dealer", Dealer);
            return transfer;
        }
    }
}
