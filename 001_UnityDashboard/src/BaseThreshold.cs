/*
 * Serves as a base form for threshold-editing screens and supplies shared lookups and helpers that
 * fill list controls. The constructor builds a color table keyed by enum descriptions. The legend
 * helpers turn an integer position into an Alignment, and an Alignment into localized text.
 * LoadCallCenters rebuilds the call center list from WallBoardApp's dictionary, binds it to a
 * CheckedListBox and checks the items whose Id is in a given list. LoadQueueStatsForChart fills
 * StringEnumList, which ReturnStringEnumItem later searches, so it must run first. Each helper
 * catches its own exceptions and logs them through WallBoardApp.LogException instead of
 * rethrowing.
 */
using Dashboard.View.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System;

namespace UnityDashboard
{
    public class BaseThreshold : FormBase
    {
        #region Properties
        /// <summary>
        /// Reused by every LoadCallCenters call: it is cleared and refilled each time, then wrapped
        /// in the BindingList that feeds the checked list box.
        /// </summary>
        private readonly List<CallCenterData> CallCenterList;
        /// <summary>
        /// Keys are the description strings EnumHelper returns for ColorEnum values, so callers
        /// must look colors up by description, not by enum name. Every color has alpha 255, so all
        /// are fully opaque.
        /// </summary>
        public readonly Dictionary<string, Color> DisplayColorDictionary;
        /// <summary>
        /// Designer container. InitializeComponent never assigns it, so it stays null here and
        /// Dispose skips it unless a derived form sets it.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region ctor
        /// <summary>
        /// Readonly fields can only be assigned in a constructor. If InitializeComponent or an Add
        /// throws, the error is logged, and the list, the dictionary or later colors may be left
        /// unset.
        /// </summary>
        public BaseThreshold()
        {
            try
            {
                InitializeComponent();
                #region Properties
                CallCenterList = new List<CallCenterData>();
                DisplayColorDictionary = new Dictionary<string, Color>();
                // Dictionary.Add throws on a duplicate key, so two ColorEnum values sharing a
                // description would stop the table at that point, and the catch below would log
                // it.
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Red), Color.FromArgb(255, 249, 104, 85));
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Blue), Color.FromArgb(255, 42, 190, 245));
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Orange), Color.FromArgb(255, 247, 165, 106));
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Mustard), Color.FromArgb(255, 255, 186, 85));
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Brown), Color.FromArgb(255, 121, 85, 73));
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Pink), Color.FromArgb(255, 255, 105, 180));
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Purple), Color.FromArgb(255, 145, 128, 221));
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Yellow), Color.FromArgb(255, 252, 207, 6));
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Green), Color.FromArgb(255, 39, 174, 97));
                DisplayColorDictionary.Add(EnumHelper.GetEnumDescription(ColorEnum.Gray), Color.FromArgb(255, 121, 143, 156));
                #endregion
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BaseThreshold", "BaseThreshold()", ex);
            }
        }
        #endregion

        #region Functionalities
        /// <summary>
        /// Maps 0 to 7 onto legend positions. For example, 3 gives TopRight. Any other value, such
        /// as -1, matches no case and returns the NoLegend default.
        /// </summary>
        public Alignment SetLegendPosition(int SelectedLegendPostion)
        {
            Alignment objAlignment = Alignment.NoLegend;
            try
            {
                switch (SelectedLegendPostion)
                {
                    case 0:
                        objAlignment = Alignment.Bottom;
                        break;

                    case 1:
                        objAlignment = Alignment.Left;
                        break;

                    case 2:
                        objAlignment = Alignment.Right;
                        break;

                    case 3:
                        objAlignment = Alignment.TopRight;
                        break;

                    case 4:
                        objAlignment = Alignment.TopLeft;
                        break;

                    case 5:
                        objAlignment = Alignment.BottomRight;
                        break;

                    case 6:
                        objAlignment = Alignment.BottomLeft;
                        break;

                    case 7:
                        objAlignment = Alignment.NoLegend;
                        break;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BaseThreshold", "SetLegendPosition()", ex);
            }
            return objAlignment;
        }

        /// <summary>
        /// Gives the localized label for a legend position. A compound position joins two language
        /// tags with a space; BottomLeft, for example, becomes the Bottom text, a space, then the
        /// Left text. A value with no case, or an exception, returns null.
        /// </summary>
        public string ReturnAlignment(Alignment objAlignment)
        {
            string strAlignment = null;
            try
            {
                switch (objAlignment)
                {
                    case Alignment.Bottom:
                        strAlignment = WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom");
                        break;

                    case Alignment.Right:
                        strAlignment = WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right");
                        break;

                    case Alignment.Left:
                        strAlignment = WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left");
                        break;

                    case Alignment.TopRight:
                        strAlignment = new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString();
                        break;

                    case Alignment.TopLeft:
                        strAlignment = new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString();
                        break;

                    case Alignment.BottomRight:
                        strAlignment = new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString();
                        break;

                    case Alignment.BottomLeft:
                        strAlignment = new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString();
                        break;

                    case Alignment.NoLegend:
                        strAlignment = WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.NoLegend");
                        break;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BaseThreshold", "ReturnAlignment()", ex);
            }
            return strAlignment;
        }

        #region Load Call Centers

        /// <summary>
        /// Call order matters: existing checks are cleared first, then the list is rebuilt and
        /// rebound, and only then are checks reapplied by matching each item's Id against
        /// CheckedQueueList.
        /// </summary>
        public void LoadCallCenters(CheckedListBox ObjCheckedListBox, List<string> CheckedQueueList)
        {
            try
            {
                // Runs while the old data source is still bound, so the previous binding's check
                // marks are cleared before the list behind them changes.
                ResetCallCenterList(ObjCheckedListBox);
                CallCenterList.Clear();
                foreach (CallCenter objCallCenter in WallBoardApp.Instance.BWCallCenterDictionary.Values)
                {
                    // The per-center try means one failing entry is logged and skipped while the
                    // rest are still added.
                    try
                    {
                        // The suffix in parentheses names the center type: contact center, omni
                        // channel, or a generic call center label for any other type.
                        if (objCallCenter.CallcenterType == QueueType.ContactCenter)
                        {
                            // Id holds LoginId, and Name becomes, for example, "Sales (<localized
                            // contact center text>)".
                            CallCenterList.Add(new CallCenterData(objCallCenter.LoginId, new System.Text.StringBuilder(objCallCenter.Name).Append(" (").Append(WallBoardApp.Instance.GetLanguageTagValue("Misc.ContactCenter")).Append(")").ToString()));
                        }
                        else if (objCallCenter.CallcenterType == QueueType.OmniChannel)
                        {
                            CallCenterList.Add(new CallCenterData(objCallCenter.LoginId, new System.Text.StringBuilder(objCallCenter.Name).Append(" (").Append(WallBoardApp.Instance.GetLanguageTagValue("Misc.OmniChannel")).Append(")").ToString()));
                        }
                        else
                        {
                            CallCenterList.Add(new CallCenterData(objCallCenter.LoginId, new System.Text.StringBuilder(objCallCenter.Name).Append(" (").Append(WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.CallCenter")).Append(")").ToString()));

                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("BaseThreshold", "CallCenter Type()foreach loop", ex);
                    }
                }
                var binding = new BindingList<CallCenterData>(CallCenterList);
                BindingSource bindings = new BindingSource(binding, null);
                // Prevents the binding source from adding new rows, so the list only ever holds
                // the centers built above.
                bindings.AllowNew = false;
                ObjCheckedListBox.DataSource = bindings;
                // Both members are Name, so SelectedValue returns the display text, while check
                // restoration below matches on Id instead.
                ObjCheckedListBox.DisplayMember = "Name";
                ObjCheckedListBox.ValueMember = "Name";
                // For each wanted Id, every item is scanned. Ids with no match are ignored, and a
                // repeated Id just checks the same item again.
                foreach (string objCheckedItem in CheckedQueueList)
                {
                    for (int i = 0; i < ObjCheckedListBox.Items.Count; i++)
                    {
                        try
                        {
                            // The cast depends on the data source set above holding only
                            // CallCenterData. A failure is logged for that item and the scan
                            // continues.
                            CallCenterData objItem = (CallCenterData)ObjCheckedListBox.Items[i];
                            if (objItem.Id.Equals(objCheckedItem))
                            {
                                ObjCheckedListBox.SetItemCheckState(i, CheckState.Checked);
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("BaseThreshold", "MarkUserGroup()foreach loop", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BaseThreshold", "LoadCallCenters()", ex);
            }
        }

        /// <summary>
        /// Sets every current item to Unchecked. An item that fails is logged and the loop
        /// continues with the next index.
        /// </summary>
        private void ResetCallCenterList(CheckedListBox chklist_data_source)
        {
            try
            {
                for (int i = 0; i < chklist_data_source.Items.Count; i++)
                {
                    try
                    {
                        chklist_data_source.SetItemCheckState(i, CheckState.Unchecked);
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCManageView", "ResetUserGroupList() foreach Loop", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCManageView", "ResetUserGroupList()", ex);
            }
        }

        #endregion

        #region Load Queues

        /// <summary>
        /// Binds the values of GeneralSummaryDictionary, with the keyValue property as the shown
        /// text and header as the value. The display and value members are set before DataSource
        /// here.
        /// </summary>
        public void LoadQueueStats(ComboBox cmb_stat)
        {
            try
            {

                List<SummaryStatsColumn> slNodes = WallBoardApp.Instance.GeneralSummaryDictionary.Values.ToList();
                cmb_stat.DisplayMember = "keyValue";
                cmb_stat.ValueMember = "header";
                cmb_stat.DataSource = new BindingSource(slNodes, null);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BaseThreshold", "LoadQueueStats", ex);
            }
        }

        /// <summary>
        /// Rebuilds StringEnumList on every call, with one item per StatsEnum value. Its type is
        /// the enum name, and its value is the localized text found by using the enum's description
        /// as a language tag.
        /// </summary>
        public void LoadQueueStatsForChart(ComboBox cmb_stat)
        {
            try
            {
                // A new list is assigned rather than the old one cleared, so earlier bindings keep
                // their own list, and ReturnStringEnumItem sees only the latest one.
                StringEnumList = new List<StringEnumItem>();
                foreach (StatsEnum action in EnumHelper.EnumToList<StatsEnum>())
                {
                    StringEnumItem objQueueStatsItem = new StringEnumItem(action.ToString(), WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription(action)));
                    StringEnumList.Add(objQueueStatsItem);
                }
                cmb_stat.DataSource = new BindingSource(StringEnumList, null);
                cmb_stat.DisplayMember = "value";
                cmb_stat.ValueMember = "type";
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BaseThreshold", "LoadQueueStats", ex);
            }
        }
        #endregion

        #region EnumStringItem

        /// <summary>
        /// Stays null until LoadQueueStatsForChart runs. It is shared with ReturnStringEnumItem,
        /// which reads it.
        /// </summary>
        private List<StringEnumItem> StringEnumList;

        /// <summary>
        /// Does a linear search and returns the first item whose type equals objType, using
        /// case-sensitive string equality. It returns null when nothing matches, or when the list
        /// is still null, in which case the thrown exception is logged first.
        /// </summary>
        public StringEnumItem ReturnStringEnumItem(string objType)
        {
            try
            {
                foreach (StringEnumItem objItem in StringEnumList)
                {
                    if (objItem.type == objType)
                    {
                        return objItem;
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BaseThreshold", "ReturnStringEnumItem", ex);
            }
            return null;
        }
        #endregion
        #endregion

        #region Designer
        /// <summary>
        /// Standard form disposal: the container is released only on an explicit dispose, then the
        /// base form cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the layout with font-based autoscaling at a 325 by 307 client size. SuspendLayout
        /// and ResumeLayout(false) batch the changes without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(325, 307);
            this.Name = "BaseThreshold";
            this.Text = "BaseThreshold";
            this.ResumeLayout(false);
        }
        #endregion
    }

    #region Classes
    /// <summary>
    /// One row of the call center check list. Id carries the center's LoginId for matching, and
    /// Name carries the text shown.
    /// </summary>
    class CallCenterData
    {
        public CallCenterData(string Id, string name)
        {
            this.Id = Id;
            Name = name;
        }

        public string Name { get; set; }
        public string Id { get; set; }

        /// <summary>
        /// Never set in this code, so it keeps the default of false unless a caller assigns it.
        /// </summary>
        public bool CanModify { get; set; }
    }
    #endregion
}
