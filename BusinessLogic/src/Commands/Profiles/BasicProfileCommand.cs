/*
 * Commands that copy, delete, load and save ad settings and commission, rewards and point
 * profiles. Most derive from BasicProfileCommand, whose ExecuteBy opens a payments storage session
 * and hands it, together with a fresh Response, to the subclass's ExecuteIn. Copy commands let a
 * stored procedure build the copy and return its id, then load that entity into the response. On
 * the model side, several ProceedResult overrides add result[0] to, or remove Profile from, a list
 * aspect of UserData. PointProfileEditingCommand holds the helpers that both
 * SavePointProfileCommand and ConvertGroupProfileCommand use to apply provider, config and menu
 * edits to a point profile.
 */
using System;

using System.Collections;
using System.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;

using Domain.Core;
using Domain.Profiles;

using NMagritte.Observables;
using NMagritte.Descriptions;

using BusinessLogic.Descriptions;
using BusinessLogic.Commands.Core;

namespace BusinessLogic.Commands.Profiles
{
    /// <summary>
    /// Base for commands that act on one profile identified by ProfileId. UserData is the model
    /// object whose list aspects the ProceedResult overrides update.
    /// </summary>
    [Serializable]
    public abstract class BasicProfileCommand : Command
    {
        public UserData UserData { get; set; }
        
        private PersistableEntity profile;
        /// <summary>
        /// Setting Profile also copies its Id into ProfileId, so assigning null fails when Id is
        /// read.
        /// </summary>
        public PersistableEntity Profile
        {
            get
            {
                return profile;
            }
            set 
            {
                profile = value;
                ProfileId = profile.Id;
            }
        }

        /// <summary>
        /// ProfileId can be set on its own. Profile then stays null, and the ProceedResult
        /// overrides that add or remove Profile would use null.
        /// </summary>
        public int ProfileId { get; set; }

        /// <summary>
        /// Whatever ExecuteIn adds to the response is what this method returns.
        /// </summary>
        public override Response ExecuteBy(IStorageManager manager)
        {
            Response response = new Response();
            manager.WithPaymentsStorageDo(delegate(ISession session)
            {
                ExecuteIn(session, response);
            });
            return response;
        }

        public abstract void ExecuteIn(ISession session, Response response);

        /// <summary>
        /// Only ProfileId is added here. Profile and UserData are left out unless a subclass adds
        /// them itself, as SavePointProfileCommand does with Profile.
        /// </summary>
        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("ProfileId", ProfileId);
        }
    }

    /// <summary>
    /// Makes the listed points the only ones holding this ad profile; every other point that held
    /// it loses its ad settings.
    /// </summary>
    public class AssignAdSettingsCommand : BasicProfileCommand
    {
        /// <summary>
        /// Ids of the payment points that should hold this ad profile after the command runs.
        /// </summary>
        public List<int> PointIds { get; set; }

        public override void ExecuteIn(ISession session, Response response)
        {
            // Load returns a reference that serves only as a query parameter in the two updates.
            var profile = session.Load<AdSettings>(ProfileId);
            // Clears this ad profile from every payment point holding it first, so those missing
            // from PointIds end up with none. The order matters: reversed, the new assignment would be wiped.
            session.CreateQuery("update PaymentPoint p set p.AdSettings=null where p.AdSettings=:settings").SetEntity("settings", profile).ExecuteUpdate();
            var query = session.CreateQuery("update PaymentPoint p set p.AdSettings=:settings where p.Id in (:points)");
            // An empty PointIds leaves no point assigned; NHibernate rejects an empty parameter
            // list, so the update then does not run.
            query.SetEntity("settings", profile);
            if (PointIds.Count > 0)
                query.SetParameterList("points", PointIds).ExecuteUpdate();
        }

        /// <summary>
        /// Needs UserData to be set, since it reads UserData's Points list. Profile should also be
        /// set, because it is the value the listed points receive.
        /// </summary>
        public override void ProceedResult(IModelManager manager, System.Collections.ArrayList result)
        {
            base.ProceedResult(manager, result);
            
            // Mirrors the database change in the client model: points in PointIds get Profile,
            // others holding it get null, matching the two updates above.
            foreach (Domain.PaymentPoint each in (ICollection)(manager.GetAspect(UserData, UserDataAspects.Points) as IListAspect).Value)
            {
                var aspect = manager.GetAspect(each, BusinessLogic.Descriptions.Points.PaymentPointAspects.AdSettings);
                // Example: PointIds [3, 5] and model points 3, 5 and 7, where 7 held this profile.
                // Points 3 and 5 get Profile, and 7 gets null.
                if (PointIds.Exists(assignedId => each.Id == assignedId))
                {
                    aspect.Value = Profile;
                }
                else if (aspect.Value is PersistableEntity && ((PersistableEntity)aspect.Value).Id == ProfileId)
                {
                    aspect.Value = null;
                }
            }
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("PointIds", PointIds);
        }
    }

    /// <summary>
    /// Deletes an ad settings profile together with its AdProfile rows.
    /// </summary>
    public class DeleteAdSettingsCommand : BasicProfileCommand
    {
        public override void ExecuteIn(ISession session, Response response)
        {
            var adSettings = session.Load<AdSettings>(ProfileId);
            // Any payment point that still references these settings makes the command throw
            // before anything is deleted.
            if (session.CreateCriteria<Domain.PaymentPoint>().Add(Restrictions.Eq("AdSettings", adSettings)).List().Count > 0)
            {
                throw new Exception("There are points with this profile");
            }

            // The AdProfile rows keyed by this SettingsId are removed before the settings entity
            // they belong to.
            session.CreateQuery("delete AdProfile where SettingsId=" + ProfileId).ExecuteUpdate();
            session.Delete(adSettings);
        }

        /// <summary>
        /// Unlike the reward and point profile delete commands, this one removes nothing from a
        /// UserData list.
        /// </summary>
        public override void ProceedResult(IModelManager manager, ArrayList result)
        {
            base.ProceedResult(manager, result);
        }
    }

    public class CopyAdSettingsCommand : BasicProfileCommand
    {
        public string Name { get; set; }

        public override void ExecuteIn(ISession session, Response response)
        {
            // The CopyAdSettings stored procedure builds the copy from ProfileId and Name and
            // returns the new id, which Get then loads.
            var newAdSettingsId = Storages.Base.Platforms.DBPlatform.
                                                        ExecuteGenerationProc(session,
                                                                              "CopyAdSettings", ProfileId, Name);

            var adSettings = session.Get<AdSettings>(newAdSettingsId);
            response.Add(adSettings);
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Name", Name);
        }

        public override void ProceedResult(IModelManager manager, ArrayList result)
        {
            base.ProceedResult(manager, result);
            // result[0] is expected to be the AdSettings that ExecuteIn added. An empty result
            // throws here.
            var created = result[0];

            (manager.GetAspect(UserData, UserDataAspects.AdSettings) as IListAspect).AddItem(created);
        }
    }

    /// <summary>
    /// Loads every ad settings entity whose subdealer appears under DealerId in HierarchyMap.
    /// </summary>
    [Serializable]
    public class LoadAllAdSettingsCommand : LoadListAspectCommand
    {
        public int DealerId { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDoRead(delegate(ISession session)
            {
                var criteria = session.CreateCriteria<AdSettings>();
                // this_ is the alias NHibernate gives the root entity in criteria SQL, so the
                // condition filters the AdSettings rows.
                criteria.Add(Expression.Sql("this_.SubdealerId in (select h.SubdealerId from HierarchyMap h where h.ParentId=" + DealerId + ")"));
                var itemsList = criteria.List();

                response.AddAll(itemsList);                
                // Clear detaches the loaded entities from the session once they are in the
                // response.
                session.Clear();
            });
            return response;
        }

        /// <summary>
        /// Answers for the AdSettings list aspect of UserData.
        /// </summary>
        public override Boolean IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.AdSettings);
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("DealerId", DealerId);
        }
    }

    public class CopyComissionProfileCommand : BasicProfileCommand
    {
        public string Name { get; set; }

        public override void ExecuteIn(ISession session, Response response)
        {
            // Same copy pattern as the ad settings, using the CopyComissionProfile procedure.
            var createdProfileId = Storages.
                                   Base.Platforms.DBPlatform.
                                                   ExecuteGenerationProc(session,
                                                                         "CopyComissionProfile", ProfileId, Name);

            var createdProfile = session.Get<ComissionProfile>(createdProfileId);
            response.Add(createdProfile);
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Name", Name);
        }

        /// <summary>
        /// Only the base step runs, so the new commission profile is not added to any UserData list
        /// here.
        /// </summary>
        public override void ProceedResult(IModelManager manager, ArrayList result)
        {
            base.ProceedResult(manager, result);
        }
    }

    public class DeleteComissionProfileCommand : BasicProfileCommand
    {
        public override void ExecuteIn(ISession session, Response response)
        {
            // Load gives a reference whose Id is used in the relation check and which is deleted
            // afterwards.
            var comissionProfile = session.Load<ComissionProfile>(ProfileId);

            // Existence is all that matters here, so SetMaxResults(1) stops at one row. A provider
            // profile that uses this commission as either ComissionId or CabinetComissionId blocks
            // the delete.
            var hasRelations = session.CreateCriteria<ProviderProfile>()
                                       .Add(Restrictions.Or(Restrictions.Eq("ComissionId", comissionProfile.Id),
                                                            Restrictions.Eq("CabinetComissionId", comissionProfile.Id)))
                                       .SetMaxResults(1)
                                       .List().Count > 0;

            if (hasRelations)
            {
                throw new Exception("There are provider profile with this comission");
            }
            
            session.Delete(comissionProfile);
        }

        public override void ProceedResult(IModelManager manager, ArrayList result)
        {
            base.ProceedResult(manager, result);
        }
    }

    /// <summary>
    /// The dealer-hierarchy loading is inherited, and SetUpQuery only adjusts the criteria.
    /// </summary>
    [Serializable]
    public class LoadAllComissionProfilesCommand : LoadAllInDealerHierarchyCommand
    {
        protected override void SetUpQuery(NHibernate.ICriteria query)
        {
            // FetchMode.Select loads the Comissions collection with its own select instead of a
            // join.
            query.SetFetchMode("Comissions", FetchMode.Select);
        }
    }

    [Serializable]
    public class LoadAllGateProfilesCommand : LoadAllInDealerHierarchyCommand
    {
        /// <summary>
        /// No extra criteria setup for gate profiles.
        /// </summary>
        protected override void SetUpQuery(NHibernate.ICriteria query)
        {}
    }

    public class CopyRewardsProfileCommand : BasicProfileCommand
    {
        public string Name { get; set; }

        public override void ExecuteIn(ISession session, Response response)
        {
            // The CopyRewardsProfile stored procedure returns the id of the copy, which is then
            // loaded into the response.
            var createdProfileId = Storages.Base.Platforms.
                                     DBPlatform.ExecuteGenerationProc(session,
                                                                      "CopyRewardsProfile", ProfileId, Name);

            var createdProfile = session.Get<Domain.Profiles.RewardsProfile>(createdProfileId);
            response.Add(createdProfile);
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Name", Name);
        }

        public override void ProceedResult(IModelManager manager, System.Collections.ArrayList result)
        {
            base.ProceedResult(manager, result);
            // Takes the copy that ExecuteIn put first in the response and adds it to UserData's
            // reward profiles.
            var backendCreatedProfile = result[0];

            (manager.GetAspect(UserData, UserDataAspects.RewardProfiles) as IListAspect).AddItem(backendCreatedProfile);
        }
    }

    public class DeleteRewardsProfileCommand : BasicProfileCommand
    {
        public override void ExecuteIn(ISession session, Response response)
        {
            var rProfile = session.Load<Domain.Profiles.RewardsProfile>(ProfileId);
            
            // Any dealer still assigned this rewards profile makes the command throw before
            // anything is deleted.
            if (session.CreateCriteria<Domain.Dealer>()
                                    .Add(Restrictions.Eq("RewardsProfile", rProfile))
                                    .List().Count > 0)
            {
                throw new Exception("There are dealers with this profile");
            }

            // The profile's ProcessingReward rows are deleted before the profile itself.
            session.CreateQuery("delete ProcessingReward where Profile.Id=" + ProfileId).ExecuteUpdate();
            session.Delete(rProfile);
        }

        public override void
                    ProceedResult(IModelManager manager, System.Collections.ArrayList result)
        {
            // Removes Profile from the client list, so Profile must be the same object the list
            // holds.
            base.ProceedResult(manager, result);
            (manager.GetAspect(UserData, UserDataAspects.RewardProfiles) as IListAspect).RemoveItem(Profile);
        }
    }

    [Serializable]
    public class LoadAllRewardProfilesCommand : LoadAllInDealerHierarchyCommand
    {
        protected override void SetUpQuery(NHibernate.ICriteria query)
        {
            
        }
    }

    public class CopyPointProfileCommand : BasicProfileCommand
    {
        public string Name { get; set; }

        public override void ExecuteIn(ISession session, Response response)
        {
            // The CopyPointProfile procedure is also used by ConvertGroupProfileCommand, which
            // names the copy after a point.
            var createdProfileId = Storages.Base.Platforms.DBPlatform.
                                                        ExecuteGenerationProc(session,
                                                                               "CopyPointProfile", ProfileId, Name);


            var createdProfile = session.Get<Domain.Profiles.PointProfile>(createdProfileId);
            response.Add(createdProfile);
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Name", Name);
        }

        public override void ProceedResult(IModelManager manager, ArrayList result)
        {
            base.ProceedResult(manager, result);
            // The cast throws InvalidCastException if result[0] is not a PointProfile.
            var createdProfile = (Domain.Profiles.PointProfile)result[0];

            (manager.GetAspect(UserData, UserDataAspects.PointProfiles) as IListAspect).AddItem(createdProfile);
        }
    }

    public class DeletePointProfileCommand : BasicProfileCommand
    {
        public override void ExecuteIn(ISession session, Response response)
        {
            var profile = session.Load<Domain.Profiles.PointProfile>(ProfileId);
            // Any payment point still using this point profile makes the command throw.
            if (session.CreateCriteria<Domain.PaymentPoint>().Add(Restrictions.Eq("Profile", profile)).List().Count > 0)
            {
                throw new Exception("There are points with this profile");
            }

            // The PointConfig and ProviderProfile rows of the profile are removed before the
            // profile entity.
            session.CreateQuery("delete PointConfig where ProfileId=" + ProfileId).ExecuteUpdate();
            session.CreateQuery("delete ProviderProfile where ProfileId=" + ProfileId).ExecuteUpdate();

            session.Delete(profile);
        }

        public override void ProceedResult(IModelManager manager, ArrayList result)
        {
            base.ProceedResult(manager, result);
            (manager.GetAspect(UserData, UserDataAspects.PointProfiles) as IListAspect).RemoveItem(Profile);
        }
    }

    public class LoadComissionProfileCommand : BasicProfileCommand
    {
        public override void ExecuteIn(ISession session, Response response)
        {
            // ProfileId must exist. Get returns null for an unknown id, and reading Comissions
            // from it then throws.
            var profile = session.Get<Domain.Profiles.ComissionProfile>(ProfileId);
            // Initialize loads the Comissions collection while the session is still open, so the
            // returned profile carries it.
            NHibernate.NHibernateUtil.Initialize(profile.Comissions);

            response.Add(profile);
        }
    }

    public class LoadProcessingRewardsCommand : BasicProfileCommand
    {
        public override void ExecuteIn(ISession session, Response response)
        {
            var profile = session.Load<Domain.Profiles.RewardsProfile>(ProfileId);

            var criteria = session.CreateCriteria<Domain.Profiles.ProcessingReward>()
                                  .Add(Restrictions.Eq("Profile", profile));
                                  
            // ProviderData and its Processing are fetched eagerly, so every returned reward
            // already holds them.
            criteria.SetFetchMode("ProviderData", FetchMode.Eager);
            criteria.SetFetchMode("ProviderData.Processing", FetchMode.Eager);

            response.AddAll(criteria.List());
        }
    }

    /// <summary>
    /// Carries a set of provider-profile edits plus config and menu values, and applies them to a
    /// point profile through the helpers below.
    /// </summary>
    public abstract class PointProfileEditingCommand : BasicProfileCommand
    {
        /// <summary>
        /// The three lists start empty, so the ForEach calls in UpdateProviderProfiles run without
        /// a null check when a caller adds nothing.
        /// </summary>
        public PointProfileEditingCommand()
        : base()
        {
            CreatedProviders = new List<ProviderProfile>();
            UpdatedProviders = new List<ProviderProfile>();
            RemovedProviders = new List<ProviderProfile>();
        }

        public List<ProviderProfile> CreatedProviders { get; set; }
        public List<ProviderProfile> UpdatedProviders { get; set; }
        public List<ProviderProfile> RemovedProviders { get; set; }

        public PointConfig PointConfig { get; set; }
        public Domain.Menus.PointMenu Menu { get; set; }

        /// <summary>
        /// Decides whether newly saved provider profiles are added to the response.
        /// </summary>
        protected abstract bool ShouldReturnCreated();

        /// <summary>
        /// Finds the profile's single PointConfig and copies the two screen flags from the
        /// PointConfig property onto it. UniqueResult throws if more than one row matches. If none
        /// matches, config is null and the next line throws.
        /// </summary>
        protected void UpdateProfileConfig(ISession session, PointProfile profile)
        {
            var config = session.CreateCriteria<PointConfig>()
                                         .Add(Restrictions.Eq("ProfileId", profile.Id))
                                         .UniqueResult<PointConfig>();

            config.ShowAdvSecondScreen = PointConfig.ShowAdvSecondScreen;
            config.ShowTitleScreen = PointConfig.ShowTitleScreen;
            session.Update(config);
        }

        /// <summary>
        /// Applies removals first, then replacements, then creations, all against the given
        /// profile.
        /// </summary>
        protected void UpdateProviderProfiles(ISession session, PointProfile profile, Response response)
        {
            RemovedProviders.ForEach(each =>
            {
                var existed = GetExistedProviderProfile(each.Provider, profile, session);
                if (existed != null)
                {
                    session.Delete(existed);
                }

            });

            // An update is a replacement: the stored row for the same provider is deleted, and the
            // passed object is saved with its ProfileId pointed at the target profile. This lets
            // ConvertGroupProfileCommand apply edits made against the pattern profile to its new
            // copy.
            UpdatedProviders.ForEach(delegate(ProviderProfile each)
            {
                each.ProfileId = profile.Id;

                var existed = GetExistedProviderProfile(each.Provider, profile, session);
                if (existed != null)
                {
                    session.Delete(existed);
                }

                session.Save(each);
            });

            CreatedProviders.ForEach(delegate(ProviderProfile each)
            {
                // Created entries are saved without a check for an existing row for the same
                // provider.
                each.ProfileId = profile.Id;
                session.Save(each);

                if (ShouldReturnCreated()) response.Add(each);
            });
        }

        /// <summary>
        /// Overwrites the body of the profile's menu with Menu.Body. Menu must be set, and
        /// profile.MenuId must have a value, or .Value throws.
        /// </summary>
        protected void UpdateProfileMenu(ISession session, PointProfile profile)
        {
            var query = session.CreateQuery("update PointMenu m set m.Body=:body where m.Id=:menuId");
            query.SetString("body", Menu.Body)
                 .SetInt32("menuId", profile.MenuId.Value);

            query.ExecuteUpdate();
        }

        /// <summary>
        /// Looks up the provider profile for one profile and provider pair. UniqueResult throws if
        /// more than one such row exists.
        /// </summary>
        private ProviderProfile GetExistedProviderProfile(Domain.Providers.Provider provider, 
                                                          PointProfile profile, ISession session)
        {
            return session.CreateCriteria<ProviderProfile>()
                          .Add(Restrictions.Eq("ProfileId", profile.Id))
                          .Add(Restrictions.Eq("Provider", provider))
                          .UniqueResult<ProviderProfile>();
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("CreatedProviders", CreatedProviders);
            transfer.Add("UpdatedProviders", UpdatedProviders);
            transfer.Add("RemovedProviders", RemovedProviders);
            transfer.Add("Menu", Menu);
            transfer.Add("PointConfig", PointConfig);
        }
    }

    public class SavePointProfileCommand : PointProfileEditingCommand
    {
        public override void ExecuteIn(ISession session, Response response)
        {
            // The profile entity is updated first, then its config, its menu and its provider
            // profiles, all in the same session.
            session.Update(Profile);
            
            UpdateProfileConfig(session, Profile as Domain.Profiles.PointProfile);
            UpdateProfileMenu(session, Profile as Domain.Profiles.PointProfile);
            UpdateProviderProfiles(session, Profile as Domain.Profiles.PointProfile, response);
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Profile", Profile);
        }

        /// <summary>
        /// New provider profiles are returned so the caller receives the saved objects.
        /// </summary>
        protected override bool ShouldReturnCreated()
        {
            return true;
        }
    }

    /// <summary>
    /// Runs the GenerateAbsentRewards stored procedure for ProfileId. It does not derive from
    /// BasicProfileCommand, so it builds its own transfer data holding only ProfileId.
    /// </summary>
    [Serializable]
    public class AddAbsentRewardsCommand : Core.Command
    {
        public int ProfileId { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            manager.WithPaymentsStorageDo(delegate(ISession session)
            {
                Storages.Base.Platforms.DBPlatform.ExecuteProc(session, 
                                                               "GenerateAbsentRewards", ProfileId);
            });

            return new Response();
        }

        public override TransferObject AsTransferObject()
        {
            // Clazz is the runtime type, so a subclass is still named correctly in the transfer.
            TransferObject transfer = new TransferObject { Clazz = this.GetType() };
            this.FillTransferData(transfer);

            return transfer;
        }

        public virtual void FillTransferData(TransferObject transfer)
        {
            transfer.Add("ProfileId", ProfileId);
        }
    }

    /// <summary>
    /// Gives one payment point its own custom copy of its current point profile, applies the
    /// carried edits to that copy and points the payment point at it.
    /// </summary>
    public class ConvertGroupProfileCommand : PointProfileEditingCommand
    {
        public int PointId { get; set; }

        public override void ExecuteIn(ISession session, Response response)
        {
            var point = session.Get<Domain.PaymentPoint>(PointId);

            // The copy is made and edited first, then its config is set, and only then does the
            // point switch to it.
            var profile = GeneratePointProfile(session, point, response);
            UpdateProfileConfig(session, profile);

            UpdatePointProfile(session, point, profile);
            response.Add(point);
        }

        private void UpdatePointProfile(ISession session, Domain.PaymentPoint point, 
                                                          Domain.Profiles.PointProfile profile)
        {
            // The loaded point gets the new profile too, so the point added to the response shows
            // it.
            point.Profile = profile;
            
            var query = session.CreateQuery("update PaymentPoint p set p.Profile=:profile where p.Id=:id");
            query.SetEntity("profile", profile).SetInt32("id", point.Id);
            query.ExecuteUpdate();
        }

        public Domain.Profiles.PointProfile GeneratePointProfile(ISession session, 
                                                                 Domain.PaymentPoint point, 
                                                                 Response response)
        {
            // The point's current profile is the pattern, and the copy is named after the point.
            var profile = GenerateProfileFor(point, point.Profile, session);

            UpdateProviderProfiles(session, profile, response);
            // Unlike SavePointProfileCommand, the menu is optional here. Without Menu, the copied
            // menu is left unchanged.
            if (Menu != null)
            {
                UpdateProfileMenu(session, profile);
            }

            return profile;
        }   

        public Domain.Profiles.PointProfile GenerateProfileFor(Domain.PaymentPoint point, 
                                                               Domain.Profiles.PointProfile patternProfile, 
                                                               ISession session)
        {
            var newProfileId = Storages.Base.Platforms.DBPlatform.
                                                            ExecuteGenerationProc(session,
                                                                                  "CopyPointProfile",
                                                                                   patternProfile.Id,
                                                                                   point.Name);

            var profile = session.Get<Domain.Profiles.PointProfile>(newProfileId);
            // IsCustom true keeps the copy out of LoadAllPointProfilesCommand and
            // LoadPointProfilesCommand, which both filter on IsCustom false.
            profile.IsCustom = true;
            session.Update(profile);
            
            return profile;
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("PointId", PointId);
        }

        /// <summary>
        /// The response holds only the converted point, not the created provider profiles.
        /// </summary>
        protected override bool ShouldReturnCreated()
        {
            return false;
        }
    }

    /// <summary>
    /// Saves a rewards profile and upserts one ProcessingReward per entry in Rewards.
    /// </summary>
    [Serializable]
    public class SaveRewardsProfileCommand : Command
    {
        public Domain.Profiles.RewardsProfile Profile { get; set; }
        public List<Domain.Profiles.ProcessingReward> Rewards { get; set; }

        public SaveRewardsProfileCommand()
        : base()
        {
            Rewards = new List<Domain.Profiles.ProcessingReward>();
        }

        public override Response ExecuteBy(IStorageManager manager)
        {
            manager.WithPaymentsStorageDo(delegate(ISession session)
            {
                session.Update(Profile);
                // Each reward first updates the row for the same profile and provider. When no row
                // is updated, it is saved as a new one. Example: rewards for provider A, which has
                // a row, and provider B, which has none: A's four values are overwritten and B is
                // inserted.
                Rewards.ForEach(delegate(Domain.Profiles.ProcessingReward each)
                {
                    var query = session.CreateQuery(
                                 "update ProcessingReward r set Amount=:amount, Percent=:percent, " +
                                                         "AdditionalFeeAmount=:add_amount, AdditionalFeePercent=:add_percent " + 
                                                         "where r.Profile=:profile and r.ProviderData=:provider");

                    query.SetDouble("amount", each.Amount)
                         .SetDouble("percent", each.Percent)
                         .SetDouble("add_amount", each.AdditionalFeeAmount)
                         .SetDouble("add_percent", each.AdditionalFeePercent)
                         .SetEntity("profile", Profile)
                         .SetEntity("provider", each.ProviderData);    

                    if (query.ExecuteUpdate() == 0)
                    {
                        session.Save(each);
                    }
                });
            });
                                                    
            return new Response();
        }

        public override TransferObject AsTransferObject()
        {
            TransferObject transfer = new TransferObject { Clazz = this.GetType() };
            this.FillTransferData(transfer);

            return transfer;
        }

        /// <summary>
        /// Only Profile and Rewards go into the transfer; no base fields are added.
        /// </summary>
        public virtual void FillTransferData(TransferObject transfer)
        {
            transfer.Add("Profile", Profile);
            transfer.Add("Rewards", Rewards);
        }
    }

    [Serializable]
    public class LoadAllPointProfilesCommand : LoadListAspectCommand
    {
        public int DealerId { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDoRead(delegate(ISession session)
            {
                // Loads non-custom point profiles whose subdealer is under DealerId in
                // HierarchyMap, the same way as the ad settings loader.
                var criteria = session.CreateCriteria<PointProfile>();
                criteria.Add(Restrictions.Eq("IsCustom", false));
                criteria.Add(Expression.Sql(
                                "this_.SubdealerId in (select h.SubdealerId from HierarchyMap h where h.ParentId=" 
                                                                        + DealerId + ")"));
                var itemsList = criteria.List();

                response.AddAll(itemsList);
                // Detaches the loaded profiles from the session after they are in the response.
                session.Clear();
            });
            return response;
        }

        public override Boolean IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.PointProfiles);
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("DealerId", DealerId);
        }
    }

    [Serializable]
    public class LoadPointProfilesCommand : LoadListAspectCommand
    {
        public int DealerId { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            Response response = new Response();

            manager.WithPaymentsStorageDo(delegate(ISession session) {

                // Unlike LoadAllPointProfilesCommand, this one matches DealerId directly and does
                // not use the hierarchy.
                var list = session.CreateCriteria(typeof(Domain.Profiles.PointProfile))
                                  .Add(Restrictions.Eq("DealerId", DealerId))
                                  .Add(Restrictions.Eq("IsCustom", false))
                                  .List();
                
                response.AddAll(list);
            });

            return response;
        }

        public override Boolean IsFor(IDescription description)
        {
            // Answers for the dealer's PointProfiles aspect, not the UserData one.
            return description.IsSameAs(BusinessLogic.Descriptions.Dealers.DealerAspects.PointProfiles);
        }

        public override TransferObject AsTransferObject()
        {
            // The transfer is built by hand from the aspect fields Identity, EntityClass and
            // AspectName, plus DealerId.
            TransferObject transfer = new TransferObject { Clazz = this.GetType() };

            transfer.Add("Identity", this.Identity);
            transfer.Add("EntityClass", this.EntityClass);
            transfer.Add("AspectName", this.AspectName);

            transfer.Add("DealerId", this.DealerId);

            return transfer;
        }
    }
}
