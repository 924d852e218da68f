/*
 * Handles a conversation-closed event for a queue. UpdateStats resolves the CallCenter and the
 * stream type from WallBoardApp.Instance, then acts only on web chats. It drops the conversation
 * from live-now and, if the chat was still waiting in the queue, records it as missed and clears
 * its queue and routing entries. Other media types change no statistics, though LogCCSEvents still
 * runs whenever the queue is known.
 */
using System;
using System.Xml.Serialization;

namespace UnityDashboard
{
    [XmlRoot(ElementName = "unityContactCenter")]
    public class ContactCenterQueueConversationClosed : ContactCenterEvent
    {
        [XmlElement(ElementName = "kempConversationId")]
        public string KempConversationId { get; set; }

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
                    WallBoardApp.LogContactCenter(" QueueId: " + QueueId + " Queue Name: " + myCallCenter.Name + "  MediaStreamId: " + MediaStreamId + "  KempConversationId: " + KempConversationId);
                    if (myCallCenter.MediaStreamsDictionary.ContainsKey(MediaStreamId))
                    {
                        myQueuedMediaStreams = myCallCenter.MediaStreamsDictionary[MediaStreamId];
                        if (myQueuedMediaStreams != null)
                        {
                            mediaStreamType = myQueuedMediaStreams.MediaStreamType;
                        }
                    }
                }
                if (myCallCenter != null)
                {
                    if (mediaStreamType == MediaStreamType.WebChat)
                    {
                        // A closed chat leaves live-now whether or not an agent had reserved it;
                        // the containment check keeps a repeated close from decrementing twice.
                        if (myCallCenter.LiveNowConversationDictionary.ContainsKey(KempConversationId))
                        {
                            myCallCenter.WebChatsLiveNow--;
                            myCallCenter.CalculateLiveNowConversations();
                            myCallCenter.LiveNowConversationDictionary.Remove(KempConversationId);
                        }

                        // Still being in the queue dictionary means no reserve or missed event
                        // removed it, so the close counts as a missed chat.
                        if (myCallCenter.MediaStreamsInQueueDictionary.ContainsKey(KempConversationId))
                        {
                            //Webchat
                            myCallCenter.WebChatsQueued--;
                            myCallCenter.TotalConversationsQueued--;
                            myCallCenter.WebchatRouting--;
                            myCallCenter.WebChatsMissed++;
                            myQueuedMediaStreams.Missed++;

                            QueuedMediaStream queuedMediaStream = myCallCenter.MediaStreamsInQueueDictionary[KempConversationId];
                            // The abandoned total gains the seconds this chat waited; for example,
                            // two missed chats that waited 30 and 50 seconds give a total of 80
                            // and a WebChatAverageMissed of 80 / 2 = 40.
                            myCallCenter.WebChatsTotalAbandonedDurationInSeconds = myCallCenter.WebChatsTotalAbandonedDurationInSeconds + queuedMediaStream.GetTotalSecondsWaiting(OriginatedTime);
                            // The positive check skips the division while no waiting time has
                            // accumulated.
                            if (myCallCenter.WebChatsTotalAbandonedDurationInSeconds > 0)
                            {
                                myCallCenter.WebChatAverageMissed = myCallCenter.WebChatsTotalAbandonedDurationInSeconds / myCallCenter.WebChatsMissed;

                            }

                            myCallCenter.MediaStreamsInQueueDictionary.Remove(KempConversationId);
                            if (myCallCenter.MediaStreamsInRoutingDictionary.ContainsKey(KempConversationId))
                            {
                                myCallCenter.MediaStreamsInRoutingDictionary.Remove(KempConversationId);
                            }
                            myCallCenter.CalculateRoutingConversations();
                            myCallCenter.CalculateConversationsOutcome();
                        }
                    }

                    // Logged for every media type once the queue is known, even when nothing above
                    // changed.
                    LogCCSEvents(myCallCenter, MediaStreamId, Event, KempConversationId);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ContactCenterQueueConversationClosed", "UpdateStats()", ex);
            }
        }
    }
}
