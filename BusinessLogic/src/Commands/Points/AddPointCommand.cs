/*
 * Creates a new payment point after asking the license manager for room for one more. Inside one
 * storage session it builds the point from the inherited fields and saves it with an initial
 * incassation record. It then attaches either a newly generated custom profile or an existing one,
 * and returns the point in the response. ProceedResult appends that point to the user's Points
 * list aspect.
 */
using System;

using Domain;
using Domain.Core;
using Domain.Menus;
using Domain.Profiles;

using NHibernate;

using NMagritte.Descriptions;
using NMagritte.Observables;

using BusinessLogic.Descriptions;
using BusinessLogic.LicenseSupport;

namespace BusinessLogic.Commands.Points
{
    public class AddPointCommand : BasicPointCommand
    {
        public UserData UserData { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            // The license request runs before the storage session is opened, so no point or
            // incassation is written until it has returned.
            LicenseManager.RequestMorePoints(manager);

            Response response = new Response();

            manager.WithPaymentsStorageDo(
                delegate(ISession session)
                {
                    // Load returns an NHibernate proxy for the id without querying, so a missing
                    // dealer or type surfaces only when the proxy is first used or the flush
                    // writes its reference.
                    Dealer dealer = session.Load<Dealer>(DealerId);
                    PointType pointType = session.Load<PointType>(PointTypeId);

                    PaymentPoint point = new PaymentPoint();
                    point.Name = PointName;
                    point.Address = PointAddress;
                    point.Description = PointComment;
                    point.ExternalCode = PointExternalCode;
                    point.Account = PointAccount;
                    point.Type = pointType;
                    point.Dealer = dealer;
                    point.DayLimit = PointDayLimit;

                    // The new point gets an incassation with zero amounts and fixed 2000-01-01
                    // event and server times.
                    Incassation incass = new Incassation();
                    incass.Point = point;
                    incass.EventDateTime = new DateTime(2000, 1, 1);
                    incass.ServerDateTime = new DateTime(2000, 1, 1);
                    incass.MonitoringAmount = 0;
                    incass.FullMonitoringAmount = 0;

                    session.Save(point);
                    session.Save(incass);
                    // Flushing writes the point and its incassation before the profile step, so
                    // the queries GenerateProfileFor runs in this session see the stored point.
                    session.Flush();

                    PointProfile profile;
                    if (NeedCustomProfile)
                    {
                        profile = GenerateProfileFor(point, session);
                    }
                    else
                    {
                        profile = session.Load<PointProfile>(PointProfileId);
                    }

                    point.Profile = profile;

                    // The profile is known only after the point has been saved, so the point is
                    // written a second time with its Profile set.
                    session.Update(point);
                    response.Add(point);
                });
            return response;
        }

        public override void ProceedResult(IModelManager entityManager, System.Collections.ArrayList result)
        {
            IListAspect aspect = (IListAspect)entityManager.GetAspect(UserData, UserDataAspects.Points);
            // result[0] is the PaymentPoint that ExecuteBy added as the response's only item.
            aspect.AddItem(result[0]);
        }
    }
}
