/*
 * Blocks a dealer and then, in the same session and response, every payment point that belongs to
 * that dealer.
 */
using System.Collections.Generic;
using BusinessLogic.Commands.Points;
using NHibernate;

namespace BusinessLogic.Commands.Dealers
{
    public class BlockDealerCommand : ControllingDealerCommand
    {
        public override bool BlockState
        {
            get { return true; }
        }

        public override void ExecuteIn(ISession session, Response response)
        {
            base.ExecuteIn(session, response);
            // The point query runs after the dealer update. All of the dealer's points, along with
            // the same login, are handed to BlockPointCommand.
            var points = session.CreateCriteria<Domain.PaymentPoint>()
                .Add(NHibernate.Criterion.Restrictions.Eq("Dealer", Dealer))
                .List<Domain.PaymentPoint>();
            new BlockPointCommand
            {
                UserLogin = UserLogin,
                BlockState = true,
                Points = new List<Domain.PaymentPoint>(points),
            }.ExecuteIn(session, response);
        }
    }
}
