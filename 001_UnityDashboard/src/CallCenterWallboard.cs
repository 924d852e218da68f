namespace UnityDashboard
{
    /// <summary>
    /// Dashboard tree node page.
    /// </summary>
    public class CallCenterWallboard : TreeNodePage
    {
        public CallCenterWallboard()
            : base("Home.Wallboard", null)
        {
        }
    }
}
