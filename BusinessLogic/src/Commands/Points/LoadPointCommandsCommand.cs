/*
 * Loads the terminal commands of the given points into the user's PointCommands list aspect
 * through a read-only storage session. The query filters on status and then either on active
 * statuses or on a creation-time window. It returns the newest commands first, capped at
 * MaxResultsCount. ResultReceived clears the list and the TerminalCommand cache, and ProceedResult
 * puts the loaded commands into the aspect and marks it loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;

using Domain;

using NHibernate;
using NHibernate.Criterion;

using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Points
{
    [Serializable]
    public class LoadPointCommandsCommand : LoadListAspectCommand
    {
        /// <summary>
        /// The cap is a static mutable field, so changing it affects every instance of this
        /// command.
        /// </summary>
        public static int MaxResultsCount = 500;

        public int[] PointIds { get; set; }

        public DateTime StartPeriod { get; set; }
        public DateTime EndPeriod { get; set; }

        public bool OnlyActive { get; set; }
        public bool OnlyConfirmed { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            Response response = new Response();
            manager.WithPaymentsStorageDoRead(
                delegate(ISession session)
                {
                    ICriteria coCriteria = session.CreateCriteria<TerminalCommand>();
                    coCriteria.Add(Restrictions.In("Terminal.Id", PointIds));
                    // Restrictions added to one ICriteria are combined with AND, so this status
                    // filter also narrows the OnlyActive filter below.
                    if (OnlyConfirmed)
                    {
                        coCriteria.Add(Restrictions.Ge("Status", TerminalCommand.CreatedStatus));
                    }
                    else
                    {
                        coCriteria.Add(Restrictions.Eq("Status", TerminalCommand.UnconfirmedStatus));
                    }

                    if (OnlyActive)
                    {
                        // Active means not yet done: created (0) or received (2) when confirmed,
                        // and every unconfirmed (-1) command otherwise.
                        coCriteria.Add(
                            Restrictions.Or(
                            Restrictions.Or(
                            Restrictions.Eq("Status", TerminalCommand.CreatedStatus),
                            Restrictions.Eq("Status", TerminalCommand.ReceivedStatus)),
                            Restrictions.Eq("Status", TerminalCommand.UnconfirmedStatus)));
                    }
                    else
                    {
                        // If EndPeriod is exactly midnight today, it moves to midnight tomorrow so
                        // that today's commands fall inside the inclusive Between. Midnight on an
                        // earlier day is not moved, so that day's later commands are left out. The
                        // property itself is changed, so a second run on the same day sees
                        // tomorrow's date and does not add another day.
                        DateTime end = EndPeriod;
                        if (end.Date.Equals(DateTime.Today))
                        {
                            if (end.TimeOfDay.Equals(TimeSpan.Zero))
                            {
                                EndPeriod+=TimeSpan.FromDays(1);
                            }
                        }
                        coCriteria.Add(Restrictions.Between("CreationDateTime", StartPeriod, EndPeriod));
                    }

                    // Ordering is applied before the row limit, so the cap keeps the newest 500
                    // commands, not an arbitrary 500.
                    coCriteria.AddOrder(Order.Desc("CreationDateTime"));
                    coCriteria.SetMaxResults(MaxResultsCount);

                    IList list = coCriteria.List();
                    response.AddAll(list);
                });
            return response;
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("PointIds", PointIds);
            transfer.Add("OnlyActive", OnlyActive);
            transfer.Add("OnlyConfirmed", OnlyConfirmed);
            transfer.Add("StartPeriod", StartPeriod);
            transfer.Add("EndPeriod", EndPeriod);
        }

        public override bool  IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.PointCommands);
        }

        /// <summary>
        /// Clearing the list and resetting the TerminalCommand cache keep commands from an earlier
        /// load from lingering next to the new result.
        /// </summary>
        public override void ResultReceived(IModelManager manager, Response response)
        {
            ((IListAspect)Aspect).Clear();
            manager.ResetCacheFor<TerminalCommand>();
        }

        /// <summary>
        /// SetItems replaces the list contents, and IsLoaded marks the aspect as filled so it is
        /// not treated as still pending.
        /// </summary>
        public override void ProceedResult(IModelManager entityManager, ArrayList result)
        {
            ((IListAspect)Aspect).SetItems(result);
            Aspect.IsLoaded = true;
        }
    }
}
