/*
 * Fetches the dashboard layout from the portal's SOAP service and merges it into the shared
 * application state. XmlDashboardInfoRequest fills a fixed envelope with the licensed user's
 * credentials. SendDashboardInfoRequest posts that envelope through the inherited PostXmlData,
 * deserializes each dashboardInfo element into the XML-bound classes declared below, and walks its
 * queues, media streams and staff. Each queue becomes a CallCenter in
 * WallBoardApp.Instance.BWCallCenterDictionary and each stream a QueueMediaStreams entry inside
 * it, while agent join and online state is written onto matching BWUser objects in
 * BWUserdictionary. Failures are caught and logged at each nesting level, so one bad element does
 * not stop the others.
 */
namespace UnityDashboard
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Linq;

    public class GetDashboardInfo : Backend
    {
        /// <summary>
        /// Endpoint handed to PostXmlData by SendDashboardInfoRequest.
        /// </summary>
        readonly string urlforGetDashboardInfo = "https://portal.contactcenter.example/ContactCenter/Dashboard.asmx?op=GetDashboardInfo";
        /// <summary>
        /// Request template with empty checksum, userId and loginId elements;
        /// XmlDashboardInfoRequest loads it into a new document on every call and fills those three
        /// elements there, so the readonly string itself is never altered.
        /// </summary>
        readonly string xmlGetDashboardInfo = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetDashboardInfo xmlns=\"http://contactcenter.example\"><checksum></checksum><userId></userId><loginId></loginId></GetDashboardInfo></soap:Body></soap:Envelope>";

        /// <summary>
        /// Builds the request body from the licensing user GUID and the licensed login id; any
        /// exception is logged and turns into a null return rather than propagating to the caller.
        /// </summary>
        private string XmlDashboardInfoRequest()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // GUID text and login id are joined with no separator, GUID first; this joined
                // text is what gets encrypted into the checksum.
                string userIdWithLoginId = WallBoardApp.Instance.ObjLicensing.UserGuid + WallBoardApp.Instance.LicensedLoginId;

                doc.LoadXml(xmlGetDashboardInfo);
                // The checksum is the encrypted joined value, while the following two elements
                // carry the same two values in plain text.
                XmlHelper.SetElementValue(doc, "checksum", WallBoardApp.Instance.ObjDesCodec.Encrypt(userIdWithLoginId));
                XmlHelper.SetElementValue(doc, "userId", Convert.ToString(WallBoardApp.Instance.ObjLicensing.UserGuid));
                XmlHelper.SetElementValue(doc, "loginId", WallBoardApp.Instance.LicensedLoginId);
                // OuterXml of the whole document includes the XML declaration taken over from the
                // template.
                return doc.OuterXml;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DashboardInfo", "XmlDashboardInfoRequest", ex);
                // A null result is passed on as is by SendDashboardInfoRequest to LogPortal and
                // PostXmlData.
                return null;
            }
        }

        /// <summary>
        /// Returns true once any dashboardInfo element deserializes with a non-empty queue list;
        /// the flag is set before that element's queues are processed, so later per-queue or
        /// per-stream exceptions leave it true. A blank response, no dashboardInfo elements, or an
        /// exception caught by the outermost handler (such as LoadXml rejecting the response)
        /// leaves it false.
        /// </summary>
        public bool SendDashboardInfoRequest()
        {
            bool isDashboardInfoSuccess = false;

            try
            {
                string SendDashboardInfoString = XmlDashboardInfoRequest();
                // The first argument of LogPortal is true for the outgoing payload and false for
                // the received one.
                WallBoardApp.LogPortal(true,  "Dashboard Info", SendDashboardInfoString);
                string receiveDashboardInfoString = PostXmlData(urlforGetDashboardInfo, SendDashboardInfoString);
                WallBoardApp.LogPortal(false,  "Dashboard Info", receiveDashboardInfoString);

                // Null, empty or whitespace-only responses skip parsing entirely and only log an
                // info line.
                if (!string.IsNullOrWhiteSpace(receiveDashboardInfoString))
                {
                    XmlDocument receiveDashboardInfoXml = new XmlDocument();
                    receiveDashboardInfoXml.LoadXml(receiveDashboardInfoString);

                    // The count test avoids iterating when no dashboardInfo element exists; the
                    // list is then fetched again for the loop.
                    if (receiveDashboardInfoXml.GetElementsByTagName("dashboardInfo").Count > 0)
                    {
                        XmlNodeList dashboardInfoList = receiveDashboardInfoXml.GetElementsByTagName("dashboardInfo");
                        foreach (XmlNode dashboardInfoNode in dashboardInfoList)
                        {
                            try
                            {
                                // Each element is deserialized from its own OuterXml, which the
                                // XmlRoot attribute on DashboardInfo binds as a root document;
                                // repeated queue children collect into QueueList.
                                DashboardInfo dashboardInfo = XmlHelper.DeserializeToObject<DashboardInfo>(dashboardInfoNode.OuterXml);

                                // A node with a null or empty queue list is skipped without
                                // marking success.
                                if (dashboardInfo.QueueList != null && dashboardInfo.QueueList.Count > 0)
                                {
                                    isDashboardInfoSuccess = true;
                                    foreach (Queue queue in dashboardInfo.QueueList)
                                    {

                                        try
                                        {
                                            CallCenter callCenter = null;
                                            // An identifier not yet in the shared dictionary gets
                                            // a fresh CallCenter typed ContactCenter; it is only
                                            // added to the dictionary after its streams and staff
                                            // have been filled in below.
                                            if (!WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queue.Identifier))
                                            {
                                                callCenter = new CallCenter();
                                                callCenter.LoginId = queue.Identifier;
                                                callCenter.PortalQueueId = queue.Id;
                                                callCenter.Name = queue.Name;
                                                callCenter.CallcenterType = QueueType.ContactCenter;
                                            }
                                            else
                                            {
                                                // An identifier already present, for example from an
                                                // earlier call of this method, is reused and retyped
                                                // as OmniChannel. Its agent list and stream map are
                                                // cleared so this response replaces them, and from
                                                // here its agents go into CCSAgentsList instead of
                                                // IncludedUserList. Example: the first refresh
                                                // registers queue Q1 as ContactCenter; the next
                                                // refresh finds Q1 and switches it to OmniChannel.
                                                callCenter = WallBoardApp.Instance.BWCallCenterDictionary[queue.Identifier];
                                                callCenter.CallcenterType = QueueType.OmniChannel;
                                                callCenter.PortalQueueId = queue.Id;

                                                callCenter.CCSAgentsList.Clear();
                                                callCenter.MediaStreamsDictionary.Clear();
                                            }

                                            // A queue with no mediaStreams element skips stream
                                            // handling but is still registered further down if it
                                            // is new.
                                            if (queue.MediaStreams != null)
                                            {
                                                foreach (MediaStream mediaStream in queue.MediaStreams.MediaStream)
                                                {
                                                    try
                                                    {
                                                        QueueMediaStreams objQueueMediaStreams = new QueueMediaStreams();

                                                        objQueueMediaStreams.MediaStreamId = mediaStream.Identifier;
                                                        objQueueMediaStreams.Name = mediaStream.Name;
                                                        // Only the exact text True sets the callback flag;
                                                        // true in lower case, any other text or a missing
                                                        // element gives false.
                                                        bool isCallBack = mediaStream.IsWebChatCallBack == "True" ? true : false;
                                                        // Upper-casing lets webchat and WebChat map alike; a
                                                        // missing type attribute throws here, and the catch
                                                        // further down skips just this stream.
                                                        objQueueMediaStreams.MediaStreamType = GetMediaStreamType(mediaStream.Type.ToUpper(), isCallBack);
                                                        objQueueMediaStreams.MediaStreamId = mediaStream.Identifier;

                                                        // A stream without a staffList element is still
                                                        // stored in the call center's stream map, just with
                                                        // no agents.
                                                        if (mediaStream.StaffList != null)
                                                        {
                                                            foreach (Staff staff in mediaStream.StaffList.Staff)
                                                            {
                                                                try
                                                                {
                                                                    // Only staff flagged exactly True as agents are
                                                                    // processed; all other entries are ignored.
                                                                    if (staff.IsAgent == "True")
                                                                    {
                                                                        // The login id is recorded on the stream even when
                                                                        // the user is not in BWUserdictionary.
                                                                        objQueueMediaStreams.StaffList.Add(staff.LoginId);

                                                                        // Only users known to BWUserdictionary get per-queue
                                                                        // state and are added to the call center's agent
                                                                        // lists below.
                                                                        if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(staff.LoginId))
                                                                        {
                                                                            BWUser objUser = WallBoardApp.Instance.BWUserdictionary[staff.LoginId];
                                                                            if (objUser != null)
                                                                            {
                                                                                objUser.IsContactcenterAgent = true;

                                                                                // The OmniChannelUser stats holder is created once
                                                                                // per user and queue identifier and kept on later
                                                                                // refreshes.
                                                                                if (!objUser.CallcenterStatsDictionary.ContainsKey(queue.Identifier))
                                                                                {
                                                                                    OmniChannelUser objOmniChannelUser = new OmniChannelUser();
                                                                                    objUser.CallcenterStatsDictionary.Add(queue.Identifier, objOmniChannelUser);
                                                                                }
                                                                                // Joined state is keyed by the call center's
                                                                                // LoginId, which for call centers created above
                                                                                // equals the queue identifier.
                                                                                if (!objUser.AgentJoinedStatedictionary.ContainsKey(callCenter.LoginId))
                                                                                {
                                                                                    // bool.Parse accepts True or False in any letter
                                                                                    // case with surrounding whitespace but throws on
                                                                                    // null or other text; a throw skips only this staff
                                                                                    // entry, after IsContactcenterAgent has already been
                                                                                    // set.
                                                                                    objUser.AgentJoinedStatedictionary.Add(callCenter.LoginId, bool.Parse(staff.IsJoined));
                                                                                    // IsOnline is a single per-user value, so when a
                                                                                    // user staffs several streams or queues the last one
                                                                                    // processed decides it.
                                                                                    objUser.IsOnline = bool.Parse(staff.IsOnline);
                                                                                }
                                                                                else
                                                                                {
                                                                                    objUser.AgentJoinedStatedictionary[callCenter.LoginId] = bool.Parse(staff.IsJoined);
                                                                                    objUser.IsOnline = bool.Parse(staff.IsOnline);
                                                                                }

                                                                            }
                                                                            // The Contains checks keep each login id once even
                                                                            // when the same agent staffs several streams of the
                                                                            // queue.
                                                                            if (callCenter.CallcenterType == QueueType.ContactCenter)
                                                                            {
                                                                                if (!callCenter.IncludedUserList.Contains(staff.LoginId))
                                                                                {
                                                                                    callCenter.IncludedUserList.Add(staff.LoginId);
                                                                                }
                                                                            }
                                                                            else if (callCenter.CallcenterType == QueueType.OmniChannel)
                                                                            {
                                                                                if (!callCenter.CCSAgentsList.Contains(staff.LoginId))
                                                                                {
                                                                                    callCenter.CCSAgentsList.Add(staff.LoginId);
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                WallBoardApp.LogContactCenter("Unknown QueueType from  DashboardInfo");
                                                                            }

                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    WallBoardApp.LogException("DashboardInfo", "SendDashboardInfoRequest-foreach- mediaStream.StaffList.Staff", ex);
                                                                }
                                                            }                                                        
                                                        }
                                                        // If two streams in one queue share an identifier,
                                                        // the first one stays in the map and the later one
                                                        // is dropped.
                                                        if (!callCenter.MediaStreamsDictionary.ContainsKey(mediaStream.Identifier))
                                                        {
                                                            callCenter.MediaStreamsDictionary.Add(mediaStream.Identifier, objQueueMediaStreams);
                                                        }

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        WallBoardApp.LogException("DashboardInfo", "SendDashboardInfoRequest", ex);
                                                    }
                                                }
                                            }
                                            // Only new call centers are registered. NumberOfAgents
                                            // is the distinct agent count gathered in
                                            // IncludedUserList, e.g. agents A and B on one stream
                                            // and B and C on another give 3. CalculateStaffedRatio
                                            // is called only after the entry is in the dictionary.
                                            // Reused call centers skip this block and get no new
                                            // NumberOfAgents here.
                                            if (!WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queue.Identifier))
                                            {
                                                callCenter.NumberOfAgents = callCenter.IncludedUserList.Count();
                                                WallBoardApp.Instance.BWCallCenterDictionary.Add(queue.Identifier, callCenter);
                                                WallBoardApp.LogAgents("GetDashboardInfo Response Recived for queueId : " + callCenter.LoginId);
                                                WallBoardApp.Instance.CalculateStaffedRatio(callCenter.LoginId);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            WallBoardApp.LogException("DashboardInfo", "SendDashboardInfoRequest-foreach-dashboardInfo.QueueList", ex);
                                        }
                                    }
                                    
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("DashboardInfo", "SendDashboardInfoRequest-foreach-dashboardInfoList", ex);
                            }
                        }
                    }
                }
                else
                {
                    WallBoardApp.LogInfo("DashboardInfo Response is null");
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DashboardInfo", "SendDashboardInfoRequest", ex);
            }
            return isDashboardInfoSuccess;
        }

        /// <summary>
        /// Maps upper-cased type text and the callback flag to MediaStreamType. WEBCHAT splits into
        /// CallBack or WebChat by the flag, IMAP, TWITTER and SMS map directly, and anything else,
        /// including an empty string, becomes Others. The comparisons are exact and ordinal, which
        /// is why the caller upper-cases first.
        /// </summary>
        private MediaStreamType GetMediaStreamType(string msType, bool isWebChatCallBack)
        {
            if (msType == "WEBCHAT" & isWebChatCallBack == true)
            {
                return MediaStreamType.CallBack;
            }
            else if (msType == "WEBCHAT" && isWebChatCallBack == false)
            {
                return MediaStreamType.WebChat;
            }
            else if (msType == "IMAP")
            {
                return MediaStreamType.IMAP;
            }
            else if (msType == "TWITTER")
            {
                return MediaStreamType.Twitter;
            }
            else if (msType == "SMS")
            {
                return MediaStreamType.SMS;
            }
            else
            {
                return MediaStreamType.Others;
            }

        }

    }

    #region DashboardInfo
    /// <summary>
    /// Binding for one staff entry; every flag stays a string as received and is compared to True
    /// or parsed by SendDashboardInfoRequest.
    /// </summary>
    [XmlRoot(ElementName = "staff")]
    public class Staff
    {
        [XmlAttribute(AttributeName = "loginId")]
        public string LoginId { get; set; }

        [XmlAttribute(AttributeName = "isAgent")]
        public string IsAgent { get; set; }

        [XmlAttribute(AttributeName = "isSupervisor")]
        public string IsSupervisor { get; set; }

        [XmlAttribute(AttributeName = "isJoined")]
        public string IsJoined { get; set; }

        [XmlAttribute(AttributeName = "isOnline")]
        public string IsOnline { get; set; }
    }

    /// <summary>
    /// Wrapper whose repeated staff child elements collect into the Staff list.
    /// </summary>
    [XmlRoot(ElementName = "staffList")]
    public class StaffList
    {
        [XmlElement(ElementName = "staff")]
        public List<Staff> Staff { get; set; }
    }

    /// <summary>
    /// Binding for one media stream: name, timezone, callback flag and staff list are child
    /// elements, while id, identifier and type are attributes. SendDashboardInfoRequest keys
    /// streams by identifier and maps type plus callback flag to a MediaStreamType.
    /// </summary>
    [XmlRoot(ElementName = "mediaStream")]
    public class MediaStream
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }

        [XmlElement(ElementName = "timezoneName")]
        public string TimezoneName { get; set; }

        [XmlElement(ElementName = "isWebChatCallBack")]
        public string IsWebChatCallBack { get; set; }

        [XmlElement(ElementName = "staffList")]
        public StaffList StaffList { get; set; }

        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }

        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// Wrapper whose repeated mediaStream child elements collect into the MediaStream list.
    /// </summary>
    [XmlRoot(ElementName = "mediaStreams")]
    public class MediaStreams
    {
        [XmlElement(ElementName = "mediaStream")]
        public List<MediaStream> MediaStream { get; set; }
    }

    /// <summary>
    /// Binding for one queue: identifier keys the shared call-center dictionary, id becomes
    /// PortalQueueId and name the call center name.
    /// </summary>
    [XmlRoot(ElementName = "queue")]
    public class Queue
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }

        [XmlElement(ElementName = "isOnline")]
        public string IsOnline { get; set; }

        [XmlElement(ElementName = "mediaStreams")]
        public MediaStreams MediaStreams { get; set; }

        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }
    }

    /// <summary>
    /// Root binding for one dashboardInfo element; each queue child adds an entry to QueueList, and
    /// SendDashboardInfoRequest treats a missing or empty list as no data.
    /// </summary>
    [XmlRoot(ElementName = "dashboardInfo")]
    public class DashboardInfo
    {
        [XmlElement(ElementName = "success")]
        public string Success { get; set; }

        [XmlElement(ElementName = "queue")]
        public List<Queue> QueueList { get; set; }

        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
    }

    #endregion

}
