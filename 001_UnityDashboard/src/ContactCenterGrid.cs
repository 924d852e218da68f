/*
 * Turns a ContactCenterGrid model into its UCContactCenterGrid control. It connects the control's
 * SetValues handler to the CallCenter objects of the selected queues, found by name in the shared
 * WallBoardApp.Instance.BWCallCenterDictionary. ValueStat decides which set of CallCenter events
 * is wired: seven for queueMediaStreams, five for queueTopPerformingMediaStream and two for
 * queueTopPerformingAgent. UnRegisterVisualComponent detaches the same sets, so it must run with
 * the same ValueStat and CheckedQueueList that were in place at registration; otherwise handlers
 * stay attached and keep refreshing the old control. Failures are logged through
 * WallBoardApp.LogException rather than thrown.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class ContactCenterGrid : HybridValueComponent
    {
        /// <summary>
        /// Stat key read by both switch statements below. This property, not the inherited
        /// valueStat, selects the events. A key that matches no case wires nothing, but the control
        /// still gets its initial SetValues call for each queue that is found.
        /// </summary>
        public String ValueStat { get; set; }

        public String CCGridType { get; set; }

        public ContactCenterGrid()
            : base()
        {
        }

        /// <summary>
        /// Return Contact Center Grid Control
        /// </summary>
        /// <param name="objVisualComponent"></param>
        /// <returns></returns>
        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            // Passes a height of 0 to the control. The next call, which takes the new control,
            // goes to the private overload that wires the listeners. The same control is returned
            // whether or not the wiring succeeded.
            UCContactCenterGrid objContactCenterGrid = new UCContactCenterGrid((ContactCenterGrid)objVisualComponent, 0);
            ReturnVisualComponent(objContactCenterGrid);
            return objContactCenterGrid;
        }
        /// <summary>
        /// Same as the overload above, but forwards the caller's height to the control constructor.
        /// </summary>
        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent,int height)
        {
            UCContactCenterGrid objContactCenterGrid = new UCContactCenterGrid((ContactCenterGrid)objVisualComponent,height);
            ReturnVisualComponent(objContactCenterGrid);
            return objContactCenterGrid;
        }
        /// <summary>
        /// ReturnVisualComponent
        /// </summary>
        /// <param name="objCSGrid"></param>
        private void ReturnVisualComponent(UCContactCenterGrid objCSGrid)
        {
            // The outer catch covers SetCheckedQueueList and the enumeration itself. A failure
            // there is logged, and the public overload still returns the control, visible but
            // possibly without listeners.
            try
            {
                objCSGrid.Visible = true;
                // When listening is disabled, the control is shown with no subscriptions and no
                // initial SetValues call.
                if (this.IsEnableListner)
                {
                    // Refreshes CheckedQueueList before iterating. UnRegisterVisualComponent does
                    // not refresh it, so it reuses the list this call left.
                    this.SetCheckedQueueList();
                    foreach (String Queue in CheckedQueueList)
                    {
                        // Per-queue try/catch: an error on one queue is logged and the loop moves
                        // on to the next queue.
                        try
                        {
                            // Queue names missing from the dictionary are skipped silently, with
                            // no subscription and no SetValues call.
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(Queue))
                            {
                                CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[Queue];
                                switch (this.ValueStat)
                                {
                                    // The same handler goes on every event, so a change to any of
                                    // these seven counters refreshes the whole grid. Each += adds
                                    // one more invocation, so registering the same control twice
                                    // makes SetValues run twice per event until both are removed.
                                    case "queueMediaStreams":
                                        objCallCenter.WebchatRoutingChanged += objCSGrid.SetValues;
                                        objCallCenter.QueueConversationUnAnsweredValueChanged += objCSGrid.SetValues;
                                        objCallCenter.QueueConversationAnsweredValueChanged += objCSGrid.SetValues;
                                        objCallCenter.QueueConversationMissedValueChanged += objCSGrid.SetValues;
                                        objCallCenter.WebChatsUnstaffedValueChanged+= objCSGrid.SetValues;
                                        objCallCenter.QueueConversationRoutingValueChanged += objCSGrid.SetValues;
                                        objCallCenter.QueueConversationClosedBySupervisorValueChanged += objCSGrid.SetValues;
                                        break;
                                    case "queueTopPerformingMediaStream":
                                        objCallCenter.QueueConversationAnsweredValueChanged += objCSGrid.SetValues;
                                        objCallCenter.QueueConversationUnAnsweredValueChanged += objCSGrid.SetValues;
                                        objCallCenter.QueueConversationMissedValueChanged += objCSGrid.SetValues;
                                        objCallCenter.QueueConversationUnStaffedValueChanged += objCSGrid.SetValues;
                                        objCallCenter.NumberOfAgentsJoinedChanged += objCSGrid.SetValues;
                                        break;

                                    case "queueTopPerformingAgent":
                                        objCallCenter.QueueConversationAnsweredValueChanged += objCSGrid.SetValues;
                                        objCallCenter.NumberOfAgentsJoinedChanged += objCSGrid.SetValues;
                                        break;
                                }
                                // Pulls current values once per found queue, so the grid is filled
                                // before any event fires. With three found queues, SetValues runs
                                // three times here.
                                objCSGrid.SetValues();
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCContactCenterGrid", "ReturnVisualComponent-foreach", ex);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "ReturnVisualComponent", ex);
            }
        }

        /// <summary>
        /// UnRegisterVisualComponent
        /// </summary>
        /// <param name="objVisualComponent"></param>
        public override void UnRegisterVisualComponent(UCVisualComponent objVisualComponent)
        {
            // This cast sits before the try, so passing a different control type throws to the
            // caller instead of being logged.
            UCContactCenterGrid objUCContactCenterGrid = (UCContactCenterGrid)objVisualComponent;
            try
            {
                // Walks the list as it was last set by ReturnVisualComponent, without calling
                // SetCheckedQueueList, so each -= targets the CallCenter objects that received the
                // +=.
                foreach (String Queue in CheckedQueueList)
                {
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(Queue))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[Queue];
                            switch (this.ValueStat)
                            {
                                // Removes the same seven events as registration, in a different
                                // order. Order does not matter for delegate removal, and removing
                                // a handler that was never added has no effect.
                                case "queueMediaStreams":
                                    objCallCenter.WebchatRoutingChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.WebChatsUnstaffedValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.QueueConversationUnAnsweredValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.QueueConversationAnsweredValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.QueueConversationMissedValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.QueueConversationRoutingValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.QueueConversationClosedBySupervisorValueChanged -= objUCContactCenterGrid.SetValues;
                                    break;
                                case "queueTopPerformingMediaStream":
                                    objCallCenter.QueueConversationAnsweredValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.QueueConversationMissedValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.QueueConversationUnStaffedValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.QueueConversationUnAnsweredValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.NumberOfAgentsJoinedChanged -= objUCContactCenterGrid.SetValues;
                                    break;
                                case "queueTopPerformingAgent":
                                    objCallCenter.QueueConversationAnsweredValueChanged -= objUCContactCenterGrid.SetValues;
                                    objCallCenter.NumberOfAgentsJoinedChanged -= objUCContactCenterGrid.SetValues;
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCContactCenterGrid", "UnRegisterVisualComponent-foreach", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "UnRegisterVisualComponent", ex);
            }
        }
    }
}
