namespace UnityDashboard
{
    /// <summary>
    /// Unity Settings tree node page.
    /// </summary>
    public class UnitySettings : TreeNodePage
    {
        public UnitySettings()
            : base("Settings.UnitySettings", "Settings.UnitySettings.Heading")
        {
        }
    }
}
