/*
 * Applies a conversation-unstaffed event to its queue's live statistics, with different handling
 * for each media type. UpdateStats finds the queue by QueueId and the stream by MediaStreamId. A
 * web chat is counted as unstaffed and, if it was queued, is removed from the queued, routing and
 * live-now tracking. An email, tweet or SMS is instead registered as newly queued, live and
 * unanswered. Afterwards the queue's outcome figures are recalculated and the event is logged; an
 * unknown queue changes nothing, and exceptions are logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace UnityDashboard
{
    [XmlRootAttribute("unityContactCenter")]
    public class ContactCenterQueueConversationUnstaffed : ContactCenterEvent
    {
        /// <summary>
        /// The Message for the Conversation that is not being staffed.
        /// </summary>
        [XmlElement(ElementName = "message")]
        public UnstaffedMessage Message { get; set; }
        /// <summary>
        /// The type of the Event. 
        /// </summary>
        [XmlAttribute(AttributeName = "event")]
        public string Event { get; set; }
        /// <summary>
        /// MediaStream Id of the conversation.
        /// </summary>
        [XmlAttribute(AttributeName = "mediaStreamId")]
        public string MediaStreamId { get; set; }
        /// <summary>
        /// Queue Id of the conversation.
        /// </summary>
        [XmlAttribute(AttributeName = "queueId")]
        public string QueueId { get; set; }
        /// <summary>
        /// Updates the statistics of the conversation not being staffed.
        /// </summary>
        public override void UpdateStats()
        {
          
            
            try
            {
                CallCenter c = null;

                // Stays null when MediaStreamId is not one of the queue's streams. In that case
                // the web-chat branch skips the per-stream unstaffed count.
                QueueMediaStreams mediastreamObj = null;

                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(QueueId))
                {
                    c = WallBoardApp.Instance.BWCallCenterDictionary[QueueId];
                    WallBoardApp.LogContactCenter(" QueueId: " + QueueId + "  Queue Name: " + c.Name + "  MediaStreamId: " + MediaStreamId + "  KempConversationId: " + Message.KempConversationId);

                    if (c.MediaStreamsDictionary.ContainsKey(MediaStreamId))
                    {
                        mediaStreamType = c.MediaStreamsDictionary[MediaStreamId].MediaStreamType;
                    }
                }

                if (c != null)
                {

                    if (c.MediaStreamsDictionary.ContainsKey(MediaStreamId))
                    {
                        mediastreamObj = c.MediaStreamsDictionary[MediaStreamId];

                        if (mediastreamObj != null)
                            mediaStreamType = mediastreamObj.MediaStreamType;
                    }

                    // A web chat is counted as unstaffed on both the stream and the queue, whether
                    // or not the chat is still tracked as queued.
                    if (mediaStreamType == MediaStreamType.WebChat)
                    {
                        if (mediastreamObj != null)
                        {
                            mediastreamObj.Unstaffed++;
                        }
                        c.WebChatsUnstaffed++;

                        // Example: with WebChatsQueued 2, TotalConversationsQueued 5 and
                        // WebchatRouting 1, a queued chat k1 brings them to 1, 4 and 0. It is then
                        // dropped from the queue, routing and live-now dictionaries.
                        // WebChatsLiveNow falls only if k1 was also live. WebchatRouting is
                        // decremented even when k1 has no routing entry.
                        if (c.MediaStreamsInQueueDictionary.ContainsKey(Message.KempConversationId))
                        {
                            c.WebChatsQueued--;
                            c.TotalConversationsQueued--;
                            c.WebchatRouting--;

                            //Removing key from queing list
                            c.MediaStreamsInQueueDictionary.Remove(Message.KempConversationId);

                            //Removing key from routing list
                            if (c.MediaStreamsInRoutingDictionary.ContainsKey(Message.KempConversationId))
                            {
                                c.MediaStreamsInRoutingDictionary.Remove(Message.KempConversationId);
                            }

                            //Removing in livenow list
                            if (c.LiveNowConversationDictionary.ContainsKey(Message.KempConversationId))
                            {
                                c.WebChatsLiveNow--;
                                c.LiveNowConversationDictionary.Remove(Message.KempConversationId);
                            }
                        }
                        else
                        {
                            // A chat that is not tracked as queued is counted as received instead
                            // of being removed, so the unstaffed event alone registers it.
                            c.WebChatsReceived++;
                        }
                    }
                    else if (mediaStreamType == MediaStreamType.IMAP)
                    {
                        // Only the queue dictionary is checked. A conversation that is already
                        // queued leaves every counter unchanged. A new one is added to both the
                        // queue and live-now dictionaries, stamped with the event's
                        // OriginatedTime, and five queue counters rise by one.
                        if (!c.MediaStreamsInQueueDictionary.ContainsKey(Message.KempConversationId))
                        {
                            c.MediaStreamsInQueueDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime,MediaStreamType.IMAP));
                            c.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime,MediaStreamType.IMAP));
                            c.EmailsQueued++;
                            c.TotalConversationsQueued++;
                            c.EmailsReceived++;
                            c.EmailUnanswered++;
                            c.EmailsLiveNow++;

                            // The stream's own unanswered count rises together with the
                            // queue-level EmailUnanswered.
                            mediastreamObj.Unanswered++;
                            // Recomputed after the counters change, so the live-now and unanswered
                            // totals include this email.
                            c.CalculateLiveNowConversations();
                            c.CalculateUnAnsweredConversations();
                        }
                    }
                    else if (mediaStreamType == MediaStreamType.Twitter)
                    {
                        // Registers the conversation the same way as the email branch, but raises
                        // the Twitter counters.
                        if (!c.MediaStreamsInQueueDictionary.ContainsKey(Message.KempConversationId))
                        {
                            c.MediaStreamsInQueueDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime,MediaStreamType.Twitter));
                            c.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.Twitter));
                            c.TweetsQueued++;
                            c.TotalConversationsQueued++;
                            c.TweetsReceived++;
                            c.TwitterUnanswered++;
                            c.TweetsLiveNow++;

                            mediastreamObj.Unanswered++;
                            c.CalculateLiveNowConversations();
                            c.CalculateUnAnsweredConversations();
                        }
                    }
                    else if (mediaStreamType == MediaStreamType.SMS)
                    {
                        // Registers the conversation the same way as the email branch, but raises
                        // the SMS counters.
                        if (!c.MediaStreamsInQueueDictionary.ContainsKey(Message.KempConversationId))
                        {
                            c.MediaStreamsInQueueDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.SMS));
                            c.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.SMS));
                            c.SMSQueued++;
                            c.TotalConversationsQueued++;
                            c.SMSReceived++;
                            c.SMSUnAnswered++;
                            c.SMSLiveNow++;

                            mediastreamObj.Unanswered++;
                            c.CalculateLiveNowConversations();
                            c.CalculateUnAnsweredConversations();
                        }
                    }
                    else
                    {
                        // An unknown type changes no counters, but it still reaches the outcome
                        // recalculation and the event log below.
                        WallBoardApp.LogContactCenter("Unknown Mediastream Type received from ContactCenterQueueConversationUnstaffed Event");
                    }

                    // Runs for every media type on a known queue, so outcome figures are refreshed
                    // even when the branch above changed nothing.
                    c.CalculateConversationsOutcome();
                    LogCCSEvents(c, MediaStreamId, Event, Message.KempConversationId);
                }

               
            }
            catch (Exception ex)
            {

                WallBoardApp.LogException("ContactCenterQueueConversationUnstaffed", "UpdateStats()", ex);
            }


        }

    }
    /// <summary>
    /// The Message for the conversation that is unstaffed.
    /// </summary>
    [XmlRootAttribute("message")]
    public class UnstaffedMessage
    {
        /// <summary>
        /// The Kemp ConversationId of the conversation.
        /// </summary>
        [XmlElement(ElementName = "kempConversationId")]
        public string KempConversationId { get; set; }
    }
}
