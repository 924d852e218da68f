/*
 * Provides a settings page for two server connections, shown on "OCI" and "CTI" tabs, each with an
 * address, a port, TLS details and a subscription limit. The constructor builds the controls and
 * fills both protocol combo boxes from ComboBoxDictionary. It then sets the localized labels and
 * fonts, loads values through loadStatus, and lets EnableDetails choose which parts are shown or
 * editable. Values come from the stored settings object, or, when that is null, from the
 * installation settings. The host must call Validate before DoOk, because DoOk parses the
 * subscription count with int.Parse and relies on Validate having left it as 1 to 10 digits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Drawing;

namespace UnityDashboard
{
    /// <summary>
    /// Settings page control; the server, port and subscription text boxes are public, so code
    /// outside this class can read or set them directly.
    /// </summary>
    public class Network : UCUnityDashboardBase
    {
        /// <summary>
        /// Container that Dispose releases; InitializeComponent creates the context menu inside it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Bold and regular fonts built from the application font; ChangeFont applies them over the
        /// fonts set by the designer.
        /// </summary>
        private Font boldFont;
        private Font regularFont;
        /// <summary>
        /// Maps stored protocol keys ("Tls", "Tls11", "Tls12") to the text shown in the combo
        /// boxes; loadStatus looks up stored keys here to pick the displayed item.
        /// </summary>
        private Dictionary<string, string> ComboBoxDictionary;
        private Panel panel1;
        private Panel panel2;
        private Label lbl_desc_network;
        private ContextMenuStrip contextMenuStrip1;
        private TabControl tabcontrol_network;
        private TabPage oci_tabpage;
        public TextBox txt_oci_port;
        public TextBox txt_oci_sa;
        private Label lbl_oci_port;
        private Label lbl_oci_sa;
        private Label lbl_head_oci;
        private TabPage cti_tabpage;
        public TextBox txt_subscription_count;
        private Label lbl_subscribe_count;
        public TextBox txt_cti_port;
        public TextBox txt_cti_sa;
        private Label lbl_cti_port;
        private Label lbl_Cti_sa;
        private Label lbl_headCti;
        private Label lbl_oci_tls_serverport;
        private Label lbl_oci_tls_protocol;
        private Label lbl_oci_tls_hostname;
        public TextBox txt_oci_hostname;
        public TextBox txt_oci_tls_serverport;
        private CheckBox chk_Ocisecureconn;
        private Label lbl_cti_tls_serverport;
        private Label lbl_cti_tls_protocol;
        private Label lbl_cti_tlshostname;
        public TextBox txt_cti_tls_hostname;
        public TextBox txt_cti_tlsserverport;
        private CheckBox chk_cti_secureconn;
        private ComboBox cmb_oci_protocol;
        private ComboBox cmb_cti_protocol;
        /// <summary>
        /// Set by loadStatus only when it falls back to installation settings; DoOk copies it into
        /// the stored settings.
        /// </summary>
        private bool IsInstallationUsed = false;
        private bool IsDefaultInstallationUsed = false;
        //
        public Network()
        {
            // The order of steps matters. Controls must exist before they are touched, and the
            // fonts must exist before Setup calls ChangeFont. The dictionary must be filled before
            // the combo boxes bind to it, and the combos need their items before loadStatus sets
            // their text. An exception logs and skips every later step.
            try
            {
                InitializeComponent();
                // Both fonts use 9.75 points, the same size the designer gives the TLS labels.
                boldFont = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                regularFont = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                ComboBoxDictionary = new Dictionary<string, string>();
                ComboBoxDictionary.Add("Tls", "TLS");
                ComboBoxDictionary.Add("Tls11", "TLS 1.1");
                ComboBoxDictionary.Add("Tls12", "TLS 1.2");
                txt_cti_sa.ReadOnly = true;
                LoadComboBox(cmb_oci_protocol);
                LoadComboBox(cmb_cti_protocol);
                Setup();
                loadStatus();
                EnableDetails();
            }
            catch (Exception x) { WallBoardApp.LogException("Network", "Network()", x); }
        }
        //
        private void Setup()
        {
            try
            {
                // Address, port and subscription labels get a trailing colon; the TLS labels and
                // secure checkboxes use one shared tag for both tabs.
                lbl_desc_network.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.Description");
                lbl_headCti.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Networks.BroadworksServerConnectionDetails");
                lbl_Cti_sa.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.ServerAddress")).Append(":").ToString();
                lbl_cti_port.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.ServerPort")).Append(":").ToString();
                lbl_head_oci.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Networks.BroadworksOcipConnectionDetails");
                lbl_oci_sa.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.ServerAddress")).Append(":").ToString();
                lbl_oci_port.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.ServerPort")).Append(":").ToString();
                lbl_oci_tls_serverport.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.TlsServerPort");
                lbl_cti_tls_serverport.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.TlsServerPort");
                lbl_oci_tls_hostname.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.TlsCertificateServerHost");
                lbl_cti_tlshostname.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.TlsCertificateServerHost");
                lbl_oci_tls_protocol.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.TlsSecurityProtocol");
                lbl_cti_tls_protocol.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.TlsSecurityProtocol");
                chk_Ocisecureconn.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.ConnectionIsSecure");
                chk_cti_secureconn.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.ConnectionIsSecure");
                lbl_subscribe_count.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Networks.SubscriptionLimit")).Append(":").ToString();
                ChangeFont();
            }
            catch (Exception x) { WallBoardApp.LogException("Network", "Setup()", x); }
        }
        //
        private void ChangeFont()
        {
            try {
                // Only the two heading labels get the bold font; every other listed control gets
                // the regular one.
                oci_tabpage.Font = regularFont;
                cti_tabpage.Font = regularFont;
                //
                lbl_desc_network.Font = regularFont;
                lbl_head_oci.Font = boldFont;
                lbl_oci_sa.Font = regularFont;
                lbl_oci_port.Font = regularFont;
                lbl_subscribe_count.Font = regularFont;
                txt_oci_port.Font = regularFont;
                txt_oci_sa.Font = regularFont;
                txt_subscription_count.Font = regularFont;
                txt_oci_tls_serverport.Font = regularFont;
                txt_oci_hostname.Font = regularFont;
                cmb_oci_protocol.Font = regularFont;
                lbl_oci_tls_serverport.Font = regularFont;
                lbl_oci_tls_hostname.Font = regularFont;
                lbl_oci_tls_protocol.Font = regularFont;
                chk_Ocisecureconn.Font = regularFont;
                //
                lbl_headCti.Font = boldFont;
                lbl_Cti_sa.Font = regularFont;
                lbl_cti_port.Font = regularFont;
                txt_cti_tlsserverport.Font = regularFont;
                txt_cti_tls_hostname.Font = regularFont;
                cmb_cti_protocol.Font = regularFont;
                lbl_cti_tls_serverport.Font = regularFont;
                lbl_cti_tlshostname.Font = regularFont;
                lbl_cti_tls_protocol.Font = regularFont;
                chk_cti_secureconn.Font = regularFont;
                txt_cti_port.Font = regularFont;
                txt_cti_sa.Font = regularFont;
            }
            catch (Exception x) { WallBoardApp.LogException("Network", "changeFont()", x); }
        }
        //
        public void loadStatus()
        {
            try
            {
                // Stored settings take priority; installation settings are read only when no
                // stored settings object exists.
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    // Resetting both flags here means a reload from stored settings always clears
                    // any earlier installation fallback.
                    IsInstallationUsed = false;
                    WallBoardApp.Instance.ObjSettings.IsDefaultInstallationUsed = false;
                    //CTI
                    txt_cti_sa.Text = WallBoardApp.Instance.ObjSettings.CtiServer;
                    txt_cti_port.Text = WallBoardApp.Instance.ObjSettings.CtiPort;
                    //OCI
                    txt_oci_sa.Text = WallBoardApp.Instance.ObjSettings.OciServer;
                    txt_oci_port.Text = WallBoardApp.Instance.ObjSettings.OciPort;
                    //Subscription
                    txt_subscription_count.Text = WallBoardApp.Instance.ObjSettings.SubscriptionCount.ToString();
                    //OCI Network
                    txt_oci_tls_serverport.Text = WallBoardApp.Instance.ObjSettings.OciOverTlsServerPort;
                    txt_oci_hostname.Text = WallBoardApp.Instance.ObjSettings.OciOverTlsServerHostName;
                    // A key outside the three dictionary entries leaves the current combo
                    // selection unchanged. A null key makes ContainsKey throw, which the catch
                    // logs, skipping the remaining fields.
                    if (ComboBoxDictionary.ContainsKey(WallBoardApp.Instance.ObjSettings.OciOverTlsSecurityProtocol))
                    {
                        cmb_oci_protocol.Text = ComboBoxDictionary[WallBoardApp.Instance.ObjSettings.OciOverTlsSecurityProtocol];
                    }
                    chk_Ocisecureconn.Checked = WallBoardApp.Instance.ObjSettings.OciIsSecure;
                    //CTI Network
                    txt_cti_tlsserverport.Text = WallBoardApp.Instance.ObjSettings.CtiOverTlsServerPort;
                    txt_cti_tls_hostname.Text = WallBoardApp.Instance.ObjSettings.CtiOverTlsServerHostName;
                    if (ComboBoxDictionary.ContainsKey(WallBoardApp.Instance.ObjSettings.CtiOverTlsSecurityProtocol))
                    {
                        cmb_cti_protocol.Text = ComboBoxDictionary[WallBoardApp.Instance.ObjSettings.CtiOverTlsSecurityProtocol];
                    }
                    chk_cti_secureconn.Checked = WallBoardApp.Instance.ObjSettings.CtiIsSecure;
                }
                else
                {
                    // Only the OCI address and port are filled in this branch; the CTI fields and
                    // the subscription count keep their designer defaults ("8011" and "10").
                    txt_oci_sa.Text = "";
                    if (WallBoardApp.Instance.ObjInstallationSettings != null)
                    {
                        WallBoardApp.LogInfo("Installation xml used");
                        IsInstallationUsed = true;
                        if (WallBoardApp.Instance.ObjInstallationSettings.OciIsSecure)
                        {
                            // Prefers the TLS host name, then the plain server, then empty.
                            // Example: secure, empty host name, OciServer "srv" gives "srv". If
                            // both are empty, the address stays empty and Validate will later
                            // reject it.
                            txt_oci_sa.Text = (!string.IsNullOrEmpty(WallBoardApp.Instance.ObjInstallationSettings.OciOverTlsServerHostName)) ? WallBoardApp.Instance.ObjInstallationSettings.OciOverTlsServerHostName :
                                                ((!string.IsNullOrEmpty(WallBoardApp.Instance.ObjInstallationSettings.OciServer)) ? WallBoardApp.Instance.ObjInstallationSettings.OciServer : "");
                            // With no TLS port the box keeps its designer default "2208".
                            if (!string.IsNullOrEmpty(WallBoardApp.Instance.ObjInstallationSettings.OciOverTlsServerPort))
                            {
                                txt_oci_port.Text = WallBoardApp.Instance.ObjInstallationSettings.OciOverTlsServerPort;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(WallBoardApp.Instance.ObjInstallationSettings.OciServer))
                            {
                                txt_oci_sa.Text = WallBoardApp.Instance.ObjInstallationSettings.OciServer;
                            }
                        }
                    }
                }
            }
            catch (Exception x) { WallBoardApp.LogException("Network", "loadStatus()", x); }
        }
        //
        public void DoOk()
        {
            try
            {
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    // Compares the raw box text with the stored values before any whitespace
                    // collapsing; a change to any of the four addresses or ports flags the
                    // settings form for a restart.
                    if (txt_oci_sa.Text != WallBoardApp.Instance.ObjSettings.OciServer || txt_oci_port.Text != WallBoardApp.Instance.ObjSettings.OciPort || txt_cti_sa.Text != WallBoardApp.Instance.ObjSettings.CtiServer || txt_cti_port.Text != WallBoardApp.Instance.ObjSettings.CtiPort)
                        WallBoardApp.Instance.ObjSettingsForm.isRestartRequired = true;
                    WallBoardApp.Instance.ObjSettings.OciServer = txt_oci_sa.Text;
                    // Collapses each run of whitespace to one space, e.g. "22  08" becomes "22
                    // 08"; after a passing Validate the ports hold digits only, so this leaves
                    // them unchanged.
                    WallBoardApp.Instance.ObjSettings.OciPort = System.Text.RegularExpressions.Regex.Replace(txt_oci_port.Text, @"\s+", " ");
                    WallBoardApp.Instance.ObjSettings.CtiServer = txt_cti_sa.Text;
                    WallBoardApp.Instance.ObjSettings.CtiPort = System.Text.RegularExpressions.Regex.Replace(txt_cti_port.Text, @"\s+", " ");
                    // Throws on non-numeric text; the catch then logs it, but the assignments
                    // above have already been made.
                    WallBoardApp.Instance.ObjSettings.SubscriptionCount = int.Parse(txt_subscription_count.Text);
                    WallBoardApp.LogInfo("CTI Server :" + WallBoardApp.Instance.ObjSettings.CtiServer);
                    WallBoardApp.LogInfo("CTI Port :" + WallBoardApp.Instance.ObjSettings.CtiPort);
                    WallBoardApp.LogInfo("OCI Server :" + WallBoardApp.Instance.ObjSettings.OciServer);
                    WallBoardApp.LogInfo("OCI Port :" + WallBoardApp.Instance.ObjSettings.OciPort);
                    WallBoardApp.LogInfo("Subscription count :" + WallBoardApp.Instance.ObjSettings.SubscriptionCount);
                    // Stays false whenever this branch runs after a loadStatus that found stored
                    // settings, since that path resets the flag.
                    WallBoardApp.Instance.ObjSettings.IsDefaultInstallationUsed = IsInstallationUsed;
                }
            }
            catch (Exception x) { WallBoardApp.LogException("Network", "DoOk()", x); }
        }
        //
        public bool Validate()
        {
            try
            {
                // Addresses and the count are trimmed in place, but the ports are not, so a port
                // with surrounding spaces fails CheckNumberOnly.
                txt_cti_sa.Text = txt_cti_sa.Text.Trim();
                txt_oci_sa.Text = txt_oci_sa.Text.Trim();
                txt_subscription_count.Text = txt_subscription_count.Text.Trim();
                // Only the OCI address and port are required; an empty CTI address is not checked
                // here.
                if (txt_oci_sa.Text == string.Empty || txt_oci_port.Text == string.Empty)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.VoipServer.NotEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (!CheckNumberOnly())
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.VoipServerPort.Invalid"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    // An empty count silently becomes "10" and passes.
                    if (string.IsNullOrEmpty(txt_subscription_count.Text))
                    {
                        txt_subscription_count.Text = "10";
                    }
                    else if (!(txt_subscription_count.Text.All(char.IsDigit) && Convert.ToInt32(txt_subscription_count.Text) > 0) || (Convert.ToInt32(txt_subscription_count.Text) > 10))
                    {
                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.Networks.ValidationMessage"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txt_subscription_count.Clear();
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception x) { WallBoardApp.LogException("Network", "validate()", x); }
            // Reached only after a logged exception, so any failure counts as invalid.
            return false;
        }
        //
        private bool CheckNumberOnly()
        {
            try
            {
                // All returns true for an empty string, so an empty CTI port passes; there is no
                // range check, so "99999" passes too.
                if (txt_cti_port.Text.All(char.IsDigit) && txt_oci_port.Text.All(char.IsDigit))
                    return true;
                else return false;
            }
            catch (Exception x) { WallBoardApp.LogException("Network", "CheckNumberOnly()", x); }
            return false;
        }
        //
        public void setFocus()
        {
            // Puts the cursor in the OCI address box, the first field that Validate checks.
            try { txt_oci_sa.Focus(); }
            catch (Exception x) { WallBoardApp.LogException("Network", "setFocus()", x); }
        }
        //
        private void EnableDetails()
        {
            try
            {
                // With no stored settings, or with the tree display hidden, only the OCI address,
                // port and description are visible: the CTI tab is removed and the OCI TLS
                // controls are hidden.
                if (WallBoardApp.Instance.ObjSettings == null || WallBoardApp.Instance.HideTreeDisplay)
                {
                    tabcontrol_network.TabPages.Remove(cti_tabpage);
                    chk_Ocisecureconn.Visible = false;
                    lbl_oci_tls_serverport.Visible = false;
                    txt_oci_tls_serverport.Visible = false;
                    lbl_oci_tls_hostname.Visible = false;
                    txt_oci_hostname.Visible = false;
                    lbl_oci_tls_protocol.Visible = false;
                    cmb_oci_protocol.Visible = false;
                }
                else
                {
                    // The Contains check keeps repeated calls from adding the tab a second time.
                    if (!tabcontrol_network.TabPages.Contains(cti_tabpage))
                    {
                        tabcontrol_network.TabPages.Add(cti_tabpage);
                    }
                    chk_Ocisecureconn.Visible = true;
                    lbl_oci_tls_serverport.Visible = true;
                    txt_oci_tls_serverport.Visible = true;
                    lbl_oci_tls_hostname.Visible = true;
                    txt_oci_hostname.Visible = true;
                    lbl_oci_tls_protocol.Visible = true;
                    cmb_oci_protocol.Visible = true;

                    //Can not able to edit the fields
                    chk_Ocisecureconn.Enabled = false;
                    lbl_oci_tls_serverport.Enabled = false;
                    txt_oci_tls_serverport.Enabled = false;
                    lbl_oci_tls_hostname.Enabled = false;
                    txt_oci_hostname.Enabled = false;
                    lbl_oci_tls_protocol.Enabled = false;
                    cmb_oci_protocol.Enabled = false;
                    //
                    lbl_Cti_sa.Enabled = false;
                    lbl_cti_port.Enabled = false;
                    txt_cti_tlsserverport.Enabled = false;
                    txt_cti_tls_hostname.Enabled = false;
                    cmb_cti_protocol.Enabled = false;
                    lbl_cti_tls_serverport.Enabled = false;
                    lbl_cti_tlshostname.Enabled = false;
                    lbl_cti_tls_protocol.Enabled = false;
                    chk_cti_secureconn.Enabled = false;
                    txt_cti_port.Enabled = false;
                    txt_cti_sa.Enabled = false;
                }
            }
            catch (Exception x) { WallBoardApp.LogException("Network", "EnableDetails", x); }
        }
        //
        private void LoadComboBox(ComboBox cmb_box)
        {
            try
            {
                // Binding a dictionary yields KeyValuePair items, so "Value" is the shown text and
                // "Key" the stored name. Each combo gets its own BindingSource, so choosing in one
                // does not move the selection in the other.
                BindingSource bs = new BindingSource(ComboBoxDictionary, null);
                bs.AllowNew = true;
                cmb_box.DataSource = bs;
                cmb_box.DisplayMember = "Value";
                cmb_box.ValueMember = "Key";
            } catch (Exception x) { WallBoardApp.LogException("Network", "LoadComboBox", x); }
        }
        //
        protected override void Dispose(bool disposing)
        {
            // Releases the component container only when called from Dispose() rather than from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.panel1 = new Panel();
            this.tabcontrol_network = new TabControl();
            this.oci_tabpage = new TabPage();
            this.cmb_oci_protocol = new ComboBox();
            this.lbl_oci_tls_serverport = new Label();
            this.lbl_oci_tls_protocol = new Label();
            this.lbl_oci_tls_hostname = new Label();
            this.txt_oci_hostname = new TextBox();
            this.txt_oci_tls_serverport = new TextBox();
            this.chk_Ocisecureconn = new CheckBox();
            this.txt_oci_port = new TextBox();
            this.txt_oci_sa = new TextBox();
            this.lbl_oci_port = new Label();
            this.lbl_oci_sa = new Label();
            this.lbl_head_oci = new Label();
            this.cti_tabpage = new TabPage();
            this.cmb_cti_protocol = new ComboBox();
            this.lbl_cti_tls_serverport = new Label();
            this.lbl_cti_tls_protocol = new Label();
            this.lbl_cti_tlshostname = new Label();
            this.txt_cti_tls_hostname = new TextBox();
            this.txt_cti_tlsserverport = new TextBox();
            this.chk_cti_secureconn = new CheckBox();
            this.txt_subscription_count = new TextBox();
            this.lbl_subscribe_count = new Label();
            this.txt_cti_port = new TextBox();
            this.txt_cti_sa = new TextBox();
            this.lbl_cti_port = new Label();
            this.lbl_Cti_sa = new Label();
            this.lbl_headCti = new Label();
            this.panel2 = new Panel();
            this.lbl_desc_network = new Label();
            this.panel1.SuspendLayout();
            this.tabcontrol_network.SuspendLayout();
            this.oci_tabpage.SuspendLayout();
            this.cti_tabpage.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.ImageScalingSize = new Size(20, 20);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(61, 4);
            //
            // panel1
            //
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.tabcontrol_network);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(565, 556);
            this.panel1.TabIndex = 0;
            //
            // tabcontrol_network
            //
            this.tabcontrol_network.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabcontrol_network.Controls.Add(this.oci_tabpage);
            this.tabcontrol_network.Controls.Add(this.cti_tabpage);
            this.tabcontrol_network.Location = new Point(2, 84);
            this.tabcontrol_network.Name = "tabcontrol_network";
            this.tabcontrol_network.SelectedIndex = 0;
            this.tabcontrol_network.Size = new Size(560, 469);
            this.tabcontrol_network.TabIndex = 0;
            //
            // oci_tabpage
            //
            this.oci_tabpage.Controls.Add(this.cmb_oci_protocol);
            this.oci_tabpage.Controls.Add(this.lbl_oci_tls_serverport);
            this.oci_tabpage.Controls.Add(this.lbl_oci_tls_protocol);
            this.oci_tabpage.Controls.Add(this.lbl_oci_tls_hostname);
            this.oci_tabpage.Controls.Add(this.txt_oci_hostname);
            this.oci_tabpage.Controls.Add(this.txt_oci_tls_serverport);
            this.oci_tabpage.Controls.Add(this.chk_Ocisecureconn);
            this.oci_tabpage.Controls.Add(this.txt_oci_port);
            this.oci_tabpage.Controls.Add(this.txt_oci_sa);
            this.oci_tabpage.Controls.Add(this.lbl_oci_port);
            this.oci_tabpage.Controls.Add(this.lbl_oci_sa);
            this.oci_tabpage.Controls.Add(this.lbl_head_oci);
            this.oci_tabpage.Location = new Point(4, 22);
            this.oci_tabpage.Name = "oci_tabpage";
            this.oci_tabpage.Padding = new Padding(3);
            this.oci_tabpage.Size = new Size(552, 443);
            this.oci_tabpage.TabIndex = 0;
            this.oci_tabpage.Text = "OCI";
            this.oci_tabpage.UseVisualStyleBackColor = true;
            //
            // cmb_oci_protocol
            //
            this.cmb_oci_protocol.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmb_oci_protocol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_oci_protocol.FormattingEnabled = true;
            this.cmb_oci_protocol.Location = new Point(8, 322);
            this.cmb_oci_protocol.Name = "cmb_oci_protocol";
            this.cmb_oci_protocol.Size = new Size(538, 21);
            this.cmb_oci_protocol.TabIndex = 27;
            //
            // lbl_oci_tls_serverport
            //
            this.lbl_oci_tls_serverport.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_oci_tls_serverport.Location = new Point(8, 178);
            this.lbl_oci_tls_serverport.Margin = new Padding(2, 0, 2, 0);
            this.lbl_oci_tls_serverport.Name = "lbl_oci_tls_serverport";
            this.lbl_oci_tls_serverport.Size = new Size(116, 20);
            this.lbl_oci_tls_serverport.TabIndex = 26;
            this.lbl_oci_tls_serverport.Text = "lbl_server port";
            this.lbl_oci_tls_serverport.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_oci_tls_protocol
            //
            this.lbl_oci_tls_protocol.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_oci_tls_protocol.Location = new Point(8, 294);
            this.lbl_oci_tls_protocol.Margin = new Padding(2, 0, 2, 0);
            this.lbl_oci_tls_protocol.Name = "lbl_oci_tls_protocol";
            this.lbl_oci_tls_protocol.Size = new Size(154, 20);
            this.lbl_oci_tls_protocol.TabIndex = 25;
            this.lbl_oci_tls_protocol.Text = "lbl_protocol";
            this.lbl_oci_tls_protocol.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_oci_tls_hostname
            //
            this.lbl_oci_tls_hostname.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_oci_tls_hostname.Location = new Point(8, 236);
            this.lbl_oci_tls_hostname.Margin = new Padding(2, 0, 2, 0);
            this.lbl_oci_tls_hostname.Name = "lbl_oci_tls_hostname";
            this.lbl_oci_tls_hostname.Size = new Size(153, 20);
            this.lbl_oci_tls_hostname.TabIndex = 24;
            this.lbl_oci_tls_hostname.Text = "lbl_certificate hostname";
            this.lbl_oci_tls_hostname.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txt_oci_hostname
            //
            this.txt_oci_hostname.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_oci_hostname.Location = new Point(8, 264);
            this.txt_oci_hostname.Margin = new Padding(2);
            this.txt_oci_hostname.MaxLength = 100;
            this.txt_oci_hostname.Name = "txt_oci_hostname";
            this.txt_oci_hostname.Size = new Size(538, 20);
            this.txt_oci_hostname.TabIndex = 5;
            //
            // txt_oci_tls_serverport
            //
            this.txt_oci_tls_serverport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_oci_tls_serverport.Location = new Point(8, 206);
            this.txt_oci_tls_serverport.Margin = new Padding(2);
            this.txt_oci_tls_serverport.MaxLength = 6;
            this.txt_oci_tls_serverport.Name = "txt_oci_tls_serverport";
            this.txt_oci_tls_serverport.Size = new Size(538, 20);
            this.txt_oci_tls_serverport.TabIndex = 4;
            //
            // chk_Ocisecureconn
            //
            this.chk_Ocisecureconn.AutoSize = true;
            this.chk_Ocisecureconn.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chk_Ocisecureconn.Location = new Point(9, 149);
            this.chk_Ocisecureconn.Name = "chk_Ocisecureconn";
            this.chk_Ocisecureconn.Size = new Size(216, 21);
            this.chk_Ocisecureconn.TabIndex = 3;
            this.chk_Ocisecureconn.Text = "chk_Secure connection using TLS";
            this.chk_Ocisecureconn.UseVisualStyleBackColor = true;
            //
            // txt_oci_port
            //
            this.txt_oci_port.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_oci_port.Location = new Point(8, 118);
            this.txt_oci_port.Margin = new Padding(2);
            this.txt_oci_port.MaxLength = 6;
            this.txt_oci_port.Name = "txt_oci_port";
            this.txt_oci_port.Size = new Size(538, 20);
            this.txt_oci_port.TabIndex = 1;
            this.txt_oci_port.Text = "2208";
            //
            // txt_oci_sa
            //
            this.txt_oci_sa.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_oci_sa.Location = new Point(8, 62);
            this.txt_oci_sa.Margin = new Padding(2);
            this.txt_oci_sa.MaxLength = 100;
            this.txt_oci_sa.Name = "txt_oci_sa";
            this.txt_oci_sa.Size = new Size(538, 20);
            this.txt_oci_sa.TabIndex = 0;
            //
            // lbl_oci_port
            //
            this.lbl_oci_port.Location = new Point(8, 90);
            this.lbl_oci_port.Margin = new Padding(2, 0, 2, 0);
            this.lbl_oci_port.Name = "lbl_oci_port";
            this.lbl_oci_port.Size = new Size(112, 20);
            this.lbl_oci_port.TabIndex = 16;
            this.lbl_oci_port.Text = "label6";
            this.lbl_oci_port.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_oci_sa
            //
            this.lbl_oci_sa.Location = new Point(8, 34);
            this.lbl_oci_sa.Margin = new Padding(2, 0, 2, 0);
            this.lbl_oci_sa.Name = "lbl_oci_sa";
            this.lbl_oci_sa.Size = new Size(112, 20);
            this.lbl_oci_sa.TabIndex = 15;
            this.lbl_oci_sa.Text = "label5";
            this.lbl_oci_sa.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_head_oci
            //
            this.lbl_head_oci.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_head_oci.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_head_oci.Location = new Point(5, 13);
            this.lbl_head_oci.Margin = new Padding(2, 0, 2, 0);
            this.lbl_head_oci.Name = "lbl_head_oci";
            this.lbl_head_oci.Size = new Size(539, 18);
            this.lbl_head_oci.TabIndex = 14;
            this.lbl_head_oci.Text = "label4";
            //
            // cti_tabpage
            //
            this.cti_tabpage.Controls.Add(this.cmb_cti_protocol);
            this.cti_tabpage.Controls.Add(this.lbl_cti_tls_serverport);
            this.cti_tabpage.Controls.Add(this.lbl_cti_tls_protocol);
            this.cti_tabpage.Controls.Add(this.lbl_cti_tlshostname);
            this.cti_tabpage.Controls.Add(this.txt_cti_tls_hostname);
            this.cti_tabpage.Controls.Add(this.txt_cti_tlsserverport);
            this.cti_tabpage.Controls.Add(this.chk_cti_secureconn);
            this.cti_tabpage.Controls.Add(this.txt_subscription_count);
            this.cti_tabpage.Controls.Add(this.lbl_subscribe_count);
            this.cti_tabpage.Controls.Add(this.txt_cti_port);
            this.cti_tabpage.Controls.Add(this.txt_cti_sa);
            this.cti_tabpage.Controls.Add(this.lbl_cti_port);
            this.cti_tabpage.Controls.Add(this.lbl_Cti_sa);
            this.cti_tabpage.Controls.Add(this.lbl_headCti);
            this.cti_tabpage.Location = new Point(4, 22);
            this.cti_tabpage.Name = "cti_tabpage";
            this.cti_tabpage.Padding = new Padding(3);
            this.cti_tabpage.Size = new Size(552, 443);
            this.cti_tabpage.TabIndex = 1;
            this.cti_tabpage.Text = "CTI";
            this.cti_tabpage.UseVisualStyleBackColor = true;
            //
            // cmb_cti_protocol
            //
            this.cmb_cti_protocol.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmb_cti_protocol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_cti_protocol.FormattingEnabled = true;
            this.cmb_cti_protocol.Location = new Point(8, 377);
            this.cmb_cti_protocol.Name = "cmb_cti_protocol";
            this.cmb_cti_protocol.Size = new Size(536, 21);
            this.cmb_cti_protocol.TabIndex = 36;
            //
            // lbl_cti_tls_serverport
            //
            this.lbl_cti_tls_serverport.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cti_tls_serverport.Location = new Point(8, 236);
            this.lbl_cti_tls_serverport.Margin = new Padding(2, 0, 2, 0);
            this.lbl_cti_tls_serverport.Name = "lbl_cti_tls_serverport";
            this.lbl_cti_tls_serverport.Size = new Size(116, 21);
            this.lbl_cti_tls_serverport.TabIndex = 35;
            this.lbl_cti_tls_serverport.Text = "lbl_TLS  port";
            this.lbl_cti_tls_serverport.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_cti_tls_protocol
            //
            this.lbl_cti_tls_protocol.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cti_tls_protocol.Location = new Point(8, 349);
            this.lbl_cti_tls_protocol.Margin = new Padding(2, 0, 2, 0);
            this.lbl_cti_tls_protocol.Name = "lbl_cti_tls_protocol";
            this.lbl_cti_tls_protocol.Size = new Size(154, 21);
            this.lbl_cti_tls_protocol.TabIndex = 34;
            this.lbl_cti_tls_protocol.Text = "lbl_TLS protocol";
            this.lbl_cti_tls_protocol.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_cti_tlshostname
            //
            this.lbl_cti_tlshostname.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cti_tlshostname.Location = new Point(8, 291);
            this.lbl_cti_tlshostname.Margin = new Padding(2, 0, 2, 0);
            this.lbl_cti_tlshostname.Name = "lbl_cti_tlshostname";
            this.lbl_cti_tlshostname.Size = new Size(153, 21);
            this.lbl_cti_tlshostname.TabIndex = 33;
            this.lbl_cti_tlshostname.Text = "lbl_TLS hostname";
            this.lbl_cti_tlshostname.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txt_cti_tls_hostname
            //
            this.txt_cti_tls_hostname.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_cti_tls_hostname.Location = new Point(8, 319);
            this.txt_cti_tls_hostname.Margin = new Padding(2);
            this.txt_cti_tls_hostname.MaxLength = 100;
            this.txt_cti_tls_hostname.Name = "txt_cti_tls_hostname";
            this.txt_cti_tls_hostname.Size = new Size(538, 20);
            this.txt_cti_tls_hostname.TabIndex = 5;
            //
            // txt_cti_tlsserverport
            //
            this.txt_cti_tlsserverport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_cti_tlsserverport.Location = new Point(8, 264);
            this.txt_cti_tlsserverport.Margin = new Padding(2);
            this.txt_cti_tlsserverport.MaxLength = 6;
            this.txt_cti_tlsserverport.Name = "txt_cti_tlsserverport";
            this.txt_cti_tlsserverport.Size = new Size(538, 20);
            this.txt_cti_tlsserverport.TabIndex = 4;
            //
            // chk_cti_secureconn
            //
            this.chk_cti_secureconn.AutoSize = true;
            this.chk_cti_secureconn.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chk_cti_secureconn.Location = new Point(9, 205);
            this.chk_cti_secureconn.Name = "chk_cti_secureconn";
            this.chk_cti_secureconn.Size = new Size(216, 21);
            this.chk_cti_secureconn.TabIndex = 3;
            this.chk_cti_secureconn.Text = "chk_Secure connection using TLS";
            this.chk_cti_secureconn.UseVisualStyleBackColor = true;
            //
            // txt_subscription_count
            //
            this.txt_subscription_count.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_subscription_count.Location = new Point(8, 176);
            this.txt_subscription_count.Margin = new Padding(2);
            this.txt_subscription_count.MaxLength = 2;
            this.txt_subscription_count.Name = "txt_subscription_count";
            this.txt_subscription_count.Size = new Size(538, 20);
            this.txt_subscription_count.TabIndex = 2;
            this.txt_subscription_count.Text = "10";
            //
            // lbl_subscribe_count
            //
            this.lbl_subscribe_count.AllowDrop = true;
            this.lbl_subscribe_count.Location = new Point(8, 148);
            this.lbl_subscribe_count.Margin = new Padding(2, 0, 2, 0);
            this.lbl_subscribe_count.Name = "lbl_subscribe_count";
            this.lbl_subscribe_count.RightToLeft = RightToLeft.No;
            this.lbl_subscribe_count.Size = new Size(114, 20);
            this.lbl_subscribe_count.TabIndex = 27;
            this.lbl_subscribe_count.Text = "label7";
            this.lbl_subscribe_count.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txt_cti_port
            //
            this.txt_cti_port.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_cti_port.Location = new Point(8, 118);
            this.txt_cti_port.Margin = new Padding(2);
            this.txt_cti_port.MaxLength = 6;
            this.txt_cti_port.Name = "txt_cti_port";
            this.txt_cti_port.Size = new Size(538, 20);
            this.txt_cti_port.TabIndex = 1;
            this.txt_cti_port.Text = "8011";
            //
            // txt_cti_sa
            //
            this.txt_cti_sa.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_cti_sa.Location = new Point(8, 62);
            this.txt_cti_sa.Margin = new Padding(2);
            this.txt_cti_sa.MaxLength = 100;
            this.txt_cti_sa.Name = "txt_cti_sa";
            this.txt_cti_sa.Size = new Size(538, 20);
            this.txt_cti_sa.TabIndex = 0;
            //
            // lbl_cti_port
            //
            this.lbl_cti_port.Location = new Point(8, 90);
            this.lbl_cti_port.Margin = new Padding(2, 0, 2, 0);
            this.lbl_cti_port.Name = "lbl_cti_port";
            this.lbl_cti_port.Size = new Size(114, 20);
            this.lbl_cti_port.TabIndex = 24;
            this.lbl_cti_port.Text = "label3";
            this.lbl_cti_port.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_Cti_sa
            //
            this.lbl_Cti_sa.Location = new Point(8, 34);
            this.lbl_Cti_sa.Margin = new Padding(2, 0, 2, 0);
            this.lbl_Cti_sa.Name = "lbl_Cti_sa";
            this.lbl_Cti_sa.Size = new Size(114, 20);
            this.lbl_Cti_sa.TabIndex = 23;
            this.lbl_Cti_sa.Text = "label2";
            this.lbl_Cti_sa.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_headCti
            //
            this.lbl_headCti.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_headCti.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_headCti.Location = new Point(5, 14);
            this.lbl_headCti.Margin = new Padding(2, 0, 2, 0);
            this.lbl_headCti.Name = "lbl_headCti";
            this.lbl_headCti.Size = new Size(539, 18);
            this.lbl_headCti.TabIndex = 22;
            this.lbl_headCti.Text = "label1";
            //
            // panel2
            //
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.lbl_desc_network);
            this.panel2.Location = new Point(2, 19);
            this.panel2.Margin = new Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(2, 0, 2, 0);
            this.panel2.Size = new Size(563, 60);
            this.panel2.TabIndex = 12;
            //
            // lbl_desc_network
            //
            this.lbl_desc_network.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_desc_network.BackColor = Color.Transparent;
            this.lbl_desc_network.Location = new Point(2, 0);
            this.lbl_desc_network.Margin = new Padding(2, 0, 2, 0);
            this.lbl_desc_network.Name = "lbl_desc_network";
            this.lbl_desc_network.Size = new Size(559, 60);
            this.lbl_desc_network.TabIndex = 0;
            this.lbl_desc_network.Text = "label1";
            //
            // Network
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Margin = new Padding(2);
            this.Name = "Network";
            this.Size = new Size(565, 556);
            this.panel1.ResumeLayout(false);
            this.tabcontrol_network.ResumeLayout(false);
            this.oci_tabpage.ResumeLayout(false);
            this.oci_tabpage.PerformLayout();
            this.cti_tabpage.ResumeLayout(false);
            this.cti_tabpage.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
