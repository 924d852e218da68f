using System.Collections.Generic;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// This class maps information to response from get dashboard data from server
    /// </summary>
    [XmlRoot(ElementName = "dashboardResponse")]
    public class DashboardResponse
    {
        /// <summary>
        /// Gets or sets success
        /// </summary>
        [XmlElement(ElementName = "success")]
        public string Success { get; set; }

        /// <summary>
        /// Gets or sets table
        /// </summary>
        [XmlElement(ElementName = "table")]
        public Table Table { get; set; }

        /// <summary>
        /// Gets or sets queue
        /// </summary>
        [XmlElement(ElementName = "queue")]
        public List<DashboardQueue> DashboardQueueList { get; set; }
    }

    /// <summary>
    /// This class maps information from the queue node from server
    /// </summary>
    [XmlRoot(ElementName = "queue")]
    public class DashboardQueue
    {
        /// <summary>
        /// Gets or sets table
        /// </summary>
        [XmlElement(ElementName = "table")]
        public Table Table { get; set; }

        /// <summary>
        /// Gets or sets Queue id attribute
        /// </summary>
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets Queue identifier attribute
        /// </summary>
        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }
    }

    /// <summary>
    /// This class maps information from the table node from server
    /// </summary>
    [XmlRoot(ElementName = "table")]
    public class Table
    {
        /// <summary>
        /// Gets or sets colHeading
        /// </summary>
        [XmlElement(ElementName = "colHeading")]
        public List<string> ColHeading { get; set; }

        /// <summary>
        /// Gets or sets row
        /// </summary>
        [XmlElement(ElementName = "row")]
        public List<Row> Row { get; set; }
    }

    /// <summary>
    /// This class maps information from the row node from server
    /// </summary>
    [XmlRoot(ElementName = "row")]
    public class Row
    {
        /// <summary>
        /// Gets or sets col
        /// </summary>
        [XmlElement(ElementName = "col")]
        public List<string> Col { get; set; }
    }

    /// <summary>
    /// This class maps media stream information from response
    /// </summary>
    [XmlRoot(ElementName = "mediaStreamStatistic")]
    public class MediaStreamStatistic
    {
        /// <summary>
        /// Gets or sets Web chats received information
        /// </summary>
        [XmlElement(ElementName = "overallWebChatsReceivedCount")]
        public string OverallWebChatsReceivedCount { get; set; }

        /// <summary>
        /// Gets or sets Web chats answered information
        /// </summary>
        [XmlElement(ElementName = "overallWebChatsAnsweredCount")]
        public string OverallWebChatsAnsweredCount { get; set; }

        /// <summary>
        /// Gets or sets Web chats missed information
        /// </summary>
        [XmlElement(ElementName = "overallWebChatsMissedCount")]
        public string OverallWebChatsMissedCount { get; set; }

        /// <summary>
        /// Gets or sets Web chats unstaffed information
        /// </summary>
        [XmlElement(ElementName = "overallWebChatsUnstaffedCount")]
        public string OverallWebChatsUnstaffedCount { get; set; }

        /// <summary>
        /// Gets or sets Web chats total answer duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallWebChatsTotalAnswerDurationInSeconds")]
        public string OverallWebChatsTotalAnswerDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Web chats total abandoned duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallWebChatsTotalAbandonedDurationInSeconds")]
        public string OverallWebChatsTotalAbandonedDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Web chats rating count information
        /// </summary>
        [XmlElement(ElementName = "overallWebChatsRatingCount")]
        public string OverallWebChatsRatingCount { get; set; }

        /// <summary>
        /// Gets or sets Web chats rating value information
        /// </summary>
        [XmlElement(ElementName = "overallWebChatsRatingValue")]
        public string OverallWebChatsRatingValue { get; set; }

        /// <summary>
        /// Gets or sets Callbacks received information
        /// </summary>
        [XmlElement(ElementName = "overallCallbacksReceivedCount")]
        public string OverallCallbacksReceivedCount { get; set; }

        /// <summary>
        /// Gets or sets Callbacks answered information
        /// </summary>
        [XmlElement(ElementName = "overallCallbacksAnsweredCount")]
        public string OverallCallbacksAnsweredCount { get; set; }

        /// <summary>
        /// Gets or sets Callbacks total answer duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallCallbacksTotalAnswerDurationInSeconds")]
        public string OverallCallbacksTotalAnswerDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Emails received information
        /// </summary>
        [XmlElement(ElementName = "overallEmailsReceivedCount")]
        public string OverallEmailsReceivedCount { get; set; }

        /// <summary>
        /// Gets or sets Emails Answered information
        /// </summary>
        [XmlElement(ElementName = "overallEmailsAnsweredCount")]
        public string OverallEmailsAnsweredCount { get; set; }

        /// <summary>
        /// Gets or sets Emails missed information
        /// </summary>
        [XmlElement(ElementName = "overallEmailsMissedCount")]
        public string OverallEmailsMissedCount { get; set; }

        /// <summary>
        /// Gets or sets Emails unstaffed information
        /// </summary>
        [XmlElement(ElementName = "overallEmailsUnstaffedCount")]
        public string OverallEmailsUnstaffedCount { get; set; }

        /// <summary>
        /// Gets or sets Emails total answer duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallEmailsTotalAnswerDurationInSeconds")]
        public string OverallEmailsTotalAnswerDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Emails total abandoned duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallEmailsTotalAbandonedDurationInSeconds")]
        public string OverallEmailsTotalAbandonedDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Tweets received information
        /// </summary>
        [XmlElement(ElementName = "overallTweetsReceivedCount")]
        public string OverallTweetsReceivedCount { get; set; }

        /// <summary>
        /// Gets or sets Tweets answered information
        /// </summary>
        [XmlElement(ElementName = "overallTweetsAnsweredCount")]
        public string OverallTweetsAnsweredCount { get; set; }

        /// <summary>
        /// Gets or sets Tweets missed information
        /// </summary>
        [XmlElement(ElementName = "overallTweetsMissedCount")]
        public string OverallTweetsMissedCount { get; set; }

        /// <summary>
        /// Gets or sets Tweets unstaffed information
        /// </summary>
        [XmlElement(ElementName = "overallTweetsUnstaffedCount")]
        public string OverallTweetsUnstaffedCount { get; set; }

        /// <summary>
        /// Gets or sets Tweets total answer duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallTweetsTotalAnswerDurationInSeconds")]
        public string OverallTweetsTotalAnswerDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Tweets total abandoned duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallTweetsTotalAbandonedDurationInSeconds")]
        public string OverallTweetsTotalAbandonedDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Facebook posts received information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookPostsReceivedCount")]
        public string OverallFacebookPostsReceivedCount { get; set; }

        /// <summary>
        /// Gets or sets Facebook posts answered information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookPostsAnsweredCount")]
        public string OverallFacebookPostsAnsweredCount { get; set; }

        /// <summary>
        /// Gets or sets Facebook posts missed information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookPostsMissedCount")]
        public string OverallFacebookPostsMissedCount { get; set; }

        /// <summary>
        /// Gets or sets Facebook posts unstaffed information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookPostsUnstaffedCount")]
        public string OverallFacebookPostsUnstaffedCount { get; set; }

        /// <summary>
        /// Gets or sets Facebook posts total answer duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookPostsTotalAnswerDurationInSeconds")]
        public string OverallFacebookPostsTotalAnswerDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Facebook posts total abandoned duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookPostsTotalAbandonedDurationInSeconds")]
        public string OverallFacebookPostsTotalAbandonedDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Sms messages received information
        /// </summary>
        [XmlElement(ElementName = "overallSmsMessagesReceivedCount")]
        public string OverallSmsMessagesReceivedCount { get; set; }

        /// <summary>
        /// Gets or sets Sms Messages answered information
        /// </summary>
        [XmlElement(ElementName = "overallSmsMessagesAnsweredCount")]
        public string OverallSmsMessagesAnsweredCount { get; set; }

        /// <summary>
        /// Gets or sets Sms messages missed information
        /// </summary>
        [XmlElement(ElementName = "overallSmsMessagesMissedCount")]
        public string OverallSmsMessagesMissedCount { get; set; }

        /// <summary>
        /// Gets or sets Sms messages unstaffed information
        /// </summary>
        [XmlElement(ElementName = "overallSmsMessagesUnstaffedCount")]
        public string OverallSmsMessagesUnstaffedCount { get; set; }

        /// <summary>
        /// Gets or sets Sms messages total answer duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallSmsMessagesTotalAnswerDurationInSeconds")]
        public string OverallSmsMessagesTotalAnswerDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Sms messages total abandoned duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallSmsMessagesTotalAbandonedDurationInSeconds")]
        public string OverallSmsMessagesTotalAbandonedDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets WhatsAppMessages received information
        /// </summary>
        [XmlElement(ElementName = "overallWhatsAppMessagesReceivedCount")]
        public string OverallWhatsAppMessagesReceivedCount { get; set; }

        /// <summary>
        /// Gets or sets WhatsApp Messages answered information
        /// </summary>
        [XmlElement(ElementName = "overallWhatsAppMessagesAnsweredCount")]
        public string OverallWhatsAppMessagesAnsweredCount { get; set; }

        /// <summary>
        /// Gets or sets WhatsApp messages missed information
        /// </summary>
        [XmlElement(ElementName = "overallWhatsAppMessagesMissedCount")]
        public string OverallWhatsAppMessagesMissedCount { get; set; }

        /// <summary>
        /// Gets or sets WhatsApp messages unstaffed information
        /// </summary>
        [XmlElement(ElementName = "overallWhatsAppMessagesUnstaffedCount")]
        public string OverallWhatsAppMessagesUnstaffedCount { get; set; }

        /// <summary>
        /// Gets or sets WhatsApp messages total answer duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallWhatsAppMessagesTotalAnswerDurationInSeconds")]
        public string OverallWhatsAppMessagesTotalAnswerDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets WhatsApp messages total abandoned duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallWhatsAppMessagesTotalAbandonedDurationInSeconds")]
        public string OverallWhatsAppMessagesTotalAbandonedDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Facebook Messenger received information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookMessengerReceivedCount")]
        public string OverallFacebookMessengerReceivedCount { get; set; }

        /// <summary>
        /// Gets or sets Facebook Messenger answered information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookMessengerAnsweredCount")]
        public string OverallFacebookMessengerAnsweredCount { get; set; }

        /// <summary>
        /// Gets or sets Facebook Messenger  missed information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookMessengerMissedCount")]
        public string OverallFacebookMessengerMissedCount { get; set; }

        /// <summary>
        /// Gets or sets Facebook Messenger unstaffed information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookMessengerUnstaffedCount")]
        public string OverallFacebookMessengerUnstaffedCount { get; set; }

        /// <summary>
        /// Gets or sets Facebook Messenger total answer duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookMessengerTotalAnswerDurationInSeconds")]
        public string OverallFacebookMessengerTotalAnswerDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets Facebook messenger total abandoned duration in seconds information
        /// </summary>
        [XmlElement(ElementName = "overallFacebookMessengerTotalAbandonedDurationInSeconds")]
        public string OverallFacebookMessengerTotalAbandonedDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets identifier
        /// </summary>
        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets a Count of Calls Closed by Supervisor
        /// </summary>
        [XmlElement(ElementName = "overallCallbacksClosedBySupervisor")]
        public string overallCallbacksClosedBySupervisorCount { get; set; }

        /// <summary>
        /// Gets or sets a Count of Emails Closed by Supervisor
        /// </summary>
        [XmlElement(ElementName = "overallEmailsClosedBySupervisor")]
        public string overallEmailsClosedBySupervisorCount { get; set; }

        /// <summary>
        /// Gets or sets a Count of Tweets Closed by Supervisor
        /// </summary>
        [XmlElement(ElementName = "overallTweetsClosedBySupervisor")]
        public string overallTweetsClosedBySupervisorCount { get; set; }

        /// <summary>
        /// Gets or sets a Count of Sms Closed by Supervisor
        /// </summary>
        [XmlElement(ElementName = "overallSmsMessagesClosedBySupervisor")]
        public string overallSmsMessagesClosedBySupervisorCount { get; set; }
    }
}
