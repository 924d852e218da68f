/*
 * Handles a queue's conversation-missed event. UpdateStats resolves the CallCenter and the
 * stream's QueueMediaStreams through WallBoardApp.Instance. It proceeds only when both exist and
 * the conversation id is still in the queue dictionary. Web chats are then fully retired as
 * missed, with their abandoned wait added to the average, while email, Twitter and SMS only leave
 * routing and count as unanswered. Routing removal and the routing, unanswered and outcome
 * recalculations run for every type that reaches that point.
 */
using System;
using System.Xml.Serialization;

namespace UnityDashboard
{
    [XmlRoot(ElementName = "unityContactCenter")]
    public class ContactCenterQueueConversationMissed : ContactCenterEvent
    {
        [XmlElement(ElementName = "message")]
        public MissedMessage Message { get; set; }

        [XmlAttribute(AttributeName = "event")]
        public string Event { get; set; }

        [XmlAttribute(AttributeName = "mediaStreamId")]
        public string MediaStreamId { get; set; }

        [XmlAttribute(AttributeName = "queueId")]
        public string QueueId { get; set; }

        public override void UpdateStats()
        {
            try
            {
                CallCenter myCallCenter = null;
                QueueMediaStreams myQueuedMediaStreams = null;
                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(QueueId))
                {
                    myCallCenter = (CallCenter)WallBoardApp.Instance.BWCallCenterDictionary[QueueId];
                    WallBoardApp.LogContactCenter(" QueueId: " + QueueId + " Queue Name: " + myCallCenter.Name + "  MediaStreamId: " + MediaStreamId + "  KempConversationId: " + Message.KempConversationId);
                    if (myCallCenter.MediaStreamsDictionary.ContainsKey(MediaStreamId))
                    {
                        myQueuedMediaStreams = myCallCenter.MediaStreamsDictionary[MediaStreamId];
                        if (myQueuedMediaStreams != null)
                        {
                            mediaStreamType = myQueuedMediaStreams.MediaStreamType;
                        }
                    }
                }
                // Unlike the added and closed handlers, this one requires the stream object,
                // because its Missed and Unanswered counters are updated below.
                if (myCallCenter != null && myQueuedMediaStreams != null)
                {
                    if (myCallCenter.MediaStreamsInQueueDictionary.ContainsKey(Message.KempConversationId))
                    {
                        // The stored entry is read before branching because the web chat branch
                        // needs its queue time for the abandoned duration.
                        QueuedMediaStream queuedMediaStream = myCallCenter.MediaStreamsInQueueDictionary[Message.KempConversationId];

                        if (mediaStreamType == MediaStreamType.WebChat)
                        {
                            //Webchat
                            myCallCenter.WebChatsQueued--;
                            myCallCenter.TotalConversationsQueued--;
                            myCallCenter.WebChatsLiveNow--;
                            myCallCenter.WebchatRouting--;
                            myCallCenter.WebChatsMissed++;
                            myQueuedMediaStreams.Missed++;

                            // Adds this chat's waiting seconds to the abandoned total; for
                            // example, a previous total of 60 over one missed chat plus a
                            // 40-second wait gives 100 / 2 = 50.
                            myCallCenter.WebChatsTotalAbandonedDurationInSeconds = myCallCenter.WebChatsTotalAbandonedDurationInSeconds + queuedMediaStream.GetTotalSecondsWaiting(OriginatedTime);
                            if (myCallCenter.WebChatsTotalAbandonedDurationInSeconds > 0)
                            {
                                myCallCenter.WebChatAverageMissed = myCallCenter.WebChatsTotalAbandonedDurationInSeconds / myCallCenter.WebChatsMissed;

                            }

                            // A missed web chat leaves both the queue and live-now, so a following
                            // close or reserve for the same id finds nothing to count.
                            myCallCenter.MediaStreamsInQueueDictionary.Remove(Message.KempConversationId);
                            if (myCallCenter.LiveNowConversationDictionary.ContainsKey(Message.KempConversationId))
                            {
                                myCallCenter.LiveNowConversationDictionary.Remove(Message.KempConversationId);
                            }
                            myCallCenter.CalculateLiveNowConversations();
                        }
                        else if (mediaStreamType == MediaStreamType.IMAP)
                        {
                            // Email, Twitter and SMS keep their queue entry and their queued and
                            // live-now counters; only routing and the unanswered tallies move.
                            myCallCenter.EmailRouting--;
                            myCallCenter.EmailUnanswered++;
                            myQueuedMediaStreams.Unanswered++;
                        }
                        else if (mediaStreamType == MediaStreamType.Twitter)
                        {
                            myCallCenter.TwitterRouting--;
                            myCallCenter.TwitterUnanswered++;
                            myQueuedMediaStreams.Unanswered++;
                        }
                        else if (mediaStreamType == MediaStreamType.SMS)
                        {
                            myCallCenter.SMSRouting--;
                            myCallCenter.SMSUnAnswered++;
                            myQueuedMediaStreams.Unanswered++;
                        }
                        else
                        {
                            // Callbacks also arrive here, since no branch above handles them.
                            WallBoardApp.LogContactCenter("Unknown Mediastream Type received from ContactCenterQueueConversationAdded Event");
                        }

                        // Applies to every type that reached this block, including those that fell
                        // to the else branch, so routing is cleared for them too.
                        if (myCallCenter.MediaStreamsInRoutingDictionary.ContainsKey(Message.KempConversationId))
                        {
                            myCallCenter.MediaStreamsInRoutingDictionary.Remove(Message.KempConversationId);
                        }
                        myCallCenter.CalculateRoutingConversations();
                        myCallCenter.CalculateUnAnsweredConversations();
                        myCallCenter.CalculateConversationsOutcome();
                        LogCCSEvents(myCallCenter, MediaStreamId, Event, Message.KempConversationId);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ContactCenterQueueConversationMissed", "UpdateStats()", ex);
            }
        }
    }

    /// <summary>
    /// Only the conversation id is read from the missed event's message element.
    /// </summary>
    [XmlRoot(ElementName = "message")]
    public class MissedMessage
    {
        [XmlElement(ElementName = "kempConversationId")]
        public string KempConversationId { get; set; }
    }
}
