/*
 * Applies an agent's joining or leaving of a queue, delivered as a customMessage with element
 * values, to the agent's stored join state and the queue's staffed ratio. UpdateStats resolves the
 * queue by QueueIdentifier and the user by LoginId. It changes the stored flag only when it
 * differs from IsJoined, and it recalculates the ratio only on such a change. It then logs the
 * event for the queue and for the agent, passing null for the user or the stats entry when those
 * lookups fail.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;



namespace UnityDashboard
{
    [XmlRootAttribute("customMessage")]
    public class ContactCenterStaffUpdate : ContactCenterEvent
    {
        /// <summary>
        /// OmnichannelId of the user.
        /// </summary>
        [XmlElement(ElementName = "loginId")]
        public string LoginId { get; set; }
        /// <summary>
        /// Queue Id of the conversation.
        /// </summary>
        [XmlElement(ElementName = "queueIdentifier")]
        public string QueueIdentifier { get; set; }
        /// <summary>
        /// Whether the user is staffed on the queue or not.
        /// </summary>
        [XmlElement(ElementName = "isJoined")]
        public string IsJoined { get; set; }
        /// <summary>
        /// The type of the Event. 
        /// </summary>
        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }
        /// <summary>
        /// Updates the stats of the users staffed or unstaffed.
        /// </summary>
        public override void UpdateStats()
        {
            try
            {
                CallCenter c = null;
                BWUser u = null;
                OmniChannelUser ocu = null;

                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(QueueIdentifier))
                {
                    c = WallBoardApp.Instance.BWCallCenterDictionary[QueueIdentifier];
                    WallBoardApp.LogContactCenter(" QueueId: " + QueueIdentifier + "  Queue Name: " + c.Name + "  LoginId: " + LoginId + "  IsJoined: " + IsJoined);

                }

                if (c != null)
                {
                    // A queue whose CallcenterType is the enum's default value skips the agent
                    // update, but it is still logged below.
                    if (c.CallcenterType != default(QueueType))
                    {
                        if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(LoginId))
                        {
                            u = WallBoardApp.Instance.BWUserdictionary[LoginId];

                            if (u != null)
                            {
                                // The flag is only updated here, never added. An agent with no
                                // entry for this queue leaves the join state and the ratio
                                // unchanged.
                                if (u.AgentJoinedStatedictionary.ContainsKey(QueueIdentifier))
                                {
                                    // bool.Parse accepts only true or false, ignoring case and
                                    // surrounding white space. Any other value, or a missing
                                    // element, throws, and the catch then skips both log calls
                                    // below.
                                    var newStatus = bool.Parse(IsJoined);

                                    // Example: a stored false with IsJoined true sets the flag to
                                    // true and recalculates the ratio for the queue. A second
                                    // identical update finds no change and does neither.
                                    if (newStatus != u.AgentJoinedStatedictionary[QueueIdentifier])
                                    {
                                        u.AgentJoinedStatedictionary[QueueIdentifier] = newStatus;

                                        WallBoardApp.LogAgents("ContactCenterStaffUpdate Received QueueId : " + QueueIdentifier + "-->AgentId: " + LoginId + "-->joinstate: " + IsJoined);

                                        WallBoardApp.Instance.CalculateStaffedRatio(QueueIdentifier);
                                    }
                                }

                                if (u.CallcenterStatsDictionary.ContainsKey(QueueIdentifier))
                                {
                                    ocu = u.CallcenterStatsDictionary[QueueIdentifier];
                                }
                            }

                            
                        }                       
                    }

                    // Reached for every known queue, even when the user was not found; u and ocu
                    // are then passed as null.
                    LogCCSEvents(c, string.Empty, Type, string.Empty);
                    LogCCSAgentEvents(c, u, ocu, string.Empty,Type,string.Empty);
                }



            }
            catch (Exception ex)
            {

                WallBoardApp.LogException("ContactCenterStaffUpdate", "UpdateStats()", ex);
            }

        }

    }
}
