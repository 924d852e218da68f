/*
 * Edits one display template in a dialog. The UCDTMain control holds the template being edited; OK
 * validates and saves it, while Cancel or closing the window reverts the edits. The constructor
 * stores the managing control and the template passed in before InitializeComponent, because the
 * designer code builds UCDTMain from that template. OK checks the name, its uniqueness, the
 * included columns, the linked view maps and then the thresholds, stopping at the first failure
 * with a message. Once every check passes it stores the name, adds a new template to the shared
 * WallBoardApp list, saves, refreshes the managing control and closes. shouldSave is the only
 * state shared between OK and FormClosing: it stays false unless OK got through, so any other
 * close calls RevertAll.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dashboard.View.Forms;

namespace UnityDashboard
{
    public partial class DisplayTemplateForm : FormBase
    {
        /// <summary>
        /// Reads and writes go straight to UCDTMain's ObjDisplayTemplate, so the form keeps no copy
        /// of its own; the OK handler's checks and the save all act on that one object.
        /// </summary>
        public DisplayTemplate displayTemplate { get { return ucdtMain1.ObjDisplayTemplate; } set { ucdtMain1.ObjDisplayTemplate = value; } }
        /// <summary>
        /// Set to true only by the OK handler, just before it closes the form; FormClosing reads it
        /// to decide whether to call RevertAll.
        /// </summary>
        bool shouldSave = false;

        /// <summary>
        /// The managing control; OK calls its BindDisplayTemplate after saving so its listing
        /// reflects the change.
        /// </summary>
        readonly UCManageDisplayTemplate uCManageDisplayTemplate;
        /// <summary>
        /// The template handed in at construction. UCDTMain is built from it, and in edit mode its
        /// Id lets the name check skip the template's own entry.
        /// </summary>
        readonly DisplayTemplate displayTemplate1;

        /// <summary>
        /// Fields are assigned before InitializeComponent because the designer code passes
        /// displayTemplate1 to the UCDTMain constructor; calling it first would hand that
        /// constructor an unassigned field. Any exception is only logged, so the form is still
        /// created, possibly with some controls not yet set up.
        /// </summary>
        public DisplayTemplateForm(UCManageDisplayTemplate uCManageDisplayTemplate, DisplayTemplate displayTemplate1)
        {
            try
            {
                this.uCManageDisplayTemplate = uCManageDisplayTemplate;
                this.displayTemplate1 = displayTemplate1;
                InitializeComponent();
                this.Icon = Dashboard.Properties.Resources.Unity_Mobile_Logo;
                // Replaces the designer's 800x700 minimum with 990x745 and opens the form at
                // exactly that size.
                this.MinimumSize = new System.Drawing.Size(990, 745);
                this.Size = new System.Drawing.Size(990, 745);

                // Overwrites the designer's fixed English captions with the texts looked up by
                // language tag.
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate");
                btn_ok.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                btn_cancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                btn_ok.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                btn_cancel.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                // Buttons grow from 75x25 to 90x30; the bottom panel flows right to left, so OK,
                // added first, sits rightmost.
                btn_ok.Size = new Size(90, 30);
                btn_cancel.Size = new Size(90, 30);
                btn_ok.TextAlign = ContentAlignment.MiddleCenter;
                btn_cancel.TextAlign = ContentAlignment.MiddleCenter;
                this.CenterAlignmentOfForm(); //Method to Center Align the form       
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DisplayTemplateForm", "DisplayTemplateForm", ex);
            }
        }

        /// <summary>
        /// Each check shows a message and returns on failure, leaving the form open with the edits
        /// in place; the shared list is changed and saved only after every check passes. Any
        /// exception is logged and the form stays open.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed text is written back into the box, so a name of only spaces becomes
                // empty and is rejected just below, and the stored name never keeps outer spaces.
                this.ucdtMain1.DisplayTemplateTextbox.Text = this.ucdtMain1.DisplayTemplateTextbox.Text.Trim();
                if ((this.ucdtMain1.DisplayTemplateTextbox.Text == string.Empty) && (ucdtMain1.DisplayTemplateTextbox.Text.Length < 1))
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("UserGroup.Users.SaveValidationMessage"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ucdtMain1.DisplayTemplateTextbox.Focus();
                }
                else
                {
                    // In add mode no existing template may share the name; string == is exact and
                    // case-sensitive, so "Sales" and "sales" count as different.
                    if (this.displayTemplate.IsAdd)
                    {
                        foreach (DisplayTemplate dTemplate in WallBoardApp.Instance.DisplayTemplateList)
                        {
                            try
                            {
                                if (dTemplate.Name == this.ucdtMain1.DisplayTemplateTextbox.Text)
                                {
                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AlreadyExsist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.ucdtMain1.DisplayTemplateTextbox.Focus();
                                    return;
                                }
                            }
                            catch (Exception exception)
                            {
                                // An entry that throws is logged and skipped, and the scan goes on
                                // with the next template.
                                WallBoardApp.LogException("DisplayTemplateForm", "btn_ok_Click__first_loop", exception);
                            }
                        }
                    }
                    else
                    {
                        foreach (DisplayTemplate dspTemplate in WallBoardApp.Instance.DisplayTemplateList)
                        {
                            try
                            {
                                // When editing, a name match is a clash only for a different Id,
                                // so a template may keep its own unchanged name.
                                if ((dspTemplate.Name == this.ucdtMain1.DisplayTemplateTextbox.Text) && (dspTemplate.Id != displayTemplate1.Id))
                                {
                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AlreadyExsist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.ucdtMain1.DisplayTemplateTextbox.Focus();
                                    return;
                                }
                            }
                            catch (Exception exception)
                            {
                                WallBoardApp.LogException("DisplayTemplateForm", "btn_ok_Click__first_loop", exception);
                            }
                        }
                    }

                    // Reads the two included-column list boxes, not the template's lists; with
                    // both empty the save is refused.
                    if (ucdtMain1.ucdtSummaryStatistics.IncludedColumnListbox.Items.Count == 0 && ucdtMain1.ucdtAgentUserStatistics.IncludedColumnListbox.Items.Count == 0)
                    {
                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.Prompt.AtleastOneItemInIncludedList"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // A template used by a view map with at least one checked user group may
                    // include no summary column and none of the agent columns listed below. If
                    // either is present, the warning shows and nothing is saved. Example: a
                    // template whose only column is a user column not in the list passes; adding
                    // any summary column makes it fail.
                    if (WallBoardApp.Instance.ViewMapList.Count > 0)
                    {
                        foreach (ViewMap viewMap in WallBoardApp.Instance.ViewMapList)
                        {
                            // Compares against the Id of the object UCDTMain is editing.
                            if (viewMap.DisplayTemplateID == this.displayTemplate.Id)
                            {
                                if (viewMap.CheckedUserGroupList.Count > 0)
                                {
                                    if (((displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentAcdState"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentAcdStateStartDateTime"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentAcdStateDuration"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "BouncedCalls"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "BouncedCallsPercentage"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentAcdHookState"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentInboundAcdAverageCallDuration"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentOutboundAcdCalls"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentTotalAcdCalls"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentTotalAcdCallDuration"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentTotalAcdAverageCallDuration"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentJoinedState"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentWebchatAnswered"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentWebchatAverageAnswer"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentCallbackAnswered"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentCallbackAverageAnswer"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentEmailAnswered"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentEmailAverageAnswer"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentTweetsAnswered"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentTwitterAverageAnswer"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentSMSAnswered"))
                                    || (displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(UserStatsColumn => UserStatsColumn.Column == "agentSMSAverageAnswer")))
                                        || (displayTemplate.DisplaySummaryStats.IncludedColumnsList.Count > 0))
                                    {
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.Validation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;

                                    }
                                }
                            }
                        }
                    }

                    bool breaked = false;
                    if (displayTemplate.DisplaySummaryStats.IncludedColumnsList.Count > 0)
                    {
                        foreach (SummaryStatsColumn summaryStatsColumn in displayTemplate.DisplaySummaryStats.IncludedColumnsList)
                        {
                            try
                            {
                                // i tracks the threshold's position within this column and is
                                // passed to deleteUnwantedColumn. It counts up for every threshold
                                // visited, including ones that are kept. The loop runs over a copy,
                                // as an empty threshold is removed from the list inside it.
                                int i = 0;
                                foreach (Threshold summaryThreshold in new List<Threshold>(summaryStatsColumn.Thresholds))
                                {
                                    try
                                    {
                                        // A threshold with every value set is left alone;
                                        // otherwise its column is selected in the list box first,
                                        // so the user can see which one the outcome concerns.
                                        if (!summaryThreshold.IsAllValuesPresent())
                                        {
                                            this.ucdtMain1.ucdtSummaryStatistics.IncludedColumnListbox.ClearSelected();
                                            this.ucdtMain1.ucdtSummaryStatistics.IncludedColumnListbox.SelectedItem = summaryStatsColumn;

                                            // A threshold with no values at all is treated as
                                            // unused. It is dropped through deleteUnwantedColumn
                                            // and from the column's Thresholds list; a partly
                                            // filled one stops the save.
                                            if (summaryThreshold.IsAllValuesNotPresent())
                                            {
                                                this.ucdtMain1.ucdtSummaryStatistics.deleteUnwantedColumn(i);
                                                summaryStatsColumn.Thresholds.Remove(summaryThreshold);

                                            }
                                            else
                                            {
                                                // "Queue Statistics-" is fixed text; only the column
                                                // header and the error text are looked up by
                                                // language tag.
                                                MessageBox.Show("Queue Statistics-" +
                                                    WallBoardApp.Instance.GetLanguageTagValue(summaryStatsColumn.Header) + ": " + WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.IncorrectThreshold"),
                                                    WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                breaked = true;
                                                return;
                                            }
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        // A failing threshold is logged and skipped; i still
                                        // advances below, keeping positions aligned with the list.
                                        WallBoardApp.LogException("DisplayTemplateForm", "btn_ok_Click__second_loop_innerloop", exception);
                                    }
                                    i++;
                                }
                                if (breaked)
                                {
                                    break;
                                }
                            }
                            catch (Exception exception)
                            {
                                WallBoardApp.LogException("DisplayTemplateForm", "btn_ok_Click__second_loop", exception);
                            }
                        }
                        if (breaked)
                        {
                            breaked = false;
                            return;
                        }
                    }

                    // Agent/user thresholds get the same checks. Here the loop reads by index and
                    // this code removes nothing from Thresholds, so i equals j on every pass.
                    if (displayTemplate.DisplayUserStats.IncludedColumnsList.Count > 0)
                    {
                        foreach (UserStatsColumn userStatsColumn in displayTemplate.DisplayUserStats.IncludedColumnsList)
                        {
                            try
                            {
                                int i = 0;
                                for (int j = 0; j < userStatsColumn.Thresholds.Count; j++)
                                {
                                    Threshold userThreshold = userStatsColumn.Thresholds[j];
                                    try
                                    {
                                        if (!userThreshold.IsAllValuesPresent())
                                        {
                                            this.ucdtMain1.ucdtAgentUserStatistics.IncludedColumnListbox.ClearSelected();
                                            this.ucdtMain1.ucdtAgentUserStatistics.IncludedColumnListbox.SelectedItem = userStatsColumn;

                                            if (userThreshold.IsAllValuesNotPresent())
                                            {
                                                // Unlike the summary loop, this code itself leaves
                                                // the blank threshold in userStatsColumn.Thresholds
                                                // and only calls deleteUnwantedColumn.
                                                this.ucdtMain1.ucdtAgentUserStatistics.deleteUnwantedColumn(i);
                                            }
                                            else
                                            {
                                                MessageBox.Show("Agent/User Statistics-" +
                                                    WallBoardApp.Instance.GetLanguageTagValue(userStatsColumn.Header) + ": " + WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.IncorrectThreshold"),
                                                    WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                // Returns at the first partly filled threshold, so
                                                // later columns are not checked and nothing is
                                                // saved.
                                                return;
                                            }
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        WallBoardApp.LogException("DisplayTemplateForm", "btn_ok_Click_third_loop_innerloop", exception);
                                    }
                                    i++;
                                }
                            }
                            catch (Exception exception)
                            {
                                WallBoardApp.LogException("DisplayTemplateForm", "btn_ok_Click_third_loop", exception);
                            }
                        }
                    }

                    // Finds the last template in the shared list whose name is blank. index 0 also
                    // stands for "none found", so only a blank entry at position 1 or later is
                    // removed. Example: names A, "", B, "" give index 3, and only that last entry
                    // goes.
                    int count = WallBoardApp.Instance.DisplayTemplateList.Count;
                    int index = 0;
                    for (int i = 0; i < count; i++)
                    {
                        try
                        {
                            // A null Name throws here; the catch logs it and the scan continues.
                            if (WallBoardApp.Instance.DisplayTemplateList[i].Name.Equals(""))
                            {
                                index = i;
                            }
                        }
                        catch (Exception exception)
                        {
                            WallBoardApp.LogException("DisplayTemplateForm", "btn_ok_Click_fourth_loop", exception);
                        }
                    }
                    if (index != 0)
                    {
                        WallBoardApp.Instance.DisplayTemplateList.Remove(WallBoardApp.Instance.DisplayTemplateList[index]);
                    }



                    // The name reaches the template only now, after every check has passed.
                    displayTemplate.Name = this.ucdtMain1.DisplayTemplateTextbox.Text;
                    // Only a new template is appended; in edit mode the list is not touched here.
                    if (displayTemplate.IsAdd)
                    {
                        WallBoardApp.Instance.DisplayTemplateList.Add(displayTemplate);
                    }

                    // Saves the shared list after any blank entry was removed and any new template
                    // added.
                    WallBoardApp.Instance.SaveDisplayTemplates();

                    // Inside this loop, displayTemplate is the loop variable, not the form's
                    // property. Each template in the list gets empty headers filled from the
                    // StatisticsEnum description of its column key. This runs after the save call.
                    foreach (DisplayTemplate displayTemplate in WallBoardApp.Instance.DisplayTemplateList)
                    {
                        foreach (UserStatsColumn userStatsColumn in displayTemplate.DisplayUserStats.IncludedColumnsList)
                        {
                            if (userStatsColumn.Header.Length == 0)
                            {
                                // Enum.Parse throws if Column is not a StatisticsEnum member name;
                                // the outer catch then logs it, and the bind and close below are
                                // skipped, leaving the form open.
                                userStatsColumn.Header = EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), userStatsColumn.Column));
                            }
                        }
                        foreach (SummaryStatsColumn sumaryStatsColumn in displayTemplate.DisplaySummaryStats.IncludedColumnsList)
                        {
                            if (sumaryStatsColumn.Header.Length == 0)
                            {
                                sumaryStatsColumn.Header = EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), sumaryStatsColumn.Column));
                            }
                        }
                    }

                    // Refreshes the managing control's listing before the dialog goes away.
                    uCManageDisplayTemplate.BindDisplayTemplate();
                    // FindForm on a Form returns the form itself, so this closes and disposes this
                    // dialog.
                    Form frmSBox = this.FindForm();
                    // Must be set before Close: Close raises FormClosing, which would otherwise
                    // call RevertAll on the template just saved.
                    this.shouldSave = true;
                    frmSBox.Close();
                    frmSBox.Dispose();
                    uCManageDisplayTemplate.BindDisplayTemplate();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DisplayTemplateForm", "btn_ok_Click", ex);
            }
        }

        /// <summary>
        /// Calls RevertAll on UCDTMain, then closes. The finally block closes and disposes on both
        /// paths, so the dialog goes away even if RevertAll throws. Because shouldSave is false,
        /// Close also raises FormClosing, which calls RevertAll again.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.ucdtMain1.RevertAll();
                Form frmSBox = this.FindForm();
                frmSBox.Close();
                frmSBox.Dispose();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DisplayTemplateForm", "btn_cancel_Click", ex);
            }
            finally
            {
                Form frmSBox = this.FindForm();
                frmSBox.Close();
                frmSBox.Dispose();
            }
        }

        /// <summary>
        /// Runs on every close, including the window's own close button. Unless OK set shouldSave,
        /// RevertAll is called on UCDTMain, so a close that bypasses OK never leaves edits applied.
        /// </summary>
        private void DisplayTemplateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!this.shouldSave)
                {
                    this.ucdtMain1.RevertAll();
                    this.shouldSave = false;
                }
            }
            catch (Exception ex)
            {
                // An exception from RevertAll is only logged; the close itself goes ahead, since
                // e.Cancel is never set.
                WallBoardApp.LogException("DisplayTemplateForm", "DisplayTemplateForm_FormClosing", ex);
            }
        }
    }
}
