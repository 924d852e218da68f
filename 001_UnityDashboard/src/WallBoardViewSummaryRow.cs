/*
 * Holds one summary line of wallboard statistics as preformatted strings, with the name and login
 * identity handed to WallBoardViewRow through the two-argument constructor. Most metrics are plain
 * auto-properties whose changes raise no event. Only the six longest-wait properties (inbound
 * calls, web chat, callback, email, tweet and SMS) route their setters through
 * NotifyPropertyChanged, so a listener attached to PropertyChanged hears about those six alone. No
 * value is parsed, checked or computed here, so the code that fills the row chooses the text
 * format and must keep related figures consistent.
 */
using System;
using System.ComponentModel;

namespace UnityDashboard
{
    public class WallBoardViewSummaryRow : WallBoardViewRow, INotifyPropertyChanged
    {

        //Call Counts
        public String InboundAbandonedCalls { get; set; }
        public String InboundTransferredCalls { get; set; }
        public String InboundAnsweredCalls { get; set; }
        /// <summary>
        /// Backing field for InboundLongestWaitTime; writing it directly skips the change event, so
        /// assignments should go through the property.
        /// </summary>
        private String inboundLongestWaitTime;
        /// <summary>
        /// Every assignment raises PropertyChanged, even when the new text equals the old: setting
        /// "00:02:10" twice fires two events. The string passed must match the property name
        /// exactly, or a view bound to this property is not refreshed.
        /// </summary>
        public string InboundLongestWaitTime { get { return inboundLongestWaitTime; } set { inboundLongestWaitTime = value; NotifyPropertyChanged("InboundLongestWaitTime"); } }
        
        
        /// <summary>
        /// From here the metrics are plain auto-properties: setting them raises no event, so a
        /// listener sees new values only when it reads the row again.
        /// </summary>
        public String InboundAverageWaitTime { get; set; }
        public String AverageHandleTime { get; set; }
        public String AverageSpeedofAnswer { get; set; }

        public String InboundTotalCallDuration { get; set; }
        public String InboundAverageCallDuration { get; set; }

        public String OutboundTotalCallDuration { get; set; }
        public string OutboundInternalCallDuration { get; set; }
        public string OutboundExternalCallDuration { get; set; }
        /// <summary>
        /// Combined inbound-and-outbound totals are stored apart from the separate inbound and
        /// outbound figures; nothing here keeps them in step, so they must be set together.
        /// </summary>
        public String InboundandOutboundTotalCalls { get; set; }
        public String InboundandOutboundTotalCallDuration { get; set; }
        public String InboundandOutboundAverageCallDuration { get; set; }
        public String InboundTotalCalls { get; set; }
        public String InboundMissedCalls { get; set; }
        public String InboundQueuedCalls { get; set; }

        public String ActiveACDInboundCalls { get; set; }

        //Outbound
        public String OutboundTotalCalls { get; set; }
        public String OutboundAverageCallDuration { get; set; }

        public String InboundOverflowedCalls { get; set; }
        public String InboundOverflowedCallsSize { get; set; }
        public String InboundOverflowedCallsTime { get; set; }
        public String InboundBouncedCalls { get; set; }
        public string InboundStrandedCalls { get; set; }
        public string InboundEscapedCalls { get; set; }

        public String StaffedRatio { get; set; }
        public String AgentsAvailable { get; set; }
        public String AverageAbandonedTime { get; set; }
        public String CallcenterStatus { get; set; }

        public String AgentsAwaitingCall { get; set; }
        /// <summary>
        /// Five service-level groups share one shape (average, level, answered count); each group
        /// is independent, and any group never assigned stays null.
        /// </summary>
        public String AvgServiceLevel1 { get; set; }
        public String ServiceLevel1 { get; set; }
        public String CallsAnseweredSL1 { get; set; }

        public String AvgServiceLevel2 { get; set; }
        public String ServiceLevel2 { get; set; }
        public String CallsAnseweredSL2 { get; set; }

        public String AvgServiceLevel3 { get; set; }
        public String ServiceLevel3 { get; set; }
        public String CallsAnseweredSL3 { get; set; }

        public String AvgServiceLevel4 { get; set; }
        public String ServiceLevel4 { get; set; }
        public String CallsAnseweredSL4 { get; set; }

        public String AvgServiceLevel5 { get; set; }
        public String ServiceLevel5 { get; set; }
        public String CallsAnseweredSL5 { get; set; }

        /// <summary>
        /// Percentages arrive already formatted and are not derived from the counts above, so a
        /// percentage and its count can disagree if only one of them is updated.
        /// </summary>
        public String BouncedCallsPercentage { get; set; }

        public String TransferredCallsPercentage { get; set; }

        public String EscapedCallsPercentage { get; set; }

        public String OverflowedCallsPercentage { get; set; }

        public String AnsweredCallsPercentage { get; set; }

        public String MissedCallsPercentage { get; set; }

        public String InboundCallsPercentage { get; set; }

        public String OutboundCallsPercentage { get; set; }

        public String AbandonedCallsPercentage { get; set; }


        //text chat and social channels
        public String WebChatQueued { get; set; }
        public String WebChatLiveNow { get; set; }
        private string webChatLongestWait;
        /// <summary>
        /// The only web chat figure that notifies; it follows the same pattern as
        /// InboundLongestWaitTime, raising the event on every set.
        /// </summary>
        public string WebChatLongestWait { get { return webChatLongestWait; } set { webChatLongestWait = value; NotifyPropertyChanged("WebChatLongestWait"); } }
        
        public String WebChatReceived { get; set; }
        public String WebChatAnswered { get; set; }
        public String WebChatMissed { get; set; }
        public String WebChatUnstaffed { get; set; }
        public String WebChatAverageAnswer { get; set; }
        public String WebChatAverageMissed { get; set; }

        //Callback
        public String CallbackQueued { get; set; }
        public String CallbackLiveNow { get; set; }
        private string callbackLongestWait;
        /// <summary>
        /// Callback counterpart of the notifying longest-wait setter; the other callback figures
        /// stay silent when changed.
        /// </summary>
        public string CallbackLongestWait { get { return callbackLongestWait; } set { callbackLongestWait = value; NotifyPropertyChanged("CallbackLongestWait"); } }
        
        public String CallbackReceived { get; set; }
        public String CallbackAnswered { get; set; }
        public String CallbackUnAnswered { get; set; }
        public String CallbackClosedBySupervisor { get; set; }
        public String CallbackAverageAnswer { get; set; }

        public String EmailQueued { get; set; }
        public String EmailRouting { get; set; }
        public String EmailLiveNow { get; set; }
        private String emailLongestWait;
        /// <summary>
        /// Email longest wait notifies on every assignment; the name string must stay identical to
        /// the property name.
        /// </summary>
        public String EmailLongestWait { get { return emailLongestWait; } set { emailLongestWait = value; NotifyPropertyChanged("EmailLongestWait"); } }
        
        public String EmailReceived { get; set; }
        public String EmailAnswered { get; set; }
        public String EmailUnAnswered { get; set; }
        public String EmailClosedBySupervisor { get; set; }
        public String EmailAverageAnswer { get; set; }
        
        public String TweetQueued { get; set; }
        public String TweetRouting { get; set; }
        public String TweetLiveNow { get; set; }
        private string tweetLongestWait;
        /// <summary>
        /// Tweet longest wait notifies on every assignment, even when the value is unchanged.
        /// </summary>
        public string TweetLongestWait { get { return tweetLongestWait; } set { tweetLongestWait = value; NotifyPropertyChanged("TweetLongestWait"); } }
        
        public String TweetReceived { get; set; }
        public String TweetAnswered { get; set; }
        public String TweetUnAnswered { get; set; }
        public String TweetClosedBySupervisor { get; set; }
        public String TweetAverageAnswer { get; set; }

        public String SMSQueued { get; set; }
        public String SMSRouting { get; set; }
        public String SMSLiveNow { get; set; }
        private string smsLongestWait;
        /// <summary>
        /// SMS longest wait is the last of the six notifying properties in this row.
        /// </summary>
        public string SMSLongestWait { get { return smsLongestWait; } set { smsLongestWait = value; NotifyPropertyChanged("SMSLongestWait"); } }
        
        public String SMSReceived { get; set; }
        public String SMSAnswered { get; set; }
        public String SMSUnAnswered { get; set; }
        public String SMSClosedBySupervisor { get; set; }
        public String SMSAverageAnswer { get; set; }

        public String TotalConversationsQueued { get; set; }
       	
        /// <summary>
        /// Every metric declared here starts as null until the caller assigns it.
        /// </summary>
        public WallBoardViewSummaryRow() : base() { }

        /// <summary>
        /// Passes name and loginId straight to the base constructor; no metric here is initialised.
        /// </summary>
        public WallBoardViewSummaryRow(string name, string loginId) : base(name, loginId) { }

        /// <summary>
        /// Raised only by the six longest-wait setters; it is null while nobody has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes the subscribed handlers with the given property name; with no subscriber, the
        /// null check turns the call into a no-op.
        /// </summary>
        private void NotifyPropertyChanged(String p)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(p));
            }
        }
    }
}
