/*
 * Lists the call centers held in the application's call-center dictionary and stores whether an
 * alert is shown when a call-center login fails. The constructor sets the localized texts, then
 * loads the alert setting and the list. Double-clicking a call center hands that entry to the
 * settings form and switches the form to another page. The alert check box writes its value to the
 * settings through DoOk as soon as it changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{
    public partial class CallcenterList : UCUnityDashboardBase
    {
        public CallcenterList()
        {
            try
            {
                InitializeComponent();
                SetUp();
                LoadStatus();

            }
            catch (Exception e)
            {
                WallBoardApp.LogException("callcenterList", "callcenterList()", e);
            }
           
        }

        private void SetUp()
        {
            try
            {
             
                lbl_desc_ccList.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.Description.CallCenter"); 
                chk_showAlert.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.AlertWhenCallCenterLoginFails"); 
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("callcenterList", "setUp()", e);
            }
        }

        /// <summary>
        /// Does nothing when the settings object is null, leaving the list empty.
        /// </summary>
        public void LoadStatus()
        {
            try
            {
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    // The designer wires CheckedChanged to DoOk, so when this value differs from
                    // the box's unticked starting state, the assignment writes the same value
                    // straight back to the settings.
                    chk_showAlert.Checked = WallBoardApp.Instance.ObjSettings.IsCLoginFailAlert;
                    List<CallCenter> lst = new List<CallCenter>();
                    // The dictionary values are copied into a new list, so later changes to the
                    // dictionary do not appear in the list box until LoadStatus runs again.
                    lst = WallBoardApp.Instance.BWCallCenterDictionary.Values.ToList<CallCenter>();
                    BindingList<CallCenter> bindingList = new BindingList<CallCenter>(lst);
                    BindingSource source = new BindingSource(bindingList, null);
                    source.AllowNew = true;
                    listBoxcc.DataSource = source;
                    // Items are shown, and keyed, by their Name property.
                    listBoxcc.DisplayMember = "Name";
                    listBoxcc.ValueMember = "Name";
                }
            }
            catch (Exception e)
            {

                WallBoardApp.LogException("callcenterList", "loadStatus()", e);
            }
        }
        public void DoOk()
        {
            try
            {
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    WallBoardApp.Instance.ObjSettings.IsCLoginFailAlert = chk_showAlert.Checked;
                }
            }
            catch (Exception e)
            {

                WallBoardApp.LogException("callcenterList", "doOk()", e);
            }
        }

        /// <summary>
        /// Passes the currently selected item, which may be null, to the settings form before
        /// switching it to page 6.
        /// </summary>
        private void listBoxcc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                WallBoardApp.Instance.ObjSettingsForm.isCallcenterLoginPage = true;
                WallBoardApp.Instance.ObjSettingsForm.obj = (CallCenter)listBoxcc.SelectedItem;

                WallBoardApp.Instance.ObjSettingsForm.showTreeNode(6);
            }
            catch (Exception e1)
            {

                WallBoardApp.LogException("callcenterList", "listBoxcc_MouseDoubleClick", e1);
            }
        }

        private void chk_showAlert_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DoOk();
            }
            catch (Exception ex)
            {

                WallBoardApp.LogException("callcenterList", "chk_showAlert_CheckedChanged", ex);
            }
        }


    }
}
