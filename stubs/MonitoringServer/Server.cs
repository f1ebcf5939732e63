// Stand-in for the monitoring server (a server that commands terminals, not rebuilt here): its start.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using BusinessLogic.LicenseSupport;
using Domain;
using Domain.Advertisement;
using Domain.Core;
using Domain.Menus;
using Domain.Profiles;
using Normeno.PriroNia.MonitoringClientRemoting;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Tool.hbm2ddl;
using Npgsql;
using Storages.Base.Platforms;

namespace MonitoringServer
{
    public static class Server
    {
        public const string ObjectUri = "NormenoRemotingHost";

        /// <summary>
        /// Makes the database ready and publishes the service on 127.0.0.1 at the given port; the channel
        /// is returned so that it can be unregistered.
        /// </summary>
        public static IChannel Start(int port, int channelType, string connectionString, string adminLogin, string adminPassword)
        {
            ISessionFactory factory = PrepareDatabase(connectionString, adminLogin, adminPassword);
            LicenseManager.Init();

            IDictionary properties = new Hashtable();
            properties["name"] = "MonitoringServer" + port;
            properties["port"] = port;
            properties["bindTo"] = "127.0.0.1";
            BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
            formatter.TypeFilterLevel = TypeFilterLevel.Full;
            IChannel channel = channelType == 1
                ? (IChannel)new HttpServerChannel(properties, formatter)
                : new TcpServerChannel(properties, formatter);
            ChannelServices.RegisterChannel(channel, false);

            RemotingServices.Marshal(new RemoteService(new StorageManager(factory)), ObjectUri, typeof(IRemoteServiceProvider));
            return channel;
        }

        /// <summary>
        /// Creates the database if missing, then the tables of the Domain mappings and schema.sql where
        /// absent, and the administrator account when there is no account at all.
        /// </summary>
        public static ISessionFactory PrepareDatabase(string connectionString, string adminLogin, string adminPassword)
        {
            CreateDatabase(connectionString);

            Configuration cfg = new Configuration();
            cfg.DataBaseIntegration(db =>
            {
                db.Dialect<PostgreSQL83Dialect>();
                db.Driver<NpgsqlDriver>();
                db.ConnectionString = connectionString;
            });
            cfg.AddAssembly(typeof(PaymentPoint).Assembly);
            new SchemaUpdate(cfg).Execute(false, true);
            ISessionFactory factory = cfg.BuildSessionFactory();

            using (ISession session = factory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                using (Stream stream = typeof(Server).Assembly.GetManifestResourceStream("MonitoringServer.schema.sql"))
                using (StreamReader reader = new StreamReader(stream))
                using (System.Data.Common.DbCommand command = session.Connection.CreateCommand())
                {
                    transaction.Enlist(command);
                    command.CommandText = reader.ReadToEnd();
                    command.ExecuteNonQuery();
                }
                if (session.CreateCriteria<UserWithPassword>().SetProjection(Projections.RowCount()).UniqueResult<int>() == 0)
                    AddAdministrator(session, adminLogin, adminPassword);
                transaction.Commit();
            }
            return factory;
        }

        private static void CreateDatabase(string connectionString)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(connectionString);
            string database = builder.Database;
            builder.Database = "postgres";
            using (NpgsqlConnection connection = new NpgsqlConnection(builder.ConnectionString))
            {
                connection.Open();
                using (NpgsqlCommand exists = new NpgsqlCommand("select count(*) from pg_database where datname = @name", connection))
                {
                    exists.Parameters.AddWithValue("name", database);
                    if (Convert.ToInt32(exists.ExecuteScalar()) > 0)
                        return;
                }
                // A database name cannot be a parameter; it comes from the server's own config.
                using (NpgsqlCommand create = new NpgsqlCommand("create database \"" + database.Replace("\"", "\"\"") + "\"", connection))
                {
                    create.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The administrator gets every permission bit, a group with them all and its own dealer at the
        /// top of the dealer tree; the dealer gets the first profiles, which no screen creates.
        /// </summary>
        private static void AddAdministrator(ISession session, string login, string password)
        {
            int permissions = 0;
            foreach (int bit in Enum.GetValues(typeof(ClientPermissions)))
                permissions |= bit;

            // The code knows the administrator's dealer as Dealer.AdminId: the dealer id sequence is
            // moved on so that an empty table gives it that id.
            session.CreateSQLQuery("select setval(pg_get_serial_sequence('subdealers', 'subdealerid'), "
                    + "greatest(:last, coalesce(max(SubdealerID), 0))) from Subdealers")
                .SetInt32("last", Dealer.AdminId - 1).UniqueResult();
            Dealer dealer = new Dealer { Name = login };
            session.Save(dealer);
            UserGroup group = new UserGroup { Name = "Administrators", Permissions = permissions };
            session.Save(group);
            session.Flush();
            DBPlatform.ExecuteProc(session, "CreateSubdealerRelations", dealer.Id);

            session.Save(new UserWithPassword
            {
                Login = login,
                Name = login,
                Password = password,
                Dealer = dealer,
                Group = group,
                Permissions = permissions,
                IsActivated = true
            });

            // One of each in its plainest form: a terminal template with its config and own (empty)
            // menu, a commission scheme, rewards, gateway and ad profiles, an ad type and a bank
            // requisites format.
            PointMenu menu = new PointMenu { Name = "Основное", SkinName = "default", Body = "<root><menu title=\"Меню\" /></root>" };
            session.Save(menu);
            PointProfile profile = new PointProfile { Name = "Основной", DealerId = dealer.Id, MenuId = menu.Id };
            session.Save(profile);
            session.Save(new PointConfig { ProfileId = profile.Id, SkinName = "default" });
            session.Save(new ComissionProfile { Name = "Основная", DealerId = dealer.Id });
            session.Save(new RewardsProfile { Name = "Основной", DealerId = dealer.Id });
            session.Save(new GateProfile { Name = "Основной", DealerId = dealer.Id });
            session.Save(new AdSettings { Name = "Основной", DealerId = dealer.Id });
            session.Save(new AdType { Name = "main", Title = "Основная" });
            session.Save(new ParamsFormat { Name = "Банковские реквизиты", ContentsString = "<params><param name=\"inn\" displayName=\"ИНН\" /></params>" });
        }
    }
}
