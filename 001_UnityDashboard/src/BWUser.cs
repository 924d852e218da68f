using System;
using System.Collections.Generic;

namespace UnityDashboard
{
    /// <summary>
    /// A user of the telephony group as the dashboard monitors it. The inherited counters are the
    /// user's totals over all calls; CallcenterStatsDictionary holds the same counters per queue
    /// and the NonCC_ counters cover only calls that came through no queue. The states and
    /// subscription flags are kept up to date by the CTI events (EventListener).
    /// </summary>
    public class BWUser : OmniChannelUser
    {
        public string LoginID { get; set; }

        public string Name { get; set; }

        public string FirstName { get; set; }

        /// <summary>
        /// True for a queue listed among the users; it is subscribed as a call centre.
        /// </summary>
        public bool IsCallcenter { get; set; }

        public bool IsContactcenterAgent { get; set; }

        public bool IsOnline { get; set; }

        /// <summary>
        /// True when the user is also subscribed for its agent (ACD) state.
        /// </summary>
        public bool SubscribeCallcenterAgent { get; set; }

        public bool IsCallsSubscriptionSuccess { get; set; }

        public bool IsAgentStateSubscriptionSuccess { get; set; }

        public bool IsSubscribedAdvancedCall { get; set; }

        public HashSet<string> SubscriptionIdSet { get; set; }

        public Dictionary<string, Call> CallDictionary { get; set; }

        /// <summary>
        /// Per-queue statistics of this agent, keyed by queue id.
        /// </summary>
        public Dictionary<string, OmniChannelUser> CallcenterStatsDictionary { get; set; }

        /// <summary>
        /// Whether the agent is joined to each of its queues, keyed by queue id.
        /// </summary>
        public Dictionary<string, bool> AgentJoinedStatedictionary { get; set; }

        public string ACDState { get; set; }

        public string PreviousACDState { get; set; }

        public DateTime ACDStateStartTime { get; set; }

        public TimeSpan ACDStateDuration { get; set; }

        /// <summary>
        /// "Call" while the user has a call, otherwise empty.
        /// </summary>
        public string HookState { get; set; }

        public DateTime HookStateStartTime { get; set; }

        public TimeSpan HookStateDuration { get; set; }

        public string ACDAndHookState { get; set; }

        public DateTime InboundIdleStartTime { get; set; }

        /// <summary>
        /// Idle time in ticks; -5000 while the user is on an inbound call.
        /// </summary>
        public long InboundIdleDuration { get; set; }

        public DateTime OutboundIdleStartTime { get; set; }

        public long OutboundIdleDuration { get; set; }

        public int NonCC_InboundTotalCalls { get; set; }

        public int NonCC_InboundAnsweredCalls { get; set; }

        public int NonCC_InboundMissedCalls { get; set; }

        public long NonCC_InboundTotalCallDuration { get; set; }

        public long NonCC_InboundAverageCallDuration { get; set; }

        public int NonCC_OutboundTotalCalls { get; set; }

        public int NonCC_OutboundInternalCalls { get; set; }

        public int NonCC_OutboundExternalCalls { get; set; }

        public long NonCC_OutboundTotalCallDuration { get; set; }

        public long NonCC_OutboundInternalCallDuration { get; set; }

        public long NonCC_OutboundExternalCallDuration { get; set; }

        public long NonCC_OutboundAverageCallDuration { get; set; }

        public int NonCC_InboundandOutboundTotalCalls { get; set; }

        public long NonCC_InboundandOutboundTotalCallDuration { get; set; }

        public long NonCC_InboundandOutboundAverageCallDuration { get; set; }

        public int NonCC_TransferredCalls { get; set; }

        public double NonCC_AnsweredCallsPercentage { get; set; }

        public double NonCC_InboundCallDurationPercentage { get; set; }

        public double NonCC_OutboundCallDurationPercentage { get; set; }

        private int subscriptionCounter;

        public BWUser()
        {
            SubscriptionIdSet = new HashSet<string>();
            CallDictionary = new Dictionary<string, Call>();
            CallcenterStatsDictionary = new Dictionary<string, OmniChannelUser>();
            AgentJoinedStatedictionary = new Dictionary<string, bool>();
            ACDState = string.Empty;
            PreviousACDState = string.Empty;
            HookState = string.Empty;
            ACDAndHookState = string.Empty;
        }

        /// <summary>
        /// Counts the resubscriptions of this user: each call returns the next number.
        /// </summary>
        public int GetSubscriptionCounter()
        {
            return ++subscriptionCounter;
        }
    }
}
