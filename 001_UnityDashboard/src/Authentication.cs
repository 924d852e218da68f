/*
 * Implements the authentication settings page as a user control. It loads the saved login ID,
 * password and two remember choices from the application's settings object, lets the user edit
 * them, and writes them back. The constructor builds the controls, fills in localized texts and
 * fonts, then loads the saved state. Validate trims the input and makes sure the login carries a
 * domain, rewriting the text boxes in place; DoOk stores the box values and flags the settings
 * form for a restart when the credentials change. The remember-password box can only be ticked
 * while remember-login is ticked, and both the change handler and LoadStatus keep that rule.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace UnityDashboard
{
    public partial class Authentication : UCUnityDashboardBase
    {
        /// <summary>
        /// Set to true by DoOk when remember-login is unticked; no shown code sets it back to
        /// false.
        /// </summary>
        public bool IsUserName;
        /// <summary>
        /// Set to true by DoOk when either remember box is unticked; like IsUserName, it is never
        /// reset here.
        /// </summary>
        public bool IsPassword;

        public Authentication()
        {
            try
            {
                InitializeComponent();
                // The handler is attached before LoadStatus runs, so LoadStatus changing the
                // remember-login box also runs it.
                chk_username.CheckedChanged += chk_username_CheckedChanged;
                // Texts and fonts are set before the saved state is loaded; an exception in any
                // step is logged and leaves the control partly set up.
                Setup();
                LoadStatus();
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("Authentication", "Authentication()", e);
            }
        }

        /// <summary>
        /// Keeps the rule that the password can only be remembered together with the login ID.
        /// Unticking remember-login also unticks and disables remember-password; ticking it again
        /// only re-enables that box and leaves it unticked.
        /// </summary>
        private void chk_username_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chk_username.Checked)
                {
                    chk_password.Enabled = true;
                }
                else
                {
                    chk_password.Checked = false;
                    chk_password.Enabled = false;
                }
            }
            catch (Exception e1)
            {
                WallBoardApp.LogException("Authentication", "chk_username_CheckedChanged", e1);
            }
        }

        private void Setup()
        {
            try
            {
                lbl_desc_authentication.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Authentication.Heading");
                // A colon is appended to the localized label text, so a tag value of Password is
                // shown as Password:.
                lbl_username.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.LoginID")).Append(":").ToString();
                lbl_password.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.Password")).Append(":").ToString(); ;
                chk_username.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.RememberLoginID");
                chk_password.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.RememberPassword");

                ChangeFont();
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("Authentication", "setup()", e);
            }
        }

        /// <summary>
        /// Fills the fields from the saved settings only when a login ID is stored. With none
        /// stored, both remember boxes are ticked as defaults and the text boxes keep whatever they
        /// already hold.
        /// </summary>
        public void LoadStatus()
        {
            try
            {
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    if (WallBoardApp.Instance.ObjSettings.LoginID != null && WallBoardApp.Instance.ObjSettings.LoginID != string.Empty)
                    {
                        txt_username.Text = WallBoardApp.Instance.ObjSettings.LoginID;
                        // The saved password is loaded along with the login ID whatever the
                        // remember-password value is.
                        txt_password.Text = WallBoardApp.Instance.ObjSettings.Password;
                        chk_username.Checked = WallBoardApp.Instance.ObjSettings.IsRememberLoginID;
                        chk_password.Checked = WallBoardApp.Instance.ObjSettings.IsRememberPassword;
                        // CheckedChanged fires only on a change. Both boxes start ticked from the
                        // designer, so a saved true value raises no event, and the enabled state
                        // is therefore set here directly.
                        if (chk_username.Checked)
                        {
                            chk_password.Enabled = true;
                        }
                        else
                        {
                            chk_password.Enabled = false;
                        }
                    }
                    else
                    {
                        chk_username.Checked = true;
                        chk_password.Checked = true;
                    }
                }
                else
                {
                    WallBoardApp.LogInfo("WallBoardApp.Instance.ObjSettings is null");
                }
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("Authentication", "loadStatus()", e);
            }
        }

        /// <summary>
        /// Stores the entered credentials and the remember choices in the settings object and sets
        /// isRestartRequired on the settings form. Nothing happens when the settings object is
        /// null.
        /// </summary>
        public void DoOk()
        {
            try
            {
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    // A login ID and a password were both saved before. A restart is flagged only
                    // when either entered text differs from the saved value, for example the same
                    // ID with a new password.
                    if (WallBoardApp.Instance.ObjSettings.LoginID != string.Empty && WallBoardApp.Instance.ObjSettings.LoginID != null
                        && WallBoardApp.Instance.ObjSettings.Password != string.Empty && WallBoardApp.Instance.ObjSettings.Password != null)
                    {
                        if ((txt_username.Text != WallBoardApp.Instance.ObjSettings.LoginID
                            || txt_password.Text != WallBoardApp.Instance.ObjSettings.Password))
                        {
                            WallBoardApp.Instance.ObjSettingsForm.isRestartRequired = true;
                        }
                    }
                    else
                    {
                        // Reached when the saved login ID or password is missing. Between this
                        // test and the next one, every such case flags a restart: a null or
                        // non-empty login ID passes this test, and an empty login ID passes the
                        // next.
                        if (WallBoardApp.Instance.ObjSettings.LoginID != string.Empty || (WallBoardApp.Instance.ObjSettings.LoginID != null 
                            && WallBoardApp.Instance.ObjSettings.Password == string.Empty) || WallBoardApp.Instance.ObjSettings.Password == null)
                        { 
                            WallBoardApp.Instance.ObjSettingsForm.isRestartRequired = true;
                        }
                        if (WallBoardApp.Instance.ObjSettings != null)
                        {
                            if (WallBoardApp.Instance.ObjSettings.LoginID == string.Empty || (WallBoardApp.Instance.ObjSettings.LoginID == null 
                                && WallBoardApp.Instance.ObjSettings.Password == string.Empty) || WallBoardApp.Instance.ObjSettings.Password == null)
                            {
                                try
                                {
                                    WallBoardApp.Instance.ObjSettingsForm.isRestartRequired = true;
                                }
                                catch (Exception e1)
                                {
                                    WallBoardApp.LogException("Authentication", "doOk()", e1);
                                }
                            }
                        }
                    }
                    // Both branches copy the text boxes into LoginID and Password, so the entered
                    // values are stored whether or not they are remembered. Unticking
                    // remember-login only raises the two flags.
                    if (!chk_username.Checked)
                    {
                        IsUserName = true;
                        IsPassword = true;
                        WallBoardApp.Instance.ObjSettings.LoginID = txt_username.Text;
                        WallBoardApp.Instance.ObjSettings.Password = txt_password.Text;
                    }
                    else
                    {
                        WallBoardApp.Instance.ObjSettings.LoginID = txt_username.Text;
                        WallBoardApp.Instance.ObjSettings.Password = txt_password.Text;
                    }
                    // An unticked remember-password sets IsPassword even when remember-login is
                    // ticked.
                    if (!chk_password.Checked)
                    {
                        IsPassword = true;
                    }
                    else
                    {
                        if (chk_username.Checked)
                        {
                            WallBoardApp.Instance.ObjSettings.Password = txt_password.Text;
                        }
                    }
                    // The remember choices are saved last, after the credential values.
                    WallBoardApp.Instance.ObjSettings.IsRememberLoginID = chk_username.Checked;
                    WallBoardApp.Instance.ObjSettings.IsRememberPassword = chk_password.Checked;
                }
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("Authentication", "doOk()", e);
            }
        }

        /// <summary>
        /// Applies the application font at 9.75 points to every label, check box and text field,
        /// creating a new Font object for each control.
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                lbl_desc_authentication.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lbl_username.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lbl_password.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                chk_username.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                chk_password.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                txt_username.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                txt_password.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("Network", "changeFont()", e);
            }
        }

        /// <summary>
        /// Returns true only when both fields are non-empty after trimming and the login carries a
        /// domain. The text boxes are rewritten in place, so the trimmed and completed values stay
        /// in them for DoOk to store.
        /// </summary>
        public bool Validate()
        {
            try
            {
                txt_username.Text = txt_username.Text.Trim();
                txt_password.Text = txt_password.Text.Trim();
                // An empty field shows a notice and returns before the domain check is made.
                if (txt_username.Text == string.Empty || txt_password.Text == string.Empty)
                {
                        MessageBox.Show(
                        WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.NoDetailsEntered"),
                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
                // When a default domain is configured, a login without @ gets that domain
                // appended, so agent with domain corp becomes agent@corp. A login that already
                // contains @ is left as typed.
                if (WallBoardApp.Instance.ObjInstallationSettings != null && WallBoardApp.Instance.ObjInstallationSettings.DefaultDomain != string.Empty
                    && WallBoardApp.Instance.ObjInstallationSettings.DefaultDomain != null)
                {
                    if (!txt_username.Text.Contains("@"))
                    {
                        txt_username.Text = new StringBuilder().Append(txt_username.Text).Append("@").Append(WallBoardApp.Instance.ObjInstallationSettings.DefaultDomain).ToString();
                    }
                }
                else
                {
                    // Without a default domain, a login that lacks @ is rejected with a warning.
                    if (!txt_username.Text.Contains("@"))
                    {
                            MessageBox.Show(
                            WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.MustIncludeDomain"),
                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation); 
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {

                WallBoardApp.LogException("Authentication", "validate()", e);
            }
            // Reached only after an exception, which has been logged; the input is then treated as
            // invalid.
            return false;
        }
        /// <summary>
        /// Sets focus to the user name text box
        /// </summary>
        public void SetFocus()
        {
            txt_username.Focus();
        }
    }
}
