/*
 * A WinForms user control that shows product details: version, license type, monitored-user count,
 * the Broadworks version, the install and settings folders, a licensed identifier and a notice.
 * The constructor builds the child controls, fills their captions from WallBoardApp language tags,
 * and subscribes to two application events that refresh the count and license labels later.
 * Clicking either folder label opens that folder, and the identifier label's context menu copies
 * its text. Each method except InitializeComponent catches any exception and passes it to
 * WallBoardApp.LogException instead of rethrowing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;

namespace UnityDashboard
{

    /// <summary>
    /// Read-only information panel whose label texts come from WallBoardApp state at construction
    /// and from the two subscribed update callbacks.
    /// </summary>
    public class About : UserControl
    {
        #region Private Members
     
        private Label lblProductName;
        private Label lblVersionTxt;
        private Label lblVersion;
        private Label lblLicenceTxt;
        private Label lblLicence;
        private Label lblCurrentlyRunningTxt;
        private Label lblCurrentlyRunning;
        private GroupBox gob_notice;
        private Label lblNotice;
        private Label lblWorkingFolTxt;
        private Panel panel1;
        private Label lblWorkingFol;
        private Label lbl_Macaddress;
        private Label lbl_mac;
        private ContextMenuStrip contextMenuStripCopyMenuStrip;
        private ToolStripMenuItem copyMACAddressToolStripMenuItem;
        private Label lblMonitoredUsersTxt;
        private Label lblMonitoredUsers;
        private Panel panel2;
        private Label lblSettingsFol;
        private Label lblSettingsFolTxt;
        /// <summary>
        /// Container passed to the context menu's constructor so the menu is registered with it.
        /// </summary>
        private IContainer components = null;
        #endregion
        #region Constructors

        public About()
        {
            // Must run first because it creates every label used below; an exception before that
            // point would leave later labels unset.
            InitializeComponent();
            try
            {                
                // Each caption label takes the localized tag value and appends a colon, so a tag
                // value X is shown as "X:".
                lblCurrentlyRunningTxt.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("About.CurrentlyRunningOn")).Append(":").ToString();
                lblCurrentlyRunning.Text = "Broadworks " + WallBoardApp.Instance.BroadworksCurrentlyRunOnVersion;
                lblLicenceTxt.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("About.LicenseType")).Append(":").ToString();                
                string licensetype = WallBoardApp.Instance.ObjLicensing.LicenseType.ToString();
                // A license type name such as "XPlus" is displayed as "X+"; Replace changes every
                // occurrence of "Plus".
                if (licensetype.Contains("Plus"))
                {
                    licensetype = licensetype.Replace("Plus", "+");
                }                
                lblLicence.Text = licensetype;                                
                lblVersionTxt.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("About.Version")).Append(":").ToString();
                lblVersion.Text = WallBoardApp.ApplicationVersion;
                // Directory of the running executable, which is also what lblWorkingFol_Click
                // opens.
                lblWorkingFol.Text = Path.GetDirectoryName(Application.ExecutablePath);
                lblSettingsFol.Text = WallBoardApp.Instance.AppFolderPath;
                lblWorkingFolTxt.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("About.WorkingFolder")).Append(":").ToString();
                lblSettingsFolTxt.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("About.SettingsFolder")).Append(":").ToString();
                lblNotice.Text = WallBoardApp.Instance.GetLanguageTagValue("About.ImportantNotice.Body");
                gob_notice.Text = WallBoardApp.Instance.GetLanguageTagValue("About.ImportantNotice");
                // Product name is the two tag values joined with no separator added between them.
                lblProductName.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption")).Append(WallBoardApp.Instance.GetLanguageTagValue("Home.Wallboard")).ToString();
                // With UUID licensing the row is captioned as a licensee and later shows the login
                // id; otherwise it is captioned and filled as a MAC address.
                if (WallBoardApp.Instance.ObjBranding.licenseDashboardUsingUUID)
                {
                    lbl_mac.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("About.LicensedTo")).Append(":").ToString();
                }
                else
                { 
                  lbl_mac.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("About.LicensedMacAddress")).Append(":").ToString();
                }
                lblMonitoredUsersTxt.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.About.MonitoredUsersCount");
                // Initial count only; UpdateCounter rewrites it whenever the application raises
                // the agent-count event.
                lblMonitoredUsers.Text = WallBoardApp.Instance.App.SubscribeAgentSet.Count.ToString();
                // Subscriptions happen after the labels are filled, so an exception earlier in
                // this block skips both of them and the label assignments that follow.
                WallBoardApp.Instance.App.updateAgentCountInAbout += new UnityApplicationSuite.UpdateAgentCountInAbout(UpdateCounter);
                WallBoardApp.Instance.ObjLicensing.updateLicenseTypeInAbout += new Licensing.UpdateLicenseTypeInAbout(UpdateLicenseType);
                // The ObjSettings null check governs both branches, including the UUID branch,
                // which reads ObjUserProfile instead.
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    if (WallBoardApp.Instance.ObjBranding.licenseDashboardUsingUUID)
                    {
                        lbl_Macaddress.Text = WallBoardApp.Instance.ObjUserProfile.LoginId;
                    }
                    else
                    {
                        lbl_Macaddress.Text = WallBoardApp.Instance.ObjSettings.SystemMacAddress;
                    }
                }
                else
                {
                    lbl_Macaddress.Text = "";
                }
                // Replaces the designer's fixed fonts with the application font family, after all
                // texts are set.
                FontChange();

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("About", "About()", ex);
            }
        }

        #endregion

        #region Methods

        #region Private

        /// <summary>
        /// Re-reads the size of SubscribeAgentSet rather than keeping a count of its own.
        /// </summary>
        private void UpdateCounter()
        {
            try
            {
                lblMonitoredUsers.Text = WallBoardApp.Instance.App.SubscribeAgentSet.Count.ToString();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("About", "UpdateCounter()", ex);
            }
        }
      
        /// <summary>
        /// Applies the same "Plus" to "+" mapping as the constructor, then sets the monitored-user
        /// label to "0" instead of re-reading the set's size.
        /// </summary>
        private void UpdateLicenseType()
        {
            try
            {               
                string licensetype = WallBoardApp.Instance.ObjLicensing.LicenseType.ToString();
                if (licensetype.Contains("Plus"))
                {
                    licensetype = licensetype.Replace("Plus", "+");
                }
                lblLicence.Text = licensetype;              
                lblMonitoredUsers.Text = "0";
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("About", "UpdateLicenseType()", ex);
            }
        }      

        /// <summary>
        /// Passes the executable's directory to Process.Start so the shell opens it; failures such
        /// as a missing folder are only logged.
        /// </summary>
        private void lblWorkingFol_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Path.GetDirectoryName(Application.ExecutablePath));
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("About", "lblWorkingFol_Click", ex);
            }
        }

        /// <summary>
        /// Opens AppFolderPath the same way; the label shows that same path.
        /// </summary>
        private void lblSettingsFol_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(WallBoardApp.Instance.AppFolderPath);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("About", "lblSettingsFol_Click", ex);
            }
        }

        /// <summary>
        /// The product name gets 13.75pt bold and every other label, the group box and the context
        /// menu get 9.75pt regular, all in WallBoardApp.ApplicationFont; each assignment creates a
        /// new Font object.
        /// </summary>
        private void FontChange() {
            try
            {
                lblProductName.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 13.75F, System.Drawing.FontStyle.Bold);
                lblVersionTxt.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblVersion.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblLicenceTxt.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblLicence.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblCurrentlyRunningTxt.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblCurrentlyRunning.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblWorkingFolTxt.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblSettingsFolTxt.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblWorkingFol.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblSettingsFol.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblNotice.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                gob_notice.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lbl_Macaddress.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lbl_mac.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblMonitoredUsers.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblMonitoredUsersTxt.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                contextMenuStripCopyMenuStrip.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("About", "FontChange()", ex);
            }
        }

        /// <summary>
        /// The copy happens when the menu opens, not when its item is clicked, so merely
        /// right-clicking the label puts its text on the clipboard.
        /// </summary>
        private void contextMenuStripCopyMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (WallBoardApp.Instance.ObjBranding.licenseDashboardUsingUUID)
                {
                    // Under UUID licensing the menu is cancelled, so it never appears and nothing
                    // is copied.
                    e.Cancel = true;
                }
                else
                {
                    Clipboard.SetText(lbl_Macaddress.Text);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("About", "contextMenuStripCopyMenuStrip_Opening()", ex);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Designer layout: creates and positions the controls between SuspendLayout and
        /// ResumeLayout, wires the two folder click handlers and the menu's Opening handler, and
        /// attaches the context menu to lbl_Macaddress only; the captions set here are overwritten
        /// by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblVersionTxt = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblLicenceTxt = new System.Windows.Forms.Label();
            this.lblLicence = new System.Windows.Forms.Label();
            this.lblCurrentlyRunningTxt = new System.Windows.Forms.Label();
            this.lblCurrentlyRunning = new System.Windows.Forms.Label();
            this.gob_notice = new System.Windows.Forms.GroupBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.lblWorkingFolTxt = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblWorkingFol = new System.Windows.Forms.Label();
            this.lbl_Macaddress = new System.Windows.Forms.Label();
            this.contextMenuStripCopyMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMACAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_mac = new System.Windows.Forms.Label();
            this.lblMonitoredUsersTxt = new System.Windows.Forms.Label();
            this.lblMonitoredUsers = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSettingsFol = new System.Windows.Forms.Label();
            this.lblSettingsFolTxt = new System.Windows.Forms.Label();
            this.gob_notice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStripCopyMenuStrip.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProductName.BackColor = System.Drawing.Color.White;
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(15, 16);
            this.lblProductName.Margin = new System.Windows.Forms.Padding(0);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(598, 42);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersionTxt
            // 
            this.lblVersionTxt.BackColor = System.Drawing.Color.White;
            this.lblVersionTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionTxt.Location = new System.Drawing.Point(18, 78);
            this.lblVersionTxt.Name = "lblVersionTxt";
            this.lblVersionTxt.Size = new System.Drawing.Size(140, 23);
            this.lblVersionTxt.TabIndex = 1;
            this.lblVersionTxt.Text = "Version:";
            this.lblVersionTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.BackColor = System.Drawing.Color.White;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(186, 78);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(423, 23);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenceTxt
            // 
            this.lblLicenceTxt.BackColor = System.Drawing.Color.White;
            this.lblLicenceTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenceTxt.Location = new System.Drawing.Point(18, 121);
            this.lblLicenceTxt.Name = "lblLicenceTxt";
            this.lblLicenceTxt.Size = new System.Drawing.Size(140, 23);
            this.lblLicenceTxt.TabIndex = 3;
            this.lblLicenceTxt.Text = "Licence type:";
            this.lblLicenceTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicence
            // 
            this.lblLicence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLicence.BackColor = System.Drawing.Color.White;
            this.lblLicence.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicence.Location = new System.Drawing.Point(186, 121);
            this.lblLicence.Name = "lblLicence";
            this.lblLicence.Size = new System.Drawing.Size(423, 23);
            this.lblLicence.TabIndex = 4;
            this.lblLicence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentlyRunningTxt
            // 
            this.lblCurrentlyRunningTxt.BackColor = System.Drawing.Color.White;
            this.lblCurrentlyRunningTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentlyRunningTxt.Location = new System.Drawing.Point(18, 190);
            this.lblCurrentlyRunningTxt.Name = "lblCurrentlyRunningTxt";
            this.lblCurrentlyRunningTxt.Size = new System.Drawing.Size(140, 23);
            this.lblCurrentlyRunningTxt.TabIndex = 5;
            this.lblCurrentlyRunningTxt.Text = "Currently running on:";
            this.lblCurrentlyRunningTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentlyRunning
            // 
            this.lblCurrentlyRunning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentlyRunning.BackColor = System.Drawing.Color.White;
            this.lblCurrentlyRunning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentlyRunning.Location = new System.Drawing.Point(186, 190);
            this.lblCurrentlyRunning.Name = "lblCurrentlyRunning";
            this.lblCurrentlyRunning.Size = new System.Drawing.Size(424, 23);
            this.lblCurrentlyRunning.TabIndex = 6;
            this.lblCurrentlyRunning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gob_notice
            // 
            this.gob_notice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gob_notice.BackColor = System.Drawing.Color.White;
            this.gob_notice.Controls.Add(this.lblNotice);
            this.gob_notice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gob_notice.Location = new System.Drawing.Point(21, 360);
            this.gob_notice.Name = "gob_notice";
            this.gob_notice.Size = new System.Drawing.Size(594, 85);
            this.gob_notice.TabIndex = 9;
            this.gob_notice.TabStop = false;
            // 
            // lblNotice
            // 
            this.lblNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotice.Location = new System.Drawing.Point(3, 18);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(588, 64);
            this.lblNotice.TabIndex = 0;
            // 
            // lblWorkingFolTxt
            // 
            this.lblWorkingFolTxt.BackColor = System.Drawing.Color.White;
            this.lblWorkingFolTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblWorkingFolTxt.Location = new System.Drawing.Point(18, 268);
            this.lblWorkingFolTxt.Name = "lblWorkingFolTxt";
            this.lblWorkingFolTxt.Size = new System.Drawing.Size(139, 23);
            this.lblWorkingFolTxt.TabIndex = 10;
            this.lblWorkingFolTxt.Text = "Installation folder";
            this.lblWorkingFolTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblWorkingFol);
            this.panel1.Location = new System.Drawing.Point(186, 268);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel1.Size = new System.Drawing.Size(426, 40);
            this.panel1.TabIndex = 11;
            // 
            // lblWorkingFol
            // 
            this.lblWorkingFol.BackColor = System.Drawing.Color.White;
            this.lblWorkingFol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWorkingFol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWorkingFol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWorkingFol.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblWorkingFol.Location = new System.Drawing.Point(0, 2);
            this.lblWorkingFol.Name = "lblWorkingFol";
            this.lblWorkingFol.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblWorkingFol.Size = new System.Drawing.Size(426, 38);
            this.lblWorkingFol.TabIndex = 9;
            this.lblWorkingFol.Click += new System.EventHandler(this.lblWorkingFol_Click);
            // 
            // lbl_Macaddress
            // 
            this.lbl_Macaddress.ContextMenuStrip = this.contextMenuStripCopyMenuStrip;
            this.lbl_Macaddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbl_Macaddress.Location = new System.Drawing.Point(186, 231);
            this.lbl_Macaddress.Name = "lbl_Macaddress";
            this.lbl_Macaddress.Size = new System.Drawing.Size(427, 23);
            this.lbl_Macaddress.TabIndex = 15;
            // 
            // contextMenuStripCopyMenuStrip
            // 
            this.contextMenuStripCopyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMACAddressToolStripMenuItem});
            this.contextMenuStripCopyMenuStrip.Name = "contextMenuStripCopyMenuStrip";
            this.contextMenuStripCopyMenuStrip.Size = new System.Drawing.Size(176, 26);
            this.contextMenuStripCopyMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCopyMenuStrip_Opening);
            // 
            // copyMACAddressToolStripMenuItem
            // 
            this.copyMACAddressToolStripMenuItem.Name = "copyMACAddressToolStripMenuItem";
            this.copyMACAddressToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.copyMACAddressToolStripMenuItem.Text = "Copy MAC address";
            // 
            // lbl_mac
            // 
            this.lbl_mac.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbl_mac.Location = new System.Drawing.Point(18, 232);
            this.lbl_mac.Name = "lbl_mac";
            this.lbl_mac.Size = new System.Drawing.Size(159, 23);
            this.lbl_mac.TabIndex = 14;
            this.lbl_mac.Text = "Licensed MAC address:";
            // 
            // lblMonitoredUsersTxt
            // 
            this.lblMonitoredUsersTxt.BackColor = System.Drawing.Color.White;
            this.lblMonitoredUsersTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonitoredUsersTxt.Location = new System.Drawing.Point(18, 156);
            this.lblMonitoredUsersTxt.Name = "lblMonitoredUsersTxt";
            this.lblMonitoredUsersTxt.Size = new System.Drawing.Size(140, 23);
            this.lblMonitoredUsersTxt.TabIndex = 16;
            this.lblMonitoredUsersTxt.Text = "Monitored users:";
            this.lblMonitoredUsersTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonitoredUsers
            // 
            this.lblMonitoredUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMonitoredUsers.BackColor = System.Drawing.Color.White;
            this.lblMonitoredUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonitoredUsers.Location = new System.Drawing.Point(186, 156);
            this.lblMonitoredUsers.Name = "lblMonitoredUsers";
            this.lblMonitoredUsers.Size = new System.Drawing.Size(424, 23);
            this.lblMonitoredUsers.TabIndex = 17;
            this.lblMonitoredUsers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.lblSettingsFol);
            this.panel2.Location = new System.Drawing.Point(186, 311);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel2.Size = new System.Drawing.Size(426, 40);
            this.panel2.TabIndex = 18;
            // 
            // lblSettingsFol
            // 
            this.lblSettingsFol.BackColor = System.Drawing.Color.White;
            this.lblSettingsFol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSettingsFol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSettingsFol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingsFol.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblSettingsFol.Location = new System.Drawing.Point(0, 2);
            this.lblSettingsFol.Name = "lblSettingsFol";
            this.lblSettingsFol.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblSettingsFol.Size = new System.Drawing.Size(426, 38);
            this.lblSettingsFol.TabIndex = 9;
            this.lblSettingsFol.Click += new System.EventHandler(this.lblSettingsFol_Click);
            // 
            // lblSettingsFolTxt
            // 
            this.lblSettingsFolTxt.BackColor = System.Drawing.Color.White;
            this.lblSettingsFolTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSettingsFolTxt.Location = new System.Drawing.Point(18, 310);
            this.lblSettingsFolTxt.Name = "lblSettingsFolTxt";
            this.lblSettingsFolTxt.Size = new System.Drawing.Size(139, 23);
            this.lblSettingsFolTxt.TabIndex = 19;
            this.lblSettingsFolTxt.Text = "Settings folder";
            this.lblSettingsFolTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblMonitoredUsers);
            this.Controls.Add(this.lblMonitoredUsersTxt);
            this.Controls.Add(this.lbl_Macaddress);
            this.Controls.Add(this.lbl_mac);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblWorkingFolTxt);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblSettingsFolTxt);
            this.Controls.Add(this.gob_notice);
            this.Controls.Add(this.lblCurrentlyRunning);
            this.Controls.Add(this.lblCurrentlyRunningTxt);
            this.Controls.Add(this.lblLicence);
            this.Controls.Add(this.lblLicenceTxt);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblVersionTxt);
            this.Controls.Add(this.lblProductName);
            this.Name = "About";
            this.Size = new System.Drawing.Size(650, 503);
            this.gob_notice.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStripCopyMenuStrip.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
   
    }
    
}
