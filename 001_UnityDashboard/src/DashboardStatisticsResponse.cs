/*
 * XmlSerializer mapping for the dashboard statistics reply: a root element with a midnight
 * attribute holds repeated queueStatistic elements, and each of those holds repeated
 * mediaStreamStatistic and agentActivityStatistic elements. Every value is kept as a string, so
 * number parsing, and any failure from it, happens in the code that reads these objects rather
 * than during deserialization.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// One agent's answered counts and summed answer seconds within one queue, as a pair per
    /// channel; Identifier is the key the reader looks up among users.
    /// </summary>
    [XmlRoot(ElementName = "agentActivityStatistic")]
    public class AgentActivityStatistic
    {

        [XmlElement(ElementName = "personalWebChatsAnsweredCount")]
        public string PersonalWebChatsAnsweredCount { get; set; }
        [XmlElement(ElementName = "personalWebChatsTotalAnswerDurationInSeconds")]
        public string PersonalWebChatsTotalAnswerDurationInSeconds { get; set; }
        [XmlElement(ElementName = "personalCallbacksAnsweredCount")]
        public string PersonalCallbacksAnsweredCount { get; set; }
        [XmlElement(ElementName = "personalCallbacksTotalAnswerDurationInSeconds")]
        public string PersonalCallbacksTotalAnswerDurationInSeconds { get; set; }
        [XmlElement(ElementName = "personalEmailsAnsweredCount")]
        public string PersonalEmailsAnsweredCount { get; set; }
        [XmlElement(ElementName = "personalEmailsTotalAnswerDurationInSeconds")]
        public string PersonalEmailsTotalAnswerDurationInSeconds { get; set; }
        [XmlElement(ElementName = "personalTweetsAnsweredCount")]
        public string PersonalTweetsAnsweredCount { get; set; }
        [XmlElement(ElementName = "personalTweetsTotalAnswerDurationInSeconds")]
        public string PersonalTweetsTotalAnswerDurationInSeconds { get; set; }
        [XmlElement(ElementName = "personalFacebookPostsAnsweredCount")]
        public string PersonalFacebookPostsAnsweredCount { get; set; }
        [XmlElement(ElementName = "personalFacebookPostsTotalAnswerDurationInSeconds")]
        public string PersonalFacebookPostsTotalAnswerDurationInSeconds { get; set; }
        [XmlElement(ElementName = "personalSmsMessagesAnsweredCount")]
        public string PersonalSmsMessagesAnsweredCount { get; set; }
        [XmlElement(ElementName = "personalSmsMessagesTotalAnswerDurationInSeconds")]
        public string PersonalSmsMessagesTotalAnswerDurationInSeconds { get; set; }
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }
    }
    /// <summary>
    /// Groups one queue's per-stream and per-agent records; XmlElement on a List makes repeated
    /// elements sit directly under queueStatistic with no wrapper element.
    /// </summary>
    [XmlRoot(ElementName = "queueStatistic")]
    public class QueueStatistic
    {
        [XmlElement(ElementName = "mediaStreamStatistic")]
        public List<MediaStreamStatistic> MediaStreamStatistic { get; set; }
        [XmlElement(ElementName = "agentActivityStatistic")]
        public List<AgentActivityStatistic> AgentActivityStatistic { get; set; }
        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }
    }
    /// <summary>
    /// XmlRoot here decides the document element name only when this class is the type being
    /// deserialized.
    /// </summary>
    [XmlRoot(ElementName = "dashboardStatisticsResponse")]
    public class DashboardStatisticsResponse
    {
        [XmlElement(ElementName = "queueStatistic")]
        public List<QueueStatistic> QueueStatistic { get; set; }
        /// <summary>
        /// Stored as raw attribute text; nothing in these classes parses it.
        /// </summary>
        [XmlAttribute(AttributeName = "midnight")]
        public string Midnight { get; set; }
    }
}
