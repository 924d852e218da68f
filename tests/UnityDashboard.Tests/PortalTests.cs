/*
 * Runs the application's full start against local test servers and checks what it fetches and
 * caches: branding, language phrases, the logo and the licence answer. Start writes a remembered
 * login's settings and login file into the app folder, clears the main form and the loaded
 * phrases, shows the loading form, and waits until a visible main form appears; every test begins
 * with it. UI objects are only touched inside Ui.Run, and effects that happen later are polled
 * with Ui.WaitFor. Files in the app folder persist between tests, so tests first delete or plant
 * the cached phrase and branding files they depend on.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace UnityDashboard.Tests
{
    // The start's portal steps (branding, languages, licence), the language page's refresh, the
    // cached logo, the licence re-checks and the contact centre (dashboard info, IM events), against
    // the stand-in servers.
    public class PortalTests
    {
        const string Login = "agent1@example.test";

        static string Folder(params string[] parts)
        {
            // Reads the app folder on the UI thread, then appends the given parts.
            return Path.Combine(new[] { Ui.Run(() => WallBoardApp.Instance.AppFolderPath) }.Concat(parts).ToArray());
        }

        /// <summary>Saves agent1's settings (stand-in servers, the given language) and runs the start.</summary>
        static HomePage Start(string language)
        {
            StandIns.Start();
            Ui.Run(() =>
            {
                WallBoardApp app = WallBoardApp.Instance;
                Setting settings = new Setting { LoginID = Login, IsRememberLoginID = true, IsRememberPassword = true, LanguageSelected = language };
                StandIns.UseFor(settings);
                // The password is saved after passing through the app's own codec, not as plain
                // text.
                settings.Password = app.ObjDesCodec.Encrypt("agent1pass");
                Directory.CreateDirectory(Path.Combine(app.AppFolderPath, Login));
                using (StreamWriter writer = new StreamWriter(Path.Combine(app.AppFolderPath, Login, "Settings.xml")))
                    new XmlSerializer(typeof(Setting)).Serialize(writer, settings);
                File.WriteAllText(Path.Combine(app.AppFolderPath, "LoginDetails.txt"), Login);
                // Clearing MainForm means the wait below only succeeds on the form this start
                // creates, not on one left from an earlier test.
                app.MainForm = null;
                // Emptying the loaded phrases makes the start read them again, from the cached
                // file or from the server.
                app.SelectedLanguageDictionary.Clear();
                new LoadingProgressForm("Loading settings....", 10).Show();
            });
            // WaitFor's result is asserted, so a start that never shows its main form fails here.
            Assert.True(Ui.WaitFor(() => WallBoardApp.Instance.MainForm != null && WallBoardApp.Instance.MainForm.Visible));
            return Ui.Run(() => WallBoardApp.Instance.MainForm);
        }

        static bool ContentEnabled(HomePage home)
        {
            return Ui.Run(() => new[] { "btnWallBoard", "btnUserGroup", "btnDisplayTemplate", "btnView" }.All(name => Ui.Field<Button>(home, name).Enabled));
        }

        static bool ContentDisabled(HomePage home)
        {
            // This is not the opposite of ContentEnabled: with a mix of enabled and disabled
            // buttons, both return false.
            return Ui.Run(() => new[] { "btnWallBoard", "btnUserGroup", "btnDisplayTemplate", "btnView" }.All(name => !Ui.Field<Button>(home, name).Enabled));
        }

        [Fact]
        public void StartFillsBrandingAndPhrasesShowsTheCachedLogoAndEndsOnTheRefusedLicence()
        {
            // Deleting the cached French phrases and the user's branding folder makes this start
            // fetch both.
            File.Delete(Folder("Language", "fr.txt"));
            if (Directory.Exists(Folder(Login, "Branding")))
                Directory.Delete(Folder(Login, "Branding"), true);

            HomePage home = Start("fr");

            Branding branding = Ui.Run(() => WallBoardApp.Instance.ObjBranding);
            // The branding comes from the local test server, so the host, port and logo URL all
            // point at the loopback address.
            Assert.Equal("127.0.0.1", branding.IMServerHost);
            Assert.Equal(StandIns.Im, branding.IMserverPort);
            Assert.Equal("http://127.0.0.1:" + StandIns.Http + "/", branding.LogoUrl);
            Assert.True(File.Exists(Folder(Login, "Branding", "Branding.txt")));
            Assert.Contains(Ui.Run(() => WallBoardApp.Instance.AvailableLanguageList.ToList()), language => language.IsoCode == "fr");
            Assert.Equal("Tableau de bord", Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue("Home.Wallboard")));
            Assert.True(File.Exists(Folder("Language", "fr.txt")));

            // The server refuses the licence, so the start ends with the invalid-licence message
            // and all content buttons disabled.
            Assert.True(Ui.SawMessage(Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue("prompt.Licence.InvalidLicence"))));
            Assert.True(ContentDisabled(home));

            // The logo is downloaded into the user's Branding folder and shown from there.
            string logo = Folder(Login, "Branding", "logo.jpg");
            Assert.True(File.Exists(logo));
            using (Bitmap cached = new Bitmap(logo))
                Assert.Equal(cached.Size, Ui.Run(() => Ui.Field<Button>(home, "logoBtn").Image.Size));
        }

        [Fact]
        public void LanguagePageRefreshMakesTheNextStartFetchThePhrasesAndAChosenLanguageAsksForARestart()
        {
            // A cached phrase file is read instead of fetching.
            Directory.CreateDirectory(Folder("Language"));
            // A cached file in the phrases XML form with a single tag; if the start fetched the
            // phrases instead, the value would be the server's text.
            File.WriteAllText(Folder("Language", "fr.txt"), "<languagePhrases><success>true</success><phrase tag=\"Home.Wallboard\">Tableau (cache)</phrase></languagePhrases>");
            Start("fr");
            Assert.Equal("Tableau (cache)", Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue("Home.Wallboard")));

            try
            {
                // Answering Yes to the confirmation lets the refresh handler delete the cached
                // phrase file.
                Ui.Answer = text => DialogResult.Yes;
                Ui.Run(() => Ui.Call(Ui.Field<Language>(WallBoardApp.Instance.ObjSettingsForm, "objLanguage"), "btn_Languagerestart_Click", null, EventArgs.Empty));
                Assert.False(File.Exists(Folder("Language", "fr.txt")));

                Start("fr");
                Assert.Equal("Tableau de bord", Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue("Home.Wallboard")));
                Assert.True(File.Exists(Folder("Language", "fr.txt")));

                // Choosing English and pressing OK saves it and asks for the restart (answered No here).
                Ui.Answer = text => DialogResult.No;
                Ui.Run(() =>
                {
                    Settings settings = WallBoardApp.Instance.ObjSettingsForm;
                    Ui.Field<ComboBox>(Ui.Field<Language>(settings, "objLanguage"), "cmb_Language").SelectedValue = "en";
                    Ui.Call(settings, "Ok");
                });
                Assert.True(Ui.SawMessage(Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue("Prompt.RestartRequired"))));
                Assert.Equal("en", Ui.Run(() => WallBoardApp.Instance.ObjSettings.LanguageSelected));
            }
            finally
            {
                // Restores the default answer so later tests get OK.
                Ui.Answer = text => DialogResult.OK;
            }
        }

        [Fact]
        public void ThreeRefusedLicenceReChecksDisableTheContentButtons()
        {
            Start("en");
            // Behind the licence: the test grants it and opens the home page as a licensed start does.
            HomePage home = Ui.Run(() =>
            {
                Licensing licensing = WallBoardApp.Instance.ObjLicensing;
                // Marks the licence as granted and resets the private failed-attempts counter by
                // reflection, so the three checks below count from zero.
                licensing.LicenseType = LicenseType.Tabular30;
                licensing.LicensingResponseSuccess = true;
                typeof(Licensing).GetProperty("LicenseAttemptsFailed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(licensing, 0);
                HomePage page = new HomePage("StartUpComplete");
                page.Show();
                return page;
            });
            Assert.True(ContentEnabled(home));
            lock (Ui.Messages)
                Ui.Messages.Clear();

            // The buttons are asserted enabled before each check, so they stay on after the first
            // two refused checks and go off only after the third.
            for (int check = 1; check <= 3; check++)
            {
                Assert.True(ContentEnabled(home));
                Ui.Run(() => WallBoardApp.Instance.ObjLicensing.CheckLicensingin5minutes());
            }

            Assert.True(ContentDisabled(home));
            Assert.True(Ui.SawMessage(Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue("prompt.Licence.InvalidLicence"))));
        }

        [Fact]
        public void DashboardInfoBuildsTheQueuesAndImEventsMoveTheirInQueueCount()
        {
            Start("en");
            // Behind the licence: the licensed login the contact centre requests carry.
            Ui.Run(() =>
            {
                WallBoardApp.Instance.LicensedLoginId = Login;
                // Calls the loading form's private connect step directly with the app, without
                // rerunning the whole start.
                Ui.Call(new LoadingProgressForm("Loading settings....", 10), "ConnectContactCenter", WallBoardApp.Instance);
            });

            CallCenter sales = Ui.Run(() => WallBoardApp.Instance.BWCallCenterDictionary["sales@example.test"]);
            // The webchat, callback and email streams come back as WebChat, CallBack and IMAP.
            Assert.Equal(new[] { MediaStreamType.WebChat, MediaStreamType.CallBack, MediaStreamType.IMAP },
                Ui.Run(() => new[] { "sales-webchat", "sales-callback", "sales-email" }.Select(stream => sales.MediaStreamsDictionary[stream].MediaStreamType).ToArray()));
            Assert.Contains("support-sms", Ui.Run(() => WallBoardApp.Instance.BWCallCenterDictionary["support@example.test"].MediaStreamsDictionary.Keys.ToList()));
            Assert.True(Ui.WaitFor(() => WallBoardApp.Instance.IsConnectedtoContactCenter));

            // The current count is the baseline, since the queue may already hold chats.
            int queued = Ui.Run(() => sales.WebChatsQueued);
            // The control endpoint adds a conversation and returns its id as text, which is
            // trimmed for the close call.
            string id = StandIns.Control("/control/conversation/add?queue=sales@example.test&stream=sales-webchat").Trim();
            Assert.True(Ui.WaitFor(() => sales.WebChatsQueued == queued + 1));
            StandIns.Control("/control/conversation/close?id=" + id);
            // Closing the conversation must bring the count back to the baseline.
            Assert.True(Ui.WaitFor(() => sales.WebChatsQueued == queued));
        }
    }
}
