/*
 * Holds one user's contact-centre counters: inbound and outbound call counts and durations, queue
 * membership, and answered counts, total answer time and averages for web chat, callback, email,
 * Twitter and SMS. The class only stores values and derives no average or percentage from its
 * totals, so a caller that changes a total but not its average leaves the two out of step. The
 * constructor starts every numeric member at zero and leaves JoinedState null.
 */
namespace UnityDashboard
{
    public class OmniChannelUser 
    {
        public int InboundAnsweredCalls { get; set; }

        /// <summary>
        /// Counts both directions together, next to the inbound-only and outbound-only counts
        /// below; nothing here keeps it equal to their sum.
        /// </summary>
        public int InboundandOutboundTotalCalls { get; set; }

        /// <summary>
        /// Durations are long and their averages are long too, so any average stored here carries
        /// no fractional part.
        /// </summary>
        public long InboundandOutboundTotalCallDuration { get; set; }

        public long InboundandOutboundAverageCallDuration { get; set; }

        public int InboundTotalCalls { get; set; }

        public int InboundMissedCalls { get; set; }

        public long InboundTotalCallDuration { get; set; }

        public long InboundAverageCallDuration { get; set; }

        public int OutboundTotalCalls { get; set; }

        public long OutboundTotalCallDuration { get; set; }

        public long OutboundAverageCallDuration { get; set; }

        public int OutboundInternalCalls { get; set; }

        public int OutboundExternalCalls { get; set; }

        public int TransferredCalls { get; set; }

        public int BouncedCalls { get; set; }

        /// <summary>
        /// The percentages are doubles and can hold fractions; this class does not fix whether they
        /// run from 0 to 1 or from 0 to 100.
        /// </summary>
        public double OutboundCallDurationPercentage { get; set; }

        public double InboundCallDurationPercentage { get; set; }

        public double AnsweredCallsPercentage { get; set; }

        public double  BouncedCallsPercentage { get; set; }

        public long OutboundInternalCallDuration { get; set; }

        public long OutboundExternalCallDuration { get; set; }

        /// <summary>
        /// Its first letter is lower case, unlike its neighbours; renaming it changes the public
        /// member name that every caller uses.
        /// </summary>
        public int joinedQueueCount { get; set; }

        public int TotalQueueCount { get; set; }

        /// <summary>
        /// This is the only member the constructor leaves unset, so it stays null until assigned.
        /// </summary>
        public string JoinedState { get; set; }

        public int WebChatAnswered { get; set; }
        /// <summary>
        /// Answer time for each channel is kept in seconds as a double, beside the answered count
        /// and an average that is stored, not computed.
        /// </summary>
        public double WebChatsTotalAnswerDurationInSeconds { get; set; }
        public double WebChatAverageAnswer { get; set; }

        public int CallbackAnswered { get; set; }
        public double CallbackTotalAnswerDurationInSeconds { get; set; }
        public double CallbackAverageAnswer { get; set; }

        public int EmailAnswered { get; set; }
        public double EmailTotalAnswerDurationInSeconds { get; set; }
        public double EmailAverageAnswer { get; set; }

        public int TweetsAnswered { get; set; }
        public double TwitterTotalAnswerDurationInSeconds { get; set; }
        public double TwitterAverageAnswer { get; set; }

        public int SMSAnswered { get; set; }
        public double SMSTotalAnswerDurationInSeconds { get; set; }
        public double SMSAverageAnswer { get; set; }



        


        /// <summary>
        /// Each assignment repeats the C# default for its type, so a new instance matches one built
        /// with an empty constructor; JoinedState is not touched.
        /// </summary>
        public OmniChannelUser()
        {
            InboundAnsweredCalls = 0;
            InboundandOutboundTotalCalls = 0;
            InboundandOutboundTotalCallDuration = 0;
            InboundandOutboundAverageCallDuration = 0;
            InboundTotalCalls = 0;
            InboundMissedCalls = 0;
            InboundTotalCallDuration = 0;
            InboundAverageCallDuration = 0;
            OutboundTotalCalls = 0;
            OutboundTotalCallDuration = 0;
            OutboundAverageCallDuration = 0;
            OutboundInternalCalls = 0;
            OutboundExternalCalls = 0;
            TransferredCalls = 0;
            BouncedCalls = 0;
            OutboundCallDurationPercentage = 0.0;
            InboundCallDurationPercentage = 0.0;
            AnsweredCallsPercentage = 0.0;
            BouncedCallsPercentage = 0.0;
            OutboundInternalCallDuration = 0;
            OutboundExternalCallDuration = 0;
            joinedQueueCount = 0;
            TotalQueueCount = 0;
            WebChatAnswered = 0;
            WebChatsTotalAnswerDurationInSeconds = 0.0;
            WebChatAverageAnswer = 0.0;
            CallbackAnswered = 0;
            CallbackTotalAnswerDurationInSeconds = 0.0;
            CallbackAverageAnswer = 0.0;
            EmailAnswered = 0;
            EmailTotalAnswerDurationInSeconds = 0.0;
            EmailAverageAnswer = 0.0;
            TweetsAnswered = 0;
            TwitterTotalAnswerDurationInSeconds = 0.0;
            TwitterAverageAnswer = 0.0;
            SMSAnswered = 0;
            SMSAverageAnswer = 0.0;
            SMSTotalAnswerDurationInSeconds = 0.0;
            
        }

    }
   
}
