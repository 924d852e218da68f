/*
 * Handles a contact-center "customMessage" event reporting that an agent took a conversation
 * waiting in a queue. UpdateStats finds the queue and media stream, then moves that conversation's
 * counters from queued and unanswered to answered, and adds its wait time at three levels: queue,
 * agent, and the agent's stats for that queue. Averages are recomputed as total seconds divided by
 * answered count. The conversation is then taken out of the in-queue and routing dictionaries,
 * recorded as transferred to the agent, and the queue's derived totals are recalculated before the
 * events are logged.
 */
namespace UnityDashboard

{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Deserialised from XML whose root is customMessage; the attributes map each element or
    /// attribute name to the property below it.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "customMessage")]
    public class ContactCenterCallbackUpdate : ContactCenterEvent
    {
        /// <summary>
        /// Set from the matched queue's LoginId on each UpdateStats and used as the key into an
        /// agent's per-queue stats.
        /// </summary>
        private string QueueId;
        [System.Xml.Serialization.XmlElementAttribute("loginId")]
        public string LoginId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("kempConversationId")]
        public string KempConversationId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("mediaStreamIdentifier")]
        public string MediaStreamIdentifier { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("callbackDateTimeInUtc")]
        public string CallbackDateTimeInUtc { get; set; }
        /// <summary>
        /// Read from the root's type attribute and passed only to the event logging calls.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// Applies this event to the shared queue and agent statistics held by
        /// WallBoardApp.Instance, and catches and logs any exception.
        /// </summary>
        public override void UpdateStats()
        {
            try
            {
                // The queue is found by media stream id; when no queue has that stream, only the
                // log message at the end is written.
                var q = WallBoardApp.Instance.GetQueueById(this.MediaStreamIdentifier);
                if (q != null)
                {
                    QueueMediaStreams mediastream1 = null;
                    QueueId = q.LoginId;
                    BWUser agent = null;
                    OmniChannelUser queueStats = null;

                    WallBoardApp.LogContactCenter(" QueueId: " + this.QueueId + " Queue Name: "+q.Name+"  MediaStreamId: " + this.MediaStreamIdentifier + "  KempConversationId: " + this.KempConversationId + " Conversation Reservedby: " + this.LoginId);

                    // mediaStreamType is set only when the queue lists this stream, and the
                    // branches below depend on it.
                    if (q.MediaStreamsDictionary.ContainsKey(this.MediaStreamIdentifier))
                    {
                        mediastream1 = q.MediaStreamsDictionary[this.MediaStreamIdentifier];
                        if (mediastream1 != null)
                        {
                            this.mediaStreamType = mediastream1.MediaStreamType;
                        }
                    }

                    // A stream missing from the queue stops processing here, with no counters
                    // changed and no further log.
                    if (mediastream1 != null)
                    {
                        // Only conversations still waiting in the queue are counted, and they are
                        // removed below, so a repeated event for the same conversation changes
                        // nothing.
                        if (q.MediaStreamsInQueueDictionary.ContainsKey(this.KempConversationId))
                        {
                            //This media are in mediaStreamsInQueue and are answered
                            var media = q.MediaStreamsInQueueDictionary[this.KempConversationId];

                            // Stream-level counters move for every media type, including the
                            // unknown case, which changes no queue totals.
                            mediastream1.Answered++;
                            mediastream1.Unanswered--;
                            // Each media branch repeats one pattern: decrement queued, total
                            // queued and unanswered, increment answered, then add wait time and
                            // average at the queue, agent and agent-per-queue levels.
                            if (this.mediaStreamType == MediaStreamType.CallBack)
                            {
                                q.CallbacksQueued--;
                                q.TotalConversationsQueued--;
                                q.CallbackUnAnswered--;

                                q.CallbacksAnswered++;
                                // The same wait, measured up to this event's OriginatedTime, is
                                // added at all three levels.
                                q.CallbackTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);
                                if (q.CallbackTotalAnswerDurationInSeconds > 0)
                                {
                                    // The count was just incremented, so the divisor is never
                                    // zero; for example, 120 total seconds over 4 answered gives
                                    // 30. A total of 0 leaves the average unchanged.
                                    q.CallbackAverageAnswer = q.CallbackTotalAnswerDurationInSeconds / q.CallbacksAnswered;
                                }
                                // The agent is the one named by LoginId; if that agent is not
                                // found, agent stays null and only the queue-level figures change.
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(this.LoginId))
                                {
                                    agent = WallBoardApp.Instance.BWUserdictionary[this.LoginId];
                                    if (agent != null)
                                    {
                                        agent.CallbackAnswered++;
                                        agent.CallbackTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);

                                        if (agent.CallbackTotalAnswerDurationInSeconds > 0)
                                        {
                                            agent.CallbackAverageAnswer = agent.CallbackTotalAnswerDurationInSeconds / agent.CallbackAnswered;
                                        }
                                        // Per-queue agent stats are keyed by the queue's LoginId
                                        // in QueueId, not by the media stream id.
                                        if (agent.CallcenterStatsDictionary.ContainsKey(this.QueueId))
                                        {
                                            queueStats = agent.CallcenterStatsDictionary[this.QueueId];
                                            if (queueStats != null)
                                            {
                                                queueStats.CallbackAnswered++;
                                                queueStats.CallbackTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);

                                                if (queueStats.CallbackTotalAnswerDurationInSeconds > 0)
                                                {
                                                    queueStats.CallbackAverageAnswer = queueStats.CallbackTotalAnswerDurationInSeconds / queueStats.CallbackAnswered;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (this.mediaStreamType == MediaStreamType.IMAP)
                            {
                                // IMAP streams are counted as email.
                                q.EmailsQueued--;
                                q.TotalConversationsQueued--;
                                q.EmailUnanswered--;

                                q.EmailsAnswered++;
                                q.EmailTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);
                                if (q.EmailTotalAnswerDurationInSeconds > 0)
                                {
                                    q.EmailsAverageAnswer = q.EmailTotalAnswerDurationInSeconds / q.EmailsAnswered;
                                }
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(this.LoginId))
                                {
                                    agent = WallBoardApp.Instance.BWUserdictionary[this.LoginId];
                                    if (agent != null)
                                    {
                                        agent.EmailAnswered++;
                                        agent.EmailTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);
                                        if (agent.EmailTotalAnswerDurationInSeconds > 0)
                                        {
                                            agent.EmailAverageAnswer = agent.EmailTotalAnswerDurationInSeconds / agent.EmailAnswered;
                                        }
                                        if (agent.CallcenterStatsDictionary.ContainsKey(this.QueueId))
                                        {
                                            queueStats = agent.CallcenterStatsDictionary[this.QueueId];
                                            if (queueStats != null)
                                            {
                                                queueStats.EmailAnswered++;
                                                queueStats.EmailTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);
                                                if (queueStats.EmailTotalAnswerDurationInSeconds > 0)
                                                {
                                                    queueStats.EmailAverageAnswer = queueStats.EmailTotalAnswerDurationInSeconds / queueStats.EmailAnswered;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            else if (this.mediaStreamType == MediaStreamType.Twitter)
                            {
                                // Twitter streams follow the same pattern, with tweet counters.
                                q.TweetsQueued--;
                                q.TotalConversationsQueued--;
                                q.TwitterUnanswered--;

                                q.TweetsAnswered++;
                                q.TweetsTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);
                                if (q.TweetsTotalAnswerDurationInSeconds > 0)
                                {
                                    q.TwitterAverageAnswer = q.TweetsTotalAnswerDurationInSeconds / q.TweetsAnswered;
                                }
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(this.LoginId))
                                {
                                    agent = WallBoardApp.Instance.BWUserdictionary[this.LoginId];
                                    if (agent != null)
                                    {
                                        agent.TweetsAnswered++;
                                        agent.TwitterTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);

                                        if (agent.TwitterTotalAnswerDurationInSeconds > 0)
                                        {
                                            agent.TwitterAverageAnswer = agent.TwitterTotalAnswerDurationInSeconds / agent.TweetsAnswered;
                                        }
                                        if (agent.CallcenterStatsDictionary.ContainsKey(this.QueueId))
                                        {
                                            queueStats = agent.CallcenterStatsDictionary[this.QueueId];
                                            if (queueStats != null)
                                            {
                                                queueStats.TweetsAnswered++;
                                                queueStats.TwitterTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);

                                                if (queueStats.TwitterTotalAnswerDurationInSeconds > 0)
                                                {
                                                    queueStats.TwitterAverageAnswer = queueStats.TwitterTotalAnswerDurationInSeconds / queueStats.TweetsAnswered;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (this.mediaStreamType == MediaStreamType.SMS)
                            {
                                // SMS streams follow the same pattern, with SMS counters.
                                q.SMSQueued--;
                                q.TotalConversationsQueued--;
                                q.SMSUnAnswered--;
                                q.SMSAnswered++;
                                q.SMSTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);
                                if (q.SMSTotalAnswerDurationInSeconds > 0)
                                {
                                    q.SMSAverageAnswer = q.SMSTotalAnswerDurationInSeconds / q.SMSAnswered;
                                }
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(this.LoginId))
                                {
                                    agent = WallBoardApp.Instance.BWUserdictionary[this.LoginId];
                                    if (agent != null)
                                    {
                                        agent.SMSAnswered++;
                                        agent.SMSTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);

                                        if (agent.SMSTotalAnswerDurationInSeconds > 0)
                                        {
                                            agent.SMSAverageAnswer = agent.SMSTotalAnswerDurationInSeconds / agent.SMSAnswered;
                                        }
                                        if (agent.CallcenterStatsDictionary.ContainsKey(this.QueueId))
                                        {
                                            queueStats = agent.CallcenterStatsDictionary[this.QueueId];
                                            if (queueStats != null)
                                            {
                                                queueStats.SMSAnswered++;
                                                queueStats.SMSTotalAnswerDurationInSeconds += media.GetTotalSecondsWaiting(this.OriginatedTime);

                                                if (queueStats.SMSTotalAnswerDurationInSeconds > 0)
                                                {
                                                    queueStats.SMSAverageAnswer = queueStats.SMSTotalAnswerDurationInSeconds / queueStats.SMSAnswered;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Unknown types only log; the conversation is still removed and
                                // recorded below.
                                WallBoardApp.LogContactCenter("Unknown Mediastream Type from ContactCenterCallbackUpdate");
                            }
                            // Removing the conversation here is what stops a later event from
                            // counting it twice.
                            q.MediaStreamsInQueueDictionary.Remove(this.KempConversationId);
                            // The routing count is recalculated only when the conversation was
                            // actually in routing.
                            if (q.MediaStreamsInRoutingDictionary.ContainsKey(this.KempConversationId))
                            {
                                q.MediaStreamsInRoutingDictionary.Remove(this.KempConversationId);
                                q.CalculateRoutingConversations();
                            }

                            // The conversation is recorded against a one-element set holding the
                            // answering agent's login.
                            var value = new HashSet<string>();
                            value.Add(this.LoginId);
                            // If Add throws on a conversation id already present, the catch logs
                            // it and the recalculations and event logs below are skipped.
                            q.TransferedConversationDictionary.Add(this.KempConversationId, value);

                            // These recalculations run after the dictionaries are updated, so they
                            // reflect the removal.
                            q.CalculateUnAnsweredConversations();
                            q.CalculateConversationsOutcome();

                            this.LogCCSEvents(q, this.MediaStreamIdentifier, this.Type, this.KempConversationId);
                            // agent and queueStats may still be null here when the agent or its
                            // per-queue stats were not found.
                            this.LogCCSAgentEvents(q, agent, queueStats, this.MediaStreamIdentifier, this.Type,  this.KempConversationId);
                        }
                    }
                }
                else
                {
                    WallBoardApp.LogContactCenter("ContactCenterCallbackUpdate - MediastreamId Not Found In Any of the Contact Center Queues : "+MediaStreamIdentifier);
                }

            }
            catch (System.Exception e)
            {
                // Counters changed before an exception stay changed, because nothing is rolled
                // back.
                WallBoardApp.LogException("ContactCenterCallbackUpdate","UpdateStats()",e);
            }
            
        }
    }
}
