/*
 * Fetches per-queue counts of received web chats, callbacks, emails, tweets and SMS from a SOAP
 * dashboard service and stores them as DataTables on matching CallCenter objects, one table per
 * 15-, 30- or 60-minute sample. Each request spans midnight today to now plus the sample length
 * and carries an encrypted checksum of the licensing ids and start date. A Windows Forms timer
 * re-arms itself near each quarter hour and starts a BackgroundWorker that requests every sample
 * length dividing the current minute. Progress reports then refresh each CallCenter on the UI
 * thread.
 */
using System;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

namespace UnityDashboard
{
    /// <summary>
    /// PostXmlData, called unqualified below, is inherited from Backend and carries each envelope
    /// to the service.
    /// </summary>
    public class GetGroupConversationsReceivedPerQueue : Backend
    {
        /// <summary>
        /// Assigned only in the timer's Tick handler, so it is null until the first tick; the
        /// startup path of the public request method therefore never touches it.
        /// </summary>
        private BackgroundWorker worker;

        private readonly string urlforGetGroupConversationsReceivedPerQueue = "https://portal.dashboard.example/ContactCenter/Dashboard.asmx?op=Group_GetConversationsReceivedPerQueue";       
        /// <summary>
        /// Each request parses this string into a new XmlDocument and fills the copy, so the
        /// template itself stays unchanged between calls.
        /// </summary>
        private string xmlGetGroupConversationsReceivedPerQueue = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><Group_GetConversationsReceivedPerQueue  xmlns=\"http://dashboard.example\"><checksum></checksum><userId></userId><groupId></groupId><interval></interval><startYear></startYear><startMonth></startMonth><startDay></startDay><startHour></startHour><startMinute></startMinute><endYear></endYear><endMonth></endMonth><endDay></endDay><endHour></endHour><endMinute></endMinute><timezoneName></timezoneName></Group_GetConversationsReceivedPerQueue ></soap:Body></soap:Envelope>";
        /// <summary>
        /// Builds one request envelope for the given sample length; on any exception it logs and
        /// returns null.
        /// </summary>
        private string XmlGetGroupConversationsReceivedPerQueueRequest(SampleDuration sampleDuration)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // The enum's integer value is used as a count of minutes; with a value of 30 at
                // 10:38 the end is 11:08.
                DateTime dateEnd = DateTime.Now.AddMinutes(Convert.ToInt32(sampleDuration));
                // The start is always midnight of today, so the query covers the day so far; near
                // midnight the end can fall on the next day, and its year, month and day are sent
                // as they are.
                DateTime dateStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0);

                // The end minute is snapped to an interval boundary. A result of 0 from a minute past
                // the half hour means the next hour, which is why the hour is bumped below.
                string endMinute = Convert.ToString(RoundToNearestMinute(Convert.ToInt32(sampleDuration), dateEnd.Minute));
                string endHour = Convert.ToString(dateEnd.Hour);
                // Example: dateEnd 10:53 with Fifteen rounds to minute 0, so endHour becomes 11.
                if(Convert.ToInt32(endMinute) == 0 && dateEnd.Minute > 30) endHour = (Convert.ToInt32(endHour) + 1).ToString();
                // Only for Fifteen, a bump to hour 24 is replaced by hour 23 and the unrounded
                // minute; for example, an end of 23:56 rounds to minute 0, bumps to 24, and is
                // sent as 23 and 56.
                if (endHour == "24" && endMinute == "0" && sampleDuration == SampleDuration.Fifteen)
                {
                    endHour = "23";
                    endMinute = dateEnd.Minute.ToString();
                }

                // Start hour and minute are always 0 here, so the string is both ids followed by
                // the year, month and day digits and then "00", with no separators.
                String stuffToEncrypt = WallBoardApp.Instance.ObjLicensing.UserGuid + Convert.ToString(WallBoardApp.Instance.ObjLicensing.GroupGuid)
                    + dateStart.Year + dateStart.Month + dateStart.Day + dateStart.Hour + dateStart.Minute;

                doc.LoadXml(xmlGetGroupConversationsReceivedPerQueue);
                XmlHelper.SetElementValue(doc, "checksum", WallBoardApp.Instance.ObjDesCodec.Encrypt(stuffToEncrypt));
                XmlHelper.SetElementValue(doc, "userId", Convert.ToString(WallBoardApp.Instance.ObjLicensing.UserGuid));
                XmlHelper.SetElementValue(doc, "groupId", Convert.ToString(WallBoardApp.Instance.ObjLicensing.GroupGuid));
                // The interval element carries the enum's integer value, the same number added to
                // the end time above.
                XmlHelper.SetElementValue(doc, "interval", Convert.ToInt32(sampleDuration).ToString());
                XmlHelper.SetElementValue(doc, "startYear", Convert.ToString(dateStart.Year));
                XmlHelper.SetElementValue(doc, "startMonth", Convert.ToString(dateStart.Month));
                XmlHelper.SetElementValue(doc, "startDay", Convert.ToString(dateStart.Day));
                XmlHelper.SetElementValue(doc, "startHour", Convert.ToString(dateStart.Hour));
                XmlHelper.SetElementValue(doc, "startMinute", Convert.ToString(dateStart.Minute));
                XmlHelper.SetElementValue(doc, "endYear", Convert.ToString(dateEnd.Year));
                XmlHelper.SetElementValue(doc, "endMonth", Convert.ToString(dateEnd.Month));
                XmlHelper.SetElementValue(doc, "endDay", Convert.ToString(dateEnd.Day));
                XmlHelper.SetElementValue(doc, "endHour", endHour);
                XmlHelper.SetElementValue(doc, "endMinute", endMinute);
                // All times above are local, and the local time zone id is sent with them.
                XmlHelper.SetElementValue(doc, "timezoneName", TimeZoneInfo.Local.Id);
                return doc.OuterXml;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue", "XmlGetGroupConversationsReceivedPerQueueRequest", ex);
                return null;
            }
        }

        /// <summary>
        /// Rounds minute to the nearest multiple of interval, with the halfway case rounding down.
        /// A result of 60 becomes 0, meaning the top of the next hour; other multiples are kept.
        /// </summary>
        private int RoundToNearestMinute(int interval, int minute)
        {
            try
            {
                int diff = 0;
                int remainder = minute % interval;
                // Integer division makes interval / 2 equal 7 for an interval of 15, so minute 52
                // (remainder 7) rounds down to 45 and minute 53 (remainder 8) rounds up to 60. An
                // interval of 0 throws on the modulo, and the catch below returns 0.
                int nearest = remainder > (interval / 2) ? interval : 0;
                diff = nearest - remainder;
                minute += diff;

                // A result of 60 wraps to 0; 0, 15, 30 and 45 are kept as they are.
                if (minute >= 60)
                    // round up to next hour
                    minute = 0;
                return minute;
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("QueueGetConversationsReceived", "RoundToNearestMinute", e);
                return 0;
            }
        }

        /// <summary>
        /// Column order here must match the order of values added per row in the request method:
        /// the row's first field, then the five counts.
        /// </summary>
        private DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            
            try
            {
                // Despite its name, this column receives the first field of each service row.
                dt.Columns.Add("Duration", typeof(string));
                // Count columns are named by localized labels; if two labels resolve to the same
                // text, Columns.Add throws, and the table is returned with only the columns added
                // so far.
                dt.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.WebChat"), typeof(int)); 
                dt.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Callback"), typeof(int));
                dt.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Email"), typeof(int));
                dt.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Tweet"), typeof(int));
                dt.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.SMS"), typeof(int));
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue"
                                    , "GetDataTable", e);
            }
            return dt;
        }

        // webservice call overloads begin
        public bool SendGroupConversationsReceivedPerQueueRequest(SampleDuration interval, bool isStartUp)
        {
            try
            {
                String xmlrequest = XmlGetGroupConversationsReceivedPerQueueRequest(interval);
                WallBoardApp.LogGroupConversationsReceivedPerQueue(true, "SendGroupConversationsReceivedPerQueueRequest", xmlrequest);
                String response = PostXmlData(urlforGetGroupConversationsReceivedPerQueue, xmlrequest);
                WallBoardApp.LogGroupConversationsReceivedPerQueue(false, "GroupConversationsReceivedPerQueueResponse", response);
                if (response != null)
                {
                    XmlDocument xdoc = new XmlDocument();
                    // With no resolver, external resources referenced by the response are not
                    // fetched while loading.
                    xdoc.XmlResolver = null;
                    xdoc.LoadXml(response);
                    XmlNodeList elemList = xdoc.GetElementsByTagName("dashboardResponse");
                    foreach (XmlNode dashboardResponseXmlNode in elemList)
                    {
                        try
                        {
                            // Each dashboardResponse node is deserialized separately, so a bad
                            // node is logged and the remaining nodes are still processed.
                            DashboardResponse dr = XmlHelper.DeserializeToObject<DashboardResponse>(dashboardResponseXmlNode.OuterXml);
                            if (dr.DashboardQueueList != null && dr.DashboardQueueList.Count > 0)
                            {
                                foreach (DashboardQueue dq in dr.DashboardQueueList)
                                {
                                    try
                                    {
                                        // A new table per queue, so no two CallCenter objects
                                        // share the same instance.
                                        DataTable dtd = GetDataTable();
                                        foreach (Row row in dq.Table.Row)
                                        {
                                            try
                                            {
                                                int i = 0;
                                                string id = "";
                                                string isoCode = "";
                                                string ct = "";
                                                int WebChat = 0;
                                                int Callback = 0;
                                                int Email = 0;
                                                int Tweet = 0;
                                                int SMS = 0;

                                                // Fields are read by position: 0 is the id, 1 and 2
                                                // are read into locals, 3 and 4 are skipped, and 5
                                                // to 9 are the web chat, callback, email, tweet and
                                                // SMS counts.
                                                foreach (string col in row.Col)
                                                {
                                                    try
                                                    {
                                                        switch (i)
                                                        {
                                                            case 0:
                                                                id = col;
                                                                break;
                                                            case 1:
                                                                isoCode = col;
                                                                break;
                                                            case 2:
                                                                ct = col;
                                                                break;
                                                            case 5:
                                                                WebChat = int.Parse(col);
                                                                break;
                                                            case 6:
                                                                Callback = int.Parse(col);
                                                                break;
                                                            case 7:
                                                                Email = int.Parse(col);
                                                                break;
                                                            case 8:
                                                                Tweet = int.Parse(col);
                                                                break;
                                                            case 9:
                                                                SMS = int.Parse(col);
                                                                break;
                                                        }
                                                        i++;
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue", "SendGroupConversationsReceivedPerQueueRequest- forloop- DashboardQueue-row-column", e);
                                                    }
                                                }
                                                // Counts not present in the row stay 0 because each
                                                // one starts at 0 for every row.
                                                dtd.Rows.Add(new object[] { id, WebChat, Callback, Email, Tweet, SMS});
                                            }
                                            catch (Exception e)
                                            {
                                                WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue", "SendGroupConversationsReceivedPerQueueRequest- forloop- DashboardQueue-row", e);
                                            }
                                        }

                                        CallCenter cc = null;
                                        // Queues whose identifier is not a key of
                                        // BWCallCenterDictionary are dropped without a log entry.
                                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(dq.Identifier))
                                        {
                                            cc = WallBoardApp.Instance.BWCallCenterDictionary[dq.Identifier];
                                            if (cc != null && dtd != null)
                                            {
                                                // An unrecognized interval is only logged; the
                                                // stored tables keep their old values, but the
                                                // notification below still runs.
                                                if (interval == SampleDuration.Fifteen)
                                                {
                                                    cc.ContactCenterData15min = dtd;
                                                }
                                                else if (interval == SampleDuration.Thirty)
                                                {
                                                    cc.ContactCenterData30min = dtd;
                                                }
                                                else if (interval == SampleDuration.Sixty)
                                                {
                                                    cc.ContactCenterData1Hr = dtd;
                                                }
                                                else
                                                {
                                                    WallBoardApp.LogInfo("GroupConversationsReceivedPerQueue -- Unknown interval value recived for SampleDuration");
                                                }                                                
                                                // On the startup path the CallCenter is notified on
                                                // the calling thread; otherwise ReportProgress hands
                                                // the LoginId and interval to
                                                // UpdateDataTableValueChanged.
                                                if (!isStartUp)
                                                {                                                        
                                                    worker.ReportProgress(0, new Tuple<string, SampleDuration>(cc.LoginId, interval));
                                                }
                                                else
                                                {
                                                    cc.ContactCenterDataTableValueChanged(interval);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue", "SendGroupConversationsReceivedPerQueueRequest- forloop- DashboardQueueList", e);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue", "SendGroupConversationsReceivedPerQueueRequest- forloop- dashboardResponseXmlNode", e);
                        }
                    }
                }
                else
                {
                    WallBoardApp.LogInfo("GroupConversationsReceivedPerQueue Response is null");
                }
                return true;
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("QueueGetConversationsReceived", "SendQueueGetConversationsReceivedRequest", e);
                return false;
            }
        }

        /// <summary>
        /// Fallback timer interval in milliseconds: 900000 ms is 15 minutes.
        /// </summary>
        private const int SampleTimeInterval = 900000;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread; its default interval of 100 ms makes
        /// the first tick come shortly after start, and that tick sets the real interval.
        /// </summary>
        private readonly Timer CSSConversationsTimer = new Timer();

        public void StartCSSConversationsTimer()
        {
            try
            {
                WallBoardApp.LogInfo("CSSConversationsTimer started");
                // Each call attaches the handler again, and StopCSSConversationsTimer never
                // detaches it, so starting twice makes each tick launch two workers.
                CSSConversationsTimer.Tick += new EventHandler(CSSConversationsTimer_Tick);
                CSSConversationsTimer.Enabled = true;
                WallBoardApp.LogInfo("Set CSSConversations timer enabled value as: " + CSSConversationsTimer.Enabled.ToString());
                CSSConversationsTimer.Start();
                WallBoardApp.LogInfo("CSSConversations timer Started");
            }
            catch(Exception e)
            {
                WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue",
                                                                "StartCSSConversationsTimer()", e); 
            }
        }

        /// <summary>
        /// Re-arms the timer before launching work, so the next tick is scheduled even if the
        /// requests run long.
        /// </summary>
        private void CSSConversationsTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                CSSConversationsTimer.Interval = GeInterval();
                WallBoardApp.LogInfo("Set CSSConversationsTimer Interval value in milliseconds as: " + CSSConversationsTimer.Interval);
                // A fresh worker per tick replaces the field; progress reports and the Dispose in
                // DoWork go through whichever worker the field holds at that moment.
                worker = new BackgroundWorker();
                worker.WorkerSupportsCancellation = true;
                worker.WorkerReportsProgress = true;
                WallBoardApp.LogInfo("SendGroupConversationsReceivedPerQueueRequest Method assigned to BackgroundWorker from CSSConversationsTimer_Tick");
                worker.DoWork += new DoWorkEventHandler(SendGroupConversationsReceivedPerQueueRequest);
                worker.ProgressChanged += new ProgressChangedEventHandler(UpdateDataTableValueChanged);
                // DoWork runs on a thread-pool thread, while ProgressChanged is raised back on the
                // UI thread that created the worker here.
                worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // If computing or assigning the interval throws, the timer keeps ticking every 15
                // minutes.
                CSSConversationsTimer.Interval = SampleTimeInterval;
                WallBoardApp.LogInfo("CSS Conversations Timer set as interval = " + SampleTimeInterval + " from CSSConversationsTimer_Tick exception block.");
                WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue",
                                                                   "CSSConversationsTimer_Tick", ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread for each queue updated by a tick; the CallCenter is looked up
        /// again by its LoginId, so the refresh happens only when that id is also a key of
        /// BWCallCenterDictionary.
        /// </summary>
        private void UpdateDataTableValueChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                Tuple<string, SampleDuration> userState = (Tuple<string, SampleDuration>)e.UserState;

                string LoginID = userState.Item1;
                SampleDuration DurationValue = userState.Item2;

                CallCenter cc = null;
                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(LoginID))
                {
                    cc = WallBoardApp.Instance.BWCallCenterDictionary[LoginID];
                    if (cc != null)
                    {
                        cc.ContactCenterDataTableValueChanged(DurationValue);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue", "UpdateDataTableValueChanged", ex);
            }
        }
        
        /// <summary>
        /// Chooses sample lengths by the current minute: at minute 0 all three requests run, at 30
        /// the 15 and 30 ones, at 15 and 45 only the 15 one, and at any other minute, such as the
        /// first tick right after start, nothing is sent. The requests run one after another on the
        /// worker thread.
        /// </summary>
        private void SendGroupConversationsReceivedPerQueueRequest(object sender, DoWorkEventArgs e)
        {
            try
            {
                int currentMinute = DateTime.Now.Minute;

                WallBoardApp.LogInfo("CSSConversations timer CurrentMinute as: " + currentMinute);
                if (currentMinute % (int)SampleDuration.Fifteen == 0)
                {
                    SendGroupConversationsReceivedPerQueueRequest(SampleDuration.Fifteen, false);
                    WallBoardApp.LogInfo("CSSConversations timer called webservice at 15 min ");
                }
                if (currentMinute % (int)SampleDuration.Thirty == 0)
                {
                    SendGroupConversationsReceivedPerQueueRequest(SampleDuration.Thirty, false);
                    WallBoardApp.LogInfo("CSSConversations timer called webservice at 30 min ");
                }
                if (currentMinute % (int)SampleDuration.Sixty == 0)
                {
                    SendGroupConversationsReceivedPerQueueRequest(SampleDuration.Sixty, false);
                    WallBoardApp.LogInfo("CSSConversations timer called webservice at 60 min ");
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue", "SendGroupConversationsReceivedPerQueueRequest", ex);
            }
            finally
            {
                worker.Dispose();
            }
        }

        public void StopCSSConversationsTimer()
        {
            try
            {
                WallBoardApp.LogInfo("CSS Conversations Timer  enabled value: " + CSSConversationsTimer.Enabled.ToString());
                if (CSSConversationsTimer.Enabled)
                {
                    CSSConversationsTimer.Enabled = false;
                    WallBoardApp.LogInfo("Set CSS Conversations Timer enabled value as: " + CSSConversationsTimer.Enabled.ToString());
                    CSSConversationsTimer.Stop();
                    WallBoardApp.LogInfo("CSS Conversations Timer Stopped");
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue", "StopCSSConversationsTimer", ex);
            }
        }

        /// <summary>
        /// Returns milliseconds until about the end of the current quarter hour; the timer uses it
        /// as its next interval.
        /// </summary>
        private int GeInterval()
        {
            int interval = 0;
            try
            {
                WallBoardApp.LogInfo("Entered into method GeInterval to set CSS Conversations Timer.");
                int minutesRemaining = 0;
                // The chain aims at minute 14, 29, 44 or 59, the last minute of each quarter hour;
                // secondsRemaining below then finishes that minute.
                if (DateTime.Now.Minute <= 14)
                {
                    minutesRemaining = 14 - DateTime.Now.Minute;
                    WallBoardApp.LogInfo("CSS Conversations Timer time min<=14 -  minutesRemaining= " + minutesRemaining);
                }
                else if (DateTime.Now.Minute <= 29)
                {
                    minutesRemaining = 29 - DateTime.Now.Minute;
                    WallBoardApp.LogInfo("CSS Conversations Timer time min<=29 -  minutesRemaining= " + minutesRemaining);
                }
                else if (DateTime.Now.Minute <= 44)
                {
                    minutesRemaining = 44 - DateTime.Now.Minute;
                    WallBoardApp.LogInfo("CSS Conversations Timer time min<=44 -  minutesRemaining= " + minutesRemaining);
                }
                else if (DateTime.Now.Minute <= 59)
                {
                    minutesRemaining = 59 - DateTime.Now.Minute;
                    WallBoardApp.LogInfo("CSS Conversations Timer time min<=59 -  minutesRemaining= " + minutesRemaining);
                }
                int secondsRemaining = 60 - DateTime.Now.Second;
                int millisecondsRemaining = 1000 - DateTime.Now.Millisecond;
                WallBoardApp.LogInfo("CSS Conversations Timer time secondsRemaining = " + secondsRemaining);
                WallBoardApp.LogInfo("CSS Conversations Timer time minuteRemaining = " + minutesRemaining);                
                // Example at 10:03:20.500: 11 minutes remain, 40 seconds and 500 ms, giving (660 +
                // 40) * 1000 - 500 = 699500.
                interval = ((minutesRemaining * 60) + secondsRemaining) * 1000 - millisecondsRemaining;
                WallBoardApp.LogInfo("CSS Conversations Timer Interval Corrected value as  = " + interval);
                // Zero arises at second 59 of minute 14, 29, 44 or 59 with millisecond 0 (1 * 1000
                // - 1000); a Windows Forms timer does not accept 0 as an interval, so 15 minutes
                // is used.
                if (interval == 0)
                {
                    interval = SampleTimeInterval;
                    WallBoardApp.LogInfo("CSS Conversations Timer (interval equal 0) so set interval = " + interval);
                }
            }
            catch (Exception ex)
            {
                // Any failure gives the 15-minute fallback, so the caller always receives a
                // positive interval.
                interval = SampleTimeInterval;
                WallBoardApp.LogInfo("CSS Conversations Timer set as interval = " + interval + " from GeInterval exception block.");
                WallBoardApp.LogException("GetGroupConversationsReceivedPerQueue",
                                  "GeInterval", ex);
            }
            WallBoardApp.LogInfo("Set CSSConversations timer interval value as: " + interval);
            return interval;
        }
        // webservice call overloads end
    }
}
