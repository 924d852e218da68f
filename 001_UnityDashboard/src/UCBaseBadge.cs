/*
 * Turns one selected contact-centre statistic into a single badge value and colour on a WinForms
 * dashboard control. CallCenterStatsValue reads the stat name and checked queues from objBadge and
 * looks up each queue's CallCenter in the application-wide dictionary. It then sums per-queue
 * counters, keeps a maximum, or calls an aggregate helper once, and passes the result as text,
 * with its data type, to the overridable SetBadgeThresholds. Subclasses draw through
 * SetBadgeThresholds and ColorBadgeCircle, and use SetImageColour and SetLabel for shared
 * colouring and label resets. Each step logs its own exceptions instead of throwing them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGauges.Win.Base;

namespace UnityDashboard
{
    /// <summary>
    /// Base badge control whose two virtual hooks do nothing here, so a derived badge must override
    /// SetBadgeThresholds and ColorBadgeCircle to show anything. Shared state is objBadge, which is
    /// read for the stat and queues, and OldBackColor, which is written by SetImageColour.
    /// </summary>
    public class UCBaseBadge : UCVisualComponent
    {
        /// <summary>
        /// Badge settings read by CallCenterStatsValue: valueStat picks the statistic and
        /// CheckedQueueList picks the queues. The field is public and replaceable, and a null
        /// valueStat turns a refresh into a no-op.
        /// </summary>
        public Badge objBadge;
        /// <summary>
        /// Created empty in the constructor; nothing in this class adds items to it or attaches it
        /// to a control.
        /// </summary>
        public ContextMenu ViewContextMenu;
        /// <summary>
        /// Holds the last applied threshold colour name, the dictionary key rather than a Color. It
        /// starts null, so the first SetImageColour call with a non-null name always repaints.
        /// </summary>
        protected String OldBackColor;

        /// <summary>
        /// InitializeComponent runs first to set up the designer container and font scaling, then a
        /// fresh context menu and an empty Badge are created for callers to fill in.
        /// </summary>
        public UCBaseBadge()
        {
            InitializeComponent();
            ViewContextMenu = new ContextMenu();
            objBadge = new Badge();
        }

        /// <summary>
        /// Recomputes the badge value from live queue data and forwards it to SetBadgeThresholds.
        /// Queues missing from BWCallCenterDictionary are skipped silently. If none match or the
        /// stat name is unknown, "0" is sent with type OTHERS. Nothing is sent when valueStat is
        /// null.
        /// </summary>
        public void CallCenterStatsValue()
        {
            // Set default    

            int intValue = 0;
            // Used only by the percentage cases, which take one aggregated value instead of a
            // per-queue sum.
            Double DoubleValue = 0;
            // Stays OTHERS unless a case below matches. The final call uses it to choose between
            // the integer text and the percentage text.
            StatsColumn.DataType StatType = StatsColumn.DataType.OTHERS;

            // Any exception from a lookup, a helper or the override is logged in the catch below.
            // In that case SetBadgeThresholds is not called, so the badge keeps whatever it showed
            // last.
            try
            {
                // Check if Stats is not null  
                if (objBadge.valueStat != null)
                {
                    // Each checked queue is visited in list order. For count stats that order does
                    // not matter, but for helper-based stats only the first queue found in the
                    // dictionary triggers the helper call.
                    foreach (string queue in objBadge.CheckedQueueList)
                    {
                        // check if Callcenter Dict has the CallCenter  
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queue))
                        {
                            // The queue name is the dictionary key. ContainsKey is checked just
                            // above, so this indexer does not hit a missing key.
                            CallCenter cc = WallBoardApp.Instance.BWCallCenterDictionary[queue];

                            // Every matched case sets StatType, so the type reflects the last
                            // queue processed. Because each case sets the same type for the same
                            // stat, the value is stable.
                            switch (objBadge.valueStat)
                            {
                                // Count stats add each queue's counter to the running total. For
                                // example, with queues A and B holding 12 and 5 inbound calls the
                                // badge shows "17".
                                case "InboundCalls":
                                    intValue = intValue + cc.InboundTotalCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueTotalMissedCalls":
                                    intValue = intValue + cc.InboundMissedCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "AnsweredCalls":
                                    intValue = intValue + cc.InboundAnsweredCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "BouncedCalls":
                                    intValue = intValue + cc.InboundBouncedCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "OutboundCalls":
                                    intValue = intValue + cc.OutboundTotalCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueAbandonedCalls":
                                    intValue = intValue + cc.InboundAbandonedCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueSupervisorTransferred":
                                    intValue = intValue + cc.InboundTransferredCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "TotalCalls":
                                    intValue = intValue + cc.InboundandOutboundTotalCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallsInQueue":
                                    intValue = intValue + cc.InboundQueuedCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueOverflowedCalls":
                                    intValue = intValue + cc.InboundOverflowedCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueOverflowedCallsQueueSize":
                                    intValue = intValue + cc.InboundOverflowedCallsSize;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueOverflowedCallsWaitTime":
                                    intValue = intValue + cc.InboundOverflowedCallsTime;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueStrandedCalls":
                                    intValue = intValue + cc.InboundStrandedCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueEscapedCalls":
                                    intValue = intValue + cc.InboundEscapedCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                // Service-level answered counts use the per-queue service-level
                                // settings and are summed across queues like the plain counters,
                                // one level per case from 1 to 5.
                                case "queueCallsAnsweredSL1":
                                    intValue = intValue + cc.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervel;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallsAnsweredSL2":
                                    intValue = intValue + cc.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervel;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallsAnsweredSL3":
                                    intValue = intValue + cc.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervel;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallsAnsweredSL4":
                                    intValue = intValue + cc.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervel;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallsAnsweredSL5":
                                    intValue = intValue + cc.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervel;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueLongestWaitTime":
                                    // Longest wait is a maximum, not a sum: a queue only replaces
                                    // intValue when its wait is longer. The seconds are truncated
                                    // by the int cast, so waits of 40.2 s and 90.7 s give "90".
                                    if (intValue < cc.InboundLongestWaitTime.TotalSeconds)
                                        intValue = (int)cc.InboundLongestWaitTime.TotalSeconds;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueAgentsAvailable":
                                    // Agent counts are assigned rather than added, because the
                                    // helper receives the whole checked list. The break after the
                                    // switch stops the loop, so the helper runs once per refresh.
                                    intValue = GetAgentCount("queueAgentsAvailable", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueAgentsAwaitingCall":
                                    intValue = GetAgentCount("queueAgentsAwaitingCall", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueLiveCalls":
                                    intValue = intValue + cc.ActiveACDInboundCalls;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueWebChatQueued":
                                    intValue = intValue + cc.WebChatsQueued;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueWebchatReceived":
                                    intValue = intValue + cc.WebChatsReceived;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueWebchatAnswered":
                                    intValue = intValue + cc.WebChatsAnswered;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueWebChatLiveNow":
                                    intValue = intValue + cc.WebChatsLiveNow;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueWebchatMissed":
                                    intValue = intValue + cc.WebChatsMissed;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueWebchatUnstaffed":
                                    intValue = intValue + cc.WebChatsUnstaffed;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallbackQueued":
                                    intValue = intValue + cc.CallbacksQueued;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallbackReceived":
                                    intValue = intValue + cc.CallbacksReceived;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallbackAnswered":
                                    // The callback, email, tweet and SMS "answered" stats also add
                                    // the items closed by a supervisor. For example, 8 answered
                                    // plus 2 closed gives 10 for that queue. The separate
                                    // ClosedBySupervisor stats report the closed count alone.
                                    intValue = intValue + cc.CallbacksAnswered + cc.CallbackClosedBySupervisor;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallbackUnAnswered":
                                    intValue = intValue + cc.CallbackUnAnswered;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallbackClosedBySupervisor":
                                    intValue = intValue + cc.CallbackClosedBySupervisor;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueCallbackLiveNow":
                                    intValue = intValue + cc.CallbacksLiveNow;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueEmailAnswered":
                                    intValue = intValue + cc.EmailsAnswered + cc.EmailClosedBySupervisor;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueEmailUnAnswered":
                                    intValue = intValue + cc.EmailUnanswered;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueEmailLiveNow":
                                    intValue = intValue + cc.EmailsLiveNow;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueEmailQueued":
                                    intValue = intValue + cc.EmailsQueued;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueEmailRouting":
                                    intValue = intValue + cc.EmailRouting;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueEmailReceived":
                                    intValue = intValue + cc.EmailsReceived;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueEmailClosedBySupervisor":
                                    intValue = intValue + cc.EmailClosedBySupervisor;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueTweetAnswered":
                                    intValue = intValue + cc.TweetsAnswered + cc.TweetClosedBySupervisor;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueTweetUnAnswered":
                                    intValue = intValue + cc.TwitterUnanswered;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueTweetLiveNow":
                                    intValue = intValue + cc.TweetsLiveNow;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueTweetQueued":
                                    intValue = intValue + cc.TweetsQueued;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueTweetRouting":
                                    intValue = intValue + cc.TwitterRouting;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueTweetReceived":
                                    intValue = intValue + cc.TweetsReceived;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueTweetClosedBySupervisor":
                                    intValue = intValue + cc.TweetClosedBySupervisor;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueSMSAnswered":
                                    intValue = intValue + cc.SMSAnswered + cc.SMSClosedBySupervisor;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueSMSUnAnswered":
                                    intValue = intValue + cc.SMSUnAnswered;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueSMSLiveNow":
                                    intValue = intValue + cc.SMSLiveNow;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueSMSQueued":
                                    intValue = intValue + cc.SMSQueued;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueSMSRouting":
                                    intValue = intValue + cc.SMSRouting;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueSMSReceived":
                                    intValue = intValue + cc.SMSReceived;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueSMSClosedBySupervisor":
                                    intValue = intValue + cc.SMSClosedBySupervisor;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueTotalConversationsQueued":
                                    intValue = intValue + cc.TotalConversationsQueued;
                                    StatType = StatsColumn.DataType.INTEGER;
                                    break;

                                case "queueServiceLevel1":
                                    // Percentage and service-level stats are computed by a helper
                                    // over the whole checked list, not per queue. StatType becomes
                                    // PERCENTAGE, which both ends the loop and routes DoubleValue
                                    // to the final call.
                                    DoubleValue = GetPercentageValue("queueServiceLevel1", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueServiceLevel2":
                                    DoubleValue = GetPercentageValue("queueServiceLevel2", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueServiceLevel3":
                                    DoubleValue = GetPercentageValue("queueServiceLevel3", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueServiceLevel4":
                                    DoubleValue = GetPercentageValue("queueServiceLevel4", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueServiceLevel5":
                                    DoubleValue = GetPercentageValue("queueServiceLevel5", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueAvgServiceLevel1":
                                    DoubleValue = GetPercentageValue("queueAvgServiceLevel1", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueAvgServiceLevel2":
                                    DoubleValue = GetPercentageValue("queueAvgServiceLevel2", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueAvgServiceLevel3":
                                    DoubleValue = GetPercentageValue("queueAvgServiceLevel3", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueAvgServiceLevel4":
                                    DoubleValue = GetPercentageValue("queueAvgServiceLevel4", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueAvgServiceLevel5":
                                    DoubleValue = GetPercentageValue("queueAvgServiceLevel5", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueInboundCallsPercentage":
                                    DoubleValue = GetPercentageValue("queueInboundCallsPercentage", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueOutboundCallsPercentage":
                                    DoubleValue = GetPercentageValue("queueOutboundCallsPercentage", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueTotalMissedCallsPercentage":
                                    DoubleValue = GetPercentageValue("queueTotalMissedCallsPercentage", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "AnsweredCallsPercentage":
                                    DoubleValue = GetPercentageValue("AnsweredCallsPercentage", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "BouncedCallsPercentage":
                                    DoubleValue = GetPercentageValue("BouncedCallsPercentage", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueSupervisorTransferredPercentage":
                                    DoubleValue = GetPercentageValue("queueSupervisorTransferredPercentage", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueEscapedCallsPercentage":
                                    DoubleValue = GetPercentageValue("queueEscapedCallsPercentage", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueOverflowedCallsPercentage":
                                    DoubleValue = GetPercentageValue("queueOverflowedCallsPercentage", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                case "queueAbandonedCallsPercentage":
                                    DoubleValue = GetPercentageValue("queueAbandonedCallsPercentage", objBadge.CheckedQueueList);
                                    StatType = StatsColumn.DataType.PERCENTAGE;
                                    break;

                                // An unrecognised stat name leaves the totals at 0 and StatType at
                                // OTHERS, and the loop continues harmlessly over the remaining
                                // queues.
                                default:
                                    break;
                            }
                            // Stops after the first matched queue for stats whose helper already
                            // covers every checked queue. Without this break the helper would run
                            // again for each further queue with the same result.
                            if (StatType == StatsColumn.DataType.PERCENTAGE || objBadge.valueStat == "queueAgentsAvailable" || objBadge.valueStat == "queueAgentsAwaitingCall")
                                break;
                        }
                    }
                    // Percentage results are sent as DoubleValue.ToString(), which uses the
                    // current culture's number format; all other types send the integer total.
                    if (StatType == StatsColumn.DataType.PERCENTAGE)
                        SetBadgeThresholds(DoubleValue.ToString(), StatType);
                    else
                        SetBadgeThresholds(intValue.ToString(), StatType);
                }
            }
            catch (Exception Ex)
            {
                // The logged method name differs from this method's name, so search the logs for
                // "CallCentreValueStats" when tracing failures here.
                WallBoardApp.LogException("UCBaseBadge", "CallCentreValueStats", Ex);
            }
        }

        /// <summary>
        /// Hook through which a derived badge applies the value text and picks a threshold; the
        /// base version ignores both arguments. StatValue is always produced by int or double
        /// ToString in CallCenterStatsValue.
        /// </summary>
        public virtual void SetBadgeThresholds(String StatValue, StatsColumn.DataType StatType)
        {
        }


        /// <summary>
        /// Applies a threshold's named colour to both the badge circle and the label. A cached name
        /// avoids repainting when the colour is unchanged between refreshes.
        /// </summary>
        protected void SetImageColour(Threshold ItemThreshold, UCDashboardLabel ucDashboardLabel1)
        {
            try
            {
                // Compares colour names, not Color values. Two different names that map to the
                // same colour still cause a repaint.
                if (OldBackColor != ItemThreshold.Colour)
                {
                    // Names missing from VisualColorDictionary fall back to ARGB (255, 211, 211,
                    // 211), the same value as Color.LightGray that SetLabel uses for the default
                    // label.
                    Color BackColor = (UCUnityDashboardBase.VisualColorDictionary.ContainsKey(ItemThreshold.Colour) == true) ? UCUnityDashboardBase.VisualColorDictionary[ItemThreshold.Colour] : Color.FromArgb(255, 211, 211, 211);
                    // Goes through the virtual hook, so the circle only changes if a derived class
                    // overrides ColorBadgeCircle.
                    ColorBadgeCircle(BackColor);
                    ucDashboardLabel1.SetLabelColor(BackColor);
                    // The cache is updated only after both paint calls succeed. If either throws,
                    // OldBackColor keeps the previous name and the next call tries the repaint
                    // again.
                    OldBackColor = ItemThreshold.Colour;
                }
            }
            catch (Exception Ex)
            {
                // Errors are logged and swallowed, so a bad threshold leaves the previous colours
                // on screen rather than breaking the refresh.
                WallBoardApp.LogException("UCBaseBadge", "SetImageColour", Ex);
            }
        }

        /// <summary>
        /// Hook for drawing the badge circle in the given colour; the base version draws nothing.
        /// </summary>
        public virtual void ColorBadgeCircle(System.Drawing.Color color)
        {
        }

        /// <summary>
        /// Resets a badge to its caption plus a zero value, "0 %" for percentage stats and "0"
        /// otherwise, then makes the control visible. The zero text stays until a later value
        /// update replaces it.
        /// </summary>
        public void SetLabel(string BadgeStat, StatsColumn.DataType StatType, UCDashboardLabel ucDashboardLabel1, LabelComponent labelComponent1)
        {
            try
            {
                // A null caption means no statistic label was chosen, so the localized default
                // caption is shown in light gray.
                if (BadgeStat == null)  // check if Badge LabelBadge is set to Default Label "Queue Statstics"
                {
                    ucDashboardLabel1.SetLabel(WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.TileComponent.QueueStatistic"));
                    ucDashboardLabel1.SetLabelColor(Color.LightGray);
                }
                else
                {
                    // A supplied caption leaves the label colour unchanged, so a colour set
                    // earlier by SetImageColour stays in place.
                    ucDashboardLabel1.SetLabel(BadgeStat);
                }
                // Set default value for Label  
                if (StatType.Equals(StatsColumn.DataType.PERCENTAGE))
                    labelComponent1.Text = "0 %";
                else
                    labelComponent1.Text = "0";
                // Visibility is set only after the label and value text are in place, so the badge
                // does not appear with stale text. If an exception interrupts the steps above,
                // this line is skipped and the control keeps its current visibility.
                this.Visible = true;
            }
            catch (Exception Ex)
            {
                // The logged method name differs from this method's name, which matters when
                // searching the logs.
                WallBoardApp.LogException("UCBaseBadge", "SetLabelThresholds", Ex);
            }
        }

        /// <summary>
        /// Turns off WS_CLIPCHILDREN for the BaseBadge   
        /// </summary>
        protected override CreateParams CreateParams
        {
            // The window style is read when the control's handle is created, so this change only
            // affects handles created after the property is read, not an existing window.
            get
            {
                CreateParams cp = base.CreateParams;

                // Clears that one bit in the base style and leaves every other style flag as it
                // was. As a result, the parent's own painting is no longer clipped around the
                // areas covered by child controls.
                cp.Style &= (~0x02000000); // turn off WS_CLIPCHILDREN

                return cp;
            }
        }

        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose; no components
        /// are added to it here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard dispose pattern: the managed container is released only on an explicit dispose,
        /// not during finalization, before the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a dispose that runs before InitializeComponent has created the
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, even when there is no container, so the base control can release its
            // window handle and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from the constructor before the other fields are created. It sets font-based auto
        /// scaling, so child layout scales with the control's font.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
