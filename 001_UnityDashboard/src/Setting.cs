/*
 * Defines two settings holders: InstallationSettings, with the OCI and CTI server addresses and
 * their TLS options, and Setting, with one user's saved login details, servers, update and restart
 * choices, service level, proxy, interval counts, TLS options and language. Setting's constructor
 * fills in the defaults that differ from the C# ones, creates the service-level object so it is
 * not null after construction, and sets the TLS strings to empty strings instead of null.
 * InstallationSettings has no defaults of its own.
 */
using System;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class InstallationSettings
    {
        public string OciServer { get; set; }

        public string CtiServer { get; set; }

        public string DefaultDomain { get; set; }

        // TLS Integration
        public bool OciIsSecure { get; set; }

        /// <summary>
        /// Ports and the security protocol are kept as strings, so nothing here checks that a port
        /// is numeric or in range.
        /// </summary>
        public string OciOverTlsServerPort { get; set; }

        public string OciOverTlsServerHostName { get; set; }

        public string OciOverTlsSecurityProtocol { get; set; }

        // TLS Integration
        public string CtiServerPort { get; set; }

        public bool CtiIsSecure { get; set; }

        public string CtiOverTlsServerPort { get; set; }

        public string CtiOverTlsServerHostName { get; set; }

        public string CtiOverTlsSecurityProtocol { get; set; }

        /// <summary>
        /// Leaves every string null and every flag false.
        /// </summary>
        public InstallationSettings()
        {
        }
    }

    public class Setting
    {
        // Username and password to be replaced for remember me functionality
        public string LoginID { get; set; }

        public string Password { get; set; }

        public string OciServer { get; set; }

        /// <summary>
        /// Ports are strings here too, so an empty or non-numeric value is accepted as it is.
        /// </summary>
        public string OciPort { get; set; }

        public string CtiServer { get; set; }

        public string CtiPort { get; set; }

        // added as per Product Requirement to select number of subscription
        public int SubscriptionCount { get; set; }

        public bool IsRememberLoginID { get; set; }

        public bool IsRememberPassword { get; set; }

        public bool IsCLoginFailAlert { get; set; }

        public string FontSize { get; set; }

        // Added for Checking update settings
        public bool IsAutoUpdate { get; set; }

        public int SelectedDuration { get; set; }

        public bool IsAlertAfterUpdate { get; set; }

        public bool IsAutoRestart { get; set; }

        public bool IsAutoRestartAtPurge { get; set; }

        // Service Level
        public SettingsServiceLevel ServiceLevel { get; set; }

        /// <summary>
        /// Stored as a string next to the ServiceLevel object, not inside it, and its format is not
        /// checked here.
        /// </summary>
        public string ServiceLevelInterval { get; set; }

        // Hard Reset Scheduling
        public bool IsPurgeDataonMidnight { get; set; }

        //system mac address used to check for subscription expiry
        public string SystemMacAddress { get; set; }

        //is default server installation is enough for login
        public bool IsDefaultInstallationUsed { get; set; }

        //Proxy
        public bool IsProxyUseWindowsAuthenticationDetails { get; set; }

        public bool IsProxyUseBrowserConnectionDetails { get; set; }

        public string ProxyServer { get; set; }

        public string ProxyPort { get; set; }

        public string ProxyLoginId { get; set; }

        public string ProxyPassword { get; set; }

        public string ProxyDomain { get; set; }

        public bool IsIgnoreCurrentHandleTime { get; set; }

        public bool IsIgnoreCurrentSpeedofAnswer { get; set; }

        public bool IsFullScreenState { get; set; }

        public bool IsCurrentTimeRequired { get; set; }

        // Contact Count
        public int ThirtyMinInterval { get; set; }
        /// <summary>
        /// Each interval count is an int that starts at zero, because the constructor does not set
        /// it.
        /// </summary>
        public int FifteenMinInterval { get; set; }
        public int OnehrInterval { get; set; }

        // TLS
        public string OciOverTlsServerHostName { get; set; }

        public string OciOverTlsServerPort { get; set; }

        public string OciOverTlsSecurityProtocol { get; set; }

        public string CtiOverTlsServerHostName { get; set; }

        public string CtiOverTlsServerPort { get; set; }

        public string CtiOverTlsSecurityProtocol { get; set; }

        /// <summary>
        /// Both TLS flags stay false unless they are set, while the matching host, port and
        /// protocol strings start empty.
        /// </summary>
        public bool OciIsSecure { get; set; }

        public bool CtiIsSecure { get; set; }

        // To enable the CTI protocol which will apply standard for ACD calls
        public bool IsUseCTIprotocol { get; set; }

        public string LanguageSelected { get; set; }
        public bool IsRezizeInFullscreenNeeded { get; set; }

        public bool IsPrivacyPolicyDialogboxNeeded { get; set; }

        // CTI
        public string CtiApplicationAndChannelSetId { get; set; }

       
        /// <summary>
        /// IsIgnoreCurrentHandleTime, IsIgnoreCurrentSpeedofAnswer and IsCurrentTimeRequired start
        /// true; the two false assignments only repeat the default.
        /// </summary>
        public Setting()
        {
            this.IsIgnoreCurrentHandleTime = true;
            this.IsIgnoreCurrentSpeedofAnswer = true;
            this.IsCurrentTimeRequired = true;
            this.IsRezizeInFullscreenNeeded = false;
            this.IsPrivacyPolicyDialogboxNeeded = false; //for Privacy policy
            // Takes the name of the current UI culture in lower case, so a culture named "en-US"
            // is stored as "en-us".
            this.LanguageSelected = System.Globalization.CultureInfo.CurrentUICulture.Name.ToLower();
            this.ServiceLevel = new SettingsServiceLevel();
            // Empty strings instead of null let callers read or compare these TLS values without a
            // null check.
            this.OciOverTlsServerHostName = "";
            this.OciOverTlsServerPort = "";
            this.OciOverTlsSecurityProtocol = "";
            this.CtiOverTlsServerHostName = "";
            this.CtiOverTlsServerPort = "";
            this.CtiOverTlsSecurityProtocol = "";
            this.CtiApplicationAndChannelSetId = string.Empty;
        }
    }
}
