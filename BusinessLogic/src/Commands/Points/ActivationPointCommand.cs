/*
 * Changes whether one payment point is active. ExecuteBy runs a bulk HQL update of IsActive for
 * the row with PointId, and the Response it returns stays empty. ProceedResult then writes
 * ActiveState into the point's IsActive aspect, so the client model matches the stored value.
 */
using BusinessLogic.Descriptions.Points;

using Domain;

using NHibernate;

using NMagritte.Descriptions;
using NMagritte.Observables;
using BusinessLogic.LicenseSupport;

namespace BusinessLogic.Commands.Points
{
    public class ActivationPointCommand : Core.Command
    {
        public bool ActiveState
        {
            get; set;
        }

        public PaymentPoint Point
        {
            get;
            set;
        }

        public int PointId
        {
            get; set;
        }

        public int PointProfileId
        {
            get; set;
        }

        public override Response ExecuteBy(IStorageManager manager)
        {
            Response result = new Response();
            // An HQL bulk update writes to the database without touching entities already loaded
            // in the session, so the change reaches the client model only through ProceedResult.
            manager.WithPaymentsStorageDo(
                delegate(ISession session)
                {
                    IQuery coQuery = session.CreateQuery(
                        "update PaymentPoint p set p.IsActive=:active\r\n" +
                        "where Id=:id");
                    coQuery
                        .SetInt32("id", PointId)
                        .SetBoolean("active", ActiveState)
                        ;
                    coQuery.ExecuteUpdate();
                });
            return result;
        }

        public override void ProceedResult(IModelManager entityManager, System.Collections.ArrayList result)
        {
            IModel isActiveAspect = entityManager.GetAspect(Point, PaymentPointAspects.IsActive);
            isActiveAspect.Value = ActiveState;
        }

        public override TransferObject AsTransferObject()
        {
            TransferObject transferObject = new TransferObject() { Clazz = GetType() };
            // The id is read from Point, not from the PointId property that ExecuteBy uses, so
            // Point must be set before this is called or Point.Id throws.
            transferObject.Add("PointId", Point.Id);
            transferObject.Add("ActiveState", ActiveState);
            return transferObject;
        }
    }
}
