/*
 * Clears a dealer's blocked flag only; its payment points are left as they are.
 */
using BusinessLogic.Commands.Points;
using NHibernate;

namespace BusinessLogic.Commands.Dealers
{
    public class UnblockDealerCommand : ControllingDealerCommand
    {
        public override bool BlockState
        {
            get { return false; }
        }               
    }
}
