/*
 * Builds the built-in English phrase table for the dashboard and hands it to the caller as a
 * Dictionary that maps dotted phrase keys to display text. Keys are grouped by a leading area
 * segment such as Misc, Settings, View, DisplayTemplate, Prompt or List.Statistics.Column. A
 * lookup must match a key exactly, because the dictionary uses the default string comparer, which
 * is ordinal and case-sensitive. No state is kept between calls: each call allocates and fills a
 * new dictionary that the caller then owns. If any insert throws, the exception is logged and the
 * caller gets null instead of a partial table.
 */
using System;
using System.Collections.Generic;

namespace UnityDashboard
{
    /// <summary>
    /// Holds no fields, so every instance produces the same table, and instances can be created
    /// freely with the implicit parameterless constructor. The phrases are string literals compiled
    /// into the assembly. Changing or adding a default phrase therefore means editing this method
    /// and rebuilding; there is no file or resource to edit instead.
    /// </summary>
    public class ReadDefaultLangCollection
    {
        #region Developer
        /// <summary>
        /// This method contains Developer phrases
        /// </summary>
        public Dictionary<string, string> readDeveloperPhrase()
        {
            // The try block wraps the whole build rather than each Add. One failing insert
            // discards every phrase already added and jumps to the catch, which returns null. With
            // Dictionary.Add, the failure that can realistically occur is an ArgumentException for
            // a key that is already present. A new entry must use a key that appears nowhere else
            // in this method, or the entire table is lost at runtime rather than at compile time.
            try
            {
                // A new dictionary is created on every call with the default capacity and
                // comparer. It grows by rehashing as the hundreds of entries below are added.
                // Because the default string comparer is ordinal, keys that differ only in letter
                // case are distinct, and a lookup with the wrong case simply misses. Enumeration
                // order of a Dictionary is not guaranteed, so nothing should rely on entries
                // coming back in the order they are added here.
                Dictionary<string, string> url_Collection = new Dictionary<string, string>();
                // Each key is a dotted path: the first segment names a screen, control family or
                // feature, and later segments narrow it, as in CallButtonShowing followed by the
                // button's purpose. The value is the English text for that key. Both are plain
                // strings with no markup or escaping beyond normal C# literals.
                url_Collection.Add("CallButtonShowing.OK", "OK");
                url_Collection.Add("CallButtonShowing.Cancel", "Cancel");
                // Singular and plural labels live under separate keys: Home.UserGroup here and
                // Home.UserGroups further down. Each form must be requested by its own exact key,
                // because nothing derives one from the other.
                url_Collection.Add("Home.UserGroup", "User Group");
                url_Collection.Add("Home.DisplayTemplate", "Display Template");
                url_Collection.Add("Misc.View", "View");
                url_Collection.Add("TabShowing.Settings", "Settings");
                url_Collection.Add("Menu.Help.AboutUnity", "About");
                url_Collection.Add("Misc.Name", "Name");
                url_Collection.Add("Misc.Users", "Users");
                url_Collection.Add("UserGroup.AvailableUsers", "Available Users");
                url_Collection.Add("UserGroup.IncludedUsers", "Included Users");
                url_Collection.Add("Home.UserGroups", "User groups");
                // Some keys extend another key's path, as Home.DisplayTemplate.TabularHeading
                // extends Home.DisplayTemplate. The dictionary treats them as unrelated flat
                // strings. No lookup falls back from a longer key to a shorter one, and removing
                // the shorter entry does not affect the longer ones.
                url_Collection.Add("Home.DisplayTemplate.TabularHeading", "Tabular templates");
                url_Collection.Add("Home.DisplayTemplate.ChartingHeading", "Graphical templates");
                url_Collection.Add("Home.View.Heading", "View Properties");
                url_Collection.Add("View.IncludeName", "Include Name in display");
                url_Collection.Add("View.DisplayDuration", "Display Duration");
                // The value is lowercase and reads as a unit word placed beside a number rather
                // than as a standalone label. The number itself is not part of this table.
                url_Collection.Add("Misc.Seconds", "seconds");
                url_Collection.Add("View.DataSource", "Data Source");
                url_Collection.Add("View.DisplayrowTotal", "Display a row for totals");
                url_Collection.Add("View.ApplyThresholdsTotal", "Apply thresholds for totals");
                url_Collection.Add("Misc.Type", "Type");
                url_Collection.Add("View.Tabular", "Tabular");
                url_Collection.Add("View.Graphical", "Graphical");
                // Settings keys below mix section titles, field labels and long descriptions in
                // one flat table. The key path is the only thing that tells them apart, since the
                // dictionary stores every value as an ordinary string regardless of its length or
                // purpose.
                url_Collection.Add("Settings.UnitySettings", "Unity Settings");
                url_Collection.Add("Settings.Update", "Update");
                url_Collection.Add("Settings.Language", "Language");
                url_Collection.Add("Settings.Connection", "Connection");
                url_Collection.Add("Settings.Connection.Authentication.CallCenters", "Call Centers");
                
                // The description, the hours unit word and the check box captions for automatic
                // updating sit under a common Settings.Update prefix. The unit word "hours" is a
                // separate entry, so it can be swapped per language independently of the label it
                // follows.
                url_Collection.Add("Settings.Update.Description", "Configure Unity to automatically update periodically.");
                url_Collection.Add("Settings.Update.AutoUpdate.Hours", "hours");
                url_Collection.Add("Settings.Update.AutoUpdate", "Auto update Unity");
                url_Collection.Add("Settings.Update.AlertMe", "Alert me after update");
                url_Collection.Add("Settings.Update.AutoRestart", "Automatically restart after update");
                url_Collection.Add("Settings.Update.PerformManualUpdateNow", "Perform manual update now");
                // Confirmation and success prompts are stored as complete questions, including
                // their question marks. Whatever shows them supplies the buttons; the table only
                // holds the sentence.
                url_Collection.Add("Settings.Update.PerformManualUpdateNow.Confirm", "Are you sure you want to attempt an update now? Unity cannot be closed while the update is in progress");
                url_Collection.Add("Settings.Update.Success", "Unity has updated itself. Would you like to restart the application now to use the latest version?");
                url_Collection.Add("Settings.Update.PerformManualUpdateNow.NoUpdatesAvailable", "There are currently no updates available.");
                // The value is one literal containing two sentences. There is no line break inside
                // it, so any wrapping depends on the control that displays it.
                url_Collection.Add("Settings.Connection.Network.Description", "Specify connection properties for different services. Please note some network settings cannot be modified through Unity client");

                url_Collection.Add("Settings.Connection.Authentication.Password", "Password");
                url_Collection.Add("Settings.Connection.Authentication.RememberLoginID", "Remember my login ID");
                url_Collection.Add("Settings.Connection.Authentication.RememberPassword", "Remember my password");
                url_Collection.Add("Settings.Connection.Network.ServerAddress", "Server address");
                url_Collection.Add("Settings.Connection.Network.ServerPort", "Server Port");

                // The validation message states the range 1 to 10 as literal digits. This method
                // only stores the wording and checks nothing. If the accepted range changes, this
                // text has to be edited by hand to match.
                url_Collection.Add("Settings.Networks.SubscriptionLimit", "Subscription limit");
                url_Collection.Add("Settings.Networks.ValidationMessage", "Please enter a number between 1 and 10");

                url_Collection.Add("DisplayTemplate.AgentStatistics", "Agent/User Statistics");
                url_Collection.Add("DisplayTemplate.AvailableStatistics", "Available Statistics");
                url_Collection.Add("DisplayTemplate.IncludedStatistics", "Included Statistics");
                url_Collection.Add("DisplayTemplate.StatisticProperties", "Statistic Properties");
                // The message gives the bounds 0 and 100 as fixed text. A threshold percentage of
                // 101 or -1 is outside the stated range, but the comparison itself is not
                // performed here; the string only describes the rule.
                url_Collection.Add("DisplayTemplate.ThresholdPercentValidation", "The percentage value must be between 0 and 100");
                url_Collection.Add("DisplayTemplate.HeaderText", "Header Text");
                url_Collection.Add("DisplayTemplate.Thresholds", "Thresholds");
                url_Collection.Add("Settings.Wallboard.Display.Show", "Show");
                // These two values are lowercase sentence fragments ("agents based on", "queues
                // based on"). They read as the middle of a longer phrase built from several
                // entries, so translations need to keep them composable rather than complete.
                url_Collection.Add("DisplayTemplate.AgentsBasedOn", "agents based on");
                url_Collection.Add("DisplayTemplate.QueueBasedOn", "queues based on");
                url_Collection.Add("DisplayTemplate.AcdQueueStatistics", "ACD Queue Statistics");
                url_Collection.Add("DisplayTemplate.ShowDefaultBackgroundColour", "Show default background colour");
                

                url_Collection.Add("About.Version", "Version");
                url_Collection.Add("About.LicenseType", "License type");
                url_Collection.Add("About.WorkingFolder", "Installation folder");
                url_Collection.Add("About.LicensedMacAddress", "Licensed MAC address");
                url_Collection.Add("About.ImportantNotice", "Important information");
                // The notice body is a single long literal. Its length is unrestricted by the
                // dictionary, so any limit comes only from the control that renders it.
                url_Collection.Add("About.ImportantNotice.Body", "This software and its associated documentation are the copyright of Contoso Software Co. The use of this software is governed by the Licence Agreement accompanying this software.");
                url_Collection.Add("Settings.Networks.BroadworksServerConnectionDetails", "Broadworks CTI Server Connection Details");
                url_Collection.Add("Settings.Networks.BroadworksOcipConnectionDetails", "Broadworks OCI-P Server Connection Details");
                // The value is built from two literals joined with +, which the compiler folds
                // into one constant string before Add runs. The join inserts nothing between the
                // pieces, so any spacing has to be inside the literals themselves.
                url_Collection.Add("Prompt.AuthenticationDetailsIncomplete", "Authentication details have not been provided or are incomplete."
                            + "Please enter this information.");
                url_Collection.Add("Settings.Connection.Authentication.NoDetailsEntered", "Authentication details must be entered.");
                url_Collection.Add("Settings.Connection.Authentication.MustIncludeDomain", "The login id must include the domain.");
                url_Collection.Add("Settings.Connection.Network.VoipServer.NotEntered", "The VoIP server connection details must be entered.");
                // Prompt keys hold questions and status lines shown during startup, shutdown and
                // reconnection. Several are phrased as yes/no questions, so their wording
                // determines what a yes or no answer means to the user.
                url_Collection.Add("Prompt.RestartRequired", "Unity needs to be restarted, would you like to do this now?");
                url_Collection.Add("Prompt.Shutdown", "Are you sure you want to close Unity?");
                url_Collection.Add("Settings.Connection.Authentication.Queue.LoginFailed", "The call center login failed. Please check the authentication details are correct and ensure the account is not disabled.");
                url_Collection.Add("Settings.Connection.Authentication.Queue.LoginSuccessful", "The call center logged in successfully.");
                url_Collection.Add("Settings.Connection.Authentication.Queue.InProgress", "Authentication is currently in progress.");
                url_Collection.Add("Settings.Connection.Network", "Network");
                url_Collection.Add("Settings.Connection.Authentication", "Authentication");
                // This key starts with lowercase "prompt" while the neighbouring keys use
                // "Prompt". With the ordinal comparer, only the exact lowercase spelling retrieves
                // this entry.
                url_Collection.Add("prompt.Licence.InvalidLicence", "License response was unsuccessful, Shutting unity down.");

                // These six threshold messages together state the rules a threshold range must
                // satisfy. The start must be below the end, both values must be present, and a new
                // value must not fall inside or duplicate an existing threshold. For example, a
                // range of 10 to 20 followed by 15 to 30 would match the "falls within" wording.
                // The checks themselves are not performed here.
                url_Collection.Add("DisplayTemplate.ThresholdStartValue", "This start value must be less than the end value");
                url_Collection.Add("DisplayTemplate.ThresholdAlreadyEntered", "This value falls within an already set threshold");
                url_Collection.Add("DisplayTemplate.ThresholdAlreadyExist", "This value already exists");
                url_Collection.Add("DisplayTemplate.ThresholdEndValueValidation", "The end value must be greater than the start value");
                url_Collection.Add("DisplayTemplate.ThresholdEnterStartValue", "Please enter a start value");
                url_Collection.Add("DisplayTemplate.ThresholdEnterEndValue", "Please enter an end value");

                // The delete warning states that removing a template also removes every view using
                // it. The text is the only place in this method where that cascade is described.
                url_Collection.Add("DisplayTemplate.Validation", "This display template is currently being used to monitor user groups. This means all call center statistics will be unavailable");
                url_Collection.Add("DisplayTemplate.DeleteValidation", "Deleting this display template will delete all views currently using it. Do you wish to continue?");
                url_Collection.Add("Prompt.Login.Failed", "The authentication details provided are not valid or have expired. Please check the details and try again");
                url_Collection.Add("Prompt.BrandingResponseUnsuccessful", "Branding response was unsuccessful");
                url_Collection.Add("Prompt.DownloadingBrandDetails", "Downloading brand details");
                url_Collection.Add("Prompt.ConnectingToCti", "Connecting to CTI server");
                url_Collection.Add("Prompt.LoadSettings", "Loading settings");
                url_Collection.Add("Prompt.CheckingCurrentUnityLicense", "Checking current Unity license");

                // Login failure wording is split between a user-level failure key
                // (Prompt.Login.Failed) and this call-center-specific key. A caller has to pick
                // the right one; the table does not link them.
                url_Collection.Add("Prompt.Login.CallCenterFailed", "Either the password entered for the call center is not valid or has expired.");
                url_Collection.Add("Settings.Connection.Network.VoipServerPort.Invalid", "The VoIP server port must be numeric.");
                url_Collection.Add("Settings.Connection.Authentication.AlertWhenCallCenterLoginFails", "Alert me when a call center login fails");
                url_Collection.Add("Settings.Connection.Authentication.Queue.ApplyPasswordToAllQueues", "Apply to all queues without a password");
                url_Collection.Add("Settings.Connection.Authentication.Queue.ConfirmPasswordDelete", "Are you sure you want to delete this password? If you click yes Unity will no longer attempt to login as this call center.");

                // The message states a minimum of one monitored user, which means an empty list is
                // the case it describes. The wording is stored as given.
                url_Collection.Add("ManageUsers.Prompt.MonitoredListMinimum", "At least one user must be included in the monitered user list");

                // This prompt spells out what both answers do: yes means re-check the connection
                // details and reconnect, and no means the application closes. The text must stay
                // consistent with whatever action each answer triggers.
                url_Collection.Add("Prompt.CouldNotConnectToHost", "Unity could not connect to the Broadworks server. Would you like to check the connection details and attempt to re-connect? If you click no Unity will close");
                url_Collection.Add("UserGroup.Users.SaveValidationMessage", "Please specify a name");
                url_Collection.Add("DisplayTemplate.AlreadyExsist", "This display template already exists");
                url_Collection.Add("View.NameAlreadyExist", "This name already exists");
                url_Collection.Add("View.SelectOneDatasource", "Please select at least one data source");
                url_Collection.Add("View.OneDisplayTemplate", "There must be at least one display template to create view");
                url_Collection.Add("View.SavedSuccessfully", "Saved successfully");
                url_Collection.Add("Settings.UnitySettings.Heading", "This section allows the user to customize the functionality of Unity");

                // View options for the totals row and for call center versus non call center calls
                // are adjacent but independent keys. The table does not encode which options apply
                // together.
                url_Collection.Add("View.TotalRow", "Total Row");
                url_Collection.Add("View.ApplyBoldToTotal", "Apply bold to total");
                url_Collection.Add("View.IncludeCallCenterCalls", "Include Call Center calls");
                url_Collection.Add("View.IncludeNonCallCenterCalls", "Include non Call Center calls");
                url_Collection.Add("DisplayTemplate.Prompt.AtleastOneItemInIncludedList", "At least one item must be added to the included columns list.");                            
                url_Collection.Add("View.CheckOneOptionForUsergroup", "Please check at least one option for user group.");
                url_Collection.Add("DisplayTemplate.ReplaceThresholds", "All existing thresholds will be replaced.");
                url_Collection.Add("ManageUsers.ShowHierarchy", "Show hierarchy");
                // Font size, current time and interval labels are spread across
                // Settings.Wallboard, Settings.Display and Settings.CallCenterWallboard prefixes.
                // The area a label appears in cannot be inferred from a single shared prefix.
                url_Collection.Add("Settings.Wallboard.Display.FontSize", "Font size");
                url_Collection.Add("Settings.Display.CurrentTime", "Show current time");
                url_Collection.Add("Misc.Minutes", "minutes");
                url_Collection.Add("Settings.Services.CallCenter.Statistics", "Statistics");
                url_Collection.Add("Misc.Hour", "Hour");
                url_Collection.Add("ReportViewer.ServiceLevel", "Service Level");
                url_Collection.Add("Settings.CallCenterWallboard.Interval", "Specify the service level in seconds");
                url_Collection.Add("Settings.CallCenterWallboard.Heading", "Service level statistics refresh interval");
                // Both time messages describe an HH:MM:SS format. The range message's bounds
                // correspond to 00:10:00 and 05:00:00 in that format, so 00:09:59 or 05:00:01
                // would be the kind of entry it describes. Parsing and comparison are not done
                // here.
                url_Collection.Add("Settings.CallCenterWallboard.Servicelevel.Time", "Please enter a valid time in HH:MM:SS format");
                url_Collection.Add("Settings.CallCenterWallboard.Servicelevel.Time.Range", "Please enter a time between 10 minutes and 5 hours in HH:MM:SS format");
                url_Collection.Add("DisplayTemplate.ThresholdValidation", "Please enter a valid threshold number");
                url_Collection.Add("DisplayTemplate.ThresholdTimeValidation", "Please enter a valid threshold time in HH:MM:SS format");

                // The statistics settings keys pair a refresh frequency label with options about
                // midnight purging and ignoring zero values. Each option is a separate caption
                // with no default state stored alongside it.
                url_Collection.Add("Settings.Statistics.SpecifyFrequency", "Specify the statistics refresh frequency");
                url_Collection.Add("Settings.Statistics.PurgeData", "Purge data at midnight");
                url_Collection.Add("Settings.Statistics.IgnoreHandleTime", "Ignore zero values for current handle time");
                url_Collection.Add("Settings.Statistics.IgnoreSpeedAnswer", "Ignore zero values for current speed of answer");
                url_Collection.Add("Settings.Statistics", "Statistics");
                // The reconnection interval of 15 seconds is written into the text as a literal.
                // If the interval changes, this sentence does not update on its own.
                url_Collection.Add("Prompt.ConnectionDropped", "Connection dropped. Attempting reconnection every 15 seconds");
                url_Collection.Add("Prompt.CallcentersNotAssigned", "The user is not assigned as a Supervisor in any of the call centers");
                // The limit of 50 call centers appears only as literal text. Nothing in this
                // method counts call centers or enforces the number.
                url_Collection.Add("Prompt.CallcenterLimitExceeded", "Unity Dashboard supports a maximum of 50 call centers");

                url_Collection.Add("Unity.StartUp.UserNotfound", "The user could not be found in the business directory. Please check that privacy is not enabled");
                url_Collection.Add("Settings.Connection.Proxy", "Proxy");
                // This description states that login id and password are case sensitive and that
                // only HTTP proxies are supported. The table records that wording without applying
                // either rule.
                url_Collection.Add("Settings.Connection.Proxy.Description", "Specify proxy settings if a proxy server is used on your network. Please note the login id and password are both case sensitive. Only HTTP proxy servers are supported.");
                url_Collection.Add("Settings.Connection.Proxy.ConnectionDetails", "Proxy Connection Details");
                url_Collection.Add("Settings.Connection.Proxy.UseBrowserSettings", "Use browser settings");
                url_Collection.Add("Settings.Connection.Proxy.AuthenticationDetails", "Proxy Authentication Details");
                url_Collection.Add("Settings.Connection.Proxy.UseWindowsAuthentication", "Use Windows authentication");
                url_Collection.Add("Settings.Connection.Proxy.Domain", "Domain");
                url_Collection.Add("Prompt.Restart", "Are you sure you want to restart Unity?");
                url_Collection.Add("Prompt.DownloadingLibraries", "Downloading Libraries");

                // Charting labels follow under Graph and VisualDisplayTemplate prefixes. Chart
                // type names such as Bar, Line Chart and Pie Chart are display captions, not
                // identifiers, so code that needs a chart type should key on the dictionary key
                // rather than the value.
                url_Collection.Add("DisplayTemplate.Layout", "Layout"); 
                url_Collection.Add("VisualDisplayTemplate.ThresholdForm.DefaultDatasource", "Use default data source");
                url_Collection.Add("Graph.Badge", "Badge");
                url_Collection.Add("Misc.Statistic", "Statistic");
                url_Collection.Add("VisualDisplayTemplate.ThresholdForm.LegendPosition", "Legend Position");
                url_Collection.Add("VisualDisplayTemplate.ThresholdForm.Interval", "Interval");
                url_Collection.Add("Graph.Bar", "Bar");
                url_Collection.Add("Graph.BarStatistic", "Bar Statistic");
                url_Collection.Add("Graph.LineStatistic", "Line Statistic");
                url_Collection.Add("Graph.Donut", "Donut");
                url_Collection.Add("VisualDisplayTemplate.ThresholdForm.StatisticGroup", "Statistic Group");
                url_Collection.Add("Graph.FullGauge", "Full Gauge");
                url_Collection.Add("Graph.HalfGauge", "Half Gauge");
                url_Collection.Add("VisualDisplayTemplate.ThresholdForm.StatisticColor", "Statistic Colour");
                url_Collection.Add("Graph.Line", "Line Chart");
                url_Collection.Add("Graph.Pie", "Pie Chart");
                url_Collection.Add("Graph.BarLine", "Bar Line");
                url_Collection.Add("Misc.Configuration", "Configuration");
                url_Collection.Add("VisualDisplayTemplate.ThresholdForm.ShowNumbers", "Show numbers");
                url_Collection.Add("VisualDisplayTemplate.Band.LimitValidation", "Maximum components limit reached");
                url_Collection.Add("VisualDisplayTemplate.TileComponent.QueueStatistic", "Queue statistic");

                // The range 2 to 24 is embedded in the message text. Like the other validation
                // strings, it describes a check but performs none.
                url_Collection.Add("Settings.Charting.ValidationMessage", "Please enter a number between 2 and 24");
                url_Collection.Add("ChartingTemplate.DefaultDatasource.SaveValidationMessage", "Please select at least one default data source");
                // The value carries %x and %y as literal tokens, and this method substitutes
                // neither. If whatever displays the text replaces %x with 60 and %y with 50, the
                // sentence reads "monitoring 60 agents" and "up to 50 agents". Any token left
                // unreplaced appears exactly as written.
                url_Collection.Add("Prompt.SubscribeAgentCountExceed", "You are currently monitoring %x agents but this Dashboard license allows up to %y agents. Please contact your system provider to obtain the correct license");
                // The value starts in lowercase with "could not be monitored". It reads as the
                // tail of a sentence whose subject, such as a user's name, has to be placed in
                // front of it.
                url_Collection.Add("Prompt.MonitoredUser.Privacy", "could not be monitored because the Privacy service is enabled for this user");
                // TLS settings labels cover port, certificate hostname, protocol and a secure
                // connection toggle. They are captions only; no protocol or port value is stored
                // in the table.
                url_Collection.Add("Settings.Connection.Network.TlsServerPort", "TLS server port");
                url_Collection.Add("Settings.Connection.Network.TlsCertificateServerHost", "TLS certificate hostname");
                url_Collection.Add("Settings.Connection.Network.TlsSecurityProtocol", "TLS security protocol");
                url_Collection.Add("Settings.Connection.Network.ConnectionIsSecure", "Secure connection using TLS");
                
                // Unity.Caption holds the application name used as a caption. Home.Wallboard maps
                // to "Dashboard", so the displayed word differs from the key's last segment.
                url_Collection.Add("Unity.Caption", "Unity");
                url_Collection.Add("Home.Wallboard", "Dashboard");
                url_Collection.Add("Settings.Update.RestartWhenNextPurged", "Automatically restart when statistics are next purged");
                url_Collection.Add("Settings.Update.Rollback.UpdateAvailable", "Unity cannot be rolled back now because an update is available. Please restart the application then try again.");
                url_Collection.Add("Settings.Authentication.Heading", "Please enter the user credentials for the Dashboard user. For call center statistics");
                url_Collection.Add("Settings.Connection.Authentication.Description.CallCenter", "Specify call center authentication details. All login ids and passwords are case sensitive and each login id must include the domain.");

                url_Collection.Add("About.CurrentlyRunningOn", "Currently running on");
                url_Collection.Add("UserGroup.PleaseAddUsergroup", "Please add a user group");
                url_Collection.Add("UserGroup.PleaseSelectUsergroup", "Please select a user group");

                url_Collection.Add("Settings.Connection.Heading", "The section allows user to provide the connection details to different servers as well as login credentials");
                url_Collection.Add("View.RemoveViewConfirmation", "Are you sure you want to delete?");

                url_Collection.Add("Settings.UnitySettings.Display", "Display");
                url_Collection.Add("Settings.Display.Heading", "Toggle current time ON/OFF");
                url_Collection.Add("Settings.CallCenterWallboard.IntervalLabel", "Number of intervals to display at once");
                // The corrupted-settings prompt describes both answers: yes rebuilds the settings
                // file and restarts, and no quits. It is a single literal, so reordering the
                // choices means rewriting the whole sentence.
                url_Collection.Add("Settings.ConfigurationException", "Unity has detected that your user settings file has become corrupted so must be rebuilt. Click yes to rebuild your user settings file and restart Unity. Click no if you wish to quit Unity in order to attempt a manual repair of this file");

                
                // The key uses the spelling "Colour" while the value reads "Color". Lookups must
                // use the key's spelling exactly.
                url_Collection.Add("Misc.Colour", "Color");


                url_Collection.Add("View.Tile", "Tile");
                // The values "the top", "the bottom", "all queues" and "no queues" are lowercase
                // fragments. They fit after a word such as Show, which is stored under its own
                // key, so the final phrase is assembled from several entries.
                url_Collection.Add("Home.DisplayTemplate.ShowTop", "the top");
                url_Collection.Add("Home.DisplayTemplate.ShowBottom", "the bottom");

                url_Collection.Add("Home.DisplayTemplate.AllQueues", "all queues");
                url_Collection.Add("Home.DisplayTemplate.NoQueues", "no queues");
                url_Collection.Add("Misc.Start", "Start");
                url_Collection.Add("Misc.End", "End");
                // The leading % in this value is an ordinary character. It is not a substitution
                // token like the %x and %y used in another prompt.
                url_Collection.Add("ServiceLevel.Percentage", "% Within Service Level");

                url_Collection.Add("Settings.Language.Description", "Set the language you would like Unity to use");
                url_Collection.Add("Settings.Language.CurrentLanguage", "Current language");
                url_Collection.Add("Settings.Language.RefreshLanguageFile.Confirm", "Are you sure you want to delete the current language file? Ths will force Unity to download it when next started.");
                 url_Collection.Add("Settings.Update.AutoUpdate.CheckForUpdateEvery", "Check for updates every");
                url_Collection.Add("Settings.Connection.Authentication.LoginID", "Login ID");
                // Two connection failure prompts exist, Prompt.CouldNotConnectToHost and
                // Prompt.ConnectionFailed. Only the former is worded as a question with a
                // consequence for the no answer; this one is a plain statement.
                url_Collection.Add("Prompt.ConnectionFailed", "Unity could not connect to the Broadworks server. Please check the connectivity details and contact your network administrator if problems persist");


                url_Collection.Add("DisplayTemplate.IncorrectThreshold", "Please ensure all threshold values are specified and valid");
                url_Collection.Add("UserGroup.AlreadyExsist", "This user group already exists");
                url_Collection.Add("View.NameCannotEmpty", "Please enter a name");


                
                url_Collection.Add("Misc.Current", "Current");
                url_Collection.Add("Conversation.Log.Time", "Time");

                url_Collection.Add("Settings.About.MonitoredUsersCount", "Monitored users:");
                url_Collection.Add("Settings.Value", "Value");
                url_Collection.Add("Misc.No", "No");
                url_Collection.Add("Home.DisplayTemplate.GraphicalTemplate.ChartingTemplate", "Charting Template");

                // Statistic column captions mostly come in pairs: a count key and the same key
                // with a Percentage suffix whose value ends in " %". Code that derives a
                // percentage key by appending Percentage works only where such a pair is actually
                // added.
                url_Collection.Add("List.Statistics.Column.InboundCalls", "Inbound Calls");
                url_Collection.Add("List.Statistics.Column.InboundCallsPercentage", "Inbound Calls %");
                url_Collection.Add("List.Statistics.Column.AnsweredCalls", "Answered Calls");
                url_Collection.Add("List.Statistics.Column.AnsweredCallsPercentage", "Answered Calls %");
                url_Collection.Add("List.Statistics.Column.CallsInQueue", "Calls In Queue");
                url_Collection.Add("List.Statistics.Column.LongestWaitTime", "Longest Wait Time");
                url_Collection.Add("List.Statistics.Column.AverageWaitTime", "Average Wait Time");
                url_Collection.Add("List.Statistics.Column.CurrentHandleTime", "Current Handle Time");
                url_Collection.Add("List.Statistics.Column.CurrentAnswerSpeed", "Current Speed of Answer");
                // The abandoned calls caption sits under Settings.Services.CallCenter while its
                // percentage counterpart sits under List.Statistics.Column. Appending Percentage
                // to this key therefore does not produce an existing key.
                url_Collection.Add("Settings.Services.CallCenter.AbandonedCalls", "Abandoned Calls");
                url_Collection.Add("List.Statistics.Column.AbandonedCallsPercentage", "Abandoned Calls %");
                // Here the count caption reads "Missed Calls" while the percentage caption reads
                // "Total Missed Calls %". The displayed wording of a pair is not always the count
                // text plus " %".
                url_Collection.Add("List.Statistics.Column.TotalMissedCalls", "Missed Calls");
                url_Collection.Add("List.Statistics.Column.TotalMissedCallsPercentage", "Total Missed Calls %");
                url_Collection.Add("List.Statistics.Column.BouncedCalls", "Bounced Calls");
                url_Collection.Add("List.Statistics.Column.BouncedCallsPercentage", "Bounced Calls %");
                url_Collection.Add("List.Statistics.Column.EscapedCalls", "Escaped Calls");
                url_Collection.Add("List.Statistics.Column.EscapedCallsPercentage", "Escaped Calls %");
                url_Collection.Add("List.Statistics.Column.SupervisorTransferred", "Supervisor Transferred");
                url_Collection.Add("List.Statistics.Column.SupervisorTransferredPercentage", "Supervisor Transferred %");
                url_Collection.Add("List.Statistics.Column.OverflowedCalls", "Overflowed Calls");
                url_Collection.Add("List.Statistics.Column.OverflowedCallsPercentage", "Overflowed Calls %");
                url_Collection.Add("List.Statistics.Column.OverflowedCallsWaitTime", "Overflowed Calls - Wait Time");

                // Overflow statistics come in two kinds, by wait time and by queue size. Each has
                // its own count key here and a percentage key added later in the method, so the
                // pairs are not adjacent.
                url_Collection.Add("List.Statistics.Column.OverflowedCallsQueueSize", "Overflowed Calls - Queue Size");
                url_Collection.Add("List.Statistics.Column.InboundCallDuration", "Inbound Call Duration");
                url_Collection.Add("List.Statistics.Column.InboundAverageCallDuration", "Inbound Average Call Duration");
                url_Collection.Add("List.Statistics.Column.OutboundCalls", "Outbound Calls");
                url_Collection.Add("List.Statistics.Column.OutboundCallsPercentage", "Outbound Calls %");
                url_Collection.Add("List.Statistics.Column.OutboundCallDuration", "Outbound Call Duration");
                url_Collection.Add("List.Statistics.Column.OutboundAverageCallDuration", "Outbound Average Call Duration");
                url_Collection.Add("List.Statistics.Column.TotalCallDuration", "Total Call Duration");
                url_Collection.Add("List.Statistics.Column.Total AverageCallDuration", "Total Average Call Duration");
                url_Collection.Add("List.Statistics.Column.TotalCalls", "Total Calls");
                url_Collection.Add("List.Statistics.Column.StrandedCalls", "Stranded Calls");
                // Agent and call center state captions such as Agents Available, Call Center
                // Status and ACD State are mixed into the same List.Statistics.Column prefix as
                // call counts, even though they describe states rather than totals.
                url_Collection.Add("List.Statistics.Column.AgentsAvailable", "Agents Available");
                url_Collection.Add("List.Statistics.Column.CallcenterStatus", "Call Center Status");
                url_Collection.Add("List.Statistics.Column.AgentsAwaitingCall", "Agents Awaiting Call");
                url_Collection.Add("Home.DisplayTemplate.LiveCalls", "Live Calls");
                url_Collection.Add("List.Statistics.Column.AcdState", "ACD State");

                // These keys extend the statistics set with ACD-specific and internal/external
                // outbound variants. Each one is a separate caption with no link to its base
                // statistic other than the shared prefix.
                url_Collection.Add("List.Statistics.Column.InboundCallDurationPercentage", "Inbound Call Duration %");
                url_Collection.Add("List.Statistics.Column.InboundAcdAverageCallDuration", "Inbound ACD Average Call Duration");
                url_Collection.Add("List.Statistics.Column.OutboundAcdCalls", "Outbound ACD Calls");
                url_Collection.Add("List.Statistics.Column.OutboundInternalCalls", "Outbound Internal Calls");
                url_Collection.Add("List.Statistics.Column.OutboundExternalCalls", "Outbound External Calls");
                url_Collection.Add("List.Statistics.Column.TotalAcdAverageCallDuration", "Total ACD Average Call Duration");
                url_Collection.Add("List.Statistics.Column.OutboundCallDurationPercentage", "Outbound Call Duration %");
                url_Collection.Add("List.Statistics.Column.TotalAcdCalls", "Total ACD Calls");
                url_Collection.Add("List.Statistics.Column.TotalAcdCallDuration", "Total ACD Call Duration");
                url_Collection.Add("List.Statistics.Column.TransferredCalls", "Transferred Calls");

                url_Collection.Add("List.Statistics.Column.InboundIdle", "Inbound Idle");
                url_Collection.Add("List.Statistics.Column.OutboundIdle", "Outbound Idle");
                
                // The hook state option label lives under Settings.AgentActivityImageOption, while
                // the related duration and combined ACD-and-hook columns follow under
                // List.Statistics.Column.
                url_Collection.Add("Settings.AgentActivityImageOption.HookState", "Hook state");

                url_Collection.Add("List.Statistics.Column.HookStateDuration", "Hook State Duration");

                url_Collection.Add("List.Statistics.Column.AcdHookState", "ACD And Hook State");

                url_Collection.Add("List.Statistics.Column.AcdStateStartDateTime", "ACD Start Time");

                url_Collection.Add("List.Statistics.Column.AcdStateDuration", "ACD Duration");

                url_Collection.Add("List.Statistics.Column.StaffedRatio", "Staffed Ratio");

                url_Collection.Add("Misc.Average", "Average");

                url_Collection.Add("List.CurrentCalls.Column.Duration", "Duration");

                // CallButtonShowing.Plus and CallButtonShowing.Minus map to the words Add and
                // Remove. The key names a symbol while the value names the action.
                url_Collection.Add("CallButtonShowing.Plus", "Add");
                url_Collection.Add("Menu.MyStatus.Configure", "Configure");
                url_Collection.Add("CallButtonShowing.Minus", "Remove");
                url_Collection.Add("Misc.Open", "Open");
                // Color keys map to English colour names for display. They hold no colour codes,
                // so turning a name into an actual colour is not done by this table.
                url_Collection.Add("Color.Red", "Red");
                url_Collection.Add("Menu.Context.Appearance.ChangeView.Icon", "Icon");
                url_Collection.Add("Color.Yellow", "Yellow");
                url_Collection.Add("Color.Green", "Green");
                url_Collection.Add("Misc.SelectAll", "Select All");
                url_Collection.Add("List.Statistics.Column.TotalCallsPercentage", "Total Calls %");

                url_Collection.Add("List.Statistics.Column.AverageAbandonedTime", "Average Abandoned Time");

                // Menu.MyStatus.Percentage appears among chart and legend labels. The key prefix,
                // not its position in this method, decides where it belongs.
                url_Collection.Add("Menu.MyStatus.Percentage", "Percentage");
                url_Collection.Add("Graph.Chart", "Chart");
                url_Collection.Add("Misc.NightService", "Night Service");
                url_Collection.Add("Misc.ForcedForwading", "Forced Forwading");
                url_Collection.Add("Home.VisualDisplayTemplate.Bottom", "Bottom");
                url_Collection.Add("Home.VisualDisplayTemplate.Left", "Left");
                url_Collection.Add("Home.VisualDisplayTemplate.Right", "Right");
                url_Collection.Add("Home.VisualDisplayTemplate.Top", "Top");
                url_Collection.Add("Home.VisualDisplayTemplate.NoLegend", "No Legend");
                // The Happy, Normal and Sad captions belong to the
                // Menu.Context.Appearance.ChangeView group together with Icon, which is added
                // earlier in the method.
                url_Collection.Add("Menu.Context.Appearance.ChangeView.Happy", "Happy");
                url_Collection.Add("Menu.Context.Appearance.ChangeView.Normal", "Normal");
                url_Collection.Add("Menu.Context.Appearance.ChangeView.Sad", "Sad");

                url_Collection.Add("Color.Blue", "Blue");
                url_Collection.Add("Color.Orange", "Orange");
                url_Collection.Add("Color.Brown", "Brown");
                url_Collection.Add("Color.Pink", "Pink");
                url_Collection.Add("Color.Rose", "Rose");
                url_Collection.Add("Color.White", "White");
                url_Collection.Add("Color.Gray", "Gray");
                url_Collection.Add("Color.Mustard", "Mustard");
                url_Collection.Add("Color.Purple", "Purple");

                // These three percentage captions complete the Stranded and Overflowed pairs whose
                // count keys are added earlier. Each percentage key here matches its count key
                // plus the suffix Percentage.
                url_Collection.Add("Wallboard.Total", "Total");
                url_Collection.Add("List.Statistics.Column.StrandedCallsPercentage", "Stranded Calls %");
                url_Collection.Add("List.Statistics.Column.OverflowedCallsWaitTimePercentage", "Overflowed Calls - Wait Time %");
                url_Collection.Add("List.Statistics.Column.OverflowedCallsQueueSizePercentage", "Overflowed Calls - Queue Size %");

                // View, display and agent-filter options are grouped loosely. The two Exclude keys
                // cover signed-out and signed-in agents as separate captions, so the table itself
                // does not express whether both can be set together.
                url_Collection.Add("View.HeaderFontsize", "Header Font size");
                url_Collection.Add("View.ShowViewInWallboard", "Show View in Wallboard");
                url_Collection.Add("Settings.Display.RezizeNeeded", "Resizing in full screen");
                url_Collection.Add("DisplayTemplate.ExcludeSignedOutAgents", "Exclude Signed-Out Agents");
                url_Collection.Add("Prompt.AvailableLanguageResponseUnsuccessful", "Available language response was unsuccessful");
                url_Collection.Add("DisplayTemplate.ExcludeSignedInAgents", "Exclude Signed-In Agents");
                // Misc.All is lowercase "all", like the other fragment values, so it can be placed
                // inside a longer phrase.
                url_Collection.Add("Misc.All", "all");
                url_Collection.Add("Misc.Agents", "Agents");
                url_Collection.Add("Misc.StartValue", "Start Value");
                url_Collection.Add("Misc.EndValue", "End Value");
                url_Collection.Add("TabShowing.Directory.DirectoryType.Custom", "Custom");
                url_Collection.Add("List.Statistics.Column.TotalOutboundInternalDuration", "Outbound Internal Call Duration");
                url_Collection.Add("List.Statistics.Column.TotalOutboundExternalDuration", "Outbound External Call Duration");
                url_Collection.Add("About.LicensedTo", "Licensed to");
                url_Collection.Add("Prompt.License.Changed", "The Unity license has changed so Unity must be restarted");
                url_Collection.Add("Settings.Reception.ContactSearch.PromptWhenPrivacyEnabled", "Tell me when a contact has privacy enabled");
                url_Collection.Add("About.SettingsFolder", "Settings folder");
                // This registration prompt is one long literal containing several sentences
                // separated by double spaces. The spacing is part of the stored value.
                url_Collection.Add("Prompt.Kemp.RegistrationOverridden.ContactCenter.Dashboard", "Your registration on the Unity messaging platform has been overridden, meaning all contact center functionality has been lost.  You must restart Unity to re-register with this login.  Please note that omnichannel statistics will not be updated until Unity has been restarted");

                // Contact center labels, including joined and not joined states, begin here. They
                // use the ContactCenter, Misc and List.Statistics prefixes rather than a single
                // shared one.
                url_Collection.Add("ContactCenter.NotConnectedToServer", "Not connected to contact center server");
                url_Collection.Add("List.Statistics.CallCenter", "Call Center");
                url_Collection.Add("Misc.ContactCenter", "Contact Center");
                url_Collection.Add("Misc.OmniChannel", "Omni-Channel");
                url_Collection.Add("List.Statistics.Column.JoinedState.Joined", "Joined");
                url_Collection.Add("List.Statistics.Column.JoinedState.NotJoined", "Not Joined");
                url_Collection.Add("Misc.Conversations", "Conversations");
                url_Collection.Add("Settings.Cti.Outlook.Calendar.InvalidTime", "The end time must be later than the start time");

                // Per-channel statistics follow, one block each for web chat, callbacks, emails,
                // tweets and SMS. The metric sets differ between channels: web chat has Missed and
                // Unstaffed counts, callbacks lack a Routing count, and emails, tweets and SMS
                // each have one. Code that builds keys from a channel name cannot assume every
                // metric exists for every channel.
                url_Collection.Add("List.Statistics.Column.WebChatsInQueue", "Web Chats Queued");
                url_Collection.Add("List.Statistics.Column.WebChatsInQueueLongestWaitTime", "Web Chat Longest Wait");
                url_Collection.Add("List.Statistics.Column.WebChatsReceivedCount", "Web Chats Received");
                url_Collection.Add("List.Statistics.Column.WebChatsAnsweredCount", "Web Chats Answered");
                url_Collection.Add("List.Statistics.Column.WebChatsMissedCount", "Web Chats Missed");
                url_Collection.Add("List.Statistics.Column.WebChatsUnstaffedCount", "Web Chats Unstaffed");
                url_Collection.Add("List.Statistics.Column.WebChatsAverageAnswerDuration", "Web Chat Average Answer");
                url_Collection.Add("List.Statistics.Column.WebChatsAverageAbandonedDuration", "Web Chat Average Abandoned Time");

                url_Collection.Add("List.Statistics.Column.CallbacksInQueue", "Callbacks Queued");
                url_Collection.Add("List.Statistics.Column.CallbacksInQueueLongestWaitTime", "Callback Longest Wait");
                url_Collection.Add("List.Statistics.Column.CallbacksReceivedCount", "Callbacks Received");
                url_Collection.Add("List.Statistics.Column.CallbacksAnsweredCount", "Callbacks Answered");
                url_Collection.Add("List.Statistics.Column.CallbacksUnansweredCount", "Callback Unanswered");
                url_Collection.Add("List.Statistics.Column.CallbacksAverageAnswerDuration", "Callback Average Answer");

                url_Collection.Add("List.Statistics.Column.EmailsInQueue", "Emails Queued");
                url_Collection.Add("List.Statistics.Column.EmailsInQueueLongestWaitTime", "Email Longest Wait");
                url_Collection.Add("List.Statistics.Column.EmailsReceivedCount", "Emails Received");
                url_Collection.Add("List.Statistics.Column.EmailsAnsweredCount", "Emails Answered");
                url_Collection.Add("List.Statistics.Column.EmailsRoutingCount", "Emails Routing");
                url_Collection.Add("List.Statistics.Column.EmailsUnansweredCount", "Emails Unanswered");
                url_Collection.Add("List.Statistics.Column.EmailsAverageAnswerDuration", "Email Average Answer");

                url_Collection.Add("List.Statistics.Column.TweetsInQueue", "Tweets Queued");
                // Within the tweet block, some values say "Twitter" and others say "Tweets".
                // Display wording does not follow the key pattern, so captions cannot be generated
                // from the key.
                url_Collection.Add("List.Statistics.Column.TweetsInQueueLongestWaitTime", "Twitter Longest Wait");
                url_Collection.Add("List.Statistics.Column.TweetsReceivedCount", "Tweets Received");
                url_Collection.Add("List.Statistics.Column.TweetsAnsweredCount", "Tweets Answered");
                url_Collection.Add("List.Statistics.Column.TweetsRoutingCount", "Tweets Routing");
                url_Collection.Add("List.Statistics.Column.TweetsUnansweredCount", "Tweets Unanswered");
                url_Collection.Add("List.Statistics.Column.TweetsAverageAnswerDuration", "Twitter Average Answer");

                url_Collection.Add("List.Statistics.Column.SmsInQueue", "SMS Queued");
                url_Collection.Add("List.Statistics.Column.SmsInQueueLongestWaitTime", "SMS Longest Wait");
                url_Collection.Add("List.Statistics.Column.SmsReceivedCount", "SMS Received");
                url_Collection.Add("List.Statistics.Column.SmsAnsweredCount", "SMS Answered");
                url_Collection.Add("List.Statistics.Column.SmsRoutingCount", "SMS Routing");
                url_Collection.Add("List.Statistics.Column.SmsUnansweredCount", "SMS Unanswered");
                url_Collection.Add("List.Statistics.Column.SmsAverageAnswerDuration", "SMS Average Answer");

                // The supervisor-closed captions cover callbacks, emails, tweets and SMS but not
                // web chat. The total conversations queued caption stands apart from the
                // per-channel queued counts.
                url_Collection.Add("List.Statistics.Column.TotalConversationsInQueue", "Total Conversations Queued");
                url_Collection.Add("List.Statistics.Column.CallbacksClosedBySupervisor", "Callback Closed By Supervisor");
                url_Collection.Add("List.Statistics.Column.EmailsClosedBySupervisor", "Emails Closed By Supervisor");
                url_Collection.Add("List.Statistics.Column.TweetsClosedBySupervisor", "Tweets Closed By Supervisor");
                url_Collection.Add("List.Statistics.Column.SmsClosedBySupervisor", "SMS Closed By Supervisor");

                // ContactCenter.Type values name the media channels. SMS appears in uppercase both
                // in this key and in its value.
                url_Collection.Add("ContactCenter.Type.WebChat", "WebChat");
                url_Collection.Add("ContactCenter.Type.Callback", "Callback");
                url_Collection.Add("ContactCenter.Type.Email", "Email");
                url_Collection.Add("ContactCenter.Type.Tweet", "Tweet");
                url_Collection.Add("ContactCenter.Type.SMS", "SMS");
                url_Collection.Add("TabShowing.CallLog.Missed.WithNumber", "Missed");
                url_Collection.Add("CallButtonShowing.Answer", "Answer");
                url_Collection.Add("Misc.Unanswered", "Unanswered");
                url_Collection.Add("Misc.Queued", "Queued");

                // The live-now keys use "SMSLiveNow" in capitals while the earlier SMS statistics
                // use "Sms". Because matching is case-sensitive, each must be requested with its
                // own casing.
                url_Collection.Add("List.Statistics.Column.WebChatLiveNow", "Web Chat Live Now");
                url_Collection.Add("List.Statistics.Column.CallbackLiveNow", "Callbacks Live Now");
                url_Collection.Add("List.Statistics.Column.EmailLiveNow", "Emails Live Now");
                url_Collection.Add("List.Statistics.Column.TweetLiveNow", "Tweets Live Now");
                url_Collection.Add("List.Statistics.Column.SMSLiveNow", "SMS Live Now");
                url_Collection.Add("List.Statistics.Column.TotalConversationsLive", "Live Now");
                url_Collection.Add("List.Statistics.Column.TotalConversationsOutcome", "Conversation Outcome");
                url_Collection.Add("List.Statistics.Column.Unstaffed", "Unstaffed");
                url_Collection.Add("List.Statistics.Column.Answered", "Answered");

                // These keys label contact center chart groupings by media, by top performing
                // streams and agents, and by time. Misc.MediaStream supplies the generic caption
                // for a stream.
                url_Collection.Add("List.Statistics.Column.ContactCenterContactsByMedia", "Contact Center - Contacts By Media");
                url_Collection.Add("List.Statistics.Column.ContactCenterTopPerformingMediaStreams", "Contact Center - Top Performing Media Streams");
                url_Collection.Add("List.Statistics.Column.ContactCenterTopPerformingAgents", "Contact Center - Top Performing Agents");
                url_Collection.Add("Misc.MediaStream", "Media Stream");

                url_Collection.Add("List.Statistics.Column.ContactCenterContactsByTime", "Contact Center - Contacts By Time");
                url_Collection.Add("List.Statistics.Column.WebChatsMissedAverageDuration", "Web Chat Average Missed");
                url_Collection.Add("Settings.AgentActivityImageOption.JoinedState", "Joined State");
                url_Collection.Add("Misc.Routing", "Routing");
                // Reached only when every Add has succeeded. The caller receives the complete
                // table and owns it. Because it is a plain mutable Dictionary, the caller may add
                // or overwrite entries without affecting later calls, each of which builds a fresh
                // table.
                return url_Collection;
            }
            catch (Exception ex)
            {
                // The class and method names are passed as literal strings along with the
                // exception. Renaming either one leaves these literals unchanged unless they are
                // edited by hand.
                WallBoardApp.LogException("ReadDefaultLangCollection", "readDeveloperPhrase", ex);
                // Null, not an empty dictionary, signals failure. A caller that indexes or
                // enumerates the result without a null check would throw NullReferenceException.
                // Entries added before the failure are discarded with the local dictionary.
                return null;
            }
        }        
        #endregion
    }
}
