/*
 * Updates a payment point and returns it as reloaded from the database. Assigning Point copies its
 * name, address, type, dealer, profile choice and day limit into the command's fields. ExecuteBy
 * then chooses the profile and writes every field in one HQL update. It flushes, destroys a custom
 * profile the point no longer uses, and refreshes the entity so the response holds the stored
 * state.
 */
using Domain;
using NHibernate;
using Domain.Profiles;

namespace BusinessLogic.Commands.Points
{
    public class EditPointCommand : BasicPointCommand
    {
        private PaymentPoint point;

        public PaymentPoint Point
        {
            get { return point; }
            set
            {
                point = value;
                PointName = point.Name;
                PointAddress = point.Address;
                PointComment = point.Description;
                PointExternalCode = point.ExternalCode;
                PointAccount = point.Account;
                PointType = point.Type;
                PointDealer = point.Dealer;
                PointProfileType = point.Profile == null ? null : point.Profile.Type;
                // A missing profile counts as custom. Editing such a point therefore makes
                // ExecuteBy generate a new custom profile for it.
                NeedCustomProfile = point.Profile == null || point.Profile.Type is CustomProfileType;
                PointDayLimit = point.DayLimit ?? 0;
            }
        }

        public int PointId { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            Response response = new Response();
            manager.WithPaymentsStorageDo(session =>
            {
				var pointType = session.Load<PointType>(this.PointTypeId);
				var pointToBeUpdated = session.Get<PaymentPoint>(this.PointId);
				var oldProfile = pointToBeUpdated.Profile;
				PointProfile newProfile = oldProfile;
				// A point that already has a custom profile keeps it; otherwise a new one is
				// generated. When no custom profile is needed, the profile selected by
				// PointProfileId is loaded instead.
				if(this.NeedCustomProfile)
				{
					if (oldProfile == null || !oldProfile.IsCustom)
						newProfile = this.GenerateProfileFor(pointToBeUpdated, session);
				}
				else
				{
					newProfile = session.Load<PointProfile>(this.PointProfileId);
				}
                const string updateQuery =
                @"update PaymentPoint p set p.Name=:name, p.Address=:address, p.Description=:desc, p.ExternalCode=:code, p.Account=:account, p.Type=:type, p.Profile=:profile, p.DayLimit=:dayLimit
where Id=:id";
                var query = session.CreateQuery(updateQuery);
                query
                    .SetInt32("id", this.PointId)
                    .SetString("name", this.PointName)
                    .SetString("address", this.PointAddress)
                    .SetString("desc", this.PointComment)
                    .SetString("code", this.PointExternalCode)
                    .SetString("account", this.PointAccount)
                    .SetEntity("type", pointType)
                    .SetEntity("profile", newProfile)
                    .SetDouble("dayLimit", this.PointDayLimit)
                ;
                query.ExecuteUpdate();
                session.Flush();
				// The old custom profile is destroyed only after the update has been flushed, when
				// the point no longer references it.
				if(!this.NeedCustomProfile && oldProfile != null && oldProfile.IsCustom)
            	{
            		this.DestroyProfile(oldProfile, session);
            	}
                // The bulk update bypasses the session's copy of the entity, so Refresh reloads it
                // before it goes into the response.
                session.Refresh(pointToBeUpdated);
                response.Add(pointToBeUpdated);
            });
            return response;
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("PointId", this.Point.Id);
        }
    }
}
