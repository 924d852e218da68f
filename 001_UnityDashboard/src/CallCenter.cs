using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// A queue (call centre, contact centre or both) with its live counters. The telephony and
    /// contact-centre events set the counters; each counter with a change event raises it only
    /// when its value really changes. Counters never go below zero, like QueueMediaStreams.Unanswered.
    /// </summary>
    public class CallCenter
    {
        #region Delegates
        public delegate void InboundTotalCallsHandler();
        public delegate void InboundMissedCallsHandler();
        public delegate void InboundAnsweredCallsHandler();
        public delegate void BouncedCallsHandler();
        public delegate void OutboundTotalCallsHandler();
        public delegate void AbandonedCallsHandler();
        public delegate void TransferredCallsHandler();
        public delegate void QueuedCallsHandler();
        public delegate void OverflowedCallsHandler();
        public delegate void InboundOverflowedCallsSizeHandler();
        public delegate void InboundOverflowedCallsTimeHandler();
        public delegate void InboundStrandedCallsHandler();
        public delegate void InboundEscapedCallsHandler();
        public delegate void TotalCallsHandler();
        public delegate void AgentsAvailableHandler();
        public delegate void AgentsAwaitingCallHandler();
        public delegate void ActiveACDInboundCallsHandler();
        public delegate void LongestWaitTimeHandler();
        public delegate void NumberOfAgentsJoinedHandler();
        public delegate void WebChatsAnsweredHandler();
        public delegate void WebChatsLiveNowHandler();
        public delegate void WebChatsMissedHandler();
        public delegate void WebChatsQueuedHandler();
        public delegate void WebChatsReceivedHandler();
        public delegate void WebChatsUnstaffedHandler();
        public delegate void WebchatRoutingHandler();
        public delegate void CallbacksAnsweredHandler();
        public delegate void CallbackUnAnsweredHandler();
        public delegate void CallbacksLiveNowHandler();
        public delegate void CallbacksQueuedHandler();
        public delegate void CallbacksReceivedHandler();
        public delegate void CallbackClosedBySupervisorHandler();
        public delegate void EmailsAnsweredHandler();
        public delegate void EmailUnansweredHandler();
        public delegate void EmailsReceivedHandler();
        public delegate void EmailsLiveNowHandler();
        public delegate void EmailsQueuedHandler();
        public delegate void EmailRoutingHandler();
        public delegate void EmailClosedBySupervisorHandler();
        public delegate void TweetsAnsweredHandler();
        public delegate void TwitterUnansweredHandler();
        public delegate void TweetsLiveNowHandler();
        public delegate void TweetsQueuedHandler();
        public delegate void TwitterRoutingHandler();
        public delegate void TweetsReceivedHandler();
        public delegate void TweetClosedBySupervisorHandler();
        public delegate void SMSAnsweredHandler();
        public delegate void SMSUnAnsweredHandler();
        public delegate void SMSLiveNowHandler();
        public delegate void SMSQueuedHandler();
        public delegate void SMSRoutingHandler();
        public delegate void SMSReceivedHandler();
        public delegate void SMSClosedBySupervisorHandler();
        public delegate void TotalConversationsQueuedHandler();
        public delegate void QueueConversationRoutingHandler();
        public delegate void QueueLiveNowConversationsHandler();
        public delegate void QueueConversationUnAnsweredHandler();
        public delegate void QueueConversationClosedBySupervisorHandler();
        public delegate void QueueConversationAnsweredHandler();
        public delegate void QueueConversationMissedHandler();
        public delegate void QueueConversationUnStaffedHandler();
        public delegate void QueueConversationOutcomeHandler();
        public delegate void HistoricalData15minHandler();
        public delegate void HistoricalData30minHandler();
        public delegate void HistoricalData1HourHandler();
        public delegate void ContactCenterData15minHandler();
        public delegate void ContactCenterData30minHandler();
        public delegate void ContactCenterData1HrHandler();
        #endregion

        #region Events
        [field: NonSerialized] public event InboundTotalCallsHandler InboundTotalCallsValueChanged;
        [field: NonSerialized] public event InboundMissedCallsHandler InboundMissedCallsValueChanged;
        [field: NonSerialized] public event InboundAnsweredCallsHandler AnsweredCallsValueChanged;
        [field: NonSerialized] public event BouncedCallsHandler BouncedCallsChanged;
        [field: NonSerialized] public event OutboundTotalCallsHandler OutboundTotalCallsValueChanged;
        [field: NonSerialized] public event AbandonedCallsHandler AbandonedCallsValueChanged;
        [field: NonSerialized] public event TransferredCallsHandler TransferredCallsValueChanged;
        [field: NonSerialized] public event QueuedCallsHandler QueuedCallsValueChanged;
        [field: NonSerialized] public event OverflowedCallsHandler OverflowedCallsChanged;
        [field: NonSerialized] public event InboundOverflowedCallsSizeHandler InboundOverflowedCallsSizeChanged;
        [field: NonSerialized] public event InboundOverflowedCallsTimeHandler InboundOverflowedCallsTimeChanged;
        [field: NonSerialized] public event InboundStrandedCallsHandler InboundStrandedCallsChanged;
        [field: NonSerialized] public event InboundEscapedCallsHandler InboundEscapedCallsChanged;
        [field: NonSerialized] public event TotalCallsHandler TotalCallsValueChanged;
        [field: NonSerialized] public event AgentsAvailableHandler AgentsAvailableChanged;
        [field: NonSerialized] public event AgentsAwaitingCallHandler AgentsAwaitingCallChanged;
        [field: NonSerialized] public event ActiveACDInboundCallsHandler ActiveACDInboundCallsValueChanged;
        [field: NonSerialized] public event LongestWaitTimeHandler LongestWaitTimeValueChanged;
        [field: NonSerialized] public event NumberOfAgentsJoinedHandler NumberOfAgentsJoinedChanged;
        [field: NonSerialized] public event WebChatsAnsweredHandler WebChatsAnsweredChanged;
        [field: NonSerialized] public event WebChatsLiveNowHandler WebChatsLiveNowChanged;
        [field: NonSerialized] public event WebChatsMissedHandler WebChatsMissedValueChanged;
        [field: NonSerialized] public event WebChatsQueuedHandler WebChatsQueuedChanged;
        [field: NonSerialized] public event WebChatsReceivedHandler WebChatsReceivedChanged;
        [field: NonSerialized] public event WebChatsUnstaffedHandler WebChatsUnstaffedValueChanged;
        [field: NonSerialized] public event WebchatRoutingHandler WebchatRoutingChanged;
        [field: NonSerialized] public event CallbacksAnsweredHandler CallbacksAnsweredValueChanged;
        [field: NonSerialized] public event CallbackUnAnsweredHandler CallbackUnAnsweredChanged;
        [field: NonSerialized] public event CallbacksLiveNowHandler CallbacksLiveNowValueChanged;
        [field: NonSerialized] public event CallbacksQueuedHandler CallbacksQueuedValueChanged;
        [field: NonSerialized] public event CallbacksReceivedHandler CallbacksReceivedValueChanged;
        [field: NonSerialized] public event CallbackClosedBySupervisorHandler CallbackClosedBySupervisorValueChanged;
        [field: NonSerialized] public event EmailsAnsweredHandler EmailsAnsweredValueChanged;
        [field: NonSerialized] public event EmailUnansweredHandler EmailUnansweredChanged;
        [field: NonSerialized] public event EmailsReceivedHandler EmailsReceivedValueChanged;
        [field: NonSerialized] public event EmailsLiveNowHandler EmailsLiveNowValueChanged;
        [field: NonSerialized] public event EmailsQueuedHandler EmailsQueuedValueChanged;
        [field: NonSerialized] public event EmailRoutingHandler EmailRoutingChanged;
        [field: NonSerialized] public event EmailClosedBySupervisorHandler EmailClosedBySupervisorValueChanged;
        [field: NonSerialized] public event TweetsAnsweredHandler TweetsAnsweredValueChanged;
        [field: NonSerialized] public event TwitterUnansweredHandler TwitterUnansweredChanged;
        [field: NonSerialized] public event TweetsLiveNowHandler TweetsLiveNowValueChanged;
        [field: NonSerialized] public event TweetsQueuedHandler TweetsQueuedValueChanged;
        [field: NonSerialized] public event TwitterRoutingHandler TwitterRoutingChanged;
        [field: NonSerialized] public event TweetsReceivedHandler TweetsReceivedValueChanged;
        [field: NonSerialized] public event TweetClosedBySupervisorHandler TweetClosedBySupervisorValueChanged;
        [field: NonSerialized] public event SMSAnsweredHandler SMSAnsweredValueChanged;
        [field: NonSerialized] public event SMSUnAnsweredHandler SMSUnAnsweredChanged;
        [field: NonSerialized] public event SMSLiveNowHandler SMSLiveNowValueChanged;
        [field: NonSerialized] public event SMSQueuedHandler SMSQueuedValueChanged;
        [field: NonSerialized] public event SMSRoutingHandler SMSRoutingChanged;
        [field: NonSerialized] public event SMSReceivedHandler SMSReceivedValueChanged;
        [field: NonSerialized] public event SMSClosedBySupervisorHandler SMSClosedBySupervisorValueChanged;
        [field: NonSerialized] public event TotalConversationsQueuedHandler TotalConversationsQueuedChanged;
        [field: NonSerialized] public event QueueConversationRoutingHandler QueueConversationRoutingValueChanged;
        [field: NonSerialized] public event QueueLiveNowConversationsHandler QueueLiveNowConversationsValueChanged;
        [field: NonSerialized] public event QueueConversationUnAnsweredHandler QueueConversationUnAnsweredValueChanged;
        [field: NonSerialized] public event QueueConversationClosedBySupervisorHandler QueueConversationClosedBySupervisorValueChanged;
        [field: NonSerialized] public event QueueConversationAnsweredHandler QueueConversationAnsweredValueChanged;
        [field: NonSerialized] public event QueueConversationMissedHandler QueueConversationMissedValueChanged;
        [field: NonSerialized] public event QueueConversationUnStaffedHandler QueueConversationUnStaffedValueChanged;
        [field: NonSerialized] public event QueueConversationOutcomeHandler QueueConversationOutcomeValueChanged;
        [field: NonSerialized] public event HistoricalData15minHandler HistoricalData15minHandlerChanged;
        [field: NonSerialized] public event HistoricalData30minHandler HistoricalData30minHandlerChanged;
        [field: NonSerialized] public event HistoricalData1HourHandler HistoricalData1HourHandlerChanged;
        [field: NonSerialized] public event ContactCenterData15minHandler ContactCenterData15minHandlerChanged;
        [field: NonSerialized] public event ContactCenterData30minHandler ContactCenterData30minHandlerChanged;
        [field: NonSerialized] public event ContactCenterData1HrHandler ContactCenterData1HrHandlerChanged;
        #endregion

        #region Fields
        private int inboundTotalCalls, inboundMissedCalls, inboundAnsweredCalls, inboundBouncedCalls, outboundTotalCalls;
        private int inboundAbandonedCalls, inboundTransferredCalls, inboundQueuedCalls, inboundOverflowedCalls;
        private int inboundOverflowedCallsSize, inboundOverflowedCallsTime, inboundStrandedCalls, inboundEscapedCalls;
        private int inboundandOutboundTotalCalls, agentsAvailable, agentsAwaitingCall, activeACDInboundCalls, numberOfAgentsJoined;
        private TimeSpan inboundLongestWaitTime;
        private int webChatsAnswered, webChatsLiveNow, webChatsMissed, webChatsQueued, webChatsReceived, webChatsUnstaffed, webchatRouting;
        private int callbacksAnswered, callbackUnAnswered, callbacksLiveNow, callbacksQueued, callbacksReceived, callbackClosedBySupervisor;
        private int emailsAnswered, emailUnanswered, emailsReceived, emailsLiveNow, emailsQueued, emailRouting, emailClosedBySupervisor;
        private int tweetsAnswered, twitterUnanswered, tweetsLiveNow, tweetsQueued, twitterRouting, tweetsReceived, tweetClosedBySupervisor;
        private int smsAnswered, smsUnAnswered, smsLiveNow, smsQueued, smsRouting, smsReceived, smsClosedBySupervisor;
        private int totalConversationsQueued;
        #endregion

        #region Identity
        /// <summary>
        /// Queue id (user@domain); the key of WallBoardApp.BWCallCenterDictionary.
        /// </summary>
        public string LoginId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Telephony call-centre type, e.g. "Premium" (only Premium queues have a status).
        /// </summary>
        public string Type { get; set; }
        public QueueType CallcenterType { get; set; }
        /// <summary>
        /// Id of the queue on the contact-centre portal.
        /// </summary>
        public string PortalQueueId { get; set; }
        public bool NightService { get; set; }
        public bool ForcedForwarding { get; set; }
        /// <summary>
        /// CallCenterStatus text of a Premium queue; "-" for the other types.
        /// </summary>
        public string Status { get; set; }
        public int NumberOfAgents { get; set; }
        public int NumberOfAgentsJoined { get { return numberOfAgentsJoined; } set { SetCount(ref numberOfAgentsJoined, value, NumberOfAgentsJoinedChanged); } }
        public SettingsServiceLevel objSettingsServiceLevel { get; set; }
        public List<string> IncludedUserList { get; set; }
        public List<string> CCSAgentsList { get; set; }
        public List<string> AvailableAgentList { get; set; }
        public List<string> CallAwaitingAgentList { get; set; }
        #endregion

        #region Call statistics
        public int InboundTotalCalls { get { return inboundTotalCalls; } set { SetCount(ref inboundTotalCalls, value, InboundTotalCallsValueChanged); } }
        public int InboundMissedCalls { get { return inboundMissedCalls; } set { SetCount(ref inboundMissedCalls, value, InboundMissedCallsValueChanged); } }
        public int InboundAnsweredCalls { get { return inboundAnsweredCalls; } set { SetCount(ref inboundAnsweredCalls, value, AnsweredCallsValueChanged); } }
        public int InboundBouncedCalls { get { return inboundBouncedCalls; } set { SetCount(ref inboundBouncedCalls, value, BouncedCallsChanged); } }
        public int OutboundTotalCalls { get { return outboundTotalCalls; } set { SetCount(ref outboundTotalCalls, value, OutboundTotalCallsValueChanged); } }
        public int InboundAbandonedCalls { get { return inboundAbandonedCalls; } set { SetCount(ref inboundAbandonedCalls, value, AbandonedCallsValueChanged); } }
        public int InboundTransferredCalls { get { return inboundTransferredCalls; } set { SetCount(ref inboundTransferredCalls, value, TransferredCallsValueChanged); } }
        public int InboundQueuedCalls { get { return inboundQueuedCalls; } set { SetCount(ref inboundQueuedCalls, value, QueuedCallsValueChanged); } }
        public int InboundOverflowedCalls { get { return inboundOverflowedCalls; } set { SetCount(ref inboundOverflowedCalls, value, OverflowedCallsChanged); } }
        public int InboundOverflowedCallsSize { get { return inboundOverflowedCallsSize; } set { SetCount(ref inboundOverflowedCallsSize, value, InboundOverflowedCallsSizeChanged); } }
        public int InboundOverflowedCallsTime { get { return inboundOverflowedCallsTime; } set { SetCount(ref inboundOverflowedCallsTime, value, InboundOverflowedCallsTimeChanged); } }
        public int InboundStrandedCalls { get { return inboundStrandedCalls; } set { SetCount(ref inboundStrandedCalls, value, InboundStrandedCallsChanged); } }
        public int InboundEscapedCalls { get { return inboundEscapedCalls; } set { SetCount(ref inboundEscapedCalls, value, InboundEscapedCallsChanged); } }
        public int InboundandOutboundTotalCalls { get { return inboundandOutboundTotalCalls; } set { SetCount(ref inboundandOutboundTotalCalls, value, TotalCallsValueChanged); } }
        public int AgentsAvailable { get { return agentsAvailable; } set { SetCount(ref agentsAvailable, value, AgentsAvailableChanged); } }
        public int AgentsAwaitingCall { get { return agentsAwaitingCall; } set { SetCount(ref agentsAwaitingCall, value, AgentsAwaitingCallChanged); } }
        public int ActiveACDInboundCalls { get { return activeACDInboundCalls; } set { SetCount(ref activeACDInboundCalls, value, ActiveACDInboundCallsValueChanged); } }

        /// <summary>
        /// How long the oldest queued call has waited; refreshed by the wallboard.
        /// </summary>
        [XmlIgnore]
        public TimeSpan InboundLongestWaitTime
        {
            get { return inboundLongestWaitTime; }
            set
            {
                if (inboundLongestWaitTime != value)
                {
                    inboundLongestWaitTime = value;
                    Raise(LongestWaitTimeValueChanged);
                }
            }
        }

        /// <summary>
        /// Durations and averages in milliseconds.
        /// </summary>
        public long InboundTotalCallDuration { get; set; }
        public long InboundAverageCallDuration { get; set; }
        public long OutboundTotalCallDuration { get; set; }
        public long OutboundAverageCallDuration { get; set; }
        public long OutboundInternalCallDuration { get; set; }
        public long OutboundExternalCallDuration { get; set; }
        public long InboundandOutboundTotalCallDuration { get; set; }
        public long InboundandOutboundAverageCallDuration { get; set; }
        public double AverageHandleTime { get; set; }
        public double AverageSpeedofAnswer { get; set; }
        public double InboundAverageWaitTime { get; set; }
        public double TotalAbandonedTime { get; set; }
        public double AverageAbandonedTime { get; set; }
        public int TotalCallsForAverageTime { get; set; }
        public int TotalSecondsForAverageTime { get; set; }

        public double InboundCallsPercentage { get; set; }
        public double OutboundCallsPercentage { get; set; }
        public double AnsweredCallsPercentage { get; set; }
        public double MissedCallsPercentage { get; set; }
        public double BouncedCallsPercentage { get; set; }
        public double EscapedCallsPercentage { get; set; }
        public double TransferredCallsPercentage { get; set; }
        public double OverflowedCallsPercentage { get; set; }
        public double AbandonedCallsPercentage { get; set; }

        /// <summary>
        /// Calls waiting in the queue: call id to entry time in UTC ticks.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, long> CallsInQueueDictionary { get; set; }
        [XmlIgnore]
        public Dictionary<string, AverageWaitTimeCall> AverageWaitCallsDictionary { get; set; }
        /// <summary>
        /// Ids of the calls an agent of this queue is talking on.
        /// </summary>
        [XmlIgnore]
        public HashSet<string> ActiveCallsSet { get; set; }
        #endregion

        #region Contact centre statistics
        public int WebChatsAnswered { get { return webChatsAnswered; } set { SetCount(ref webChatsAnswered, value, WebChatsAnsweredChanged); } }
        public int WebChatsLiveNow { get { return webChatsLiveNow; } set { SetCount(ref webChatsLiveNow, value, WebChatsLiveNowChanged); } }
        public int WebChatsMissed { get { return webChatsMissed; } set { SetCount(ref webChatsMissed, value, WebChatsMissedValueChanged); } }
        public int WebChatsQueued { get { return webChatsQueued; } set { SetCount(ref webChatsQueued, value, WebChatsQueuedChanged); } }
        public int WebChatsReceived { get { return webChatsReceived; } set { SetCount(ref webChatsReceived, value, WebChatsReceivedChanged); } }
        public int WebChatsUnstaffed { get { return webChatsUnstaffed; } set { SetCount(ref webChatsUnstaffed, value, WebChatsUnstaffedValueChanged); } }
        public int WebchatRouting { get { return webchatRouting; } set { SetCount(ref webchatRouting, value, WebchatRoutingChanged); } }
        public int CallbacksAnswered { get { return callbacksAnswered; } set { SetCount(ref callbacksAnswered, value, CallbacksAnsweredValueChanged); } }
        public int CallbackUnAnswered { get { return callbackUnAnswered; } set { SetCount(ref callbackUnAnswered, value, CallbackUnAnsweredChanged); } }
        public int CallbacksLiveNow { get { return callbacksLiveNow; } set { SetCount(ref callbacksLiveNow, value, CallbacksLiveNowValueChanged); } }
        public int CallbacksQueued { get { return callbacksQueued; } set { SetCount(ref callbacksQueued, value, CallbacksQueuedValueChanged); } }
        public int CallbacksReceived { get { return callbacksReceived; } set { SetCount(ref callbacksReceived, value, CallbacksReceivedValueChanged); } }
        public int CallbackClosedBySupervisor { get { return callbackClosedBySupervisor; } set { SetCount(ref callbackClosedBySupervisor, value, CallbackClosedBySupervisorValueChanged); } }
        public int EmailsAnswered { get { return emailsAnswered; } set { SetCount(ref emailsAnswered, value, EmailsAnsweredValueChanged); } }
        public int EmailUnanswered { get { return emailUnanswered; } set { SetCount(ref emailUnanswered, value, EmailUnansweredChanged); } }
        public int EmailsReceived { get { return emailsReceived; } set { SetCount(ref emailsReceived, value, EmailsReceivedValueChanged); } }
        public int EmailsLiveNow { get { return emailsLiveNow; } set { SetCount(ref emailsLiveNow, value, EmailsLiveNowValueChanged); } }
        public int EmailsQueued { get { return emailsQueued; } set { SetCount(ref emailsQueued, value, EmailsQueuedValueChanged); } }
        public int EmailRouting { get { return emailRouting; } set { SetCount(ref emailRouting, value, EmailRoutingChanged); } }
        public int EmailClosedBySupervisor { get { return emailClosedBySupervisor; } set { SetCount(ref emailClosedBySupervisor, value, EmailClosedBySupervisorValueChanged); } }
        public int TweetsAnswered { get { return tweetsAnswered; } set { SetCount(ref tweetsAnswered, value, TweetsAnsweredValueChanged); } }
        public int TwitterUnanswered { get { return twitterUnanswered; } set { SetCount(ref twitterUnanswered, value, TwitterUnansweredChanged); } }
        public int TweetsLiveNow { get { return tweetsLiveNow; } set { SetCount(ref tweetsLiveNow, value, TweetsLiveNowValueChanged); } }
        public int TweetsQueued { get { return tweetsQueued; } set { SetCount(ref tweetsQueued, value, TweetsQueuedValueChanged); } }
        public int TwitterRouting { get { return twitterRouting; } set { SetCount(ref twitterRouting, value, TwitterRoutingChanged); } }
        public int TweetsReceived { get { return tweetsReceived; } set { SetCount(ref tweetsReceived, value, TweetsReceivedValueChanged); } }
        public int TweetClosedBySupervisor { get { return tweetClosedBySupervisor; } set { SetCount(ref tweetClosedBySupervisor, value, TweetClosedBySupervisorValueChanged); } }
        public int SMSAnswered { get { return smsAnswered; } set { SetCount(ref smsAnswered, value, SMSAnsweredValueChanged); } }
        public int SMSUnAnswered { get { return smsUnAnswered; } set { SetCount(ref smsUnAnswered, value, SMSUnAnsweredChanged); } }
        public int SMSLiveNow { get { return smsLiveNow; } set { SetCount(ref smsLiveNow, value, SMSLiveNowValueChanged); } }
        public int SMSQueued { get { return smsQueued; } set { SetCount(ref smsQueued, value, SMSQueuedValueChanged); } }
        public int SMSRouting { get { return smsRouting; } set { SetCount(ref smsRouting, value, SMSRoutingChanged); } }
        public int SMSReceived { get { return smsReceived; } set { SetCount(ref smsReceived, value, SMSReceivedValueChanged); } }
        public int SMSClosedBySupervisor { get { return smsClosedBySupervisor; } set { SetCount(ref smsClosedBySupervisor, value, SMSClosedBySupervisorValueChanged); } }
        public int TotalConversationsQueued { get { return totalConversationsQueued; } set { SetCount(ref totalConversationsQueued, value, TotalConversationsQueuedChanged); } }

        /// <summary>
        /// Answer and abandon durations and their averages in seconds.
        /// </summary>
        public double WebChatsTotalAnswerDurationInSeconds { get; set; }
        public double WebChatAverageAnswer { get; set; }
        public double WebChatsTotalAbandonedDurationInSeconds { get; set; }
        public double WebChatAverageMissed { get; set; }
        public double CallbackTotalAnswerDurationInSeconds { get; set; }
        public double CallbackAverageAnswer { get; set; }
        public double EmailTotalAnswerDurationInSeconds { get; set; }
        public double EmailsAverageAnswer { get; set; }
        public double TweetsTotalAnswerDurationInSeconds { get; set; }
        public double TwitterAverageAnswer { get; set; }
        public double SMSTotalAnswerDurationInSeconds { get; set; }
        public double SMSAverageAnswer { get; set; }

        [XmlIgnore]
        public TimeSpan WebChatLongestWaitTime { get; set; }
        [XmlIgnore]
        public TimeSpan CallbackLongestWaitTime { get; set; }
        [XmlIgnore]
        public TimeSpan EmailLongestWaitTime { get; set; }
        [XmlIgnore]
        public TimeSpan TwitterLongestWaitTime { get; set; }
        [XmlIgnore]
        public TimeSpan SMSLongestWaitTime { get; set; }

        /// <summary>
        /// XmlSerializer writes a TimeSpan as an empty element, so the wait times travel as ticks
        /// when the wallboard copies the queue.
        /// </summary>
        [XmlElement("InboundLongestWaitTime"), EditorBrowsable(EditorBrowsableState.Never)]
        public long InboundLongestWaitTimeTicks { get { return InboundLongestWaitTime.Ticks; } set { InboundLongestWaitTime = TimeSpan.FromTicks(value); } }
        [XmlElement("WebChatLongestWaitTime"), EditorBrowsable(EditorBrowsableState.Never)]
        public long WebChatLongestWaitTimeTicks { get { return WebChatLongestWaitTime.Ticks; } set { WebChatLongestWaitTime = TimeSpan.FromTicks(value); } }
        [XmlElement("CallbackLongestWaitTime"), EditorBrowsable(EditorBrowsableState.Never)]
        public long CallbackLongestWaitTimeTicks { get { return CallbackLongestWaitTime.Ticks; } set { CallbackLongestWaitTime = TimeSpan.FromTicks(value); } }
        [XmlElement("EmailLongestWaitTime"), EditorBrowsable(EditorBrowsableState.Never)]
        public long EmailLongestWaitTimeTicks { get { return EmailLongestWaitTime.Ticks; } set { EmailLongestWaitTime = TimeSpan.FromTicks(value); } }
        [XmlElement("TwitterLongestWaitTime"), EditorBrowsable(EditorBrowsableState.Never)]
        public long TwitterLongestWaitTimeTicks { get { return TwitterLongestWaitTime.Ticks; } set { TwitterLongestWaitTime = TimeSpan.FromTicks(value); } }
        [XmlElement("SMSLongestWaitTime"), EditorBrowsable(EditorBrowsableState.Never)]
        public long SMSLongestWaitTimeTicks { get { return SMSLongestWaitTime.Ticks; } set { SMSLongestWaitTime = TimeSpan.FromTicks(value); } }

        /// <summary>
        /// Queue totals over the media types, worked out by the Calculate* methods.
        /// </summary>
        public int ConversationsRouting { get; set; }
        public int ConversationsLiveNow { get; set; }
        public int ConversationsUnAnswered { get; set; }
        public int ConversationsClosedBySupervisor { get; set; }
        public int ConversationsAnswered { get; set; }
        public int ConversationsMissed { get; set; }
        public int ConversationsUnstaffed { get; set; }

        /// <summary>
        /// Media streams of the queue by media stream id.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, QueueMediaStreams> MediaStreamsDictionary { get; set; }
        /// <summary>
        /// Conversations by kemp conversation id: waiting in the queue, being routed to an agent,
        /// and open (live now).
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, QueuedMediaStream> MediaStreamsInQueueDictionary { get; set; }
        [XmlIgnore]
        public Dictionary<string, QueuedMediaStream> MediaStreamsInRoutingDictionary { get; set; }
        [XmlIgnore]
        public Dictionary<string, QueuedMediaStream> LiveNowConversationDictionary { get; set; }
        /// <summary>
        /// Agents a conversation has been transferred to, by kemp conversation id.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, HashSet<string>> TransferedConversationDictionary { get; set; }
        #endregion

        #region Chart data
        [XmlIgnore]
        public DataTable HistoricalData15min { get; set; }
        [XmlIgnore]
        public DataTable HistoricalData30min { get; set; }
        [XmlIgnore]
        public DataTable HistoricalData1hour { get; set; }
        /// <summary>
        /// Conversations received per media type and interval (GetGroupConversationsReceivedPerQueue).
        /// </summary>
        [XmlIgnore]
        public DataTable ContactCenterData15min { get; set; }
        [XmlIgnore]
        public DataTable ContactCenterData30min { get; set; }
        [XmlIgnore]
        public DataTable ContactCenterData1Hr { get; set; }
        #endregion

        public CallCenter()
        {
            Type = string.Empty;
            Status = "-";
            IncludedUserList = new List<string>();
            CCSAgentsList = new List<string>();
            AvailableAgentList = new List<string>();
            CallAwaitingAgentList = new List<string>();
            CallsInQueueDictionary = new Dictionary<string, long>();
            AverageWaitCallsDictionary = new Dictionary<string, AverageWaitTimeCall>();
            ActiveCallsSet = new HashSet<string>();
            MediaStreamsDictionary = new Dictionary<string, QueueMediaStreams>();
            MediaStreamsInQueueDictionary = new Dictionary<string, QueuedMediaStream>();
            MediaStreamsInRoutingDictionary = new Dictionary<string, QueuedMediaStream>();
            LiveNowConversationDictionary = new Dictionary<string, QueuedMediaStream>();
            TransferedConversationDictionary = new Dictionary<string, HashSet<string>>();
            HistoricalData15min = NewHistoricalTable();
            HistoricalData30min = NewHistoricalTable();
            HistoricalData1hour = NewHistoricalTable();
            try
            {
                // A queue counts its service levels with the bands of the settings; the
                // ServiceLevel page hands each queue a new copy when the bands change.
                if (WallBoardApp.Instance.ObjSettings != null && WallBoardApp.Instance.ObjSettings.ServiceLevel != null)
                {
                    objSettingsServiceLevel = WallBoardApp.Instance.ObjSettings.ServiceLevel.Copy();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("CallCenter", "CallCenter()", ex);
            }
            if (objSettingsServiceLevel == null)
            {
                objSettingsServiceLevel = new SettingsServiceLevel();
            }
        }

        #region Methods
        /// <summary>
        /// Routing total: chats, e-mails, tweets and SMS being routed (callbacks are never routed).
        /// </summary>
        public void CalculateRoutingConversations()
        {
            int total = WebchatRouting + EmailRouting + TwitterRouting + SMSRouting;
            if (ConversationsRouting != total)
            {
                ConversationsRouting = total;
                Raise(QueueConversationRoutingValueChanged);
            }
        }

        /// <summary>
        /// Live-now total over the five media types. Raised on every call, as the share of the
        /// types can change while the total stays.
        /// </summary>
        public void CalculateLiveNowConversations()
        {
            ConversationsLiveNow = WebChatsLiveNow + CallbacksLiveNow + EmailsLiveNow + TweetsLiveNow + SMSLiveNow;
            Raise(QueueLiveNowConversationsValueChanged);
        }

        /// <summary>
        /// Unanswered total: callbacks, e-mails, tweets and SMS (an unanswered chat counts as missed).
        /// </summary>
        public void CalculateUnAnsweredConversations()
        {
            int total = CallbackUnAnswered + EmailUnanswered + TwitterUnanswered + SMSUnAnswered;
            if (ConversationsUnAnswered != total)
            {
                ConversationsUnAnswered = total;
                Raise(QueueConversationUnAnsweredValueChanged);
            }
        }

        /// <summary>
        /// Closed-by-supervisor total: callbacks, e-mails, tweets and SMS.
        /// </summary>
        public void CalculateClosedBySupervisorConversations()
        {
            int total = CallbackClosedBySupervisor + EmailClosedBySupervisor + TweetClosedBySupervisor + SMSClosedBySupervisor;
            if (ConversationsClosedBySupervisor != total)
            {
                ConversationsClosedBySupervisor = total;
                Raise(QueueConversationClosedBySupervisorValueChanged);
            }
        }

        /// <summary>
        /// Works out every queue total from the per-media-type counters (answered, missed,
        /// unstaffed, unanswered, closed by supervisor, routing) and then raises the outcome event.
        /// The statistics poll resets and sets the counters and relies on this for the totals.
        /// </summary>
        public void CalculateConversationsOutcome()
        {
            int answered = WebChatsAnswered + CallbacksAnswered + EmailsAnswered + TweetsAnswered + SMSAnswered;
            if (ConversationsAnswered != answered)
            {
                ConversationsAnswered = answered;
                Raise(QueueConversationAnsweredValueChanged);
            }
            if (ConversationsMissed != WebChatsMissed)
            {
                ConversationsMissed = WebChatsMissed;
                Raise(QueueConversationMissedValueChanged);
            }
            if (ConversationsUnstaffed != WebChatsUnstaffed)
            {
                ConversationsUnstaffed = WebChatsUnstaffed;
                Raise(QueueConversationUnStaffedValueChanged);
            }
            CalculateUnAnsweredConversations();
            CalculateClosedBySupervisorConversations();
            CalculateRoutingConversations();
            Raise(QueueConversationOutcomeValueChanged);
        }

        /// <summary>
        /// Tells the contacts-by-time charts that the table of the given interval was replaced.
        /// </summary>
        public void ContactCenterDataTableValueChanged(SampleDuration interval)
        {
            switch (interval)
            {
                case SampleDuration.Fifteen:
                    Raise(ContactCenterData15minHandlerChanged);
                    break;
                case SampleDuration.Thirty:
                    Raise(ContactCenterData30minHandlerChanged);
                    break;
                case SampleDuration.Sixty:
                    Raise(ContactCenterData1HrHandlerChanged);
                    break;
            }
        }

        /// <summary>
        /// Tells the line and bar-line charts that the historical table of the given interval
        /// got a new sample. Only this class can raise its events, so the code that fills the
        /// HistoricalData tables calls this.
        /// </summary>
        public void HistoricalDataTableValueChanged(SampleDuration interval)
        {
            switch (interval)
            {
                case SampleDuration.Fifteen:
                    Raise(HistoricalData15minHandlerChanged);
                    break;
                case SampleDuration.Thirty:
                    Raise(HistoricalData30minHandlerChanged);
                    break;
                case SampleDuration.Sixty:
                    Raise(HistoricalData1HourHandlerChanged);
                    break;
            }
        }

        /// <summary>
        /// One queue's figure for a chart statistic (a slice of the pie and donut charts, a column
        /// of the historical tables). Answered callbacks, e-mails, tweets and SMS include those
        /// closed by a supervisor, as on the badges.
        /// </summary>
        public int StatCount(string Stat)
        {
            switch (Stat)
            {
                case "InboundCalls":
                    return InboundTotalCalls;
                case "TotalCallSL":
                    return objSettingsServiceLevel.CumilativeTotalCalls;
                case "queueAvgServiceLevel1":
                    return objSettingsServiceLevel.CumilativeServiceLevel1.CallsAnswered;
                case "queueAvgServiceLevel2":
                    return objSettingsServiceLevel.CumilativeServiceLevel2.CallsAnswered;
                case "queueAvgServiceLevel3":
                    return objSettingsServiceLevel.CumilativeServiceLevel3.CallsAnswered;
                case "queueAvgServiceLevel4":
                    return objSettingsServiceLevel.CumilativeServiceLevel4.CallsAnswered;
                case "queueAvgServiceLevel5":
                    return objSettingsServiceLevel.CumilativeServiceLevel5.CallsAnswered;
                case "OutboundCalls":
                    return OutboundTotalCalls;
                case "TotalCalls":
                    return InboundandOutboundTotalCalls;
                case "AnsweredCalls":
                    return InboundAnsweredCalls;
                case "queueTotalMissedCalls":
                    return InboundMissedCalls;
                case "BouncedCalls":
                    return InboundBouncedCalls;
                case "queueAbandonedCalls":
                    return InboundAbandonedCalls;
                case "queueSupervisorTransferred":
                    return InboundTransferredCalls;
                case "queueEscapedCalls":
                    return InboundEscapedCalls;
                case "queueOverflowedCalls":
                    return InboundOverflowedCalls;
                case "queueOverflowedCallsQueueSize":
                    return InboundOverflowedCallsSize;
                case "queueOverflowedCallsWaitTime":
                    return InboundOverflowedCallsTime;
                case "queueStrandedCalls":
                    return InboundStrandedCalls;
                case "queueAgentsAvailable":
                    return AgentsAvailable;
                case "queueWebChatLiveNow":
                    return WebChatsLiveNow;
                case "queueCallbackLiveNow":
                    return CallbacksLiveNow;
                case "queueEmailLiveNow":
                    return EmailsLiveNow;
                case "queueTweetLiveNow":
                    return TweetsLiveNow;
                case "queueSMSLiveNow":
                    return SMSLiveNow;
                case "queueTotalConversationAnswered":
                    return WebChatsAnswered + CallbacksAnswered + CallbackClosedBySupervisor + EmailsAnswered + EmailClosedBySupervisor + TweetsAnswered + TweetClosedBySupervisor + SMSAnswered + SMSClosedBySupervisor;
                case "queueTotalConversationMissed":
                    return WebChatsMissed;
                case "queueTotalConversationUnStaffed":
                    return WebChatsUnstaffed;
                case "queueTotalConversationUnAnswered":
                    return CallbackUnAnswered + EmailUnanswered + TwitterUnanswered + SMSUnAnswered;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// An empty historical table: Duration (the interval's start as time of day) and one column
        /// per chart statistic (the line and bar-line statistics, the stacked bar slices and the
        /// service-level total), whole counts as Int32, times (ms) and percentages as Double.
        /// </summary>
        private static DataTable NewHistoricalTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Duration", typeof(TimeSpan));
            try
            {
                WallBoardApp app = WallBoardApp.Instance;
                IEnumerable<string> stats = Enum.GetNames(typeof(StatsEnum)).Concat(app.GroupstatDictionary.Values.Concat(app.PercentageGroupstatDictionary.Values).SelectMany(group => group.GroupStatList.Select(stat => stat.Name))).Concat(new[] { "TotalCallSL" });
                foreach (string stat in stats.Distinct())
                {
                    bool isIntegerColumn = stat == "TotalCallSL" || stat.StartsWith("queueAvgServiceLevel") || (app.GeneralSummaryDictionary.ContainsKey(stat) && app.GeneralSummaryDictionary[stat].ValueType == StatsColumn.DataType.INTEGER);
                    table.Columns.Add(stat, isIntegerColumn ? typeof(int) : typeof(double));
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("CallCenter", "NewHistoricalTable", ex);
            }
            return table;
        }

        /// <summary>
        /// Samples the queue into the historical table of the interval at its boundary. The first
        /// sample only keeps the counters as row 0, which the charts never draw; each later one adds
        /// a row of the interval's counts (counters now less row 0; the current value of the figures
        /// that are not running totals), labelled with the interval's start, keeps the last
        /// Intervals rows (Charting page) and tells the charts. Figures with no counter stay 0.
        /// </summary>
        public void SampleHistoricalData(SampleDuration interval, TimeSpan boundary, int Intervals)
        {
            try
            {
                DataTable table = interval == SampleDuration.Fifteen ? HistoricalData15min : interval == SampleDuration.Thirty ? HistoricalData30min : HistoricalData1hour;
                DataRow counters = table.NewRow();
                counters[0] = boundary;
                for (int i = 1; i < table.Columns.Count; i++)
                    counters[i] = table.Columns[i].DataType == typeof(int) ? (object)StatCount(table.Columns[i].ColumnName) : 0.0;
                if (table.Rows.Count == 0)
                {
                    table.Rows.Add(counters);
                    return;
                }
                DataRow sample = table.NewRow();
                sample.ItemArray = counters.ItemArray;
                sample[0] = table.Rows[0][0];
                for (int i = 1; i < table.Columns.Count; i++)
                {
                    string stat = table.Columns[i].ColumnName;
                    if (table.Columns[i].DataType == typeof(int) && !stat.Contains("LiveNow") && !stat.StartsWith("queueAgents"))
                        sample[i] = Math.Max(0, (int)counters[i] - (int)table.Rows[0][i]);
                }
                table.Rows[0].ItemArray = counters.ItemArray;
                table.Rows.Add(sample);
                while (table.Rows.Count > Intervals + 1)
                    table.Rows.RemoveAt(1);
                HistoricalDataTableValueChanged(interval);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("CallCenter", "SampleHistoricalData", ex);
            }
        }

        private static System.Windows.Forms.Timer historicalDataTimer;
        private static DateTime lastSample;

        /// <summary>
        /// Started on the UI thread, on which the charts draw, once the queues are loaded: samples
        /// every queue at once and then at each 15, 30 and 60 minute boundary.
        /// </summary>
        public static void StartHistoricalDataTimer()
        {
            if (historicalDataTimer != null)
                return;
            historicalDataTimer = new System.Windows.Forms.Timer { Interval = 1000 };
            historicalDataTimer.Tick += (sender, e) => SampleQueues(DateTime.Now);
            SampleQueues(DateTime.Now);
            historicalDataTimer.Start();
        }

        private static void SampleQueues(DateTime now)
        {
            try
            {
                Setting settings = WallBoardApp.Instance.ObjSettings ?? new Setting();
                foreach (Tuple<int, SampleDuration, int> sampling in new[] { Tuple.Create(15, SampleDuration.Fifteen, settings.FifteenMinInterval), Tuple.Create(30, SampleDuration.Thirty, settings.ThirtyMinInterval), Tuple.Create(60, SampleDuration.Sixty, settings.OnehrInterval) })
                {
                    DateTime boundary = now.Date.AddMinutes((int)now.TimeOfDay.TotalMinutes / sampling.Item1 * sampling.Item1);
                    if (lastSample >= boundary)
                        continue;
                    foreach (CallCenter queue in WallBoardApp.Instance.BWCallCenterDictionary.Values.ToList())
                        queue.SampleHistoricalData(sampling.Item2, boundary.TimeOfDay, sampling.Item3 == 0 ? 12 : sampling.Item3);
                }
                lastSample = now;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("CallCenter", "SampleQueues", ex);
            }
        }

        /// <summary>
        /// Stores a counter; a negative value (a decrement below zero) is ignored.
        /// </summary>
        private void SetCount(ref int field, int value, Delegate handler)
        {
            if (value >= 0 && field != value)
            {
                field = value;
                Raise(handler);
            }
        }

        /// <summary>
        /// Calls each subscriber on its own, so a failing one (e.g. a disposed control) does not
        /// keep the others from being told.
        /// </summary>
        private void Raise(Delegate handler)
        {
            if (handler == null)
            {
                return;
            }
            foreach (Delegate subscriber in handler.GetInvocationList())
            {
                try
                {
                    subscriber.DynamicInvoke();
                }
                catch (Exception ex)
                {
                    WallBoardApp.LogException("CallCenter", "Raise", ex.InnerException ?? ex);
                }
            }
        }
        #endregion
    }
}
