/*
 * Declares integer-backed enums used across the dashboard for protocols, queue and agent kinds,
 * ACD states, media streams, response statuses, sort order, personalities, colors, icons, licenses
 * and statistics columns. Most members take implicit values that count up from zero in declaration
 * order, so inserting or reordering a member renumbers every member after it. ColorEnum, IconEnum,
 * StatsEnum and StatisticsEnum put a DescriptionAttribute from System.ComponentModel on each
 * member holding a dotted text key, which this code never reads and which is reachable only
 * through reflection on the member. StatsEnum and StatisticsEnum share many member names but
 * number them differently.
 */
using System.ComponentModel;

namespace UnityDashboard
{
    /// <summary>
    /// Protocol Responsible for message transactions
    /// </summary>
    public enum Protocol
    {
        /// <summary>
        /// OCI is pinned to 0 and CTI and IM follow as 1 and 2; because OCI is 0 it is also
        /// default(Protocol), so a Protocol field that was never assigned reads as OCI.
        /// </summary>
        OCI =0,
        CTI,
        IM
    }

    /// <summary>
    /// Queue Types
    /// </summary>
    public enum QueueType
    {
        /// <summary>
        /// CallCenter is explicitly 0 and so is default(QueueType); ContactCenter is 1 and
        /// OmniChannel is 2.
        /// </summary>
        CallCenter=0,
        ContactCenter,
        OmniChannel
    }

    /// <summary>
    /// Agent Types
    /// </summary>
    public enum AgentType
    {
        /// <summary>
        /// Values run 0 to 3 in declaration order, so NormalAgent is what an unassigned AgentType
        /// holds; the trailing comma after OmniAgent declares no extra member.
        /// </summary>
        NormalAgent = 0,
        CallCenterAgent,
        ContactCenterAgent,
        OmniAgent,
    }

    /// <summary>
    /// ACD Hook State
    /// </summary>
    public enum ACDStates
    {
        /// <summary>
        /// Six states numbered 0 to 5, with AVAILABLE as 0 and therefore the default. C# does not
        /// reject an integer such as 6 cast to ACDStates, so Enum.IsDefined is needed to tell a
        /// named state from an arbitrary number.
        /// </summary>
        AVAILABLE = 0,
        WRAPUP,
        UNAVAILABLE,
        SIGNIN,
        SIGNOUT,
        OTHERS
    }

    /// <summary>
    /// Six media kinds numbered in order: WebChat 0, CallBack 1, IMAP 2, Twitter 3, SMS 4 and
    /// Others 5; WebChat is the default value.
    /// </summary>
    public enum MediaStreamType
    {
        WebChat = 0,
        CallBack,
        IMAP,
        Twitter,
        SMS,
        Others
    }

    /// <summary>
    /// Channel Response Statuses
    /// </summary>
    public enum ResponseValueType
    {
        /// <summary>
        /// No member has an explicit value, so Success is 0 and is what default(ResponseValueType)
        /// yields; a status that was never assigned therefore reads as Success, not Fail. The rest
        /// run Fail 1, NetworkError 2, Exception 3, Stop 4 and Stopped 5.
        /// </summary>
        Success,
        Fail,
        NetworkError,
        Exception,
        Stop,
        Stopped
    }

    /// <summary>
    ///  User Preferred Sorting Direction
    /// </summary>
    public enum SortDirection
    {
        /// <summary>
        /// Ascending is 0, so default(SortDirection) is Ascending; the trailing comma after
        /// Descending adds no member.
        /// </summary>
        Ascending,
        Descending,
    }

    /// <summary>
    /// Human Agent Personality
    /// </summary>
    public enum Personality
    {
        /// <summary>
        /// Terminator is 0 and Originator is 1, so an unassigned Personality reads as Terminator.
        /// </summary>
        Terminator,
        Originator
    }

    /// <summary>
    /// Color - Dashboard Usage
    /// </summary>
    public enum ColorEnum
    {
        /// <summary>
        /// Twelve colors numbered Orange 0 through Purple 11, each carrying a dotted key under
        /// Color in its DescriptionAttribute; the key has to be fetched by reflection on the
        /// member, since the enum value itself is only the integer.
        /// </summary>
        [Description("Color.Orange")]
        Orange,

        [Description("Color.Red")]
        Red,

        [Description("Color.Yellow")]
        Yellow,

        [Description("Color.Green")]
        Green,

        [Description("Color.Blue")]
        Blue,

        [Description("Color.Brown")]
        Brown,

        [Description("Color.Pink")]
        Pink,

        [Description("Color.Rose")]
        Rose,

        [Description("Color.White")]
        White,

        [Description("Color.Gray")]
        Gray,

        [Description("Color.Mustard")]
        Mustard,

        /// <summary>
        /// Purple is 11; the trailing comma after it declares nothing, so a color appended below it
        /// would take 12 and leave the others unchanged.
        /// </summary>
        [Description("Color.Purple")]
        Purple,
    }

    /// <summary>
    /// Icons - Dashboard Usage
    /// </summary>
    public enum IconEnum
    {
        /// <summary>
        /// Three choices, Normal 0, Happy 1 and Sad 2, each with a dotted key under
        /// Menu.Context.Appearance.ChangeView; Normal is the default value.
        /// </summary>
        [Description("Menu.Context.Appearance.ChangeView.Normal")]
        Normal,

        [Description("Menu.Context.Appearance.ChangeView.Happy")]
        Happy,

        [Description("Menu.Context.Appearance.ChangeView.Sad")]
        Sad
    }

    /// <summary>
    /// User LicenseType
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        /// Eight values numbered 0 to 7: None 0, Trial 1, Tabular30 2, Tabular100 3, Tabular100Plus
        /// 4, Graphical30 5, Graphical100 6 and Graphical100Plus 7. Because None is 0,
        /// default(LicenseType) is None.
        /// </summary>
        None,
        Trial,
        Tabular30,
        Tabular100,
        Tabular100Plus,
        Graphical30,
        Graphical100,
        Graphical100Plus,
    }

    /// <summary>
    /// Statistics Column
    /// </summary>
    public enum StatsEnum
    {
        /// <summary>
        /// StatsEnum has 40 members numbered 0 to 39, from InboundCalls at 0 to
        /// queueAbandonedCallsPercentage at 39. Its numbering differs from StatisticsEnum:
        /// AnsweredCalls is 2 here but 1 there, and AverageCallDuration is 16 here but 10 there, so
        /// converting between the two must go by member name, not by casting the integer.
        /// </summary>
        [Description("List.Statistics.Column.InboundCalls")]
        InboundCalls = 0,

        [Description("List.Statistics.Column.TotalMissedCalls")]
        queueTotalMissedCalls,

        [Description("List.Statistics.Column.AnsweredCalls")]
        AnsweredCalls,

        [Description("List.Statistics.Column.AverageAbandonedTime")]
        queueAverageAbandonedTime,

        [Description("List.Statistics.Column.CurrentHandleTime")]
        queueCurrentHandleTime,

        [Description("List.Statistics.Column.CurrentAnswerSpeed")]
        queueCurrentAnswerSpeed,

        [Description("List.Statistics.Column.AverageWaitTime")]
        queueAverageWaitTime,

        /// <summary>
        /// This key sits under Settings.Services.CallCenter rather than List.Statistics.Column like
        /// its neighbours; StatisticsEnum uses the same key for its own queueAbandonedCalls, which
        /// is 18 there against 7 here.
        /// </summary>
        [Description("Settings.Services.CallCenter.AbandonedCalls")]
        queueAbandonedCalls,

        [Description("List.Statistics.Column.AgentsAvailable")]
        queueAgentsAvailable,

        [Description("List.Statistics.Column.BouncedCalls")]
        BouncedCalls,

        /// <summary>
        /// The five average service-level members take values 10 to 14. Their descriptions are made
        /// of '+'-separated parts, here ReportViewer.ServiceLevel, the level number and
        /// Misc.Average, instead of one dotted key; the same strings appear on the members with
        /// these names in StatisticsEnum.
        /// </summary>
        [Description("ReportViewer.ServiceLevel+1+Misc.Average")]
        queueAvgServiceLevel1,

        [Description("ReportViewer.ServiceLevel+2+Misc.Average")]
        queueAvgServiceLevel2,

        [Description("ReportViewer.ServiceLevel+3+Misc.Average")]
        queueAvgServiceLevel3,

        [Description("ReportViewer.ServiceLevel+4+Misc.Average")]
        queueAvgServiceLevel4,

        [Description("ReportViewer.ServiceLevel+5+Misc.Average")]
        queueAvgServiceLevel5,

        [Description("List.Statistics.Column.EscapedCalls")]
        queueEscapedCalls,

        [Description("List.Statistics.Column.Total AverageCallDuration")]
        AverageCallDuration,

        [Description("List.Statistics.Column.TotalCallDuration")]
        TotalCallDuration,

        [Description("List.Statistics.Column.TotalCalls")]
        TotalCalls,

        [Description("List.Statistics.Column.InboundAverageCallDuration")]
        InboundAverageCallDuration,

        [Description("List.Statistics.Column.InboundCallDuration")]
        InboundCallDuration,

        [Description("List.Statistics.Column.OutboundAverageCallDuration")]
        OutboundAverageCallDuration,

        [Description("List.Statistics.Column.OutboundCallDuration")]
        OutboundCallDuration,

        /// <summary>
        /// OutboundInternalCallDuration is 23 and OutboundExternalCallDuration is 24 here;
        /// StatisticsEnum declares both names with the same keys at 132 and 133.
        /// </summary>
        [Description("List.Statistics.Column.TotalOutboundInternalDuration")]
        OutboundInternalCallDuration,

        [Description("List.Statistics.Column.TotalOutboundExternalDuration")]
        OutboundExternalCallDuration,

        [Description("List.Statistics.Column.OutboundCalls")]
        OutboundCalls,

        /// <summary>
        /// The overflow counts follow as queueOverflowedCalls 26, queueOverflowedCallsQueueSize 27
        /// and queueOverflowedCallsWaitTime 28.
        /// </summary>
        [Description("List.Statistics.Column.OverflowedCalls")]
        queueOverflowedCalls,

        [Description("List.Statistics.Column.OverflowedCallsQueueSize")]
        queueOverflowedCallsQueueSize,

        [Description("List.Statistics.Column.OverflowedCallsWaitTime")]
        queueOverflowedCallsWaitTime,

        [Description("List.Statistics.Column.StrandedCalls")]
        queueStrandedCalls,

        [Description("List.Statistics.Column.SupervisorTransferred")]
        queueSupervisorTransferred,

        [Description("List.Statistics.Column.SupervisorTransferredPercentage")]
        queueSupervisorTransferredPercentage,

        [Description("List.Statistics.Column.OutboundCallsPercentage")]
        queueOutboundCallsPercentage,

        [Description("List.Statistics.Column.TotalMissedCallsPercentage")]
        queueTotalMissedCallsPercentage,

        [Description("List.Statistics.Column.InboundCallsPercentage")]
        queueInboundCallsPercentage,

        [Description("List.Statistics.Column.EscapedCallsPercentage")]
        queueEscapedCallsPercentage,

        [Description("List.Statistics.Column.BouncedCallsPercentage")]
        BouncedCallsPercentage,

        [Description("List.Statistics.Column.AnsweredCallsPercentage")]
        AnsweredCallsPercentage,

        [Description("List.Statistics.Column.OverflowedCallsPercentage")]
        queueOverflowedCallsPercentage,

        [Description("List.Statistics.Column.AbandonedCallsPercentage")]
        queueAbandonedCallsPercentage,
    }
    /// <summary>
    /// StatisticsEnum has 145 members numbered 0 to 144. The first 13, InboundCalls through
    /// AnsweredCallsPercentage (0 to 12), carry no prefix, and every member from queueCallsInQueue
    /// (13) to queueTotalConversationsRouting (113) starts with queue. Adding a member anywhere
    /// before the end shifts the numbers of all later members.
    /// </summary>
    public enum StatisticsEnum
    {
        [Description("List.Statistics.Column.InboundCalls")]
        InboundCalls = 0,

        [Description("List.Statistics.Column.AnsweredCalls")]
        AnsweredCalls,

        [Description("List.Statistics.Column.BouncedCalls")]
        BouncedCalls,

        [Description("List.Statistics.Column.InboundCallDuration")]
        InboundCallDuration,

        [Description("List.Statistics.Column.InboundAverageCallDuration")]
        InboundAverageCallDuration,

        [Description("List.Statistics.Column.OutboundCalls")]
        OutboundCalls,

        [Description("List.Statistics.Column.OutboundCallDuration")]
        OutboundCallDuration,

        [Description("List.Statistics.Column.OutboundAverageCallDuration")]
        OutboundAverageCallDuration,

        [Description("List.Statistics.Column.TotalCalls")]
        TotalCalls,

        [Description("List.Statistics.Column.TotalCallDuration")]
        TotalCallDuration,

        [Description("List.Statistics.Column.Total AverageCallDuration")]
        AverageCallDuration,

        [Description("List.Statistics.Column.BouncedCallsPercentage")]
        BouncedCallsPercentage,

        [Description("List.Statistics.Column.AnsweredCallsPercentage")]
        AnsweredCallsPercentage,

        [Description("List.Statistics.Column.CallsInQueue")]
        queueCallsInQueue,

        [Description("List.Statistics.Column.LongestWaitTime")]
        queueLongestWaitTime,

        [Description("List.Statistics.Column.CurrentHandleTime")]
        queueCurrentHandleTime,

        [Description("List.Statistics.Column.AverageWaitTime")]
        queueAverageWaitTime,

        [Description("List.Statistics.Column.CurrentAnswerSpeed")]
        queueCurrentAnswerSpeed,

        [Description("Settings.Services.CallCenter.AbandonedCalls")]
        queueAbandonedCalls,

        [Description("List.Statistics.Column.TotalMissedCalls")]
        queueTotalMissedCalls,

        [Description("List.Statistics.Column.EscapedCalls")]
        queueEscapedCalls,

        [Description("List.Statistics.Column.SupervisorTransferred")]
        queueSupervisorTransferred,

        [Description("List.Statistics.Column.OverflowedCalls")]
        queueOverflowedCalls,

        [Description("List.Statistics.Column.OverflowedCallsWaitTime")]
        queueOverflowedCallsWaitTime,

        [Description("List.Statistics.Column.OverflowedCallsQueueSize")]
        queueOverflowedCallsQueueSize,

        [Description("List.Statistics.Column.StrandedCalls")]
        queueStrandedCalls,

        [Description("List.Statistics.Column.StaffedRatio")]
        queueStaffedRatio,

        [Description("List.Statistics.Column.AgentsAvailable")]
        queueAgentsAvailable,

        [Description("List.Statistics.Column.AverageAbandonedTime")]
        queueAverageAbandonedTime,

        [Description("List.Statistics.Column.CallcenterStatus")]
        queueCallcenterStatus,

        [Description("List.Statistics.Column.AgentsAwaitingCall")]
        queueAgentsAwaitingCall,

        /// <summary>
        /// Service levels 1 to 5 each take three consecutive values in the order percentage,
        /// answered count, average. Level 1 is 31, 32 and 33, and level n starts at 31 + 3 × (n −
        /// 1), so level 5 is 43, 44 and 45. Their descriptions join parts with '+' and give the
        /// level number as a separate part.
        /// </summary>
        [Description("ServiceLevel.Percentage+1")]
        queueServiceLevel1,

        [Description("ReportViewer.ServiceLevel+1")]
        queueCallsAnsweredSL1,

        [Description("ReportViewer.ServiceLevel+1+Misc.Average")]
        queueAvgServiceLevel1,

        [Description("ServiceLevel.Percentage+2")]
        queueServiceLevel2,

        [Description("ReportViewer.ServiceLevel+2")]
        queueCallsAnsweredSL2,

        [Description("ReportViewer.ServiceLevel+2+Misc.Average")]
        queueAvgServiceLevel2,

        [Description("ServiceLevel.Percentage+3")]
        queueServiceLevel3,

        [Description("ReportViewer.ServiceLevel+3")]
        queueCallsAnsweredSL3,

        [Description("ReportViewer.ServiceLevel+3+Misc.Average")]
        queueAvgServiceLevel3,

        [Description("ServiceLevel.Percentage+4")]
        queueServiceLevel4,

        [Description("ReportViewer.ServiceLevel+4")]
        queueCallsAnsweredSL4,

        [Description("ReportViewer.ServiceLevel+4+Misc.Average")]
        queueAvgServiceLevel4,

        [Description("ServiceLevel.Percentage+5")]
        queueServiceLevel5,

        [Description("ReportViewer.ServiceLevel+5")]
        queueCallsAnsweredSL5,

        [Description("ReportViewer.ServiceLevel+5+Misc.Average")]
        queueAvgServiceLevel5,

        [Description("List.Statistics.Column.SupervisorTransferredPercentage")]
        queueSupervisorTransferredPercentage,

        [Description("List.Statistics.Column.EscapedCallsPercentage")]
        queueEscapedCallsPercentage,

        [Description("List.Statistics.Column.OverflowedCallsPercentage")]
        queueOverflowedCallsPercentage,

        [Description("List.Statistics.Column.TotalMissedCallsPercentage")]
        queueTotalMissedCallsPercentage,

        [Description("List.Statistics.Column.InboundCallsPercentage")]
        queueInboundCallsPercentage,

        [Description("List.Statistics.Column.OutboundCallsPercentage")]
        queueOutboundCallsPercentage,

        /// <summary>
        /// queueLiveCalls is 52, and its key is the one taken from Home.DisplayTemplate.
        /// </summary>
        [Description("Home.DisplayTemplate.LiveCalls")]
        queueLiveCalls,

        [Description("List.Statistics.Column.AbandonedCallsPercentage")]
        queueAbandonedCallsPercentage,

        [Description("List.Statistics.Column.StrandedCallsPercentage")]
        queueStrandedCallsPercentage,

        [Description("List.Statistics.Column.OverflowedCallsWaitTimePercentage")]
        queueOverflowedCallsWaitTimePercentage,

        [Description("List.Statistics.Column.OverflowedCallsQueueSizePercentage")]
        queueOverflowedCallsQueueSizePercentage,

        [Description("List.Statistics.Column.TotalCallsPercentage")]
        queueTotalCallsPercentage,

        /// <summary>
        /// Per-media blocks follow in a fixed order: web chat from queueWebChatQueued (58) to
        /// queueWebChatAverageMissed (67), callbacks 68 to 75, email 76 to 84, tweets 85 to 93 and
        /// SMS 94 to 102, then the total-conversation members 103 to 113.
        /// </summary>
        [Description("List.Statistics.Column.WebChatsInQueue")]
        queueWebChatQueued,

        /// <summary>
        /// queueWebChatRouting (59) shares the description Misc.Routing with
        /// queueTotalConversationsRouting (113), so a description string does not pick out a single
        /// member; any mapping from text back to a member has to allow for both.
        /// </summary>
        [Description("Misc.Routing")]
        queueWebChatRouting,

        [Description("List.Statistics.Column.WebChatLiveNow")]
        queueWebChatLiveNow,

        [Description("List.Statistics.Column.WebChatsInQueueLongestWaitTime")]
        queueWebChatLongestWait,

        [Description("List.Statistics.Column.WebChatsReceivedCount")]
        queueWebchatReceived,

        [Description("List.Statistics.Column.WebChatsAnsweredCount")]
        queueWebchatAnswered,

        [Description("List.Statistics.Column.WebChatsMissedCount")]
        queueWebchatMissed,

        [Description("List.Statistics.Column.WebChatsUnstaffedCount")]
        queueWebchatUnstaffed,

        [Description("List.Statistics.Column.WebChatsAverageAnswerDuration")]
        queueWebChatAverageAnswer,

        [Description("List.Statistics.Column.WebChatsMissedAverageDuration")]
        queueWebChatAverageMissed,

        [Description("List.Statistics.Column.CallbacksInQueue")]
        queueCallbackQueued,

        [Description("List.Statistics.Column.CallbackLiveNow")]
        queueCallbackLiveNow,

        [Description("List.Statistics.Column.CallbacksInQueueLongestWaitTime")]
        queueCallbackLongestWait,

        [Description("List.Statistics.Column.CallbacksReceivedCount")]
        queueCallbackReceived,

        [Description("List.Statistics.Column.CallbacksAnsweredCount")]
        queueCallbackAnswered,

        [Description("List.Statistics.Column.CallbacksUnansweredCount")]
        queueCallbackUnAnswered,

        [Description("List.Statistics.Column.CallbacksClosedBySupervisor")]
        queueCallbackClosedBySupervisor,

        [Description("List.Statistics.Column.CallbacksAverageAnswerDuration")]
        queueCallbackAverageAnswer,

        [Description("List.Statistics.Column.EmailsInQueue")]
        queueEmailQueued,

        [Description("List.Statistics.Column.EmailsRoutingCount")]
        queueEmailRouting,

        [Description("List.Statistics.Column.EmailLiveNow")]
        queueEmailLiveNow,

        [Description("List.Statistics.Column.EmailsInQueueLongestWaitTime")]
        queueEmailLongestWait,

        [Description("List.Statistics.Column.EmailsReceivedCount")]
        queueEmailReceived,

        [Description("List.Statistics.Column.EmailsAnsweredCount")]
        queueEmailAnswered,

        [Description("List.Statistics.Column.EmailsUnansweredCount")]
        queueEmailUnAnswered,

        [Description("List.Statistics.Column.EmailsClosedBySupervisor")]
        queueEmailClosedBySupervisor,

        [Description("List.Statistics.Column.EmailsAverageAnswerDuration")]
        queueEmailAverageAnswer,

        [Description("List.Statistics.Column.TweetsInQueue")]
        queueTweetQueued,

        [Description("List.Statistics.Column.TweetsRoutingCount")]
        queueTweetRouting,

        [Description("List.Statistics.Column.TweetLiveNow")]
        queueTweetLiveNow,

        [Description("List.Statistics.Column.TweetsInQueueLongestWaitTime")]
        queueTweetLongestWait,

        [Description("List.Statistics.Column.TweetsReceivedCount")]
        queueTweetReceived,

        [Description("List.Statistics.Column.TweetsAnsweredCount")]
        queueTweetAnswered,

        [Description("List.Statistics.Column.TweetsUnansweredCount")]
        queueTweetUnAnswered,

        [Description("List.Statistics.Column.TweetsClosedBySupervisor")]
        queueTweetClosedBySupervisor,

        [Description("List.Statistics.Column.TweetsAverageAnswerDuration")]
        queueTweetAverageAnswer,

        [Description("List.Statistics.Column.SmsInQueue")]
        queueSMSQueued,

        [Description("List.Statistics.Column.SmsRoutingCount")]
        queueSMSRouting,

        [Description("List.Statistics.Column.SMSLiveNow")]
        queueSMSLiveNow,

        [Description("List.Statistics.Column.SmsInQueueLongestWaitTime")]
        queueSMSLongestWait,

        [Description("List.Statistics.Column.SmsReceivedCount")]
        queueSMSReceived,

        [Description("List.Statistics.Column.SmsAnsweredCount")]
        queueSMSAnswered,

        [Description("List.Statistics.Column.SmsUnansweredCount")]
        queueSMSUnAnswered,

        [Description("List.Statistics.Column.SmsClosedBySupervisor")]
        queueSMSClosedBySupervisor,

        [Description("List.Statistics.Column.SmsAverageAnswerDuration")]
        queueSMSAverageAnswer,

        [Description("List.Statistics.Column.TotalConversationsInQueue")]
        queueTotalConversationsQueued,

        [Description("List.Statistics.Column.TotalConversationsLive")]
        queueConversationLiveNow,

        [Description("List.Statistics.Column.TotalConversationsOutcome")]
        queueTotalConversationOutcome,

        /// <summary>
        /// queueMediaStreams is 106, queueTopPerformingMediaStream 107 and queueTopPerformingAgent
        /// 108; the four conversation outcome members after them take 109 to 112.
        /// </summary>
        [Description("List.Statistics.Column.ContactCenterContactsByMedia")]
        queueMediaStreams,

        [Description("List.Statistics.Column.ContactCenterTopPerformingMediaStreams")]
        queueTopPerformingMediaStream,

        [Description("List.Statistics.Column.ContactCenterTopPerformingAgents")]
        queueTopPerformingAgent,

        [Description("List.Statistics.Column.Answered")]
        queueTotalConversationAnswered,

        [Description("TabShowing.CallLog.Missed.WithNumber")]
        queueTotalConversationMissed,

        [Description("List.Statistics.Column.Unstaffed")]
        queueTotalConversationUnStaffed,

        [Description("Misc.Unanswered")]
        queueTotalConversationUnAnswered,

        [Description("Misc.Routing")]
        queueTotalConversationsRouting,

        /// <summary>
        /// From agentAcdState (114) to the end, member names start with agent, except
        /// OutboundInternalCallDuration and OutboundExternalCallDuration at 132 and 133.
        /// </summary>
        [Description("List.Statistics.Column.AcdState")]
        agentAcdState,

        [Description("List.Statistics.Column.AcdStateStartDateTime")]
        agentAcdStateStartDateTime,

        [Description("List.Statistics.Column.AcdStateDuration")]
        agentAcdStateDuration,

        [Description("List.Statistics.Column.OutboundInternalCalls")]
        agentOutboundInternalCalls,

        [Description("List.Statistics.Column.OutboundExternalCalls")]
        agentOutboundExternalCalls,

        [Description("List.Statistics.Column.TransferredCalls")]
        agentTransferredCalls,

        [Description("List.Statistics.Column.OutboundIdle")]
        agentOutboundIdle,

        [Description("Settings.AgentActivityImageOption.HookState")]
        agentHookState,

        [Description("List.Statistics.Column.HookStateDuration")]
        agentHookStateDuration,

        [Description("List.Statistics.Column.AcdHookState")]
        agentAcdHookState,

        [Description("List.Statistics.Column.InboundIdle")]
        agentInboundIdle,

        [Description("List.Statistics.Column.InboundAcdAverageCallDuration")]
        agentInboundAcdAverageCallDuration,

        [Description("List.Statistics.Column.OutboundAcdCalls")]
        agentOutboundAcdCalls,

        [Description("List.Statistics.Column.TotalAcdCalls")]
        agentTotalAcdCalls,

        [Description("List.Statistics.Column.TotalAcdCallDuration")]
        agentTotalAcdCallDuration,

        [Description("List.Statistics.Column.TotalAcdAverageCallDuration")]
        agentTotalAcdAverageCallDuration,

        [Description("List.Statistics.Column.OutboundCallDurationPercentage")]
        agentOutboundCallDurationPercentage,

        [Description("List.Statistics.Column.InboundCallDurationPercentage")]
        agentInboundCallDurationPercentage,

        /// <summary>
        /// These two members, 132 and 133, lack the agent prefix and reuse the names and
        /// description keys that StatsEnum numbers 23 and 24, so a cast between the enums maps them
        /// to different members.
        /// </summary>
        [Description("List.Statistics.Column.TotalOutboundInternalDuration")]
        OutboundInternalCallDuration,

        [Description("List.Statistics.Column.TotalOutboundExternalDuration")]
        OutboundExternalCallDuration,

        [Description("Settings.AgentActivityImageOption.JoinedState")]
        agentJoinedState,

        /// <summary>
        /// Answer counts and average answer durations for web chat, callbacks, email, tweets and
        /// SMS alternate from 135 to 144; agentWebchatAnswered is 135 and agentWebchatAverageAnswer
        /// is 136.
        /// </summary>
        [Description("List.Statistics.Column.WebChatsAnsweredCount")]
        agentWebchatAnswered,


        [Description("List.Statistics.Column.WebChatsAverageAnswerDuration")]
        agentWebchatAverageAnswer,

        [Description("List.Statistics.Column.CallbacksAnsweredCount")]
        agentCallbackAnswered,

        [Description("List.Statistics.Column.CallbacksAverageAnswerDuration")]
        agentCallbackAverageAnswer,

        [Description("List.Statistics.Column.EmailsAnsweredCount")]
        agentEmailAnswered,

        [Description("List.Statistics.Column.EmailsAverageAnswerDuration")]
        agentEmailAverageAnswer,

        [Description("List.Statistics.Column.TweetsAnsweredCount")]
        agentTweetsAnswered,

        [Description("List.Statistics.Column.TweetsAverageAnswerDuration")]
        agentTwitterAverageAnswer,

        [Description("List.Statistics.Column.SmsAnsweredCount")]
        agentSMSAnswered,

        /// <summary>
        /// agentSMSAverageAnswer is the last member at 144; a member appended after it would take
        /// 145 and leave every existing value unchanged.
        /// </summary>
        [Description("List.Statistics.Column.SmsAverageAnswerDuration")]
        agentSMSAverageAnswer
    }
}
