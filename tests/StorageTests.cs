using System;
using System.IO;
using System.Linq;
using Domain;
using Domain.Menus;
using Domain.Payments;
using Domain.Profiles;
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

      Execute(sessionFactory, "drop schema public cascade; create schema public;");
      new SchemaUpdate(cfg).Execute(false, true);
      Execute(sessionFactory, File.ReadAllText(SchemaFile()));
      return sessionFactory;
    }

    static string SchemaFile()
    {
      var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      while (!File.Exists(Path.Combine(dir.FullName, "stubs/MonitoringServer/schema.sql")))
        dir = dir.Parent;
      return Path.Combine(dir.FullName, "stubs/MonitoringServer/schema.sql");
    }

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
        Assert.Empty(session.CreateCriteria<PaymentPoint>().List());
        // The schema file may run again on a filled database.
        Execute(Factory.Value, File.ReadAllText(SchemaFile()));
      }
    }

    [Fact]
    public void CreateSubdealerRelationsMapsTheDealerToItselfAndItsAncestors()
    {
      using (var session = Factory.Value.OpenSession())
      using (var transaction = session.BeginTransaction())
      {
        var admin = new Dealer { Name = "admin" };
        session.Save(admin);
        session.Flush();
        DBPlatform.ExecuteProc(session, "CreateSubdealerRelations", admin.Id);
        var dealer = new Dealer { Name = "dealer", ParentId = admin.Id };
        session.Save(dealer);
        session.Flush();

        DBPlatform.ExecuteProc(session, "CreateSubdealerRelations", dealer.Id);

        var parents = session.CreateSQLQuery("select ParentID from HierarchyMap where SubdealerID = :id order by ParentID")
          .SetInt32("id", dealer.Id).List<int>();
        Assert.Equal(new[] { admin.Id, dealer.Id }, parents.ToArray());
        transaction.Commit();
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
        session.Flush();

        int copyId = DBPlatform.ExecuteGenerationProc(session, "CopyPointProfile", profile.Id, "copy");

        var copy = session.Get<PointProfile>(copyId);
        Assert.Equal("copy", copy.Name);
        Assert.NotEqual(menu.Id, copy.MenuId);
        Assert.Equal("<menu />", session.Get<PointMenu>(copy.MenuId).Body);
        Assert.Equal("skin", session.CreateCriteria<PointConfig>()
          .Add(NHibernate.Criterion.Restrictions.Eq("ProfileId", (int?)copyId)).UniqueResult<PointConfig>().SkinName);
        transaction.Commit();
      }
    }

    [Fact]
    public void ModificationContainerSortsItsItemsByType()
    {
      var container = new ModificationContainer();
      container.CreatedItems.Add(new ProviderProfile());
      container.UpdatedItems.Add(new PointConfig());
      container.UpdatedItems.Add(new ProviderProfile());
      container.RemovedItems.Add("other");

      Assert.Single(container.GetCreated<ProviderProfile>());
      Assert.Single(container.GetExisted<PointConfig>());
      Assert.Single(container.GetExisted<ProviderProfile>());
      Assert.Empty(container.GetRemoved<ProviderProfile>());
    }
  }
}
