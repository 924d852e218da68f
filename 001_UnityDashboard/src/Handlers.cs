using System;

namespace UnityDashboard
{
    #region Delegates
    /// <summary>
    /// Delegate For CTI Channel Events
    /// </summary>
    public delegate void CTIChannelEventHandler(CTIChannelEvent e);

    /// <summary>
    /// Delegate For Instant Messaging Events
    /// </summary>
    public delegate void IMChannelEventHandler(IMChannelEvent e);

    /// <summary>
    /// Delegate For OCI Channel Events
    /// </summary>
    public delegate void OCIChannelEventHandler(OCIChannelEvent e);

    /// <summary>
    /// Delegate For TCP Message Events
    /// </summary>
    public delegate void TCPMessageEventHandler(TCPEvents e);

    #endregion Delegates
}
