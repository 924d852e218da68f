/*
 * Runs the start with no LoginDetails.txt and expects it to end on a visible main form with the
 * Settings screen placed in it and shown, after the incomplete-authentication prompt. The loading
 * form is expected to be hidden but not disposed.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace UnityDashboard.Tests
{
    // The start as Program.Main runs it.
    public class StartTests
    {
        [Fact]
        public void WithoutSavedSettingsTheStartEndsInHomePageWithSettingsOpen()
        {
            string loginDetails = Ui.Run(() => Path.Combine(WallBoardApp.Instance.AppFolderPath, "LoginDetails.txt"));
            // The file is deleted only after its path is confirmed to lie under ConfigHome.
            Assert.StartsWith(Ui.ConfigHome, loginDetails);
            File.Delete(loginDetails);
            // MainForm is cleared so the wait below can only be satisfied by the form this start
            // creates.
            Ui.Run(() => WallBoardApp.Instance.MainForm = null);

            Form loading = Ui.Run(() =>
            {
                LoadingProgressForm form = new LoadingProgressForm("Loading settings....", 10);
                form.Show();
                return (Form)form;
            });

            Assert.True(Ui.WaitFor(() => WallBoardApp.Instance.MainForm != null && WallBoardApp.Instance.MainForm.Visible));
            Assert.True(Ui.SawMessage(Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue("Prompt.AuthenticationDetailsIncomplete"))));
            Assert.True(Ui.Run(() => WallBoardApp.Instance.ObjSettingsForm.Parent != null && WallBoardApp.Instance.ObjSettingsForm.Visible));
            Assert.False(Ui.Run(() => loading.Visible));
            // The loading form stays alive after the start, hidden rather than disposed.
            Assert.True(Ui.Run(() => !loading.IsDisposed));
        }
    }
}
