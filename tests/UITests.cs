/*
 * Tests that UI commands reach the monitoring server and that their results come back into the UI.
 * They do this by swapping the private static service behind RemoteServiceProvider for an
 * in-memory FakeServer. Each test calls SignInAndInitialize first, then runs a command, then
 * checks what the fake received and what the UI statics hold afterwards. FakeServer records the
 * last transfer object and either returns its Answer or throws its Failure. Its other interface
 * members throw NotImplementedException, so these tests only work while the tested paths stay
 * within AuthorizeUser and ExecuteCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Points;
using Domain;
using Domain.Profiles;
using NMagritte.Descriptions;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientControls.Authorization;
using Normeno.PriroNia.MonitoringClientRemoting;
using Normeno.PriroNia.MonitoringClientRemoting.Reports;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Storages.Base;
using Xunit;

namespace Tests
{
    public class UITests
    {
        /// <summary>
        /// Stands for the monitoring server: signs in every login and answers ExecuteCommand with
        /// the response it is given, or throws the error it is given.
        /// </summary>
        private class FakeServer : IRemoteServiceProvider
        {
            /// <summary>
            /// Last transfer object handed to ExecuteCommand, overwritten on each call and null
            /// until the first one.
            /// </summary>
            public TransferObject Received;
            /// <summary>
            /// Starts as an empty response; a test adds the objects the server should return before
            /// it runs a command.
            /// </summary>
            public Response Answer = new Response();
            /// <summary>
            /// When set, ExecuteCommand throws this exception instead of returning Answer.
            /// </summary>
            public Exception Failure;

            /// <summary>
            /// Gives fixed results for any login. The subdealer ID of 5 set here is the value the
            /// points test expects to find as DealerId in the sent command. For login "user" the
            /// returned session object is "0|session|user".
            /// </summary>
            public object AuthorizeUser(string connectionID, string ip, string login, string password, out int permissions, out int subdealerID, out bool strongKeys)
            {
                permissions = 0;
                subdealerID = 5;
                strongKeys = false;
                return "0|session|" + login;
            }

            public Response ExecuteCommand(object clientId, TransferObject transferCommand)
            {
                // Recorded before the failure check, so a test that sets Failure can still inspect
                // what was sent.
                Received = transferCommand;
                if (Failure != null) throw Failure;
                return Answer;
            }

            public int[] GetAccountTerminals(object clientId, string login) { throw new NotImplementedException(); }
            public void SetAccountTerminals(object clientId, string login, int[] terminals) { throw new NotImplementedException(); }
            public string CheckGateProfile(object clientId, int gateProfileID) { throw new NotImplementedException(); }
            public DataTable GetReport(object clientId, PrimitiveReport aReport) { throw new NotImplementedException(); }
            public Container GetSmartPointProfile(object clientId, int profileId) { throw new NotImplementedException(); }
            public Container CommitChanges(object clientId, ModificationContainer container) { throw new NotImplementedException(); }
            public Container GetProviderDataForCashDesk(object clientId, int providerId, int profileId) { throw new NotImplementedException(); }
            public Response GetProviderGroupsAndProcessings(object clientId) { throw new NotImplementedException(); }
            public QueryResult GetCriterionValues(object clientId, ValuesListCriterion aCriterion) { throw new NotImplementedException(); }
            public void ActivateUserWithPassword(object clientId, string newPassword, string publicKey) { throw new NotImplementedException(); }
            public Container GetAdSettings(object clientId, int profileId) { throw new NotImplementedException(); }
            public List<GateProfileData> GetGateProfileData(object clientId, int gateProfileId) { throw new NotImplementedException(); }
            public void SaveGateProfileData(object clientId, int profileId, string profileName, List<GateProfileData> data) { throw new NotImplementedException(); }
            public IList GetRewardProfiles(object clientId, int subdealerId) { throw new NotImplementedException(); }
            public IList<Hashtable> GetDictionaryTable(object clientId, string table, string idColumn, string nameColumn, string extraSql) { throw new NotImplementedException(); }
            public IList<Hashtable> GetDictionaryTable(object clientId, Type entityClass, string id, string name, string extraSql) { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Signs in to a fresh fake server and builds the client model as GetUserData does.
        /// </summary>
        private static FakeServer SignInAndInitialize()
        {
            var server = new FakeServer();
            // Each call builds a new fake and replaces the one left by the previous test in the
            // shared statics.
            RemoteServiceProvider.UserLogin = "user";
            RemoteServiceProvider.Password = "password";
            UserActivator.Current = new UserWithKeysActivator();
            // The field is non-public and static, so reflection is used to plug in the fake. It is
            // set before VerifyConnection so that the sign-in goes through the fake.
            typeof(RemoteServiceProvider).GetField("remoteServiceIface", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, server);
            // Signs in, as the program does before it builds the model.
            RemoteServiceProvider.VerifyConnection();
            UI.Initialize();
            return server;
        }

        [Fact]
        public void LoadPointsCommandTravelsToTheServerAndItsResultFillsTheUserPoints()
        {
            var server = SignInAndInitialize();
            server.Answer.Add(new PaymentPoint { Id = 7, Name = "Вокзал" });

            // The command goes through CommandsManager to the fake, which returns Answer with the
            // single point added above.
            ArrayList result = CommandsManager.Default.ExecuteCommand(UI.LoadPointsCommand);

            Assert.Equal(typeof(LoadPaymentPointsCommand), server.Received.Clazz);
            // The 5 here is the subdealer ID that FakeServer.AuthorizeUser returned during
            // sign-in.
            Assert.Equal(5, server.Received.Get("DealerId"));
            Assert.Equal(7, ((PaymentPoint)result[0]).Id);
            // ProceedResult put the loaded point into the aspect the terminals tab shows.
            Assert.Same(result[0], UI.userData.Points[0]);
        }

        [Fact]
        public void ServerSideErrorReachesTheCaller()
        {
            var server = SignInAndInitialize();
            // ExecuteCommand throws this after recording the command; the test expects the same
            // exception type and message at the caller.
            server.Failure = new ServerSideException("нет доступа к базе");

            var error = Assert.Throws<ServerSideException>(() => CommandsManager.Default.ExecuteCommand(UI.LoadPointsCommand));
            Assert.Equal("нет доступа к базе", error.Message);
        }

        [Fact]
        public void ShowPaymentsAsksForThePaymentsOfThePoint()
        {
            SignInAndInitialize();
            int[] requestedTerminals = null;
            string requestedName = null;
            // Captures only the terminal IDs and the name; the date range arguments are ignored.
            ViewRequestDelegate handler = (terminals, name, from, to) => { requestedTerminals = terminals; requestedName = name; };
            UI.PaymentsViewRequested += handler;
            try
            {
                // As the terminals tab does on a double click.
                var showPayments = (ICommandDescription)NMagritte.Helpers.Description.Of<PaymentPoint>("ShowPayments");
                // The selection holds one point with Id 7, so the handler should receive the
                // terminal array {7} and the point's name.
                showPayments.ExecuteCommand(showPayments.CreateCommandWith(new ArrayList { new PaymentPoint { Id = 7, Name = "Вокзал" } }));
            }
            finally
            {
                // PaymentsViewRequested is a static event, so the handler is removed in finally,
                // even if the command throws, to keep it from firing in later tests.
                UI.PaymentsViewRequested -= handler;
            }
            Assert.Equal(new[] { 7 }, requestedTerminals);
            Assert.Equal("Вокзал", requestedName);
        }
    }
}
