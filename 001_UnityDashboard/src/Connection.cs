namespace UnityDashboard
{
    /// <summary>
    /// Connection tree node page.
    /// </summary>
    public class Connection : TreeNodePage
    {
        public Connection()
            : base("Settings.Connection", "Settings.Connection.Heading")
        {
        }
    }
}
