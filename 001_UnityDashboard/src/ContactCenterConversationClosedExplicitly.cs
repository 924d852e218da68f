/*
 * Handles a supervisor or admin closing a conversation, an event read from a "customMessage" XML
 * element. UpdateStats finds the queue that owns the media stream and reads the stream's type. For
 * each media type, it removes the conversation from the live-now list. If the conversation is
 * still waiting, it also comes off the queued counts and is counted as closed by supervisor. Any
 * transfer record for the conversation is then dropped, the queue's live-now, closed-by-supervisor
 * and outcome figures are recalculated, and only a queue CSV line is written.
 */
namespace UnityDashboard
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Conversation Closed By Supervisor/Admin
    /// </summary>
    [XmlRootAttribute(ElementName = "customMessage")]
    public class ContactCenterConversationClosedExplicitly : ContactCenterEvent
    {
        /// <summary>
        /// Set from the owning queue's LoginId on each run; here it feeds only the log line below.
        /// </summary>
        private string QueueId = null;
        #region Contact center API model

        /// <summary>
        /// Gets or sets the login id.
        /// </summary>
        [XmlElement(ElementName = "loginId")]
        public String LoginId { get; set; }

        /// <summary>
        /// Gets or sets the kemp conversation id.
        /// </summary>
        /// <value>The kemp conversation id.</value>
        [XmlElement(ElementName = "kempConversationId")]
        public String KempConversationId { get; set; }

        /// <summary>
        /// Gets or sets the media stream identifier.
        /// </summary>
        /// <value>The media stream identifier.</value>
        [XmlElement(ElementName = "mediaStreamIdentifier")]
        public String MediaStreamIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [XmlAttribute(AttributeName = "type")]
        public String Type { get; set; }

        #endregion

        /// <summary>
        /// Updates the stats.
        /// </summary>
        public override void UpdateStats()
        {
            try
            {
                // Get the Queue object
                CallCenter queue = WallBoardApp.Instance.GetQueueById(MediaStreamIdentifier);

                // A null queue means no known queue owns this media stream, and the event is then
                // only logged.
                if (queue != null)
                {
                    QueueMediaStreams queueMediaStreams = null;
                    QueueId = queue.LoginId;
                    WallBoardApp.LogContactCenter(" QueueId: " + QueueId + " Queue Name: " + queue.Name + "  MediaStreamId: " + MediaStreamIdentifier + "  KempConversationId: " + KempConversationId + " Conversation Closed By: " + LoginId);

                    // Unlike the assignment handler, this uses the queue returned by GetQueueById
                    // directly, with no second lookup in BWCallCenterDictionary.
                    if (queue.MediaStreamsDictionary.ContainsKey(MediaStreamIdentifier))
                    {
                        queueMediaStreams = queue.MediaStreamsDictionary[MediaStreamIdentifier];
                        if (queueMediaStreams != null)
                        {
                            mediaStreamType = queueMediaStreams.MediaStreamType;
                        }
                    }

                    // If the stream is not listed on the queue, nothing changes and no CSV line is
                    // written.
                    if (queueMediaStreams != null)
                    {
                        // Web chats only leave the live-now count in this handler; their queued
                        // counters are not touched.
                        if (mediaStreamType == MediaStreamType.WebChat)
                        {
                            // Each removal is guarded by a membership check, so a repeated close
                            // event does not lower the same counter twice.
                            if (queue.LiveNowConversationDictionary.ContainsKey(KempConversationId))
                            {
                                queue.WebChatsLiveNow--;
                                queue.LiveNowConversationDictionary.Remove(KempConversationId);
                            }
                        }
                        else if (mediaStreamType == MediaStreamType.CallBack)
                        {
                            if (queue.LiveNowConversationDictionary.ContainsKey(KempConversationId))
                            {
                                queue.CallbacksLiveNow--;
                                queue.LiveNowConversationDictionary.Remove(KempConversationId);
                            }
                            // A callback still waiting is closed here: the queued and unanswered
                            // counts fall, and the closed-by-supervisor counts rise at both queue
                            // and stream level.
                            if (queue.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                            {
                                queueMediaStreams.ClosedBySupervisor++;
                                queue.CallbacksQueued--;
                                queue.TotalConversationsQueued--;
                                queue.CallbackClosedBySupervisor++;
                                // As in the assignment handler, callbacks lower the unanswered
                                // counts without checking the routing dictionary.
                                queue.CallbackUnAnswered--;

                                queueMediaStreams.Unanswered--;
                                queue.MediaStreamsInQueueDictionary.Remove(KempConversationId);
                            }
                        }
                        else if (mediaStreamType == MediaStreamType.IMAP)
                        {
                            if (queue.LiveNowConversationDictionary.ContainsKey(KempConversationId))
                            {
                                queue.EmailsLiveNow--;
                                queue.LiveNowConversationDictionary.Remove(KempConversationId);
                            }
                            // The closed-by-supervisor counts rise only for an email that was
                            // still waiting, not for one that was only live.
                            if (queue.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                            {
                                queue.EmailsQueued--;
                                queue.TotalConversationsQueued--;
                                queue.EmailClosedBySupervisor++;
                                queueMediaStreams.ClosedBySupervisor++;

                                // A waiting email still in routing comes off the routing count;
                                // otherwise it comes off the unanswered counts. Only one of the
                                // two is lowered.
                                if (queue.MediaStreamsInRoutingDictionary.ContainsKey(KempConversationId))
                                {
                                    queue.EmailRouting--;
                                    queue.MediaStreamsInRoutingDictionary.Remove(KempConversationId);
                                    queue.CalculateRoutingConversations();
                                }
                                else
                                {
                                    queue.EmailUnanswered--;
                                    queueMediaStreams.Unanswered--;
                                    queue.CalculateUnAnsweredConversations();
                                }
                            }

                            // This removal comes after the counter changes. Remove on an id that
                            // is absent returns false, so a close event for a conversation that
                            // was never queued has no effect here.
                            queue.MediaStreamsInQueueDictionary.Remove(KempConversationId);

                            if (queue.TransferedConversationDictionary.ContainsKey(KempConversationId))
                            {
                                queue.TransferedConversationDictionary.Remove(KempConversationId);
                            }
                        }
                        else if (mediaStreamType == MediaStreamType.Twitter)
                        {
                            if (queue.LiveNowConversationDictionary.ContainsKey(KempConversationId))
                            {
                                queue.TweetsLiveNow--;
                                queue.LiveNowConversationDictionary.Remove(KempConversationId);
                            }

                            // Same steps as the email branch, using the Twitter counters.
                            if (queue.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                            {
                                queueMediaStreams.ClosedBySupervisor++;
                                queue.TweetsQueued--;
                                queue.TotalConversationsQueued--;
                                queue.TweetClosedBySupervisor++;

                                if (queue.MediaStreamsInRoutingDictionary.ContainsKey(KempConversationId))
                                {
                                    queue.TwitterRouting--;
                                    queue.MediaStreamsInRoutingDictionary.Remove(KempConversationId);
                                    queue.CalculateRoutingConversations();
                                }
                                else
                                {
                                    queue.TwitterUnanswered--;
                                    queueMediaStreams.Unanswered--;
                                    queue.CalculateUnAnsweredConversations();
                                }
                            }

                            queue.MediaStreamsInQueueDictionary.Remove(KempConversationId);
                        }
                        else if (mediaStreamType == MediaStreamType.SMS)
                        {
                            if (queue.LiveNowConversationDictionary.ContainsKey(KempConversationId))
                            {
                                queue.SMSLiveNow--;
                                queue.LiveNowConversationDictionary.Remove(KempConversationId);
                            }

                            // Same steps as the email branch, using the SMS counters, except that
                            // the conversation leaves the waiting list before the routing check.
                            if (queue.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                            {
                                queue.SMSQueued--;
                                queue.TotalConversationsQueued--;
                                queueMediaStreams.ClosedBySupervisor++;
                                queue.SMSClosedBySupervisor++;
                                queue.MediaStreamsInQueueDictionary.Remove(KempConversationId);

                                if (queue.MediaStreamsInRoutingDictionary.ContainsKey(KempConversationId))
                                {
                                    queue.SMSRouting--;
                                    queue.MediaStreamsInRoutingDictionary.Remove(KempConversationId);
                                    queue.CalculateRoutingConversations();
                                }
                                else
                                {
                                    queue.SMSUnAnswered--;
                                    queueMediaStreams.Unanswered--;
                                    queue.CalculateUnAnsweredConversations();
                                }
                            }
                        }
                        else
                        {
                            // For an unknown type no counters change, but the transfer record is
                            // still dropped, the recalculations still run and the CSV line is
                            // still written.
                            WallBoardApp.LogContactCenter("Unknown Mediastream Type from ContactCenterConversationClosedExplicitly");
                        }

                        // Dropping the transfer record means a later transfer message for this
                        // conversation fails its lookup and credits no agent.
                        if (queue.TransferedConversationDictionary.ContainsKey(KempConversationId))
                        {
                            queue.TransferedConversationDictionary.Remove(KempConversationId);
                        }

                        // The three recalculations run after every branch, so the derived totals
                        // match the counters just changed.
                        queue.CalculateLiveNowConversations();
                        queue.CalculateClosedBySupervisorConversations();
                        queue.CalculateConversationsOutcome();

                        LogCCSEvents(queue, MediaStreamIdentifier, Type, KempConversationId);
                    }
                }
                else
                {
                    WallBoardApp.LogContactCenter("ContactCenterConversationClosedExplicitly - MediastreamId Not Found In Any of the Contact Center Queues : " + MediaStreamIdentifier);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ContactCenterConversationClosedExplicitly", "UpdateStats()", ex);
            }
        }
    }
}
