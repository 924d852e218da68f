/*
 * Pulls the conversations currently open at the portal and turns each into queue, routing and
 * live-now counts on the call centers registered in WallBoardApp.Instance.BWCallCenterDictionary.
 * SendGetOpenConversationsRequest builds and posts the envelope, deserializes each
 * dashboardResponse into a table of rows, reads six positional columns per row, and updates the
 * matching CallCenter's dictionaries and counters before calling its recalculation methods. A row
 * with a nonzero reserved time triggers a transferred-conversations request in place of queue
 * counting. After all rows are merged, two cleanup passes drop transferred and routing entries
 * whose conversation id is absent from the live-now dictionary. Rows for queues or streams missing
 * from the call-center dictionary are not counted, so that dictionary has to be filled before rows
 * can count.
 */
namespace UnityDashboard
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    public class GetOpenConversations : Backend
    {
        /// <summary>
        /// Endpoint handed to PostXmlData by SendGetOpenConversationsRequest.
        /// </summary>
        readonly string urlforGetOpenConversations = "https://portal.contactcenter.example/ContactCenter/Dashboard.asmx?op=GetOpenConversations";
        /// <summary>
        /// Request template with empty checksum, userId and loginId elements; it is loaded into a
        /// new document on every call, so the string itself stays unchanged.
        /// </summary>
        readonly string xmlGetOpenConversations = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetOpenConversations xmlns=\"http://contactcenter.example\"><checksum></checksum><userId></userId><loginId></loginId></GetOpenConversations></soap:Body></soap:Envelope>";

        /// <summary>
        /// Fills the template the same way as the dashboard-info request; any exception is logged
        /// and yields null, which the caller logs and posts as is.
        /// </summary>
        private string XmlGetOpenConversationsRequest()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // GUID text followed directly by the login id, no separator; the encrypted form
                // goes into the checksum element.
                string userIdWithLoginId = WallBoardApp.Instance.ObjLicensing.UserGuid + WallBoardApp.Instance.LicensedLoginId;

                doc.LoadXml(xmlGetOpenConversations);
                XmlHelper.SetElementValue(doc, "checksum", WallBoardApp.Instance.ObjDesCodec.Encrypt(userIdWithLoginId));
                XmlHelper.SetElementValue(doc, "userId", Convert.ToString(WallBoardApp.Instance.ObjLicensing.UserGuid));
                XmlHelper.SetElementValue(doc, "loginId", WallBoardApp.Instance.LicensedLoginId);
                return doc.OuterXml;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("GetOpenConversations", "XmlGetOpenConversationsRequest", ex);
                return null;
            }
        }

        /// <summary>
        /// Posts the request and folds each returned row into call-center state. Counters here only
        /// increase; double counting across polls is avoided only by checking whether the
        /// conversation id is already a key in MediaStreamsInQueueDictionary or
        /// LiveNowConversationDictionary.
        /// </summary>
        public bool SendGetOpenConversationsRequest()
        {
            bool isGetOpenConversationsSucceed = false;

            try
            {
                String xmlDataToSend = XmlGetOpenConversationsRequest();
                WallBoardApp.LogPortal(true, "Open Conversations", xmlDataToSend);
                string receivedXml = PostXmlData(urlforGetOpenConversations, xmlDataToSend);
                WallBoardApp.LogPortal(false,  "Open Conversations", receivedXml);

                // Only a null response skips processing; an empty or malformed string makes
                // LoadXml throw into the outer catch, which also skips both cleanup passes.
                if (receivedXml != null)
                {
                    XmlDocument XmlDoc = new XmlDocument();
                    XmlDoc.LoadXml(receivedXml);

                    // Each dashboardResponse element is deserialized on its own; an exception in
                    // one is logged and the next element is still tried.
                    XmlNodeList xnList = XmlDoc.GetElementsByTagName("dashboardResponse");
                    foreach (XmlNode xn in xnList)
                    {
                        try
                        {
                            DashboardResponse objectOpenConversation = XmlHelper.DeserializeToObject<DashboardResponse>(xn.OuterXml);

                            // Each row's Col values are strings in a fixed positional order:
                            // conversation id, queue identifier, stream identifier, originated
                            // time, reserved time, missed interval.
                            foreach (Row row in objectOpenConversation.Table.Row)
                            {
                                try
                                {
                                    // i is the column position; locals keep these defaults when a
                                    // row is short, e.g. a four-column row leaves reservedTime at
                                    // 0, so the conversation is handled as still queued, and
                                    // missedInterval at 0.
                                    int i = 0;
                                    string kempConversationID = "";
                                    string queueIdentifier = "";
                                    string mediaStreamIdentifier = "";
                                    long originatedTime = 0;
                                    long reservedTime = 0;
                                    int missedInterval = 0;

                                    foreach (string dataofRow in row.Col)
                                    {
                                        try
                                        {
                                            switch (i)
                                            {
                                                case 0:
                                                    kempConversationID = dataofRow;
                                                    break;
                                                case 1:
                                                    queueIdentifier = dataofRow;
                                                    break;
                                                case 2:
                                                    mediaStreamIdentifier = dataofRow;
                                                    break;
                                                case 3:
                                                    // An empty originated time stays 0; non-numeric text
                                                    // makes long.Parse throw.
                                                    if (!string.IsNullOrEmpty(dataofRow)) originatedTime = long.Parse(dataofRow);
                                                    break;
                                                case 4:
                                                    if (!string.IsNullOrEmpty(dataofRow)) reservedTime = long.Parse(dataofRow);
                                                    break;
                                                case 5:
                                                    // Convert.ToInt32 turns a null column into 0 but
                                                    // throws on empty or non-numeric text, leaving
                                                    // missedInterval at 0.
                                                    missedInterval = Convert.ToInt32(dataofRow);
                                                    break;

                                            }
                                            // Advancing only after a successful case means a
                                            // column that throws is not counted: if column 3 fails
                                            // to parse, column 4 is read as the originated time
                                            // and column 5 as the reserved time. Columns past the
                                            // sixth match no case and are ignored.
                                            i = i + 1;
                                        }
                                        catch (Exception ex)
                                        {
                                            WallBoardApp.LogException("GetOpenConversations", "SendGetOpenConversationsRequest-foreach-row.Col", ex);
                                        }
                                    }

                                    // The type defaults to Others and is taken from the stream
                                    // registered on the call center; an unregistered queue or
                                    // stream keeps Others.
                                    MediaStreamType msType = MediaStreamType.Others;
                                    CallCenter call = null;
                                    QueueMediaStreams queueMediaStream = null;
                                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueIdentifier))
                                    {
                                        call = WallBoardApp.Instance.BWCallCenterDictionary[queueIdentifier];
                                        if (call.MediaStreamsDictionary.ContainsKey(mediaStreamIdentifier))
                                        {
                                            msType = call.MediaStreamsDictionary[mediaStreamIdentifier].MediaStreamType;
                                        }
                                    }

                                    // Rows whose queue identifier is not registered fall through
                                    // here with no log and no counting.
                                    if (call != null)
                                    {
                                        if (call.MediaStreamsDictionary.ContainsKey(mediaStreamIdentifier))
                                        {
                                            queueMediaStream = call.MediaStreamsDictionary[mediaStreamIdentifier];
                                        }
                                        // Both log lines run for every row of a registered queue,
                                        // including rows whose stream is not registered.
                                        WallBoardApp.LogContactCenter(msType + " Received from OpenConversation");
                                        WallBoardApp.LogContactCenter(" QueueIdentifier= " + queueIdentifier + "  MediaStreamIdentifier= " + mediaStreamIdentifier + "  KempConversationID= " + kempConversationID + "  OriginatedTime= " + originatedTime + "  ReservedTime= " + reservedTime);
                                        // Rows for streams the call center does not know are
                                        // logged as newly added and otherwise ignored by this
                                        // pass.
                                        if (call.MediaStreamsDictionary.ContainsKey(mediaStreamIdentifier))
                                        {
                                            // ReservedTime = 0 => Still in Queue
                                            if (reservedTime == 0)
                                            {
                                                // A conversation id already in
                                                // MediaStreamsInQueueDictionary is not recounted, so
                                                // a conversation that appears on several polls adds
                                                // to the queued totals once while its key stays in
                                                // that dictionary.
                                                if (!call.MediaStreamsInQueueDictionary.ContainsKey(kempConversationID))
                                                {
                                                    // Web chats add to queued, total and routing counts
                                                    // without consulting missedInterval.
                                                    if (msType == MediaStreamType.WebChat)
                                                    {
                                                        call.MediaStreamsInQueueDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.WebChat));
                                                        call.WebChatsQueued++;
                                                        call.TotalConversationsQueued++;
                                                        call.WebchatRouting++;
                                                        // CalculateConversationsOutcome is called after the
                                                        // counters change in every counted branch.
                                                        call.CalculateConversationsOutcome();
                                                    }
                                                    else if (msType == MediaStreamType.CallBack)
                                                    {
                                                        // Callbacks count as unanswered at once, both on the
                                                        // call center and on the stream's own Unanswered
                                                        // counter.
                                                        call.MediaStreamsInQueueDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.CallBack));
                                                        call.CallbacksQueued++;
                                                        call.TotalConversationsQueued++;
                                                        call.CallbackUnAnswered++;
                                                        queueMediaStream.Unanswered++;
                                                        call.CalculateConversationsOutcome();
                                                    }
                                                    else if (msType == MediaStreamType.IMAP)
                                                    {
                                                        call.MediaStreamsInQueueDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.IMAP));
                                                        call.EmailsQueued++;
                                                        call.TotalConversationsQueued++;
                                                        // For email, Twitter and SMS, missedInterval 0 with
                                                        // no existing routing entry counts as routing and
                                                        // stores the id in MediaStreamsInRoutingDictionary;
                                                        // a nonzero missedInterval, or an id already in
                                                        // routing, counts as unanswered instead. E.g.
                                                        // missedInterval 2 raises EmailUnanswered and the
                                                        // stream's Unanswered by one.
                                                        if (missedInterval == 0 && !call.MediaStreamsInRoutingDictionary.ContainsKey(kempConversationID))
                                                        {
                                                            call.EmailRouting++;
                                                            call.MediaStreamsInRoutingDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.SMS));
                                                            call.CalculateConversationsOutcome();
                                                        }
                                                        else
                                                        {
                                                            call.EmailUnanswered++;
                                                            queueMediaStream.Unanswered++;
                                                            call.CalculateConversationsOutcome();
                                                        }
                                                    }
                                                    else if (msType == MediaStreamType.Twitter)
                                                    {
                                                        call.MediaStreamsInQueueDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.Twitter));
                                                        call.TweetsQueued++;
                                                        call.TotalConversationsQueued++;
                                                        // Same routing-or-unanswered split as for email,
                                                        // applied to the Twitter counters.
                                                        if (missedInterval == 0 && !call.MediaStreamsInRoutingDictionary.ContainsKey(kempConversationID))
                                                        {
                                                            call.TwitterRouting++;
                                                            call.MediaStreamsInRoutingDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.SMS));
                                                            call.CalculateConversationsOutcome();
                                                        }
                                                        else
                                                        {
                                                            call.TwitterUnanswered++;
                                                            queueMediaStream.Unanswered++;
                                                            call.CalculateConversationsOutcome();
                                                        }
                                                    }
                                                    else if (msType == MediaStreamType.SMS)
                                                    {
                                                        call.MediaStreamsInQueueDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.SMS));
                                                        call.SMSQueued++;
                                                        call.TotalConversationsQueued++;
                                                        // Same routing-or-unanswered split, applied to the
                                                        // SMS counters.
                                                        if (missedInterval == 0 && !call.MediaStreamsInRoutingDictionary.ContainsKey(kempConversationID))
                                                        {
                                                            call.SMSRouting++;
                                                            call.MediaStreamsInRoutingDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.SMS));
                                                            call.CalculateConversationsOutcome();
                                                        }
                                                        else
                                                        {
                                                            call.SMSUnAnswered++;
                                                            queueMediaStream.Unanswered++;
                                                            call.CalculateConversationsOutcome();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Others-type rows add nothing to the queue
                                                        // dictionary, so the same id goes through this check
                                                        // again on every poll.
                                                        WallBoardApp.LogContactCenter("MediaStream Type Unknown");
                                                    }
                                                }
                                                else
                                                {
                                                    // Repeat sightings of a queued id only log this
                                                    // line; their counters stay as first recorded.
                                                    WallBoardApp.LogContactCenter("MediaStream already exist in MediaStreamsInQueueDictionary");
                                                }
                                            }
                                            else                                                                                    //Get Transferred Conversation
                                            {
                                                // Nothing here records that this request was already
                                                // sent, so it repeats on every poll for each
                                                // conversation whose reserved time is nonzero.
                                                WallBoardApp.Instance.getTransferedConversations.SendGetTransferredConversationsRequest(kempConversationID, queueIdentifier);
                                            }

                                            //Get All LiveNow Conversation Along with the  InQueue conversation                
                                            if (!call.LiveNowConversationDictionary.ContainsKey(kempConversationID))
                                            {
                                                // Live-now tracking runs for queued and reserved
                                                // rows alike, and each type's live counter rises
                                                // only the first time its conversation id is seen.
                                                if (msType == MediaStreamType.WebChat)
                                                {
                                                    call.LiveNowConversationDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.WebChat));
                                                    call.WebChatsLiveNow++;
                                                }
                                                else if (msType == MediaStreamType.CallBack)
                                                {
                                                    call.LiveNowConversationDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.CallBack));
                                                    call.CallbacksLiveNow++;
                                                }
                                                else if (msType == MediaStreamType.IMAP)
                                                {
                                                    call.LiveNowConversationDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.IMAP));
                                                    call.EmailsLiveNow++;
                                                }
                                                else if (msType == MediaStreamType.Twitter)
                                                {
                                                    call.LiveNowConversationDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.Twitter));
                                                    call.TweetsLiveNow++;
                                                }
                                                else if (msType == MediaStreamType.SMS)
                                                {
                                                    call.LiveNowConversationDictionary.Add(kempConversationID, new QueuedMediaStream(originatedTime, MediaStreamType.SMS));
                                                    call.SMSLiveNow++;
                                                }
                                                else
                                                {
                                                    WallBoardApp.LogContactCenter("MediaStream Type Unknown");
                                                }

                                                // Runs whenever the id was absent, including Others
                                                // rows, which are logged but not stored, so such a
                                                // row triggers a recalculation on every poll.
                                                call.CalculateLiveNowConversations();
                                            }
                                            else
                                            {
                                                // A repeat sighting of a live-now id changes nothing
                                                // beyond this log line.
                                                WallBoardApp.LogContactCenter("MediaStream already exist in LiveNowConversationDictionary");
                                            }
                                        }
                                        else
                                        {
                                            WallBoardApp.LogContactCenter("Newly Added Mediastream from OpenConversation QueueId= " + queueIdentifier + "  MediaStreamId= " + mediaStreamIdentifier + "  KempConversationId= " + kempConversationID);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WallBoardApp.LogException("GetOpenConversations", "SendGetOpenConversationsRequest-foreach", ex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("GetOpenConversations", "SendGetOpenConversationsRequest-foreach", ex);
                        }

                    }
                    // Both passes run after every response element is merged, so ids seen on this
                    // poll are already in the live-now dictionaries they are checked against.
                    ClearTransferedConversation();
                    ClearMediaStreamsInRoutingPhase();
                }
                else
                {
                    // A null response also skips both cleanup passes.
                    WallBoardApp.LogInfo("Open Conversations Response is null");
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("GetOpenConversations", "SendGetOpenConversationsRequest", ex);
            }
            return isGetOpenConversationsSucceed;
        }
        /// <summary>
        /// Removes transferred entries whose conversation id is absent from the same call center's
        /// LiveNowConversationDictionary. Nothing in this method or in
        /// SendGetOpenConversationsRequest removes live-now entries, so a transferred entry lasts
        /// as long as its id stays there.
        /// </summary>
        private void ClearTransferedConversation()
        {
            try
            {
                CallCenter call = null;
                List<string> fromKeyList = new List<string>();
                // Enumerating BWCallCenterDictionary.Keys directly works because the loop changes
                // only each call center's inner dictionaries, never the outer one.
                foreach (string queueIdentifier in WallBoardApp.Instance.BWCallCenterDictionary.Keys)
                {
                    try
                    {
                        call = WallBoardApp.Instance.BWCallCenterDictionary[queueIdentifier];
                        // Call centers with a null or empty transferred dictionary are skipped.
                        if (call.TransferedConversationDictionary != null && call.TransferedConversationDictionary.Count > 0)
                        {
                            fromKeyList.Clear();
                            // Keys are copied into the reused buffer first because removing from a
                            // dictionary while enumerating its own Keys would throw.
                            fromKeyList.AddRange(call.TransferedConversationDictionary.Keys);

                            foreach (string aKempConversationId in fromKeyList)
                            {
                                try
                                {
                                    // A failure for one id is logged and the remaining ids are
                                    // still checked.
                                    if (!call.LiveNowConversationDictionary.ContainsKey(aKempConversationId))
                                    {
                                        call.TransferedConversationDictionary.Remove(aKempConversationId);
                                        WallBoardApp.LogContactCenter("Conversation Removed from TransferedConversationDictionary QueueId= " + call.LoginId + "  KempConversationId= " + aKempConversationId);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WallBoardApp.LogException("GetOpenConversations", "Remove-TransferedConversationDictionary-BWCallCenterDictionary-foreach", ex);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("GetOpenConversations", "Remove-TransferedConversationDictionary-foreach", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("GetOpenConversations", "ClearTransferedConversation", ex);
            }
        }

        /// <summary>
        /// Same pruning rule for MediaStreamsInRoutingDictionary: a routing entry survives only
        /// while its id is in live-now. There is no null test here, so a null routing dictionary
        /// throws, is logged by the per-call-center catch, and the loop moves to the next call
        /// center.
        /// </summary>
        private void ClearMediaStreamsInRoutingPhase()
        {
            try
            {
                CallCenter call = null;
                List<string> fromKeyList = new List<string>();
                foreach (string queueIdentifier in WallBoardApp.Instance.BWCallCenterDictionary.Keys)
                {
                    try
                    {
                        call = WallBoardApp.Instance.BWCallCenterDictionary[queueIdentifier];
                        if (call.MediaStreamsInRoutingDictionary.Count > 0)
                        {
                            fromKeyList.Clear();
                            // The buffer is cleared and refilled for each call center so removal
                            // never enumerates the dictionary being changed.
                            fromKeyList.AddRange(call.MediaStreamsInRoutingDictionary.Keys);

                            foreach (string aKempConversationId in fromKeyList)
                            {
                                try
                                {
                                    // Routed ids are added to live-now in the same pass that adds
                                    // them to routing, so a newly routed id is kept on the poll
                                    // that first sees it.
                                    if (!call.LiveNowConversationDictionary.ContainsKey(aKempConversationId))
                                    {
                                        call.MediaStreamsInRoutingDictionary.Remove(aKempConversationId);
                                        WallBoardApp.LogContactCenter("Conversation Removed from MediaStreamsInRoutingDictionary QueueId= " + call.LoginId + "  KempConversationId= " + aKempConversationId);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WallBoardApp.LogException("GetOpenConversations", "Remove-MediaStreamsInRoutingDictionary-BWCallCenterDictionary-foreach", ex);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("GetOpenConversations", "Remove-MediaStreamsInRoutingDictionary-foreach", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("GetOpenConversations", "ClearMediaStreamsInRoutingPhase", ex);
            }
        }
    }
}
