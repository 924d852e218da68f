/*
 * Turns a raw event payload into a typed contact-center event, choosing the deserialization target
 * from the event type string. OnEventReceived holds a QueuedLock for the whole switch and stores
 * the deserialized object in a shared field. It copies that object out in the finally block before
 * releasing the lock. Unknown type names and payloads that fail to deserialize both return null,
 * so callers must check the result before calling UpdateStats on it.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace UnityDashboard
{
    public class ContactCenterEventfactory
    {
        /// <summary>
        /// Initializes the ContactCenter Eventfactory.
        /// </summary>
        public ContactCenterEventfactory()
        {
            
        }

        /// <summary>
        /// Makes calls to OnEventReceived run one at a time, because they all write the same
        /// contactCenterEvent field.
        /// </summary>
        readonly QueuedLock queueLock = new QueuedLock();

        /// <summary>
        /// Shared across calls. The value returned is copied while the lock is held, so a
        /// concurrent call cannot replace it before it is returned.
        /// </summary>
        ContactCenterEvent contactCenterEvent;

        /// <summary>
        /// Returns the type of the event specified during the event occurred.
        /// </summary>
        /// <param name="eventXML">The eventXML</param>
        /// <param name="eventType">The eventType</param>
        /// <returns>The deserialized event, or null for an unknown event type.</returns>
        public ContactCenterEvent OnEventReceived(string eventXML, string eventType)
        {
            ContactCenterEvent result;
            try
            {

                // Entered inside the try, so the finally block always pairs it with Exit, even
                // when deserialization throws.
                queueLock.Enter();

                // Matching is an exact, case-sensitive string comparison. The caller's eventType
                // alone picks the target type; nothing in eventXML is consulted to choose it.
                switch (eventType)
                {

                    case "ContactCenterQueueConversationAdded":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterQueueConversationAdded>(eventXML);
                        break;
                    case "ContactCenterQueueConversationMissed":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterQueueConversationMissed>(eventXML);
                        break;
                    case "ContactCenterQueueConversationReserved":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterQueueConversationReserved>(eventXML);
                        break;
                    case "ContactCenterQueueConversationUnstaffed":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterQueueConversationUnstaffed>(eventXML);
                        break;
                    case "ContactCenterQueueConversationClosed":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterQueueConversationClosed>(eventXML);
                        break;
                    case "ContactCenterCallbackUpdate":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterCallbackUpdate>(eventXML);
                        break;
                    case "ContactCenterConversationClosedExplicitly":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterConversationClosedExplicitly>(eventXML);
                        break;
                    case "ContactCenterStaffUpdate":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterStaffUpdate>(eventXML);
                        break;
                    case "ContactCenterConversationAssignedBySupervisor":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterConversationAssignedBySupervisor>(eventXML);
                        break;
                    // The reopen event is keyed by the short name Reopen, not by the
                    // ContactCenter-prefixed form that the other cases use.
                    case "Reopen":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterConversationReopen>(eventXML);
                        break;
                    case "ContactCenterMediaStreamTransferMessage":
                        contactCenterEvent = XmlHelper.DeserializeToObject<ContactCenterMediaStreamTransferMessage>(eventXML);
                        break;
                    // Catches a null eventType and every name without a case above. The lock is
                    // still released and null is returned.
                    default:
                        contactCenterEvent = null;
                        break;

                }            

            }
            catch (Exception ex)
            {

                // On a failed deserialization the field is reset, so the return gives null.
                contactCenterEvent = null;
                WallBoardApp.LogException("ContactCenterEventfactory", "OnEventReceived", ex);
            }
            finally
            {
                result = contactCenterEvent;
                queueLock.Exit();
            }
            
            return result;
        }
    }
}
