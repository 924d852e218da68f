/*
 * Builds the donut control for a Doughnut model. It subscribes the control's CallCenterStatsValue
 * handler to exactly one CallCenter event per selected queue, chosen by ValueStat from five keys.
 * Queues are looked up by name in WallBoardApp.Instance.BWCallCenterDictionary, and unknown names
 * are skipped. After wiring each found queue, the control is refreshed once.
 * UnRegisterVisualComponent removes the same event for the same queues, so ValueStat and
 * CheckedQueueList must be unchanged since registration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class Doughnut : MultiValueComponent
    {
        /// <summary>
        /// Public field read by both switches. Keys are matched exactly and case-sensitively, so a
        /// key outside the five cases leaves the donut unsubscribed, though the control is still
        /// refreshed once per found queue.
        /// </summary>
        public String ValueStat;

        public Doughnut()
            : base()
        {
        }

        /// <summary>
        /// GetValueStatList
        /// </summary>
        /// <returns></returns>
        public String GetValueStatList()
        {
            throw new System.Exception("Not implemented");
        }

        /// <summary>
        /// override ReturnVisualComponent
        /// </summary>
        /// <param name="objVisualComponent"></param>
        /// <returns></returns>
        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            // The cast sits outside the try, so an argument that is not a Doughnut throws to the
            // caller instead of being logged.
            UCDonut objUCDonut = new UCDonut((Doughnut)objVisualComponent);
            try
            {
                objUCDonut.Visible = true;
                // With listening disabled, the control is returned visible, with no subscriptions
                // and no initial refresh.
                if (this.IsEnableListner)
                {
                    // Rebuilds CheckedQueueList here. UnRegisterVisualComponent reuses it without
                    // rebuilding.
                    this.SetCheckedQueueList();
                    foreach (String Queue in CheckedQueueList)
                    {
                        try
                        {
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(Queue))
                            {
                                CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[Queue];
                                // Each key maps to one event; queueTotalMissedCalls, for instance,
                                // listens to InboundMissedCallsValueChanged. With two found
                                // queues, the same handler is attached to two CallCenter objects,
                                // so a change in either refreshes the donut.
                                switch (this.ValueStat)
                                {
                                    case "TotalCalls":
                                        objCallCenter.TotalCallsValueChanged += objUCDonut.CallCenterStatsValue;
                                        break;
                                    case "InboundCalls":
                                        objCallCenter.InboundTotalCallsValueChanged += objUCDonut.CallCenterStatsValue;
                                        break;
                                    case "queueTotalMissedCalls":
                                        objCallCenter.InboundMissedCallsValueChanged += objUCDonut.CallCenterStatsValue;
                                        break;
                                    case "queueConversationLiveNow":
                                        objCallCenter.QueueLiveNowConversationsValueChanged += objUCDonut.CallCenterStatsValue;
                                        break;
                                    case "queueTotalConversationOutcome":
                                        objCallCenter.QueueConversationOutcomeValueChanged += objUCDonut.CallCenterStatsValue;
                                        break;
                                }
                                // Runs once for every found queue, not once overall: three found
                                // queues give three refreshes here. A throw from it is caught per
                                // queue and logged, and later queues are still wired.
                                objUCDonut.CallCenterStatsValue();
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("Doughnut", "ReturnVisualComponent-foreach", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Doughnut", "ReturnVisualComponent", ex);
            }
            return objUCDonut;
        }

        /// <summary>
        /// override UnRegisterVisualComponent
        /// </summary>
        /// <param name="objVisualComponent"></param>
        public override void UnRegisterVisualComponent(UCVisualComponent objVisualComponent)
        {
            // Cast outside the try, so passing another control type throws to the caller.
            UCDonut objUCDonut = (UCDonut)objVisualComponent;
            try
            {
                // Removing a handler that was never added has no effect, so a queue that was
                // missing at registration but is present now changes nothing.
                foreach (String Queue in CheckedQueueList)
                {
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(Queue))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[Queue];
                            switch (this.ValueStat)
                            {

                                case "TotalCalls":
                                    objCallCenter.TotalCallsValueChanged -= objUCDonut.CallCenterStatsValue;
                                    break;
                                case "InboundCalls":
                                    objCallCenter.InboundTotalCallsValueChanged -= objUCDonut.CallCenterStatsValue;
                                    break;
                                case "queueTotalMissedCalls":
                                    objCallCenter.InboundMissedCallsValueChanged -= objUCDonut.CallCenterStatsValue;
                                    break;
                                case "queueConversationLiveNow":
                                    objCallCenter.QueueLiveNowConversationsValueChanged -= objUCDonut.CallCenterStatsValue;
                                    break;
                                case "queueTotalConversationOutcome":
                                    objCallCenter.QueueConversationOutcomeValueChanged -= objUCDonut.CallCenterStatsValue;
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("Doughnut", "UnRegisterVisualComponent-foreach", ex);
                    }

                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Doughnut", "UnRegisterVisualComponent", ex);
            }
        }
    }
}
