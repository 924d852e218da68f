/*
 * Describes one serializable queue-statistics column. It combines the column entry inherited from
 * StatsColumn with a Type member that selects which summary-row value fills it. The parameterless
 * constructor leaves every property at its default for code that fills them afterwards. The
 * three-argument constructor passes the column text to the base constructor in both of its first
 * two positions and passes the value type through unchanged.
 */
using System;

namespace UnityDashboard
{
    /// <summary>
    /// A queue statistic column of a display template. Column is the StatisticsEnum name, which
    /// also serves as the default header; ColumnType names the WallBoardViewSummaryRow property
    /// that holds the column's value.
    /// </summary>
    [Serializable]
    public class SummaryStatsColumn : StatsColumn
    {
        /// <summary>
        /// One member per value property of WallBoardViewSummaryRow, spelled the same.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Per the comment above, each name links to a WallBoardViewSummaryRow property by
            /// exact spelling. A member therefore has to keep its spelling, including unusual ones
            /// such as the CallsAnsewered entries.
            /// </summary>
            InboundAbandonedCalls, InboundTransferredCalls, InboundAnsweredCalls, InboundLongestWaitTime,
            InboundAverageWaitTime, AverageHandleTime, AverageSpeedofAnswer, InboundTotalCallDuration,
            InboundAverageCallDuration, OutboundTotalCallDuration, OutboundInternalCallDuration, OutboundExternalCallDuration,
            InboundandOutboundTotalCalls, InboundandOutboundTotalCallDuration, InboundandOutboundAverageCallDuration,
            InboundTotalCalls, InboundMissedCalls, InboundQueuedCalls, ActiveACDInboundCalls, OutboundTotalCalls,
            OutboundAverageCallDuration, InboundOverflowedCalls, InboundOverflowedCallsSize, InboundOverflowedCallsTime,
            InboundBouncedCalls, InboundStrandedCalls, InboundEscapedCalls, StaffedRatio, AgentsAvailable,
            AverageAbandonedTime, CallcenterStatus, AgentsAwaitingCall,
            AvgServiceLevel1, ServiceLevel1, CallsAnseweredSL1, AvgServiceLevel2, ServiceLevel2, CallsAnseweredSL2,
            AvgServiceLevel3, ServiceLevel3, CallsAnseweredSL3, AvgServiceLevel4, ServiceLevel4, CallsAnseweredSL4,
            AvgServiceLevel5, ServiceLevel5, CallsAnseweredSL5,
            BouncedCallsPercentage, TransferredCallsPercentage, EscapedCallsPercentage, OverflowedCallsPercentage,
            AnsweredCallsPercentage, MissedCallsPercentage, InboundCallsPercentage, OutboundCallsPercentage,
            AbandonedCallsPercentage,
            WebChatQueued, WebChatLiveNow, WebChatLongestWait, WebChatReceived, WebChatAnswered, WebChatMissed,
            WebChatUnstaffed, WebChatAverageAnswer, WebChatAverageMissed,
            CallbackQueued, CallbackLiveNow, CallbackLongestWait, CallbackReceived, CallbackAnswered,
            CallbackUnAnswered, CallbackClosedBySupervisor, CallbackAverageAnswer,
            EmailQueued, EmailRouting, EmailLiveNow, EmailLongestWait, EmailReceived, EmailAnswered,
            EmailUnAnswered, EmailClosedBySupervisor, EmailAverageAnswer,
            TweetQueued, TweetRouting, TweetLiveNow, TweetLongestWait, TweetReceived, TweetAnswered,
            TweetUnAnswered, TweetClosedBySupervisor, TweetAverageAnswer,
            SMSQueued, SMSRouting, SMSLiveNow, SMSLongestWait, SMSReceived, SMSAnswered,
            SMSUnAnswered, SMSClosedBySupervisor, SMSAverageAnswer,
            TotalConversationsQueued
        }

        /// <summary>
        /// Until it is set, this holds the enum's first member, InboundAbandonedCalls, because that
        /// is the default value of an enum field.
        /// </summary>
        public Type ColumnType { get; set; }

        public SummaryStatsColumn()
        {
        }

        /// <summary>
        /// column fills both leading base-constructor arguments. By default, then, the header reads
        /// the same as the statistic name.
        /// </summary>
        public SummaryStatsColumn(string column, Type columnType, DataType valueType)
            : base(column, column, valueType)
        {
            ColumnType = columnType;
        }
    }
}
