// Stand-in for the monitoring server (a server that commands terminals, not rebuilt here): the storage the
// commands run on, NHibernate sessions over PostgreSQL.
using System;
using BusinessLogic;
using NHibernate;

namespace MonitoringServer
{
    /// <summary>
    /// Payments and back storage share one database here.
    /// </summary>
    public class StorageManager : IStorageManager
    {
        private readonly ISessionFactory factory;

        public StorageManager(ISessionFactory factory)
        {
            this.factory = factory;
        }

        public ISessionFactory Factory
        {
            get { return factory; }
        }

        public void WithPaymentsStorageDoRead(Action<ISession> action)
        {
            using (ISession session = factory.OpenSession())
            {
                action(session);
            }
        }

        public void WithPaymentsStorageDo(Action<ISession> action)
        {
            using (ISession session = factory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                action(session);
                transaction.Commit();
            }
        }

        public void WithBackStorageDo(Action<ISession> action)
        {
            WithPaymentsStorageDo(action);
        }
    }
}
