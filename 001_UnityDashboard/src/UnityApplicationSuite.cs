using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace UnityDashboard
{
    /// <summary>
    /// The dashboard's telephony client: OCI-P for the login, profile and directory, XSI events for
    /// the live call and agent data. Both run over TCPConnection.
    ///
    /// Wire format (both protocols): whole XML documents, one after another on the socket, each
    /// ending with the close tag of its root element; a reader splits the stream at that tag.
    ///
    /// OCI (Protocol.OCI), one request at a time, the answer follows its request:
    ///   &lt;?xml version="1.0" encoding="UTF-8"?&gt;&lt;BroadsoftDocument protocol="OCI" xmlns="C"
    ///   xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"&gt;&lt;sessionId xmlns=""&gt;id&lt;/sessionId&gt;
    ///   &lt;command xsi:type="Type" xmlns=""&gt;fields&lt;/command&gt;&lt;/BroadsoftDocument&gt;
    ///   The declared encoding is the profile's Encoding: UTF-8 until LoginResponse14sp4 names one.
    ///   Answers carry the same envelope; errors are xsi:type="c:ErrorResponse" with summary and
    ///   summaryEnglish. Requests used: AuthenticationRequest{userId} -> nonce;
    ///   LoginRequest14sp4{userId, signedPassword = md5(nonce ":" sha1(password)), lowercase hex}
    ///   -> isEnterprise, encoding; UserGetRequest22{userId} -> serviceProviderId, groupId,
    ///   firstName, lastName, extension; SystemSoftwareVersionGetRequest -> version;
    ///   GroupGetListInServiceProviderRequest{serviceProviderId} -> groupTable "Group Id";
    ///   UserGetListInGroupRequest{serviceProviderId, GroupId} -> userTable "User Id",
    ///   "First Name", "Last Name"; GroupCallCenterGetInstanceListRequest{serviceProviderId,
    ///   groupId} -> callCenterTable "Service User Id", "Name", "Type";
    ///   GroupCallCenterGetAgentListRequest{serviceUserId} -> agentTable "User Id";
    ///   Group/EnterpriseCallCenterAgentUnavailableCodeGetListRequest -> unavailableCodesTable
    ///   "Code", "Description". Tables are colHeading* then row/col*. The session ends with the socket.
    ///
    /// CTI (Protocol.CTI), documents in the XSI namespace http://schema.broadsoft.com/xsi:
    ///   client: &lt;XsiDocument xmlns="http://schema.broadsoft.com/xsi" requestId="n"&gt; holding one of
    ///     Channel{channelSetId, userId, password, applicationId} (first, opens the event channel),
    ///     Subscription{targetId, event, channelSetId, applicationId, expires} (event is
    ///     "Advanced Call", "Call Center Agent", "Call Center Queue" or "Call Center Monitoring";
    ///     a queue's subscriptions carry its stored login, userId and password as in Channel),
    ///     DeleteSubscription{subscriptionId}, EventResponse{eventID, statusCode, reason} (no requestId).
    ///   server: &lt;XsiDocument requestId="n"&gt; with Channel{channelId}, Subscription{subscriptionId}
    ///     or ErrorInfo{summary}; events as &lt;XsiDocument&gt;&lt;Event&gt; eventID, subscriptionId,
    ///     targetId, eventData with an XMLSchema-instance type attribute valued "xsi:EventName"
    ///     &lt;/Event&gt;&lt;/XsiDocument&gt;, each answered by an EventResponse. The root is never prefixed.
    ///   Closing the socket ends the channel and its subscriptions; an expired subscription is
    ///   ended with a SubscriptionTerminatedEvent, on which EventListener subscribes again.
    /// </summary>
    public class UnityApplicationSuite
    {
        #region Fields

        public delegate void UpdateAgentCountInAbout();

        /// <summary>
        /// Raised (on the UI thread when there is one) whenever SubscribeAgentSet changes.
        /// </summary>
        public event UpdateAgentCountInAbout updateAgentCountInAbout;

        private const int ResponseTimeout = 20000;
        private const int ReconnectInterval = 15000;
        private const int SubscriptionExpires = 3600;

        private static readonly XNamespace ociNamespace = "C";
        private static readonly XNamespace instanceNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly XNamespace xsiNamespace = "http://schema.broadsoft.com/xsi";

        private TCPConnection ociConnection;
        private readonly StringBuilder ociBuffer = new StringBuilder();
        private BlockingCollection<string> ociInbox;
        private string ociSessionId;

        private TCPConnection ctiConnection;
        private readonly StringBuilder ctiBuffer = new StringBuilder();
        private readonly ConcurrentDictionary<string, TaskCompletionSource<XElement>> pendingRequests = new ConcurrentDictionary<string, TaskCompletionSource<XElement>>();
        private int lastRequestId;
        private SemaphoreSlim subscriptionSlots;
        private readonly BlockingCollection<XDocument> receivedEvents = new BlockingCollection<XDocument>();
        private readonly EventListener eventListener = new EventListener();
        private readonly System.Timers.Timer reconnectTimer = new System.Timers.Timer(ReconnectInterval);
        private System.Threading.Timer midnightTimer;
        private bool isStopped;
        private volatile bool ctiOpen;
        private int queueLoginAlertShown;

        #endregion

        public UnityApplicationSuite()
        {
            SubscribeAgentSet = new HashSet<string>();
            reconnectTimer.AutoReset = false;
            reconnectTimer.Elapsed += (sender, e) => Reconnect();
            // One thread hands the events to the listener in arrival order, away from the socket
            // reader, so a handler that subscribes again never waits on its own reader.
            Thread eventThread = new Thread(DispatchEvents);
            eventThread.IsBackground = true;
            eventThread.Start();
        }

        #region Properties

        /// <summary>
        /// User ids monitored with an Advanced Call subscription.
        /// </summary>
        public HashSet<string> SubscribeAgentSet { get; private set; }

        /// <summary>
        /// True while the midnight purge reloads the directory and subscribes again.
        /// </summary>
        public bool midnightPurgeActive { get; private set; }

        /// <summary>
        /// The server's text for the directory request that failed (status "OCIDirectoryError").
        /// </summary>
        public string OCIDirectoryError { get; private set; }

        #endregion

        #region Start sequence

        /// <summary>
        /// Logs in over OCI with the saved login id and password and loads the profile, the
        /// directory, the call centres and the unavailable codes. Returns "Success" or the
        /// HomePage status: InvalidLoginDetails, InvalidOCIAddress, OCIConnectionFailed,
        /// AuthenticationFailed, UserNotInBWDirectory or OCIDirectoryError.
        /// </summary>
        public string LoginAndLoadDirectory()
        {
            try
            {
                Setting settings = WallBoardApp.Instance.ObjSettings;
                if (settings == null || string.IsNullOrEmpty(settings.LoginID) || string.IsNullOrEmpty(settings.Password))
                {
                    return "InvalidLoginDetails";
                }
                string host = settings.OciServer;
                if (string.IsNullOrWhiteSpace(host) && WallBoardApp.Instance.ObjInstallationSettings != null)
                {
                    host = WallBoardApp.Instance.ObjInstallationSettings.OciServer;
                }
                int port;
                if (string.IsNullOrWhiteSpace(host) || Uri.CheckHostName(host.Trim()) == UriHostNameType.Unknown || !int.TryParse(settings.OciPort, out port) || port <= 0 || port > 65535)
                {
                    return "InvalidOCIAddress";
                }
                if (WallBoardApp.Instance.ObjUserProfile == null)
                {
                    WallBoardApp.Instance.ObjUserProfile = new UserProfile();
                }
                UserProfile profile = WallBoardApp.Instance.ObjUserProfile;
                profile.LoginId = settings.LoginID;

                ociBuffer.Clear();
                ociInbox = new BlockingCollection<string>();
                ociSessionId = Guid.NewGuid().ToString();
                ociConnection = new TCPConnection(host.Trim(), port, Protocol.OCI);
                ociConnection.tcpEventHandler += OnOciMessage;
                if (!ociConnection.Connect())
                {
                    return "OCIConnectionFailed";
                }
                return Login(profile, settings.Password) ?? LoadDirectory(profile);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnityApplicationSuite", "LoginAndLoadDirectory", ex);
                return "OCIConnectionFailed";
            }
            finally
            {
                if (ociConnection != null)
                {
                    ociConnection.Disconnect();
                    ociConnection = null;
                }
            }
        }

        /// <summary>
        /// Opens the CTI event channel and subscribes the monitored users, their call-centre agent
        /// states and the call centres. Returns "StartUpComplete", "CTIConnnectionFailed" or
        /// "SubscribeAgentCountExceed". Call after LoginAndLoadDirectory, the licence and the user
        /// groups are loaded.
        /// </summary>
        public string ConnectCti()
        {
            try
            {
                isStopped = false;
                if (OpenChannel() != null)
                {
                    return "CTIConnnectionFailed";
                }
                if (midnightTimer == null)
                {
                    midnightTimer = new System.Threading.Timer(PurgeAtMidnight, null, TimeToMidnight(), Timeout.InfiniteTimeSpan);
                }
                return SubscribeAll();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnityApplicationSuite", "ConnectCti", ex);
                return "CTIConnnectionFailed";
            }
        }

        #endregion

        #region Subscriptions

        public void SubscribeAdvanceCallUser(string userId)
        {
            Subscribe(userId, "Advanced Call");
            lock (SubscribeAgentSet)
            {
                SubscribeAgentSet.Add(userId);
            }
            RaiseAgentCountChanged();
        }

        public void SubscribeAgentState(string userId)
        {
            Subscribe(userId, "Call Center Agent");
        }

        /// <summary>
        /// With the queue's login stored on the Call Centers page, the subscriptions are made with it.
        /// </summary>
        public void SubscribeSingleCallCenter(string queueId)
        {
            Cls login = (WallBoardApp.Instance.CcListFromFile ?? new List<Cls>()).FirstOrDefault(cls => cls.LoginId == queueId);
            Subscribe(queueId, "Call Center Queue", login);
            Subscribe(queueId, "Call Center Monitoring", login);
        }

        /// <summary>
        /// Deletes the given subscriptions on the server and empties the set.
        /// </summary>
        public void RemoveSubscription(ICollection<string> subscriptionIds)
        {
            try
            {
                foreach (string subscriptionId in subscriptionIds.ToArray())
                {
                    WriteCti(new XElement(xsiNamespace + "DeleteSubscription", new XElement(xsiNamespace + "subscriptionId", subscriptionId)), SendRequestId());
                    WallBoardApp.LogSubscription("Removed subscription " + subscriptionId);
                }
                subscriptionIds.Clear();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnityApplicationSuite", "RemoveSubscription", ex);
            }
        }

        /// <summary>
        /// Closes the CTI channel for good: no reconnection and no midnight purge afterwards.
        /// </summary>
        public void Stop()
        {
            try
            {
                isStopped = true;
                reconnectTimer.Stop();
                if (midnightTimer != null)
                {
                    midnightTimer.Dispose();
                    midnightTimer = null;
                }
                if (ctiConnection != null)
                {
                    ctiConnection.Disconnect();
                }
                FailPendingRequests();
                WallBoardApp.LogConnection("CTI connection stopped");
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnityApplicationSuite", "Stop", ex);
            }
        }

        /// <summary>
        /// Monitors the users of the user groups and the agents of the telephony call centres, within
        /// the licence's agent limit, and subscribes the call centres themselves.
        /// </summary>
        private string SubscribeAll()
        {
            Dictionary<string, BWUser> users = new Dictionary<string, BWUser>();
            List<CallCenter> callCenters = WallBoardApp.Instance.BWCallCenterDictionary.Values.Where(c => c.CallcenterType != QueueType.ContactCenter).ToList();
            IEnumerable<string> userIds = (WallBoardApp.Instance.BWUserGroupList ?? new List<UserGroup>()).SelectMany(g => g.IncludedUserList).Concat(callCenters.SelectMany(c => c.IncludedUserList));
            foreach (string userId in userIds)
            {
                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(userId))
                {
                    users[userId] = WallBoardApp.Instance.BWUserdictionary[userId];
                }
            }
            lock (SubscribeAgentSet)
            {
                SubscribeAgentSet.Clear();
                SubscribeAgentSet.UnionWith(users.Keys);
            }
            RaiseAgentCountChanged();
            LicenseType licenseType = WallBoardApp.Instance.ObjLicensing.LicenseType;
            int agentLimit = licenseType == LicenseType.Tabular30 || licenseType == LicenseType.Graphical30 ? 30 : licenseType == LicenseType.Tabular100 || licenseType == LicenseType.Graphical100 ? 100 : int.MaxValue;
            if (users.Count > agentLimit)
            {
                WallBoardApp.LogSubscription("Monitored users " + users.Count + " exceed the licence limit " + agentLimit);
                return "SubscribeAgentCountExceed";
            }
            foreach (BWUser user in users.Values)
            {
                SubscribeAdvanceCallUser(user.LoginID);
                user.IsSubscribedAdvancedCall = true;
                if (user.SubscribeCallcenterAgent)
                {
                    SubscribeAgentState(user.LoginID);
                }
            }
            foreach (CallCenter callCenter in callCenters)
            {
                SubscribeSingleCallCenter(callCenter.LoginId);
            }
            return "StartUpComplete";
        }

        /// <summary>
        /// Sends a subscription without waiting for its answer; at most SubscriptionCount of them
        /// are awaiting an answer at any time.
        /// </summary>
        private void Subscribe(string targetId, string eventPackage, Cls login = null)
        {
            try
            {
                SemaphoreSlim slots = subscriptionSlots;
                bool slotTaken = slots != null && slots.Wait(ResponseTimeout);
                XElement subscription = new XElement(xsiNamespace + "Subscription",
                    new XElement(xsiNamespace + "targetId", targetId),
                    new XElement(xsiNamespace + "event", eventPackage),
                    new XElement(xsiNamespace + "channelSetId", WallBoardApp.Instance.ObjSettings.CtiApplicationAndChannelSetId),
                    new XElement(xsiNamespace + "applicationId", WallBoardApp.Instance.ObjBranding.XSIApplicationId),
                    new XElement(xsiNamespace + "expires", SubscriptionExpires),
                    login == null ? null : new[] { new XElement(xsiNamespace + "userId", login.LoginId), new XElement(xsiNamespace + "password", login.Password) });
                SendCti(subscription).ContinueWith(answer =>
                {
                    if (slotTaken)
                    {
                        slots.Release();
                    }
                    XElement subscriptionId = answer.Result == null ? null : answer.Result.Element(xsiNamespace + "subscriptionId");
                    WallBoardApp.LogSubscription(eventPackage + " subscription for " + targetId + (subscriptionId != null ? " : " + subscriptionId.Value : " failed"));
                    if (login != null && answer.Result != null && answer.Result.Name == xsiNamespace + "ErrorInfo")
                    {
                        QueueLoginRefused(targetId, eventPackage, (string)answer.Result.Element(xsiNamespace + "summary"));
                    }
                });
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnityApplicationSuite", "Subscribe", ex);
            }
        }

        /// <summary>
        /// The server refused the queue's stored login: no events feed the queue. With "Alert me when
        /// a call center login fails" set, the message is shown once.
        /// </summary>
        private void QueueLoginRefused(string queueId, string eventPackage, string reason)
        {
            try
            {
                WallBoardApp.LogConnection("Call centre login refused for " + queueId + " (" + eventPackage + "): " + reason);
                if (WallBoardApp.Instance.ObjSettings.IsCLoginFailAlert && Interlocked.Exchange(ref queueLoginAlertShown, 1) == 0)
                {
                    MethodInvoker alert = () => MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.Queue.LoginFailed"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    HomePage form = WallBoardApp.Instance.MainForm;
                    if (form != null && form.IsHandleCreated)
                    {
                        form.BeginInvoke(alert);
                    }
                    else
                    {
                        alert();
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnityApplicationSuite", "QueueLoginRefused", ex);
            }
        }

        private void RaiseAgentCountChanged()
        {
            try
            {
                UpdateAgentCountInAbout handler = updateAgentCountInAbout;
                if (handler != null)
                {
                    HomePage form = WallBoardApp.Instance.MainForm;
                    if (form != null && form.IsHandleCreated)
                    {
                        form.BeginInvoke(handler);
                    }
                    else
                    {
                        handler();
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnityApplicationSuite", "RaiseAgentCountChanged", ex);
            }
        }

        #endregion

        #region OCI

        /// <summary>
        /// Returns null when logged in, else the start status.
        /// </summary>
        private string Login(UserProfile profile, string password)
        {
            OCIResponse authentication = SendOci("AuthenticationRequest", new XElement("userId", profile.LoginId));
            if (authentication == null)
            {
                return "OCIConnectionFailed";
            }
            if (authentication is OCIErrorResponse)
            {
                return "AuthenticationFailed";
            }
            OCIResponse login = SendOci("LoginRequest14sp4", new XElement("userId", profile.LoginId), new XElement("signedPassword", SignPassword(Field(authentication, "nonce"), password)));
            if (login == null)
            {
                return "OCIConnectionFailed";
            }
            if (login is OCIErrorResponse)
            {
                WallBoardApp.LogConnection("OCI login refused: " + ((OCIErrorResponse)login).SummaryEnglish);
                return "AuthenticationFailed";
            }
            profile.IsEnterprise = Field(login, "isEnterprise") == "true";
            string encoding = Field(login, "encoding");
            if (encoding != string.Empty)
            {
                profile.Encoding = Encoding.GetEncoding(encoding).WebName;
            }
            return null;
        }

        /// <summary>
        /// Fills the profile, BWUserdictionary, BWGroupdictionary, BWCallCenterDictionary and
        /// UnavailableCodeList. Entries are replaced by key, so a reload starts them afresh.
        /// </summary>
        private string LoadDirectory(UserProfile profile)
        {
            WallBoardApp app = WallBoardApp.Instance;
            OCIResponse user = SendOci("UserGetRequest22", new XElement("userId", profile.LoginId));
            if (user == null)
            {
                return "OCIConnectionFailed";
            }
            if (user is OCIErrorResponse)
            {
                return "UserNotInBWDirectory";
            }
            profile.ServiceProviderId = Field(user, "serviceProviderId");
            profile.GroupId = Field(user, "groupId");
            profile.Extension = Field(user, "extension");
            profile.Name = (Field(user, "firstName") + " " + Field(user, "lastName")).Trim();

            OCIResponse version = SendOci("SystemSoftwareVersionGetRequest");
            if (version is OCIMessageResponse)
            {
                app.BroadworksCurrentlyRunOnVersion = Field(version, "version");
            }

            List<string> groupIds = new List<string> { profile.GroupId };
            if (profile.IsEnterprise)
            {
                OCIResponse groups = SendOci("GroupGetListInServiceProviderRequest", new XElement("serviceProviderId", profile.ServiceProviderId));
                if (!(groups is OCIMessageResponse))
                {
                    return DirectoryFailure(groups);
                }
                groupIds = ReadTable(groups, "groupTable").Select(row => row["Group Id"]).ToList();
            }

            foreach (string groupId in groupIds)
            {
                OCIResponse users = SendOci("UserGetListInGroupRequest", new XElement("serviceProviderId", profile.ServiceProviderId), new XElement("GroupId", groupId));
                if (!(users is OCIMessageResponse))
                {
                    return DirectoryFailure(users);
                }
                BWGroup group = new BWGroup(groupId);
                foreach (Dictionary<string, string> row in ReadTable(users, "userTable"))
                {
                    BWUser bwUser = new BWUser();
                    bwUser.LoginID = FullId(row["User Id"]);
                    bwUser.FirstName = row["First Name"];
                    bwUser.Name = (row["First Name"] + " " + row["Last Name"]).Trim();
                    app.BWUserdictionary[bwUser.LoginID] = bwUser;
                    group.BWUserIdList.Add(bwUser.LoginID);
                }
                app.BWGroupdictionary[groupId] = group;
            }

            foreach (string groupId in groupIds)
            {
                LoadCallCenters(profile.ServiceProviderId, groupId);
            }

            OCIResponse codes = profile.IsEnterprise
                ? SendOci("EnterpriseCallCenterAgentUnavailableCodeGetListRequest", new XElement("serviceProviderId", profile.ServiceProviderId))
                : SendOci("GroupCallCenterAgentUnavailableCodeGetListRequest", new XElement("serviceProviderId", profile.ServiceProviderId), new XElement("groupId", profile.GroupId));
            app.UnavailableCodeList.Clear();
            foreach (Dictionary<string, string> row in ReadTable(codes, "unavailableCodesTable"))
            {
                app.UnavailableCodeList.Add(new UnavailableCodes { Code = row["Code"], Description = row["Description"] });
            }

            return app.BWUserdictionary.ContainsKey(FullId(profile.LoginId)) ? "Success" : "UserNotInBWDirectory";
        }

        /// <summary>
        /// A group without the call-centre service answers with an error; it then simply has none.
        /// </summary>
        private void LoadCallCenters(string serviceProviderId, string groupId)
        {
            WallBoardApp app = WallBoardApp.Instance;
            OCIResponse instances = SendOci("GroupCallCenterGetInstanceListRequest", new XElement("serviceProviderId", serviceProviderId), new XElement("groupId", groupId));
            foreach (Dictionary<string, string> row in ReadTable(instances, "callCenterTable"))
            {
                CallCenter callCenter = new CallCenter();
                callCenter.LoginId = FullId(row["Service User Id"]);
                callCenter.Name = row["Name"];
                callCenter.Type = row.ContainsKey("Type") ? row["Type"] : string.Empty;
                callCenter.CallcenterType = QueueType.CallCenter;
                OCIResponse agents = SendOci("GroupCallCenterGetAgentListRequest", new XElement("serviceUserId", row["Service User Id"]));
                foreach (Dictionary<string, string> agent in ReadTable(agents, "agentTable"))
                {
                    string agentId = FullId(agent["User Id"]);
                    callCenter.IncludedUserList.Add(agentId);
                    if (app.BWUserdictionary.ContainsKey(agentId))
                    {
                        BWUser agentUser = app.BWUserdictionary[agentId];
                        agentUser.SubscribeCallcenterAgent = true;
                        if (!agentUser.CallcenterStatsDictionary.ContainsKey(callCenter.LoginId))
                        {
                            agentUser.CallcenterStatsDictionary.Add(callCenter.LoginId, new OmniChannelUser());
                        }
                    }
                }
                callCenter.NumberOfAgents = callCenter.IncludedUserList.Count;
                app.BWCallCenterDictionary[callCenter.LoginId] = callCenter;

                // The queue is also a directory entry, so its subscription ids are kept and
                // renewed like a user's.
                BWUser queueUser = new BWUser();
                queueUser.LoginID = callCenter.LoginId;
                queueUser.Name = callCenter.Name;
                queueUser.FirstName = callCenter.Name;
                queueUser.IsCallcenter = true;
                app.BWUserdictionary[queueUser.LoginID] = queueUser;
            }
        }

        private string DirectoryFailure(OCIResponse response)
        {
            OCIErrorResponse error = response as OCIErrorResponse;
            if (error == null)
            {
                return "OCIConnectionFailed";
            }
            OCIDirectoryError = string.IsNullOrEmpty(error.Summary) ? error.SummaryEnglish : error.Summary;
            WallBoardApp.LogConnection("OCI directory error: " + error.SummaryEnglish);
            return "OCIDirectoryError";
        }

        /// <summary>
        /// Sends one command and waits for its answer; null when the connection fails or the
        /// server does not answer in time.
        /// </summary>
        private OCIResponse SendOci(string commandType, params XElement[] fields)
        {
            string encoding = WallBoardApp.Instance.ObjUserProfile.Encoding;
            XElement document = new XElement(ociNamespace + "BroadsoftDocument",
                new XAttribute("protocol", "OCI"),
                new XAttribute(XNamespace.Xmlns + "xsi", instanceNamespace.NamespaceName),
                new XElement("sessionId", ociSessionId),
                new XElement("command", new XAttribute(instanceNamespace + "type", commandType), fields));
            WallBoardApp.LogConnection("OCI request " + commandType);
            ociConnection.Write("<?xml version=\"1.0\" encoding=\"" + encoding + "\"?>" + document.ToString(SaveOptions.DisableFormatting), encoding);

            string reply;
            if (!ociInbox.TryTake(out reply, ResponseTimeout) || reply == null)
            {
                WallBoardApp.LogConnection("No OCI answer to " + commandType);
                return null;
            }
            XElement command = XDocument.Parse(reply).Root.Element("command");
            string type = command.Attribute(instanceNamespace + "type").Value;
            type = type.Substring(type.IndexOf(':') + 1);
            string echo = (string)command.Attribute("echo");
            if (type == "ErrorResponse")
            {
                return new OCIErrorResponse(ociSessionId, echo, (string)command.Element("summary"), (string)command.Element("summaryEnglish"));
            }
            return new OCIMessageResponse(ociSessionId, echo, type, command);
        }

        private void OnOciMessage(TCPEvents e)
        {
            if (e.type == TCPEventsType.ConnectionDropped)
            {
                ociInbox.Add(null);
                return;
            }
            foreach (string document in TakeDocuments(ociBuffer, "</BroadsoftDocument>", e.message))
            {
                ociInbox.Add(document);
            }
        }

        private static string Field(OCIResponse response, string name)
        {
            OCIMessageResponse message = response as OCIMessageResponse;
            XElement field = message == null ? null : ((XElement)message.Data).Element(name);
            return field == null ? string.Empty : field.Value;
        }

        /// <summary>
        /// Rows of an OCI table as column heading -> value; none when the response is not an answer.
        /// </summary>
        private static List<Dictionary<string, string>> ReadTable(OCIResponse response, string tableName)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            OCIMessageResponse message = response as OCIMessageResponse;
            XElement table = message == null ? null : ((XElement)message.Data).Element(tableName);
            if (table != null)
            {
                List<string> headings = table.Elements("colHeading").Select(h => h.Value).ToList();
                foreach (XElement row in table.Elements("row"))
                {
                    List<string> columns = row.Elements("col").Select(c => c.Value).ToList();
                    Dictionary<string, string> values = new Dictionary<string, string>();
                    for (int i = 0; i < headings.Count && i < columns.Count; i++)
                    {
                        values[headings[i]] = columns[i];
                    }
                    rows.Add(values);
                }
            }
            return rows;
        }

        private static string SignPassword(string nonce, string password)
        {
            using (SHA1 sha1 = SHA1.Create())
            using (MD5 md5 = MD5.Create())
            {
                string passwordHash = Hex(sha1.ComputeHash(Encoding.UTF8.GetBytes(password)));
                return Hex(md5.ComputeHash(Encoding.UTF8.GetBytes(nonce + ":" + passwordHash)));
            }
        }

        private static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        private static string FullId(string userId)
        {
            return userId.Contains("@") ? userId : WallBoardApp.Instance.AppendInstantMessageDomain(userId);
        }

        #endregion

        #region CTI

        /// <summary>
        /// Connects and opens the event channel. Returns null when open, "CTIConnnectionFailed" when
        /// the server cannot be reached, "InValidCTIserver" when it does not grant the channel.
        /// </summary>
        private string OpenChannel()
        {
            Setting settings = WallBoardApp.Instance.ObjSettings;
            Branding branding = WallBoardApp.Instance.ObjBranding;
            string host = string.IsNullOrWhiteSpace(settings.CtiServer) ? branding.CtiServerHost : settings.CtiServer;
            // The CTI address is not typed in (the Network page shows it read-only) but comes from
            // branding, and then so does its port: the page's port keeps its default 8011.
            string portText = string.IsNullOrWhiteSpace(settings.CtiPort) || (string.IsNullOrWhiteSpace(settings.CtiServer) && !string.IsNullOrWhiteSpace(branding.CtiServerPort)) ? branding.CtiServerPort : settings.CtiPort;
            int port;
            if (string.IsNullOrWhiteSpace(host) || !int.TryParse(portText, out port))
            {
                return "CTIConnnectionFailed";
            }
            if (ctiConnection != null)
            {
                ctiConnection.Disconnect();
            }
            FailPendingRequests();
            subscriptionSlots = new SemaphoreSlim(Math.Max(1, settings.SubscriptionCount));
            lock (ctiBuffer)
            {
                ctiBuffer.Clear();
            }
            ctiConnection = new TCPConnection(host.Trim(), port, Protocol.CTI);
            ctiConnection.tcpEventHandler += OnCtiMessage;
            if (!ctiConnection.Connect())
            {
                return "CTIConnnectionFailed";
            }
            ctiOpen = true;
            Task<XElement> answer = SendCti(new XElement(xsiNamespace + "Channel",
                new XElement(xsiNamespace + "channelSetId", settings.CtiApplicationAndChannelSetId),
                new XElement(xsiNamespace + "userId", settings.LoginID),
                new XElement(xsiNamespace + "password", settings.Password),
                new XElement(xsiNamespace + "applicationId", branding.XSIApplicationId)));
            if (!answer.Wait(ResponseTimeout) || answer.Result == null || answer.Result.Element(xsiNamespace + "channelId") == null)
            {
                WallBoardApp.LogConnection("CTI server gave no event channel");
                return "InValidCTIserver";
            }
            WallBoardApp.LogConnection("CTI channel opened: " + answer.Result.Element(xsiNamespace + "channelId").Value);
            return null;
        }

        private string SendRequestId()
        {
            return Interlocked.Increment(ref lastRequestId).ToString();
        }

        /// <summary>
        /// Sends a request; the task ends with the element of the answer, or null when the
        /// connection closes first or is closed already.
        /// </summary>
        private Task<XElement> SendCti(XElement request)
        {
            string requestId = SendRequestId();
            TaskCompletionSource<XElement> answer = new TaskCompletionSource<XElement>();
            pendingRequests[requestId] = answer;
            WriteCti(request, requestId);
            TaskCompletionSource<XElement> unsent;
            if (!ctiOpen && pendingRequests.TryRemove(requestId, out unsent))
            {
                unsent.TrySetResult(null);
            }
            return answer.Task;
        }

        private void WriteCti(XElement body, string requestId)
        {
            if (ctiConnection == null)
            {
                return;
            }
            XElement document = new XElement(xsiNamespace + "XsiDocument", body);
            if (requestId != null)
            {
                document.SetAttributeValue("requestId", requestId);
            }
            WallBoardApp.LogCti(false, "Request >>>>>> " + (body.Element(xsiNamespace + "password") != null ? body.Name.LocalName + " " + requestId : document.ToString(SaveOptions.DisableFormatting)));
            ctiConnection.Write(document.ToString(SaveOptions.DisableFormatting), "UTF-8");
        }

        private void OnCtiMessage(TCPEvents e)
        {
            if (e.type == TCPEventsType.ConnectionDropped)
            {
                WallBoardApp.LogConnection("CTI connection dropped");
                FailPendingRequests();
                if (!isStopped)
                {
                    WallBoardApp.Instance.IsInternetAvailable = false;
                    reconnectTimer.Start();
                }
                return;
            }
            List<string> documents;
            lock (ctiBuffer)
            {
                documents = TakeDocuments(ctiBuffer, "</XsiDocument>", e.message);
            }
            foreach (string text in documents)
            {
                try
                {
                    WallBoardApp.LogCti(true, "Response >>>>>> " + Environment.NewLine + text);
                    XDocument document = XDocument.Parse(text);
                    XElement eventElement = document.Root.Element(xsiNamespace + "Event");
                    string requestId = (string)document.Root.Attribute("requestId");
                    TaskCompletionSource<XElement> answer;
                    if (eventElement != null)
                    {
                        receivedEvents.Add(document);
                        WriteCti(new XElement(xsiNamespace + "EventResponse",
                            new XElement(xsiNamespace + "eventID", (string)eventElement.Element(xsiNamespace + "eventID")),
                            new XElement(xsiNamespace + "statusCode", 200),
                            new XElement(xsiNamespace + "reason", "OK")), null);
                    }
                    else if (requestId != null && pendingRequests.TryRemove(requestId, out answer))
                    {
                        answer.TrySetResult(document.Root.Elements().FirstOrDefault());
                    }
                }
                catch (Exception ex)
                {
                    WallBoardApp.LogException("UnityApplicationSuite", "OnCtiMessage", ex);
                }
            }
        }

        private void FailPendingRequests()
        {
            ctiOpen = false;
            foreach (string requestId in pendingRequests.Keys.ToList())
            {
                TaskCompletionSource<XElement> answer;
                if (pendingRequests.TryRemove(requestId, out answer))
                {
                    answer.TrySetResult(null);
                }
            }
        }

        private void DispatchEvents()
        {
            foreach (XDocument document in receivedEvents.GetConsumingEnumerable())
            {
                eventListener.OnEventReceived(document);
            }
        }

        /// <summary>
        /// Every 15 s after a drop: a new channel, then every subscription again.
        /// </summary>
        private void Reconnect()
        {
            try
            {
                if (isStopped)
                {
                    return;
                }
                string status = OpenChannel();
                if (status == null)
                {
                    foreach (BWUser user in WallBoardApp.Instance.BWUserdictionary.Values.ToList())
                    {
                        user.SubscriptionIdSet.Clear();
                    }
                    WallBoardApp.Instance.IsInternetAvailable = true;
                    WallBoardApp.LogConnection("CTI reconnected: " + SubscribeAll());
                    return;
                }
                if (status == "InValidCTIserver" && WallBoardApp.Instance.MainForm != null)
                {
                    WallBoardApp.Instance.MainForm.SecondTimeSettings(status);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnityApplicationSuite", "Reconnect", ex);
            }
            if (!isStopped)
            {
                reconnectTimer.Start();
            }
        }

        #endregion

        #region Midnight purge

        private static TimeSpan TimeToMidnight()
        {
            return DateTime.Today.AddDays(1).AddSeconds(1) - DateTime.Now;
        }

        /// <summary>
        /// With "Purge data at midnight" set: drops the subscriptions, reloads the directory (fresh
        /// statistics) and subscribes again; an agent count above the licence is reported to HomePage.
        /// </summary>
        private void PurgeAtMidnight(object state)
        {
            try
            {
                if (!isStopped && WallBoardApp.Instance.ObjSettings.IsPurgeDataonMidnight)
                {
                    midnightPurgeActive = true;
                    WallBoardApp.LogInfo("Midnight purge started");
                    foreach (BWUser user in WallBoardApp.Instance.BWUserdictionary.Values.ToList())
                    {
                        RemoveSubscription(user.SubscriptionIdSet);
                    }
                    string status = LoginAndLoadDirectory();
                    if (status == "Success")
                    {
                        status = SubscribeAll();
                    }
                    WallBoardApp.LogInfo("Midnight purge ended: " + status);
                    HomePage form = WallBoardApp.Instance.MainForm;
                    if (status == "SubscribeAgentCountExceed" && form != null)
                    {
                        form.Invoke(new MethodInvoker(form.SubscribedAgentCountExceed));
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnityApplicationSuite", "PurgeAtMidnight", ex);
            }
            finally
            {
                midnightPurgeActive = false;
                if (midnightTimer != null)
                {
                    midnightTimer.Change(TimeToMidnight(), Timeout.InfiniteTimeSpan);
                }
            }
        }

        #endregion

        /// <summary>
        /// Appends the received text and takes out every whole document (up to and with endTag).
        /// </summary>
        private static List<string> TakeDocuments(StringBuilder buffer, string endTag, string received)
        {
            List<string> documents = new List<string>();
            buffer.Append(received);
            string text = buffer.ToString();
            int start = 0;
            int end;
            while ((end = text.IndexOf(endTag, start, StringComparison.Ordinal)) >= 0)
            {
                end += endTag.Length;
                documents.Add(text.Substring(start, end - start).Trim());
                start = end;
            }
            buffer.Remove(0, start);
            return documents;
        }
    }
}
