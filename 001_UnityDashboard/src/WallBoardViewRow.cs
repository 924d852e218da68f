namespace UnityDashboard
{
    /// <summary>
    /// A row of the tabular wallboard: the queue or agent it shows and the login id that links it
    /// back to the live CallCenter or BWUser (empty for the Total rows).
    /// </summary>
    public class WallBoardViewRow
    {
        public string Name { get; set; }

        public string LoginId { get; set; }

        public WallBoardViewRow()
        {
        }

        public WallBoardViewRow(string name, string loginId)
        {
            Name = name;
            LoginId = loginId;
        }
    }
}
