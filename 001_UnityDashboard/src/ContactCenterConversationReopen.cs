/*
 * Marks a reopened conversation as live again in its queue's statistics. UpdateStats finds the
 * queue by QueueId in the application-wide call-center dictionary and takes the media type from
 * the queue's entry for MediaStreamId. For SMS, email (IMAP) or Twitter it adds the conversation
 * to the live-now dictionary and raises the matching live-now counter. It then logs the event and
 * starts a BackgroundWorker that asks for the conversation's transferred conversations away from
 * the calling thread. ReopenMessage and ReopenRemoteParty hold the nested message element and the
 * remote party's attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;

namespace UnityDashboard
{
    [XmlRootAttribute("unityContactCenter")]
    public class ContactCenterConversationReopen : ContactCenterEvent
    {
        /// <summary>
        /// Each GetTrasferedConversations call replaces this field, so it refers only to the most
        /// recently started request worker.
        /// </summary>
        BackgroundWorker worker;

        /// <summary>
        /// The Message for the Reopened Conversation.
        /// </summary>
        [XmlElement(ElementName = "message")]
        public ReopenMessage Message { get; set; }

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
        /// Updates the Stats of the Reopen Conversation.
        /// </summary>
        public override void UpdateStats()
        {
           

            try
            {
                // Stays null when QueueId is not a known queue, and then UpdateStats returns
                // without logging or counting anything.
                CallCenter c = null;

                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(QueueId))
                {
                    c = WallBoardApp.Instance.BWCallCenterDictionary[QueueId];
                    // Message is dereferenced here. An event without a message element throws at
                    // this point and ends in the catch block's log.
                    WallBoardApp.LogContactCenter(" QueueId: " + QueueId + " Queue Name: " + c.Name + "  MediaStreamId: " + MediaStreamId + "  KempConversationId: " + Message.KempConversationId);
                    if (c.MediaStreamsDictionary.ContainsKey(MediaStreamId))
                    {
                        // If MediaStreamId is not one of the queue's streams, the inherited
                        // mediaStreamType keeps its current value when the branches below test it.
                        mediaStreamType = c.MediaStreamsDictionary[MediaStreamId].MediaStreamType;
                    }
                }
                if (c != null)
                {
                    if (mediaStreamType == MediaStreamType.SMS)
                    {
                        // The containment check makes repeated reopen events count once. If
                        // SMSLiveNow is 3 and conversation k1 is not live, the first event adds k1
                        // and makes it 4. A second event for k1 leaves it at 4.
                        if (!c.LiveNowConversationDictionary.ContainsKey(Message.KempConversationId))
                        {
                            c.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime, MediaStreamType.SMS));
                            c.SMSLiveNow++;
                        }
                    }
                    else if (mediaStreamType == MediaStreamType.IMAP)
                    {
                        if (!c.LiveNowConversationDictionary.ContainsKey(Message.KempConversationId))
                        {
                            c.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime,MediaStreamType.IMAP));
                            c.EmailsLiveNow++;
                        }
                    }
                    else if (mediaStreamType == MediaStreamType.Twitter)
                    {
                        if (!c.LiveNowConversationDictionary.ContainsKey(Message.KempConversationId))
                        {
                            c.LiveNowConversationDictionary.Add(Message.KempConversationId, new QueuedMediaStream(OriginatedTime,MediaStreamType.Twitter));
                            c.TweetsLiveNow++;
                        }
                    }
                    else
                    {
                        // WebChat and any other type end up here. Nothing is counted, but the
                        // event is still logged and the transfer request is still sent.
                        WallBoardApp.LogContactCenter("Unknown Mediastream Type from ContactCenterConversationReopen");
                    }
                    LogCCSEvents(c, MediaStreamId, Event, Message.KempConversationId);
                    // Runs once for each reopen on a known queue, whatever the media type. It
                    // returns at once because the request goes out on a worker thread.
                    GetTrasferedConversations();
                }

               
            }
            catch (Exception ex)
            {

                WallBoardApp.LogException("ContactCenterConversationReopen", "UpdateStats()", ex);
            }

        }
        /// <summary>
        /// Requests the transfered conversations in the background.
        /// </summary>
        public void GetTrasferedConversations()
        {

            try
            {
                // A new worker is created for each call. DoWork is the only handler attached, so
                // results and errors are handled inside SendTrasferedConversations itself.
                worker = new BackgroundWorker();
                worker.WorkerSupportsCancellation = true;
                worker.WorkerReportsProgress = true;
                worker.DoWork += SendTrasferedConversations;
                worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {

                WallBoardApp.LogException("ContactCenterConversationReopen", "GetTrasferedConversations", ex);
            }  
        }
        /// <summary>
        /// Executes on a thread-pool thread through DoWork. Exceptions are caught and logged here
        /// because no RunWorkerCompleted handler is attached to observe them.
        /// </summary>
        private void  SendTrasferedConversations(object sender, DoWorkEventArgs e)
        {
            try
            {
                WallBoardApp.Instance.getTransferedConversations.SendGetTransferredConversationsRequest(Message.KempConversationId, QueueId);
                WallBoardApp.LogContactCenter("Calling SendTrasferedConversations Request");
            }
            catch (Exception ex)
            {

                WallBoardApp.LogException("ContactCenterConversationReopen", "SendTrasferedConversations", ex);
            }
        }
    }


    /// <summary>
    /// The Message for the Reopen Conversation.
    /// </summary>
    [XmlRootAttribute("message")]
    public class ReopenMessage
    {
        /// <summary>
        /// The Kemp ConversationId of the Conversation.
        /// </summary>
        [XmlElement(ElementName = "kempConversationId")]
        public string KempConversationId { get; set; }

        /// <summary>
        /// The remote Party who reopened the conversation.
        /// </summary>
        [XmlElement(ElementName = "remoteParty")]
        public ReopenRemoteParty RemoteParty { get; set; }
    }

    /// <summary>
    /// The remote Party who reopened the conversation.
    /// </summary>
    [XmlRootAttribute("remoteParty")]
    public class ReopenRemoteParty
    {

        /// <summary>
        /// Email of the remote party who reopened the conversation.
        /// </summary>
        [XmlAttribute(AttributeName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// Name of the remote party who reopened the conversation.
        /// </summary>
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }
}
