namespace Dashboard.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx (the images are blank placeholders).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Dashboard.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Abandoned_Calls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Abandoned_Calls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Abandoned_Calls_Percentage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Abandoned_Calls_Percentage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Agents_Available
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Agents_Available", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Answered_Calls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Answered_Calls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Answered_Calls_Percentage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Answered_Calls_Percentage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AverageWaitTime
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AverageWaitTime", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Average_Abandoned_Time
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Average_Abandoned_Time", resourceCulture); }
        }

        internal static System.Drawing.Bitmap BouncedCalls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BouncedCalls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Bounced_Calls_Percentage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Bounced_Calls_Percentage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CallCenterstatus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CallCenterstatus", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CallsOverFlowed
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CallsOverFlowed", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CallsinQueue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CallsinQueue", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Cumilative_ServiceLevel_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cumilative_ServiceLevel_3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Cumilative_ServiceLevel_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cumilative_ServiceLevel_4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Cumilative_ServiceLevel_5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cumilative_ServiceLevel_5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Cumilative__ServiceLevel_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cumilative__ServiceLevel_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Cumilative__ServiceLevel_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cumilative__ServiceLevel_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CurrentHandleTime
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CurrentHandleTime", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CurrentSpeedofAnswer
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CurrentSpeedofAnswer", resourceCulture); }
        }

        internal static System.Drawing.Bitmap EscapedCalls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("EscapedCalls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Escaped_Calls_Percentage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Escaped_Calls_Percentage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap InboundCalls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("InboundCalls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Inbound_Average_Call_Duration
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Inbound_Average_Call_Duration", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Inbound_Calls_Duration
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Inbound_Calls_Duration", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Inbound_Calls_Percentage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Inbound_Calls_Percentage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Inbound_and_Outbound_Average_Call_Duration
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Inbound_and_Outbound_Average_Call_Duration", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Inbound_and_Outbound_Total_Call_Duration
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Inbound_and_Outbound_Total_Call_Duration", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Inboundand_OutboundTotalCalls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Inboundand_OutboundTotalCalls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Live_calls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Live_calls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap LongestWaitTime
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LongestWaitTime", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MissedCalls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MissedCalls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Missed_Calls_Percentage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Missed_Calls_Percentage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap OutboundCalls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OutboundCalls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Outbound_Average_Call_Duration
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Outbound_Average_Call_Duration", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Outbound_Calls_Duration
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Outbound_Calls_Duration", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Outbound_Calls_Percentage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Outbound_Calls_Percentage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap OverFlowed_Calls_Percentage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OverFlowed_Calls_Percentage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap OverflowedCallsQueuesize
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OverflowedCallsQueuesize", resourceCulture); }
        }

        internal static System.Drawing.Bitmap OverflowedCallsWaitTime
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OverflowedCallsWaitTime", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Percentage_ServiceLevel_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Percentage_ServiceLevel_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Percentage_ServiceLevel_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Percentage_ServiceLevel_3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Percentage_ServiceLevel_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Percentage_ServiceLevel_4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Percentage_ServiceLevel_5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Percentage_ServiceLevel_5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Percentage__ServiceLevel_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Percentage__ServiceLevel_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ServiceLevel_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ServiceLevel_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ServiceLevel_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ServiceLevel_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ServiceLevel_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ServiceLevel_3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ServiceLevel_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ServiceLevel_4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ServiceLevel_5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ServiceLevel_5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StaffedRatio
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StaffedRatio", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StrandedCalls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StrandedCalls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SupervisorTransferred
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SupervisorTransferred", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Supervisor_Transferred_Percentage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Supervisor_Transferred_Percentage", resourceCulture); }
        }

        internal static System.Drawing.Icon Unity_Mobile_Logo
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Unity_Mobile_Logo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bluedotextralarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bluedotextralarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bluedotlarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bluedotlarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bluedotsmall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bluedotsmall", resourceCulture); }
        }

        internal static System.Drawing.Bitmap callbackextralarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("callbackextralarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap callbacklarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("callbacklarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap callbacksmall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("callbacksmall", resourceCulture); }
        }

        internal static System.Drawing.Bitmap emailextralarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("emailextralarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap emaillarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("emaillarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap emailsmall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("emailsmall", resourceCulture); }
        }

        internal static System.Drawing.Bitmap greendotextralarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("greendotextralarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap greendotlarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("greendotlarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap greendotsmall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("greendotsmall", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_about_s
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_about_s", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_about_us
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_about_us", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_add", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_arrow_down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_arrow_down", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_arrow_left
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_arrow_left", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_arrow_right
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_arrow_right", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_arrow_up
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_arrow_up", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_delete
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_delete", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_displaytemplate_s
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_displaytemplate_s", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_displaytemplate_us
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_displaytemplate_us", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_edit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_edit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_full_screen_s
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_full_screen_s", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_normal_screen_s
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_normal_screen_s", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_restart_btn
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_restart_btn", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_settings_s
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_settings_s", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_settings_us
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_settings_us", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_usergroup_s
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_usergroup_s", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_usergroup_us
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_usergroup_us", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_view_s
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_view_s", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_view_us
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_view_us", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_wallboard_s
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_wallboard_s", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_wallboard_us
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_wallboard_us", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_whiteclose
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_whiteclose", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kakapo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kakapo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo_unity_dashboard_banner
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo_unity_dashboard_banner", resourceCulture); }
        }

        internal static System.Drawing.Bitmap reddotextralarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reddotextralarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap reddotlarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reddotlarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap reddotsmall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reddotsmall", resourceCulture); }
        }

        internal static System.Drawing.Bitmap smsextralarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("smsextralarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap smslarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("smslarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap smssmall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("smssmall", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tweetextralarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tweetextralarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tweetlarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tweetlarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tweetsmall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tweetsmall", resourceCulture); }
        }

        internal static System.Drawing.Bitmap webchatextralarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("webchatextralarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap webchatlarge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("webchatlarge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap webchatsmall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("webchatsmall", resourceCulture); }
        }
    }
}
