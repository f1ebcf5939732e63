/*
 * Abstract base for commands that carry a payment point's editable fields. It holds those fields,
 * with entity-valued setters that also keep the matching ids, and writes them into a
 * TransferObject under fixed keys. It also provides profile helpers for subclasses. DestroyProfile
 * removes a point profile, its provider profile rows and, when nothing else uses it, its menu.
 * GenerateProfileFor builds a custom profile from one existing profile of the same dealer.
 */
using System;

using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Profiles;

using Domain;
using Domain.Core;
using Domain.Menus;
using Domain.Profiles;

using NHibernate;
using NHibernate.Criterion;

using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Points
{
    public abstract class BasicPointCommand : Core.Command
    {
        /// <summary>
        /// These keys name the name, address and comment fields in the transfer object; the other
        /// fields use string literals in FillDataTransferFields.
        /// </summary>
        public const string PointNameAspect = "PointName";
        public const string PointAddressAspect = "PointAddress";
        public const string PointCommentAspect = "PointComment";

        public string PointName
        {
            set;
            get;
        }

        public string PointAddress
        {
            set;
            get;
        }

        public string PointComment
        {
            set;
            get;
        }

        public string PointExternalCode
        {
            set;
            get;
        }

        public string PointAccount
        {
            set;
            get;
        }
        public double PointDayLimit
        {
            get;
            set;
        }

        public PointType PointType
        {
            get { return pointType; }
            // The setter copies the id into PointTypeId so the id can be serialized and loaded
            // later; assigning null throws a NullReferenceException.
            set
            {
                pointType = value;
                PointTypeId = pointType.Id;
            }
        }
        public int PointTypeId
        {
            set;
            get;
        }

        public PointProfileType PointProfileType
        {
            set;
            get;
        }

        public int PointProfileId
        {
            set;
            get;
        }

        /// <summary>
        /// The entity is used only to fill the "DealerId" transfer field, while AddPointCommand
        /// loads the dealer through the DealerId property.
        /// </summary>
        public Dealer PointDealer
        {
            set;
            get;
        }

        public int DealerId
        {
            set;
            get;
        }

        public bool NeedCustomProfile
        {
            set;
            get;
        }

        private PointType pointType;

        /// <summary>
        /// PointDealer and PointProfileType must be non-null here. The "PointProfileId" and
        /// "NeedCustomProfile" values come from PointProfileType, not from the PointProfileId and
        /// NeedCustomProfile properties, so a CustomProfileType sends true whatever the property
        /// holds.
        /// </summary>
        protected virtual void FillDataTransferFields(TransferObject transfer)
        {
            transfer.Add(PointNameAspect, PointName);
            transfer.Add(PointAddressAspect, PointAddress);
            transfer.Add(PointCommentAspect, PointComment);
            transfer.Add("PointExternalCode", PointExternalCode);
            transfer.Add("PointAccount", PointAccount);
            transfer.Add("DealerId", PointDealer.Id);
            transfer.Add("PointTypeId", PointTypeId);
            transfer.Add("PointProfileId", PointProfileType.ProfileId);
            transfer.Add("NeedCustomProfile", PointProfileType is CustomProfileType);
            transfer.Add("PointDayLimit", PointDayLimit);
        }

        public override TransferObject AsTransferObject()
        {
            TransferObject transferObject = new TransferObject() { Clazz = GetType() };
            FillDataTransferFields(transferObject);
            return transferObject;
        }

        /// <summary>
        /// Steps run in order, each flushed: the provider profile rows are removed by bulk delete,
        /// then the profile itself, then its menu if unused. The profile has to be gone before the
        /// menu check so it is not counted as a user of the menu.
        /// </summary>
        public void DestroyProfile(PointProfile profile, ISession session)
        {
            IQuery coQuery = session.CreateQuery(
                "delete ProviderProfile p where p.ProfileId=:profileId");
            coQuery.SetInt32("profileId", profile.Id);
            coQuery.ExecuteUpdate();
            session.Flush();

            session.Delete(profile);
            session.Flush();

            // Load is outside the try block, so only failures in the menu count or delete are
            // swallowed; the profile deletion already flushed stays in effect.
            PointMenu coPointMenu = session.Load<PointMenu>(profile.MenuId);
            try
            {
                TryDeleteMenu(session, coPointMenu);
            }
            catch
            {
            }
        }

        private void TryDeleteMenu(ISession session, PointMenu menu)
        {
            // Counts the profiles that still reference the menu. For example, if two profiles
            // shared the menu and one was just deleted, the count is 1 and the menu is kept.
            int coProfileCount = session.CreateCriteria<PointProfile>()
                .SetProjection(Projections.Count(Projections.Id()))
                .Add(Restrictions.Eq("MenuId", menu.Id)).UniqueResult<int>();

            if (coProfileCount == 0)
            {
                session.Delete(menu);
            }
            session.Flush();
        }

        /// <summary>
        /// The first profile found for the point's dealer serves as the template for
        /// ConvertGroupProfileCommand. SetMaxResults(1) keeps UniqueResult from failing when the
        /// dealer has several profiles, and the template is null when the dealer has none.
        /// </summary>
        public PointProfile GenerateProfileFor(PaymentPoint persistedPoint, NHibernate.ISession session)
        {
            ConvertGroupProfileCommand convert = new ConvertGroupProfileCommand();
            ICriteria profiles = session.CreateCriteria<PointProfile>()
                .Add(Restrictions.Eq("DealerId", persistedPoint.Dealer.Id));
            profiles.SetMaxResults(1);

            PointProfile pointProfile = profiles.UniqueResult<PointProfile>();
            return convert.GenerateProfileFor(persistedPoint, pointProfile, session);
        }
    }
}
