/*
 * Runs the settings screen. A tree of localized nodes on the left picks which page control fills
 * the view panel on the right, and OK and Cancel act on all pages at once. Each page control is
 * built once and reused, so edits on one page survive switching to another until OK saves them or
 * Cancel reloads them. OK checks pages in a fixed order and shows the first one that fails.
 * Otherwise every page writes its values, the per-login folder is prepared and the shared settings
 * object is written to a Settings.xml that ends up encrypted as a whole.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dashboard.View.Forms.Settings;

namespace UnityDashboard
{
    public partial class Settings : UCUnityDashboardBase
    {
        /// <summary>
        /// Page controls, one per tree page. They are created once in initializeObjects and swapped
        /// into viewAreaPanel by showTreeNode, so each keeps its edited values between switches.
        /// </summary>
        private UnitySettings objUnitySettings;
        private Network objNetwork;
        private Connection objConnection;
        private Authentication objAuthentication;
        private CallCenterLogin objCallCenterLogin;
        private CallcenterList objCallCenter;
        private Display objDisplay;
        private Dashboard.View.Forms.Settings.ServiceLevel objServiceLevel;
        private CallCenterWallboard objCallCenterWallboard;
        private Statistics objStatistics;
        private Proxy objProxy;
        private Charting objCharting;
        private Language objLanguage;
        /// <summary>
        /// Tree nodes are kept as fields so Ok and selectTreeNode can reselect a page. callCenters,
        /// Display, ServiceLevel, Charting, TreeStatistics, TreeLanguage and displayMain are only
        /// built when the connection settings are complete.
        /// </summary>
        private TreeNode network;
        private TreeNode callCenters;
        private TreeNode proxy;
        private TreeNode[] connectionsarray;
        private TreeNode authentication;
        private TreeNode connections;
        private TreeNode[] array;
        private TreeNode unitySettings;
        private TreeNode displayMain;
        private TreeNode Display;
        private TreeNode[] displayarray;
        private TreeNode ServiceLevel;
        private TreeNode Charting;
        private TreeNode TreeStatistics;
        private TreeNode TreeLanguage;
        /// <summary>
        /// Stream for the settings file, held as a field and opened again on each SaveUserSettings
        /// call.
        /// </summary>
        private FileStream fs;
        /// <summary>
        /// When set, a successful OK asks the user to restart. Answering No clears it again.
        /// </summary>
        public bool isRestartRequired = false;
        /// <summary>
        /// Call center handed to the login page when showTreeNode(6) opens it.
        /// </summary>
        public CallCenter obj;
        /// <summary>
        /// True while the call center login page is being edited. OK and Cancel then act on that
        /// page alone instead of the whole screen.
        /// </summary>
        public bool isCallcenterLoginPage = false;
        /// <summary>
        /// Settings read back by CreateFolder from the login folder's existing file.
        /// SaveUserSettings copies CtiApplicationAndChannelSetId from it, so the id survives a
        /// change of user.
        /// </summary>
        public Setting localSettings = null;

        /// <summary>
        /// Builds the tree, then the page controls, then applies the application font. All steps
        /// share one try, so a failure is logged and skips every step after it instead of leaving
        /// the constructor.
        /// </summary>
        public Settings()
        {
            try
            {
                InitializeComponent();

                // Node text becomes owner-drawn, while node lines and icons stay system-drawn.
                treeView1.DrawMode = TreeViewDrawMode.OwnerDrawText;

                // Button captions come from the language tags and replace the designer's English
                // text.
                but_cancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                but_ok.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");

                InitializeTree();
                initializeObjects();
                FontChange();

                // When the CTI settings have changed, they are written to disk at once and the
                // network page reloads its status from them. objNetwork must already exist here,
                // which holds only because initializeObjects ran above.
                if (WallBoardApp.Instance.IsCTIchanged)
                {
                    SaveUserSettings();
                    objNetwork.loadStatus();
                }
                // Licensing can later cut the tree down to the connection pages through
                // UpdateTreeDisplay.
                WallBoardApp.Instance.ObjLicensing.updateTreeDisplayInSettings += new Licensing.UpdateTreeDisplayInSettings(UpdateTreeDisplay);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "Settings()", ex);
            }
        }

        /// <summary>
        /// Initialize all the objects including the xml settings
        /// </summary>
        private void initializeObjects()
        {
            try
            {

                // Every page is created new here, so nothing carries over from an earlier settings
                // screen. A constructor that throws leaves that page and all later ones null.
                objUnitySettings = new UnitySettings();
                objNetwork = new Network();
                objProxy = new Proxy();
                objConnection = new Connection();
                objAuthentication = new Authentication();
                objCallCenterLogin = new CallCenterLogin();
                objCallCenter = new CallcenterList();
                objDisplay = new Display();
                objServiceLevel = new Dashboard.View.Forms.Settings.ServiceLevel();
                objCallCenterWallboard = new CallCenterWallboard();
                objStatistics = new Statistics();
                objCharting = new Charting();
                objLanguage = new Language();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "initializeObjects()", ex);
            }
        }

        /// <summary>
        /// Returns true when the application's call center dictionary holds at least one entry. Any
        /// exception, such as a missing dictionary, is logged and gives false.
        /// </summary>
        private bool CheckCallCenterAvailable()
        {
            try
            {
                List<CallCenter> lst = new List<CallCenter>();
                lst = WallBoardApp.Instance.BWCallCenterDictionary.Values.ToList();
                return lst.Count() > 0 ? true : false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "CheckCallCenterAvailable()", ex);
            }

            return false;
        }

        /// <summary>
        /// Initialize the tree 
        /// </summary>
        private void InitializeTree()
        {
            try
            {
                //Default nodes
                network = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network"));
                // Network and proxy nodes always exist. Everything else depends on whether a
                // complete connection setup is already stored.
                proxy = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Proxy"));

                // The full tree appears only when all six connection fields are non-null and
                // non-empty. For example, a stored setup with CTI and OCI server and port and a
                // login ID but an empty password still gets the short tree: Authentication is a
                // leaf there and displayMain stays unset.
                if (WallBoardApp.Instance.ObjSettings != null
                    && WallBoardApp.Instance.ObjSettings.CtiPort != null
                    && WallBoardApp.Instance.ObjSettings.CtiPort.Length >= 1
                    && WallBoardApp.Instance.ObjSettings.CtiServer != null
                    && WallBoardApp.Instance.ObjSettings.CtiServer.Length >= 1
                    && WallBoardApp.Instance.ObjSettings.OciPort != null
                    && WallBoardApp.Instance.ObjSettings.OciPort.Length >= 1
                    && WallBoardApp.Instance.ObjSettings.OciServer != null
                    && WallBoardApp.Instance.ObjSettings.OciServer.Length >= 1
                    && WallBoardApp.Instance.ObjSettings.LoginID != null
                    && WallBoardApp.Instance.ObjSettings.LoginID.Length >= 1
                    && WallBoardApp.Instance.ObjSettings.Password != null
                    && WallBoardApp.Instance.ObjSettings.Password.Length >= 1)
                {
                    callCenters = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.CallCenters"));
                    authentication = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication"), new TreeNode[1] { callCenters });

                    this.Display = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.UnitySettings.Display"));
                    ServiceLevel = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel"));
                    this.Charting = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("View.Graphical"));
                    TreeStatistics = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.Services.CallCenter.Statistics"));
                    TreeLanguage = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.Language"));

                    // A license type whose name contains Tabular gets four display pages without
                    // the graphical Charting page. Any other type gets all five.
                    if (WallBoardApp.Instance.ObjLicensing.LicenseType.ToString().Contains("Tabular"))
                    {
                        displayarray = new TreeNode[4] { this.Display, TreeStatistics, ServiceLevel, TreeLanguage};
                    }
                    else
                    {
                        displayarray = new TreeNode[5] { this.Display, TreeStatistics, ServiceLevel, this.Charting, TreeLanguage };
                    } 

                    displayMain = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Home.Wallboard"), displayarray);
                }
                else
                {
                    // Without a complete setup, Authentication has no Call Centers child, so the
                    // call center pages can't be reached from the tree.
                    authentication = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication"));
                                       
                }

                // Connection always holds network, proxy and authentication, in that order.
                connectionsarray = new TreeNode[3] { network, proxy, authentication };
                connections = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection"), connectionsarray);

                // HideTreeDisplay, set by UpdateTreeDisplay, or a Wallboard branch that was never
                // built leaves only the Connection branch under the root.
                if (WallBoardApp.Instance.HideTreeDisplay || displayMain == null)
                {
                    array = new TreeNode[1] { connections };
                }
                else
                {
                    array = new TreeNode[2] { displayMain, connections };
                }

                unitySettings = new TreeNode(WallBoardApp.Instance.GetLanguageTagValue("Settings.UnitySettings"), array);

                // Everything hangs under one root node. The tree is fully expanded and
                // Authentication starts out selected.
                treeView1.Nodes.Add(unitySettings);
                treeView1.ExpandAll();
                treeView1.SelectedNode = authentication;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "InitializeTree()", ex);
            }

        }

        /// <summary>
        /// Selects a page by number from outside: 1 picks Network, and 0 or any other number picks
        /// Authentication. The page itself appears through treeView1_AfterSelect when the selection
        /// changes.
        /// </summary>
        public void selectTreeNode(int node)
        {
            try
            {
                switch (node)
                {
                    case 0: treeView1.SelectedNode = authentication;
                        break;
                    case 1: treeView1.SelectedNode = network;
                        break;
                    default: treeView1.SelectedNode = authentication;
                        break;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "selectTreeNode()", ex);
            }
        }

        /// <summary>
        /// Licensing event handler. It sets HideTreeDisplay for the whole application and rebuilds
        /// the tree from scratch, leaving only the Connection branch. The same flag also makes
        /// Cancel close the application.
        /// </summary>
        private void UpdateTreeDisplay()
        {
            try
            {
                WallBoardApp.LogInfo("Due to License failure populate the settings treeview with network and authentication nodes.");
                WallBoardApp.Instance.HideTreeDisplay = true;
                treeView1.Nodes.Clear();
                InitializeTree();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "UpdateTreeDisplay()", ex);
            }
        }

        /// <summary>
        /// Selecting a tree node changes the display
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Leaving a queue's login page through the tree leaves its edit, so OK and Cancel
                // act on the whole screen again.
                isCallcenterLoginPage = false;
                // Labels are tested with Contains, in this order, and the first match wins. A node
                // whose label contains an earlier label therefore opens that earlier page. The
                // numbers are showTreeNode's cases; the call center login page (6) is never chosen
                // from here.
                if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network")))
                {
                    //call network
                    showTreeNode(3);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection")))
                {
                    //call connection
                    showTreeNode(2);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication")))
                {
                    //call authentication
                    showTreeNode(4);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Settings.UnitySettings")))
                {
                    //call unitysettings
                    showTreeNode(1);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.CallCenters")))
                {
                    //call callcenters
                    showTreeNode(5);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Settings.UnitySettings.Display")))
                {
                    //call display
                    showTreeNode(7);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel")))
                {
                    //call Servicelevel
                    showTreeNode(8);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Home.Wallboard")))
                {
                    //call wallboard
                    showTreeNode(10);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Settings.Services.CallCenter.Statistics")))
                {
                    //call statistics
                    showTreeNode(11);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Proxy")))
                {
                    //call proxy
                    showTreeNode(12);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("View.Graphical")))
                {
                    //call displaying graph
                    showTreeNode(13);
                }
                else if (e.Node.Text.Contains(WallBoardApp.Instance.GetLanguageTagValue("Settings.Language")))
                {
                    //call language
                    showTreeNode(14);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "treeView1_AfterSelect()", ex);
            }
        }

        /// <summary>
        /// Shows one page by number. The panel is emptied first so only the chosen reused instance
        /// is in it, and that instance is then docked to fill the panel. Numbers without a case,
        /// such as 0 or 9, fall to the default branch.
        /// </summary>
        public void showTreeNode(int i)
        {
            try
            {
                viewAreaPanel.Controls.Clear();
                viewAreaPanel.Visible = true;
                SetDoubleBuffered(viewAreaPanel);
                switch (i)
                {
                    case 1:
                        objUnitySettings.Show();
                        objUnitySettings.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objUnitySettings);
                        break;
                    case 2:
                        objConnection.Show();
                        objConnection.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objConnection);
                        break;
                    case 3:
                        objNetwork.Show();
                        objNetwork.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objNetwork);
                        break;
                    case 4:
                        objAuthentication.Show();
                        objAuthentication.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objAuthentication);
                        break;
                    // The call center list reloads its status each time it is shown, after it has
                    // been added to the panel.
                    case 5:
                        objCallCenter.Show();
                        objCallCenter.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objCallCenter);
                        objCallCenter.LoadStatus();
                        break;
                    // The login page works on obj, so obj must be set before this case. It is
                    // handed over before LoadPage so the page loads that call center.
                    case 6:
                        objCallCenterLogin.objCallcenter = obj;
                        objCallCenterLogin.Show();
                        objCallCenterLogin.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objCallCenterLogin);
                        objCallCenterLogin.LoadPage();
                        break;
                    case 7:
                        objDisplay.Show();
                        objDisplay.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objDisplay);
                        break;
                    case 8:
                        objServiceLevel.Show();
                        objServiceLevel.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objServiceLevel);
                        break;
                    case 10:
                        objCallCenterWallboard.Show();
                        objCallCenterWallboard.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objCallCenterWallboard);
                        break;
                    case 11:
                        objStatistics.Show();
                        objStatistics.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objStatistics);
                        break;
                    case 12:
                        objProxy.Show();
                        objProxy.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objProxy);
                        break;
                    case 13:
                        objCharting.Show();
                        objCharting.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objCharting);
                        break;
                    case 14:
                        objLanguage.Show();
                        objLanguage.Dock = DockStyle.Fill;
                        viewAreaPanel.Controls.Add(objLanguage);
                        break;
                    default:
                        objUnitySettings.Show();
                        viewAreaPanel.Controls.Add(objCallCenterWallboard);
                        break;

                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "showTreeNode()", ex);
            }
        }

        private void but_ok_Click(object sender, EventArgs e)
        {
            try
            {
                Ok();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "but_ok_Click()", ex);
            }
        }

        /// <summary>
        /// Check all texts are filled or not 
        /// if so saves the settings 
        /// else prompts an alert
        /// </summary>
        private void Ok()
        {
            try
            {
                // On the call center login page only that page is checked and saved. A failed
                // check reselects Call Centers, reopens the login page and puts focus back on it.
                if (isCallcenterLoginPage)//if this is the callcenter login page
                {
                    if (!objCallCenterLogin.Validate())
                    {
                        //get back to the login page
                        treeView1.SelectedNode = callCenters;
                        showTreeNode(6);
                        objCallCenterLogin.SetFocus();
                    }
                    else
                    {
                        // The flag is cleared before DoOk, so later OK presses act on the whole
                        // screen again.
                        isCallcenterLoginPage = false;
                        objCallCenterLogin.DoOk();
                    }
                }
                else
                {
                    // Pages are checked in a fixed order and only the first failing one is shown.
                    // For example, with both the network and proxy entries invalid, the user sees
                    // Network first and Proxy only on the next OK.
                    if (!objAuthentication.Validate())
                    {
                        treeView1.SelectedNode = authentication;
                        showTreeNode(4);
                        objAuthentication.SetFocus();
                    }
                    else if (!objNetwork.Validate())
                    {
                        treeView1.SelectedNode = network;
                        showTreeNode(3);
                        objNetwork.setFocus();
                    }
                    else if (!objDisplay.ValidateSampleInterval())
                    {
                        treeView1.SelectedNode = Display;
                        showTreeNode(7);
                        objDisplay.SetFocus();
                    }
                    else if (!objServiceLevel.ValidateServiceLevel())
                    {
                        treeView1.SelectedNode = ServiceLevel;
                        showTreeNode(8);
                        objServiceLevel.setFocus();
                    }
                    else if (!objProxy.ProxyValidate())
                    {
                        treeView1.SelectedNode = proxy;
                        showTreeNode(12);
                        objProxy.SetFocus();
                    }
                    else if(!objCharting.ValidateNumber())
                    {
                        treeView1.SelectedNode = Charting;
                        showTreeNode(13);
                        objCharting.SetFocus();  

                    }
                    else
                    {
                        //save the Unity Settings
                        if (WallBoardApp.Instance.ObjSettings == null)
                        {
                            // Pages write into the shared settings object, so it must exist before
                            // any DoOk runs.
                            WallBoardApp.Instance.ObjSettings = new Setting();
                        }

                        // All pages write their values first. CreateFolder then needs the final
                        // LoginID to build the user folder and read any earlier file.
                        // SaveUserSettings writes into that folder and reuses what CreateFolder
                        // read, so these two come last and in this order.
                        objAuthentication.DoOk();
                        objNetwork.DoOk();
                        objProxy.DoOk();
                        objCallCenter.DoOk();
                        objDisplay.DoOk();
                        objServiceLevel.Ok();
                        objStatistics.DoOk();
                        objLanguage.DoOk();
                        objCharting.DoOk();
                        CreateFolder();
                        SaveUserSettings();

                        if (isRestartRequired)
                        {
                            ShowRestartAlert();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "Ok()", ex);
            }
        }



        /// <summary>
        /// prompt the user to restart the application
        /// </summary>
        private void ShowRestartAlert()
        {
            try
            {
                // Asks with localized Yes and No buttons. Yes restarts at once. No clears the
                // flag, so the next OK does not ask again unless the flag is set anew.
                DialogResult dialogResult = MessageBox.Show(
                    WallBoardApp.Instance.GetLanguageTagValue("Prompt.RestartRequired"),
                    WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    RestartApplication();
                }
                else
                {
                    isRestartRequired = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "showRestartAlert()", ex);
            }
        }

        /// <summary>
        /// ClosingPending is set before the restart begins, so it is already true while the
        /// application shuts down. Application.Restart starts a new instance and the current one
        /// then exits.
        /// </summary>
        private void RestartApplication()
        {
            try
            {
                WallBoardApp.Instance.ClosingPending = true;
                Application.Restart();
                Application.Exit();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "RestartApplication()", ex);
            }
        }

        /// <summary>
        /// Records the login ID as the last user, both in LoginDetails.txt and in LastLoginUser,
        /// and makes sure a folder named after that login ID exists under the application folder.
        /// If the folder already exists and belongs to a user other than the current profile, its
        /// Settings.xml is read into localSettings for SaveUserSettings.
        /// </summary>
        public void CreateFolder()
        {
            try
            {
                // The file is overwritten with just the login ID each time.
                File.WriteAllText(WallBoardApp.Instance.AppFolderPath + @"\LoginDetails.txt", WallBoardApp.Instance.ObjSettings.LoginID);
                WallBoardApp.Instance.LastLoginUser = WallBoardApp.Instance.ObjSettings.LoginID;
                
                string folderPath = WallBoardApp.Instance.AppFolderPath;

                if (WallBoardApp.Instance.ObjSettings.LoginID != null)
                {
                    string loginIdFolderPath = Path.Combine(folderPath, WallBoardApp.Instance.ObjSettings.LoginID);

                    if (!Directory.Exists(loginIdFolderPath))
                    {
                        Directory.CreateDirectory(loginIdFolderPath);
                    }
                    else
                    {
                        // Nothing is read when the folder was only just created or when the
                        // current profile already has this login ID.
                        if (WallBoardApp.Instance.ObjUserProfile.LoginId != WallBoardApp.Instance.ObjSettings.LoginID)
                        {
                            TextReader tr = null;

                            if (File.Exists(loginIdFolderPath + "/Settings.xml") && WallBoardApp.Instance.ObjSettings.LoginID != null && WallBoardApp.Instance.ObjSettings.LoginID != string.Empty)
                            {
                                // LastLoginUser was set to LoginID above, so this reads the same
                                // file the check found.
                                string settingsText = File.ReadAllText(Path.Combine(WallBoardApp.Instance.AppFolderPath, WallBoardApp.Instance.LastLoginUser + "\\Settings.xml"));

                                // A file written by SaveUserSettings is encrypted as a whole,
                                // while a plain file starts with the XML declaration that
                                // XmlSerializer writes through a UTF-8 writer. Only text without
                                // that exact start is decrypted.
                                if (!settingsText.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>"))
                                {
                                    settingsText = WallBoardApp.Instance.ObjDesCodec.Decrypt(settingsText);
                                }

                                tr = new StringReader(settingsText);
                                
                                XmlSerializer xmlSerial = new XmlSerializer(typeof(Setting));
                                localSettings = (Setting)xmlSerial.Deserialize(tr);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "CreateFolder()", ex);
            }

        }

        /// <summary>
        /// Writes the shared settings object to Settings.xml in the login ID's folder. During the
        /// write, the login ID and password are blanked according to the authentication page and
        /// the remember flags, and both passwords are encrypted. Afterwards the passwords are
        /// decrypted, and values blanked by the remember flags are put back from copies taken
        /// first.
        /// </summary>
        public void SaveUserSettings()
        {
            string loginId = null;
            string pwd = null;
            string proxyPwd = null;
            bool isCaptured = false;
            try
            {
                bool isNewSettingsFile = false;
                loginId = WallBoardApp.Instance.ObjSettings.LoginID;
                pwd = WallBoardApp.Instance.ObjSettings.Password;
                proxyPwd = WallBoardApp.Instance.ObjSettings.ProxyPassword;
                // isCaptured marks that the originals are held, so the catch restores them only
                // when the copies were taken. A null settings object fails before this line and is
                // left alone.
                isCaptured = true;
                // The folder path is built from the login ID before any blanking below, so the
                // file still lands in that user's folder.
                string loginIdFolderPath = WallBoardApp.Instance.AppFolderPath + @"\" + WallBoardApp.Instance.ObjSettings.LoginID;

                // Later rules win. For example, with IsRememberLoginID true and IsRememberPassword
                // false, the login ID is kept and the password becomes an empty string, which is
                // then encrypted like any other value.
                if (objAuthentication.IsUserName)
                {
                    WallBoardApp.Instance.ObjSettings.LoginID = null;
                    WallBoardApp.Instance.ObjSettings.Password = null;
                }
                if (objAuthentication.IsPassword)
                {
                    WallBoardApp.Instance.ObjSettings.Password = null;
                }
                if (!WallBoardApp.Instance.ObjSettings.IsRememberLoginID)
                {
                    WallBoardApp.Instance.ObjSettings.LoginID = "";
                    WallBoardApp.Instance.ObjSettings.Password = "";
                }
                if (!WallBoardApp.Instance.ObjSettings.IsRememberPassword)
                {
                    WallBoardApp.Instance.ObjSettings.Password = "";
                }
                WallBoardApp.Instance.ObjSettings.Password = WallBoardApp.Instance.ObjDesCodec.Encrypt(WallBoardApp.Instance.ObjSettings.Password);

                // A missing MAC address is filled in first, so it is written along with the
                // settings.
                if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.SystemMacAddress))
                {
                    WallBoardApp.Instance.SetMacAddress();
                }

                //CodeForEncryption
                WallBoardApp.Instance.ObjSettings.ProxyPassword = WallBoardApp.Instance.ObjDesCodec.Encrypt(WallBoardApp.Instance.ObjSettings.ProxyPassword);
              
                try
                {
                    // Truncate opens an existing file and empties it. If that fails, a file is
                    // created only when there is a non-empty login ID, and only then is
                    // isNewSettingsFile set.
                    fs = new FileStream(new System.Text.StringBuilder(loginIdFolderPath).Append("/Settings.xml").ToString(), FileMode.Truncate);
                }
                catch (Exception) //FileNotFoundException
                {
                    if (loginId != null && loginId != string.Empty)
                    {
                        fs = new FileStream(new System.Text.StringBuilder(loginIdFolderPath).Append("/Settings.xml").ToString(), FileMode.OpenOrCreate);
                        isNewSettingsFile = true;
                    }
                }
                // A new file gets a fresh id, "UDB_" followed by a GUID string. An existing file
                // keeps the id CreateFolder read into localSettings, as long as that id is not
                // blank.
                if (isNewSettingsFile)
                {
                    WallBoardApp.Instance.ObjSettings.CtiApplicationAndChannelSetId = "UDB_" + Guid.NewGuid().ToString();
                    WallBoardApp.LogInfo("Set CtiApplicationAndChannelSetId as :" + WallBoardApp.Instance.ObjSettings.CtiApplicationAndChannelSetId);

                }
                else
                {
                    if (localSettings != null)
                    {
                        if (!string.IsNullOrWhiteSpace(localSettings.CtiApplicationAndChannelSetId))
                        {
                            WallBoardApp.Instance.ObjSettings.CtiApplicationAndChannelSetId = localSettings.CtiApplicationAndChannelSetId.ToString();
                        }
                    }
                }
                    // The writer is closed before the stream, so its buffered text reaches the
                    // file first.
                    StreamWriter sw = new StreamWriter(fs);
                XmlSerializer xmlSerial = new XmlSerializer(WallBoardApp.Instance.ObjSettings.GetType());
                xmlSerial.Serialize(sw, WallBoardApp.Instance.ObjSettings);
                sw.Close();
                fs.Close();

                // The file under LastLoginUser's folder is read back and rewritten encrypted as a
                // whole. An empty file is written back unchanged.
                string folderPath = Path.Combine(WallBoardApp.Instance.AppFolderPath, WallBoardApp.Instance.LastLoginUser);

                if (File.Exists(folderPath + "/Settings.xml"))
                {
                    string existingSettings = File.ReadAllText(Path.Combine(new string[] { folderPath + @"\Settings.xml" }));
                    if (!string.IsNullOrEmpty(existingSettings))
                    {
                        existingSettings = WallBoardApp.Instance.ObjDesCodec.Encrypt(existingSettings);
                    }

                    File.WriteAllText(folderPath + @"\Settings.xml", existingSettings);
                }
               
                // Passwords return to plain text in memory. Where the remember rules blanked
                // values, the captured originals are put back.
                WallBoardApp.Instance.ObjSettings.Password = WallBoardApp.Instance.ObjDesCodec.Decrypt(WallBoardApp.Instance.ObjSettings.Password);
                WallBoardApp.Instance.ObjSettings.ProxyPassword = WallBoardApp.Instance.ObjDesCodec.Decrypt(WallBoardApp.Instance.ObjSettings.ProxyPassword);

                if (!WallBoardApp.Instance.ObjSettings.IsRememberLoginID)
                {
                    WallBoardApp.Instance.ObjSettings.LoginID = loginId;
                    WallBoardApp.Instance.ObjSettings.Password = pwd;
                }
                if (!WallBoardApp.Instance.ObjSettings.IsRememberPassword)
                {
                    WallBoardApp.Instance.ObjSettings.Password = pwd;
                }
            }
            catch (Exception ex)
            {
                // On failure the captured login ID and passwords are put back, so the in-memory
                // settings are not left blanked or encrypted.
                WallBoardApp.LogException("Settings", "saveUserSettings()", ex);
                if (isCaptured)
                {
                    WallBoardApp.Instance.ObjSettings.LoginID = loginId;
                    WallBoardApp.Instance.ObjSettings.Password = pwd;
                    WallBoardApp.Instance.ObjSettings.ProxyPassword = proxyPwd;
                }
            }
        }

        /// <summary>
        /// Saves the user settings in xml format
        /// </summary>
        public void SaveCallcenterList()
        {
            try
            {
                //first encrpt the password for call center objects
                //then save them onto an xml file
                DESCodec objDesCodec = new DESCodec();
                // Passwords on the shared list are encrypted in place for the write and decrypted
                // again afterwards. The file then holds encrypted passwords while memory keeps
                // plain ones.
                foreach (Cls cls in WallBoardApp.Instance.CcListFromFile)
                {
                    cls.Password = objDesCodec.Encrypt(cls.Password);
                }

                //create a new xml file
                FileStream fs;
                // Truncate empties an existing file. When it fails, OpenOrCreate creates the file.
                try
                {
                    fs = new FileStream(WallBoardApp.Instance.ApplicationFolderPath + "/CallCenters.xml", FileMode.Truncate);
                }
                catch (Exception) //FileNotFoundException
                {
                    fs = new FileStream(WallBoardApp.Instance.ApplicationFolderPath + "/CallCenters.xml", FileMode.OpenOrCreate);
                }
                //Encrpt the password when writing in xml
                StreamWriter sw = new StreamWriter(fs);
                // The list's runtime type drives the serializer, so the file's shape follows that
                // type.
                XmlSerializer xmlSerial = new XmlSerializer(WallBoardApp.Instance.CcListFromFile.GetType());
                xmlSerial.Serialize(sw, WallBoardApp.Instance.CcListFromFile);
                sw.Close();
                fs.Close();

                foreach (Cls cls in WallBoardApp.Instance.CcListFromFile)
                {
                    cls.Password = objDesCodec.Decrypt(cls.Password);
                }
                objDesCodec = null;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "saveCallcenterList()", ex);
            }
        }

        private void but_cancel_Click(object sender, EventArgs e)
        {
            try
            {
                Cancel();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "but_cancel_Click", ex);
            }
        }
        private void Cancel()
        {
            try
            {
                // With no settings object yet, or with the tree cut down by a license failure,
                // Cancel closes the application. Otherwise every page reloads from the stored
                // settings, which drops unsaved edits.
                if (WallBoardApp.Instance.ObjSettings == null || WallBoardApp.Instance.HideTreeDisplay)
                {
                    //if user cancels the settings screen for the 1st time then application is closed
                    Application.Exit();
                }
                else
                {
                    //Refresh the view in case user cancelled without clicking ok
                    objStatistics.LoadData();
                    objLanguage.LoadData();
                    objDisplay.LoadFontSize();
                    objNetwork.loadStatus();
                    objProxy.LoadStatus();
                    objAuthentication.LoadStatus();
                    objCharting.LoadData();
                    objServiceLevel.RevertServiceLevel();
                }
                // A pending login page edit is cancelled in either case, after the pages have been
                // reloaded.
                if (isCallcenterLoginPage)
                {
                    isCallcenterLoginPage = false;
                    objCallCenterLogin.DoCancel();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "cancel()", ex);
            }
        }


        /// <summary>
        /// Enter anywhere within the control runs OK and is reported as handled, so the focused
        /// control never receives it. Other keys go through normal processing. An exception is
        /// logged and the key is reported as unhandled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.Return)
                {
                    Ok();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "ProcessCmdKey", ex);
                return false;
            }
        }

        /// <summary>
        /// Applies the application font at 9.75 points to the tree and both buttons; the page
        /// controls are not changed here.
        /// </summary>
        private void FontChange()
        {
            try
            {
                treeView1.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                but_cancel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                but_ok.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "FontChnage()", ex);
            }
        }
    }
}
