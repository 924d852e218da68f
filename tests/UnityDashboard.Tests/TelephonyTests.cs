/*
 * Runs the app's telephony client against the ports StandIns opens, then changes queue calls and
 * agent states through StandIns.Control. The tests then wait for the app's dictionaries to reflect
 * those changes. LogIn builds fresh settings for each call and clears stored queue logins, and
 * ConnectLicensed sets the licence fields before the CTI step. Every test that connects CTI stops
 * the client in finally, so the next test does not inherit a live connection.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace UnityDashboard.Tests
{
    // The start's login and CTI steps: the telephony client (WallBoardApp.Instance.App) against the telephony
    // stand-in, called as LoadingProgressForm calls it. The CTI steps lie behind the licence, whose
    // state the tests set themselves.
    public class TelephonyTests
    {
        const string Sales = "sales@example.test";
        const string Agent = "agent3@example.test";

        /// <summary>
        /// Takes the password as a parameter so one helper can produce both the refused and the
        /// accepted login; it returns the client's status string.
        /// </summary>
        static string LogIn(string password)
        {
            // Ui first: its private settings folder is set before StandIns reads any folder.
            Setting settings = Ui.Run(() => new Setting { LoginID = "agent1@example.test", Password = password, CtiApplicationAndChannelSetId = "UDB_tests" });
            // StandIns.Start returns at once after its first run, so every test shares the same
            // ports.
            StandIns.Start();
            StandIns.UseFor(settings);
            // A new Setting object replaces ObjSettings each time, so a port changed by an earlier
            // test does not carry over.
            WallBoardApp.Instance.ObjSettings = settings;
            // No queue logins stored, as another test may have left some.
            WallBoardApp.Instance.CcListFromFile = new List<Cls>();
            return WallBoardApp.Instance.App.LoginAndLoadDirectory();
        }

        static string ConnectLicensed()
        {
            // A Graphical100 licence with a successful licensing response. ConnectCti returns
            // "StartUpComplete" in every test here.
            WallBoardApp.Instance.ObjLicensing.LicenseType = LicenseType.Graphical100;
            WallBoardApp.Instance.ObjLicensing.LicensingResponseSuccess = true;
            return WallBoardApp.Instance.App.ConnectCti();
        }

        static int PortWithNothingListening()
        {
            // Binds port 0 to get a free port, then releases it, so nothing is listening there
            // afterward.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void AWrongPasswordFailsAndTheRightOneFillsTheProfileAndDirectory()
        {
            // The wrong password comes first; the second call repeats the whole login on the same
            // client and must then succeed.
            Assert.Equal("AuthenticationFailed", LogIn("agent2pass"));
            Assert.Equal("Success", LogIn("agent1pass"));

            WallBoardApp app = WallBoardApp.Instance;
            // The profile, directory, queues and unavailable codes are expected exactly as the
            // telephony server reports them for this login.
            Assert.Equal("Alice Archer", app.ObjUserProfile.Name);
            Assert.Equal("ExampleGroup", app.ObjUserProfile.GroupId);
            Assert.Equal("ExampleProvider", app.ObjUserProfile.ServiceProviderId);
            Assert.Equal("2001", app.ObjUserProfile.Extension);
            Assert.Equal("Carol Clark", app.BWUserdictionary[Agent].Name);
            Assert.Contains("super1@example.test", app.BWGroupdictionary["ExampleGroup"].BWUserIdList);
            Assert.Equal("Premium", app.BWCallCenterDictionary[Sales].Type);
            // The queue's included users are compared in order, not as a set.
            Assert.Equal(new[] { "agent1@example.test", "agent2@example.test", "agent4@example.test" }, app.BWCallCenterDictionary[Sales].IncludedUserList);
            Assert.Contains(app.UnavailableCodeList, c => c.Code == "1001" && c.Description == "Lunch");
            Assert.Equal("22.0_1.1123", app.BroadworksCurrentlyRunOnVersion);
        }

        [Fact]
        public void WithNothingListeningTheLoginGivesOCIConnectionFailed()
        {
            Assert.Equal("Success", LogIn("agent1pass"));
            // The settings only exist after a successful login, so one is done first; the OCI port
            // is then pointed at a closed port for the second attempt.
            WallBoardApp.Instance.ObjSettings.OciPort = PortWithNothingListening().ToString();
            Assert.Equal("OCIConnectionFailed", WallBoardApp.Instance.App.LoginAndLoadDirectory());
        }

        [Fact]
        public void QueueCallsAndAgentStatesFromTheTelephonyServerChangeTheFigures()
        {
            Assert.Equal("Success", LogIn("agent1pass"));
            WallBoardApp app = WallBoardApp.Instance;
            // The agent is made Available before connecting, so the first event carries a known
            // state.
            StandIns.Control("/control/agent/state?agent=" + Agent + "&state=Available");
            try
            {
                Assert.Equal("StartUpComplete", ConnectLicensed());
                CallCenter sales = app.BWCallCenterDictionary[Sales];
                BWUser agent = app.BWUserdictionary[Agent];
                // The queue's two subscriptions and the agent's have sent their first events.
                Assert.True(Ui.WaitFor(() => app.BWUserdictionary[Sales].SubscriptionIdSet.Count == 2 && agent.ACDState == "Available"));
                // Counts are captured after the first events, so the asserts below compare against
                // them rather than against zero.
                int queued = sales.InboundQueuedCalls, abandoned = sales.InboundAbandonedCalls;

                // Control returns the new call's id, trimmed so it can be used in the release
                // query.
                string call = StandIns.Control("/control/call/add?queue=" + Sales).Trim();
                Assert.True(Ui.WaitFor(() => sales.InboundQueuedCalls == queued + 1));
                StandIns.Control("/control/call/release?id=" + call);
                // Releasing a call that is still queued moves it from queued to abandoned: queued
                // returns to the baseline and abandoned goes up by one.
                Assert.True(Ui.WaitFor(() => sales.InboundQueuedCalls == queued && sales.InboundAbandonedCalls == abandoned + 1));

                StandIns.Control("/control/agent/state?agent=" + Agent + "&state=Unavailable&code=1002");
                // Unavailable with code 1002 is expected to show as "Unavailable (Meeting)".
                Assert.True(Ui.WaitFor(() => agent.ACDState == "Unavailable (Meeting)"));
            }
            finally
            {
                // The agent is put back to Available so later tests see the starting state.
                StandIns.Control("/control/agent/state?agent=" + Agent + "&state=Available");
                app.App.Stop();
            }
        }

        [Fact]
        public void AQueueWithAWrongStoredPasswordIsRefusedWithTheAlertAndOneWithTheRightOneIsMonitored()
        {
            const string Support = "support@example.test";
            Assert.Equal("Success", LogIn("agent1pass"));
            WallBoardApp app = WallBoardApp.Instance;
            // As the Call Centers page stores them and the start reads them back.
            app.ObjSettings.IsCLoginFailAlert = true;
            // Sales is stored with a wrong password and Support with the right one.
            app.CcListFromFile = new List<Cls> { new Cls(Sales, "wrongpass"), new Cls(Support, "supportpass") };
            string failed = app.GetLanguageTagValue("Settings.Connection.Authentication.Queue.LoginFailed");
            try
            {
                Assert.Equal("StartUpComplete", ConnectLicensed());
                CallCenter sales = app.BWCallCenterDictionary[Sales], support = app.BWCallCenterDictionary[Support];
                Assert.True(Ui.WaitFor(() => app.BWUserdictionary[Support].SubscriptionIdSet.Count == 2 && Ui.SawMessage(failed)));
                int salesQueued = sales.InboundQueuedCalls, supportQueued = support.InboundQueuedCalls;

                string salesCall = StandIns.Control("/control/call/add?queue=" + Sales).Trim();
                string supportCall = StandIns.Control("/control/call/add?queue=" + Support).Trim();
                // Only Support's count is waited on, because Sales is not monitored and its
                // figures should not move.
                Assert.True(Ui.WaitFor(() => support.InboundQueuedCalls == supportQueued + 1));
                StandIns.Control("/control/call/release?id=" + salesCall);
                StandIns.Control("/control/call/release?id=" + supportCall);
                Assert.True(Ui.WaitFor(() => support.InboundQueuedCalls == supportQueued));
                Assert.Equal(salesQueued, sales.InboundQueuedCalls);
                // The refused queue ends with no subscriptions, and exactly one failure message is
                // expected.
                Assert.Empty(app.BWUserdictionary[Sales].SubscriptionIdSet);
                lock (Ui.Messages)
                    Assert.Single(Ui.Messages, m => m == failed);
            }
            finally
            {
                app.App.Stop();
                // The stored queue logins are cleared again so this test's passwords do not reach
                // later tests.
                app.CcListFromFile = new List<Cls>();
            }
        }

        [Fact]
        public void WithoutACtiServerInTheSettingsTheChannelGoesToTheBrandingsServerAndPort()
        {
            // As the Settings screen leaves a first start: no CTI address, the port box's default.
            Assert.Equal("Success", LogIn("agent1pass"));
            WallBoardApp app = WallBoardApp.Instance;
            // The settings give no CTI server and a port with nothing listening, so
            // "StartUpComplete" can only come from the branding host and port set next.
            app.ObjSettings.CtiServer = "";
            app.ObjSettings.CtiPort = PortWithNothingListening().ToString();
            app.ObjBranding.CtiServerHost = "127.0.0.1";
            app.ObjBranding.CtiServerPort = StandIns.Cti.ToString();
            try
            {
                Assert.Equal("StartUpComplete", ConnectLicensed());
            }
            finally
            {
                app.App.Stop();
            }
        }
    }
}
