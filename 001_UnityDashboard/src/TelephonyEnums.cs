namespace UnityDashboard
{
    /// <summary>
    /// Call types of the XSI call events whose remote party is inside the group or enterprise.
    /// </summary>
    public enum CallType
    {
        Group,
        Enterprise
    }

    /// <summary>
    /// Agent ACD states as XSI names them.
    /// </summary>
    public enum AgentStates
    {
        Unavailable
    }

    /// <summary>
    /// Call centre types as the OCI directory names them.
    /// </summary>
    public enum CallCenterType
    {
        Premium
    }

    /// <summary>
    /// The status texts of a premium call centre.
    /// </summary>
    public static class CallCenterStatus
    {
        public const string NightService = "Night Service";
        public const string ForcedForwarding = "Forced Forwarding";
        public const string Open = "Open";
    }
}
