/*
 * Holds a user-offline event's type and user id; its UpdateStats changes no statistics.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace UnityDashboard
{
    [XmlRootAttribute("unityContactCenter")]
    public class ContactCenterUserOffline : ContactCenterEvent
    {
        /// <summary>
        /// The type of the Event.
        /// </summary>
        [XmlAttribute(AttributeName = "event")]
        public string Event { get; set; }
        /// <summary>
        /// OmniChannelUserId of the user.
        /// </summary>
        [XmlAttribute(AttributeName = "userId")]
        public string UserId { get; set; }
        /// <summary>
        /// The try block is empty, so handling this event leaves every counter and dictionary
        /// untouched.
        /// </summary>
        public override void UpdateStats()
        {
          
            try
            {
                
                              
            }
            catch (Exception ex)
            {

                WallBoardApp.LogException("ContactCenterUserOffline", "UpdateStats()", ex);
            }
        }
    }
}
