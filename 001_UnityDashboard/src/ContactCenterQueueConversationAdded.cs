/*
 * Applies a queue's conversation-added event to the in-memory wallboard statistics. The XML event
 * is deserialized into ContactCenterQueueConversationAdded with its nested AddedMessage and
 * AddedRemoteParty. UpdateStats then finds the queue by QueueId in the shared
 * WallBoardApp.Instance.BWCallCenterDictionary and reads the stream's media type. It registers the
 * conversation id in the queue's tracking dictionaries and raises the per-type counters. The
 * CallCenter recalculations and LogCCSEvents run only after those counters change. Later closed,
 * missed and reserved events look the conversation up by the same id.
 */
using System;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// Deserialized from the unityContactCenter root; queue, stream, department and event names are
    /// attributes of that root, while conversation details come from the child message element.
    /// </summary>
    [XmlRoot(ElementName = "unityContactCenter")]
    public class ContactCenterQueueConversationAdded : ContactCenterEvent
    {
        [XmlElement(ElementName = "message")]
        public AddedMessage Message { get; set; }

        [XmlAttribute(AttributeName = "department")]
        public string Department { get; set; }

        [XmlAttribute(AttributeName = "event")]
        public string Event { get; set; }

        [XmlAttribute(AttributeName = "mediaStreamId")]
        public string MediaStreamId { get; set; }

        [XmlAttribute(AttributeName = "queueId")]
        public string QueueId { get; set; }

        /// <summary>
        /// Works in two steps: first resolve the CallCenter and, when the stream id is known to it,
        /// copy that stream's type into mediaStreamType; then, only for a conversation id not
        /// already queued, add it to the tracking dictionaries for its type and raise the matching
        /// counters. If QueueId is unknown, nothing changes and nothing is logged outside the
        /// catch.
        /// </summary>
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
                        // mediaStreamType is not declared in this class; if the queue or the
                        // stream is not found, it keeps whatever value it already holds.
                        mediaStreamType = myCallCenter.MediaStreamsDictionary[MediaStreamId].MediaStreamType;
                    }
                }
                if (myCallCenter != null)
                {
                    if (myCallCenter.MediaStreamsDictionary.ContainsKey(MediaStreamId))
                    {
                        myQueuedMediaStreams = myCallCenter.MediaStreamsDictionary[MediaStreamId];
                    }
                    // The id check keeps a repeated added event for the same conversation from
                    // being counted twice; a repeat falls to the else branch below and is only
                    // logged.
                    if (myCallCenter.MediaStreamsDictionary.ContainsKey(MediaStreamId) && !myCallCenter.MediaStreamsInQueueDictionary.ContainsKey(Message.KempConversationId))
                    {
                        if (mediaStreamType == MediaStreamType.WebChat)
                        {
                            // Web chat, email, Twitter and SMS conversations are entered into the
                            // queue, routing and live-now dictionaries with this event's
                            // OriginatedTime; the closed, missed and reserved handlers pass their
                            // own OriginatedTime to GetTotalSecondsWaiting on the stored queue
                            // entry.
                            myCallCenter.MediaStreamsInQueueDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.WebChat));
                            myCallCenter.MediaStreamsInRoutingDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.WebChat));
                            myCallCenter.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.WebChat));

                            // Each of these types raises five counters: queued, live now, the
                            // shared TotalConversationsQueued, received and routing.
                            myCallCenter.WebChatsQueued++;
                            myCallCenter.WebChatsLiveNow++;
                            myCallCenter.TotalConversationsQueued++;
                            myCallCenter.WebChatsReceived++;
                            myCallCenter.WebchatRouting++;
                        }
                        else if (mediaStreamType == MediaStreamType.CallBack)
                        {
                            // Callbacks differ: they get no routing entry or routing counter and
                            // count as unanswered at once, both on the stream's QueueMediaStreams
                            // and on CallbackUnAnswered; the null check guards a null value stored
                            // under the stream id.
                            if (myQueuedMediaStreams != null)
                            {
                                myQueuedMediaStreams.Unanswered++;
                            }
                            myCallCenter.MediaStreamsInQueueDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.CallBack));
                            myCallCenter.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.CallBack));

                            myCallCenter.CallbacksQueued++;
                            myCallCenter.CallbacksLiveNow++;
                            myCallCenter.TotalConversationsQueued++;
                            myCallCenter.CallbacksReceived++;
                            myCallCenter.CallbackUnAnswered++;
                        }
                        else if (mediaStreamType == MediaStreamType.IMAP)
                        {
                            myCallCenter.MediaStreamsInQueueDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.IMAP));
                            myCallCenter.MediaStreamsInRoutingDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.IMAP));
                            myCallCenter.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.IMAP));

                            myCallCenter.EmailsQueued++;
                            myCallCenter.EmailsLiveNow++;
                            myCallCenter.TotalConversationsQueued++;
                            myCallCenter.EmailsReceived++;
                            myCallCenter.EmailRouting++;
                        }
                        else if (mediaStreamType == MediaStreamType.Twitter)
                        {
                            myCallCenter.MediaStreamsInQueueDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.Twitter));
                            myCallCenter.MediaStreamsInRoutingDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.Twitter));
                            myCallCenter.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.Twitter));

                            myCallCenter.TweetsQueued++;
                            myCallCenter.TweetsLiveNow++;
                            myCallCenter.TotalConversationsQueued++;
                            myCallCenter.TweetsReceived++;
                            myCallCenter.TwitterRouting++;
                        }
                        else if (mediaStreamType == MediaStreamType.SMS)
                        {
                            myCallCenter.MediaStreamsInQueueDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.SMS));
                            myCallCenter.MediaStreamsInRoutingDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.SMS));
                            myCallCenter.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.SMS));

                            myCallCenter.SMSQueued++;
                            myCallCenter.SMSLiveNow++;
                            myCallCenter.TotalConversationsQueued++;
                            myCallCenter.SMSReceived++;
                            myCallCenter.SMSRouting++;
                        }
                        else
                        {
                            // An unrecognised type adds nothing to the dictionaries, yet the
                            // recalculations and the event log below still run.
                            WallBoardApp.LogContactCenter("Unknown Mediastream Type received from ContactCenterQueueConversationAdded Event");
                        }
                        // Refreshes the queue's routing, live-now and outcome figures after the
                        // counters above have changed.
                        myCallCenter.CalculateRoutingConversations();
                        myCallCenter.CalculateLiveNowConversations();
                        myCallCenter.CalculateConversationsOutcome();
                        LogCCSEvents(myCallCenter, MediaStreamId, Event, Message.KempConversationId);
                    }
                    else
                    {
                        // Reached when the stream id is unknown to this queue or the conversation
                        // is already queued; nothing is counted.
                        WallBoardApp.LogContactCenter("Newly Added Mediastream QueueId= " + QueueId + "  MediaStreamId= " + MediaStreamId + "  KempConversationId= " + Message.KempConversationId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null reference from a missing message element, is
                // logged here instead of reaching the caller.
                WallBoardApp.LogException("ContactCenterQueueConversationAdded", "UpdateStats()", ex);
            }
        }
    }

    /// <summary>
    /// Holds the remoteParty element's name, phone and userId attributes; UpdateStats does not read
    /// them.
    /// </summary>
    [XmlRoot(ElementName = "remoteParty")]
    public class AddedRemoteParty
    {
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
        [XmlAttribute(AttributeName = "phone")]
        public string Phone { get; set; }
        [XmlAttribute(AttributeName = "userId")]
        public string UserId { get; set; }
    }

    /// <summary>
    /// UpdateStats reads only KempConversationId, which keys every dictionary entry and log line;
    /// body, remote party, external reference and callback reason are deserialized but not used
    /// here.
    /// </summary>
    [XmlRoot(ElementName = "message")]
    public class AddedMessage
    {
        [XmlElement(ElementName = "kempConversationId")]
        public string KempConversationId { get; set; }
        [XmlElement(ElementName = "body")]
        public string Body { get; set; }
        [XmlElement(ElementName = "remoteParty")]
        public AddedRemoteParty RemoteParty { get; set; }
        [XmlElement(ElementName = "externalReference")]
        public string ExternalReference { get; set; }
        [XmlElement(ElementName = "callbackReason")]
        public string CallbackReason { get; set; }
    }
}
