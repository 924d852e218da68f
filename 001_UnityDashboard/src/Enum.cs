namespace UnityDashboard
{
    /// <summary>
    /// The event numbers are fixed explicitly, so they stay stable when members are reordered. The
    /// same number means different events on different channels: EventReceived is 2 here but 1 in
    /// IMChannelEventType.
    /// </summary>
    public enum CTIChannelEventType
    {
        ConnectionDroped = 0,
        ResponseReceived = 1,
        EventReceived = 2,
        AlertForChannelUpdation = 3,
        AuthenticationFailed = 4,
        ErrorResponseForUserPrivacy = 5
    }
    /// <summary>
    /// ConnectionDroped is 0 on every channel enum here, so an unset event type on any channel
    /// reads as a dropped connection.
    /// </summary>
    public enum IMChannelEventType
    {
        ConnectionDroped = 0,
        EventReceived = 1,
        OverRiddenReceived = 2,
        ContactList = 3,
        ErrorReceived = 4
    }

    public enum OCIChannelEventType
    {
        ConnectionDroped = 0,
        ResponseReceived = 1
    }
    /// <summary>
    /// This enum spells ConnectionDropped differently from the channel enums; the spelling must
    /// match exactly when mapping between them by name.
    /// </summary>
    public enum TCPEventsType
    {
        ConnectionDropped = 0,
        MessageReceived = 1
    }
    /// <summary>
    /// Enum for Legend Alignment.
    /// </summary>
    public enum Alignment
    {
        /// <summary>
        /// TopRight.
        /// </summary>
        TopRight,

        /// <summary>
        /// TopLeft.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Bottom.
        /// </summary>
        Bottom,

        /// <summary>
        /// Right.
        /// </summary>
        Right,

        /// <summary>
        /// Left.
        /// </summary>
        Left,

        /// <summary>
        /// BottomRight.
        /// </summary>
        BottomRight,

        /// <summary>
        /// BottomLeft.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// NoLegend.
        /// </summary>
        NoLegend
    }
    /// <summary>
    /// Vertical is 0 and is the default band type.
    /// </summary>
    public enum BandType
    {
        Vertical = 0,
        Horizontal,
        Fixed,
    }

    /// <summary>
    /// Each member's value equals the number in its name; for example, (int)SampleDuration.Thirty
    /// is 30, so the value can be used directly as a count. Casting any other int produces an
    /// undefined member.
    /// </summary>
    public enum SampleDuration
    {
        Fifteen = 15,
        Thirty = 30,
        Sixty = 60,
    }
}
