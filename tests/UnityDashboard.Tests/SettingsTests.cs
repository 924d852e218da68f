/*
 * Drives the Settings screen as a user would and checks what reaches disk. Each test opens the
 * screen through HomePage, with a fully remembered Setting or with none, and fills page controls
 * by their field names. It then calls the form's Ok and reads the result back through
 * LoadUserSettings, as the next start does. Open resets the shared WallBoardApp singleton and
 * disposes the previous HomePage, so each test starts from the same state whatever ran before it.
 * The refusal tests also check that a bad value keeps its own page on view and leaves no
 * Settings.xml.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace UnityDashboard.Tests
{
    // The Settings screen's pages, saved by its own OK and read back at the next start.
    public class SettingsTests
    {
        /// <summary>
        /// Login is used by Saved and by the first-start tests, and Open names the per-user folder
        /// after it, so every test writes into the same folder.
        /// </summary>
        const string Login = "agent1@example.test";
        /// <summary>
        /// Holds the HomePage from the latest Open, so the next Open can dispose it before building
        /// another and only one stays alive.
        /// </summary>
        static HomePage home;

        /// <summary>
        /// This is a complete remembered login with telephony addresses and a subscription count of
        /// 10. The save-and-read tests start from it, so after their edits the only values that can
        /// differ are the ones they changed.
        /// </summary>
        static Setting Saved()
        {
            return new Setting
            {
                LoginID = Login, Password = "agent1pass", IsRememberLoginID = true, IsRememberPassword = true,
                OciServer = "127.0.0.1", OciPort = "2208", CtiServer = "127.0.0.1", CtiPort = "8011", SubscriptionCount = 10
            };
        }

        /// <summary>The Settings screen as HomePage builds it when the start ends on "InvalidLoginDetails".</summary>
        static Settings Open(bool withSaved)
        {
            return Ui.Run(() =>
            {
                WallBoardApp app = WallBoardApp.Instance;
                // With withSaved false, both ObjSettings and LastLoginUser become null, which is
                // the first-start case where the Authentication page comes up.
                Setting saved = withSaved ? Saved() : null;
                app.ObjSettings = saved;
                app.LastLoginUser = saved == null ? null : saved.LoginID;
                // These flags and the licence type are shared across tests, so they are reset here
                // rather than left as an earlier test set them.
                app.ObjInstallationSettings = null;
                app.HideTreeDisplay = false;
                app.IsCTIchanged = false;
                app.ObjLicensing.LicenseType = LicenseType.Graphical100; // the tree's Graphical page; other tests leave a tabular one
                // The user's folder, as an earlier OK left it, without its Settings.xml.
                string file = Path.Combine(Directory.CreateDirectory(Path.Combine(app.AppFolderPath, Login)).FullName, "Settings.xml");
                if (File.Exists(file))
                    File.Delete(file);
                if (home != null)
                    home.Dispose();
                // The Settings form is taken from ObjSettingsForm after Show, so HomePage must
                // have built it by the time Show returns.
                home = new HomePage("InvalidLoginDetails");
                home.Show();
                return app.ObjSettingsForm;
            });
        }

        /// <summary>
        /// Fetches a page object held by the form under the given field name.
        /// </summary>
        static T Page<T>(Settings form, string name) { return Ui.Field<T>(form, name); }

        /// <summary>
        /// Goes two levels deep: first the page field on the form, then the control field on that
        /// page.
        /// </summary>
        static T Box<T>(Settings form, string page, string name) { return Ui.Field<T>(Ui.Field<object>(form, page), name); }

        /// <summary>
        /// The first control in viewAreaPanel counts as the page on view. Tests compare it with
        /// page fields to see where a tree selection or a refusal left the screen.
        /// </summary>
        static Control Shown(Settings form) { return Ui.Field<Panel>(form, "viewAreaPanel").Controls[0]; }

        /// <summary>The next start's reading of the saved settings (LoadingProgressForm's first step).</summary>
        static Setting NextStart()
        {
            return Ui.Run(() =>
            {
                WallBoardApp app = WallBoardApp.Instance;
                // ObjSettings is cleared so that only LoadUserSettings can fill it. The returned
                // object is the app's own ObjSettings, not a copy.
                app.ObjSettings = null;
                // The login comes from LoginDetails.txt, trimmed, so the read-back follows
                // whatever login the last save wrote.
                app.LastLoginUser = File.ReadAllText(Path.Combine(app.AppFolderPath, "LoginDetails.txt")).Trim();
                app.LoadUserSettings();
                return app.ObjSettings;
            });
        }

        static Setting SaveAndReadBack(Action<Settings> change)
        {
            Settings form = Open(true);
            // The edits and Ok run in one call, so nothing else touches the form between them.
            Ui.Run(() => { change(form); Ui.Call(form, "Ok"); });
            return NextStart();
        }

        /// <summary>
        /// Returns the localized text for a tag, so asserts match the message the user sees rather
        /// than the tag key.
        /// </summary>
        static string Tag(string tag) { return Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue(tag)); }

        [Fact]
        public void LogInAtFirstStartIsSavedEncryptedAndTheNextStartLogsInWithIt()
        {
            // StandIns is started because the second half of this test runs a real start that logs
            // in over the telephony ports.
            StandIns.Start();
            Settings form = Open(false);
            // With no saved settings, the Authentication page is the one on view.
            Assert.IsType<Authentication>(Ui.Run(() => Shown(form)));
            Ui.Run(() =>
            {
                Box<TextBox>(form, "objAuthentication", "txt_username").Text = Login;
                Box<TextBox>(form, "objAuthentication", "txt_password").Text = "agent1pass";
                Page<Network>(form, "objNetwork").txt_oci_sa.Text = "127.0.0.1";
                // The OCI port comes from StandIns, so the later start can actually connect.
                Page<Network>(form, "objNetwork").txt_oci_port.Text = StandIns.Oci.ToString();
                Ui.Call(form, "Ok");
            });
            string folder = Ui.Run(() => WallBoardApp.Instance.AppFolderPath);
            // LoginDetails.txt is expected to hold exactly the login, with no trailing newline.
            Assert.Equal(Login, File.ReadAllText(Path.Combine(folder, "LoginDetails.txt")));
            string file = File.ReadAllText(Path.Combine(folder, Login, "Settings.xml"));
            // Neither the plain password nor a leading '<' may appear, so the file is expected to
            // be stored encoded rather than as readable XML.
            Assert.DoesNotContain("agent1pass", file);
            Assert.False(file.StartsWith("<"));
            Assert.True(Ui.SawMessage(Tag("Prompt.RestartRequired")));

            // The next start reads them back, logs in and ends on the refused licence; the CTI
            // server it takes from branding is saved for the Network page and the tree.
            Ui.Run(() => { WallBoardApp.Instance.ObjSettings = null; WallBoardApp.Instance.MainForm = null; new LoadingProgressForm("", 10).Show(); });
            Assert.True(Ui.WaitFor(() => WallBoardApp.Instance.MainForm != null && WallBoardApp.Instance.MainForm.Visible));
            Assert.True(Ui.SawMessage(Tag("prompt.Licence.InvalidLicence")));
            // After the start, the in-memory password is plain; the file read further down still
            // holds it encoded.
            Assert.Equal("agent1pass", Ui.Run(() => WallBoardApp.Instance.ObjSettings.Password));
            Assert.Contains(Tag("Settings.Connection.Authentication.CallCenters"), Ui.Run(() =>
                Nodes(Ui.Field<TreeView>(WallBoardApp.Instance.ObjSettingsForm, "treeView1").Nodes).Select(n => n.Text).ToList()));
            // This reads the file again, after the start has saved the CTI values it took from
            // branding.
            Setting read = NextStart();
            Assert.Equal(Login, read.LoginID);
            // LoadUserSettings leaves the password encoded; only a DESCodec decrypt gives back the
            // typed text.
            Assert.Equal("agent1pass", new DESCodec().Decrypt(read.Password));
            Assert.Equal(new[] { "127.0.0.1", StandIns.Oci.ToString(), "127.0.0.1", StandIns.Cti.ToString() }, new[] { read.OciServer, read.OciPort, read.CtiServer, read.CtiPort });
        }

        [Fact]
        public void LogInAtFirstStartWithoutRememberingTheLoginIsSavedToo()
        {
            Settings form = Open(false);
            Ui.Run(() =>
            {
                Box<TextBox>(form, "objAuthentication", "txt_username").Text = Login;
                Box<TextBox>(form, "objAuthentication", "txt_password").Text = "agent1pass";
                // Unchecking the remember box should drop only the login, not the other values.
                Box<CheckBox>(form, "objAuthentication", "chk_username").Checked = false;
                Page<Network>(form, "objNetwork").txt_oci_sa.Text = "127.0.0.1";
                Page<Network>(form, "objNetwork").txt_oci_port.Text = "19709";
                Ui.Call(form, "Ok");
            });
            // Memory still holds the login after Ok, while the read-back further down finds an
            // empty string.
            Assert.Equal(Login, Ui.Run(() => WallBoardApp.Instance.ObjSettings.LoginID));
            Setting read = NextStart();
            // The OCI port is saved even without remembering the login. This port is not a
            // StandIns one, because no connection is made here.
            Assert.Equal("19709", read.OciPort);
            Assert.Equal("", read.LoginID);
        }

        [Fact]
        public void NetworkPortAndSubscriptionCountAreSavedByOk()
        {
            Setting read = SaveAndReadBack(form =>
            {
                Page<Network>(form, "objNetwork").txt_oci_port.Text = "19708";
                // The value 4 lies inside the accepted range; the refusal cases show that 0 and 11
                // are turned down, while Saved's 10 passes.
                Page<Network>(form, "objNetwork").txt_subscription_count.Text = "4";
            });
            Assert.Equal("19708", read.OciPort);
            Assert.Equal(4, read.SubscriptionCount);
        }

        [Fact]
        public void ProxySavedByOkIsWhatBackendUses()
        {
            Setting read = SaveAndReadBack(form =>
            {
                Box<TextBox>(form, "objProxy", "txt_server").Text = "127.0.0.1";
                Box<TextBox>(form, "objProxy", "txt_port").Text = "3128";
                Box<TextBox>(form, "objProxy", "txt_login").Text = "proxyuser";
                Box<TextBox>(form, "objProxy", "txt_password").Text = "proxypass";
                Box<TextBox>(form, "objProxy", "txt_domain").Text = "corp";
            });
            Assert.NotEqual("proxypass", read.ProxyPassword);
            // read is the object NextStart left in ObjSettings, so decrypting it in place also
            // changes the settings Backend.GetProxy sees next.
            read.ProxyPassword = new DESCodec().Decrypt(read.ProxyPassword);

            WebProxy proxy = (WebProxy)Ui.Run(() => new Backend().GetProxy());
            // The proxy address is expected to be built as an http URI from the saved server and
            // port.
            Assert.Equal(new Uri("http://127.0.0.1:3128"), proxy.Address);
            NetworkCredential credential = (NetworkCredential)proxy.Credentials;
            Assert.Equal(new[] { "proxyuser", "proxypass", "corp" }, new[] { credential.UserName, credential.Password, credential.Domain });
        }

        [Fact]
        public void QueueLoginRefusedWithoutPasswordThenSavedToAllQueuesInCallCentersXml()
        {
            Ui.Run(() =>
            {
                WallBoardApp app = WallBoardApp.Instance;
                // Two queues in the dictionary and an empty CcListFromFile mean the list page
                // starts with no stored queue logins.
                app.BWCallCenterDictionary.Clear();
                app.BWCallCenterDictionary["sales@example.test"] = new CallCenter { Name = "Sales", LoginId = "sales@example.test" };
                app.BWCallCenterDictionary["support@example.test"] = new CallCenter { Name = "Support", LoginId = "support@example.test" };
                app.CcListFromFile = new List<Cls>();
            });
            Settings form = Open(true);
            CallCenterLogin login = Ui.Run(() =>
            {
                Ui.Field<TreeView>(form, "treeView1").SelectedNode = Ui.Field<TreeNode>(form, "callCenters");
                ListBox list = Box<ListBox>(form, "objCallCenter", "listBoxcc");
                Assert.Equal(2, list.Items.Count);
                list.SelectedIndex = 0;
                // Double-clicking the first item, with null event args, is what brings up the
                // queue's CallCenterLogin page.
                Ui.Call(Page<CallcenterList>(form, "objCallCenter"), "listBoxcc_MouseDoubleClick", list, null);
                return (CallCenterLogin)Shown(form);
            });
            Ui.Run(() =>
            {
                // Apply-to-all is ticked but no password is given, so Ok must refuse and keep this
                // page.
                Ui.Field<CheckBox>(login, "chk_applyToAll").Checked = true;
                Ui.Call(form, "Ok");
            });
            Assert.True(Ui.SawMessage(Tag("Settings.Connection.Authentication.NoDetailsEntered")));
            Assert.Same(login, Ui.Run(() => Shown(form)));
            Ui.Run(() =>
            {
                // The refusal keeps the checkbox state, so the second Ok still applies to every
                // queue.
                Assert.True(Ui.Field<CheckBox>(login, "chk_applyToAll").Checked);
                Ui.Field<TextBox>(login, "txt_password").Text = "queuepass";
                Ui.Call(form, "Ok");
            });
            // A successful queue login returns to the list page.
            Assert.IsType<CallcenterList>(Ui.Run(() => Shown(form)));

            string file = Ui.Run(() => File.ReadAllText(Path.Combine(WallBoardApp.Instance.ApplicationFolderPath, "CallCenters.xml")));
            // CallCenters.xml is expected not to contain the queue password in plain text.
            Assert.DoesNotContain("queuepass", file);
            List<Cls> read = Ui.Run(() =>
            {
                // CcListFromFile is cleared so only LoadCallCentersList can refill it from the
                // file.
                WallBoardApp.Instance.CcListFromFile = null;
                WallBoardApp.Instance.LoadCallCentersList();
                return WallBoardApp.Instance.CcListFromFile;
            });
            // Both queues carry the one password because apply-to-all was ticked. The pairs are
            // sorted, since the file's order is not checked.
            Assert.Equal(new[] { "sales@example.test:queuepass", "support@example.test:queuepass" },
                read.Select(c => c.LoginId + ":" + c.Password).OrderBy(s => s));

            // Left through the tree, the queue's login page no longer takes the screen's OK.
            Ui.Run(() =>
            {
                Ui.Call(Page<CallcenterList>(form, "objCallCenter"), "listBoxcc_MouseDoubleClick", null, null);
                Ui.Field<TreeView>(form, "treeView1").SelectedNode = Ui.Field<TreeNode>(form, "Display");
                Box<CheckBox>(form, "objDisplay", "chk_currtime").Checked = false;
                Ui.Call(form, "Ok");
            });
            // The Display change reaching the file shows that Ok was handled by the screen rather
            // than by the left queue page.
            Assert.False(NextStart().IsCurrentTimeRequired);
        }

        [Fact]
        public void DisplayOptionsAreSavedByOk()
        {
            Setting read = SaveAndReadBack(form =>
            {
                Box<CheckBox>(form, "objDisplay", "chk_currtime").Checked = false;
                Box<CheckBox>(form, "objDisplay", "chk_ResizeNeeded").Checked = true;
                Box<CheckBox>(form, "objDisplay", "chk_UserPrivacyDialogbox").Checked = true;
            });
            // Each checkbox maps to one flag: current time off, full-screen resize on, privacy
            // dialog on.
            Assert.Equal(new[] { false, true, true }, new[] { read.IsCurrentTimeRequired, read.IsRezizeInFullscreenNeeded, read.IsPrivacyPolicyDialogboxNeeded });
        }

        [Fact]
        public void StatisticsFlagsAreSavedByOk()
        {
            Setting read = SaveAndReadBack(form =>
            {
                Box<CheckBox>(form, "objStatistics", "chk_ignoreHandleTime").Checked = false;
                Box<CheckBox>(form, "objStatistics", "chk_ignoreSpeedOfAnswer").Checked = true;
            });
            // One flag is cleared and the other set, so a save that ignored either box would fail.
            Assert.False(read.IsIgnoreCurrentHandleTime);
            Assert.True(read.IsIgnoreCurrentSpeedofAnswer);
        }

        [Fact]
        public void ServiceLevelPageInSettingsTakesAValidBandRefusesAnInvalidOneAndClearsARow()
        {
            Settings form = Open(true);
            string[] headers = { Tag("ReportViewer.ServiceLevel"), Tag("Misc.Start"), Tag("Misc.End") };
            string refused = Tag("DisplayTemplate.ThresholdValidation");
            // Messages are cleared so the exact-list check further down sees only this test's
            // messages.
            lock (Ui.Messages)
                Ui.Messages.Clear();
            Ui.Run(() =>
            {
                Ui.Field<TreeView>(form, "treeView1").SelectedNode = Ui.Field<TreeNode>(form, "ServiceLevel");
                object page = Shown(form);
                DataGridView grid = Box<DataGridView>(form, "objServiceLevel", "grd_service_level");
                Assert.Equal(headers, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                // Column 0 is read-only and there are five rows, so row 1 here is the second band.
                Assert.True(grid.Columns[0].ReadOnly);
                Assert.Equal(5, grid.Rows.Count);

                // Row 1 gets the valid band 11 to 20, which is later read back as ServiceLevel2.
                // Grid row n maps to ServiceLevel n+1.
                grid.Rows[1].Cells[1].Value = "11";
                grid.Rows[1].Cells[2].Value = "20";
                grid.Rows[2].Cells[1].Value = "1x";
                // Setting "1x" leaves the cell holding an empty string rather than the typed text.
                Assert.Equal("", grid.Rows[2].Cells[1].Value);
                grid.Rows[3].Cells[1].Value = "30";
                grid.Rows[3].Cells[2].Value = "40";
                // A right-button mouse-up on column 1, row 3 picks the row that the clear menu
                // then empties; both of its cells become null.
                Ui.Call(page, "grd_service_level_CellMouseUp", grid, new DataGridViewCellMouseEventArgs(1, 3, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                Ui.Call(page, "cntxtMenuStrip_clear_Click", Ui.Field<ContextMenuStrip>(page, "cntxtMenuStrip_clear"), EventArgs.Empty);
                Assert.Equal(new object[] { null, null }, new[] { grid.Rows[3].Cells[1].Value, grid.Rows[3].Cells[2].Value });
                // The interval 00:30:00 is accepted, whereas the refusal cases turn down 06:00:00
                // and 00:05:00.
                Box<TextBox>(form, "objServiceLevel", "txtbx_Interval").Text = "00:30:00";
                Ui.Call(form, "Ok");
            });
            lock (Ui.Messages)
                Assert.Equal(new[] { refused }, Ui.Messages);
            Setting read = NextStart();
            Assert.Equal("00:30:00", read.ServiceLevelInterval);
            Assert.Equal(new[] { "11", "20" }, new[] { read.ServiceLevel.ServiceLevel2.Start, read.ServiceLevel.ServiceLevel2.End });
            // Row 3 maps to ServiceLevel4, which comes back empty after the clear.
            Assert.True(string.IsNullOrEmpty(read.ServiceLevel.ServiceLevel4.Start) && string.IsNullOrEmpty(read.ServiceLevel.ServiceLevel4.End));
        }

        [Fact]
        public void ChartIntervalsAreSavedByOk()
        {
            Setting read = SaveAndReadBack(form =>
            {
                Box<TextBox>(form, "objCharting", "txtbx_15min").Text = "6";
                Box<TextBox>(form, "objCharting", "txtbx_30min").Text = "8";
                Box<TextBox>(form, "objCharting", "txt_1hr").Text = "24";
            });
            // The values 6, 8 and 24 are accepted, whereas 1 for fifteen minutes and 25 for one
            // hour are refused in the refusal cases.
            Assert.Equal(new[] { 6, 8, 24 }, new[] { read.FifteenMinInterval, read.ThirtyMinInterval, read.OnehrInterval });
        }

        [Fact]
        public void EachTreeNodeShowsItsPageCancelDropsChangesAndEnterSaves()
        {
            Settings form = Open(true);
            var shown = Ui.Run(() =>
            {
                TreeView tree = Ui.Field<TreeView>(form, "treeView1");
                var pages = new List<string>();
                foreach (TreeNode node in Nodes(tree.Nodes))
                {
                    // Every node is selected in the depth-first order that Nodes yields, and the
                    // type of the page shown is recorded.
                    tree.SelectedNode = node;
                    pages.Add(node.Text + ":" + Shown(form).GetType().Name);
                }
                return pages;
            });
            // Twelve pairs in tree order; a node added, moved or wired to another page changes
            // this list.
            Assert.Equal(new[] { "Unity Settings:UnitySettings", "Dashboard:CallCenterWallboard", "Display:Display", "Statistics:Statistics",
                "Service Level:ServiceLevel", "Graphical:Charting", "Language:Language", "Connection:Connection", "Network:Network",
                "Proxy:Proxy", "Authentication:Authentication", "Call Centers:CallcenterList" }, shown);

            Ui.Run(() =>
            {
                Box<CheckBox>(form, "objDisplay", "chk_currtime").Checked = false;
                Box<TextBox>(form, "objCharting", "txtbx_15min").Text = "5";
                // Cancel must put the controls back, leave the in-memory settings alone and write
                // no Settings.xml.
                Ui.Call(form, "but_cancel_Click", null, EventArgs.Empty);
                Assert.True(Box<CheckBox>(form, "objDisplay", "chk_currtime").Checked);
                // The text reverts to 12, not to the 5 typed just before Cancel.
                Assert.Equal("12", Box<TextBox>(form, "objCharting", "txtbx_15min").Text);
                Assert.True(WallBoardApp.Instance.ObjSettings.IsCurrentTimeRequired);
                Assert.False(File.Exists(Path.Combine(WallBoardApp.Instance.ApplicationFolderPath, "Settings.xml")));

                Box<TextBox>(form, "objCharting", "txtbx_15min").Text = "5";
                Message message = new Message();
                // ProcessCmdKey is given an empty Message with Keys.Return, and the saved 5 shows
                // that Enter saves as Ok does.
                Ui.Call(form, "ProcessCmdKey", message, Keys.Return);
            });
            Assert.Equal(5, NextStart().FifteenMinInterval);
        }

        /// <summary>
        /// Yields nodes depth-first with each parent before its children, recursively. The expected
        /// page list depends on this order.
        /// </summary>
        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Nodes(node.Nodes))
                    yield return child;
            }
        }

        [Fact]
        public void EachPageRefusesItsBadValueWithItsMessageAndSavesNothing()
        {
            // Each case holds the page, the box, the tag for the expected message, and an action
            // that types the bad value.
            var cases = new List<Tuple<string, string, string, Action<Settings>>>
            {
                Case("objAuthentication", "txt_username", "", "Settings.Connection.Authentication.NoDetailsEntered"),
                Case("objAuthentication", "txt_username", "agent1", "Settings.Connection.Authentication.MustIncludeDomain"),
                Case("objNetwork", "txt_oci_sa", " ", "Settings.Connection.Network.VoipServer.NotEntered"),
                Case("objNetwork", "txt_oci_port", "22x8", "Settings.Connection.Network.VoipServerPort.Invalid"),
                Case("objNetwork", "txt_subscription_count", "11", "Settings.Networks.ValidationMessage"),
                Case("objNetwork", "txt_subscription_count", "0", "Settings.Networks.ValidationMessage"),
                Case("objServiceLevel", "txtbx_Interval", "06:00:00", "Settings.CallCenterWallboard.Servicelevel.Time.Range"),
                Case("objServiceLevel", "txtbx_Interval", "00:05:00", "Settings.CallCenterWallboard.Servicelevel.Time.Range"),
                Case("objServiceLevel", "txtbx_Interval", "30", "Settings.CallCenterWallboard.Servicelevel.Time"),
                Case("objProxy", "txt_port", "70000", "Settings.Connection.Network.VoipServerPort.Invalid"),
                Case("objProxy", "txt_login", "proxyuser", "Prompt.AuthenticationDetailsIncomplete"),
                Case("objCharting", "txtbx_15min", "1", "Settings.Charting.ValidationMessage"),
                Case("objCharting", "txt_1hr", "25", "Settings.Charting.ValidationMessage"),
            };
            foreach (var c in cases)
            {
                // A fresh Open per case means no earlier refusal or typed value carries over, and
                // the user's Settings.xml is deleted again.
                Settings form = Open(true);
                lock (Ui.Messages)
                    Ui.Messages.Clear();
                Ui.Run(() =>
                {
                    // Proxy cases first get a server and a valid port, so only the case's own box
                    // is wrong. The port case then overwrites the port with 70000, above 65535.
                    if (c.Item1 == "objProxy")
                    {
                        Box<TextBox>(form, "objProxy", "txt_server").Text = "127.0.0.1";
                        Box<TextBox>(form, "objProxy", "txt_port").Text = "3128";
                    }
                    c.Item4(form);
                    Ui.Call(form, "Ok");
                });
                // Item3 is the tag, not the typed value, because Case stores the value only inside
                // the action.
                string what = c.Item1 + "." + c.Item2 + "=" + c.Item3;
                Assert.True(Ui.SawMessage(Tag(c.Item3)), what);
                // After the refusal, the page holding the bad box must be the one on view.
                Assert.True(Ui.Run(() => Shown(form) == Ui.Field<Control>(form, c.Item1)), what);
                Assert.False(Ui.Run(() => File.Exists(Path.Combine(WallBoardApp.Instance.ApplicationFolderPath, "Settings.xml"))), what);
            }
        }

        static Tuple<string, string, string, Action<Settings>> Case(string page, string box, string value, string tag)
        {
            // The value is captured by the action while the tag goes into the tuple, so the typed
            // text never appears in the case data.
            return Tuple.Create<string, string, string, Action<Settings>>(page, box, tag, form => Box<TextBox>(form, page, box).Text = value);
        }
    }
}
