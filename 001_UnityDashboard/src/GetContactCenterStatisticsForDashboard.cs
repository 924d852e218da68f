/*
 * Builds a SOAP request for contact-center dashboard statistics, posts it, and folds the reply
 * into shared state held on WallBoardApp.Instance. SendCCPersonalWallboardStatisticsRequest drives
 * it: the envelope is filled, the reply's result text is deserialized into
 * DashboardStatisticsResponse, and each queue's streams are summed into its CallCenter. Each
 * stream is then copied into its QueueMediaStreams entry through ProcessMediaStream, and each
 * agent's figures go to the matching BWUser and that user's per-queue OmniChannelUser. Failures
 * are caught and logged separately for the request, each queue, each stream and each agent, so one
 * bad record is skipped while the rest still apply.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace UnityDashboard
{
    /// <summary>
    /// Keeps no statistics of its own: identity values and the call-center and user dictionaries
    /// are all read from and written into WallBoardApp.Instance, and the only instance state is the
    /// success flag.
    /// </summary>
    public class GetContactCenterStatisticsForDashboard : Backend
    {
        /// <summary>
        /// Endpoint the envelope is posted to; its op value is spelled the same as the request and
        /// response element names used below.
        /// </summary>
        private readonly string urlforGetContactCenterStatisticsForDashboard = "https://portal.belvavo.com/ContactCenter/Dashboard.asmx?op=GetContactCentertatisticsForDashboard";
        /// <summary>
        /// Template with empty checksum, userId, loginId and midnight elements; each call loads a
        /// fresh copy and fills those four by element name, so renaming one here needs the same
        /// change in XmlContactCenterStatisticsForDashboardRequest.
        /// </summary>
        private readonly string xmlGetContactCenterStatisticsForDashboard = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetContactCentertatisticsForDashboard xmlns=\"http://belvavo.com\"><checksum></checksum><userId></userId><loginId></loginId><midnight></midnight></GetContactCentertatisticsForDashboard></soap:Body></soap:Envelope>";

        #region Properties
        /// <summary>
        /// Becomes true once a reply's result text has been extracted, and is what
        /// SendCCPersonalWallboardStatisticsRequest returns; nothing here sets it back to false, so
        /// after one good reply a later failed call on the same instance still returns true.
        /// </summary>
        bool CCStatisticsdashboardResponseSuccess
        {
            get;
            set;
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// Returns the filled envelope as a string, or null if loading or filling throws.
        /// </summary>
        string XmlContactCenterStatisticsForDashboardRequest()
        {
            try
            {
                // A new document per call means the template string itself is never modified
                // between requests.
                XmlDocument xmlRequest = new XmlDocument();
                // UserGuid and LicensedLoginId are joined with no separator to form the checksum
                // input; the same two values are also sent unencrypted as userId and loginId.
                string pwdKey = (WallBoardApp.Instance.ObjLicensing.UserGuid + WallBoardApp.Instance.LicensedLoginId);
                xmlRequest.LoadXml(xmlGetContactCenterStatisticsForDashboard);
                // Only the checksum goes through ObjDesCodec.Encrypt; the other fields are plain
                // text.
                XmlHelper.SetElementValue(xmlRequest, "checksum", WallBoardApp.Instance.ObjDesCodec.Encrypt(pwdKey));
                XmlHelper.SetElementValue(xmlRequest, "userId", Convert.ToString(WallBoardApp.Instance.ObjLicensing.UserGuid));
                XmlHelper.SetElementValue(xmlRequest, "loginId", WallBoardApp.Instance.LicensedLoginId);
                string midnight;
                // DateTime.Today is local midnight at the start of today; converting it to UTC
                // shifts it by the local offset, so in a UTC+2 zone it becomes 22:00:00 of the
                // previous day.
                DateTime mid = DateTime.Today;
                mid = mid.ToUniversalTime();
                // The format has no offset or Z suffix, so the service receives a bare UTC clock
                // time.
                midnight = mid.ToString("yyyy-MM-ddTHH:mm:ss");
                XmlHelper.SetElementValue(xmlRequest, "midnight", midnight);
                // OuterXml serializes the whole document, including the XML declaration carried
                // over from the template.
                return xmlRequest.OuterXml;
            }
            catch (Exception ex)
            {
                // Logs under this class and method name; the caller then receives null instead of
                // an envelope.
                WallBoardApp.LogException("GetContactCenterStatisticsForDashboard", "XmlContactCenterStatisticsForDashboardRequest", ex);
                return null;
            }
        }

        #endregion Private Functions

        #region Public Functions

        /// <summary>
        /// Runs one complete request-and-update cycle and returns the success flag. It returns
        /// false only if no reply has ever yielded a result on this instance; errors after
        /// extraction, during deserialization or updating, are logged but do not change the return
        /// value.
        /// </summary>
        public bool SendCCPersonalWallboardStatisticsRequest()
        {
            try
            {
                string xmlData = XmlContactCenterStatisticsForDashboardRequest();
                // Logs the outgoing envelope, encrypted checksum included, before it is posted.
                WallBoardApp.LogPortal(true, "Personal Wallboard Statistics", xmlData);
                // PostXmlData gives back the raw reply text; an empty or whitespace-only reply
                // takes the else branch, is only logged, and leaves the flag as it was.
                string strReply = PostXmlData(urlforGetContactCenterStatisticsForDashboard, xmlData);
                if (!string.IsNullOrWhiteSpace(strReply))
                {
                    // The reply is parsed twice: once here as the SOAP envelope, and later when
                    // the result element's text, itself a statistics XML document, is
                    // deserialized.
                    XDocument xReply = XDocument.Parse(strReply);
                    // Both namespaces must match the reply exactly; the service namespace is the
                    // same one declared on the request element in the template.
                    XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
                    XNamespace xmlns = "http://belvavo.com";
                    // Each Single throws if its element is missing or repeated, which skips every
                    // update and lands in the outermost catch; Value returns the result element's
                    // text content.
                    string strMessage = xReply.Descendants(soap + "Envelope").Single().Descendants(soap + "Body").Single().Descendants(xmlns + "GetContactCentertatisticsForDashboardResponse").Single().Descendants(xmlns + "GetContactCentertatisticsForDashboardResult").Single().Value;
                    WallBoardApp.LogPortal(false, "Personal Wallboard Statistics", strMessage);
                    if (strMessage != null)
                    {
                        // The flag is set before deserialization, so a reply whose result text
                        // cannot be deserialized still counts as a success.
                        CCStatisticsdashboardResponseSuccess = true;
                        if (CCStatisticsdashboardResponseSuccess)
                        {
                            try
                            {
                                // A failure here is logged by the matching catch below, and no
                                // queue, stream or agent is updated.
                                DashboardStatisticsResponse objResponse = XmlHelper.DeserializeToObject<DashboardStatisticsResponse>(strMessage);

                                // Each queue has its own try, so a failure in one leaves the
                                // queues already applied in place and continues with the next.
                                foreach (QueueStatistic queueStats in objResponse.QueueStatistic)
                                {
                                    try
                                    {
                                        // Per-queue totals restart at zero for each queue and are
                                        // summed over all its media streams; counts are ints and
                                        // durations doubles, so the averages below divide in
                                        // floating point.
                                        int overallWebChatsReceived = 0;
                                        int overallWebChatAnswered = 0;
                                        int overallWebChatMissed = 0;
                                        int overallWebChatUnstaffed = 0;
                                        // These totals hold summed seconds across streams. They
                                        // become averages only after division below.
                                        double overallWebChatTotalAnswerSeconds = 0;
                                        double overallWebChatTotalAbandonedSeconds = 0;
                                        double overallCallbacksTotalAnswerSeconds = 0;
                                        int overallCallbacksClosedBySupervisor = 0;
                                        double overallTweetsTotalAnswerSeconds = 0;
                                        double overallSmsMessagesTotalAnswerSeconds = 0;
                                        double overallEmailsTotalAnswerSeconds = 0;
                                        int overallCallbacksReceived = 0;
                                        int overallCallbacksAnswered = 0;
                                        int overallEmailsReceived = 0;
                                        int overallEmailsAnswered = 0;
                                        int overallEmailsClosedBySupervisor = 0;
                                        int overallTweetsReceived = 0;
                                        int overallTweetsAnswered = 0;
                                        int overallTweetsClosedBySupervisor = 0;
                                        int overallSmsMessagesReceived = 0;
                                        int overallSmsMessagesAnswered = 0;
                                        int overallSmsMessagesClosedBySupervisor = 0;

                                        // Convert.ToInt32 turns a missing (null) element into 0,
                                        // so absent values add nothing; a non-numeric value
                                        // throws, keeping the sums already added for this stream,
                                        // skipping its remaining sums and skipping its
                                        // ProcessMediaStream call.
                                        foreach (MediaStreamStatistic medStreamStats in queueStats.MediaStreamStatistic)
                                        {
                                            try
                                            {
                                                overallWebChatsReceived = overallWebChatsReceived + Convert.ToInt32(medStreamStats.OverallWebChatsReceivedCount);
                                                overallWebChatAnswered = overallWebChatAnswered + Convert.ToInt32(medStreamStats.OverallWebChatsAnsweredCount);
                                                overallWebChatMissed = overallWebChatMissed + Convert.ToInt32(medStreamStats.OverallWebChatsMissedCount);
                                                overallWebChatUnstaffed = overallWebChatUnstaffed + Convert.ToInt32(medStreamStats.OverallWebChatsUnstaffedCount);

                                                // Durations are parsed as whole numbers before being
                                                // added, so a value containing a decimal point
                                                // throws FormatException and ends this stream's
                                                // summing.
                                                overallWebChatTotalAnswerSeconds = overallWebChatTotalAnswerSeconds + Convert.ToInt32(medStreamStats.OverallWebChatsTotalAnswerDurationInSeconds);

                                                overallWebChatTotalAbandonedSeconds = overallWebChatTotalAbandonedSeconds + Convert.ToInt32(medStreamStats.OverallWebChatsTotalAbandonedDurationInSeconds);

                                                overallCallbacksTotalAnswerSeconds = overallCallbacksTotalAnswerSeconds + Convert.ToInt32(medStreamStats.OverallCallbacksTotalAnswerDurationInSeconds);

                                                overallCallbacksClosedBySupervisor = overallCallbacksClosedBySupervisor + Convert.ToInt32(medStreamStats.overallCallbacksClosedBySupervisorCount);

                                                overallTweetsTotalAnswerSeconds = overallTweetsTotalAnswerSeconds + Convert.ToInt32(medStreamStats.OverallTweetsTotalAnswerDurationInSeconds);

                                                overallSmsMessagesTotalAnswerSeconds = overallSmsMessagesTotalAnswerSeconds + Convert.ToInt32(medStreamStats.OverallSmsMessagesTotalAnswerDurationInSeconds);

                                                overallEmailsTotalAnswerSeconds = overallEmailsTotalAnswerSeconds + Convert.ToInt32(medStreamStats.OverallEmailsTotalAnswerDurationInSeconds);

                                                overallCallbacksReceived = overallCallbacksReceived + Convert.ToInt32(medStreamStats.OverallCallbacksReceivedCount);
                                                overallCallbacksAnswered = overallCallbacksAnswered + Convert.ToInt32(medStreamStats.OverallCallbacksAnsweredCount);

                                                overallEmailsReceived = overallEmailsReceived + Convert.ToInt32(medStreamStats.OverallEmailsReceivedCount);
                                                overallEmailsAnswered = overallEmailsAnswered + Convert.ToInt32(medStreamStats.OverallEmailsAnsweredCount);

                                                overallEmailsClosedBySupervisor = overallEmailsClosedBySupervisor + Convert.ToInt32(medStreamStats.overallEmailsClosedBySupervisorCount);

                                                overallTweetsReceived = overallTweetsReceived + Convert.ToInt32(medStreamStats.OverallTweetsReceivedCount);
                                                overallTweetsAnswered = overallTweetsAnswered + Convert.ToInt32(medStreamStats.OverallTweetsAnsweredCount);

                                                overallTweetsClosedBySupervisor = overallTweetsClosedBySupervisor + Convert.ToInt32(medStreamStats.overallTweetsClosedBySupervisorCount);

                                                overallSmsMessagesReceived = overallSmsMessagesReceived + Convert.ToInt32(medStreamStats.OverallSmsMessagesReceivedCount);
                                                overallSmsMessagesAnswered = overallSmsMessagesAnswered + Convert.ToInt32(medStreamStats.OverallSmsMessagesAnsweredCount);

                                                overallSmsMessagesClosedBySupervisor = overallSmsMessagesClosedBySupervisor + Convert.ToInt32(medStreamStats.overallSmsMessagesClosedBySupervisorCount);

                                                // Reached only after every sum for this stream has
                                                // succeeded, so a stream with an unparsable value
                                                // leaves its QueueMediaStreams entry unchanged.
                                                ProcessMediaStream(medStreamStats, queueStats.Identifier);
                                            }
                                            catch (Exception exp)
                                            {
                                                WallBoardApp.LogException("CCPersonalWallboardStatistics", "SendCCPersonalWallboardStatisticsRequest-foreach-queueStats.MediaStreamStatistic", exp);
                                            }
                                        }

                                        // Averages default to 0 and each is computed only when its
                                        // divisor is positive, so a channel with nothing answered
                                        // shows 0 instead of dividing by zero; for example, 3
                                        // answered web chats with 100 summed seconds give about
                                        // 33.33.
                                        double overall_avg_WebChat_TotalAnswerDurationInSeconds_Final = 0;
                                        double overall_avg_WebChat_TotalAbandonedDurationInSeconds_Final = 0;
                                        double overall_avg_Callback_TotalAnswerDurationInSeconds_Final = 0;
                                        double overall_avg_Email_TotalAnswerDurationInSeconds_Final = 0;
                                        double overall_avg_Tweet_TotalAnswerDurationInSeconds_Final = 0;
                                        double overall_avg_SMS_TotalAnswerDurationInSeconds_Final = 0;

                                        if (overallWebChatAnswered > 0)
                                        {
                                            overall_avg_WebChat_TotalAnswerDurationInSeconds_Final = overallWebChatTotalAnswerSeconds / overallWebChatAnswered;
                                        }

                                        if (overallWebChatMissed > 0)
                                        {
                                            // The abandoned average divides by the missed count,
                                            // not by the received count: 4 missed chats with 60
                                            // abandoned seconds give 15.
                                            overall_avg_WebChat_TotalAbandonedDurationInSeconds_Final = overallWebChatTotalAbandonedSeconds / overallWebChatMissed;
                                        }

                                        if (overallCallbacksAnswered > 0)
                                        {
                                            overall_avg_Callback_TotalAnswerDurationInSeconds_Final = overallCallbacksTotalAnswerSeconds / overallCallbacksAnswered;
                                        }

                                        if (overallEmailsAnswered > 0)
                                        {
                                            overall_avg_Email_TotalAnswerDurationInSeconds_Final = overallEmailsTotalAnswerSeconds / overallEmailsAnswered;
                                        }

                                        if (overallTweetsAnswered > 0)
                                        {
                                            overall_avg_Tweet_TotalAnswerDurationInSeconds_Final = overallTweetsTotalAnswerSeconds / overallTweetsAnswered;
                                        }

                                        if (overallSmsMessagesAnswered > 0)
                                        {
                                            overall_avg_SMS_TotalAnswerDurationInSeconds_Final = overallSmsMessagesTotalAnswerSeconds / overallSmsMessagesAnswered;
                                        }

                                        // Queue-level results are written only when the queue
                                        // identifier is already a key of BWCallCenterDictionary;
                                        // an unknown queue skips this block, but its agents below
                                        // are still processed.
                                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueStats.Identifier))
                                        {
                                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueStats.Identifier];
                                            // Queued, routing and live-now figures are set to 0
                                            // because this reply supplies none of them; received,
                                            // answered and duration fields are overwritten with
                                            // this response's totals, not added to earlier values.
                                            objCallCenter.WebChatsQueued = 0;
                                            objCallCenter.WebchatRouting = 0;
                                            objCallCenter.WebChatsLiveNow = 0;
                                            objCallCenter.WebChatsReceived = overallWebChatsReceived;
                                            objCallCenter.WebChatsAnswered = overallWebChatAnswered;
                                            objCallCenter.WebChatsMissed = overallWebChatMissed;
                                            objCallCenter.WebChatsUnstaffed = overallWebChatUnstaffed;
                                            // Summed seconds and their average are stored side by
                                            // side; the average is 0 whenever the matching
                                            // answered count is 0.
                                            objCallCenter.WebChatsTotalAnswerDurationInSeconds = overallWebChatTotalAnswerSeconds;
                                            objCallCenter.WebChatAverageAnswer = overall_avg_WebChat_TotalAnswerDurationInSeconds_Final;

                                            objCallCenter.WebChatsTotalAbandonedDurationInSeconds = overallWebChatTotalAbandonedSeconds;
                                            objCallCenter.WebChatAverageMissed = overall_avg_WebChat_TotalAbandonedDurationInSeconds_Final;

                                            // Callbacks get no routing field here, unlike web
                                            // chat, email, tweets and SMS.
                                            objCallCenter.CallbacksQueued = 0;
                                            objCallCenter.CallbacksLiveNow = 0;

                                            objCallCenter.CallbacksReceived = overallCallbacksReceived;
                                            objCallCenter.CallbacksAnswered = overallCallbacksAnswered;
                                            // Unanswered counts are likewise forced to 0 for
                                            // callbacks, emails, tweets and SMS.
                                            objCallCenter.CallbackUnAnswered = 0;
                                            objCallCenter.CallbackTotalAnswerDurationInSeconds = overallCallbacksTotalAnswerSeconds;
                                            objCallCenter.CallbackAverageAnswer = overall_avg_Callback_TotalAnswerDurationInSeconds_Final;

                                            objCallCenter.EmailsQueued = 0;
                                            objCallCenter.EmailRouting = 0;
                                            objCallCenter.EmailsLiveNow = 0;
                                            objCallCenter.EmailsReceived = overallEmailsReceived;
                                            objCallCenter.EmailsAnswered = overallEmailsAnswered;
                                            objCallCenter.EmailUnanswered = 0;
                                            objCallCenter.EmailTotalAnswerDurationInSeconds = overallEmailsTotalAnswerSeconds;
                                            objCallCenter.EmailsAverageAnswer = overall_avg_Email_TotalAnswerDurationInSeconds_Final;

                                            objCallCenter.TweetsQueued = 0;
                                            objCallCenter.TwitterRouting = 0;
                                            objCallCenter.TweetsLiveNow = 0;
                                            objCallCenter.TweetsReceived = overallTweetsReceived;
                                            objCallCenter.TweetsAnswered = overallTweetsAnswered;
                                            objCallCenter.TwitterUnanswered = 0;
                                            objCallCenter.TweetsTotalAnswerDurationInSeconds = overallTweetsTotalAnswerSeconds;
                                            objCallCenter.TwitterAverageAnswer = overall_avg_Tweet_TotalAnswerDurationInSeconds_Final;


                                            objCallCenter.SMSQueued = 0;
                                            objCallCenter.SMSRouting = 0;
                                            objCallCenter.SMSLiveNow = 0;
                                            objCallCenter.SMSReceived = overallSmsMessagesReceived;
                                            objCallCenter.SMSAnswered = overallSmsMessagesAnswered;
                                            objCallCenter.SMSUnAnswered = 0;
                                            objCallCenter.SMSTotalAnswerDurationInSeconds = overallSmsMessagesTotalAnswerSeconds;
                                            objCallCenter.SMSAverageAnswer = overall_avg_SMS_TotalAnswerDurationInSeconds_Final;

                                            // Closed-by-supervisor totals come only from the
                                            // stream sums; web chat has none.
                                            objCallCenter.TotalConversationsQueued = 0;
                                            objCallCenter.CallbackClosedBySupervisor = overallCallbacksClosedBySupervisor;
                                            objCallCenter.EmailClosedBySupervisor = overallEmailsClosedBySupervisor;
                                            objCallCenter.TweetClosedBySupervisor = overallTweetsClosedBySupervisor;
                                            objCallCenter.SMSClosedBySupervisor = overallSmsMessagesClosedBySupervisor;
                                            // Called last, once every field of this CallCenter has
                                            // been assigned from this response.
                                            objCallCenter.CalculateConversationsOutcome();
                                            // Logs the queue name and identifier, then every
                                            // assigned count, total and average, read back from
                                            // the CallCenter rather than from the locals.
                                            WallBoardApp.LogContactCenter(@"Queue Name: " + objCallCenter.Name + "  Queue Identifier: " + queueStats.Identifier + " Wallboard Statistics");
                                            WallBoardApp.LogContactCenter(new System.Text.StringBuilder("\n WebChat Received: ").Append(objCallCenter.WebChatsReceived).Append("\n WebChat Answered: ").Append(objCallCenter.WebChatsAnswered).Append("\n WebChat Missed: ").Append(objCallCenter.WebChatsMissed).Append("\n WebChat Unstaffed: ").Append(objCallCenter.WebChatsUnstaffed).Append("\n WebChat TotalAnswerDurationInSeconds: ").Append(objCallCenter.WebChatsTotalAnswerDurationInSeconds).Append("\n WebChat AverageAnswer: ").Append(objCallCenter.WebChatAverageAnswer).Append("\n WebChat TotalAbandonedDurationInSeconds: ").Append(objCallCenter.WebChatsTotalAbandonedDurationInSeconds).Append("\n WebChat AverageMissed: ").Append(objCallCenter.WebChatAverageMissed).Append("\n Callback Received: ").Append(objCallCenter.CallbacksReceived).Append("\n Callback Answered: ").Append(objCallCenter.CallbacksAnswered).Append("\n Callback TotalAnswerDurationInSeconds: ").Append(objCallCenter.CallbackTotalAnswerDurationInSeconds).Append("\n Callback AverageAnswer: ").Append(objCallCenter.CallbackAverageAnswer).Append("\n Email Received: ").Append(objCallCenter.EmailsReceived).Append("\n Email Answered: ").Append(objCallCenter.EmailsAnswered).Append("\n Email TotalAnswerDurationInSeconds: ").Append(objCallCenter.EmailTotalAnswerDurationInSeconds).Append("\n Email AverageAnswer: ").Append(objCallCenter.EmailsAverageAnswer).Append("\n Tweets Received: ").Append(objCallCenter.TweetsReceived).Append("\n Tweets Answered: ").Append(objCallCenter.TweetsAnswered).Append("\n Tweets TotalAnswerDurationInSeconds: ").Append(objCallCenter.TweetsTotalAnswerDurationInSeconds).Append("\n Twitter AverageAnswer: ").Append(objCallCenter.TwitterAverageAnswer).Append("\n SMS Received: ").Append(objCallCenter.SMSReceived).Append("\n SMS Answered: ").Append(objCallCenter.SMSAnswered).Append("\n SMS TotalAnswerDurationInSeconds: ").Append(objCallCenter.SMSTotalAnswerDurationInSeconds).Append("\n SMS AverageAnswer: ").Append(objCallCenter.SMSAverageAnswer).ToString());
                                        }

                                        // Agents are handled whether or not the queue itself was
                                        // found above, each inside its own try.
                                        foreach (AgentActivityStatistic agentStats in queueStats.AgentActivityStatistic)
                                        {
                                            try
                                            {
                                                // Agents whose identifier is not in BWUserdictionary
                                                // are ignored, as are entries stored as null.
                                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(agentStats.Identifier))
                                                {
                                                    // These locals restart at 0 for each agent; only the
                                                    // objUser and objOmniChannelUser properties carry
                                                    // values from one agent or queue to the next.
                                                    double avg_WebChat_TotalAnswerDurationInSeconds_Final = 0;
                                                    double avg_Callback_TotalAnswerDurationInSeconds_Final = 0;
                                                    double avg_Email_TotalAnswerDurationInSeconds_Final = 0;
                                                    double avg_Tweet_TotalAnswerDurationInSeconds_Final = 0;
                                                    double avg_SMS_TotalAnswerDurationInSeconds_Final = 0;
                                                    BWUser objUser = WallBoardApp.Instance.BWUserdictionary[agentStats.Identifier];
                                                    if (objUser != null)
                                                    {
                                                        // These add onto the user's existing values instead
                                                        // of replacing them, so an agent listed under
                                                        // several queues of one reply ends up with the sum
                                                        // across those queues.
                                                        objUser.WebChatAnswered = objUser.WebChatAnswered + int.Parse(agentStats.PersonalWebChatsAnsweredCount);
                                                        objUser.CallbackAnswered = objUser.CallbackAnswered + int.Parse(agentStats.PersonalCallbacksAnsweredCount);
                                                        objUser.EmailAnswered = objUser.EmailAnswered + int.Parse(agentStats.PersonalEmailsAnsweredCount);
                                                        objUser.TweetsAnswered = objUser.TweetsAnswered + int.Parse(agentStats.PersonalTweetsAnsweredCount);
                                                        objUser.SMSAnswered = objUser.SMSAnswered + int.Parse(agentStats.PersonalSmsMessagesAnsweredCount);

                                                        // int.Parse throws on a missing (null) or
                                                        // non-numeric element, unlike Convert.ToInt32 above;
                                                        // the catch then skips this agent's remaining
                                                        // updates but keeps the ones already made, so a user
                                                        // can be left partly updated.
                                                        objUser.WebChatsTotalAnswerDurationInSeconds = objUser.WebChatsTotalAnswerDurationInSeconds + int.Parse(agentStats.PersonalWebChatsTotalAnswerDurationInSeconds);
                                                        objUser.CallbackTotalAnswerDurationInSeconds = objUser.CallbackTotalAnswerDurationInSeconds + int.Parse(agentStats.PersonalCallbacksTotalAnswerDurationInSeconds);
                                                        objUser.EmailTotalAnswerDurationInSeconds = objUser.EmailTotalAnswerDurationInSeconds + int.Parse(agentStats.PersonalEmailsTotalAnswerDurationInSeconds);
                                                        objUser.TwitterTotalAnswerDurationInSeconds = objUser.TwitterTotalAnswerDurationInSeconds + int.Parse(agentStats.PersonalTweetsTotalAnswerDurationInSeconds);
                                                        objUser.SMSTotalAnswerDurationInSeconds = objUser.SMSTotalAnswerDurationInSeconds + int.Parse(agentStats.PersonalSmsMessagesTotalAnswerDurationInSeconds);

                                                        // Each average is recomputed from the running
                                                        // totals, so it covers every queue added so far: 2
                                                        // chats with 50 seconds from one queue and 3 with
                                                        // 100 from another give 150 over 5, that is 30. When
                                                        // a count is still 0, the average keeps its earlier
                                                        // value.
                                                        if (objUser.WebChatAnswered > 0)
                                                        {
                                                            double avg_WebChat_TotalAnswerDurationInSeconds = (objUser.WebChatsTotalAnswerDurationInSeconds / objUser.WebChatAnswered);
                                                            avg_WebChat_TotalAnswerDurationInSeconds_Final = avg_WebChat_TotalAnswerDurationInSeconds;
                                                            objUser.WebChatAverageAnswer = avg_WebChat_TotalAnswerDurationInSeconds_Final;
                                                        }

                                                        if (objUser.CallbackAnswered > 0)
                                                        {
                                                            double avg_Callback_TotalAnswerDurationInSeconds = (objUser.CallbackTotalAnswerDurationInSeconds / objUser.CallbackAnswered);
                                                            avg_Callback_TotalAnswerDurationInSeconds_Final = avg_Callback_TotalAnswerDurationInSeconds;

                                                            objUser.CallbackAverageAnswer = avg_Callback_TotalAnswerDurationInSeconds_Final;
                                                        }

                                                        if (objUser.EmailAnswered > 0)
                                                        {
                                                            double avg_Email_TotalAnswerDurationInSeconds = (objUser.EmailTotalAnswerDurationInSeconds / objUser.EmailAnswered);
                                                            avg_Email_TotalAnswerDurationInSeconds_Final = avg_Email_TotalAnswerDurationInSeconds;
                                                            objUser.EmailAverageAnswer = avg_Email_TotalAnswerDurationInSeconds_Final;
                                                        }

                                                        if (objUser.TweetsAnswered > 0)
                                                        {
                                                            double avg_Tweet_TotalAnswerDurationInSeconds = (objUser.TwitterTotalAnswerDurationInSeconds / objUser.TweetsAnswered);
                                                            avg_Tweet_TotalAnswerDurationInSeconds_Final = avg_Tweet_TotalAnswerDurationInSeconds;
                                                            objUser.TwitterAverageAnswer = avg_Tweet_TotalAnswerDurationInSeconds_Final;
                                                        }

                                                        if (objUser.SMSAnswered > 0)
                                                        {
                                                            double avg_SMS_TotalAnswerDurationInSeconds = (objUser.SMSTotalAnswerDurationInSeconds / objUser.SMSAnswered);
                                                            avg_SMS_TotalAnswerDurationInSeconds_Final = avg_SMS_TotalAnswerDurationInSeconds;
                                                            objUser.SMSAverageAnswer = avg_SMS_TotalAnswerDurationInSeconds_Final;
                                                        }

                                                        // The per-queue entry is found by queue identifier;
                                                        // if it is absent or null, only the user-wide totals
                                                        // above change.
                                                        if (objUser.CallcenterStatsDictionary.ContainsKey(queueStats.Identifier))
                                                        {
                                                            OmniChannelUser objOmniChannelUser = objUser.CallcenterStatsDictionary[queueStats.Identifier];
                                                            if (objOmniChannelUser != null)
                                                            {
                                                                // Unlike the user-wide fields, these are overwritten
                                                                // with this queue's figures, so they hold only the
                                                                // latest reply's values for the queue.
                                                                objOmniChannelUser.WebChatAnswered = int.Parse(agentStats.PersonalWebChatsAnsweredCount);
                                                                objOmniChannelUser.CallbackAnswered = int.Parse(agentStats.PersonalCallbacksAnsweredCount);
                                                                objOmniChannelUser.EmailAnswered = int.Parse(agentStats.PersonalEmailsAnsweredCount);
                                                                objOmniChannelUser.TweetsAnswered = int.Parse(agentStats.PersonalTweetsAnsweredCount);
                                                                objOmniChannelUser.SMSAnswered = int.Parse(agentStats.PersonalSmsMessagesAnsweredCount);

                                                                // Durations are replaced the same way, so each
                                                                // per-queue average below is this reply's seconds
                                                                // divided by this reply's count.
                                                                objOmniChannelUser.WebChatsTotalAnswerDurationInSeconds = int.Parse(agentStats.PersonalWebChatsTotalAnswerDurationInSeconds);
                                                                objOmniChannelUser.CallbackTotalAnswerDurationInSeconds = int.Parse(agentStats.PersonalCallbacksTotalAnswerDurationInSeconds);
                                                                objOmniChannelUser.EmailTotalAnswerDurationInSeconds = int.Parse(agentStats.PersonalEmailsTotalAnswerDurationInSeconds);
                                                                objOmniChannelUser.TwitterTotalAnswerDurationInSeconds = int.Parse(agentStats.PersonalTweetsTotalAnswerDurationInSeconds);
                                                                objOmniChannelUser.SMSTotalAnswerDurationInSeconds = int.Parse(agentStats.PersonalSmsMessagesTotalAnswerDurationInSeconds);

                                                                // Same rule as for the user: an average is set only
                                                                // for a positive count; otherwise the previous value
                                                                // stays.
                                                                if (objOmniChannelUser.WebChatAnswered > 0)
                                                                {
                                                                    double avg_WebChat_TotalAnswerDurationInSeconds = (objOmniChannelUser.WebChatsTotalAnswerDurationInSeconds / objOmniChannelUser.WebChatAnswered);
                                                                    avg_WebChat_TotalAnswerDurationInSeconds_Final = avg_WebChat_TotalAnswerDurationInSeconds;
                                                                    objOmniChannelUser.WebChatAverageAnswer = avg_WebChat_TotalAnswerDurationInSeconds_Final;
                                                                }

                                                                if (objOmniChannelUser.CallbackAnswered > 0)
                                                                {
                                                                    double avg_Callback_TotalAnswerDurationInSeconds = (objOmniChannelUser.CallbackTotalAnswerDurationInSeconds / objOmniChannelUser.CallbackAnswered);
                                                                    avg_Callback_TotalAnswerDurationInSeconds_Final = avg_Callback_TotalAnswerDurationInSeconds;

                                                                    objOmniChannelUser.CallbackAverageAnswer = avg_Callback_TotalAnswerDurationInSeconds_Final;
                                                                }

                                                                if (objOmniChannelUser.EmailAnswered > 0)
                                                                {
                                                                    double avg_Email_TotalAnswerDurationInSeconds = (objOmniChannelUser.EmailTotalAnswerDurationInSeconds / objOmniChannelUser.EmailAnswered);
                                                                    avg_Email_TotalAnswerDurationInSeconds_Final = avg_Email_TotalAnswerDurationInSeconds;
                                                                    objOmniChannelUser.EmailAverageAnswer = avg_Email_TotalAnswerDurationInSeconds_Final;
                                                                }

                                                                if (objOmniChannelUser.TweetsAnswered > 0)
                                                                {
                                                                    double avg_Tweet_TotalAnswerDurationInSeconds = (objOmniChannelUser.TwitterTotalAnswerDurationInSeconds / objOmniChannelUser.TweetsAnswered);
                                                                    avg_Tweet_TotalAnswerDurationInSeconds_Final = avg_Tweet_TotalAnswerDurationInSeconds;
                                                                    objOmniChannelUser.TwitterAverageAnswer = avg_Tweet_TotalAnswerDurationInSeconds_Final;
                                                                }

                                                                if (objOmniChannelUser.SMSAnswered > 0)
                                                                {
                                                                    double avg_SMS_TotalAnswerDurationInSeconds = (objOmniChannelUser.SMSTotalAnswerDurationInSeconds / objOmniChannelUser.SMSAnswered);
                                                                    avg_SMS_TotalAnswerDurationInSeconds_Final = avg_SMS_TotalAnswerDurationInSeconds;
                                                                    objOmniChannelUser.SMSAverageAnswer = avg_SMS_TotalAnswerDurationInSeconds_Final;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception exp)
                                            {
                                                // Failure for one agent is logged and the loop moves
                                                // on to the next agent in the same queue.
                                                WallBoardApp.LogException("CCPersonalWallboardStatistics", "SendCCPersonalWallboardStatisticsRequest-foreach-queueStats.AgentActivityStatistic", exp);
                                            }
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        // Catches failures in this queue outside the stream and
                                        // agent loops, such as while writing the CallCenter, and
                                        // moves on to the next queue.
                                        WallBoardApp.LogException("CCPersonalWallboardStatistics", "SendCCPersonalWallboardStatisticsRequest-foreach", exp);
                                    }
                                }

                            }
                            catch (Exception exp)
                            {
                                // Deserialization failures end up here, after the success flag has
                                // already been set.
                                WallBoardApp.LogException("CCPersonalWallboardStatistics", "SendCCPersonalWallboardStatisticsRequest", exp);
                            }
                        }
                    }
                }
                else
                {
                    // An empty or whitespace-only reply is only logged; no state changes.
                    WallBoardApp.LogInfo("ContactCentertatistics ForDashboard Response is null");
                }
            }
            catch (Exception exp)
            {
                // Failures before the result is extracted land here (building, posting, parsing,
                // or a missing or repeated envelope element); the flag keeps its previous value.
                WallBoardApp.LogException("CCPersonalWallboardStatistics", "SendCCPersonalWallboardStatisticsRequest", exp);
                return CCStatisticsdashboardResponseSuccess;
            }
            return CCStatisticsdashboardResponseSuccess;
        }

        /// <summary>
        /// Copies one stream's figures onto the matching QueueMediaStreams entry of the queue's
        /// CallCenter. A stream under an unknown queue, or with an identifier absent from
        /// MediaStreamsDictionary, is ignored, and only the fields for the entry's own
        /// MediaStreamType are read.
        /// </summary>
        private void ProcessMediaStream(MediaStreamStatistic msStatistic, string qIdentifier)
        {
            try
            {
                CallCenter objCallCenter = null;
                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(qIdentifier))
                {
                    objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[qIdentifier];
                    QueueMediaStreams objMediaStream = null;
                    if (objCallCenter.MediaStreamsDictionary.ContainsKey(msStatistic.Identifier))
                    {
                        objMediaStream = objCallCenter.MediaStreamsDictionary[msStatistic.Identifier];
                        // The type stored on the existing entry, not anything in the statistic,
                        // picks which group of fields is read; a type matching none of the five
                        // branches is left unchanged.
                        if (objMediaStream.MediaStreamType == MediaStreamType.WebChat)
                        {
                            // WebChat is the only type that also receives Missed and Unstaffed;
                            // the other four receive ClosedBySupervisor instead.
                            objMediaStream.Answered = Convert.ToInt32(msStatistic.OverallWebChatsAnsweredCount);
                            objMediaStream.Missed = Convert.ToInt32(msStatistic.OverallWebChatsMissedCount);
                            // AverageAnswer is set only when Answered is positive, so with 0
                            // answered the entry keeps its previous average; for example, 4
                            // answered with 100 seconds gives 25.
                            if (objMediaStream.Answered > 0)
                            {
                                double avergageDuration = Convert.ToInt32(msStatistic.OverallWebChatsTotalAnswerDurationInSeconds) / objMediaStream.Answered;
                                objMediaStream.AverageAnswer = avergageDuration;
                            }
                            objMediaStream.Unstaffed = Convert.ToInt32(msStatistic.OverallWebChatsUnstaffedCount);
                        }
                        else if (objMediaStream.MediaStreamType == MediaStreamType.CallBack)
                        {
                            // Callback entries read the callback answered count, duration and
                            // closed-by-supervisor values.
                            objMediaStream.Answered = Convert.ToInt32(msStatistic.OverallCallbacksAnsweredCount);
                            if (objMediaStream.Answered > 0)
                            {
                                double avergageDuration = Convert.ToInt32(msStatistic.OverallCallbacksTotalAnswerDurationInSeconds) / objMediaStream.Answered;
                                objMediaStream.AverageAnswer = avergageDuration;
                            }
                            objMediaStream.ClosedBySupervisor = Convert.ToInt32(msStatistic.overallCallbacksClosedBySupervisorCount);
                        }
                        else if (objMediaStream.MediaStreamType == MediaStreamType.IMAP)
                        {
                            // IMAP entries are filled from the email fields of the statistic.
                            objMediaStream.Answered = Convert.ToInt32(msStatistic.OverallEmailsAnsweredCount);
                            if (objMediaStream.Answered > 0)
                            {
                                double avergageDuration = Convert.ToInt32(msStatistic.OverallEmailsTotalAnswerDurationInSeconds) / objMediaStream.Answered;
                                objMediaStream.AverageAnswer = avergageDuration;
                            }
                            objMediaStream.ClosedBySupervisor = Convert.ToInt32(msStatistic.overallEmailsClosedBySupervisorCount);
                        }
                        else if (objMediaStream.MediaStreamType == MediaStreamType.Twitter)
                        {
                            // Twitter entries are filled from the tweet fields.
                            objMediaStream.Answered = Convert.ToInt32(msStatistic.OverallTweetsAnsweredCount);
                            if (objMediaStream.Answered > 0)
                            {
                                double avergageDuration = Convert.ToInt32(msStatistic.OverallTweetsTotalAnswerDurationInSeconds) / objMediaStream.Answered;
                                objMediaStream.AverageAnswer = avergageDuration;
                            }
                            objMediaStream.ClosedBySupervisor = Convert.ToInt32(msStatistic.overallTweetsClosedBySupervisorCount);
                        }
                        else if (objMediaStream.MediaStreamType == MediaStreamType.SMS)
                        {
                            // SMS entries are filled from the SMS message fields.
                            objMediaStream.Answered = Convert.ToInt32(msStatistic.OverallSmsMessagesAnsweredCount);
                            if (objMediaStream.Answered > 0)
                            {
                                double avergageDuration = Convert.ToInt32(msStatistic.OverallSmsMessagesTotalAnswerDurationInSeconds) / objMediaStream.Answered;
                                objMediaStream.AverageAnswer = avergageDuration;
                            }
                            objMediaStream.ClosedBySupervisor = Convert.ToInt32(msStatistic.overallSmsMessagesClosedBySupervisorCount);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // A failure for one stream is logged here and never reaches the caller's loop, so
                // the caller's per-stream catch does not see it.
                WallBoardApp.LogException("GetContactCenterStatisticsForDashboard", "ProcessMediaStream", exp);
            }
        }
        #endregion Public Functions
    }
}
