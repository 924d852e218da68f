/*
 * Handles a conversation-reserved event, in which an agent takes a queued conversation. For web
 * chat, email, Twitter and SMS, UpdateStats moves a still-queued conversation out of the queue and
 * routing dictionaries and counts it as answered. It folds the wait into average answer times for
 * the queue, the agent's BWUser and that agent's per-queue OmniChannelUser. The id is then
 * recorded in TransferedConversationDictionary with the reserving agent, and for web chats a later
 * reservation by a different agent adds an answered count for that agent. Queue and agent event
 * logs are written at the end.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// Deserialized from the unityContactCenter root, with the conversation id as a child element
    /// and the queue, stream, event and reserving user as attributes.
    /// </summary>
    [XmlRoot(ElementName = "unityContactCenter")]
    public class ContactCenterQueueConversationReserved : ContactCenterEvent
    {
        [XmlElement(ElementName = "kempConversationId")]
        public string KempConversationId { get; set; }

        [XmlAttribute(AttributeName = "event")]
        public string Event { get; set; }

        [XmlAttribute(AttributeName = "mediaStreamId")]
        public string MediaStreamId { get; set; }

        [XmlAttribute(AttributeName = "queueId")]
        public string QueueId { get; set; }

        /// <summary>
        /// The reserving agent; it is the key into BWUserdictionary and the member recorded in the
        /// conversation's transfer set.
        /// </summary>
        [XmlAttribute(AttributeName = "userId")]
        public string UserId { get; set; }

        /// <summary>
        /// Each per-type branch handles a first reservation the same way: it requires the id to be
        /// in the queue dictionary, lowers the queued and routing counts, raises answered and
        /// averages the wait. Nothing happens when the queue or stream is unknown. Because the id
        /// leaves the queue dictionary, a repeated reservation skips these counters, so the removal
        /// must stay after the statistics that read the stored entry.
        /// </summary>
        public override void UpdateStats()
        {
            try
            {
                CallCenter myCallCenter = null;
                QueueMediaStreams myQueuedMediaStreams = null;
                BWUser myBwUser = null;
                OmniChannelUser myOmniUser = null;
                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(QueueId))
                {
                    myCallCenter = (CallCenter)WallBoardApp.Instance.BWCallCenterDictionary[QueueId];
                    WallBoardApp.LogContactCenter(" QueueId: " + QueueId + " Queue Name: " + myCallCenter.Name + "  MediaStreamId: " + MediaStreamId + "  KempConversationId: " + KempConversationId + "  Conversation Reserved By: " + UserId);
                    if (myCallCenter.MediaStreamsDictionary.ContainsKey(MediaStreamId))
                    {
                        myQueuedMediaStreams = myCallCenter.MediaStreamsDictionary[MediaStreamId];
                        if (myQueuedMediaStreams != null)
                        {
                            mediaStreamType = myQueuedMediaStreams.MediaStreamType;
                        }
                    }
                }
                // Both objects are needed: the queue for its dictionaries and counters, the stream
                // for its Answered tally.
                if (myCallCenter != null && myQueuedMediaStreams != null)
                {
                    // The stream's Answered count rises for any media type that is still queued,
                    // including types that fall to the unknown-type branch, and it does so before
                    // any branch removes the id.
                    if (myCallCenter.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                    {
                        myQueuedMediaStreams.Answered++;
                    }

                    // Web chat is the only type that also handles a reservation of an id that is
                    // no longer queued, through the transfer check further down.
                    if (mediaStreamType == MediaStreamType.WebChat)
                    {
                        if (myCallCenter.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                        {
                            myCallCenter.WebChatsQueued--;
                            myCallCenter.TotalConversationsQueued--;
                            myCallCenter.WebchatRouting--;
                            myCallCenter.WebChatsAnswered++;
                            QueuedMediaStream queuedMediaStream = myCallCenter.MediaStreamsInQueueDictionary[KempConversationId];

                            double mediaStreamDuration = 0;
                            // The entry was stored by the added event with that event's
                            // OriginatedTime; the wait is measured against this event's
                            // OriginatedTime, and the same duration feeds the queue, agent and
                            // per-queue totals.
                            mediaStreamDuration = queuedMediaStream.GetTotalSecondsWaiting(OriginatedTime);
                            myCallCenter.WebChatsTotalAnswerDurationInSeconds = myCallCenter.WebChatsTotalAnswerDurationInSeconds + mediaStreamDuration;
                            if (myCallCenter.WebChatsTotalAnswerDurationInSeconds > 0)
                            {
                                // Average = total seconds / answered count; with chats answered
                                // after 20, 30 and 40 seconds, the total is 90 and
                                // WebChatAverageAnswer is 90 / 3 = 30. The positive check skips
                                // the division while the total is still zero.
                                myCallCenter.WebChatAverageAnswer = myCallCenter.WebChatsTotalAnswerDurationInSeconds / myCallCenter.WebChatsAnswered;
                            }
                            // If the reserving agent is not in BWUserdictionary, the queue figures
                            // above still change but no agent statistics do, and myBwUser stays
                            // null for the agent log.
                            if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(UserId))
                            {
                                myBwUser = (BWUser)WallBoardApp.Instance.BWUserdictionary[UserId];
                                if (myBwUser != null)
                                {
                                    myBwUser.WebChatAnswered++;
                                    // The BWUser totals grow with reservations from any queue,
                                    // while the OmniChannelUser below keeps the figures for this
                                    // queue alone.
                                    myBwUser.WebChatsTotalAnswerDurationInSeconds = myBwUser.WebChatsTotalAnswerDurationInSeconds + mediaStreamDuration;
                                    if (myBwUser.WebChatsTotalAnswerDurationInSeconds > 0)
                                    {
                                        myBwUser.WebChatAverageAnswer = myBwUser.WebChatsTotalAnswerDurationInSeconds / myBwUser.WebChatAnswered;
                                    }
                                    // CallcenterStatsDictionary holds the agent's figures for each
                                    // queue keyed by QueueId, so the same answer is also counted
                                    // against this agent on this queue.
                                    if (myBwUser.CallcenterStatsDictionary.ContainsKey(QueueId))
                                    {
                                        myOmniUser = (OmniChannelUser)myBwUser.CallcenterStatsDictionary[QueueId];
                                        if (myOmniUser != null)
                                        {
                                            myOmniUser.WebChatAnswered++;
                                            myOmniUser.WebChatsTotalAnswerDurationInSeconds = myOmniUser.WebChatsTotalAnswerDurationInSeconds + mediaStreamDuration;
                                            if (myOmniUser.WebChatsTotalAnswerDurationInSeconds > 0)
                                            {
                                                myOmniUser.WebChatAverageAnswer = myOmniUser.WebChatsTotalAnswerDurationInSeconds / myOmniUser.WebChatAnswered;
                                            }
                                        }
                                    }
                                }
                            }

                            //Transferes - to count users who joined in transfar and also
                            myCallCenter.MediaStreamsInQueueDictionary.Remove(KempConversationId);
                            // By this point the id has left the queue dictionary, so a second
                            // reservation of the same conversation skips the block above; the
                            // routing entry is removed only if present.
                            if (myCallCenter.MediaStreamsInRoutingDictionary.ContainsKey(KempConversationId))
                            {
                                myCallCenter.MediaStreamsInRoutingDictionary.Remove(KempConversationId);
                            }
                            // Starts the set of agents who have handled this conversation with the
                            // reserving agent, so the transfer check just below finds that agent
                            // already present and adds no second count.
                            HashSet<string> transferedUsersList = new HashSet<string>();
                            transferedUsersList.Add(UserId);
                            myCallCenter.TransferedConversationDictionary.Add(KempConversationId, transferedUsersList);
                        }

                        // Runs on every web chat reservation. On the first, it does nothing
                        // because the set already holds UserId. On a later reservation by another
                        // agent, such as after a transfer, the conversation is no longer queued,
                        // so this block alone credits that agent.
                        if (myCallCenter.TransferedConversationDictionary.ContainsKey(KempConversationId))
                        {
                            if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(UserId))
                            {
                                myBwUser = (BWUser)WallBoardApp.Instance.BWUserdictionary[UserId];
                                if (myBwUser != null)
                                {
                                    HashSet<string> existingTransferedUserList = new HashSet<string>();
                                    existingTransferedUserList = myCallCenter.TransferedConversationDictionary[KempConversationId];
                                    // Each agent is credited at most once per conversation,
                                    // however many times it reserves it.
                                    if (!existingTransferedUserList.Contains(UserId))
                                    {
                                        // Only the agent and per-queue answered counts rise here;
                                        // no duration is added, and the queue's WebChatsAnswered
                                        // is not changed.
                                        myBwUser.WebChatAnswered++;
                                        if (myBwUser.CallcenterStatsDictionary.ContainsKey(QueueId))
                                        {
                                            myOmniUser = (OmniChannelUser)myBwUser.CallcenterStatsDictionary[QueueId];
                                            if (myOmniUser != null)
                                            {
                                                myOmniUser.WebChatAnswered++;
                                            }
                                        }
                                        existingTransferedUserList.Add(UserId);
                                        myCallCenter.TransferedConversationDictionary[KempConversationId] = existingTransferedUserList;
                                    }
                                }
                            }
                        }
                        // For web chats only the outcome figures are recalculated, whether or not
                        // anything above changed.
                        myCallCenter.CalculateConversationsOutcome();
                    }
                    else if (mediaStreamType == MediaStreamType.IMAP)
                    {
                        // Email repeats the first-reservation steps of web chat with its own
                        // counters, but has no transfer check, so a later reservation by another
                        // agent is not credited.
                        if (myCallCenter.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                        {
                            myCallCenter.EmailsQueued--;
                            myCallCenter.TotalConversationsQueued--;
                            myCallCenter.EmailRouting--;
                            myCallCenter.EmailsAnswered++;
                            QueuedMediaStream queuedMediaStream = myCallCenter.MediaStreamsInQueueDictionary[KempConversationId];

                            double mediaStreamDuration = 0;
                            mediaStreamDuration = queuedMediaStream.GetTotalSecondsWaiting(OriginatedTime);
                            // For example, email waits of 100 and 200 seconds give an
                            // EmailTotalAnswerDurationInSeconds of 300 and an EmailsAverageAnswer
                            // of 150.
                            myCallCenter.EmailTotalAnswerDurationInSeconds = myCallCenter.EmailTotalAnswerDurationInSeconds + mediaStreamDuration;
                            if (myCallCenter.EmailTotalAnswerDurationInSeconds > 0)
                            {
                                myCallCenter.EmailsAverageAnswer = myCallCenter.EmailTotalAnswerDurationInSeconds / myCallCenter.EmailsAnswered;
                            }
                            if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(UserId))
                            {
                                myBwUser = (BWUser)WallBoardApp.Instance.BWUserdictionary[UserId];
                                if (myBwUser != null)
                                {
                                    myBwUser.EmailAnswered++;
                                    myBwUser.EmailTotalAnswerDurationInSeconds = myBwUser.EmailTotalAnswerDurationInSeconds + mediaStreamDuration;
                                    if (myBwUser.EmailTotalAnswerDurationInSeconds > 0)
                                    {
                                        myBwUser.EmailAverageAnswer = myBwUser.EmailTotalAnswerDurationInSeconds / myBwUser.EmailAnswered;
                                    }
                                    if (myBwUser.CallcenterStatsDictionary.ContainsKey(QueueId))
                                    {
                                        myOmniUser = (OmniChannelUser)myBwUser.CallcenterStatsDictionary[QueueId];
                                        if (myOmniUser != null)
                                        {
                                            myOmniUser.EmailAnswered++;
                                            myOmniUser.EmailTotalAnswerDurationInSeconds = myOmniUser.EmailTotalAnswerDurationInSeconds + mediaStreamDuration;
                                            if (myOmniUser.EmailTotalAnswerDurationInSeconds > 0)
                                            {
                                                myOmniUser.EmailAverageAnswer = myOmniUser.EmailTotalAnswerDurationInSeconds / myOmniUser.EmailAnswered;
                                            }
                                        }
                                    }
                                }
                            }

                            //Transferes - to count users who joined in transfar and also
                            myCallCenter.MediaStreamsInQueueDictionary.Remove(KempConversationId);
                            if (myCallCenter.MediaStreamsInRoutingDictionary.ContainsKey(KempConversationId))
                            {
                                myCallCenter.MediaStreamsInRoutingDictionary.Remove(KempConversationId);
                            }
                            HashSet<string> transferedUsersList = new HashSet<string>();
                            transferedUsersList.Add(UserId);
                            // The transfer entry is still stored for email, although in this
                            // handler only the web chat branch reads these sets.
                            myCallCenter.TransferedConversationDictionary.Add(KempConversationId, transferedUsersList);
                            // Unlike web chat, the email, Twitter and SMS branches recalculate
                            // routing as well as outcome, and only when the conversation was still
                            // queued.
                            myCallCenter.CalculateRoutingConversations();
                            myCallCenter.CalculateConversationsOutcome();
                        }
                    }
                    else if (mediaStreamType == MediaStreamType.Twitter)
                    {
                        // Twitter mirrors the email branch, using the Tweets and Twitter counters.
                        if (myCallCenter.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                        {
                            myCallCenter.TweetsQueued--;
                            myCallCenter.TotalConversationsQueued--;
                            myCallCenter.TwitterRouting--;
                            myCallCenter.TweetsAnswered++;
                            QueuedMediaStream queuedMediaStream = myCallCenter.MediaStreamsInQueueDictionary[KempConversationId];

                            double mediaStreamDuration = 0;
                            mediaStreamDuration = queuedMediaStream.GetTotalSecondsWaiting(OriginatedTime);
                            myCallCenter.TweetsTotalAnswerDurationInSeconds = myCallCenter.TweetsTotalAnswerDurationInSeconds + mediaStreamDuration;
                            if (myCallCenter.TweetsTotalAnswerDurationInSeconds > 0)
                            {
                                myCallCenter.TwitterAverageAnswer = myCallCenter.TweetsTotalAnswerDurationInSeconds / myCallCenter.TweetsAnswered;
                            }
                            if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(UserId))
                            {
                                myBwUser = (BWUser)WallBoardApp.Instance.BWUserdictionary[UserId];
                                if (myBwUser != null)
                                {
                                    myBwUser.TweetsAnswered++;
                                    myBwUser.TwitterTotalAnswerDurationInSeconds = myBwUser.TwitterTotalAnswerDurationInSeconds + mediaStreamDuration;
                                    if (myBwUser.TwitterTotalAnswerDurationInSeconds > 0)
                                    {
                                        myBwUser.TwitterAverageAnswer = myBwUser.TwitterTotalAnswerDurationInSeconds / myBwUser.TweetsAnswered;
                                    }
                                    if (myBwUser.CallcenterStatsDictionary.ContainsKey(QueueId))
                                    {
                                        myOmniUser = (OmniChannelUser)myBwUser.CallcenterStatsDictionary[QueueId];
                                        if (myOmniUser != null)
                                        {
                                            myOmniUser.TweetsAnswered++;
                                            myOmniUser.TwitterTotalAnswerDurationInSeconds = myOmniUser.TwitterTotalAnswerDurationInSeconds + mediaStreamDuration;
                                            if (myOmniUser.TwitterTotalAnswerDurationInSeconds > 0)
                                            {
                                                myOmniUser.TwitterAverageAnswer = myOmniUser.TwitterTotalAnswerDurationInSeconds / myOmniUser.TweetsAnswered;
                                            }
                                        }
                                    }
                                }
                            }

                            //Transferes - to count users who joined in transfar and also
                            myCallCenter.MediaStreamsInQueueDictionary.Remove(KempConversationId);
                            if (myCallCenter.MediaStreamsInRoutingDictionary.ContainsKey(KempConversationId))
                            {
                                myCallCenter.MediaStreamsInRoutingDictionary.Remove(KempConversationId);
                            }
                            HashSet<string> transferedUsersList = new HashSet<string>();
                            transferedUsersList.Add(UserId);
                            myCallCenter.TransferedConversationDictionary.Add(KempConversationId, transferedUsersList);
                            myCallCenter.CalculateRoutingConversations();
                            myCallCenter.CalculateConversationsOutcome();
                        }
                    }
                    else if (mediaStreamType == MediaStreamType.SMS)
                    {
                        // SMS mirrors the email branch, using the SMS counters.
                        if (myCallCenter.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                        {
                            myCallCenter.SMSQueued--;
                            myCallCenter.TotalConversationsQueued--;
                            myCallCenter.SMSRouting--;
                            myCallCenter.SMSAnswered++;
                            QueuedMediaStream queuedMediaStream = myCallCenter.MediaStreamsInQueueDictionary[KempConversationId];

                            double mediaStreamDuration = 0;
                            mediaStreamDuration = queuedMediaStream.GetTotalSecondsWaiting(OriginatedTime);
                            myCallCenter.SMSTotalAnswerDurationInSeconds = myCallCenter.SMSTotalAnswerDurationInSeconds + mediaStreamDuration;
                            if (myCallCenter.SMSTotalAnswerDurationInSeconds > 0)
                            {
                                myCallCenter.SMSAverageAnswer = myCallCenter.SMSTotalAnswerDurationInSeconds / myCallCenter.SMSAnswered;
                            }
                            if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(UserId))
                            {
                                myBwUser = (BWUser)WallBoardApp.Instance.BWUserdictionary[UserId];
                                if (myBwUser != null)
                                {
                                    myBwUser.SMSAnswered++;
                                    myBwUser.SMSTotalAnswerDurationInSeconds = myBwUser.SMSTotalAnswerDurationInSeconds + mediaStreamDuration;
                                    if (myBwUser.SMSTotalAnswerDurationInSeconds > 0)
                                    {
                                        myBwUser.SMSAverageAnswer = myBwUser.SMSTotalAnswerDurationInSeconds / myBwUser.SMSAnswered;
                                    }
                                    if (myBwUser.CallcenterStatsDictionary.ContainsKey(QueueId))
                                    {
                                        myOmniUser = (OmniChannelUser)myBwUser.CallcenterStatsDictionary[QueueId];
                                        if (myOmniUser != null)
                                        {
                                            myOmniUser.SMSAnswered++;
                                            myOmniUser.SMSTotalAnswerDurationInSeconds = myOmniUser.SMSTotalAnswerDurationInSeconds + mediaStreamDuration;
                                            if (myOmniUser.SMSTotalAnswerDurationInSeconds > 0)
                                            {
                                                myOmniUser.SMSAverageAnswer = myOmniUser.SMSTotalAnswerDurationInSeconds / myOmniUser.SMSAnswered;
                                            }
                                        }
                                    }
                                }
                            }

                            //Transferes - to count users who joined in transfar and also
                            myCallCenter.MediaStreamsInQueueDictionary.Remove(KempConversationId);
                            if (myCallCenter.MediaStreamsInRoutingDictionary.ContainsKey(KempConversationId))
                            {
                                myCallCenter.MediaStreamsInRoutingDictionary.Remove(KempConversationId);
                            }
                            HashSet<string> transferedUsersList = new HashSet<string>();
                            transferedUsersList.Add(UserId);
                            myCallCenter.TransferedConversationDictionary.Add(KempConversationId, transferedUsersList);
                            myCallCenter.CalculateRoutingConversations();
                            myCallCenter.CalculateConversationsOutcome();
                        }
                    }
                    else
                    {
                        // Callbacks and any other type end here, after the stream's Answered count
                        // above may already have risen.
                        WallBoardApp.LogContactCenter("Unknown Mediastream Type received from ContactCenterQueueConversationReserved Event");
                    }
                    // Both logs run whenever the queue and stream are known, even if no branch
                    // changed anything; myBwUser and myOmniUser stay null unless an agent lookup
                    // above succeeded.
                    LogCCSEvents(myCallCenter, MediaStreamId, Event, KempConversationId);
                    LogCCSAgentEvents(myCallCenter, myBwUser, myOmniUser, MediaStreamId, Event, KempConversationId);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged under this handler's name instead of reaching the
                // caller.
                WallBoardApp.LogException("ContactCenterQueueConversationReserved", "UpdateStats()", ex);
            }
        }
    }
}
