/*
 * Handles a conversation being transferred to another agent or queue, an event read from a
 * "customMessage" XML element. UpdateStats looks up the queue directly by QueueIdentifier and
 * reads the stream's media type. It then credits the receiving agent with one more answered
 * conversation of that type, both overall and for this queue. The credit applies only to
 * conversations that already have an entry in TransferedConversationDictionary, which the
 * supervisor-assignment handler creates, and only once per agent, tracked by the set of login ids
 * stored for the conversation. No queue counters or durations change here.
 */
namespace UnityDashboard
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// MediaStream Transferred to another queue or User
    /// </summary>
    [XmlRootAttribute(ElementName = "customMessage")]
    public class ContactCenterMediaStreamTransferMessage : ContactCenterEvent
    {
        #region Contact center API model

        /// <summary>
        /// Gets or sets from login id.
        /// </summary>
        /// <value>From login id.</value>
        [XmlElement(ElementName = "fromLoginId")]
        public String FromLoginId { get; set; }

        /// <summary>
        /// Gets or sets to login id.
        /// </summary>
        /// <value>To login id.</value>
        [XmlElement(ElementName = "toLoginId")]
        public String ToLoginId { get; set; }

        /// <summary>
        /// Gets or sets the queue identifier.
        /// </summary>
        /// <value>The queue identifier.</value>
        [XmlElement(ElementName = "queueIdentifier")]
        public String QueueIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the media stream identifier.
        /// </summary>

        [XmlElement(ElementName = "mediaStreamIdentifier")]
        public String MediaStreamIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the kemp conversation id.
        /// </summary>
        [XmlElement(ElementName = "kempConversationId")]
        public String KempConversationId { get; set; }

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
            // Any exception is logged with this handler's name. Counters raised before the failure
            // stay raised, and the agent may not yet be recorded in the set.
            try
            {
                //Declaration 
                CallCenter callCenter = null;
                BWUser bwUser = null;
                OmniChannelUser omniUser = null;

                // The queue comes from the QueueIdentifier in the message, not from the media
                // stream id. If it is unknown, callCenter stays null and the event does nothing.
                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(QueueIdentifier))
                {
                    callCenter = WallBoardApp.Instance.BWCallCenterDictionary[QueueIdentifier];
                    WallBoardApp.LogContactCenter("toLoginId: " + ToLoginId + "QueueId: " + QueueIdentifier + " Queue Name: " + callCenter.Name + "  MediaStreamId: " + MediaStreamIdentifier + "  KempConversationId: " + KempConversationId);

                    // Get the MediaStreamType
                    if (callCenter.MediaStreamsDictionary.ContainsKey(MediaStreamIdentifier))
                    {
                        // If the stream is not listed on the queue, mediaStreamType is not set
                        // here and keeps whatever value this instance already holds.
                        mediaStreamType = callCenter.MediaStreamsDictionary[MediaStreamIdentifier].MediaStreamType;
                    }
                }

                // Check whether conversation is answered or not
                if (callCenter != null)
                {
                    // Only a conversation with a transfer record counts, and only when the
                    // receiving agent is known; without both, nothing is counted or logged.
                    if (callCenter.TransferedConversationDictionary.ContainsKey(KempConversationId) && WallBoardApp.Instance.BWUserdictionary.ContainsKey(ToLoginId))
                    {
                        bwUser = WallBoardApp.Instance.BWUserdictionary[ToLoginId];

                        if (bwUser != null)
                        {
                            var transferedAgentLoginIdList = new HashSet<string>();
                            // This is the set stored in the dictionary, so the Add below changes
                            // the stored record directly. The new HashSet created on the line
                            // above is discarded.
                            transferedAgentLoginIdList = callCenter.TransferedConversationDictionary[KempConversationId];

                            // An agent already in the set has been credited for this conversation.
                            // For example, assigning to A, transferring to B and then back to A
                            // credits A once and B once.
                            if (!transferedAgentLoginIdList.Contains(ToLoginId))
                            {
                                if (mediaStreamType == MediaStreamType.CallBack)
                                {
                                    // Only the answered counts rise on a transfer; no answer
                                    // duration or average changes.
                                    bwUser.CallbackAnswered++;

                                    // Per-queue stats are keyed by the queue named in the message.
                                    // If they are missing, omniUser stays null, which also
                                    // suppresses the agent CSV line.
                                    if (bwUser.CallcenterStatsDictionary.ContainsKey(QueueIdentifier))
                                    {
                                        omniUser = bwUser.CallcenterStatsDictionary[QueueIdentifier];

                                        if (omniUser != null)
                                        {
                                            omniUser.CallbackAnswered++;
                                        }
                                    }
                                }
                                else if (mediaStreamType == MediaStreamType.IMAP)
                                {
                                    bwUser.EmailAnswered++;

                                    if (bwUser.CallcenterStatsDictionary.ContainsKey(QueueIdentifier))
                                    {
                                        omniUser = bwUser.CallcenterStatsDictionary[QueueIdentifier];

                                        if (omniUser != null)
                                        {
                                            omniUser.EmailAnswered++;
                                        }
                                    }
                                }
                                else if (mediaStreamType == MediaStreamType.Twitter)
                                {
                                    bwUser.TweetsAnswered++;

                                    if (bwUser.CallcenterStatsDictionary.ContainsKey(QueueIdentifier))
                                    {
                                        omniUser = bwUser.CallcenterStatsDictionary[QueueIdentifier];

                                        if (omniUser != null)
                                        {
                                            omniUser.TweetsAnswered++;
                                        }
                                    }
                                }
                                else if (mediaStreamType == MediaStreamType.SMS)
                                {
                                    bwUser.SMSAnswered++;

                                    if (bwUser.CallcenterStatsDictionary.ContainsKey(QueueIdentifier))
                                    {
                                        omniUser = bwUser.CallcenterStatsDictionary[QueueIdentifier];

                                        if (omniUser != null)
                                        {
                                            omniUser.SMSAnswered++;
                                        }
                                    }
                                }
                                else
                                {
                                    // For an unknown type no counter changes, but the agent is
                                    // still added to the set below, so a later transfer to them is
                                    // not counted.
                                    WallBoardApp.LogContactCenter("Unknown Mediastream Type from ContactCenterConversationReopen");
                                }

                                // Recording the agent after counting keeps a duplicate transfer
                                // message from crediting them again.
                                transferedAgentLoginIdList.Add(ToLoginId);

                                callCenter.TransferedConversationDictionary[KempConversationId] = transferedAgentLoginIdList;
                            }
                        }

                        // The queue line is written for every event that passed the check above,
                        // even when the agent was already in the set. The agent line also needs
                        // omniUser, which is set only when a per-queue counter was found.
                        LogCCSEvents(callCenter, MediaStreamIdentifier, Type, KempConversationId);
                        LogCCSAgentEvents(callCenter, bwUser, omniUser, MediaStreamIdentifier, Type, KempConversationId);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ContactCenterMediaStreamTransferMessage", "UpdateStats()", ex);
            }
        }
    }
}
