// Stand-in for the monitoring server (a server that commands terminals, not rebuilt here): the calls of
// IRemoteServiceProvider, answered from the database.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BusinessLogic;
using BusinessLogic.LicenseSupport;
using Domain;
using Domain.Advertisement;
using Domain.Menus;
using Domain.Profiles;
using Domain.Providers;
using Normeno.PriroNia.MonitoringClientRemoting;
using Normeno.PriroNia.MonitoringClientRemoting.Reports;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.Remoting;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using Storages.Base;

namespace MonitoringServer
{
    public class RemoteService : MarshalByRefObject, IRemoteServiceProvider
    {
        private readonly StorageManager storage;

        /// <summary>
        /// Logins by the session that AuthorizeUser issued them.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> sessions = new ConcurrentDictionary<string, string>();

        public RemoteService(StorageManager storage)
        {
            this.storage = storage;
        }

        /// <summary>
        /// The one published instance lives as long as the server.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public object AuthorizeUser(string connectionID, string ip, string login, string password, out int permissions, out int subdealerID, out bool strongKeys)
        {
            UserWithPassword user = null;
            storage.WithPaymentsStorageDoRead(session => {
                user = session.CreateCriteria<UserWithPassword>().Add(Restrictions.Eq("Login", login))
                    .SetFetchMode("Dealer", FetchMode.Join).UniqueResult<UserWithPassword>();
            });
            strongKeys = false;
            if (user == null || user.IsBlocked || user.Password != password)
            {
                permissions = 0;
                subdealerID = 0;
                return "-1||" + login;
            }
            permissions = user.Permissions;
            subdealerID = user.Dealer == null ? 0 : user.Dealer.Id;
            string sessionId = Guid.NewGuid().ToString("N");
            sessions[sessionId] = login;
            return "0|" + sessionId + "|" + login;
        }

        public int[] GetAccountTerminals(object clientId, string login)
        {
            return Call(clientId, () => {
                IList<int> terminals = null;
                storage.WithPaymentsStorageDoRead(session => {
                    terminals = session.CreateSQLQuery("select TerminalId from AccountTerminals where Login = :login")
                        .SetString("login", login).List<int>();
                });
                return new List<int>(terminals).ToArray();
            });
        }

        public void SetAccountTerminals(object clientId, string login, int[] terminals)
        {
            Call(clientId, () => {
                storage.WithPaymentsStorageDo(session => {
                    session.CreateSQLQuery("delete from AccountTerminals where Login = :login")
                        .SetString("login", login).ExecuteUpdate();
                    foreach (int terminal in terminals)
                        session.CreateSQLQuery("insert into AccountTerminals (Login, TerminalId) values (:login, :terminal)")
                            .SetString("login", login).SetInt32("terminal", terminal).ExecuteUpdate();
                });
                return 0;
            });
        }

        /// <summary>
        /// "" when the profile exists and each of its entries names a gateway.
        /// </summary>
        public string CheckGateProfile(object clientId, int gateProfileID)
        {
            return Call(clientId, () => {
                string result = "";
                storage.WithPaymentsStorageDoRead(session => {
                    GateProfile profile = session.Get<GateProfile>(gateProfileID);
                    if (profile == null)
                        result = "Профиль шлюзов " + gateProfileID + " не найден";
                    else if (profile.ContentSet.Any(each => each.Processing == null))
                        result = "В профиле шлюзов \"" + profile.Name + "\" есть данные без шлюза";
                });
                return result;
            });
        }

        public DataTable GetReport(object clientId, PrimitiveReport aReport)
        {
            return Call(clientId, () => {
                DataTable table = new DataTable();
                storage.WithPaymentsStorageDoRead(session => {
                    using (DbCommand command = session.Connection.CreateCommand())
                    {
                        aReport.FillDBCommand(command);
                        using (DbDataReader reader = command.ExecuteReader())
                            table.Load(reader);
                    }
                });
                // The real server's database answers COUNT as int, PostgreSQL as bigint: the client gets int.
                DataTable result = table.Clone();
                foreach (DataColumn column in result.Columns)
                    if (column.DataType == typeof(long)) column.DataType = typeof(int);
                foreach (DataRow row in table.Rows)
                    result.ImportRow(row);
                return result;
            });
        }

        /// <summary>
        /// The profile, its config, every provider's processing data, its provider settings, the
        /// commission profiles, its own menu then the groups menu, and its terminals.
        /// </summary>
        public Container GetSmartPointProfile(object clientId, int profileId)
        {
            return Call(clientId, () => {
                Container result = new Container();
                storage.WithPaymentsStorageDoRead(session => {
                    PointProfile profile = session.Get<PointProfile>(profileId);
                    result.Add(profile);
                    result.Add(session.CreateCriteria<PointConfig>().Add(Restrictions.Eq("ProfileId", (int?)profileId))
                        .UniqueResult<PointConfig>());
                    result.AddAll(session.CreateCriteria<ProviderData>()
                        .SetFetchMode("Provider", FetchMode.Join).SetFetchMode("Processing", FetchMode.Join).List());
                    result.AddAll(session.CreateCriteria<ProviderProfile>().Add(Restrictions.Eq("ProfileId", (int?)profileId))
                        .SetFetchMode("Provider", FetchMode.Join).SetFetchMode("Processing", FetchMode.Join).List());
                    result.AddAll(session.CreateCriteria<ComissionProfile>().SetFetchMode("Comissions", FetchMode.Join)
                        .SetResultTransformer(new DistinctRootEntityResultTransformer()).List());
                    result.Add(session.Get<PointMenu>(profile.MenuId.Value));
                    result.Add(session.Get<PointMenu>(PointMenu.MenuStructureId));
                    result.AddAll(session.CreateCriteria<PaymentPoint>().Add(Restrictions.Eq("Profile.Id", profileId)).List());
                });
                return result;
            });
        }

        /// <summary>
        /// Saves the created items, updates the updated ones and deletes the removed ones in one
        /// transaction; answers the created items with their new ids.
        /// </summary>
        public Container CommitChanges(object clientId, ModificationContainer container)
        {
            return Call(clientId, () => {
                storage.WithPaymentsStorageDo(session => {
                    foreach (object each in container.CreatedItems)
                        session.Save(each);
                    foreach (object each in container.UpdatedItems)
                        session.Update(each);
                    foreach (object each in container.RemovedItems)
                        session.Delete(each);
                });
                return new Container(new List<object>(container.CreatedItems));
            });
        }

        public Container GetProviderDataForCashDesk(object clientId, int providerId, int profileId)
        {
            return Call(clientId, () => {
                Container result = new Container();
                storage.WithPaymentsStorageDoRead(session => {
                    result.AddAll(session.CreateCriteria<ProviderData>().Add(Restrictions.Eq("Provider.Id", providerId))
                        .SetFetchMode("Provider", FetchMode.Join).SetFetchMode("Processing", FetchMode.Join).List());
                    result.AddAll(session.CreateCriteria<ProviderProfile>().Add(Restrictions.Eq("ProfileId", (int?)profileId))
                        .Add(Restrictions.Eq("Provider.Id", providerId)).List());
                });
                return result;
            });
        }

        /// <summary>
        /// Errors go back to the client as ServerSideException with their message; a refused licence
        /// keeps its own type.
        /// </summary>
        public Response ExecuteCommand(object clientId, TransferObject transferCommand)
        {
            return Call(clientId, () => transferCommand.RepairInstance<ICommand>().ExecuteBy(storage));
        }

        public Response GetProviderGroupsAndProcessings(object clientId)
        {
            return Call(clientId, () => {
                Response result = new Response();
                storage.WithPaymentsStorageDoRead(session => {
                    result.Add(session.Get<PointMenu>(PointMenu.MenuStructureId));
                    result.AddAll(session.CreateCriteria<Processing>().List());
                });
                return result;
            });
        }

        public QueryResult GetCriterionValues(object clientId, ValuesListCriterion aCriterion)
        {
            return Call(clientId, () => {
                QueryResult result = null;
                storage.WithPaymentsStorageDoRead(session => { result = aCriterion.GetValuesIn(session); });
                return result;
            });
        }

        /// <summary>
        /// The signed-in user's new password and public key; the account counts as activated.
        /// </summary>
        public void ActivateUserWithPassword(object clientId, string newPassword, string publicKey)
        {
            string login = LoginOf(clientId);
            Call(clientId, () => {
                storage.WithPaymentsStorageDo(session => {
                    UserWithPassword user = session.CreateCriteria<UserWithPassword>().Add(Restrictions.Eq("Login", login))
                        .UniqueResult<UserWithPassword>();
                    user.Password = newPassword;
                    user.PublicKey = publicKey;
                    user.IsActivated = true;
                });
                return 0;
            });
        }

        public Container GetAdSettings(object clientId, int profileId)
        {
            return Call(clientId, () => {
                Container result = new Container();
                storage.WithPaymentsStorageDoRead(session => {
                    result.Add(session.Get<AdSettings>(profileId));
                    result.AddAll(session.CreateCriteria<Ad>().List());
                    result.AddAll(session.CreateCriteria<AdProfile>().Add(Restrictions.Eq("SettingsId", profileId))
                        .SetFetchMode("Ad", FetchMode.Join).SetFetchMode("AdType", FetchMode.Join).List());
                    result.AddAll(session.CreateCriteria<AdType>().List());
                });
                return result;
            });
        }

        /// <summary>
        /// One entry per gateway: the stored one, or an empty one that SaveGateProfileData stores.
        /// </summary>
        public List<GateProfileData> GetGateProfileData(object clientId, int gateProfileId)
        {
            return Call(clientId, () => {
                List<GateProfileData> result = null;
                storage.WithPaymentsStorageDoRead(session => {
                    result = new List<GateProfileData>(session.CreateCriteria<GateProfileData>().Add(Restrictions.Eq("Profile.Id", gateProfileId))
                        .SetFetchMode("Profile", FetchMode.Join).SetFetchMode("Processing", FetchMode.Join).List<GateProfileData>());
                    foreach (Processing each in session.CreateCriteria<Processing>().List<Processing>())
                        if (!result.Exists(data => data.Processing == each))
                            result.Add(new GateProfileData { Profile = session.Get<GateProfile>(gateProfileId), Processing = each });
                });
                return result;
            });
        }

        /// <summary>
        /// Renames the profile and saves each entry under it, its content built from the edited keys.
        /// </summary>
        public void SaveGateProfileData(object clientId, int profileId, string profileName, List<GateProfileData> data)
        {
            Call(clientId, () => {
                storage.WithPaymentsStorageDo(session => {
                    GateProfile profile = session.Get<GateProfile>(profileId);
                    profile.Name = profileName;
                    foreach (GateProfileData each in data)
                    {
                        each.Profile = profile;
                        each.BuildContent();
                        session.SaveOrUpdate(each);
                    }
                });
                return 0;
            });
        }

        /// <summary>
        /// The rewards profiles of the dealer and of its ancestors.
        /// </summary>
        public IList GetRewardProfiles(object clientId, int subdealerId)
        {
            return Call(clientId, () => {
                IList result = null;
                storage.WithPaymentsStorageDoRead(session => {
                    result = session.CreateCriteria<RewardsProfile>()
                        .Add(Expression.Sql("this_.SubdealerId in (select h.ParentID from HierarchyMap h where h.SubdealerID = ?)", subdealerId, NHibernateUtil.Int32))
                        .List();
                });
                return result;
            });
        }

        public IList<Hashtable> GetDictionaryTable(object clientId, string table, string idColumn, string nameColumn, string extraSql)
        {
            return Call(clientId, () => {
                IList rows = null;
                storage.WithPaymentsStorageDoRead(session => {
                    // The names and the condition come as SQL from the client, as in the Type overload.
                    rows = session.CreateSQLQuery("select " + idColumn + ", " + nameColumn + " from " + table
                        + (string.IsNullOrEmpty(extraSql) ? "" : " where " + extraSql)).List();
                });
                return ToDictionary(rows);
            });
        }

        public IList<Hashtable> GetDictionaryTable(object clientId, Type entityClass, string id, string name, string extraSql)
        {
            return Call(clientId, () => {
                IList rows = null;
                storage.WithPaymentsStorageDoRead(session => {
                    ICriteria criteria = session.CreateCriteria(entityClass)
                        .SetProjection(Projections.ProjectionList().Add(Projections.Property(id)).Add(Projections.Property(name)));
                    if (!string.IsNullOrEmpty(extraSql))
                        criteria.Add(Expression.Sql(extraSql));
                    rows = criteria.List();
                });
                return ToDictionary(rows);
            });
        }

        private static IList<Hashtable> ToDictionary(IList rows)
        {
            List<Hashtable> result = new List<Hashtable>();
            foreach (object[] row in rows)
                result.Add(new Hashtable { { "Id", row[0] }, { "Name", row[1] } });
            return result;
        }

        /// <summary>
        /// The login of the session that the client id names; an unknown session is not signed in.
        /// </summary>
        private string LoginOf(object clientId)
        {
            string login;
            if (!sessions.TryGetValue(RemoteClientId.FromString(clientId).session, out login))
                throw new NotLoggedInException();
            return login;
        }

        private T Call<T>(object clientId, Func<T> call)
        {
            LoginOf(clientId);
            try
            {
                return call();
            }
            catch (Exception e) when (!(e is LicenseFailed))
            {
                Console.Error.WriteLine(e);
                throw new ServerSideException(e.Message);
            }
        }
    }
}
