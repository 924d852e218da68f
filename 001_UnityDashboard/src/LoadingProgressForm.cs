/*
 * Runs the application's start sequence on a BackgroundWorker behind a small progress window, then
 * hands over to HomePage. The worker starts once the window is Shown. RunStartSteps calls ShowStep
 * for each of eight steps, and each ReportProgress reaches StartWorker_ProgressChanged on the UI
 * thread, which moves the bar and shows the translated step text. RunStartSteps returns a status
 * string and stops at the first failing step. StartWorker_RunWorkerCompleted starts the timers and
 * passes that status to HomePage. isLicensed is written on the worker and read on completion, and
 * imConnection holds the messaging connection that ConnectContactCenter opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace UnityDashboard
{
    /// <summary>
    /// The start window: runs the start steps on a worker, shows each step, then opens HomePage
    /// with the status the steps ended on and stays hidden as the application's main form.
    /// </summary>
    public partial class LoadingProgressForm : Form
    {
        /// <summary>
        /// Progress reporting lets ShowStep be called from the worker thread while the controls are
        /// changed only in the ProgressChanged handler.
        /// </summary>
        private readonly BackgroundWorker startWorker = new BackgroundWorker();
        private IMConnection imConnection;
        /// <summary>
        /// This is set on the worker only after the licence checks pass, and read on completion to
        /// decide whether the licence timer starts.
        /// </summary>
        private bool isLicensed;
        private HomePage homePage;

        /// <summary>
        /// steps becomes the bar's maximum; RunStartSteps reports steps 1 to 8, and
        /// StartWorker_ProgressChanged caps any step above a smaller maximum.
        /// </summary>
        public LoadingProgressForm(string text, int steps)
        {
            InitializeComponent();
            try
            {
                Text = WallBoardApp.ApplicationName;
                lbl_status.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_status.Text = text;
                progressBar.Maximum = steps;
                startWorker.WorkerReportsProgress = true;
                startWorker.DoWork += StartWorker_DoWork;
                startWorker.ProgressChanged += StartWorker_ProgressChanged;
                startWorker.RunWorkerCompleted += StartWorker_RunWorkerCompleted;
                // The worker starts only once the window is on screen, so the first step text can
                // be seen.
                Shown += (sender, e) => startWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LoadingProgressForm", "LoadingProgressForm", ex);
            }
        }

        private void StartWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = RunStartSteps();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LoadingProgressForm", "StartWorker_DoWork", ex);
                // Any exception from the steps reaches HomePage as a failed CTI connection status.
                e.Result = "CTIConnnectionFailed";
            }
        }

        private void StartWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Capped at Maximum because ProgressBar.Value throws above it; for example, with steps
            // set to 6, step 7 sets the bar to 6.
            progressBar.Value = Math.Min(e.ProgressPercentage, progressBar.Maximum);
            lbl_status.Text = (string)e.UserState;
        }

        private void ShowStep(int step, string tag)
        {
            WallBoardApp.LogInfo("Start step " + step + ": " + tag);
            // The step number travels as the progress value, and the translated text with four
            // dots appended travels as the user state.
            startWorker.ReportProgress(step, WallBoardApp.Instance.GetLanguageTagValue(tag) + "....");
        }

        /// <summary>
        /// Returns the status for HomePage.FirstTimeSettings: the first failing step's status, or
        /// that of the CTI connection.
        /// </summary>
        private string RunStartSteps()
        {
            WallBoardApp app = WallBoardApp.Instance;
            ShowStep(1, "Prompt.LoadSettings");
            app.LoadInstallationSettings();
            string loginDetails = Path.Combine(app.AppFolderPath, "LoginDetails.txt");
            // Each of these three checks ends the start with the same status, so HomePage cannot
            // tell a missing file from an empty one or from user settings that did not load.
            if (!File.Exists(loginDetails))
                return "InvalidLoginDetails";
            app.LastLoginUser = File.ReadAllText(loginDetails).Trim();
            if (string.IsNullOrEmpty(app.LastLoginUser))
                return "InvalidLoginDetails";
            app.LoadUserSettings();
            if (app.ObjSettings == null)
                return "InvalidLoginDetails";
            // Settings.xml holds the passwords encrypted; in memory they are plain, as
            // Settings.SaveUserSettings leaves them.
            if (!string.IsNullOrEmpty(app.ObjSettings.Password))
                app.ObjSettings.Password = app.ObjDesCodec.Decrypt(app.ObjSettings.Password);
            if (!string.IsNullOrEmpty(app.ObjSettings.ProxyPassword))
                app.ObjSettings.ProxyPassword = app.ObjDesCodec.Decrypt(app.ObjSettings.ProxyPassword);
            // A MAC address is recorded only when the settings have none.
            if (string.IsNullOrEmpty(app.ObjSettings.SystemMacAddress))
                app.SetMacAddress();

            ShowStep(2, "Prompt.DownloadingBrandDetails");
            string server = app.ObjSettings.OciServer;
            // A blank user server falls back to the installation's server for the branding request
            // only; the user settings are not changed here.
            if (string.IsNullOrWhiteSpace(server) && app.ObjInstallationSettings != null)
                server = app.ObjInstallationSettings.OciServer;
            if (!app.ObjBranding.SendBrandingRequest(server, app.ObjSettings.LoginID))
                return "BrandingFailed";
            // A different replacement VoIP server is stored in the settings and ends the start at
            // once, skipping the language, login, licence and CTI steps.
            if (!string.IsNullOrWhiteSpace(app.ObjBranding.replacementVoipServer) && app.ObjBranding.replacementVoipServer != app.ObjSettings.OciServer)
            {
                WallBoardApp.LogInfo("Replacement VoIP server: " + app.ObjBranding.replacementVoipServer);
                app.ObjSettings.OciServer = app.ObjBranding.replacementVoipServer;
                return "ReplacementVoipServerChanged";
            }
            // The CTI server cannot be typed in (Network page): it comes from branding, and
            // Settings saves it when IsCTIchanged is set.
            if (!string.IsNullOrWhiteSpace(app.ObjBranding.CtiServerHost) && (app.ObjBranding.CtiServerHost != app.ObjSettings.CtiServer || app.ObjBranding.CtiServerPort != app.ObjSettings.CtiPort))
            {
                app.ObjSettings.CtiServer = app.ObjBranding.CtiServerHost;
                app.ObjSettings.CtiPort = app.ObjBranding.CtiServerPort;
                app.IsCTIchanged = true;
            }

            ShowStep(3, "Prompt.DownloadingLibraries");
            if (!new AvailableLanguage().SendAvailableLanguageRequest())
                return "LanguageFailed";
            // The phrases are fetched only when the language's file is absent (the Language page's
            // refresh deletes it).
            string languageFile = Path.Combine(app.AppFolderPath, "Language", app.ObjSettings.LanguageSelected + ".txt");
            if (File.Exists(languageFile))
                LoadPhrases(languageFile);
            else
                new LanguageTagRequest().SendLanguageTagRequest(app.ObjSettings.LanguageSelected);
            // This runs after the phrases are loaded or requested, so each summary column's
            // keyValue gets the selected language's text for its header.
            foreach (SummaryStatsColumn column in app.GeneralSummaryDictionary.Values)
                column.keyValue = app.GetLanguageTagValue(column.Header);

            ShowStep(4, "Prompt.LoadSettings");
            string loginStatus = app.App.LoginAndLoadDirectory();
            // Any login status other than "Success" is passed to HomePage unchanged.
            if (loginStatus != "Success")
                return loginStatus;

            ShowStep(5, "Prompt.CheckingCurrentUnityLicense");
            if (!app.ObjLicensing.LicensingRequest())
                return "LicenseFailed";
            // A successful request can still grant no licence, which gets a status of its own.
            if (app.ObjLicensing.LicenseType == LicenseType.None)
                return "NoLicense";
            isLicensed = true;
            // The licence type is also kept as its enum name.
            app.ObjLicensing.tempLicenseType = app.ObjLicensing.LicenseType.ToString();
            app.LicensedLoginId = app.ObjUserProfile.LoginId;

            ShowStep(6, "Prompt.LoadSettings");
            app.CheckDefaultDisplayTemplate();
            // Under a Tabular licence LoadViewMaps adds to the lists, so the views the defaults
            // have just saved are read back from the file once, not twice.
            app.ViewMapList.Clear();
            app.ChartingViewMapList.Clear();
            app.LoadDisplayTemplates();
            app.LoadViewMaps();
            app.LoadVisualDisplayTemplates();
            app.LoadUserGroups();
            app.LoadCallCentersList();
            app.IsCallcenterNotAssigned = app.BWCallCenterDictionary.Count == 0;
            // More than fifty call centres sets the limit flag: 50 gives false and 51 gives true.
            // Zero sets the not-assigned flag instead.
            app.IsCallcenterLimitExceed = app.BWCallCenterDictionary.Count > 50;

            ShowStep(7, "Prompt.ConnectingToCti");
            // The contact-centre connection is tried before CTI, and its failure does not stop the
            // start.
            ConnectContactCenter(app);
            string status = app.App.ConnectCti();
            // Step 8 is reported after ConnectCti returns, with the same text as step 7, moving
            // the bar one more step.
            ShowStep(8, "Prompt.ConnectingToCti");
            return status;
        }

        private static void LoadPhrases(string languageFile)
        {
            try
            {
                XmlDocument phrases = new XmlDocument();
                phrases.LoadXml(File.ReadAllText(languageFile));
                foreach (XmlNode phrase in phrases.GetElementsByTagName("phrase"))
                {
                    // Tags already in the dictionary keep their text, so within the file the first
                    // phrase for a tag wins. A phrase without a tag attribute throws; the phrases
                    // after it are not read, while those already added stay.
                    if (!WallBoardApp.Instance.SelectedLanguageDictionary.ContainsKey(phrase.Attributes["tag"].Value))
                        WallBoardApp.Instance.SelectedLanguageDictionary.Add(phrase.Attributes["tag"].Value, phrase.InnerText);
                }
                WallBoardApp.LogLanguage("Phrases read from", languageFile);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LoadingProgressForm", "LoadPhrases", ex);
            }
        }

        /// <summary>
        /// When the portal knows queues for this user: the messaging connection, the open
        /// conversations, today's statistics and the interval charts' data.
        /// </summary>
        private void ConnectContactCenter(WallBoardApp app)
        {
            try
            {
                // When the dashboard info request fails, none of the requests below are made and
                // IsContactCenterAssigned is not set.
                if (!new GetDashboardInfo().SendDashboardInfoRequest())
                    return;
                app.IsContactCenterAssigned = true;
                app.getTransferedConversations = new GetTransferedConversationList();
                imConnection = new IMConnection(app.ObjBranding.IMServerHost, app.ObjBranding.IMserverPort, Protocol.IM);
                imConnection.imEventHandler += imEvent =>
                {
                    WallBoardApp.LogContactCenter("IM channel event: " + imEvent.Type + " " + imEvent.CustomMessage);
                    // Each event is logged, and only an override sets IMOverRiddenReceived.
                    if (imEvent.Type == IMChannelEventType.OverRiddenReceived)
                        app.IMOverRiddenReceived = true;
                };
                // Authentication and going online follow only a successful connect, while the
                // open-conversation and statistics requests are sent either way.
                if (imConnection.Connect())
                {
                    imConnection.Authenticate();
                    imConnection.GetDashboardOnline();
                }
                new GetOpenConversations().SendGetOpenConversationsRequest();
                new GetContactCenterStatisticsForDashboard().SendCCPersonalWallboardStatisticsRequest();
                app.getGroupConversationsPerQueue = new GetGroupConversationsReceivedPerQueue();
                // One request is sent for each of the three sample durations, each passing true.
                foreach (SampleDuration duration in new[] { SampleDuration.Fifteen, SampleDuration.Thirty, SampleDuration.Sixty })
                    app.getGroupConversationsPerQueue.SendGroupConversationsReceivedPerQueueRequest(duration, true);
            }
            catch (Exception ex)
            {
                // Errors are logged, and the start goes on to the CTI connection.
                WallBoardApp.LogException("LoadingProgressForm", "ConnectContactCenter", ex);
            }
        }

        /// <summary>
        /// The timers start here, on the UI thread, whose message loop runs them.
        /// </summary>
        private void StartWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A result that is not a string falls back to the failed CTI status.
                string status = e.Result as string ?? "CTIConnnectionFailed";
                WallBoardApp.LogInfo("Start status: " + status);
                progressBar.Value = progressBar.Maximum;
                // The licence timer starts only when the licence steps passed, and the CSS
                // conversations timer only when getGroupConversationsPerQueue exists; the
                // historical data timer always starts.
                if (isLicensed)
                    WallBoardApp.Instance.ObjLicensing.StartLicenseTimer();
                if (WallBoardApp.Instance.getGroupConversationsPerQueue != null)
                    WallBoardApp.Instance.getGroupConversationsPerQueue.StartCSSConversationsTimer();
                CallCenter.StartHistoricalDataTimer();
                // The window is hidden rather than closed, and it closes when HomePage's
                // FormClosed fires.
                Hide();
                homePage = new HomePage(status);
                homePage.FormClosed += (s, args) => Close();
                // Show is skipped if the new HomePage is already disposed when its constructor
                // returns.
                if (!homePage.IsDisposed)
                    homePage.Show();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LoadingProgressForm", "StartWorker_RunWorkerCompleted", ex);
            }
        }
    }
}
