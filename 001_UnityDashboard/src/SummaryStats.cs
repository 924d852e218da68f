/*
 * Holds the settings of one summary statistics view: which columns may be chosen, which are
 * included, and how queues are shown. The bool constructor fills the available list from
 * WallBoardApp.Instance.GeneralSummaryDictionary in a fixed order. It adds service-level columns
 * only for configured levels and channel columns only when a contact center is assigned. The get,
 * set and remove methods all work on that one private list, which XML serialization leaves out.
 * IncludedColumnsList and the queue options are public and are written out.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UnityDashboard
{
    [Serializable]
    public class SummaryStats
    {
        /// <summary>
        /// Returns the list itself, not a copy, so a caller that adds or removes items changes this
        /// object's available columns.
        /// </summary>
        public List<SummaryStatsColumn> GetAvailableColumnsList()
        {
            return availableColumnsList;
        }

        /// <summary>
        /// Keeps the caller's list reference, so later changes made through either side show in
        /// both. A null argument leaves no list, and RemoveAvailableColumnList would then throw
        /// NullReferenceException.
        /// </summary>
        public void SetAvailableColumnList(List<SummaryStatsColumn> AvailableSummaryStatsColumn)
        {
            availableColumnsList = AvailableSummaryStatsColumn;
        }

        /// <summary>
        /// Matches on Column, the key, not on Header, and removes every entry with that key; a key
        /// with no match changes nothing. The lambda parameter is named SummaryStatsColumn, so
        /// inside it that name means the list item, not the type.
        /// </summary>
        public void RemoveAvailableColumnList(string AvailableSummaryStatsColumn)
        {
            availableColumnsList.RemoveAll(SummaryStatsColumn => SummaryStatsColumn.Column == AvailableSummaryStatsColumn);
        }

        /// <summary>
        /// Private with no property, so XmlSerializer, which writes only public members, leaves it
        /// out of saved settings.
        /// </summary>
        List<SummaryStatsColumn> availableColumnsList;
        /// <summary>
        /// Public, so it is serialized; a deserialized object gets its included columns here while
        /// its available list stays empty as the parameterless constructor left it.
        /// </summary>
        public List<SummaryStatsColumn> IncludedColumnsList { get; set; }

        /// <summary>
        /// Runtime selection only: XmlIgnore keeps it out of XML, and it is null on a new or
        /// deserialized object.
        /// </summary>
        [XmlIgnore]
        public SummaryStatsColumn CurrentSelectedIncludedColumn { get; set; }

        /// <summary>
        /// The "show" choices in their index order, the values of QueueDisplayOption.
        /// </summary>
        public enum QueueDisplayOptions
        {
            /// <summary>
            /// Index 0, which QueueDisplayOption also holds on a new object because nothing here
            /// assigns it.
            /// </summary>
            TopNinDescending,
            TopNinAscending,
            All,
            /// <summary>
            /// Stored as 3 in QueueDisplayOption.
            /// </summary>
            Donotshow
        }

        //Inbound
        public List<string> QueueDisplayOptionList { get; set; }
        /// <summary>
        /// An int index, not the enum, matching the order of QueueDisplayOptions; for example 2
        /// selects All.
        /// </summary>
        public int QueueDisplayOption { get; set; }

        public string QueueBasedOnSelectedValue { get; set; }

        /// <summary>
        /// Not assigned here, so it is 0 until set by a caller or loaded from XML.
        /// </summary>
        public int NumberOfQueues { get; set; }

        //External Queue Stat
        public string BasedOn { get; set; }

        /// <summary>
        /// Both lists start empty, not null, so the get and remove methods and callers adding to
        /// IncludedColumnsList work on a new or deserialized object.
        /// </summary>
        public SummaryStats()
        {
            IncludedColumnsList = new List<SummaryStatsColumn>();
            availableColumnsList = new List<SummaryStatsColumn>();
        }

        /// <summary>
        /// Builds the full available list while IncludedColumnsList stays empty. It always adds 41
        /// columns, three per configured service level and 45 more with a contact center, at most
        /// 101. For example, with levels 1 and 2 configured and no contact center it holds 41 + 6 =
        /// 47.
        /// </summary>
        public SummaryStats(bool isAdd)
            : this()
        {
            availableColumnsList.Clear();
            //available Columns

            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["InboundCalls"].Copy());
            // The first 24 entries are call and queue counts, percentages and times, each looked
            // up by key and added as returned by Copy().
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueInboundCallsPercentage"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["AnsweredCalls"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["AnsweredCallsPercentage"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallsInQueue"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueLongestWaitTime"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAverageWaitTime"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCurrentHandleTime"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCurrentAnswerSpeed"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAbandonedCalls"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAbandonedCallsPercentage"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTotalMissedCalls"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTotalMissedCallsPercentage"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["BouncedCalls"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["BouncedCallsPercentage"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEscapedCalls"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEscapedCallsPercentage"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSupervisorTransferred"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSupervisorTransferredPercentage"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueOverflowedCalls"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueOverflowedCallsPercentage"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueOverflowedCallsWaitTime"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueOverflowedCallsQueueSize"].Copy());          
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueStaffedRatio"].Copy());
            
            // Eleven duration, outbound and total-call columns follow that block.
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["InboundCallDuration"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["InboundAverageCallDuration"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["OutboundCalls"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueOutboundCallsPercentage"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["OutboundCallDuration"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["OutboundInternalCallDuration"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["OutboundExternalCallDuration"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["OutboundAverageCallDuration"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["TotalCalls"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["TotalCallDuration"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["AverageCallDuration"].Copy());

            // Six more queue-state columns complete the 41 that are added whatever the settings.
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueStrandedCalls"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAgentsAvailable"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAverageAbandonedTime"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallcenterStatus"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAgentsAwaitingCall"].Copy());
            availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueLiveCalls"].Copy());
            // Each of the five levels is tested on its own, so level 3 can add its three columns
            // while levels 1 and 2 add none. A level with only Start or only End set still counts
            // as present.
            if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.IsServiceLevelExist())
            {
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueServiceLevel1"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallsAnsweredSL1"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAvgServiceLevel1"].Copy());
            }

            // Same test for level 2; whenever both exist, its columns come right after level 1's.
            if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2.IsServiceLevelExist())
            {
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueServiceLevel2"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallsAnsweredSL2"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAvgServiceLevel2"].Copy());
            }

            if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3.IsServiceLevelExist())
            {
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueServiceLevel3"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallsAnsweredSL3"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAvgServiceLevel3"].Copy());
            }

            if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4.IsServiceLevelExist())
            {
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueServiceLevel4"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallsAnsweredSL4"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAvgServiceLevel4"].Copy());
            }

            // Level 5 is the last; with all five configured, 15 service-level columns follow the
            // first 41.
            if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5.IsServiceLevelExist())
            {
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueServiceLevel5"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallsAnsweredSL5"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueAvgServiceLevel5"].Copy());
            }

            // The channel groups and the conversations column depend only on
            // IsContactCenterAssigned, not on any service level.
            if (WallBoardApp.Instance.IsContactCenterAssigned)
            {
                //Webchat
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueWebChatQueued"].Copy());
                // Web chat adds nine columns, including Missed, Unstaffed and AverageMissed, which
                // the other channels lack.
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueWebChatLiveNow"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueWebChatLongestWait"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueWebchatReceived"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueWebchatAnswered"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueWebchatMissed"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueWebchatUnstaffed"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueWebChatAverageAnswer"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueWebChatAverageMissed"].Copy());

                //CallBack 
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallbackQueued"].Copy());
                // Callback adds eight: the same keys as email, tweet and SMS but without a Routing
                // column.
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallbackLiveNow"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallbackLongestWait"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallbackReceived"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallbackAnswered"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallbackUnAnswered"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallbackClosedBySupervisor"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueCallbackAverageAnswer"].Copy());

                //Email
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEmailQueued"].Copy());
                // Email, tweet and SMS each add the same nine keys, differing only in their
                // prefix.
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEmailRouting"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEmailLiveNow"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEmailLongestWait"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEmailReceived"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEmailAnswered"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEmailUnAnswered"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEmailClosedBySupervisor"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueEmailAverageAnswer"].Copy());

                //Tweet
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTweetQueued"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTweetRouting"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTweetLiveNow"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTweetLongestWait"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTweetReceived"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTweetAnswered"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTweetUnAnswered"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTweetClosedBySupervisor"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTweetAverageAnswer"].Copy());

                //SMS

                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSMSQueued"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSMSRouting"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSMSLiveNow"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSMSLongestWait"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSMSReceived"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSMSAnswered"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSMSUnAnswered"].Copy());
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSMSClosedBySupervisor"].Copy());
                // The contact-center block totals 9 web chat + 8 callback + 9 email + 9 tweet + 9
                // SMS + 1 conversations = 45 columns.
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueSMSAverageAnswer"].Copy());
                //Conversations
                availableColumnsList.Add(WallBoardApp.Instance.GeneralSummaryDictionary["queueTotalConversationsQueued"].Copy());
            }
        }
    }
}
