/*
 * Event data for handlers, carrying a channel event type, a message and an identifier in readonly
 * fields set only by the constructor.
 */
using System;
using System.Data.SqlClient;

namespace UnityDashboard
{
    public class CTIChannelEvent : EventArgs
    {
        public readonly CTIChannelEventType type;
        public readonly string message;
        public readonly string uniqueId;

        /// <summary>
        /// Stores the arguments unchecked, so a null message or identifier reaches handlers as
        /// null.
        /// </summary>
        public CTIChannelEvent(CTIChannelEventType type, string message, string uniqueId)
        {
            this.type = type;
            this.message = message;
            this.uniqueId = uniqueId;
        }
    }
}
