/*
 * Holds one agent's wallboard statistics as preformatted strings, with the name and login identity
 * passed to WallBoardViewRow by the two-argument constructor. Most values are plain
 * auto-properties that raise no event. ACDStateDuration, OutboundIdleDuration, InboundIdleDuration
 * and HookStateDuration are the only ones that call NotifyPropertyChanged, so a PropertyChanged
 * listener hears about just those four durations. Nothing is parsed or calculated here, so the
 * caller must set each state together with its duration.
 */
using System;
using System.ComponentModel;

namespace UnityDashboard
{
    public class WallBoardViewUserRow : WallBoardViewRow, INotifyPropertyChanged
    {

        //user stats
        public String InboundAnsweredCalls { get; set; }
        public String InboundandOutboundTotalCalls { get; set; }
        public String InboundandOutboundTotalCallDuration { get; set; }
        public String InboundandOutboundAverageCallDuration { get; set; }
        public String InboundTotalCalls { get; set; }
        public String BouncedCalls { get; set; }

        public String InboundTotalCallDuration { get; set; }
        public String InboundAverageCallDuration { get; set; }

        public String OutboundTotalCalls { get; set; }
        public String OutboundTotalCallDuration { get; set; }
        public string OutboundInternalCallDuration { get; set; }
        public string OutboundExternalCallDuration { get; set; }
        public String OutboundAverageCallDuration { get; set; }

        public String ACDState { get; set; }
        /// <summary>
        /// The start time and the duration of the ACD state are separate strings; the row does not
        /// derive the duration from the start time.
        /// </summary>
        public string ACDStateStartTime { get; set; }
        private String acd_stateDuration;
        /// <summary>
        /// Each set fires PropertyChanged with "ACDStateDuration" even when the text is unchanged,
        /// so repeated refreshes of the same value still notify.
        /// </summary>
        public String ACDStateDuration { get { return acd_stateDuration; } set { acd_stateDuration = value; NotifyPropertyChanged("ACDStateDuration"); } }
        
        private String outboundIdleDuration;
        /// <summary>
        /// Idle durations notify on every assignment, unlike the call counts around them.
        /// </summary>
        public String OutboundIdleDuration { get { return outboundIdleDuration; } set { outboundIdleDuration = value; NotifyPropertyChanged("OutboundIdleDuration"); } }
        
        private String inboundIdleDuration;
        public String InboundIdleDuration { get { return inboundIdleDuration; } set { inboundIdleDuration = value; NotifyPropertyChanged("InboundIdleDuration"); } }
        
        public String OutboundInternalCalls { get; set; }
        public String OutboundExternalCalls { get; set; }
        public String TransferredCalls { get; set; }

        public String JoinedState { get; set; }

        public String WebChatAnswered { get; set; }
        public String WebChatAverageAnswer { get; set; }
        public String CallbackAnswered { get; set; }
        public String CallbackAverageAnswer { get; set; }
        public String EmailAnswered { get; set; }
        public String EmailAverageAnswer { get; set; }
        public String TweetsAnswered{ get; set; }
        public String TwitterAverageAnswer { get; set; }
        public String SMSAnswered { get; set; }
        public String SMSAverageAnswer { get; set; }
        public String OutboundCallDurationPercentage { get; set; }
        public String InboundCallDurationPercentage { get; set; }
        
        //Percentages
        public String AnsweredCallsPercentage { get; set; }
        public String BouncedCallsPercentage { get; set; }

        /// <summary>
        /// Backing field for HookStateDuration; HookState itself is a silent auto-property, so only
        /// the duration notifies.
        /// </summary>
        private String hookstateDuration;
        public String HookState { get; set; }
        public String HookStateDuration { get { return hookstateDuration; } set { hookstateDuration = value; NotifyPropertyChanged("HookStateDuration"); } }

        /// <summary>
        /// The combined ACD and hook state is stored on its own and is not built here from ACDState
        /// and HookState.
        /// </summary>
        public String ACDAndHookState { get; set; }

        public String InboundACDAverageCallDuration { get; set; }

        public String OutboundACDCalls { get; set; }
        public String TotalACDCalls { get; set; }
        public String TotalACDCallDuration { get; set; }
        public String TotalACDAverageCallDuration { get; set; }

        /// <summary>
        /// Leaves every metric null and uses the base class's parameterless constructor.
        /// </summary>
        public WallBoardViewUserRow() { }
        /// <summary>
        /// Forwards name and userLoginId to the base constructor only.
        /// </summary>
        public WallBoardViewUserRow(string name, string userLoginId): base(name, userLoginId){}

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name passed must match a property exactly for bindings to refresh; with no
        /// subscriber, nothing happens.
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
