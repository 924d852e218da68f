/*
 * Builds and runs the application's main window: a top bar, a left column of page buttons and a
 * container panel that shows one page control at a time. Each page button first calls
 * MainBtnBackGroundColor, which resets every button and empties the container. The button then
 * highlights itself and adds its single, reused page control, so only one page is hosted at once.
 * The constructor creates the pages once and passes the start-up status string to
 * FirstTimeSettings, which decides which buttons are visible or enabled and which page opens
 * first, often Settings after an error prompt. Network events, the full-screen toggle, restart and
 * close share a few flags on this form and on WallBoardApp.Instance, chiefly isWallBoardSelected,
 * isResizeButtonStateMax, IsSleep and ClosingPending; on close the window bounds are saved, and
 * Form1_Load reads them back on the next start.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using System.Text;
using System.Drawing;
using System.Net;
using System.Diagnostics;

namespace UnityDashboard
{
    public class HomePage : Dashboard.View.Forms.FormBase
    {
        /// <summary>
        /// The page controls are created once in the constructor and re-added to containerPanel on
        /// each visit; Controls.Clear only removes them, so the same instances come back each time.
        /// </summary>
        private readonly About aboutUsrCtrl;
        private readonly UCManageDisplayTemplate uCManageDisplayTemplateUerCtrl;
        private readonly UCManageUserGroup uCManageUserGroupUerCtrl;
        private readonly UCManageView uCManageViewUerCtrl;
        /// <summary>
        /// Public; Networkchange calls into it whichever page is showing, while the resize methods
        /// touch it only when the Wall board page is selected.
        /// </summary>
        public UCDashboard ucDashboardusercontrol;
        /// <summary>
        /// Set while the invalid-CTI-server prompt of SecondTimeSettings is open or after it was
        /// answered Yes, so repeated calls raise no second prompt; only a No answer clears it.
        /// </summary>
        private bool isInValidCTIserverpopped;
        /// <summary>
        /// Set by resizeBtn_Click just before the window changes size, so the next HomePage_Resize
        /// skips the dashboard's Outer_Resize once and then clears the flag.
        /// </summary>
        public bool isResize { get; set; }

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.FlowLayoutPanel mainBtnpanel;
        private System.Windows.Forms.Panel containerPanel;
        private System.Windows.Forms.Button btnWallBoard;
        private System.Windows.Forms.Button btnUserGroup;
        private System.Windows.Forms.Button btnDisplayTemplate;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button logoBtn;
        private System.Windows.Forms.Label usrgGrpSepLbl;
        private System.Windows.Forms.Label displaySepLbl;
        private System.Windows.Forms.Label viewSepLbl;
        private System.Windows.Forms.Label settingsSepLbl;
        private System.Windows.Forms.Label aboutSepLbl;
        private System.Windows.Forms.Label productNameLbl;
        private System.Windows.Forms.PictureBox unityIcon;
        private System.Windows.Forms.Button resizeBtn;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Button btn_restart;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Control.Invoke takes a Delegate, not a lambda, so each lambda is cast to this
        /// parameterless type before it is marshalled to the UI thread.
        /// </summary>
        private delegate void ToDoDelegate();

        /// <summary>
        /// Initializes a new instance of the <see cref="HomePage"/> class.
        /// When the application is first started,
        /// main form is loaded(Home page)
        /// </summary>
        public HomePage(string status)
        {
            // All steps share one try, so a failure part-way is only logged and every later step,
            // FirstTimeSettings included, is skipped, leaving the form partly set up.
            try
            {
                // Must run first, because every helper below reads or writes the designer-created
                // controls.
                InitializeComponent();
                // Registers this form as the app's main form; Networkchange and resizeBtn_Click
                // later reach this form's flags through that reference.
                WallBoardApp.Instance.MainForm = this;
                PanelColor();

                // The title shows the application name, a colon and the user name only when a last
                // login user and a profile name both exist; otherwise the bare name is shown and
                // the gap logged.
                if (WallBoardApp.Instance.LastLoginUser != null && WallBoardApp.Instance.ObjUserProfile.Name != null)
                    Text = WallBoardApp.ApplicationName + ": " + WallBoardApp.Instance.ObjUserProfile.Name;
                else
                {
                    Text = WallBoardApp.ApplicationName;
                    WallBoardApp.LogInfo("logedUserName empty");
                }

                // MainBtnBackGroundColor also clears containerPanel and isWallBoardSelected, so
                // the form starts with no page hosted.
                MainBtnTextColor();
                MainBtnBackGroundColor();
                MainBtnText();

                // The pages and the settings form are built here before FirstTimeSettings, because
                // that method may call the click handlers that add them to containerPanel.
                aboutUsrCtrl = new About();
                WallBoardApp.Instance.ObjSettingsForm = new Settings();                
                uCManageDisplayTemplateUerCtrl = new UCManageDisplayTemplate();
                uCManageUserGroupUerCtrl = new UCManageUserGroup();
                uCManageViewUerCtrl = new UCManageView();
                ucDashboardusercontrol = new UCDashboard();
                FirstTimeSettings(status);
                StartPosition = FormStartPosition.CenterParent;
                // These events are raised on a thread other than the UI thread, which is why
                // Networkchange marshals every control change through Invoke.
                System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += new System.Net.NetworkInformation.NetworkAddressChangedEventHandler( NetworkChange_NetworkAddressChanged);
                System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged  += new System.Net.NetworkInformation.NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);
                // Has its own try so that a skin lookup failure is logged under its own tag.
                try
                {
                    // Matches any license type whose name contains "Graphical", plus Trial; for
                    // those the DevExpress form splitter glyphs, vertical and horizontal, are
                    // replaced by a transparent 1×1 bitmap so no grip image is drawn.
                    if (WallBoardApp.Instance.ObjLicensing.LicenseType.ToString().Contains("Graphical") || WallBoardApp.Instance.ObjLicensing.LicenseType == LicenseType.Trial)
                    {                    
                        SkinElement elem = SkinManager.GetSkinElement(DevExpress.Skins.SkinProductId.Form, UserLookAndFeel.Default, CommonSkins.SkinSplitter);
                        ((SkinImage)elem.Glyph).SetImage(new Bitmap(1, 1), Color.Transparent);
                        elem = SkinManager.GetSkinElement(DevExpress.Skins.SkinProductId.Form, UserLookAndFeel.Default, CommonSkins.SkinSplitterHorz);              
                        ((SkinImage)elem.Glyph).SetImage(new Bitmap(1, 1), Color.Transparent);
                    }
                }
                catch (Exception ex)
                {
                    WallBoardApp.LogException("HomePage", "HomePage()Splitter glyph", ex);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "HomePage", ex);
            }
        }

        /// <summary>
        /// Both network handlers do the same work, since either an address change or an
        /// availability change may mean the link came up or went down.
        /// </summary>
        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            Networkchange();            
        }
        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            Networkchange();
        }
            
        /// <summary>
        /// True while the window is in the maximized full-screen mode; DashboardResize toggles on
        /// it and ShowHeaderPanel clears it.
        /// </summary>
        bool isResizeButtonStateMax = false;
        /// <summary>
        /// True only while the Wall board page is showing: btnWallBoard_Click sets it and
        /// MainBtnBackGroundColor clears it on every page switch. It decides whether full screen
        /// hides the side and top panels and whether resizes refit the dashboard.
        /// </summary>
        bool isWallBoardSelected = false;
      
        /// <summary>
        /// Picks the settings tree node that opens: 3 selects node 1, any other value node 0.
        /// Connection errors set 3 and license, login and directory errors set 4, so only
        /// connection errors land on node 1.
        /// </summary>
        int selectTreeNode = 0;

        /// <summary>
        /// Runs on the network-event thread: it pings, which can block up to 3 seconds, then
        /// updates the title and dashboard through Invoke. Example: a failed ping gives t false,
        /// the title becomes the dropped-connection prompt and ChangeNetworklost(true, false) is
        /// called; a successful one restores the user title and calls ChangeNetworklost(false,
        /// true). While IsSleep is true the check and logging still run but the UI is left as it
        /// is.
        /// </summary>
        private void Networkchange()
        {
            try
            {
                WallBoardApp.LogInfo("Time n/w change:" + DateTime.Now);
                bool t = IsConnectedToInternet();
                WallBoardApp.LogInfo("Sleep:" + IsSleep.ToString());
                if (!t)
                {
                    WallBoardApp.LogInfo("Network Unavailble");
                    if (!IsSleep)
                    {
                        Invoke((ToDoDelegate)(() => Text = WallBoardApp.Instance.GetLanguageTagValue("Prompt.ConnectionDropped")));                        
                        Invoke((ToDoDelegate)(() => ucDashboardusercontrol.ChangeNetworklost(!t, false)));
                    }
                }
                else
                {
                    WallBoardApp.LogInfo("Network Availble");
                    if (!IsSleep)
                    {
                        Invoke((ToDoDelegate)(() => Text = WallBoardApp.ApplicationName + ": " + WallBoardApp.Instance.ObjUserProfile.Name));
                        Invoke((ToDoDelegate)(() => ucDashboardusercontrol.ChangeNetworklost(!t, true)));
                    }
                }
                // Clears IsSleep after each event on either branch, so a set sleep flag suppresses
                // the UI update for one network event only; if an Invoke throws, this line is
                // skipped and the flag stays set.
                WallBoardApp.Instance.MainForm.IsSleep = false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "Networkchange", ex);
            }            
           

        }

        /// <summary>
        /// Read by Networkchange; while true the title and dashboard are not updated, and
        /// Networkchange resets it after each event.
        /// </summary>
        public bool IsSleep = false;

        /// <summary>
        /// Judges connectivity by one ping to a fixed public host with a 3000 ms timeout, storing
        /// the result in WallBoardApp.Instance.IsInternetAvailable as well as returning it. Any
        /// reply status other than Success, and any exception from the ping such as a failed name
        /// lookup, counts as offline. It blocks the calling thread until the reply arrives or the
        /// timeout passes.
        /// </summary>
        public bool IsConnectedToInternet()
        {
            try
            {
                string host = "www.google.com";
                Ping p = new Ping();
                try
                {
                    PingReply reply = p.Send(host, 3000);
                    bool isAvailable = reply.Status == IPStatus.Success;
                    WallBoardApp.Instance.IsInternetAvailable = isAvailable;
                    return isAvailable;
                }
                catch (Exception)
                {
                    WallBoardApp.Instance.IsInternetAvailable = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "IsConnectedToInternet()", ex);
                return false;
            }
        }

        /// <summary>
        /// Follows the common page pattern: reset all buttons and empty the container, then mark
        /// this button selected with the black back colour and the "_s" icon, and host the About
        /// page filling the container.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                MainBtnBackGroundColor();
                btnAbout.Image = Dashboard.Properties.Resources.icon_about_s;
                btnAbout.BackColor = Color.Black;
                aboutUsrCtrl.Show();
                aboutUsrCtrl.Dock = DockStyle.Fill;
                containerPanel.Controls.Add(aboutUsrCtrl);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "btnAbout_Click", ex);
            }
            
        }

        /// <summary>
        /// Make Settings Button clicked using timer thread
        /// </summary>
        private void btnSettings_fromTimerThreadClick(object sender, EventArgs e)
        {
            // Does what btnSettings_Click does, but every control change is marshalled with Invoke
            // so it can be called from a non-UI thread. It also disables the Wall board, User
            // group, Display template and View buttons and calls ShowHeaderPanel, so the window
            // leaves full screen and only the settings page stays reachable.
            try
            {
                Invoke((ToDoDelegate)(() => MainBtnBackGroundColor()));
                Invoke((ToDoDelegate)(() => btnSettings.BackColor = Color.Black));
                Invoke((ToDoDelegate)(() => btnSettings.Image = Dashboard.Properties.Resources.icon_settings_s));
                Invoke((ToDoDelegate)(() => WallBoardApp.Instance.ObjSettingsForm.Show()));

                // A selectTreeNode of 3 opens tree node 1; any other value opens node 0.
                if (selectTreeNode == 3)
                {
                    Invoke((ToDoDelegate)(() => WallBoardApp.Instance.ObjSettingsForm.selectTreeNode(1)));
                }
                else
                {
                    Invoke((ToDoDelegate)(() => WallBoardApp.Instance.ObjSettingsForm.selectTreeNode(0)));
                }
                Invoke((ToDoDelegate)(() => btnWallBoard.Enabled = false));
                Invoke((ToDoDelegate)(() => btnUserGroup.Enabled = false));
                Invoke((ToDoDelegate)(() => btnDisplayTemplate.Enabled = false));
                Invoke((ToDoDelegate)(() => btnView.Enabled = false));
                WallBoardApp.Instance.ObjSettingsForm.Dock = DockStyle.Fill;
                Invoke((ToDoDelegate)(() => containerPanel.Controls.Clear()));
                Invoke((ToDoDelegate)(() => containerPanel.Controls.Add(WallBoardApp.Instance.ObjSettingsForm)));
                
                Invoke((ToDoDelegate)(() => ShowHeaderPanel()));
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "btnSettings_Click", ex);
            }
        }

        /// <summary>
        /// Hosts the settings form in the container; when the last status set selectTreeNode to 3
        /// the tree opens at node 1, otherwise at node 0. FirstTimeSettings and the error paths
        /// call it with null arguments, which it does not read.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            try
            {
                MainBtnBackGroundColor();
                btnSettings.BackColor = Color.Black;
                btnSettings.Image = Dashboard.Properties.Resources.icon_settings_s;
                WallBoardApp.Instance.ObjSettingsForm.Show();
               
                if (selectTreeNode == 3)
                {                  
                    WallBoardApp.Instance.ObjSettingsForm.selectTreeNode(1);
                }
                else
                {                  
                    WallBoardApp.Instance.ObjSettingsForm.selectTreeNode(0);
                }                             
                WallBoardApp.Instance.ObjSettingsForm.Dock = DockStyle.Fill;
                containerPanel.Controls.Add(WallBoardApp.Instance.ObjSettingsForm);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "btnSettings_Click", ex);
            }
        }

        /// <summary>
        /// Shows the dashboard page. isWallBoardSelected is set before any resize so that
        /// DashboardResize and later Resize events know to hide or refit the panels.
        /// </summary>
        private void btnWallBoard_Click(object sender, EventArgs e)
        {
            try
            {
                WallBoardApp.Instance.IsDisplayVisualTemplate = false;
                MainBtnBackGroundColor();
                btnWallBoard.Image = Dashboard.Properties.Resources.icon_wallboard_s;
                btnWallBoard.BackColor = Color.Black;

                isWallBoardSelected = true;
                // When the window is already in full screen, the side buttons are hidden so the
                // dashboard gets the full width.
                if (isResizeButtonStateMax)
                {
                    mainBtnpanel.Visible = false;
                }
                ucDashboardusercontrol.Dock = DockStyle.Fill;
                ucDashboardusercontrol.Show();
                containerPanel.Controls.Add(ucDashboardusercontrol);
                // When the settings record full-screen, DashboardResize toggles the window mode
                // here; the flag is then cleared and saved, so later visits do not toggle again
                // unless the setting becomes true again.
                if (WallBoardApp.Instance.ObjSettings.IsFullScreenState)
                {
                    DashboardResize();
                    WallBoardApp.Instance.ObjSettings.IsFullScreenState = false;
                    WallBoardApp.Instance.ObjSettingsForm.SaveUserSettings();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "btnWallBoard_Click", ex);
            }
        }

        /// <summary>
        /// Same select-and-host pattern for the User group page.
        /// </summary>
        private void btnUserGroup_Click(object sender, EventArgs e)
        {
            try
            {
                MainBtnBackGroundColor();
                btnUserGroup.BackColor = Color.Black;
                btnUserGroup.Image = Dashboard.Properties.Resources.icon_usergroup_s;                
                uCManageUserGroupUerCtrl.Show();
                uCManageUserGroupUerCtrl.Dock = DockStyle.Fill;
                containerPanel.Controls.Add(uCManageUserGroupUerCtrl);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "btnUserGroup_Click", ex);
            }
        }

        private void btnDisplayTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                MainBtnBackGroundColor();
                btnDisplayTemplate.BackColor = Color.Black;
                btnDisplayTemplate.Image = Dashboard.Properties.Resources.icon_displaytemplate_s;
                // Deleting a template here removes the views using it, so the dashboard is hidden
                // as on the View page.
                ucDashboardusercontrol.Hide();
                uCManageDisplayTemplateUerCtrl.Show();
                uCManageDisplayTemplateUerCtrl.Dock = DockStyle.Fill;
                containerPanel.Controls.Add(uCManageDisplayTemplateUerCtrl);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "btnDisplayTemplate_Click", ex);
            }
        }
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                MainBtnBackGroundColor();
                btnView.BackColor = Color.Black;
                btnView.Image = Dashboard.Properties.Resources.icon_view_s;
                // Hidden, so that btnWallBoard_Click's Show raises UCDashboard_VisibleChanged and the
                // views saved here are shown and rotated.
                ucDashboardusercontrol.Hide();
                // Hidden first, so that Show raises UCManageView_VisibleChanged and the page's
                // lists are reloaded.
                uCManageViewUerCtrl.Hide();
                uCManageViewUerCtrl.Show();
                uCManageViewUerCtrl.Dock = DockStyle.Fill;
                containerPanel.Controls.Add(uCManageViewUerCtrl);

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "btnView_Click", ex);
            }
        }
        /// <summary>
        /// Gives all six page buttons white text, to read against the dark grey column set in
        /// PanelColor.
        /// </summary>
        private void MainBtnTextColor()
        {
            try
            {
                Color colorText = Color.White;
                btnAbout.ForeColor = colorText;
                btnWallBoard.ForeColor = colorText;
                btnSettings.ForeColor = colorText;
                btnUserGroup.ForeColor = colorText;
                btnView.ForeColor = colorText;
                btnDisplayTemplate.ForeColor = colorText;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "mainBtnTextColor", ex);
            }
        }

        /// <summary>
        /// Puts every page button in the unselected state (grey 65,65,65 back colour and the "_us"
        /// icons) and removes the current page from containerPanel. Every page handler calls it
        /// first, so its own highlight and control land on a clean panel; skipping it would leave
        /// two pages stacked and two buttons highlighted. It also clears isWallBoardSelected, which
        /// only btnWallBoard_Click sets again.
        /// </summary>
        private void MainBtnBackGroundColor()
        {
            try
            {
                Color colorBack = Color.FromArgb(65, 65, 65);
                btnAbout.BackColor = colorBack;
                btnWallBoard.BackColor = colorBack;
                btnSettings.BackColor = colorBack;
                btnUserGroup.BackColor = colorBack;
                btnView.BackColor = colorBack;
                btnDisplayTemplate.BackColor = colorBack;
                btnWallBoard.Image = Dashboard.Properties.Resources.icon_wallboard_us;
                btnAbout.Image = Dashboard.Properties.Resources.icon_about_us;
                btnUserGroup.Image = Dashboard.Properties.Resources.icon_usergroup_us;
                btnSettings.Image = Dashboard.Properties.Resources.icon_settings_us;
                btnDisplayTemplate.Image = Dashboard.Properties.Resources.icon_displaytemplate_us;
                btnView.Image = Dashboard.Properties.Resources.icon_view_us;
                containerPanel.Controls.Clear();
                containerPanel.Visible = true;
                isWallBoardSelected = false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "mainBtnBackGroundColor", ex);
            }
        }

        /// <summary>
        /// Labels come from the language tags, each prefixed with two spaces to keep a gap after
        /// the icon. The product label joins the caption tag and the wall board tag with one space,
        /// e.g. "Caption" and "Wallboard" give "Caption Wallboard".
        /// </summary>
        private void MainBtnText()
        {
            try
            {
                string padding = "  ";
                btnAbout.Text = padding + WallBoardApp.Instance.GetLanguageTagValue("Menu.Help.AboutUnity");
                btnWallBoard.Text = padding + WallBoardApp.Instance.GetLanguageTagValue("Home.Wallboard");
                btnSettings.Text = padding + WallBoardApp.Instance.GetLanguageTagValue("TabShowing.Settings");               
                btnUserGroup.Text = padding + WallBoardApp.Instance.GetLanguageTagValue("Home.UserGroup");
                btnView.Text = padding + WallBoardApp.Instance.GetLanguageTagValue("Misc.View");
                btnDisplayTemplate.Text = padding + WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate");
                productNameLbl.Text = new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.Wallboard")).ToString();
                containerPanel.Controls.Clear();
                containerPanel.Visible = true;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "mainBtnText", ex);
            }
        }

        /// <summary>
        /// The button column uses the same grey (65,65,65) as unselected buttons, so it reads as
        /// one strip; the top bar is darker (33,33,33).
        /// </summary>
        private void PanelColor()
        {
            try
            {
                mainBtnpanel.BackColor = Color.FromArgb(65, 65, 65);
                topPanel.BackColor = Color.FromArgb(33, 33, 33);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "panelColor", ex);
            }
        }

        /// <summary>
        /// Toggles between full screen and the normal window, keyed on isResizeButtonStateMax;
        /// leaving full screen is done by ShowHeaderPanel. Entering it removes the border unless
        /// the settings ask for resizing in full screen, maximizes, swaps the button to the
        /// normal-screen icon and, only while the dashboard is showing, hides the side and top
        /// panels and enables the dashboard's minimize button.
        /// </summary>
        private void DashboardResize()
        {
            try
            {
                if (isResizeButtonStateMax)
                {
                    ShowHeaderPanel();
                }
                else
                {
                    if (WallBoardApp.Instance.ObjSettings != null)
                    {
                        if (!WallBoardApp.Instance.ObjSettings.IsRezizeInFullscreenNeeded)
                        {
                            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                        }
                    }
                    // Setting WindowState to its current value does nothing, so an already
                    // maximized window is minimized first and the maximize below is then applied
                    // afresh after the border change.
                    if (this.WindowState == FormWindowState.Maximized)
                        this.WindowState = FormWindowState.Minimized;

                    this.WindowState = FormWindowState.Maximized;
                    resizeBtn.Image = Dashboard.Properties.Resources.icon_normal_screen_s;
                    isResizeButtonStateMax = true;

                    if (isWallBoardSelected)
                    {
                        mainBtnpanel.Visible = false;
                        topPanel.Visible = false;
                        ucDashboardusercontrol.EnableMinimizeButton(true);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "resizeBtn_Click", ex);
            }
        }

        /// <summary>
        /// Marks the coming size change as started by the button, so HomePage_Resize skips the
        /// dashboard refit once, then toggles the mode.
        /// </summary>
        private void resizeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                WallBoardApp.Instance.MainForm.isResize = true;
                DashboardResize();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "resizeBtn_Click", ex);
            }
        }

        /// <summary>
        /// Leaves full screen: restores the sizable border and the Normal state, resets the icon
        /// and the flag, and shows the panels again only while the dashboard page is showing, the
        /// only case in which DashboardResize hid them.
        /// </summary>
        public void ShowHeaderPanel()
        {
            try
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
                resizeBtn.Image = Dashboard.Properties.Resources.icon_full_screen_s;
                isResizeButtonStateMax = false;

                if (isWallBoardSelected)
                {
                    mainBtnpanel.Visible = true;
                    topPanel.Visible = true;
                    ucDashboardusercontrol.EnableMinimizeButton(false);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "resizeBtn_Click", ex);
            }
        }

        /// <summary>
        /// Each Hide method sets Visible on one page button and, for all but About, on the 1-pixel
        /// separator label placed directly below it in the button column; true shows them and false
        /// hides them.
        /// </summary>
        private void HideWallBoard(bool isVisible)
        {
            try
            {
                btnWallBoard.Visible = isVisible;
                usrgGrpSepLbl.Visible = isVisible;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "hideWallBoard", ex);
            }
        }

        private void HideUserGroup(bool isVisible)
        {
            try
            {
                btnUserGroup.Visible = isVisible;
                displaySepLbl.Visible = isVisible;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "hidUserGroup", ex);
            }
        }

        private void HideDisplayTemp(bool isVisible)
        {
            try
            {
                btnDisplayTemplate.Visible = isVisible;
                viewSepLbl.Visible = isVisible;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "hideDisplayTemp", ex);
            }
        }

        private void HideView(bool isVisible)
        {
            try
            {
                btnView.Visible = isVisible;
                settingsSepLbl.Visible = isVisible;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "hideView", ex);
            }
        }

        private void HideSettings(bool isVisible)
        {
            try
            {
                btnSettings.Visible = isVisible;
                aboutSepLbl.Visible = isVisible;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "hideSettings", ex);
            }
        }

        private void HideAbout(bool isVisible)
        {
            try
            {
                btnAbout.Visible = isVisible;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "hideAbout", ex);
            }
        }

        /// <summary>
        /// Applies the start-up status. Every button but Settings is hidden first, then each case
        /// shows a prompt and decides which buttons return and which page opens. Error cases that
        /// bring all buttons back also disable the four content buttons and open Settings, leaving
        /// Settings and About usable. A status matching no case leaves only Settings visible and no
        /// page hosted. Setbrandingimage runs after the switch unless a case throws.
        /// </summary>
        private void FirstTimeSettings(string status)
        {
            try
            {
                HideWallBoard(false);
                HideUserGroup(false);
                HideDisplayTemp(false);
                HideView(false);
                HideSettings(true);
                HideAbout(false);
                switch (status)
                {
                    // The two license cases differ only in the prompt: the licence's own expiry
                    // prompt for NoLicense, the invalid-licence tag for LicenseFailed.
                    case "NoLicense":
                    case "LicenseFailed":
                        selectTreeNode = 4;
                        if (status == "NoLicense")
                        {
                            MessageBox.Show(WallBoardApp.Instance.ObjLicensing.LicenseExpiryPrompt, WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("prompt.Licence.InvalidLicence"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        HideWallBoard(true);
                        HideUserGroup(true);
                        HideDisplayTemp(true);
                        HideView(true);
                        HideSettings(true);
                        HideAbout(true);
                        DisablePanels(false);
                        btnSettings_Click(null, null);
                        break;
                    // SubscribedAgentCountExceed does its own prompt, button setup and settings
                    // opening.
                    case "SubscribeAgentCountExceed":
                        SubscribedAgentCountExceed();
                        break;
                    case "LanguageFailed":
                        selectTreeNode = 4;
                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Prompt.AvailableLanguageResponseUnsuccessful"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        HideWallBoard(true);
                        HideUserGroup(true);
                        HideDisplayTemp(true);
                        HideView(true);
                        HideSettings(true);
                        HideAbout(true);
                        DisablePanels(false);
                        btnSettings_Click(null, null);
                        break;
                    case "BrandingFailed":
                        selectTreeNode = 4;
                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Prompt.BrandingResponseUnsuccessful"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        HideWallBoard(true);
                        HideUserGroup(true);
                        HideDisplayTemp(true);
                        HideView(true);
                        HideSettings(true);
                        HideAbout(true);
                        DisablePanels(false);
                        btnSettings_Click(null, null);
                        break;                  
                    // Login and directory errors keep only Settings visible and open it after the
                    // OK prompt.
                    case "InvalidLoginDetails":
                        selectTreeNode = 4;
                        MsgAlertToSettings("Prompt.AuthenticationDetailsIncomplete", MessageBoxIcon.Information);
                        break;
                    case "AuthenticationFailed":
                        selectTreeNode = 4;
                        MsgAlertToSettings("Prompt.Login.Failed", MessageBoxIcon.Information);
                        break;                    
                    case "UserNotInBWDirectory":
                        selectTreeNode = 4;
                        MsgAlertToSettings("Unity.StartUp.UserNotfound", MessageBoxIcon.Warning);  
                        break;
                    // Connection failures ask Yes or No through MsgAlertInformation: Yes opens
                    // settings at tree node 1 and No exits the application.
                    case "InvalidOCIAddress":
                    case "OCIConnectionFailed":
                        MsgAlertInformation(status, "Prompt.CouldNotConnectToHost", MessageBoxIcon.Information);
                        break;
                    case "OCIDirectoryError":
                        selectTreeNode = 4;
                        // The message comes from the app object rather than a language tag;
                        // buttons are restored and Settings opened only when the box returns OK.
                        if (DialogResult.OK == MessageBox.Show(WallBoardApp.Instance.App.OCIDirectoryError, WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error))
                        {
                            HideWallBoard(true);
                            HideUserGroup(true);
                            HideDisplayTemp(true);
                            HideView(true);
                            HideSettings(true);
                            HideAbout(true);
                            DisablePanels(false);
                            btnSettings_Click(null, null);
                        }
                        break;
                    case "CTIConnnectionFailed":
                        MsgAlertInformation(status, "Prompt.ConnectionFailed", MessageBoxIcon.Error);                      
                        break;                    
                    // The user settings are saved before the process restarts.
                    case "ReplacementVoipServerChanged":
                        WallBoardApp.Instance.ObjSettingsForm.SaveUserSettings();
                        WallBoardApp.LogInfo("Saved UserSettings because replacementVoipServerAddres Changed");
                        WallBoardApp.LogInfo("Application.Restart Method Called ");
                        System.Windows.Forms.Application.Restart();
                        System.Windows.Forms.Application.Exit();     
                        WallBoardApp.LogInfo("Unity Dashboard Application Closed ------------------------------------------------------------------------------------");
                        break;
                    // Normal start: an unassigned or over-limit call-centre state is reported
                    // first, with unassigned taking precedence when both hold. All buttons are
                    // then shown and FocusBtn opens a page, replacing any settings page
                    // MsgAlertToSettings opened.
                    case "StartUpComplete":
                        if (WallBoardApp.Instance.IsCallcenterNotAssigned)
                        {
                            MsgAlertToSettings("Prompt.CallcentersNotAssigned", MessageBoxIcon.Information);
                        }
                        else if (WallBoardApp.Instance.IsCallcenterLimitExceed)
                        {
                            MsgAlertToSettings("Prompt.CallcenterLimitExceeded", MessageBoxIcon.Information);
                        }

                        HideWallBoard(true);
                        HideUserGroup(true);
                        HideDisplayTemp(true);
                        HideView(true);
                        HideSettings(true);
                        HideAbout(true);                       
                        FocusBtn();
                        break;
                }
                Setbrandingimage();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "firstTimeSettings", ex);
            }
        }

        /// <summary>
        /// Fills the prompt's placeholders: "%x" becomes the subscribed agent count and "%y" the
        /// limit, 30 for Tabular30 or Graphical30 and 100 for Tabular100 or Graphical100; other
        /// license types leave both placeholders as they are. Example: 42 agents on a Graphical30
        /// licence give 42 and 30. Afterwards all buttons are shown, the four content buttons
        /// disabled, User group enabled again, and Settings opened.
        /// </summary>
        public void SubscribedAgentCountExceed()
        {
            selectTreeNode = 4;
            string message = WallBoardApp.Instance.GetLanguageTagValue("Prompt.SubscribeAgentCountExceed").ToString();
            if (WallBoardApp.Instance.ObjLicensing.LicenseType == LicenseType.Tabular30 || WallBoardApp.Instance.ObjLicensing.LicenseType == LicenseType.Graphical30)
            {
                message = message.Replace("%x", WallBoardApp.Instance.App.SubscribeAgentSet.Count.ToString());
                message = message.Replace("%y", "30");
            }
            else if (WallBoardApp.Instance.ObjLicensing.LicenseType == LicenseType.Tabular100 || WallBoardApp.Instance.ObjLicensing.LicenseType == LicenseType.Graphical100)
            {
                message = message.Replace("%x", WallBoardApp.Instance.App.SubscribeAgentSet.Count.ToString());
                message = message.Replace("%y", "100");
            }

            MessageBox.Show(message, WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            WallBoardApp.LogInfo("SubscribeAgentSet Count:" + WallBoardApp.Instance.App.SubscribeAgentSet.Count);
            HideWallBoard(true);
            HideUserGroup(true);
            HideDisplayTemp(true);
            HideView(true);
            HideSettings(true);
            HideAbout(true);
            DisablePanels(false);
            btnUserGroup.Enabled = true;
            btnSettings_Click(null, null);

            // While the midnight purge is active, the licence timer is stopped as well.
            if (WallBoardApp.Instance.App.midnightPurgeActive)
            {
                WallBoardApp.LogInfo("Subscribed Agents Count Exceed in midnightPurgeActive. So, StopLicenseTimer and StopUpdateTimerFromSettings methods called");
                WallBoardApp.Instance.ObjLicensing.StopLicenseTimer();
            }
        }


        /// <summary>
        /// Handles a CTI server that connects but gives no response. Only the "InValidCTIserver"
        /// status with no prompt already raised shows the Yes/No box, with selectTreeNode 3 so
        /// settings opens at node 1. Yes opens it through the Invoke-based handler and leaves the
        /// flag set, so no further prompt appears; No clears the flag and exits. Other statuses are
        /// only logged.
        /// </summary>
        public void SecondTimeSettings(string status)
        {
            try
            {
                WallBoardApp.LogInfo("InValid CTI server Method called - Unity Dashboard could connect to the CTI server");
                if (status == "InValidCTIserver" && !isInValidCTIserverpopped)
                {
                    isInValidCTIserverpopped = true;

                    WallBoardApp.LogInfo("Unity Dashboard could connect to the CTI server but a response was not received Pop is displayed");
                    selectTreeNode = 3;
                    DialogResult DR = MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Prompt.ConnectionFailed"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (DR == DialogResult.Yes)
                    {
                        WallBoardApp.LogInfo("Unity Dashboard could connect to the CTI server but a response was not received Pop is displayed and yes button pressed");
                        btnSettings_fromTimerThreadClick(null, null);
                    }
                    else if (DR == DialogResult.No)
                    {
                        isInValidCTIserverpopped = false;
                        System.Windows.Forms.Application.Exit();
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "SecondTimeSettings", ex);
            }
        }

        /// <summary>
        /// Yes/No connection prompt: selectTreeNode 3 makes settings open at tree node 1, Yes opens
        /// settings and No exits the application.
        /// </summary>
        private void MsgAlertInformation(string status, string msg, MessageBoxIcon MessageBoxIcontype)
        {
            try
            {
                selectTreeNode = 3;
                DialogResult DR = MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue(msg), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.YesNo, MessageBoxIcontype);
                if (DR == DialogResult.Yes)
                {
                    btnSettings_Click(null, null);
                }
                else if (DR == DialogResult.No)
                {
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "MsgAlertInformation", ex);
            }
        }

        /// <summary>
        /// One-button prompt that opens settings when the box returns OK; selectTreeNode keeps
        /// whatever value the caller set.
        /// </summary>
        private void MsgAlertToSettings(string msg, MessageBoxIcon MessageBoxIcontype)
        {
            try
            {
                if (DialogResult.OK == MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue(msg), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcontype))
                {
                    btnSettings_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "MsgAlertToSettings", ex);
            }
        }

        /// <summary>
        /// Loads the branding logo into logoBtn, downloading it once and caching it under the app
        /// folder, then the last login user, then Branding. The file name is LogoPath after its
        /// last "/", with the last four characters removed and ".jpg" added, e.g.
        /// ".../img/logo.png" gives "logo.jpg". A cached file is reused without checking the
        /// server. An empty or one-character LogoPath, or any failure in path handling or download,
        /// falls back to the built-in image.
        /// </summary>
        private void Setbrandingimage()
        {
            try
            {
                string folderPath = Path.Combine(WallBoardApp.Instance.AppFolderPath, WallBoardApp.Instance.LastLoginUser, "Branding");
                if (WallBoardApp.Instance.ObjBranding != null && WallBoardApp.Instance.ObjBranding.LogoPath != null && WallBoardApp.Instance.ObjBranding.LogoPath.Length > 1)
                {
                    int index = WallBoardApp.Instance.ObjBranding.LogoPath.LastIndexOf("/");
                    string imageName = WallBoardApp.Instance.ObjBranding.LogoPath.Substring(index + 1);
                    // Drops four characters, e.g. ".png"; a name shorter than four characters
                    // throws, and the outer catch sets the built-in image.
                    imageName = imageName.Substring(0, imageName.Length - 4);
                    string path = Path.Combine(folderPath, imageName + ".jpg");
                    if (!File.Exists(path))
                    {
                        Directory.CreateDirectory(folderPath);
                        WebClient webClient = new WebClient();
                        // The download goes through the proxy supplied by the branding object.
                        webClient.Proxy = WallBoardApp.Instance.ObjBranding.GetProxy();
                        byte[] data = webClient.DownloadData(WallBoardApp.Instance.ObjBranding.LogoPath);
                        Bitmap bmp = new Bitmap(new MemoryStream(data));
                        string filepath = Path.Combine(folderPath, imageName + ".jpg");
                        bmp.Save(filepath);
                    }
                    // A cached file that cannot be read is only logged, leaving logoBtn's image
                    // unchanged.
                    try
                    {
                        Bitmap image = new Bitmap(path);
                        logoBtn.Image = image;
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("", "", ex);
                    }
                }
                else
                {
                    WallBoardApp.LogInfo("(WallBoardApp.Instance.ObjBranding.LogoPath is l");
                    logoBtn.Image = Dashboard.Properties.Resources.kakapo;
                }
            }
            catch (Exception ex)
            {
                logoBtn.Image = Dashboard.Properties.Resources.kakapo;
                WallBoardApp.LogException("", "", ex);
            }
        }

        /// <summary>
        /// Picks the first page after a normal start: Display template when there are neither
        /// display nor visual templates, else View when there are no view maps, else the Wall
        /// board.
        /// </summary>
        private void FocusBtn()
        {
            try
            {
                if (WallBoardApp.Instance.DisplayTemplateList.Count == 0 && WallBoardApp.Instance.VisualTemplateList.Count == 0)
                {
                    btnDisplayTemplate_Click(null, null);
                }
                else if (WallBoardApp.Instance.ViewMapList.Count == 0)
                {
                    btnView_Click(null, null);
                }
                else
                {
                    btnWallBoard_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "focusBtn", ex);
            }
        }

        /// <summary>
        /// Opens the branding link only when, after trimming, it parses as an absolute http or
        /// https URI longer than four characters; other schemes or relative paths are only logged.
        /// Process.Start hands the address to the system's default handler.
        /// </summary>
        private void logoBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string url = WallBoardApp.Instance.ObjBranding.LogoUrl;
                Uri logoUri;
                if (url != null && url.Length > 4
                    && Uri.TryCreate(url.Trim(), UriKind.Absolute, out logoUri)
                    && (logoUri.Scheme == Uri.UriSchemeHttp || logoUri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(logoUri.AbsoluteUri);
                }
                else
                {
                    WallBoardApp.LogInfo("No logo url");
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "focusBtn", ex);
            }
        }

        /// <summary>
        /// Runs on every close, including closes raised by Application.Exit. Without ClosingPending
        /// the user is asked: Yes unsubscribes, saves the window state, sets ClosingPending and
        /// calls Exit, and the FormClosing pass Exit raises then skips the prompt; No cancels the
        /// close.
        /// </summary>
        private void Form1_Closing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The close was already confirmed by a restart or exit path, so the app closes
                // without asking again. A close raised by Application.Exit itself is not exited
                // again: under Mono that would recurse until the process crashes.
                if (WallBoardApp.Instance.ClosingPending)
                {
                    if (e.CloseReason != CloseReason.ApplicationExitCall)
                        System.Windows.Forms.Application.Exit();
                }
                else
                {
                    DialogResult DR = MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Prompt.Shutdown"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DR == DialogResult.Yes)
                    {
                        UnsubscribeSubscriptionandSaveState();
                        WallBoardApp.Instance.ClosingPending = true;
                        WallBoardApp.LogInfo("Unity Dashboard Application Closed ------------------------------------------------------------------------------------");
                        System.Windows.Forms.Application.Exit();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }              
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "Form1_Closing", ex);
            }
        }

        /// <summary>
        /// Restores window state, position and size from the user settings written by
        /// UnsubscribeSubscriptionandSaveState; a saved Minimized state opens as Normal so the
        /// window does not start minimized.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                WindowState = Dashboard.Properties.Settings.Default.F1State;
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Location = Dashboard.Properties.Settings.Default.F1Location;
                Size = Dashboard.Properties.Settings.Default.F1Size;
            }
            catch (ConfigurationException ex)
            {
                // A user.config that cannot be read throws ConfigurationException here; the user
                // may delete it and restart with defaults, or exit. ClosingPending is set on both
                // paths so the closing handler does not ask again.
                try
                {
                    // The inner exception is expected to be a ConfigurationException whose
                    // Filename is the user.config path (under Mono there is no inner one and the
                    // exception itself names the file). Any other shape is caught and logged by
                    // the inner catch.
                    string fileName = (((ConfigurationException)(ex.InnerException ?? ex)).Filename);
                    DialogResult DR = MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.ConfigurationException"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Error);                    
                    if (DR == DialogResult.Yes)
                    {
                        // Deletes the file named by the exception and reloads the settings before
                        // restarting.
                        File.Delete(fileName);
                        Dashboard.Properties.Settings.Default.Reload();
                        WallBoardApp.Instance.ClosingPending = true;
                        System.Windows.Forms.Application.Restart();
                        WallBoardApp.LogInfo(new System.Text.StringBuilder().Append("Deleted corrupted user.config file and created new file. ").Append(fileName).ToString());
                    }
                    else
                    {
                        WallBoardApp.Instance.ClosingPending = true;
                        System.Windows.Forms.Application.Exit();
                    }
                }
                catch (Exception excp)
                {
                    WallBoardApp.LogException("HomePage", "Form1_Load Inner catch ConfigurationException", excp);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "Form1_Load", ex);
            }
        }

        /// <summary>
        /// Enable/Disable the panels present in the Homepage
        /// </summary>
        /// <param name="Enable"></param>
        public void DisablePanels(bool Enable)
        {
            // Sets Enabled on the four content buttons: false disables them and true enables them,
            // while Settings and About are left as they are.
            try
            {
                btnWallBoard.Enabled = Enable;
                btnUserGroup.Enabled = Enable;
                btnDisplayTemplate.Enabled = Enable;
                btnView.Enabled = Enable;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "DisablePanels", ex);
            }
        }

        /// <summary>
        /// Disables the panel when licence failed
        /// </summary>
        /// <param name="Enable"></param>
        public void DisablePanelsWhenLicenseFailed(bool Enable)
        {
            // Besides setting the buttons, forces the normal window: isResizeButtonStateMax is set
            // true so that resizeBtn_Click takes the ShowHeaderPanel branch, then the Settings
            // page is opened.
            try
            {
                btnWallBoard.Enabled = Enable;
                btnUserGroup.Enabled = Enable;
                btnDisplayTemplate.Enabled = Enable;
                btnView.Enabled = Enable;
                isResizeButtonStateMax = true;
                resizeBtn_Click(null, null);
                btnSettings_Click(null, null);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HomePage", "DisablePanelsWhenLicenseFailed", ex);
            }
        }

        /// <summary>
        /// Restarts the application when click on the restart button
        /// The restart button is present in the top panel
        /// </summary>
        private void btn_restart_Click(object sender, EventArgs e)
        {
            // The icon is reset before asking. On Yes, subscriptions are removed and window state
            // saved, and ClosingPending is set so the FormClosing raised by the shutdown does not
            // ask again.
            try
            {
                btn_restart.Image = Dashboard.Properties.Resources.icon_restart_btn;

                DialogResult DR = MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Prompt.Restart"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DR == DialogResult.Yes)
                {
                    WallBoardApp.LogInfo("Unity Dashboard Restart Button Clicked");
                    UnsubscribeSubscriptionandSaveState();
                    WallBoardApp.Instance.ClosingPending = true;
                    System.Windows.Forms.Application.Restart();
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "btn_restart_Click()", ex);
            }
        }

        /// <summary>
        /// Unsubscribring the event subscription
        /// and saving the state of the form
        /// </summary>
        public void UnsubscribeSubscriptionandSaveState()
        {
            // Removes the event subscriptions of every user that has any IDs and empties each set,
            // then saves window state, location and size for Form1_Load. A location outside the
            // primary screen bounds is saved as (0,0): on a 1920×1080 primary screen a window at
            // X=2500 or X=-8 reopens at the top-left corner. When the window is maximized or
            // minimized, RestoreBounds is saved so the next start gets the normal-size bounds.
            try
            {
                foreach (BWUser BWUser in WallBoardApp.Instance.BWUserdictionary.Values)
                {
                    if (BWUser.SubscriptionIdSet.Count > 0)
                    {
                        WallBoardApp.Instance.App.RemoveSubscription(BWUser.SubscriptionIdSet);
                    }
                    BWUser.SubscriptionIdSet.Clear();
                }

                Dashboard.Properties.Settings.Default.F1State = WindowState;
                WallBoardApp.LogInfo("Screen details while Closing unity");
                WallBoardApp.LogInfo("PrimaryScreen.Bounds= " + Screen.PrimaryScreen.Bounds.ToString());
                WallBoardApp.LogInfo("PrimaryScreen.WorkingArea= " + Screen.PrimaryScreen.WorkingArea.ToString());
                WallBoardApp.LogInfo("Location= " + this.Location.ToString());
                WallBoardApp.LogInfo("RestoreBounds.Location= " + RestoreBounds.Location.ToString());
                if (this.WindowState == FormWindowState.Normal)
                {
                    if(this.Location.X > Screen.PrimaryScreen.Bounds.Width || this.Location.X < 0 || this.Location.Y > Screen.PrimaryScreen.Bounds.Height || this.Location.Y < 0)
                    {
                        Dashboard.Properties.Settings.Default.F1Location = new System.Drawing.Point(0, 0);
                    }
                    else
                    {
                        Dashboard.Properties.Settings.Default.F1Location = this.Location;
                    }
                    Dashboard.Properties.Settings.Default.F1Size = this.Size;
                }
                else
                {
                    if (RestoreBounds.Location.X > Screen.PrimaryScreen.Bounds.Width || RestoreBounds.Location.X < 0 || RestoreBounds.Location.Y > Screen.PrimaryScreen.Bounds.Height || RestoreBounds.Location.Y < 0)
                    {
                        Dashboard.Properties.Settings.Default.F1Location = new System.Drawing.Point(0, 0);
                    }
                    else
                    {
                        Dashboard.Properties.Settings.Default.F1Location = RestoreBounds.Location;
                    }
                    Dashboard.Properties.Settings.Default.F1Size = RestoreBounds.Size;
                }
                // Writes the updated window values to the user settings file.
                Dashboard.Properties.Settings.Default.Save();

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "UnsubscribeSubscriptionandSaveState()", ex);
            }
        }

        /// <summary>
        /// While the dashboard is showing, any resize not started by the resize button refits it
        /// through Outer_Resize. The isResize flag is consumed here, so it skips one Resize event
        /// only; while another page is showing the flag stays set.
        /// </summary>
        private void HomePage_Resize(object sender, EventArgs e)
        {
            try
            {
                if (isWallBoardSelected)
                {
                    if (!WallBoardApp.Instance.MainForm.isResize)
                    {
                        ucDashboardusercontrol.Outer_Resize(null, null); // To enable to fit properly while rectrm pos chages
                    }
                    WallBoardApp.Instance.MainForm.isResize = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "HomePage_Resize", ex);
            }
        }

        /// <summary>
        /// When start-up selected the Wall board page, the first showing clicks the resize button,
        /// toggling the window mode as if the user had pressed it.
        /// </summary>
        private void HomePage_Shown(object sender, EventArgs e)
        {
            try
            {
                if (isWallBoardSelected)
                {
                    resizeBtn.PerformClick();
                }
             }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Settings", "HomePage_Shown", ex);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns serialPort1, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 62-pixel top bar docked at the top, a 236-pixel button column docked
        /// left, and containerPanel filling the rest. In the column, 50-pixel buttons alternate
        /// with 1-pixel separator labels below a 90-pixel logo panel. containerPanel is added first
        /// and the top bar last; docking works in reverse z-order, so the bar and the column claim
        /// their edges before the fill panel takes what remains. The form cannot shrink below
        /// 950×658.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomePage));
            this.containerPanel = new System.Windows.Forms.Panel();
            this.mainBtnpanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.logoBtn = new System.Windows.Forms.Button();
            this.btnWallBoard = new System.Windows.Forms.Button();
            this.usrgGrpSepLbl = new System.Windows.Forms.Label();
            this.btnUserGroup = new System.Windows.Forms.Button();
            this.displaySepLbl = new System.Windows.Forms.Label();
            this.btnDisplayTemplate = new System.Windows.Forms.Button();
            this.viewSepLbl = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.settingsSepLbl = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.aboutSepLbl = new System.Windows.Forms.Label();
            this.btnAbout = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.btn_restart = new System.Windows.Forms.Button();
            this.resizeBtn = new System.Windows.Forms.Button();
            this.productNameLbl = new System.Windows.Forms.Label();
            this.unityIcon = new System.Windows.Forms.PictureBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.mainBtnpanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unityIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // containerPanel
            // 
            this.containerPanel.BackColor = System.Drawing.Color.White;
            this.containerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.containerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerPanel.Location = new System.Drawing.Point(236, 62);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(948, 559);
            this.containerPanel.TabIndex = 2;
            // 
            // mainBtnpanel
            // 
            this.mainBtnpanel.BackColor = System.Drawing.SystemColors.Desktop;
            this.mainBtnpanel.Controls.Add(this.panel2);
            this.mainBtnpanel.Controls.Add(this.btnWallBoard);
            this.mainBtnpanel.Controls.Add(this.usrgGrpSepLbl);
            this.mainBtnpanel.Controls.Add(this.btnUserGroup);
            this.mainBtnpanel.Controls.Add(this.displaySepLbl);
            this.mainBtnpanel.Controls.Add(this.btnDisplayTemplate);
            this.mainBtnpanel.Controls.Add(this.viewSepLbl);
            this.mainBtnpanel.Controls.Add(this.btnView);
            this.mainBtnpanel.Controls.Add(this.settingsSepLbl);
            this.mainBtnpanel.Controls.Add(this.btnSettings);
            this.mainBtnpanel.Controls.Add(this.aboutSepLbl);
            this.mainBtnpanel.Controls.Add(this.btnAbout);
            this.mainBtnpanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.mainBtnpanel.Location = new System.Drawing.Point(0, 62);
            this.mainBtnpanel.Name = "mainBtnpanel";
            this.mainBtnpanel.Size = new System.Drawing.Size(236, 559);
            this.mainBtnpanel.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.logoBtn);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(235, 90);
            this.panel2.TabIndex = 6;
            // 
            // logoBtn
            // 
            this.logoBtn.BackColor = System.Drawing.Color.Transparent;
            this.logoBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logoBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.logoBtn.FlatAppearance.BorderSize = 0;
            this.logoBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.logoBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.logoBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logoBtn.Location = new System.Drawing.Point(15, 10);
            this.logoBtn.Margin = new System.Windows.Forms.Padding(0);
            this.logoBtn.Name = "logoBtn";
            this.logoBtn.Size = new System.Drawing.Size(200, 70);
            this.logoBtn.TabIndex = 0;
            this.logoBtn.UseVisualStyleBackColor = false;
            this.logoBtn.Click += new System.EventHandler(this.logoBtn_Click);
            // 
            // btnWallBoard
            // 
            this.btnWallBoard.BackColor = System.Drawing.SystemColors.Control;
            this.btnWallBoard.FlatAppearance.BorderSize = 0;
            this.btnWallBoard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWallBoard.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWallBoard.Image = Dashboard.Properties.Resources.icon_wallboard_us;
            this.btnWallBoard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWallBoard.Location = new System.Drawing.Point(0, 90);
            this.btnWallBoard.Margin = new System.Windows.Forms.Padding(0);
            this.btnWallBoard.Name = "btnWallBoard";
            this.btnWallBoard.Size = new System.Drawing.Size(235, 50);
            this.btnWallBoard.TabIndex = 0;
            this.btnWallBoard.Text = "wallBoard";
            this.btnWallBoard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWallBoard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWallBoard.UseVisualStyleBackColor = false;
            this.btnWallBoard.Click += new System.EventHandler(this.btnWallBoard_Click);
            // 
            // usrgGrpSepLbl
            // 
            this.usrgGrpSepLbl.BackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.usrgGrpSepLbl.Location = new System.Drawing.Point(0, 140);
            this.usrgGrpSepLbl.Margin = new System.Windows.Forms.Padding(0);
            this.usrgGrpSepLbl.Name = "usrgGrpSepLbl";
            this.usrgGrpSepLbl.Size = new System.Drawing.Size(235, 1);
            this.usrgGrpSepLbl.TabIndex = 8;
            // 
            // btnUserGroup
            // 
            this.btnUserGroup.BackColor = System.Drawing.SystemColors.Control;
            this.btnUserGroup.FlatAppearance.BorderSize = 0;
            this.btnUserGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUserGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserGroup.Image = Dashboard.Properties.Resources.icon_usergroup_us;
            this.btnUserGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUserGroup.Location = new System.Drawing.Point(0, 141);
            this.btnUserGroup.Margin = new System.Windows.Forms.Padding(0);
            this.btnUserGroup.Name = "btnUserGroup";
            this.btnUserGroup.Size = new System.Drawing.Size(235, 50);
            this.btnUserGroup.TabIndex = 1;
            this.btnUserGroup.Text = "User group";
            this.btnUserGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUserGroup.UseVisualStyleBackColor = false;
            this.btnUserGroup.Click += new System.EventHandler(this.btnUserGroup_Click);
            // 
            // displaySepLbl
            // 
            this.displaySepLbl.BackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.displaySepLbl.Location = new System.Drawing.Point(0, 191);
            this.displaySepLbl.Margin = new System.Windows.Forms.Padding(0);
            this.displaySepLbl.Name = "displaySepLbl";
            this.displaySepLbl.Size = new System.Drawing.Size(235, 1);
            this.displaySepLbl.TabIndex = 0;
            // 
            // btnDisplayTemplate
            // 
            this.btnDisplayTemplate.BackColor = System.Drawing.SystemColors.Control;
            this.btnDisplayTemplate.FlatAppearance.BorderSize = 0;
            this.btnDisplayTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisplayTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplayTemplate.Image = Dashboard.Properties.Resources.icon_displaytemplate_us;
            this.btnDisplayTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisplayTemplate.Location = new System.Drawing.Point(0, 192);
            this.btnDisplayTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.btnDisplayTemplate.Name = "btnDisplayTemplate";
            this.btnDisplayTemplate.Size = new System.Drawing.Size(235, 50);
            this.btnDisplayTemplate.TabIndex = 1;
            this.btnDisplayTemplate.Text = "Display temp";
            this.btnDisplayTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisplayTemplate.UseVisualStyleBackColor = false;
            this.btnDisplayTemplate.Click += new System.EventHandler(this.btnDisplayTemplate_Click);
            // 
            // viewSepLbl
            // 
            this.viewSepLbl.BackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.viewSepLbl.Location = new System.Drawing.Point(0, 242);
            this.viewSepLbl.Margin = new System.Windows.Forms.Padding(0);
            this.viewSepLbl.Name = "viewSepLbl";
            this.viewSepLbl.Size = new System.Drawing.Size(235, 1);
            this.viewSepLbl.TabIndex = 0;
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.SystemColors.Control;
            this.btnView.FlatAppearance.BorderSize = 0;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnView.Image = Dashboard.Properties.Resources.icon_view_us;
            this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.Location = new System.Drawing.Point(0, 243);
            this.btnView.Margin = new System.Windows.Forms.Padding(0);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(235, 50);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "View";
            this.btnView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // settingsSepLbl
            // 
            this.settingsSepLbl.BackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.settingsSepLbl.Location = new System.Drawing.Point(0, 293);
            this.settingsSepLbl.Margin = new System.Windows.Forms.Padding(0);
            this.settingsSepLbl.Name = "settingsSepLbl";
            this.settingsSepLbl.Size = new System.Drawing.Size(235, 1);
            this.settingsSepLbl.TabIndex = 0;
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.SystemColors.Control;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.Image = Dashboard.Properties.Resources.icon_settings_us;
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSettings.Location = new System.Drawing.Point(0, 294);
            this.btnSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(235, 50);
            this.btnSettings.TabIndex = 4;
            this.btnSettings.Text = "settings";
            this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // aboutSepLbl
            // 
            this.aboutSepLbl.BackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.aboutSepLbl.Location = new System.Drawing.Point(0, 344);
            this.aboutSepLbl.Margin = new System.Windows.Forms.Padding(0);
            this.aboutSepLbl.Name = "aboutSepLbl";
            this.aboutSepLbl.Size = new System.Drawing.Size(235, 1);
            this.aboutSepLbl.TabIndex = 0;
            this.aboutSepLbl.Text = "label6";
            // 
            // btnAbout
            // 
            this.btnAbout.BackColor = System.Drawing.SystemColors.Control;
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbout.Image = Dashboard.Properties.Resources.icon_about_us;
            this.btnAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbout.Location = new System.Drawing.Point(0, 345);
            this.btnAbout.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(235, 50);
            this.btnAbout.TabIndex = 5;
            this.btnAbout.Text = "About";
            this.btnAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.topPanel.Controls.Add(this.btn_restart);
            this.topPanel.Controls.Add(this.resizeBtn);
            this.topPanel.Controls.Add(this.productNameLbl);
            this.topPanel.Controls.Add(this.unityIcon);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1184, 62);
            this.topPanel.TabIndex = 0;
            // 
            // btn_restart
            // 
            this.btn_restart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_restart.BackColor = System.Drawing.Color.Transparent;
            this.btn_restart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_restart.FlatAppearance.BorderSize = 0;
            this.btn_restart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_restart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_restart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_restart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_restart.Image = Dashboard.Properties.Resources.icon_restart_btn;
            this.btn_restart.Location = new System.Drawing.Point(1099, 17);
            this.btn_restart.Name = "btn_restart";
            this.btn_restart.Size = new System.Drawing.Size(28, 28);
            this.btn_restart.TabIndex = 3;
            this.btn_restart.UseVisualStyleBackColor = false;
            this.btn_restart.Click += new System.EventHandler(this.btn_restart_Click);
            // 
            // resizeBtn
            // 
            this.resizeBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.resizeBtn.BackColor = System.Drawing.Color.Transparent;
            this.resizeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.resizeBtn.FlatAppearance.BorderSize = 0;
            this.resizeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.resizeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.resizeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resizeBtn.Image = Dashboard.Properties.Resources.icon_full_screen_s;
            this.resizeBtn.Location = new System.Drawing.Point(1135, 18);
            this.resizeBtn.Name = "resizeBtn";
            this.resizeBtn.Size = new System.Drawing.Size(26, 26);
            this.resizeBtn.TabIndex = 2;
            this.resizeBtn.Tag = "";
            this.resizeBtn.UseVisualStyleBackColor = false;
            this.resizeBtn.Click += new System.EventHandler(this.resizeBtn_Click);
            // 
            // productNameLbl
            // 
            this.productNameLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.productNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.productNameLbl.ForeColor = System.Drawing.Color.White;
            this.productNameLbl.Location = new System.Drawing.Point(58, 11);
            this.productNameLbl.Name = "productNameLbl";
            this.productNameLbl.Size = new System.Drawing.Size(300, 40);
            this.productNameLbl.TabIndex = 1;
            this.productNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // unityIcon
            // 
            this.unityIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.unityIcon.Image = Dashboard.Properties.Resources.logo_unity_dashboard_banner;
            this.unityIcon.Location = new System.Drawing.Point(12, 12);
            this.unityIcon.Name = "unityIcon";
            this.unityIcon.Size = new System.Drawing.Size(38, 38);
            this.unityIcon.TabIndex = 0;
            this.unityIcon.TabStop = false;
            // 
            // HomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.ClientSize = new System.Drawing.Size(1184, 621);
            this.Controls.Add(this.containerPanel);
            this.Controls.Add(this.mainBtnpanel);
            this.Controls.Add(this.topPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(950, 658);
            this.Name = "HomePage";
            this.Text = "HomePage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Closing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.HomePage_Shown);
            this.Resize += new System.EventHandler(this.HomePage_Resize);
            this.mainBtnpanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.unityIcon)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
