/*
 * Handles a supervisor or admin assigning a queued conversation to an agent, an event read from a
 * "customMessage" XML element. UpdateStats finds the queue that owns the media stream and reads
 * the stream's media type into the base class's mediaStreamType. If the conversation is still in
 * the queue's waiting list, it moves from queued to answered, and the counters and average answer
 * times change per media type for the queue, for the target agent overall and for that agent on
 * this queue. It then drops the conversation from the waiting list and records the target agent in
 * TransferedConversationDictionary, which ContactCenterMediaStreamTransferMessage reads so that
 * each agent is credited once per conversation. Queue and agent CSV lines are written last.
 */
namespace UnityDashboard
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Conversation Assigned By Supervisor/Admin
    /// </summary> 
    [XmlRootAttribute(ElementName = "customMessage")]
    public class ContactCenterConversationAssignedBySupervisor : ContactCenterEvent
    {
        /// <summary>
        /// Set from the owning queue's LoginId at the start of each run. It keys both
        /// BWCallCenterDictionary and each agent's CallcenterStatsDictionary, so it must be
        /// assigned before those lookups.
        /// </summary>
        private string QueueId = null;

        #region Contact center API model

        /// <summary>
        /// Gets or sets the login id.
        /// </summary>
        /// <value>The login id.</value>
        [XmlElement(ElementName = "loginId")]
        public String LoginId { get; set; }

        /// <summary>
        /// Gets or sets the target login id.
        /// </summary>
        /// <value>The target login id.</value>
        [XmlElement(ElementName = "targetLoginId")]
        public String TargetLoginId { get; set; }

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
        /// <value>The type.</value>
        [XmlAttribute(AttributeName = "type")]
        public String Type { get; set; }
        #endregion

        /// <summary>
        /// Updates the stats.
        /// </summary>
        public override void UpdateStats()
        {
            // An exception from any lookup or counter update is caught and logged below. A failure
            // part way leaves the counters changed up to that point and skips the CSV logging.
            try
            {
                // Get the Queue object
                CallCenter queue = WallBoardApp.Instance.GetQueueById(MediaStreamIdentifier);

                // GetQueueById resolves the queue from the media stream id alone. A null result
                // means no known queue owns this stream, and the event is then only logged.
                if (queue != null)
                {
                    QueueId = queue.LoginId;
                    WallBoardApp.LogContactCenter(" QueueId: " + QueueId + " Queue Name: " + queue.Name + "  MediaStreamId: " + MediaStreamIdentifier + "  KempConversationId: " + KempConversationId + "  Conversation Assigned To: " + TargetLoginId + " Conversation Assigned By: " + LoginId);

                    // Declaration 
                    QueueMediaStreams queueMediaStreams = null;
                    BWUser bwUser = null;
                    OmniChannelUser omniUser = null;

                    // The queue is fetched again from BWCallCenterDictionary by its LoginId, and
                    // the media stream must also be listed on it. If either lookup misses,
                    // queueMediaStreams stays null and no counters change.
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(QueueId))
                    {
                        queue = WallBoardApp.Instance.BWCallCenterDictionary[QueueId];

                        if (queue.MediaStreamsDictionary.ContainsKey(MediaStreamIdentifier))
                        {
                            queueMediaStreams = queue.MediaStreamsDictionary[MediaStreamIdentifier];
                            if (queueMediaStreams != null)
                            {
                                // Stored on the base class so the branches below use the media
                                // type configured for the stream, not any value taken from the
                                // message.
                                mediaStreamType = queueMediaStreams.MediaStreamType;
                            }
                        }
                    }

                    if (queueMediaStreams != null)
                    {
                        // Only a conversation still waiting in the queue is counted. If it has
                        // already left the waiting list, the event changes nothing and writes no
                        // CSV line.
                        if (queue.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                        {
                            QueuedMediaStream queuedMediaStream = queue.MediaStreamsInQueueDictionary[KempConversationId];

                            // The per-stream answered count rises for every media type, including
                            // the unknown-type case that only logs.
                            queueMediaStreams.Answered++;

                            // Each branch follows the same pattern for its media type. It leaves
                            // the queued count, adds to answered, and adds this conversation's
                            // wait to the total answer seconds before recomputing the average. It
                            // then does the same for the target agent and for that agent's stats
                            // on this queue.
                            if (mediaStreamType == MediaStreamType.CallBack)
                            {
                                // Unlike the email, Twitter and SMS branches, callbacks lower the
                                // unanswered counts directly, without checking the routing
                                // dictionary.
                                queue.CallbacksQueued--;
                                queue.TotalConversationsQueued--;
                                queue.CallbacksAnswered++;
                                queue.CallbackUnAnswered--;

                                queueMediaStreams.Unanswered--;

                                // The wait is measured against the event's OriginatedTime. For
                                // example, with 120 seconds already recorded, a 60 second wait
                                // makes 180, and with 3 callbacks answered the average becomes 180
                                // / 3 = 60.
                                queue.CallbackTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                // The answered count was just raised, so the divisor is at least
                                // one when counters start from zero. While the total is still
                                // zero, the previous average is left unchanged.
                                if (queue.CallbackTotalAnswerDurationInSeconds > 0)
                                {
                                    queue.CallbackAverageAnswer = queue.CallbackTotalAnswerDurationInSeconds / queue.CallbacksAnswered;
                                }

                                // Agent stats go to TargetLoginId, the agent receiving the
                                // conversation, not to LoginId, who assigned it. An unknown agent
                                // is skipped, but the queue totals above still change.
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetLoginId))
                                {
                                    bwUser = WallBoardApp.Instance.BWUserdictionary[TargetLoginId];
                                    if (bwUser != null)
                                    {
                                        bwUser.CallbackAnswered++;

                                        // GetTotalSecondsWaiting is called again with the same
                                        // event time at each level. The queue, the agent and the
                                        // agent's per-queue totals each receive this
                                        // conversation's wait.
                                        bwUser.CallbackTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                        if (bwUser.CallbackTotalAnswerDurationInSeconds > 0)
                                        {
                                            bwUser.CallbackAverageAnswer = bwUser.CallbackTotalAnswerDurationInSeconds / bwUser.CallbackAnswered;
                                        }

                                        // Per-queue agent stats are keyed by the queue's LoginId.
                                        // omniUser is kept for the agent CSV line, which is
                                        // written only when it was found.
                                        if (bwUser.CallcenterStatsDictionary.ContainsKey(QueueId))
                                        {
                                            omniUser = bwUser.CallcenterStatsDictionary[QueueId];

                                            if (omniUser != null)
                                            {
                                                omniUser.CallbackAnswered++;

                                                omniUser.CallbackTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                                if (omniUser.CallbackTotalAnswerDurationInSeconds > 0)
                                                {
                                                    omniUser.CallbackAverageAnswer = omniUser.CallbackTotalAnswerDurationInSeconds / omniUser.CallbackAnswered;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Recomputes the queue's combined unanswered figure now that the
                                // callback counters have changed.
                                queue.CalculateUnAnsweredConversations();
                            }
                            else if (mediaStreamType == MediaStreamType.IMAP)
                            {
                                // Same steps as the callback branch, using the email counters; the
                                // unanswered change depends on routing below.
                                queue.EmailsQueued--;
                                queue.TotalConversationsQueued--;
                                queue.EmailsAnswered++;

                                queue.EmailTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                if (queue.EmailTotalAnswerDurationInSeconds > 0)
                                {
                                    queue.EmailsAverageAnswer = queue.EmailTotalAnswerDurationInSeconds / queue.EmailsAnswered;
                                }

                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetLoginId))
                                {
                                    bwUser = WallBoardApp.Instance.BWUserdictionary[TargetLoginId];
                                    if (bwUser != null)
                                    {
                                        bwUser.EmailAnswered++;

                                        bwUser.EmailTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                        if (bwUser.EmailTotalAnswerDurationInSeconds > 0)
                                        {
                                            bwUser.EmailAverageAnswer = bwUser.EmailTotalAnswerDurationInSeconds / bwUser.EmailAnswered;
                                        }

                                        if (bwUser.CallcenterStatsDictionary.ContainsKey(QueueId))
                                        {
                                            omniUser = bwUser.CallcenterStatsDictionary[QueueId];

                                            if (omniUser != null)
                                            {
                                                omniUser.EmailAnswered++;

                                                omniUser.EmailTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                                if (omniUser.EmailTotalAnswerDurationInSeconds > 0)
                                                {
                                                    omniUser.EmailAverageAnswer = omniUser.EmailTotalAnswerDurationInSeconds / omniUser.EmailAnswered;
                                                }
                                            }
                                        }
                                    }
                                }

                                // A conversation still being routed comes off the routing count
                                // instead of the unanswered counts. Only one of the two is lowered
                                // for email, Twitter and SMS.
                                if (queue.MediaStreamsInRoutingDictionary.ContainsKey(KempConversationId))
                                {
                                    queue.EmailRouting--;
                                    // Removing the entry keeps a later close of the same
                                    // conversation from lowering the routing count again.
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
                            else if (mediaStreamType == MediaStreamType.Twitter)
                            {
                                // Same steps as the email branch, using the Twitter counters.
                                queue.TweetsQueued--;
                                queue.TotalConversationsQueued--;
                                queue.TweetsAnswered++;


                                queue.TweetsTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                if (queue.TweetsTotalAnswerDurationInSeconds > 0)
                                {
                                    queue.TwitterAverageAnswer = queue.TweetsTotalAnswerDurationInSeconds / queue.TweetsAnswered;
                                }

                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetLoginId))
                                {
                                    bwUser = WallBoardApp.Instance.BWUserdictionary[TargetLoginId];
                                    if (bwUser != null)
                                    {
                                        bwUser.TweetsAnswered++;

                                        bwUser.TwitterTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                        if (bwUser.TwitterTotalAnswerDurationInSeconds > 0)
                                        {
                                            bwUser.TwitterAverageAnswer = bwUser.TwitterTotalAnswerDurationInSeconds / bwUser.TweetsAnswered;
                                        }

                                        if (bwUser.CallcenterStatsDictionary.ContainsKey(QueueId))
                                        {
                                            omniUser = bwUser.CallcenterStatsDictionary[QueueId];

                                            if (omniUser != null)
                                            {
                                                omniUser.TweetsAnswered++;

                                                omniUser.TwitterTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                                if (omniUser.TwitterTotalAnswerDurationInSeconds > 0)
                                                {
                                                    omniUser.TwitterAverageAnswer = omniUser.TwitterTotalAnswerDurationInSeconds / omniUser.TweetsAnswered;
                                                }
                                            }
                                        }
                                    }
                                }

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
                            else if (mediaStreamType == MediaStreamType.SMS)
                            {
                                // Same steps as the email branch, using the SMS counters; the
                                // queue's unanswered field here is SMSUnAnswered.
                                queue.SMSQueued--;
                                queue.TotalConversationsQueued--;
                                queue.SMSAnswered++;

                                queue.SMSTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                if (queue.SMSTotalAnswerDurationInSeconds > 0)
                                {
                                    queue.SMSAverageAnswer = queue.SMSTotalAnswerDurationInSeconds / queue.SMSAnswered;
                                }

                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetLoginId))
                                {
                                    bwUser = WallBoardApp.Instance.BWUserdictionary[TargetLoginId];
                                    if (bwUser != null)
                                    {
                                        bwUser.SMSAnswered++;

                                        bwUser.SMSTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                        if (bwUser.SMSTotalAnswerDurationInSeconds > 0)
                                        {
                                            bwUser.SMSAverageAnswer = bwUser.SMSTotalAnswerDurationInSeconds / bwUser.SMSAnswered;
                                        }

                                        if (bwUser.CallcenterStatsDictionary.ContainsKey(QueueId))
                                        {
                                            omniUser = bwUser.CallcenterStatsDictionary[QueueId];

                                            if (omniUser != null)
                                            {
                                                omniUser.SMSAnswered++;

                                                omniUser.SMSTotalAnswerDurationInSeconds += queuedMediaStream.GetTotalSecondsWaiting(this.OriginatedTime);

                                                if (omniUser.SMSTotalAnswerDurationInSeconds > 0)
                                                {
                                                    omniUser.SMSAverageAnswer = omniUser.SMSTotalAnswerDurationInSeconds / omniUser.SMSAnswered;
                                                }
                                            }
                                        }
                                    }
                                }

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
                            else
                            {
                                // For an unknown type, the answered count raised above stays
                                // raised and the steps below still run.
                                WallBoardApp.LogContactCenter("Unknown Mediastream Type from ContactCenterConversationAssignedBySupervisor");
                            }

                            // With the conversation off the waiting list, a repeated assignment
                            // event for it fails the check above and is not counted twice.
                            queue.MediaStreamsInQueueDictionary.Remove(KempConversationId);

                            // The set starts with the assigned agent so that a later transfer to
                            // that same agent adds no second answered count.
                            var transferedAgentLoginIdList = new HashSet<string>();
                            transferedAgentLoginIdList.Add(TargetLoginId);
                            // Dictionary.Add throws if this conversation id already has an entry.
                            // The catch below then logs it, and the outcome recalculation and CSV
                            // lines are skipped, although the counters above have already changed.
                            queue.TransferedConversationDictionary.Add(KempConversationId, transferedAgentLoginIdList);

                            // Runs after every counter above is final, so the outcome figures
                            // include this assignment.
                            queue.CalculateConversationsOutcome();

                            LogCCSEvents(queue, MediaStreamIdentifier, Type, KempConversationId);
                            // The agent line is written only if the target agent and its stats for
                            // this queue were both found.
                            LogCCSAgentEvents(queue, bwUser, omniUser, MediaStreamIdentifier, Type, KempConversationId);
                        }
                    }
                }
                else
                {
                    WallBoardApp.LogContactCenter("ContactCenterConversationAssignedBySupervisor - MediastreamId Not Found In Any of the Contact Center Queues : " + MediaStreamIdentifier);
                }
            }
            catch (Exception ex)
            {
                // The class and method names are passed so the log shows which event handler
                // failed.
                WallBoardApp.LogException("ContactCenterConversationAssignedBySupervisor", "UpdateStats()", ex);
            }
        }
    }

}
