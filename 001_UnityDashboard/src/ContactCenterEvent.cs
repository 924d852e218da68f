/*
 * Base for contact-center events. Each subclass reads its fields from XML and implements
 * UpdateStats to change the shared queue and agent counters. The base holds the media type each
 * handler sets before branching, and the event's OriginatedTime, which handlers use to measure
 * waits. It also provides two helpers that write a queue snapshot or an agent snapshot as a
 * comma-separated line, and handlers call them after their counters are updated.
 */
namespace UnityDashboard
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Contact Center Events
    /// </summary>
    public abstract class ContactCenterEvent
    {
        /// <summary>
        /// Updates the stats.
        /// </summary>
        public abstract void UpdateStats();

        /// <summary>
        /// Gets or sets the type of the media stream.
        /// </summary>
        /// <value>The type of the media stream.</value>
        protected MediaStreamType mediaStreamType { get; set; }

        /// <summary> 
        /// Gets or sets the originated time.
        /// </summary>
        /// <value>The originated time.</value>
        public long OriginatedTime { get; set; }


        /// <summary>
        /// Log CCS Events
        /// </summary>
        /// <param name="MediaStreamId">CCS MediasStreamID</param>
        /// <param name="EventName">Event Name</param>
        /// <param name="KempConversationId">Kemp Conversation ID</param>
        public void LogCCSEvents(CallCenter queue, string MediaStreamId, string EventName, string KempConversationId)
        {
            // A failure while building or writing the line is logged here and does not propagate
            // to the calling handler.
            try
            {
                // A null queue writes nothing.
                if (queue != null)
                {
                    // Both fields start empty, so the line keeps its column count when these
                    // values are unknown.
                    String AgentJoinStatus = String.Empty;
                    String MediaStreamName = String.Empty;

                    // With 3 of 5 agents joined, the field reads "3 \ 5"; if either count is zero,
                    // the field stays empty.
                    if (queue.NumberOfAgentsJoined > 0 && queue.NumberOfAgents > 0)
                    {
                        AgentJoinStatus = queue.NumberOfAgentsJoined.ToString() + " \\ " + queue.NumberOfAgents.ToString();
                    }

                    if (queue.MediaStreamsDictionary.ContainsKey(MediaStreamId))
                    {
                        // The stream name comes from the queue's own stream list; a stream not
                        // listed on this queue leaves the column empty.
                        MediaStreamName = queue.MediaStreamsDictionary[MediaStreamId].Name;
                    }

                    // Columns follow a fixed order: local timestamp, event name, queue id and
                    // name, stream id and name, conversation id, join status and total queued,
                    // then the web chat, callback, email, Twitter and SMS groups. Averages go
                    // through TimeSpan.FromSeconds, so an average of 75 is written as 00:01:15,
                    // while total duration columns stay in plain seconds.
                    String CCSCSV = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff") + "," + EventName + "," + queue.LoginId + ","
                        + queue.Name + "," + MediaStreamId + "," + MediaStreamName + "," + KempConversationId + "," + AgentJoinStatus + ","
                        + queue.TotalConversationsQueued + "," + queue.WebChatsQueued + "," + queue.WebChatsLiveNow + "," + queue.WebChatLongestWaitTime + ","
                        + queue.WebChatsReceived + "," + queue.WebChatsAnswered + "," + queue.WebChatsMissed + "," + queue.WebChatsUnstaffed + "," + queue.WebChatsTotalAnswerDurationInSeconds + "," + TimeSpan.FromSeconds(queue.WebChatAverageAnswer) + "," + queue.WebChatsTotalAbandonedDurationInSeconds + "," + TimeSpan.FromSeconds(queue.WebChatAverageMissed) + ","
                        + queue.CallbacksQueued + "," + queue.CallbacksLiveNow + "," + queue.CallbackLongestWaitTime + "," + queue.CallbacksReceived + "," + queue.CallbacksAnswered + "," + queue.CallbackUnAnswered + "," + queue.CallbackClosedBySupervisor + "," + queue.CallbackTotalAnswerDurationInSeconds + "," + TimeSpan.FromSeconds(queue.CallbackAverageAnswer) + ","
                        + queue.EmailsQueued + "," + queue.EmailRouting + "," + queue.EmailsLiveNow + "," + queue.EmailLongestWaitTime + "," + queue.EmailsReceived + "," + queue.EmailsAnswered + "," + queue.EmailUnanswered + "," + queue.EmailClosedBySupervisor + "," + queue.EmailTotalAnswerDurationInSeconds + "," + TimeSpan.FromSeconds(queue.EmailsAverageAnswer) + ","
                        + queue.TweetsQueued + "," + queue.TwitterRouting + "," + queue.TweetsLiveNow + "," + queue.TwitterLongestWaitTime + "," + queue.TweetsReceived + "," + queue.TweetsAnswered + "," + queue.TwitterUnanswered + "," + queue.TweetClosedBySupervisor + "," + queue.TweetsTotalAnswerDurationInSeconds + "," + TimeSpan.FromSeconds(queue.TwitterAverageAnswer) + ","
                        + queue.SMSQueued + "," + queue.SMSRouting + "," + queue.SMSLiveNow + "," + queue.SMSLongestWaitTime + "," + queue.SMSReceived + "," + queue.SMSAnswered + "," + queue.SMSUnAnswered + "," + queue.SMSClosedBySupervisor + "," + queue.SMSTotalAnswerDurationInSeconds + "," + TimeSpan.FromSeconds(queue.SMSAverageAnswer);

                    WallBoardApp.LogCCSEventsCSV(CCSCSV);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ContactCenterEvent", "LogCCSEvents", ex);
            }
        }

        /// <summary>
        /// Log CCS Agent Events
        /// </summary>
        /// <param name="MediaStreamId">CCS MediasStreamID</param>
        /// <param name="EventName">Event Name</param>
        /// <param name="KempConversationId">Kemp Conversation ID</param>
        public void LogCCSAgentEvents(CallCenter queue, BWUser bwUser, OmniChannelUser omniUser, string MediaStreamId, string EventName, string KempConversationId)
        {
            try
            {
                // An agent line needs the queue, the agent and that agent's stats for this queue.
                // If any of them is null, nothing is written, which is how handlers skip the line
                // when an agent lookup failed.
                if (queue != null && bwUser != null && omniUser != null)
                {
                    String MediaStreamName = String.Empty;
                    Boolean IsAgentJoinedStatus = false;

                    if (queue.MediaStreamsDictionary.ContainsKey(MediaStreamId))
                    {
                        MediaStreamName = queue.MediaStreamsDictionary[MediaStreamId].Name;
                    }


                    // The joined flag is looked up by the queue's LoginId, and is written as False
                    // when the agent has no entry for this queue.
                    if (bwUser.AgentJoinedStatedictionary.ContainsKey(queue.LoginId))
                    {
                        IsAgentJoinedStatus = bwUser.AgentJoinedStatedictionary[queue.LoginId];
                    }

                    // Agent averages are written as raw numbers, unlike the TimeSpan form in the
                    // queue line, and the callback group holds only the answered count.
                    String CCSCSV = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff") + "," + EventName + ","
                        + bwUser.LoginID + "," + bwUser.Name + "," + bwUser.IsOnline.ToString() + ","
                        + queue.LoginId + "," + queue.Name + "," + IsAgentJoinedStatus.ToString() + ","
                        + MediaStreamId + "," + MediaStreamName + "," + KempConversationId + ","
                        + omniUser.WebChatAnswered + "," + omniUser.WebChatAverageAnswer + "," + omniUser.WebChatsTotalAnswerDurationInSeconds + ","
                        + omniUser.CallbackAnswered + ","
                        + omniUser.EmailAnswered + "," + omniUser.EmailAverageAnswer + "," + omniUser.EmailTotalAnswerDurationInSeconds + ","
                        + omniUser.TweetsAnswered + "," + omniUser.TwitterAverageAnswer + "," + omniUser.TwitterTotalAnswerDurationInSeconds + ","
                        + omniUser.SMSAnswered + "," + omniUser.SMSAverageAnswer + "," + omniUser.SMSTotalAnswerDurationInSeconds;

                    WallBoardApp.LogCCSAgentEventsCSV(CCSCSV);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ContactCenterEvent", "LogCCSAgentEvents", ex);
            }
        }
    }
}
