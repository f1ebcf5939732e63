/*
 * Cancels the pending terminal commands of several payment points. Assigning Points also records
 * their ids, and only those ids go into the transfer object. ExecuteBy loads every TerminalCommand
 * for those terminals whose status is 0 and deletes each one through the session. ProceedResult
 * then removes the created-status commands from each point's ActiveCommandsSet aspect, so the
 * client lists match the database.
 */
using System.Collections;
using System.Collections.Generic;

using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions.Points;

using Domain;

using NHibernate;

using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Points
{
    public class CancelAllPointCommand : Core.Command
    {
        private List<PaymentPoint> points;
        public List<PaymentPoint> Points
        {
            get { return points; }
            // The setter derives PointIds from the list, so assigning null throws. Setting
            // PointIds alone leaves Points null, and ProceedResult needs Points.
            set
            {
                points = value;
                PointIds = points.ConvertAll<int>(
                    delegate(PaymentPoint each)
                    {
                        return each.Id;
                    });
            }
        }

        public List<int> PointIds
        {
            get;
            set;
        }

        public override Response ExecuteBy(IStorageManager manager)
        {
            Response result = new Response();
            manager.WithPaymentsStorageDo(
                delegate(ISession session)
                {
                    // The query filters on the literal status 0, while ProceedResult chooses what
                    // to remove using TerminalCommand.CreatedStatus.
                    IList commands = session
                        .CreateQuery("from TerminalCommand c where c.Terminal.Id in (:pointIds) and c.Status=0")
                        .SetParameterList("pointIds", PointIds)
                        .List();
                    foreach (object each in commands)
                    {
                        // The commands are loaded and deleted one by one as entities, not through
                        // a bulk HQL delete, so the session tracks each removal.
                        session.Delete(each);
                    }
                });
            return result;
        }

        public override void ProceedResult(IModelManager entityManager, ArrayList result)
        {
            foreach (PaymentPoint each in Points)
            {
                IListAspect list =
                    (IListAspect)entityManager.GetAspect(
                    each,
                    PaymentPointAspects.ActiveCommandsSet);
                // Commands in any other status stay in the point's active-commands aspect.
                each.ActiveCommands.ForEach(
                    delegate(TerminalCommand command)
                    {
                        if (command.Status == TerminalCommand.CreatedStatus)
                        {
                            list.RemoveItem(command);
                        }
                    });
            }
        }

        public override TransferObject AsTransferObject()
        {
            TransferObject transferObject = new TransferObject() { Clazz = GetType() };
            transferObject.Add("PointIds", PointIds);
            return transferObject;
        }
    }
}
