/*
 * Holds one call's identifier, personality, state and start and answer times as plain strings,
 * plus a flag for ACD call info, beside a set of fixed call state names.
 */
namespace UnityDashboard
{
    public class Call
    {
        public string CallId { get; set; }
        public string Personality { get; set; }
        public string State { get; set; }
        public string StartTime { get; set; }
        public string AnswerTime { get; set; }
        public bool AcdCallInfo { get; set; }

        public Call() { }
    }

    /// <summary>
    /// Call state names as read-only strings; any comparison with Call.State must match these exact
    /// texts, including the space in "Remote Held".
    /// </summary>
    public static class CallState
    {
        public static string Active { get { return "Active"; } }
        public static string Held { get { return "Held"; } }
        public static string RemoteHeld { get { return "Remote Held"; } }
        public static string Alerting { get { return "Alerting"; } }
        public static string Detached { get { return "Detached"; } }
        public static string Released { get { return "Released"; } }
        public static string Idle { get { return "Idle"; } }
    }
}
