/*
 * Edits the proxy part of the shared settings object through a settings page. The constructor
 * wires both check boxes to one handler, translates and styles the labels, then copies the saved
 * values into the controls. That handler keeps the server and port boxes disabled while browser
 * settings are used, and the credential boxes disabled while Windows authentication is used.
 * ProxyValidate trims and checks the inputs and records the first refused control in
 * invalidControl, which SetFocus reads. DoOk writes the controls back without checking them, so
 * any checking has to come from ProxyValidate first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Proxy settings page: server, port and credentials that Backend.GetProxy builds the web proxy from.
    /// </summary>
    public partial class Proxy : UCUnityDashboardBase
    {
        /// <summary>
        /// Set by ProxyValidate to the box it refused and read by SetFocus. It is null after a
        /// passing validation, so focus then falls back to the server box.
        /// </summary>
        private Control invalidControl;

        public Proxy()
        {
            try
            {
                InitializeComponent();
                chk_browser.CheckedChanged += chk_CheckedChanged;
                chk_windowsAuth.CheckedChanged += chk_CheckedChanged;
                Setup();
                LoadStatus();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Proxy", "Proxy()", ex);
            }
        }

        private void Setup()
        {
            try
            {
                lbl_desc_proxy.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Proxy.Description");
                lbl_head_connection.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Proxy.ConnectionDetails");
                chk_browser.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Proxy.UseBrowserSettings");
                lbl_server.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.ServerAddress")).Append(":").ToString();
                lbl_port.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Network.ServerPort")).Append(":").ToString();
                lbl_head_authentication.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Proxy.AuthenticationDetails");
                chk_windowsAuth.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Proxy.UseWindowsAuthentication");
                lbl_login.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.LoginID")).Append(":").ToString();
                lbl_password.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.Password")).Append(":").ToString();
                lbl_domain.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Proxy.Domain")).Append(":").ToString();

                // The regular font reaches only direct children of panel1; controls nested in
                // other containers keep their own font.
                Font regularFont = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                foreach (Control control in panel1.Controls)
                {
                    control.Font = regularFont;
                }
                // The headings are made bold after the loop, so the regular font given to panel1's
                // children cannot overwrite them.
                lbl_head_connection.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                lbl_head_authentication.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Proxy", "Setup()", ex);
            }
        }

        /// <summary>
        /// Serves both check boxes and recomputes all five boxes from both check states, ignoring
        /// the sender, so it can also be called directly.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txt_server.Enabled = !chk_browser.Checked;
                txt_port.Enabled = !chk_browser.Checked;
                txt_login.Enabled = !chk_windowsAuth.Checked;
                txt_password.Enabled = !chk_windowsAuth.Checked;
                txt_domain.Enabled = !chk_windowsAuth.Checked;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Proxy", "chk_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Shows the saved proxy settings; the proxy password is held decrypted in memory.
        /// </summary>
        public void LoadStatus()
        {
            try
            {
                Setting settings = WallBoardApp.Instance.ObjSettings;
                if (settings != null)
                {
                    chk_browser.Checked = settings.IsProxyUseBrowserConnectionDetails;
                    txt_server.Text = settings.ProxyServer;
                    txt_port.Text = settings.ProxyPort;
                    chk_windowsAuth.Checked = settings.IsProxyUseWindowsAuthenticationDetails;
                    txt_login.Text = settings.ProxyLoginId;
                    txt_password.Text = settings.ProxyPassword;
                    txt_domain.Text = settings.ProxyDomain;
                }
                // Called directly because setting Checked to the value it already has raises no
                // CheckedChanged, and ObjSettings may be null. This keeps the enabled states
                // matching the check boxes either way.
                chk_CheckedChanged(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Proxy", "LoadStatus()", ex);
            }
        }

        /// <summary>
        /// Refuses a server without a valid port (1-65535), a port without a valid server, and a
        /// login id without a password or the other way round.
        /// </summary>
        public bool ProxyValidate()
        {
            try
            {
                // Cleared first, so a control refused by an earlier call is not focused after a
                // pass.
                invalidControl = null;
                // Trimmed values are written back into the boxes, so DoOk saves them trimmed; the
                // password is compared and kept as typed.
                txt_server.Text = txt_server.Text.Trim();
                txt_port.Text = txt_port.Text.Trim();
                txt_login.Text = txt_login.Text.Trim();
                txt_domain.Text = txt_domain.Text.Trim();
                string message = null;
                int port;

                // Only the first failing rule is reported. With a server entered, the port must be
                // all digits and parse to 1-65535: 8080 passes and 70000 fails. An empty port also
                // fails, because All is true on an empty string but int.TryParse of it is false.
                if (!chk_browser.Checked && txt_server.Text != string.Empty
                    && (!txt_port.Text.All(char.IsDigit) || !int.TryParse(txt_port.Text, out port) || port < 1 || port > 65535))
                {
                    message = "Settings.Connection.Network.VoipServerPort.Invalid";
                    invalidControl = txt_port;
                }
                else if (!chk_browser.Checked && (txt_server.Text != string.Empty || txt_port.Text != string.Empty)
                    && Uri.CheckHostName(txt_server.Text) == UriHostNameType.Unknown)
                {
                    // Reached with an empty server and a non-empty port, or with a server and a
                    // valid port. Uri.CheckHostName returns Unknown for an empty string, so a port
                    // without a server is refused here, as is text that is neither a host name nor
                    // an IP address.
                    message = "Settings.Connection.Network.VoipServer.NotEntered";
                    invalidControl = txt_server;
                }
                else if (!chk_windowsAuth.Checked && (txt_login.Text == string.Empty) != (txt_password.Text == string.Empty))
                {
                    // Login and password must be both empty or both filled, and focus goes to the
                    // empty one. Both checks above and this one are skipped while their check box
                    // is ticked.
                    message = "Prompt.AuthenticationDetailsIncomplete";
                    invalidControl = txt_login.Text == string.Empty ? txt_login : txt_password;
                }

                if (message != null)
                {
                    MessageBox.Show(
                        WallBoardApp.Instance.GetLanguageTagValue(message),
                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and the method falls through to return false with no
                // message shown.
                WallBoardApp.LogException("Proxy", "ProxyValidate()", ex);
            }
            return false;
        }

        public void SetFocus()
        {
            try
            {
                (invalidControl ?? txt_server).Focus();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Proxy", "SetFocus()", ex);
            }
        }

        /// <summary>
        /// Stores the page in the settings; Settings.SaveUserSettings encrypts the proxy password on save.
        /// </summary>
        public void DoOk()
        {
            try
            {
                Setting settings = WallBoardApp.Instance.ObjSettings;
                if (settings != null)
                {
                    // Disabled boxes are saved too, so a server or credentials typed earlier are
                    // kept while the browser or Windows option is checked. Nothing is written when
                    // ObjSettings is null.
                    settings.IsProxyUseBrowserConnectionDetails = chk_browser.Checked;
                    settings.ProxyServer = txt_server.Text;
                    settings.ProxyPort = txt_port.Text;
                    settings.IsProxyUseWindowsAuthenticationDetails = chk_windowsAuth.Checked;
                    settings.ProxyLoginId = txt_login.Text;
                    settings.ProxyPassword = txt_password.Text;
                    settings.ProxyDomain = txt_domain.Text;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Proxy", "DoOk()", ex);
            }
        }
    }
}
