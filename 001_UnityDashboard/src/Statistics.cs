/*
 * Lets the user view and change two statistics flags held on the shared WallBoardApp settings
 * object. The constructor builds the designer controls, replaces their captions with language-tag
 * texts, sets the application font, and then calls LoadData to copy the saved flags into the
 * boxes. DoOk copies the boxes back. Both steps are skipped while ObjSettings is null, and every
 * exception is logged instead of thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Statistics page: whether zero values are ignored for the current handle time and speed of
    /// answer (read by EventListener).
    /// </summary>
    public partial class Statistics : UCUnityDashboardBase
    {
        public Statistics()
        {
            try
            {
                // This must run first, because the label and the boxes are null until
                // InitializeComponent creates them.
                InitializeComponent();
                // The designer texts are overwritten here with texts looked up by language tag.
                lbl_head_statistics.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Statistics");
                chk_ignoreHandleTime.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Statistics.IgnoreHandleTime");
                chk_ignoreSpeedOfAnswer.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Statistics.IgnoreSpeedAnswer");
                // Each control gets its own Font built from WallBoardApp.ApplicationFont at 9.75
                // points. Only the header is bold.
                lbl_head_statistics.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                chk_ignoreHandleTime.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                chk_ignoreSpeedOfAnswer.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                // LoadData runs last so that the saved flags replace the designer's checked state.
                LoadData();
            }
            catch (Exception ex)
            {
                // An exception is logged and the page is still created, possibly with only some
                // captions or fonts set.
                WallBoardApp.LogException("Statistics", "Statistics()", ex);
            }
        }

        /// <summary>
        /// Shows the saved flags; without settings the boxes keep their designer defaults (checked,
        /// as a new Setting has them).
        /// </summary>
        public void LoadData()
        {
            try
            {
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    chk_ignoreHandleTime.Checked = WallBoardApp.Instance.ObjSettings.IsIgnoreCurrentHandleTime;
                    chk_ignoreSpeedOfAnswer.Checked = WallBoardApp.Instance.ObjSettings.IsIgnoreCurrentSpeedofAnswer;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Statistics", "LoadData()", ex);
            }
        }

        public void DoOk()
        {
            try
            {
                // DoOk only changes the in-memory settings object. Nothing in this method saves
                // it.
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    WallBoardApp.Instance.ObjSettings.IsIgnoreCurrentHandleTime = chk_ignoreHandleTime.Checked;
                    WallBoardApp.Instance.ObjSettings.IsIgnoreCurrentSpeedofAnswer = chk_ignoreSpeedOfAnswer.Checked;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Statistics", "DoOk()", ex);
            }
        }
    }
}
