using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using BusinessLogic;
using BusinessLogic.Commands.Incassations;
using BusinessLogic.Commands.Payments;
using BusinessLogic.Commands.Points;
using BusinessLogic.Descriptions;
using BusinessLogic.LicenseSupport;
using NHibernate;
using Xunit;

namespace Tests
{
    public class BusinessLogicTests
    {
        /// <summary>Counts every request for a session, so a test sees whether storage was touched.</summary>
        private class CountingStorage : IStorageManager
        {
            public int Requests;
            public void WithPaymentsStorageDoRead(Action<ISession> action) { Requests++; }
            public void WithPaymentsStorageDo(Action<ISession> action) { Requests++; }
            public void WithBackStorageDo(Action<ISession> action) { Requests++; }
        }

        /// <summary>The command goes to the server as its TransferObject, serialized as remoting does.</summary>
        private static T SendToServer<T>(ICommand command)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, command.AsTransferObject());
                stream.Position = 0;
                return (T)((TransferObject)formatter.Deserialize(stream)).RepairInstance<ICommand>();
            }
        }

        [Fact]
        public void CommandsArriveAtTheServerWithTheirKeys()
        {
            var cancel = SendToServer<CancelPaymentCommand>(
                new CancelPaymentCommand { UserLogin = "admin", PaymentSession = "S-42", PointId = 7 });
            Assert.Equal("admin", cancel.UserLogin);
            Assert.Equal("S-42", cancel.PaymentSession);
            Assert.Equal(7, cancel.PointId);

            // Point commands carry only the point ids and the logged-in user.
            UserData.CurrentUser = "operator";
            var reboot = SendToServer<RebootPointCommand>(new RebootPointCommand { PointIds = new List<int> { 3, 5 } });
            Assert.Equal("operator", reboot.UserLogin);
            Assert.Equal(new List<int> { 3, 5 }, reboot.PointIds);
        }

        [Fact]
        public void WithoutALicenceNoPointIsAdded()
        {
            var storage = new CountingStorage();
            // The licence stays in force afterwards, as in the server, which the later tests run in.
            LicenseManager.Init();
            Assert.Throws<LicenseFailed>(() => new AddPointCommand().ExecuteBy(storage));
            Assert.Equal(0, storage.Requests);
        }

        [Fact]
        public void OnlyACommandThatSaysSoIsForADescription()
        {
            Assert.False(new ResetIncassationsCommand().IsFor(UserDataAspects.Payments));
            Assert.True(new LoadPaymentsCommand().IsFor(UserDataAspects.Payments));
        }
    }
}
