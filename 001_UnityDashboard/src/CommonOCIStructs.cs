using System;
using System.Linq;

namespace UnityDashboard
{
    /// <summary>
    /// This class is used to abstract the 
    /// OCI (Open Communications Interface)
    /// to the Dashboard for status and error
    /// messages from IOC Service
    /// </summary>
    public class OCIChannelEvent : EventArgs
    {
        /// <summary>
        /// Both fields are readonly and set only in the constructor, so a handler cannot swap the
        /// type or response for later handlers.
        /// </summary>
        public readonly OCIChannelEventType Type;
        public readonly OCIResponse Response;
        public OCIChannelEvent(OCIChannelEventType type, OCIResponse response)
        {
            Type = type;
            Response = response;
        }
    }

    public class OCIResponse {
        /// <summary>
        /// Identifies this session with the NAS
        /// </summary>
        public readonly string SessionId;
        /// <summary>
        /// For simulator
        /// </summary>
        public readonly string Echo;
        public OCIResponse(string sessionId, string echo)
        {
            SessionId = sessionId;
            Echo = echo;
        }
    }

    /// <summary>
    /// Error and message responses both derive from OCIResponse, so a handler holding an
    /// OCIResponse tells them apart by runtime type.
    /// </summary>
    public class OCIErrorResponse : OCIResponse {
        public readonly string Summary;
        public readonly string SummaryEnglish;
        public OCIErrorResponse( string sessionId, string echo, string summary, string summaryEnglish ) : base(sessionId, echo)
        {
            Summary = summary;
            SummaryEnglish = summaryEnglish;
        }
    }

    public class OCIMessageResponse : OCIResponse {
        public readonly string Type;
        /// <summary>
        /// Held as object, so consumers must cast it according to Type.
        /// </summary>
        public readonly object Data;
        public OCIMessageResponse( string sessionId, string echo, string type, object data ) : base(sessionId, echo)
        {
            Type = type;
            Data = data;    
        }
    }
}
