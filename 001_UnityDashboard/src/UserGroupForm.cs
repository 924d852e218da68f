/*
 * Edits one user group through two list boxes, available users on the left and included users on
 * the right. The constructor sorts every non-queue user of BWUserdictionary into availableUsers or
 * includedUsers, depending on whether the group's IncludedUserList holds the user's login id. The
 * add and remove buttons, and double-clicks on the lists, move the selected users between those
 * two lists and then rebind both boxes. OK checks the name and the membership, creates the group
 * if EditObj is null, overwrites its name and members, saves all groups, subscribes users not yet
 * subscribed to call events and refreshes the owner's list. The two List fields hold the real
 * state; the list boxes only ever show sorted copies of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dashboard.View.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Adds or edits a user group: its name and the users it includes, chosen from the users of
    /// the directory (BWUserdictionary). OK saves all groups to UserGroups.xml.
    /// </summary>
    public partial class UserGroupForm : FormBase
    {
        /// <summary>
        /// The group being edited; null when a new group is added.
        /// </summary>
        public UserGroup EditObj { get; set; }

        /// <summary>
        /// The manage control whose list is refreshed after a successful OK.
        /// </summary>
        readonly UCManageUserGroup owner;
        /// <summary>
        /// Between them, availableUsers and includedUsers hold each non-queue user once.
        /// MoveSelected keeps this by removing a user from one list for every user it adds to the
        /// other.
        /// </summary>
        readonly List<BWUser> availableUsers = new List<BWUser>();
        readonly List<BWUser> includedUsers = new List<BWUser>();

        public UserGroupForm(UCManageUserGroup owner, UserGroup userGroup)
        {
            this.owner = owner;
            this.EditObj = userGroup;
            InitializeComponent();
            // The delete path of UCManageUserGroup builds a form only to call SaveToFile, so
            // nothing below is needed there; a failure is only logged.
            if (owner == null)
            {
                return;
            }
            try
            {
                this.Icon = Dashboard.Properties.Resources.Unity_Mobile_Logo;
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.UserGroup");
                lbl_name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                lbl_available.Text = WallBoardApp.Instance.GetLanguageTagValue("UserGroup.AvailableUsers");
                lbl_included.Text = WallBoardApp.Instance.GetLanguageTagValue("UserGroup.IncludedUsers");
                btn_ok.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                btn_cancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                foreach (Control control in new Control[] { lbl_name, txt_name, lst_available, lst_included, btn_ok, btn_cancel })
                {
                    control.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                }
                lbl_available.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                lbl_included.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                lst_available.DrawMode = DrawMode.OwnerDrawVariable;
                lst_included.DrawMode = DrawMode.OwnerDrawVariable;

                // A new group starts with an empty id list, so every user starts out available.
                // Contains compares login ids exactly, so an id that differs only in case is not
                // matched.
                List<string> includedIds = userGroup != null ? userGroup.IncludedUserList : new List<string>();
                txt_name.Text = userGroup != null ? userGroup.Name : string.Empty;
                // Queues are held in the same dictionary and are not offered as users.
                foreach (BWUser user in WallBoardApp.Instance.BWUserdictionary.Values.Where(user => !user.IsCallcenter).OrderBy(user => user.Name))
                {
                    (includedIds.Contains(user.LoginID) ? includedUsers : availableUsers).Add(user);
                }
                BindLists();
                this.CenterAlignmentOfForm();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UserGroupForm", "UserGroupForm", ex);
            }
        }

        /// <summary>
        /// Clearing DataSource to null first makes the box drop its old binding. Each rebind is a
        /// fresh copy sorted by Name, so moving Zoe and then Adam still shows Adam above Zoe.
        /// ClearSelected removes the selection that binding gives the first item, so the next add
        /// or remove click moves nothing the user did not pick.
        /// </summary>
        private void BindLists()
        {
            lst_available.DataSource = null;
            lst_available.DataSource = availableUsers.OrderBy(user => user.Name).ToList();
            lst_available.DisplayMember = "Name";
            lst_included.DataSource = null;
            lst_included.DataSource = includedUsers.OrderBy(user => user.Name).ToList();
            lst_included.DisplayMember = "Name";
            lst_available.ClearSelected();
            lst_included.ClearSelected();
        }

        /// <summary>
        /// The selected items are the same BWUser references that the source list holds, because
        /// the data source is a ToList copy of that list. Remove therefore finds them. With nothing
        /// selected, nothing moves.
        /// </summary>
        private static void MoveSelected(ListBox from, List<BWUser> source, List<BWUser> target)
        {
            foreach (BWUser user in from.SelectedItems.Cast<BWUser>().ToList())
            {
                source.Remove(user);
                target.Add(user);
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            MoveSelected(lst_available, availableUsers, includedUsers);
            BindLists();
        }

        private void btn_remove_Click(object sender, EventArgs e)
        {
            MoveSelected(lst_included, includedUsers, availableUsers);
            BindLists();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed name is written back, so a name made only of spaces counts as empty.
                txt_name.Text = txt_name.Text.Trim();
                string message = null;
                // The checks run in order, and only the first one that fails is shown.
                if (txt_name.Text.Length == 0)
                {
                    message = "UserGroup.Users.SaveValidationMessage";
                }
                else if (WallBoardApp.Instance.BWUserGroupList.Exists(group => group != EditObj && group.Name == txt_name.Text))
                {
                    // The name match is exact and case-sensitive. EditObj is excluded so that an
                    // edited group can keep its own name.
                    message = "UserGroup.AlreadyExsist";
                }
                else if (includedUsers.Count == 0)
                {
                    message = "ManageUsers.Prompt.MonitoredListMinimum";
                }
                if (message != null)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue(message), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txt_name.Focus();
                    return;
                }
                // A new group gets the id "UG_@" plus a UUID. It is added to the shared list
                // before saving so that SaveToFile writes it too.
                if (EditObj == null)
                {
                    EditObj = new UserGroup();
                    EditObj.UsergroupID = "UG_@" + WallBoardApp.Instance.GenerateUUID();
                    WallBoardApp.Instance.BWUserGroupList.Add(EditObj);
                }
                EditObj.Name = txt_name.Text;
                // The membership is replaced as a whole, in the order users were moved rather than
                // in the sorted display order.
                EditObj.IncludedUserList = includedUsers.Select(user => user.LoginID).ToList();
                // SaveToFile logs a failure and returns, so the steps below still run after a
                // failed save.
                SaveToFile();
                // Users new to monitoring get their call events from now on.
                if (WallBoardApp.Instance.App != null)
                {
                    // Each subscribed user is flagged so that a later save does not subscribe it
                    // again. When App is null the flags stay false, so a later save can still
                    // subscribe those users.
                    foreach (BWUser user in includedUsers.Where(user => !user.IsSubscribedAdvancedCall))
                    {
                        WallBoardApp.Instance.App.SubscribeAdvanceCallUser(user.LoginID);
                        user.IsSubscribedAdvancedCall = true;
                    }
                }
                owner.PopulateList();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UserGroupForm", "btn_ok_Click", ex);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writes WallBoardApp.Instance.BWUserGroupList to UserGroups.xml.
        /// </summary>
        public void SaveToFile()
        {
            try
            {
                WallBoardApp.Instance.SaveUsergroup();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UserGroupForm", "SaveToFile", ex);
            }
        }
    }
}
