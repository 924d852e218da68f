/*
 * Checks three HomePage behaviours against WallBoardApp.Instance. The About page shows the licence
 * type and the size of SubscribeAgentSet. Exception logging rolls a full ExceptionLog.txt over to
 * the next free number. Window bounds saved by UnsubscribeSubscriptionandSaveState are applied to
 * the next HomePage once the settings are reloaded. The licence and subscription changes are
 * restored in a finally block because the instance is shared with the other tests.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UnityDashboard.Tests
{
    // About, logging, close.
    public class AboutLoggingCloseTests
    {
        [Fact]
        public void AboutShowsTheLicenceTypeAndTheMonitoredUserCountTheStateHolds()
        {
            // The licence is kept so the finally block can restore it whatever the asserts do.
            LicenseType before = Ui.Run(() => WallBoardApp.Instance.ObjLicensing.LicenseType);
            try
            {
                HomePage home = Ui.Run(() =>
                {
                    WallBoardApp.Instance.ObjLicensing.LicenseType = LicenseType.Graphical100Plus;
                    // The set is cleared first so the count shown is exactly the two addresses
                    // added next.
                    WallBoardApp.Instance.App.SubscribeAgentSet.Clear();
                    WallBoardApp.Instance.App.SubscribeAgentSet.UnionWith(new[] { "about1@example.test", "about2@example.test" });
                    HomePage form = new HomePage("LicenseFailed");
                    form.Show();
                    Ui.Call(form, "btnAbout_Click", null, EventArgs.Empty);
                    return form;
                });
                About about = Ui.Field<About>(home, "aboutUsrCtrl");
                Assert.True(Ui.Run(() => about.Visible && about.Parent != null));
                // The label shows Graphical100+ for LicenseType.Graphical100Plus, not the enum's
                // own name.
                Assert.Equal("Graphical100+", Ui.Run(() => Ui.Field<Label>(about, "lblLicence").Text));
                Assert.Equal("2", Ui.Run(() => Ui.Field<Label>(about, "lblMonitoredUsers").Text));

                // A user monitored later reaches the open page through updateAgentCountInAbout.
                Ui.Run(() => WallBoardApp.Instance.App.SubscribeAdvanceCallUser("about3@example.test"));
                // The count changes after a subscription without the page being reopened, so it is
                // polled for up to 5000 ms.
                Assert.True(Ui.WaitFor(() => Ui.Field<Label>(about, "lblMonitoredUsers").Text == "3", 5000));
                Ui.Run(() => home.Hide());
            }
            finally
            {
                Ui.Run(() =>
                {
                    WallBoardApp.Instance.ObjLicensing.LicenseType = before;
                    WallBoardApp.Instance.App.SubscribeAgentSet.Clear();
                });
            }
        }

        [Fact]
        public void ALoggedExceptionLandsInTheExceptionLogAndAFullLogMovesToTheNextNumber()
        {
            string folder = WallBoardApp.Instance.LogFolderPath;
            string live = Path.Combine(folder, "ExceptionLog.txt");
            // This finds the highest number already used. "ExceptionLog" is 12 characters, so
            // Substring(12) leaves the number, and the live file's empty suffix is dropped. With
            // no numbered file the result is 0; with ExceptionLog.txt and ExceptionLog2.txt
            // present, last is 2.
            int last = Directory.GetFiles(folder, "ExceptionLog*.txt").Select(f => Path.GetFileNameWithoutExtension(f).Substring(12))
                .Where(n => n != "").Select(int.Parse).DefaultIfEmpty(0).Max();
            // Four million ASCII characters make 4,000,000 bytes, so the live log is full before
            // the next entry.
            File.WriteAllText(live, new string('x', 4000000));

            WallBoardApp.LogException("AboutLoggingCloseTests", "Logged", new InvalidOperationException("marker 7731"));

            // The old content moves whole to number last + 1, which is ExceptionLog3.txt in the
            // example above, and the new entry starts a fresh live file.
            Assert.Equal(4000000, new FileInfo(Path.Combine(folder, "ExceptionLog" + (last + 1) + ".txt")).Length);
            string text = File.ReadAllText(live);
            Assert.DoesNotContain("xxx", text);
            Assert.Contains(" AboutLoggingCloseTests-Logged -System.InvalidOperationException: marker 7731", text);
        }

        [Fact]
        public void WindowBoundsSavedAtCloseComeBackAtTheNextStart()
        {
            HomePage first = Ui.Run(() =>
            {
                HomePage form = new HomePage("LicenseFailed");
                form.Show();
                // Normal state is set first, so the location and size set next are the window's
                // normal bounds.
                form.WindowState = FormWindowState.Normal;
                form.Location = new Point(130, 70);
                form.Size = new Size(900, 640);
                return form;
            });
            // What Form1_Closing saves on Yes (its Application.Exit would end the tests' UI thread).
            Ui.Run(() => first.UnsubscribeSubscriptionandSaveState());
            Ui.Run(() =>
            {
                first.Hide();
                // A new process reads user.config afresh.
                ((ApplicationSettingsBase)typeof(WallBoardApp).Assembly.GetType("Dashboard.Properties.Settings").GetProperty("Default").GetValue(null)).Reload();
            });

            HomePage next = Ui.Run(() =>
            {
                HomePage form = new HomePage("LicenseFailed");
                form.Show();
                return form;
            });
            // The second form must open at exactly the rectangle set on the first one.
            Assert.Equal(new Rectangle(130, 70, 900, 640), Ui.Run(() => next.Bounds));
            Ui.Run(() => next.Hide());
        }
    }
}
