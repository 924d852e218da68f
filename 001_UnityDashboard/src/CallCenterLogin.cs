/*
 * Edits the stored password of one call centre's queue, with options to copy that password to the
 * other queues and to alert when a call-centre login fails. Callers set objCallcenter before
 * LoadPage, which fills the controls from the Cls entries in WallBoardApp.Instance.CcListFromFile,
 * matched by LoginId. Validate trims the password box, so DoOk stores the trimmed text when
 * Validate has run first. DoOk edits that shared list in place and saves it. shownCallcenter
 * records which call centre the controls hold, so LoadPage refills them only for a different one,
 * or after OK or Cancel has reset it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Login page of one call centre (opened from CallcenterList): the queue's password kept in
    /// WallBoardApp.Instance.CcListFromFile (CallCenters.xml) and the alert-on-failed-login option.
    /// </summary>
    public partial class CallCenterLogin : UCUnityDashboardBase
    {
        /// <summary>
        /// The call centre to show; LoadPage and DoOk do nothing while it is null.
        /// </summary>
        public CallCenter objCallcenter;
        /// <summary>
        /// The call centre whose values the controls now hold; DoOk and DoCancel set it to null so
        /// the next LoadPage refills them, even for the same call centre.
        /// </summary>
        private CallCenter shownCallcenter;

        public CallCenterLogin()
        {
            try
            {
                InitializeComponent();
                lbl_desc_login.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.Description.CallCenter");
                // Both labels take the translated phrase followed by a colon.
                lbl_login.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.LoginID")).Append(":").ToString();
                lbl_password.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.Password")).Append(":").ToString();
                chk_applyToAll.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.Queue.ApplyPasswordToAllQueues");
                chk_showAlert.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.AlertWhenCallCenterLoginFails");

                // One regular font is shared by every control directly inside panel1; controls
                // nested deeper keep their own font.
                Font regularFont = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                foreach (Control control in panel1.Controls)
                {
                    control.Font = regularFont;
                }
                // This is set after the loop, so the bold font is not replaced by the regular one
                // if lbl_queue is among panel1's controls.
                lbl_queue.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the page keeps whatever text was set before the
                // exception.
                WallBoardApp.LogException("CallCenterLogin", "CallCenterLogin()", ex);
            }
        }

        private Cls FindLogin(List<Cls> list, string loginId)
        {
            // Returns the first entry whose LoginId equals loginId exactly, or null for a null
            // list or no match; a later duplicate entry is never returned.
            return list == null ? null : list.FirstOrDefault(cls => cls.LoginId == loginId);
        }

        /// <summary>
        /// Shows the selected call centre with its saved password; shown again after a refused OK
        /// (Settings.Ok), the page keeps what was typed.
        /// </summary>
        public void LoadPage()
        {
            try
            {
                // For the call centre already shown, the typed login and password are kept rather
                // than reloaded from the list.
                if (objCallcenter == null || objCallcenter == shownCallcenter)
                {
                    return;
                }
                shownCallcenter = objCallcenter;
                lbl_queue.Text = objCallcenter.Name;
                txt_login.Text = objCallcenter.LoginId;
                Cls saved = FindLogin(WallBoardApp.Instance.CcListFromFile, objCallcenter.LoginId);
                // With no saved entry the box stays empty, which DoOk reads as having no password.
                txt_password.Text = saved != null ? saved.Password : string.Empty;
                // Apply-to-all is never carried over from the previous call centre.
                chk_applyToAll.Checked = false;
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    // Without loaded user settings, the alert box keeps its previous state.
                    chk_showAlert.Checked = WallBoardApp.Instance.ObjSettings.IsCLoginFailAlert;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("CallCenterLogin", "LoadPage()", ex);
            }
        }

        /// <summary>
        /// A password must be given to apply it to the other queues.
        /// </summary>
        public new bool Validate()
        {
            try
            {
                // The trimmed text is written back into the box, so DoOk stores it; a password of
                // only spaces becomes empty.
                txt_password.Text = txt_password.Text.Trim();
                // Only apply-to-all needs a password; an empty one without it is allowed and means
                // deletion in DoOk.
                if (chk_applyToAll.Checked && txt_password.Text == string.Empty)
                {
                    MessageBox.Show(
                        WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.NoDetailsEntered"),
                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("CallCenterLogin", "Validate()", ex);
            }
            // This is reached only after a logged exception, so OK is refused.
            return false;
        }

        public void SetFocus()
        {
            try
            {
                txt_password.Focus();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("CallCenterLogin", "SetFocus()", ex);
            }
        }

        /// <summary>
        /// Stores (or, after confirmation, deletes) the queue's password, applies it to the queues
        /// without one when asked, saves CallCenters.xml and returns to the call centre list.
        /// </summary>
        public void DoOk()
        {
            try
            {
                if (objCallcenter == null)
                {
                    return;
                }
                List<Cls> list = WallBoardApp.Instance.CcListFromFile;
                // With no list loaded yet, a new one is created and stored in the application
                // first, so the entries added below live in the application's list.
                if (list == null)
                {
                    list = new List<Cls>();
                    WallBoardApp.Instance.CcListFromFile = list;
                }
                Cls saved = FindLogin(list, objCallcenter.LoginId);
                string password = txt_password.Text;

                // For an empty password, the entry is removed only when one exists and the user
                // answers Yes; No keeps the old password, and the list is saved either way.
                if (password == string.Empty)
                {
                    if (saved != null && MessageBox.Show(
                        WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.Queue.ConfirmPasswordDelete"),
                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        list.Remove(saved);
                    }
                }
                else
                {
                    if (saved == null)
                    {
                        list.Add(new Cls(objCallcenter.LoginId, password));
                    }
                    else
                    {
                        saved.Password = password;
                    }
                    // Apply-to-all fills only queues with no entry or an empty password, and
                    // existing passwords stay. Example: typing "p" with B saved as "x" and C
                    // unsaved leaves B at "x" and gives C "p"; the current call centre, already
                    // holding "p", is left as is.
                    if (chk_applyToAll.Checked)
                    {
                        foreach (CallCenter callCenter in WallBoardApp.Instance.BWCallCenterDictionary.Values)
                        {
                            Cls other = FindLogin(list, callCenter.LoginId);
                            if (other == null)
                            {
                                list.Add(new Cls(callCenter.LoginId, password));
                            }
                            else if (string.IsNullOrEmpty(other.Password))
                            {
                                other.Password = password;
                            }
                        }
                    }
                }
                // The call centre list is written even when nothing changed, for example after a
                // No to deletion.
                WallBoardApp.Instance.ObjSettingsForm.SaveCallcenterList();

                // User settings are saved only when the alert choice differs from the stored one.
                if (WallBoardApp.Instance.ObjSettings != null && WallBoardApp.Instance.ObjSettings.IsCLoginFailAlert != chk_showAlert.Checked)
                {
                    WallBoardApp.Instance.ObjSettings.IsCLoginFailAlert = chk_showAlert.Checked;
                    WallBoardApp.Instance.ObjSettingsForm.SaveUserSettings();
                }
                // This is cleared before leaving, so the next visit reloads from the list instead
                // of keeping this page's text.
                shownCallcenter = null;
                WallBoardApp.Instance.ObjSettingsForm.showTreeNode(5);
            }
            catch (Exception ex)
            {
                // An exception before showTreeNode is logged and leaves the page open with its
                // text.
                WallBoardApp.LogException("CallCenterLogin", "DoOk()", ex);
            }
        }

        /// <summary>
        /// Drops the edits and returns to the call centre list.
        /// </summary>
        public void DoCancel()
        {
            try
            {
                shownCallcenter = null;
                WallBoardApp.Instance.ObjSettingsForm.showTreeNode(5);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("CallCenterLogin", "DoCancel()", ex);
            }
        }
    }
}
