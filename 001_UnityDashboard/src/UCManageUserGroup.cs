/*
 * Lists the application's user groups sorted by name and lets the user add, edit or delete them.
 * The constructor switches the list box to owner drawing, binds it through PopulateList and
 * applies the language label and application font. Add and edit open a UserGroupForm dialog;
 * delete removes the group from both this control's list and the application-wide list, rebinds,
 * and saves through a fresh UserGroupForm. Each handler catches and logs its own exceptions, so a
 * failure never reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{
    public partial class UCManageUserGroup : UserControl
    {
        /// <summary>
        /// Sorted copy of the application-wide list that backs the list box; deletes must remove a
        /// group from both lists.
        /// </summary>
        List<UserGroup> BWUserGroupList;   
        public UCManageUserGroup()
        {
            InitializeComponent();

            // Set after InitializeComponent, so the list box is owner-drawn instead of using the
            // designer's default drawing.
            this.lstbx_usergroups.DrawMode = DrawMode.OwnerDrawVariable;

            

            // Wired here rather than in the designer code, alongside the owner-draw setting.
            this.lstbx_usergroups.SelectedIndexChanged += new System.EventHandler(this.lstbx_usergroups_SelectedIndexChanged);

            // If anything here throws, the exception is only logged, and the label keeps its
            // designer text "User groups".
            try
            {
                PopulateList();
                this.lbl_usergroups.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.UserGroups");
                this.lbl_usergroups.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75f, System.Drawing.FontStyle.Regular);
                this.lstbx_usergroups.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75f, System.Drawing.FontStyle.Regular);
                // The designer gives columns 0 and 2 fifty percent each; with 100 and 50, column 0
                // now gets two thirds of the percent-sized width, for example 200 of 300 pixels.
                this.UserGrouptableLayoutPanel.ColumnStyles[0].SizeType = SizeType.Percent;
                this.UserGrouptableLayoutPanel.ColumnStyles[0].Width = 100.0f;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageUserGroup),nameof(UCManageUserGroup), ex);
            }
            
        }


        private void lstbx_usergroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Forces an owner-drawn repaint so the selection change becomes visible.
                lstbx_usergroups.Invalidate();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageUserGroup), nameof(lstbx_usergroups_SelectedIndexChanged), ex);
            }
          
        }

        private void btn_addusergroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes this control and a null group, whereas editing passes the selected group.
                UserGroupForm ObjUserGroupForm = new UserGroupForm(this, null);
                ObjUserGroupForm.ShowDialog();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException( nameof(UCManageUserGroup), nameof(btn_addusergroup_Click), ex);
            }
           
        }
                
        /// <summary>
        /// Public, and safe to call repeatedly: each call re-sorts the application list and binds a
        /// new BindingSource, so the list box reflects any change made elsewhere.
        /// </summary>
        public void PopulateList()
        {
            try
            {


                this.BWUserGroupList = WallBoardApp.Instance.BWUserGroupList.OrderBy(i => i.Name).ToList();
                BindingSource bsUserGruopList = new BindingSource(this.BWUserGroupList, null);
                bsUserGruopList.AllowNew = true;
                lstbx_usergroups.DataSource = bsUserGruopList;
                lstbx_usergroups.DisplayMember = "Name";
                lstbx_usergroups.ValueMember = "Name";
                // Edit and delete are enabled only when at least one group exists; zero groups
                // disables both.
                if (WallBoardApp.Instance.BWUserGroupList.Count <= 0)
                {
                    btn_editusergroup.Enabled = false;
                    btn_deleteusergroup.Enabled = false;
                }
                else
                {
                    btn_editusergroup.Enabled = true;
                    btn_deleteusergroup.Enabled = true;
                }
            }
            catch (Exception ex)
            { 
                WallBoardApp.LogException(nameof(UCManageUserGroup), "populateList", ex);
            }           
        }

        private void btn_editusergroup_Click(object sender, EventArgs e)
        {
            try
            {
                ShowUserGroupFrom();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageUserGroup), nameof(btn_editusergroup_Click), ex);
            }


        }
        private void btn_deleteusergroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes every bound item is a UserGroup, which holds because the source
                // is a List<UserGroup>.
                UserGroup ObjUserGp = (UserGroup)lstbx_usergroups.SelectedItem;
                if (ObjUserGp != null)
                {
                    ObjUserGp.UnsubscribeAll();
                    this.BWUserGroupList.Remove(ObjUserGp);
                    // The global removal has to come before PopulateList, which rebuilds this
                    // control's list from the global one and would otherwise bring the group back.
                    WallBoardApp.Instance.BWUserGroupList.Remove(ObjUserGp);                    
                    PopulateList();
                    // The dialog is never shown; it is constructed only to call SaveToFile after
                    // the removal.
                    UserGroupForm ObjUserGroupForm = new UserGroupForm(null, null);
                    ObjUserGroupForm.SaveToFile();
                    // This check counts the rebuilt local list, giving the same result as the
                    // check PopulateList already made.
                    if (this.BWUserGroupList.Count <= 0)
                    {
                        btn_editusergroup.Enabled = false;
                        btn_deleteusergroup.Enabled = false;
                    }
                    else
                    {
                        btn_editusergroup.Enabled = true;
                        btn_deleteusergroup.Enabled = true;
                    }
                }

            }
            catch (Exception ex)
            { 
                WallBoardApp.LogException(nameof(UCManageUserGroup), nameof(btn_deleteusergroup_Click), ex);
            }            
        }

        private void lstbx_usergroups_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ShowUserGroupFrom();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageUserGroup), nameof(lstbx_usergroups_DoubleClick), ex);
            }
        }
        

        /// <summary>
        /// Both the edit button and a double-click come here. An empty list takes priority over a
        /// missing selection, so with no groups the user is told to add one rather than select one.
        /// </summary>
        private void ShowUserGroupFrom()
        {
            try
            {
                UserGroup ObjUserGp = (UserGroup)lstbx_usergroups.SelectedItem;

                string messageBoxText = null;
                if (this.BWUserGroupList.Count <= 0)
                {
                    messageBoxText = WallBoardApp.Instance.GetLanguageTagValue("UserGroup.PleaseAddUsergroup");
                }
                else if (ObjUserGp == null)
                {
                    messageBoxText = WallBoardApp.Instance.GetLanguageTagValue("UserGroup.PleaseSelectUsergroup");
                }
                else
                {
                    // The selected group is passed to the constructor and is also set as EditObj.
                    UserGroupForm ObjAddUserGroupForm = new UserGroupForm(this, ObjUserGp);
                    ObjAddUserGroupForm.EditObj = ObjUserGp;
                    ObjAddUserGroupForm.ShowDialog();
                }
                if (messageBoxText != null)
                {
                  MessageBox.Show(messageBoxText);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageUserGroup), "ShowUserGroup", ex);
            }
        }
    }    
}
