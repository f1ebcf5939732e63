/*
 * Inserts a new dealer under its parent, optionally with a gate profile of its own. It then runs
 * storage procedures that set up subdealer relations and reward profiles, and returns the dealer
 * refreshed from the database.
 */
using Domain.Core;
using Storages.Base.Platforms;
using Domain;
using Domain.Profiles;
using NHibernate;
using BusinessLogic.Commands.Core;

namespace BusinessLogic.Commands.Dealers
{
    public class AddDealerCommand : BasicDealerCommand
    {
        public bool ShouldGenerateOwnGateProfile { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            // Without a rewards profile nothing is stored and the response stays empty, since the
            // profile procedures below need that profile's id.
            if (Dealer.RewardsProfile == null) return response;
            manager.WithPaymentsStorageDo(session =>
                    {
                        Dealer.BankRequisities.BuildValuesString();
                        session.Save(Dealer.BankRequisities);
                        // These flushes write the rows so that later saves and the stored
                        // procedures, which run as SQL in the same session, can see them.
                        session.Flush();
                        var parent = session.Load<Domain.Dealer>(Dealer.ParentId);
                        Dealer.Parent = parent;
                        // By default the dealer shares its parent's gate profile.
                        Dealer.GateProfile = parent.GateProfile;
                        session.Save(Dealer);
                        session.Flush();
                        if (ShouldGenerateOwnGateProfile)
                        {
                            // The dealer's own profile is named from its new id and name. For
                            // example, dealer 42 named "North" gives "42: North".
                            var gateProfile = new Domain.Profiles.GateProfile
                                                  {
                                                      Name = Dealer.Id + ": " + Dealer.Name,
                                                      DealerId = Dealer.Id
                                                  };
                            session.Save(gateProfile);
                            session.Flush();
                            Dealer.GateProfile = gateProfile;
                            session.Update(Dealer);
                            session.Flush();
                        }
                        DBPlatform.ExecuteProc(session, "CreateSubdealerRelations", Dealer.Id);
                        // Direct children of the admin dealer get the main profile set; deeper
                        // subdealers get the basic one.
                        if (Dealer.ParentId == Domain.Dealer.AdminId)
                        {
                            DBPlatform.ExecuteProc(session, "GenerateMainSubdealerProfiles", Dealer.Id, Dealer.RewardsProfile.Id);
                        }
                        else
                        {
                            DBPlatform.ExecuteProc(session, "GenerateBasicSubdealerProfiles", Dealer.Id, Dealer.RewardsProfile.Id);
                        }
                        // Refresh reloads the dealer so that changes made by the procedures appear
                        // in the response.
                        session.Refresh(Dealer);
                    });            
            response.Add(Dealer);
            return response;
        }

        public override TransferObject AsTransferObject()
        {
            var transfer = base.AsTransferObject();
            transfer.Add("ShouldGenerateOwnGateProfile", ShouldGenerateOwnGateProfile);
            return transfer;
        }
    }
}
