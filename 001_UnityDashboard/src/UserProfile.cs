namespace UnityDashboard
{
    /// <summary>
    /// The logged-in user as the telephony server describes it at the OCI login
    /// (LoginResponse14sp4 and UserGetResponse22). Filled by UnityApplicationSuite.LoginAndLoadDirectory.
    /// </summary>
    public class UserProfile
    {
        public UserProfile()
        {
            // OCI documents are written and read in this encoding until the login response names
            // the server's own.
            Encoding = "UTF-8";
        }

        /// <summary>
        /// The login id exactly as entered in the settings.
        /// </summary>
        public string LoginId { get; set; }

        public string Name { get; set; }

        public string GroupId { get; set; }

        public string ServiceProviderId { get; set; }

        public string Extension { get; set; }

        public bool IsEnterprise { get; set; }

        /// <summary>
        /// Text encoding of the OCI session; TCPConnection decodes OCI replies with it.
        /// </summary>
        public string Encoding { get; set; }
    }
}
