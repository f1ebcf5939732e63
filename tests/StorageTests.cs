using System;
using System.IO;
using System.Linq;
using BusinessLogic;
using BusinessLogic.Commands.Dealers;
using BusinessLogic.Commands.Points;
using Domain;
using Domain.Core;
using Domain.Menus;
using Domain.Payments;
using Domain.Profiles;
using Domain.Providers.Reports;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Tool.hbm2ddl;
using Storages.Base;
using Storages.Base.Platforms;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Runs against PostgreSQL: the database named by MONITORING_TEST_DB (default below) is emptied, and the
  /// schema is made from the Domain mappings plus stubs/MonitoringServer/schema.sql.
  /// </summary>
  public class StorageTests
  {
    /// <summary>
    /// The environment variable wins when it is set. The literal is used only when it is absent.
    /// </summary>
    static readonly string ConnectionString = System.Environment.GetEnvironmentVariable("MONITORING_TEST_DB")
      ?? "Server=127.0.0.1;Port=5432;Database=monitoring_test;User Id=postgres;Password=postgres";

    // The database is emptied and its schema made once, by the first test that needs it.
    static readonly Lazy<ISessionFactory> Factory = new Lazy<ISessionFactory>(CreateDatabase);

    static ISessionFactory CreateDatabase()
    {
      var cfg = new Configuration();
      cfg.DataBaseIntegration(db =>
      {
        db.Dialect<PostgreSQL83Dialect>();
        db.Driver<NpgsqlDriver>();
        db.ConnectionString = ConnectionString;
      });
      cfg.AddAssembly(typeof(PaymentPoint).Assembly);
      var sessionFactory = cfg.BuildSessionFactory();

      // Dropping the public schema with cascade removes every table and row in the database named
      // by the connection string. The factory is built first only to get a connection for this.
      Execute(sessionFactory, "drop schema public cascade; create schema public;");
      // Arguments false, true: no script is printed and the changes are applied to the database.
      new SchemaUpdate(cfg).Execute(false, true);
      // schema.sql runs only after the mapped tables have been made.
      Execute(sessionFactory, File.ReadAllText(SchemaFile()));
      return sessionFactory;
    }

    static string SchemaFile()
    {
      var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      // Walks up from the output directory until the file is found. If no ancestor holds it, dir
      // becomes null at the root and the loop throws.
      while (!File.Exists(Path.Combine(dir.FullName, "stubs/MonitoringServer/schema.sql")))
        dir = dir.Parent;
      return Path.Combine(dir.FullName, "stubs/MonitoringServer/schema.sql");
    }

    /// <summary>
    /// Each call opens its own session and runs outside a transaction. The text may hold several
    /// statements.
    /// </summary>
    static void Execute(ISessionFactory sessionFactory, string sql)
    {
      using (var session = sessionFactory.OpenSession())
      using (var command = session.Connection.CreateCommand())
      {
        command.CommandText = sql;
        command.ExecuteNonQuery();
      }
    }

    [Fact]
    public void SchemaAndSqlFileAreCreatedOnAnEmptyDatabase()
    {
      using (var session = Factory.Value.OpenSession())
      {
        Assert.Equal("Resurrected", session.Get<PaymentStatus>(PaymentStatus.Resurrected.Id).Name);
        // The schema file may run again on a filled database.
        Execute(Factory.Value, File.ReadAllText(SchemaFile()));
      }
    }

    [Fact]
    public void CopyPointProfileYieldsTheIdOfACopyWithItsOwnMenuAndConfig()
    {
      using (var session = Factory.Value.OpenSession())
      using (var transaction = session.BeginTransaction())
      {
        var menu = new PointMenu { Name = "menu", Body = "<menu />" };
        session.Save(menu);
        var profile = new PointProfile { Name = "pattern", MenuId = menu.Id };
        session.Save(profile);
        session.Save(new PointConfig { ProfileId = profile.Id, SkinName = "skin" });
        // Flush writes the menu, profile and config before the procedure copies them inside the
        // same transaction.
        session.Flush();

        int copyId = DBPlatform.ExecuteGenerationProc(session, "CopyPointProfile", profile.Id, "copy");

        var copy = session.Get<PointProfile>(copyId);
        Assert.Equal("copy", copy.Name);
        // A different menu id shows the copy got its own menu rather than sharing the pattern's.
        Assert.NotEqual(menu.Id, copy.MenuId);
        Assert.Equal("<menu />", session.Get<PointMenu>(copy.MenuId).Body);
        Assert.Equal("skin", session.CreateCriteria<PointConfig>()
          .Add(NHibernate.Criterion.Restrictions.Eq("ProfileId", (int?)copyId)).UniqueResult<PointConfig>().SkinName);
        transaction.Commit();
      }
    }

    [Fact]
    public void AReportFormatComesBackWithItsFieldsInOrder()
    {
      int id;
      using (var session = Factory.Value.OpenSession())
      using (var transaction = session.BeginTransaction())
      {
        var format = new TextDataSourceFormat { Separator = ";" };
        format.Fields.Add(new DataFieldWrapper { Field = new FixedDataField { Value = "x" } });
        format.Fields.Add(new DataFieldWrapper { Field = new AmountPaymentField() });
        session.Save(format);
        transaction.Commit();
        id = format.Id;
      }
      // A second session reads the format back from the database, not from the first session's
      // cache.
      using (var session = Factory.Value.OpenSession())
      {
        var format = session.Get<TextDataSourceFormat>(id);
        Assert.Equal(";", format.Separator);
        Assert.Equal("x", ((FixedDataField)format.Fields[0].Field).Value);
        Assert.IsType<AmountPaymentField>(format.Fields[1].Field);
        // NameParts is never filled above, so this part comes without being set.
        Assert.IsType<CreationDatePaymentField>(format.NameParts[0].Field);
      }
    }

    /// <summary>
    /// The stand-in's storage for the commands: one session each, writes in a transaction.
    /// </summary>
    class Storage : IStorageManager
    {
      public void WithPaymentsStorageDoRead(Action<ISession> action)
      {
        using (var session = Factory.Value.OpenSession())
          action(session);
      }

      public void WithPaymentsStorageDo(Action<ISession> action)
      {
        using (var session = Factory.Value.OpenSession())
        using (var transaction = session.BeginTransaction())
        {
          // If the action throws, Commit is skipped and disposing the transaction rolls it back.
          action(session);
          transaction.Commit();
        }
      }

      public void WithBackStorageDo(Action<ISession> action)
      {
        // Back storage and payments storage are the same database here.
        WithPaymentsStorageDo(action);
      }
    }

    [Fact]
    public void LoadPaymentPointsCommandFindsThePointAsEditPointCommandLeftIt()
    {
      var storage = new Storage();
      Dealer dealer = null;
      PointProfile profile = null;
      PaymentPoint point = null;
      storage.WithPaymentsStorageDo(session =>
      {
        dealer = new Dealer { Name = "dealer" };
        session.Save(dealer);
        // The dealer row must be written before CreateSubdealerRelations runs with its id.
        session.Flush();
        DBPlatform.ExecuteProc(session, "CreateSubdealerRelations", dealer.Id);
        profile = new PointProfile { Name = "profile", DealerId = dealer.Id };
        session.Save(profile);
        // Load gives a proxy for point type 0 without a query, so that row must exist when the
        // point is flushed.
        point = new PaymentPoint { Name = "old", Dealer = dealer, Profile = profile, Type = session.Load<PointType>(0) };
        session.Save(point);
      });

      new EditPointCommand
      {
        PointId = point.Id, PointName = "new", PointAddress = "", PointComment = "", PointExternalCode = "",
        PointAccount = "", PointTypeId = PointType.CashDesk.Id, PointProfileId = profile.Id
      }.ExecuteBy(storage);
      var points = new LoadPaymentPointsCommand { DealerId = dealer.Id }.ExecuteBy(storage).GetAll<PaymentPoint>();

      var loaded = Assert.Single(points);
      Assert.Equal("new", loaded.Name);
      Assert.Equal(PointType.CashDesk.Id, loaded.Type.Id);
    }

    [Fact]
    public void AddDealerCommandPutsTheNewDealerUnderItsParentInHierarchyMap()
    {
      var storage = new Storage();
      Dealer parent = null;
      RewardsProfile rewards = null;
      ParamsFormat format = null;
      storage.WithPaymentsStorageDo(session =>
      {
        parent = new Dealer { Name = "parent" };
        session.Save(parent);
        session.Flush();
        DBPlatform.ExecuteProc(session, "CreateSubdealerRelations", parent.Id);
        rewards = new RewardsProfile { Name = "rewards" };
        session.Save(rewards);
        format = new ParamsFormat { Name = "requisites" };
        session.Save(format);
      });
      var dealer = new Dealer
      {
        Name = "dealer", ParentId = parent.Id, RewardsProfile = rewards,
        BankRequisities = new SubjectRequisities { Format = format }
      };

      new AddDealerCommand { Dealer = dealer }.ExecuteBy(storage);

      storage.WithPaymentsStorageDoRead(session =>
      {
        var parents = session.CreateSQLQuery("select ParentID from HierarchyMap where SubdealerID = :id order by ParentID")
          .SetInt32("id", dealer.Id).List<int>();
        // The new dealer maps both to its parent and to itself. The order expects the parent's id
        // below the new dealer's, as the parent was saved first.
        Assert.Equal(new[] { parent.Id, dealer.Id }, parents.ToArray());
        Assert.Equal(rewards.Id, session.Get<Dealer>(dealer.Id).RewardsProfile.Id);
      });
      var loaded = new LoadDealersCommand { DealerId = parent.Id }.ExecuteBy(storage);
      Assert.Contains(loaded.GetAll<Dealer>(), each => each.Id == dealer.Id);
    }

    [Fact]
    public void ModificationContainerSortsItsItemsByType()
    {
      var container = new ModificationContainer();
      container.CreatedItems.Add(new ProviderProfile());
      container.UpdatedItems.Add(new PointConfig());
      container.UpdatedItems.Add(new ProviderProfile());
      // A string matches no entity type, so GetRemoved for ProviderProfile stays empty.
      container.RemovedItems.Add("other");

      Assert.Single(container.GetCreated<ProviderProfile>());
      // Items put in UpdatedItems are read back through GetExisted.
      Assert.Single(container.GetExisted<PointConfig>());
      Assert.Single(container.GetExisted<ProviderProfile>());
      Assert.Empty(container.GetRemoved<ProviderProfile>());
    }
  }
}
