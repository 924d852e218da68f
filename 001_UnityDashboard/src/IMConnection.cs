/*
 * Maintains the dashboard's TCP link to the IM server and turns its text traffic into flags on
 * WallBoardApp.Instance and IMChannelEvent callbacks. Connect opens a new TCPConnection, restarts
 * the repeating keep-alive and validity timers and resets the session flags. Authenticate and
 * GetDashboardOnline send framed commands through Write. Incoming chunks are buffered until the
 * text ends in a blank line. ProcessMessage then splits the text into messages: contact-list and
 * contact-center messages go to thread-pool handlers serialized by a shared QueuedLock, and error
 * messages disconnect at once. Connect is expected to run before the senders, because Write checks
 * isConnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using System.Timers;

namespace UnityDashboard
{ 
    public class IMConnection
    {
        #region Properties

        /// <summary>
        /// Endpoint from the constructor; each Connect builds a fresh TCPConnection from this
        /// address and the port below.
        /// </summary>
        private readonly string ipAddress = string.Empty;
        
        private readonly int port = 2208;
        
        private Protocol ProtocolType;
        
        /// <summary>
        /// Holds the result of the last TCPConnection.Connect and is cleared by Disconnect.
        /// CheckConnected tests it before each write.
        /// </summary>
        private bool isConnected = false;

        /// <summary>
        /// Receive buffer. TCP chunks are appended until the accumulated text ends with a blank
        /// line, and the buffer is cleared once ProcessMessage has handled it. Only
        /// OnTCPEventReceived touches it.
        /// </summary>
        private readonly StringBuilder data = new StringBuilder();
        
        /// <summary>
        /// Encoding name passed with every outgoing message to TCPConnection.Write.
        /// </summary>
        private readonly string encodingScheme = "UTF-8";
        
        private TCPConnection tcpconnection;
        
        /// <summary>
        /// Fires repeatedly, since System.Timers.Timer auto-resets by default, from Connect until
        /// Disconnect. Each tick sends a KeepAlive message.
        /// </summary>
        private System.Timers.Timer keepAliveTimer = new System.Timers.Timer();
        

        /// <summary>
        /// Started by Connect and stopped by the first contact-center message handled, or by
        /// Disconnect.
        /// </summary>
        private readonly System.Timers.Timer IMValidServerTimer = new System.Timers.Timer();

        /// <summary>
        /// Single callback that receives every IMChannelEvent. It is invoked from the receive path
        /// and from thread-pool threads.
        /// </summary>
        public IMChannelEventHandler imEventHandler;

        /// <summary>
        /// Turns decrypted contact-center XML plus its event type string into a ContactCenterEvent.
        /// </summary>
        public ContactCenterEventfactory contactCenterEventDecoder;

        /// <summary>
        /// Shared by OnContactListReceived and OnContactCenterMessageReceived so queued messages
        /// update WallBoardApp state one at a time.
        /// </summary>
        private readonly QueuedLock queueLock = new QueuedLock();
        #endregion

        #region Creation and Initialization

        /// <summary>
        /// Constructor
        /// </summary>
        public IMConnection(string ipAddress, int port, Protocol protocol)
        {
            this.ipAddress = ipAddress;
            this.port = port;
            this.ProtocolType = protocol;

            // Initialize the contact center event decoder.
            this.contactCenterEventDecoder = new ContactCenterEventfactory();

            // IMkeepAliveInterval is read as seconds, while Timer.Interval is in milliseconds: a
            // value of 30 becomes 30000 ms. The timer is only configured here; Connect starts it.
            keepAliveTimer.Interval = WallBoardApp.Instance.ObjBranding.IMkeepAliveInterval * 1000d;

            keepAliveTimer.Elapsed += OnkeepAliveTimerElapsed;
        }

        /// <summary>
        /// Runs on a timer thread. Write catches and logs its own exceptions, so a tick during a
        /// reconnect does not escape this handler.
        /// </summary>
        private void OnkeepAliveTimerElapsed(object sender, ElapsedEventArgs e)
        {
            string data = GetKeepAlivemessage();
            this.Write(data);
        }

        /// <summary>
        /// Connects to a specified IP and Port
        /// </summary>
        /// <returns>true if connection is sucessful</returns>
        public bool Connect()
        {
            try
            {
                WallBoardApp.LogInfo("Entered into IM - Connect method");
                // Any previous link is closed before a new instance replaces it.
                if (tcpconnection != null)
                {
                    this.tcpconnection.Disconnect();
                    WallBoardApp.LogInfo("Disconnected existing tcpconnection from IM - Connect method");
                }
                this.tcpconnection = new TCPConnection(this.ipAddress, this.port, Protocol.IM);
                // This value is what Connect returns. The timers below are started whatever the
                // result is.
                this.isConnected = this.tcpconnection.Connect();
                WallBoardApp.LogInfo("Called tcpconnection Connect method  and return isConnected value as :: " + this.isConnected.ToString());
                // The handler is attached to the new instance, so events from a replaced
                // connection no longer reach this method.
                tcpconnection.tcpEventHandler += OnTCPEventReceived;

                // Stopping before Start restarts the keep-alive cycle from now instead of keeping
                // the old phase.
                if (keepAliveTimer.Enabled)
                {
                    WallBoardApp.LogInfo("IM - KeepAliveTimer-Enabled");
                    keepAliveTimer.Stop();
                    WallBoardApp.LogInfo("IM - KeepAliveTimer-Stoped"); 
                }
                keepAliveTimer.Start();
                WallBoardApp.LogInfo("IM - KeepAliveTimer-Started");


                // Same restart for the validity timer; it runs until the first Custom message
                // arrives.
                if (IMValidServerTimer.Enabled)
                {
                    IMValidServerTimer.Stop();
                    IMValidServerTimer.Enabled = false;
                    WallBoardApp.LogInfo("IMValidServerTime-Stoped");
                }
                IMValidServerTimer.Start();
                IMValidServerTimer.Enabled = true;                
                WallBoardApp.LogInfo("IMValidServerTimer-Started");


                // Both flags start false for each session. A DashboardOnline reply sets
                // IsConnectedtoContactCenter, and GetDashboardOnline sets IsContactListReceived.
                WallBoardApp.Instance.IsConnectedtoContactCenter = false;
                WallBoardApp.LogInfo("IsConnectedtoContactCenter set as " + WallBoardApp.Instance.IsConnectedtoContactCenter + " from imConnection.Connect");

                WallBoardApp.Instance.IsContactListReceived = false;
                WallBoardApp.LogInfo("IsContactListReceived set as " + WallBoardApp.Instance.IsContactListReceived + " from imConnection.Connect");

                return this.isConnected;
            }
            catch (Exception exception)
            {WallBoardApp.LogException("IMConnection", "connect()", exception);
                // Returns whatever isConnected held when the exception occurred: the previous
                // session's value, or the result just assigned.
                return this.isConnected;
            }
        }

        /// <summary>
        /// Method to write to TCP channel
        /// </summary> 
        public void Write(string m)
        {
            try
            {
                // CheckConnected only logs when not connected, so the write below still runs
                // whenever a TCPConnection exists.
                this.CheckConnected();
                if (this.tcpconnection != null)
                {
                    WallBoardApp.LogIM(false, "Request >>>>>> " + Environment.NewLine + m);
                    this.tcpconnection.Write(m, encodingScheme);

                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "write()", ex);
            }
            
        }

        /// <summary>
        /// Method to get authenicate messages
        /// </summary>
        public void Authenticate()
        { 
            // Sends the RegisterDashboard frame built from the user profile and licensing data.
            this.CheckConnected();
            string data = GetRegisterDashboardMessage();
            this.Write(data);
        }
        
        public void GetDashboardOnline()
        {
            try
            {
                string data = this.GetContactServerDashboardSecureMessage();
                this.Write(data);

                // Once this flag is set, ProcessMessage stops raising ContactList events for
                // ContactList2 and StatusList messages until the next Connect resets it.
                WallBoardApp.Instance.IsContactListReceived = true;
                WallBoardApp.LogContactCenter("IsContactListReceived set as " + WallBoardApp.Instance.IsContactListReceived + " from GetDashboardOnline");

                WallBoardApp.LogContactCenter("ContactServerDashboardSecure send");
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "GetDashboardOnline()", ex);
            }
        }

        /// <summary>
        /// Check for connection is established
        /// </summary>
        private void CheckConnected()
        {
            try
            {
                // The IOException is caught and logged inside this method, so callers continue
                // either way.
                if (this.isConnected != true)
                {
                    throw new IOException("Connection not established");
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "checkConnected()", ex);
            }
            
        }

        /// <summary>
        /// MEthod to handle TCP Connection events
        /// </summary>
        private void OnTCPEventReceived(TCPEvents objTCPEvents)
        {
            try
            {
                if (objTCPEvents.type == TCPEventsType.ConnectionDropped)
                {
                    WallBoardApp.LogIM(true, "Response >>>>>> " + Environment.NewLine + "Connection dropped");
                    // Queued to the thread pool so subscribers run off the TCP event thread.
                    ThreadPool.QueueUserWorkItem(this.ConnectionDropped, "Connection dropped");
                }
                else if (objTCPEvents.type == TCPEventsType.MessageReceived)
                {
                    WallBoardApp.LogIM(true, "Response >>>>>> " + Environment.NewLine + objTCPEvents.message);
                    // A message may span chunks. Given "Command: KeepAlive\n" then "\n", the first
                    // call returns false and keeps the buffer; the second completes "\n\n", is
                    // processed and clears it.
                    this.data.Append(objTCPEvents.message);
                    bool processed = this.ProcessMessage(data.ToString());
                    if (processed)
                    {
                        this.data.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "onIMEventReceived", ex);
            }
        }

        /// <summary>
        /// Method to process the incoming IM message
        /// </summary>
        private bool ProcessMessage(string imMessages)
        {
            bool processed = false;
            try
            {
                if (!string.IsNullOrWhiteSpace(imMessages))
                {
                    // Only a buffer ending in a blank line is handled; false leaves it for the
                    // next chunk. Several messages can arrive together: "A\n\nB\n\n" splits into
                    // "A", "B" and a final empty segment, which matches no command.
                    processed = imMessages.EndsWith("\n\n");
                    if (processed)
                    {
                        #region Split messages by terminating chars
                        string[] splitdata = imMessages.Split(new string[] { "\n\n" }, StringSplitOptions.None);
                        foreach (string str in splitdata)
                        {
                            try
                            {
                                // LINQ Contains compares whole lines. The command line must
                                // therefore be exactly, for example, "Command: Custom", with no
                                // trailing space or carriage return.
                                string[] data = str.Split(new string[] { "\n" }, StringSplitOptions.None);

                                // Either command means, once per session, that the contact list
                                // has arrived. Only ContactList2 carries per-agent lines to apply.
                                if (data.Contains("Command: ContactList2")|| data.Contains("Command: StatusList"))
                                {
                                    if (!WallBoardApp.Instance.IsContactListReceived)
                                    {
                                        this.imEventHandler(new IMChannelEvent(IMChannelEventType.ContactList, null, "Contact List Received"));
                                    }

                                    if (data.Contains("Command: ContactList2"))
                                    {
                                        // The whole line array is passed on; the handler runs on a
                                        // pool thread under queueLock.
                                        ThreadPool.QueueUserWorkItem(this.OnContactListReceived, data);
                                    }
                                }
                                else if (data.Contains("Command: Custom"))
                                {
                                    ThreadPool.QueueUserWorkItem(this.OnContactCenterMessageReceived, data);
                                }
                                else if (data.Contains("Command: Error"))
                                {
                                    String Errorid = string.Empty;
                                    String UniqueID = string.Empty;
                                    try
                                    {
                                        // The second and third lines are read as "Name: value",
                                        // keeping the text after the first colon, so "X: 6" gives
                                        // "6". A short message or a line without a colon is
                                        // logged, and the branch below then uses whatever was
                                        // assigned before the failure.
                                        Errorid = data[1].ToString();
                                        UniqueID = data[2].ToString();            
                                        Errorid = Errorid.Split(new char[] { ':' })[1].Trim();
                                        UniqueID = UniqueID.Split(new char[] { ':' })[1].Trim();
                                    }
                                    catch (Exception ex)
                                    {
                                        WallBoardApp.LogException("IMConnection", "Command:Error", ex);
                                    }
                                    // An id of 6 is handled as an override. Either branch clears
                                    // both flags and closes the link. The override branch raises
                                    // OverRiddenReceived; any other id raises ErrorReceived
                                    // carrying UniqueID.
                                    if (Errorid == "6")
                                    {
                                        WallBoardApp.Instance.IsContactCenterAssigned = false;
                                        WallBoardApp.LogContactCenter("IM  OverRidden Error Recived Set IsContactCenterAssigned as: " + WallBoardApp.Instance.IsContactCenterAssigned);
                                        WallBoardApp.LogInfo("IM  OverRidden Error Recived Set IsContactCenterAssigned as: " + WallBoardApp.Instance.IsContactCenterAssigned);

                                        WallBoardApp.Instance.IsOnlineInContactCenter = false;
                                        WallBoardApp.LogContactCenter("IM  OverRidden Error Recived Set IsOnlineInContactCenter as: " + WallBoardApp.Instance.IsOnlineInContactCenter);

                                        // Disconnect runs before the event, so subscribers see the
                                        // link already closed.
                                        this.Disconnect();
                                        WallBoardApp.LogInfo("IM  OverRidden Error Recived Disconnect Method called");
                                        WallBoardApp.LogContactCenter("IM  OverRidden Error Recived Disconnect Method called");
                                        this.imEventHandler(new IMChannelEvent(IMChannelEventType.OverRiddenReceived, null, "IM  OverRidden Error Recived"));
                                    }
                                    else
                                    {
                                        WallBoardApp.Instance.IsContactCenterAssigned = false;
                                        WallBoardApp.LogContactCenter("Error Recived from IM Set IsContactCenterAssigned as: " + WallBoardApp.Instance.IsContactCenterAssigned);

                                        WallBoardApp.LogInfo("Error Recived from IM Set IsContactCenterAssigned as: " + WallBoardApp.Instance.IsContactCenterAssigned);

                                        WallBoardApp.Instance.IsOnlineInContactCenter = false;
                                        WallBoardApp.LogContactCenter("Error Recived from IM Set IsOnlineInContactCenter as: " + WallBoardApp.Instance.IsOnlineInContactCenter);

                                        this.Disconnect();
                                        WallBoardApp.LogInfo("Error Recived from IM Disconnect Method called");
                                        WallBoardApp.LogContactCenter("Error Recived from IM Disconnect Method called");
                                        this.imEventHandler(new IMChannelEvent(IMChannelEventType.ErrorReceived, null, UniqueID));
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The per-message catch lets the remaining messages in the same
                                // batch be processed.
                                WallBoardApp.LogException("IMConnection", "processMessage()- foreach", ex);
                            }
                        }
                        #endregion
                    }
                }
                return processed;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "processMessage()", ex);
                
                return processed;
            }
        }

        /// <summary>
        /// Thread-pool handler for one Custom message. It reads the id from the second line, the
        /// sender from the third, the time in ticks from the fourth and the encrypted payload from
        /// the seventh. It decrypts the payload, reads the event type from the XML, decodes a
        /// ContactCenterEvent, stamps its time and raises EventReceived. A missing line or a parse
        /// failure is logged and drops the message.
        /// </summary>
        private void OnContactCenterMessageReceived(object data)
        {
            try
            {
                this.queueLock.Enter();
                // The first contact-center message of a session stops the validity timer that
                // Connect started.
                if (IMValidServerTimer.Enabled)
                {
                    IMValidServerTimer.Enabled = false;
                    IMValidServerTimer.Stop();
                    WallBoardApp.LogContactCenter("IMValidServerTimer-Stopped from OnContactCenterMessageReceived");
                    WallBoardApp.LogInfo("IMValidServerTimer-Stopped from OnContactCenterMessageReceived");
                }
                string[] args = data as string[];
                string Id = args[1].ToString();
                // The text after the first colon. It is passed to DecryptString the same way
                // GenerateRandomIV's value is passed to EncryptString when sending.
                Id = Id.Split(new char[] { ':' })[1].Trim();
                string encrypteddata = args[6].ToString();
                string sender = args[2].ToString();
                string originatedtime = args[3].Trim();
                originatedtime = originatedtime.Split(new char[] { ':' })[1].Trim();
                string decrypteddata = string.Empty;
                string type = string.Empty;
                // An exact match on the whole sender line selects AES and the event attribute of
                // unityContactCenter. Any other sender is DES-decrypted and typed by the type
                // attribute of customMessage.
                if (sender == "Sender: ContactCenterServer")
                {
                    decrypteddata = WallBoardApp.Instance.ObjAesCodec.DecryptString(encrypteddata, Id);
                    XDocument document = XDocument.Parse(decrypteddata);
                    type = document.Descendants("unityContactCenter").FirstOrDefault().Attribute("event").Value;
                    WallBoardApp.LogContactCenter(type + " Received");
                    // The server's DashboardOnline reply marks the session as connected and
                    // online.
                    if (type == "DashboardOnline")
                    {
                        WallBoardApp.Instance.IsConnectedtoContactCenter = true;
                        WallBoardApp.LogContactCenter("IsConnectedtoContactCenter= "+ WallBoardApp.Instance.IsConnectedtoContactCenter.ToString());
                        WallBoardApp.Instance.IsOnlineInContactCenter = true;
                        WallBoardApp.LogContactCenter("IsOnlineInContactCenter = " + WallBoardApp.Instance.IsOnlineInContactCenter.ToString());
                    }
                }
                else
                {
                    decrypteddata = WallBoardApp.Instance.ObjDesCodec.Decrypt(encrypteddata);
                    XDocument document = XDocument.Parse(decrypteddata);
                    type = document.Descendants("customMessage").FirstOrDefault().Attribute("type").Value;
                    WallBoardApp.LogContactCenter(type + " Received");
                    // Other senders prefer an embedded callbackDateTimeInUtc value, which must
                    // parse as a long below. Without it, the header ticks are treated as local
                    // time and converted: on a machine at UTC+2, ticks for 12:00 become ticks for
                    // 10:00.
                    bool hascallbackDateTimeInUtc = document.Descendants("callbackDateTimeInUtc").Any();
                    if (hascallbackDateTimeInUtc)
                    {
                        originatedtime = document.Descendants("callbackDateTimeInUtc").FirstOrDefault().Value;
                    }
                    else
                    {                        
                        DateTime dt = new DateTime(long.Parse(originatedtime));
                        originatedtime = dt.ToUniversalTime().Ticks.ToString();
                    }
                }

                // A null result means the decoder produced no event, and nothing is raised.
                ContactCenterEvent ccevent = this.contactCenterEventDecoder.OnEventReceived(decrypteddata, type);
                if (ccevent != null)
                {
                    // For ContactCenterServer messages these are the header ticks, unconverted.
                    ccevent.OriginatedTime = long.Parse(originatedtime);

                    #region Report application stats.
                    ccevent.UpdateStats();
                    #endregion

                    // Fire the IM event received event.
                    if (this.imEventHandler != null)
                    {
                        this.imEventHandler(new IMChannelEvent(IMChannelEventType.EventReceived, ccevent, type));
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "OnContactCenterMessageReceived()", ex);
            }
            finally
            {
                // Runs on every path, including parse failures, so later queued messages are not
                // blocked.
                this.queueLock.Exit();
            }

        }

        /// <summary>
        /// Method to handle the contact list messages
        /// </summary>
        private void OnContactListReceived(object data)
        {
            try
            {
                this.queueLock.Enter();
                string[] lines = data as string[];
                foreach (string line in lines)
                {
                    try
                    {
                        string[] parts = line.Split(new string[] { " " }, StringSplitOptions.None);
                        string agentId = parts[1].ToString();
                        if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(agentId))
                        {
                            BWUser bwUser = WallBoardApp.Instance.BWUserdictionary[agentId];
                            if (bwUser != null)
                            {
                                WallBoardApp.LogAgents("Command: ContactList2 Received : " + line + " : " + bwUser.Name);
                                string clientType = parts[2].ToString().ToLower();
                                // Presence from the unitymobile and unitydashboard clients is
                                // ignored. The comparison is case-insensitive through ToLower.
                                if (clientType != "unitymobile" && clientType != "unitydashboard")
                                {
                                    // The markers are matched as whole tokens anywhere in the
                                    // line. A line with neither leaves IsOnline unchanged but is
                                    // still logged and still triggers recalculation.
                                    if (parts.Contains("Add-Contact:"))
                                    {
                                        bwUser.IsOnline = true;
                                        LogAgentOnlineState(bwUser, "Add-Contact");
                                    }
                                    else if (parts.Contains("Remove-Contact:"))
                                    {
                                        bwUser.IsOnline = false;
                                        LogAgentOnlineState(bwUser, "Remove-Contact");
                                    }
                                    WallBoardApp.LogAgents(parts[0].ToString() + " Received for AgentId : " + agentId + " Set IsOnline as: " + bwUser.IsOnline);
                                    foreach (string queueId in bwUser.AgentJoinedStatedictionary.Keys)
                                    {
                                        WallBoardApp.Instance.CalculateStaffedRatio(queueId.ToString());
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("IMConnection", "OnContactListReceived()- foreach", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "OnContactListReceived()", ex);
            }
            finally
            {
                this.queueLock.Exit();
            }
        }

        /// <summary>
        /// MEthod to get authenicate messages
        /// </summary>
        public string GetRegisterDashboardMessage()
        {
            // Each header is a "Name: value" line, and the final "\n\n" adds the blank line that
            // ends the message, the same terminator ProcessMessage expects. CheckSum is the DES
            // encryption of the licensed login id. Any exception, for example from an unset
            // profile, is logged and null is returned.
            try
            {
                return "Command: RegisterDashboard\n" +
                       "Group: " + WallBoardApp.Instance.ObjUserProfile.GroupId + "\n" +
                       "LoginID: " + WallBoardApp.Instance.LicensedLoginId + "\n" +
                       "CheckSum: " + WallBoardApp.Instance.ObjDesCodec.Encrypt(WallBoardApp.Instance.LicensedLoginId) + "\n" +
                       "UserGuid: " + WallBoardApp.Instance.ObjLicensing.UserGuid + "\n\n";
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "GetRegisterDashboardMessage()", ex);
                return null;
            }
        }

        /// <summary>
        /// MEthod to get keep alive messages
        /// </summary>
        public string GetKeepAlivemessage()
        {
            try
            {
                // A header-only message: one command line plus the terminating blank line.
                return "Command: KeepAlive\n\n";
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "GetKeepAlivemessage()", ex);
                return null;
            }
        }
        public string GetContactServerDashboardSecureMessage()
        {
            try
            {
            // On a new document DocumentElement is null, so InsertBefore with a null reference
            // appends the declaration as the first node. The root element is appended after it,
            // and OuterXml includes both.
            XmlDocument myxmlContactServerDashboardSecure = new XmlDocument();
            XmlDeclaration xmldecl = myxmlContactServerDashboardSecure.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlElement root = myxmlContactServerDashboardSecure.DocumentElement;
            myxmlContactServerDashboardSecure.InsertBefore(xmldecl, root);

            XmlElement Dashboardonlineelement = myxmlContactServerDashboardSecure.CreateElement("unityContactCenter");
            Dashboardonlineelement.SetAttribute("action", "DashboardOnline");
            Dashboardonlineelement.SetAttribute("userId", WallBoardApp.Instance.LicensedLoginId);
            Dashboardonlineelement.SetAttribute("userGuid", WallBoardApp.Instance.ObjLicensing.UserGuid.ToString());
            myxmlContactServerDashboardSecure.AppendChild(Dashboardonlineelement);

            // A fresh IV is generated for each message and sent in the Id header alongside the
            // ciphertext.
            String Id = WallBoardApp.Instance.ObjAesCodec.GenerateRandomIV();
            string encrypteddata = WallBoardApp.Instance.ObjAesCodec.EncryptString(myxmlContactServerDashboardSecure.OuterXml, Id);
            // The character count of the encrypted text; a 44-character string gives "Length: 44".
            // The payload follows as the last line before the blank-line terminator.
            int length = encrypteddata.Count();
            return "Command: ContactServerDashboardSecure\n" +
                "Id: " + Id + "\n" +
                "Length: " + length + "\n" +
                encrypteddata + "\n\n";
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "GetContactServerDashboardSecureMessage()", ex);
                return null;
            }
        }
        /// <summary>
        /// Method to handle IM channel closure
        /// </summary>
        private void ConnectionDropped(object data)
        {
            try
            {
                WallBoardApp.LogInfo("IMConnection Entered into Connection Dropped method");
                // The event is raised only when a subscriber is set; the log lines run either way.
                if (this.imEventHandler != null)
                {
                    WallBoardApp.LogInfo("imEventHandler not equal to  Null so IM  Channel Closed");
                    this.imEventHandler(new IMChannelEvent(IMChannelEventType.ConnectionDroped, null, "IM  Channel Closed"));
                }
                WallBoardApp.LogInfo("IMConnection Exited from Connection Dropped method");
            }
           catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "connectionDropped", ex);
            }
        }

        public void Disconnect()
        {
            try
            {
                // Cleared first, so a keep-alive tick racing with this call is logged by
                // CheckConnected.
                this.isConnected = false;

                WallBoardApp.Instance.IsOnlineInContactCenter = false;
                WallBoardApp.LogInfo("IsOnlineInContactCenter set as " + WallBoardApp.Instance.IsOnlineInContactCenter + "from imConnection.Connect");

                if (this.tcpconnection != null)
                {
                    this.tcpconnection.Disconnect();
                }
                // Both timers stop. The receive buffer and the event subscription are left as they
                // are; the next Connect replaces the TCPConnection.
                keepAliveTimer.Enabled = false;
                keepAliveTimer.Stop();
                WallBoardApp.LogContactCenter("keepAliveTimer-Stopped from Disconnect");

                if (IMValidServerTimer.Enabled)
                {
                    IMValidServerTimer.Stop();
                    IMValidServerTimer.Enabled = false;
                    WallBoardApp.LogContactCenter("IMValidServerTimer-Stopped from Disconnect");
                }                
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "Disconnect()", ex);
            }
        }

        private void LogAgentOnlineState(BWUser bwUser, string EventName)
        {
            try
            {
                // One CSV row: local timestamp with milliseconds, event name, login, name and the
                // new online state, followed by a run of empty columns.
                string linetologagentevents = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff") + ","
                    + EventName + ","
                    + bwUser.LoginID + ","
                    + bwUser.Name + ","
                    + bwUser.IsOnline
                    + ", , , , , , , , , , , , , , , , , , , ";

                WallBoardApp.LogCCSAgentEventsCSV(linetologagentevents);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("IMConnection", "LogAgentOnlineState", ex);
            }
        }

        #endregion
    }

    /// <summary>
    /// Payload for imEventHandler. Type selects the case, and CCMessage is set only for
    /// EventReceived. CustomMessage carries a description, the event type string or, for
    /// ErrorReceived, the UniqueID parsed from the error message.
    /// </summary>
    public class IMChannelEvent : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the IMChannelEvent class.
        /// </summary>
        /// <param name="type">The type of the event.</param>
        public IMChannelEvent(IMChannelEventType type, ContactCenterEvent message, string uniqueId)
        {
            this.Type = type;
            this.CCMessage = message;
            this.CustomMessage = uniqueId;
        }

        /// <summary>
        /// Gets the type of the event.
        /// </summary>
        public readonly IMChannelEventType Type;

        /// <summary>
        /// Gets the data for the contact center type of event.
        /// </summary>
        public readonly ContactCenterEvent CCMessage;

        /// <summary>
        /// Gets the custom message of the event.
        /// </summary>
        public readonly string CustomMessage;
    }
}
