/*
 * Builds one process-wide instance in a static initializer and exposes it through Instance. That
 * instance holds the signed-in user's folders, the directory data, the templates, the views and
 * the language tables, and static helpers write the logs under a fixed folder. The constructor
 * creates the log folder, the codec, branding, licensing and profile objects, then fills the
 * statistic catalogues: the value type of every queue statistic, the half-gauge subset, the
 * averaging set, the part-whole groups for charts, and the tile icons. Templates, views and groups
 * are saved as XML lists in a per-user folder derived from LastLoginUser, so saving and the
 * graphical-template load do nothing until a user is set. Language look-ups try the selected
 * language, then a built-in table read on first use, then the tag text itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using Dashboard.Properties;

namespace UnityDashboard
{
    /// <summary>
    /// The application's single shared state: settings, directory, templates, views, language and
    /// logging. The Load* and template-upgrade methods are in WallBoardApp.cs.
    /// </summary>
    public sealed partial class WallBoardApp
    {
        /// <summary>
        /// Combines the roaming application-data folder with a vendor folder and ApplicationName;
        /// it is static and fixed for the life of the process.
        /// </summary>
        private static readonly string appFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Kakapo", ApplicationName);
        private static readonly string logFolderPath = Path.Combine(appFolderPath, "Logs");
        /// <summary>
        /// Static initializers run in textual order, so both folder paths are already set when this
        /// line runs the constructor, which uses logFolderPath.
        /// </summary>
        private static readonly WallBoardApp instance = new WallBoardApp();
        private Dictionary<string, string> defaultLanguageDictionary;
        private Dictionary<string, VisualTemplate> layoutTemplateDictionary;

        public static WallBoardApp Instance
        {
            get { return instance; }
        }

        public const string ApplicationName = "Unity Dashboard";
        public const string LicenseName = "UnityDashboard";
        public const string ApplicationFont = "Segoe UI";

        public static string ApplicationVersion
        {
            get { return typeof(WallBoardApp).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// Private, so the static field above is the only instance; FillStatistics runs last and
        /// relies on nothing set earlier except the log folder path.
        /// </summary>
        private WallBoardApp()
        {
            try
            {
                // CreateDirectory does nothing when the folder exists; a failure is ignored so
                // that the instance is still built, and later log writes then meet the missing
                // folder themselves.
                Directory.CreateDirectory(logFolderPath);
            }
            catch (Exception)
            {
            }
            ObjDesCodec = new DESCodec();
            ObjAesCodec = new AESCodec();
            ObjBranding = new Branding();
            ObjLicensing = new Licensing();
            ObjUserProfile = new UserProfile();
            // Runs outside any try: a name in the AddStats lists that is not a StatisticsEnum
            // member makes Enum.Parse throw here, and the constructor fails with it.
            FillStatistics();
        }

        #region Folders

        /// <summary>
        /// The machine-wide folder under the user's application data: LoginDetails.txt, languages,
        /// logs, and one sub-folder per login.
        /// </summary>
        public string AppFolderPath
        {
            get { return appFolderPath; }
        }

        /// <summary>
        /// The logged-in user's folder: Settings.xml, CallCenters.xml, templates, views, groups.
        /// </summary>
        public string ApplicationFolderPath
        {
            // With no user set, Path.Combine with an empty second part gives AppFolderPath itself,
            // which is why the file methods check LastLoginUser before touching this folder.
            get { return Path.Combine(AppFolderPath, LastLoginUser ?? string.Empty); }
        }

        public string LogFolderPath
        {
            get { return logFolderPath; }
        }

        #endregion

        #region State

        public string LastLoginUser { get; set; }
        public Setting ObjSettings { get; set; }
        public InstallationSettings ObjInstallationSettings { get; set; }
        public Branding ObjBranding { get; set; }
        public Licensing ObjLicensing { get; set; }
        public UserProfile ObjUserProfile { get; set; }
        public DESCodec ObjDesCodec { get; private set; }
        public AESCodec ObjAesCodec { get; private set; }

        private UnityApplicationSuite app;

        /// <summary>
        /// The telephony client, made on first use so that its worker starts only when needed.
        /// </summary>
        public UnityApplicationSuite App
        {
            // Created on the first read and the same object is returned after that; nothing here
            // ever resets it to null.
            get { return app ?? (app = new UnityApplicationSuite()); }
        }

        public HomePage MainForm { get; set; }
        public Settings ObjSettingsForm { get; set; }
        public WallBoardView SelectedWallBoardView { get; set; }
        public GetTransferedConversationList getTransferedConversations { get; set; }
        public GetGroupConversationsReceivedPerQueue getGroupConversationsPerQueue { get; set; }

        public Dictionary<string, CallCenter> BWCallCenterDictionary = new Dictionary<string, CallCenter>();
        public Dictionary<string, BWUser> BWUserdictionary = new Dictionary<string, BWUser>();
        public Dictionary<string, BWGroup> BWGroupdictionary = new Dictionary<string, BWGroup>();
        public List<UnavailableCodes> UnavailableCodeList = new List<UnavailableCodes>();
        public List<Cls> CcListFromFile = new List<Cls>();

        public List<DisplayTemplate> DisplayTemplateList = new List<DisplayTemplate>();
        public List<VisualTemplate> VisualTemplateList = new List<VisualTemplate>();
        public List<ViewMap> ViewMapList = new List<ViewMap>();
        public List<ViewMap> ChartingViewMapList = new List<ViewMap>();
        public List<ViewMap> ViewsToShowInDashboard = new List<ViewMap>();
        public List<UserGroup> BWUserGroupList = new List<UserGroup>();

        public List<AvailableLanguagesModel> AvailableLanguageList = new List<AvailableLanguagesModel>();
        public Dictionary<string, string> SelectedLanguageDictionary = new Dictionary<string, string>();

        public string LicensedLoginId { get; set; }
        public string BroadworksCurrentlyRunOnVersion { get; set; }
        public string IsSelectedTemplate { get; set; }

        public bool ClosingPending { get; set; }
        public bool HideTreeDisplay { get; set; }
        public bool IsCTIchanged { get; set; }
        /// <summary>
        /// True until a network check or the CTI connection finds the connection gone; the banner
        /// shows the view name while it holds and "Connection dropped" otherwise.
        /// </summary>
        public bool IsInternetAvailable { get; set; } = true;
        public bool IsDisplayVisualTemplate { get; set; }
        public bool IsCallcenterNotAssigned { get; set; }
        public bool IsCallcenterLimitExceed { get; set; }
        public bool IsContactCenterAssigned { get; set; }
        public bool IsConnectedtoContactCenter { get; set; }
        public bool IsOnlineInContactCenter { get; set; }
        public bool IsContactListReceived { get; set; }
        public bool IMOverRiddenReceived { get; set; }
        public bool IsPurged { get; set; }

        public DateTime StartServicelevel { get; set; }
        public DateTime EndServicelevel { get; set; }
        public DateTime PreviousStartServicelevel { get; set; }
        public DateTime PreviousEndServicelevel { get; set; }

        #endregion

        #region Statistics

        /// <summary>
        /// Every queue statistic, keyed by its StatisticsEnum name; SummaryStats copies its columns
        /// from here and the charts read the value type.
        /// </summary>
        public Dictionary<string, SummaryStatsColumn> GeneralSummaryDictionary = new Dictionary<string, SummaryStatsColumn>();

        /// <summary>
        /// The statistics a half gauge can show (those HalfGauge subscribes to).
        /// </summary>
        public Dictionary<string, SummaryStatsColumn> GeneralSummaryHalfGaugeDictionary = new Dictionary<string, SummaryStatsColumn>();

        /// <summary>
        /// Statistics whose parts add up to the whole, for the pie and donut charts.
        /// </summary>
        public Dictionary<string, Group> GroupstatDictionary = new Dictionary<string, Group>();

        /// <summary>
        /// The same breakdowns plus their percentage forms, for the stacked bar chart.
        /// </summary>
        public Dictionary<string, Group> PercentageGroupstatDictionary = new Dictionary<string, Group>();

        /// <summary>
        /// Averages: a chart over several queues shows their mean instead of their sum.
        /// </summary>
        public HashSet<string> QueueAveragesStatSet = new HashSet<string>();

        /// <summary>
        /// The tile icon of each statistic.
        /// </summary>
        public Dictionary<string, Image> DisplayIconDictionary = new Dictionary<string, Image>();

        private void FillStatistics()
        {
            // Short local aliases keep the long name lists below readable; I, T and P are only the
            // three value types.
            StatsColumn.DataType I = StatsColumn.DataType.INTEGER, T = StatsColumn.DataType.TIME, P = StatsColumn.DataType.PERCENTAGE;
            // Dictionary.Add throws on a duplicate key, so each statistic name may appear in only
            // one of these AddStats lists, and only once.
            AddStats(I, "InboundCalls", "AnsweredCalls", "BouncedCalls", "OutboundCalls", "TotalCalls", "queueCallsInQueue", "queueAbandonedCalls",
                "queueTotalMissedCalls", "queueEscapedCalls", "queueSupervisorTransferred", "queueOverflowedCalls", "queueOverflowedCallsWaitTime",
                "queueOverflowedCallsQueueSize", "queueStrandedCalls", "queueAgentsAvailable", "queueAgentsAwaitingCall", "queueLiveCalls",
                "queueCallsAnsweredSL1", "queueCallsAnsweredSL2", "queueCallsAnsweredSL3", "queueCallsAnsweredSL4", "queueCallsAnsweredSL5",
                "queueWebChatQueued", "queueWebChatLiveNow", "queueWebchatReceived", "queueWebchatAnswered", "queueWebchatMissed", "queueWebchatUnstaffed",
                "queueCallbackQueued", "queueCallbackLiveNow", "queueCallbackReceived", "queueCallbackAnswered", "queueCallbackUnAnswered", "queueCallbackClosedBySupervisor",
                "queueEmailQueued", "queueEmailRouting", "queueEmailLiveNow", "queueEmailReceived", "queueEmailAnswered", "queueEmailUnAnswered", "queueEmailClosedBySupervisor",
                "queueTweetQueued", "queueTweetRouting", "queueTweetLiveNow", "queueTweetReceived", "queueTweetAnswered", "queueTweetUnAnswered", "queueTweetClosedBySupervisor",
                "queueSMSQueued", "queueSMSRouting", "queueSMSLiveNow", "queueSMSReceived", "queueSMSAnswered", "queueSMSUnAnswered", "queueSMSClosedBySupervisor",
                "queueTotalConversationsQueued", "queueConversationLiveNow", "queueTotalConversationOutcome", "queueTotalConversationAnswered",
                "queueTotalConversationMissed", "queueTotalConversationUnStaffed", "queueTotalConversationUnAnswered", "queueTotalConversationsRouting");
            AddStats(T, "InboundCallDuration", "InboundAverageCallDuration", "OutboundCallDuration", "OutboundInternalCallDuration", "OutboundExternalCallDuration",
                "OutboundAverageCallDuration", "TotalCallDuration", "AverageCallDuration", "queueLongestWaitTime", "queueAverageWaitTime", "queueCurrentHandleTime",
                "queueCurrentAnswerSpeed", "queueAverageAbandonedTime", "queueWebChatLongestWait", "queueWebChatAverageAnswer", "queueWebChatAverageMissed",
                "queueCallbackLongestWait", "queueCallbackAverageAnswer", "queueEmailLongestWait", "queueEmailAverageAnswer", "queueTweetLongestWait",
                "queueTweetAverageAnswer", "queueSMSLongestWait", "queueSMSAverageAnswer");
            AddStats(P, "queueInboundCallsPercentage", "AnsweredCallsPercentage", "queueAbandonedCallsPercentage", "queueTotalMissedCallsPercentage",
                "BouncedCallsPercentage", "queueEscapedCallsPercentage", "queueSupervisorTransferredPercentage", "queueOverflowedCallsPercentage",
                "queueOutboundCallsPercentage", "queueServiceLevel1", "queueAvgServiceLevel1", "queueServiceLevel2", "queueAvgServiceLevel2",
                "queueServiceLevel3", "queueAvgServiceLevel3", "queueServiceLevel4", "queueAvgServiceLevel4", "queueServiceLevel5", "queueAvgServiceLevel5");
            // queueStaffedRatio and queueCallcenterStatus are neither counts, times nor
            // percentages, so they get the OTHERS type.
            AddStats(StatsColumn.DataType.OTHERS, "queueStaffedRatio", "queueCallcenterStatus");

            // Looks the columns up by indexer, so these names must already have been added above;
            // a missing one throws KeyNotFoundException in the constructor.
            foreach (string stat in new[] { "queueStaffedRatio", "queueAgentsAwaitingCall", "InboundCalls", "queueTotalMissedCalls" })
                GeneralSummaryHalfGaugeDictionary.Add(stat, GeneralSummaryDictionary[stat]);

            foreach (KeyValuePair<string, SummaryStatsColumn> stat in GeneralSummaryDictionary)
            {
                // && binds tighter than ||, so this reads as (TIME and name has Average or
                // Current) or name starts with queueAvgServiceLevel: queueAverageWaitTime and
                // queueCurrentHandleTime qualify, queueAvgServiceLevel3 qualifies though it is a
                // percentage, and queueServiceLevel3 does not.
                if (stat.Value.ValueType == T && (stat.Key.Contains("Average") || stat.Key.Contains("Current")) || stat.Key.StartsWith("queueAvgServiceLevel"))
                    QueueAveragesStatSet.Add(stat.Key);
            }

            // Each group names a whole and the statistics that make it up, here TotalCalls as
            // InboundCalls plus OutboundCalls; every part starts at zero.
            AddGroup(GroupstatDictionary, "TotalCalls", I, "InboundCalls", "OutboundCalls");
            // Groups nest by name: InboundCalls is a part of TotalCalls and is itself split into
            // answered and missed, and queueTotalMissedCalls is split again on the next line.
            AddGroup(GroupstatDictionary, "InboundCalls", I, "AnsweredCalls", "queueTotalMissedCalls");
            AddGroup(GroupstatDictionary, "queueTotalMissedCalls", I, "queueAbandonedCalls", "queueSupervisorTransferred", "queueEscapedCalls",
                "queueOverflowedCallsWaitTime", "queueOverflowedCallsQueueSize", "queueStrandedCalls");
            AddGroup(GroupstatDictionary, "queueConversationLiveNow", I, "queueWebChatLiveNow", "queueCallbackLiveNow", "queueEmailLiveNow", "queueTweetLiveNow", "queueSMSLiveNow");
            AddGroup(GroupstatDictionary, "queueTotalConversationOutcome", I, "queueTotalConversationAnswered", "queueTotalConversationMissed",
                "queueTotalConversationUnStaffed", "queueTotalConversationUnAnswered");
            // Reuses the three call breakdowns from GroupstatDictionary under the same keys, so
            // the stacked bar chart can show counts as well as the percentage forms added next.
            foreach (string name in new[] { "TotalCalls", "InboundCalls", "queueTotalMissedCalls" })
                PercentageGroupstatDictionary.Add(name, GroupstatDictionary[name]);
            // The percentage group keys end in Percentage, so they never clash with the three
            // count keys already added; a clash would make Add throw.
            AddGroup(PercentageGroupstatDictionary, "queueTotalCallsPercentage", P, "queueInboundCallsPercentage", "queueOutboundCallsPercentage");
            AddGroup(PercentageGroupstatDictionary, "queueInboundCallsPercentage", P, "AnsweredCallsPercentage", "queueTotalMissedCallsPercentage");
            AddGroup(PercentageGroupstatDictionary, "queueTotalMissedCallsPercentage", P, "queueAbandonedCallsPercentage", "queueSupervisorTransferredPercentage",
                "queueEscapedCallsPercentage", "queueOverflowedCallsWaitTimePercentage", "queueOverflowedCallsQueueSizePercentage", "queueStrandedCallsPercentage");

            // Icon set-up is wrapped so that a failing resource only costs icons; the exception is
            // logged and the icons added before it stay in DisplayIconDictionary.
            try
            {
                // Names and images pair by position, so the i-th name gets the i-th image; a new
                // statistic needs its name and its image inserted at the same index in both
                // arrays.
                AddIcons(new[] { "InboundCalls", "AnsweredCalls", "BouncedCalls", "OutboundCalls", "TotalCalls", "InboundCallDuration", "InboundAverageCallDuration",
                        "OutboundCallDuration", "OutboundAverageCallDuration", "TotalCallDuration", "AverageCallDuration", "queueCallsInQueue", "queueLongestWaitTime",
                        "queueAverageWaitTime", "queueCurrentHandleTime", "queueCurrentAnswerSpeed", "queueAbandonedCalls", "queueTotalMissedCalls", "queueEscapedCalls",
                        "queueSupervisorTransferred", "queueOverflowedCalls", "queueOverflowedCallsWaitTime", "queueOverflowedCallsQueueSize", "queueStrandedCalls",
                        "queueStaffedRatio", "queueAgentsAvailable", "queueAverageAbandonedTime", "queueCallcenterStatus", "queueLiveCalls", "queueInboundCallsPercentage",
                        "AnsweredCallsPercentage", "BouncedCallsPercentage", "queueAbandonedCallsPercentage", "queueTotalMissedCallsPercentage", "queueEscapedCallsPercentage",
                        "queueSupervisorTransferredPercentage", "queueOverflowedCallsPercentage", "queueOutboundCallsPercentage",
                        "queueServiceLevel1", "queueServiceLevel2", "queueServiceLevel3", "queueServiceLevel4", "queueServiceLevel5",
                        "queueCallsAnsweredSL1", "queueCallsAnsweredSL2", "queueCallsAnsweredSL3", "queueCallsAnsweredSL4", "queueCallsAnsweredSL5",
                        "queueAvgServiceLevel1", "queueAvgServiceLevel2", "queueAvgServiceLevel3", "queueAvgServiceLevel4", "queueAvgServiceLevel5" },
                    new Image[] { Resources.InboundCalls, Resources.Answered_Calls, Resources.BouncedCalls, Resources.OutboundCalls, Resources.Inboundand_OutboundTotalCalls,
                        Resources.Inbound_Calls_Duration, Resources.Inbound_Average_Call_Duration, Resources.Outbound_Calls_Duration, Resources.Outbound_Average_Call_Duration,
                        Resources.Inbound_and_Outbound_Total_Call_Duration, Resources.Inbound_and_Outbound_Average_Call_Duration, Resources.CallsinQueue, Resources.LongestWaitTime,
                        Resources.AverageWaitTime, Resources.CurrentHandleTime, Resources.CurrentSpeedofAnswer, Resources.Abandoned_Calls, Resources.MissedCalls, Resources.EscapedCalls,
                        Resources.SupervisorTransferred, Resources.CallsOverFlowed, Resources.OverflowedCallsWaitTime, Resources.OverflowedCallsQueuesize, Resources.StrandedCalls,
                        Resources.StaffedRatio, Resources.Agents_Available, Resources.Average_Abandoned_Time, Resources.CallCenterstatus, Resources.Live_calls, Resources.Inbound_Calls_Percentage,
                        Resources.Answered_Calls_Percentage, Resources.Bounced_Calls_Percentage, Resources.Abandoned_Calls_Percentage, Resources.Missed_Calls_Percentage, Resources.Escaped_Calls_Percentage,
                        Resources.Supervisor_Transferred_Percentage, Resources.OverFlowed_Calls_Percentage, Resources.Outbound_Calls_Percentage,
                        Resources.Percentage__ServiceLevel_1, Resources.Percentage_ServiceLevel_2, Resources.Percentage_ServiceLevel_3, Resources.Percentage_ServiceLevel_4, Resources.Percentage_ServiceLevel_5,
                        Resources.ServiceLevel_1, Resources.ServiceLevel_2, Resources.ServiceLevel_3, Resources.ServiceLevel_4, Resources.ServiceLevel_5,
                        Resources.Cumilative__ServiceLevel_1, Resources.Cumilative__ServiceLevel_2, Resources.Cumilative_ServiceLevel_3, Resources.Cumilative_ServiceLevel_4, Resources.Cumilative_ServiceLevel_5 });
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "FillStatistics", ex);
            }
        }

        /// <summary>
        /// Each column takes its header from the Description of the StatisticsEnum member with the
        /// same name, and starts with an empty threshold list.
        /// </summary>
        private void AddStats(StatsColumn.DataType type, params string[] names)
        {
            foreach (string name in names)
            {
                string header = EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), name));
                GeneralSummaryDictionary.Add(name, new SummaryStatsColumn { Column = name, Header = header, ValueType = type, Thresholds = new List<Threshold>() });
            }
        }

        /// <summary>
        /// Only the group key is checked for duplicates, by Add; the part names are taken as given
        /// and each part value starts at 0.
        /// </summary>
        private static void AddGroup(Dictionary<string, Group> dictionary, string name, StatsColumn.DataType type, params string[] stats)
        {
            dictionary.Add(name, new Group(name, type, stats.Select(stat => new GroupStat(stat, 0)).ToList()));
        }

        /// <summary>
        /// Loops over the names only, so the image array must be at least as long; a shorter one
        /// throws IndexOutOfRangeException, which FillStatistics catches and logs.
        /// </summary>
        private void AddIcons(string[] stats, Image[] icons)
        {
            for (int i = 0; i < stats.Length; i++)
                DisplayIconDictionary.Add(stats[i], icons[i]);
        }

        /// <summary>
        /// The layouts a graphical template can start from, titled "Layout n" in the current
        /// language: a row of tiles above a chart, and a column of tiles beside a chart.
        /// </summary>
        public Dictionary<string, VisualTemplate> LayoutTemplateDictionary
        {
            // Built once on the first read and then cached, so the titles keep the language
            // selected at that moment even if the language changes later.
            get
            {
                if (layoutTemplateDictionary == null)
                {
                    layoutTemplateDictionary = new Dictionary<string, VisualTemplate>();
                    // Both layouts use the same band type for the root and for the tile band;
                    // layout 1 uses horizontal bands, layout 2 vertical ones.
                    AddLayout(1, new HorizontalBand(), new HorizontalBand());
                    AddLayout(2, new VerticalBand(), new VerticalBand());
                }
                return layoutTemplateDictionary;
            }
        }

        /// <summary>
        /// The root band gets a split distance of 30 and exactly two children in this order: the
        /// tile band, then a FixedBand; the root is the template's only top-level band.
        /// </summary>
        private void AddLayout(int number, Band root, Band tiles)
        {
            // The title is the language text for DisplayTemplate.Layout, a space and the number;
            // if that text were "Layout", layout 2 would be keyed "Layout 2".
            string title = GetLanguageTagValue("DisplayTemplate.Layout") + " " + number;
            VisualTemplate layout = new VisualTemplate(title, title, true);
            root.percentageSplitDistance = 30;
            root.BandList.Add(tiles);
            root.BandList.Add(new FixedBand());
            layout.BandList.Add(root);
            // The title is the key, so two layouts with the same number would make Add throw; the
            // two calls above use 1 and 2.
            layoutTemplateDictionary.Add(title, layout);
        }

        #endregion

        #region Language

        /// <summary>
        /// The text of a tag in the selected language, else the built-in English text. Tags joined
        /// with '+' give their texts joined with spaces; a part that is no tag stays as written.
        /// </summary>
        public string GetLanguageTagValue(string tag)
        {
            // Null and empty tags give an empty string rather than null.
            if (string.IsNullOrEmpty(tag))
                return string.Empty;
            string value;
            // If the whole tag is found, its text is returned; if not and it has no '+', LookUpTag
            // has already set value to the tag itself, so the tag comes back unchanged.
            if (LookUpTag(tag, out value) || !tag.Contains("+"))
                return value;
            // Each part is looked up alone and unknown parts stay as written: for "A+B" where A's
            // text is "Save" and B is no tag, the result is "Save B".
            return string.Join(" ", tag.Split('+').Select(part => { string text; LookUpTag(part, out text); return text; }));
        }

        /// <summary>
        /// Returns true only when a text was found; on false, value holds the tag itself so callers
        /// can use it as a fallback without another check.
        /// </summary>
        private bool LookUpTag(string tag, out string value)
        {
            // A selected-language entry with an empty text counts as missing, so the English text
            // shows instead of a blank.
            if (SelectedLanguageDictionary.TryGetValue(tag, out value) && !string.IsNullOrEmpty(value))
                return true;
            // A default entry is accepted even when its text is empty, unlike the selected
            // language above.
            if (DefaultLanguageDictionary.TryGetValue(tag, out value))
                return true;
            value = tag;
            return false;
        }

        /// <summary>
        /// The tag whose text is the given one (the reverse of GetLanguageTagValue), or the text
        /// itself when no tag has it.
        /// </summary>
        public string GetLanguageTagKey(string value)
        {
            // Null and empty texts are returned as they are, without searching.
            if (string.IsNullOrEmpty(value))
                return value;
            // The selected language is searched before the default one, so a text found in both
            // gives the selected language's tag.
            foreach (Dictionary<string, string> phrases in new[] { SelectedLanguageDictionary, DefaultLanguageDictionary })
            {
                foreach (KeyValuePair<string, string> phrase in phrases)
                {
                    // Matching is exact and case-sensitive; when several tags share a text, the
                    // first one met while enumerating the dictionary wins.
                    if (phrase.Value == value)
                        return phrase.Key;
                }
            }
            return value;
        }

        private Dictionary<string, string> DefaultLanguageDictionary
        {
            get
            {
                // Read once; a null result is replaced by an empty dictionary so TryGetValue never
                // meets null, and that empty dictionary is then cached and not read again.
                return defaultLanguageDictionary ?? (defaultLanguageDictionary = new ReadDefaultLangCollection().readDeveloperPhrase() ?? new Dictionary<string, string>());
            }
        }

        #endregion

        #region Look-ups

        public DisplayTemplate GetDisplayTemplateByID(string id)
        {
            // Returns null when no template has the id, and the first one when several share it.
            return DisplayTemplateList.FirstOrDefault(template => template.Id == id);
        }

        public VisualTemplate GetChartingTemplateByID(string id)
        {
            return VisualTemplateList.FirstOrDefault(template => template.Id == id);
        }

        /// <summary>
        /// The queue that owns the media stream, or null.
        /// </summary>
        public CallCenter GetQueueById(string mediaStreamId)
        {
            // A null id returns null before any queue is searched, because a dictionary
            // ContainsKey call throws on a null key.
            if (mediaStreamId == null)
                return null;
            // Searches every queue in turn and returns the first whose media streams include the
            // id, or null when none does.
            return BWCallCenterDictionary.Values.FirstOrDefault(queue => queue.MediaStreamsDictionary.ContainsKey(mediaStreamId));
        }

        public string GenerateUUID()
        {
            // Guid.ToString gives 36 characters: 32 lowercase hex digits in five hyphen-separated
            // groups.
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// A bare user id gets the branding's instant message domain, as the directory keys have it.
        /// </summary>
        public string AppendInstantMessageDomain(string id)
        {
            // Ids that are null, empty or already have an '@' are returned as they are, and so is
            // every id when the branding has no domain; otherwise "agent1" becomes "agent1@" plus
            // the domain.
            if (string.IsNullOrEmpty(id) || id.Contains("@") || string.IsNullOrEmpty(ObjBranding.InstantMessageDomain))
                return id;
            return id + "@" + ObjBranding.InstantMessageDomain;
        }

        /// <summary>
        /// Counts the queue's agents that are joined to it and online.
        /// </summary>
        public void CalculateStaffedRatio(string queueId)
        {
            // Any exception is logged and swallowed, leaving the previous count in place.
            try
            {
                CallCenter queue;
                // Unknown or null queue ids change nothing; TryGetValue also avoids the exception
                // a null key would cause.
                if (queueId == null || !BWCallCenterDictionary.TryGetValue(queueId, out queue))
                    return;
                // Counts users who are online and whose joined state for this queue is true: of
                // five online users with three joined, one unjoined and one never listed, the
                // count is 3; NumberOfAgents is not changed here.
                queue.NumberOfAgentsJoined = BWUserdictionary.Values.ToList().Count(user => user.IsOnline && user.AgentJoinedStatedictionary.ContainsKey(queueId) && user.AgentJoinedStatedictionary[queueId]);
                // Logs joined over total, so the example above logs "3/" followed by
                // NumberOfAgents.
                LogAgents("Staffed ratio of " + queueId + ": " + queue.NumberOfAgentsJoined + "/" + queue.NumberOfAgents);
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "CalculateStaffedRatio", ex);
            }
        }

        /// <summary>
        /// Users without a first name are directory entries, not people, and are not monitored.
        /// </summary>
        private bool CanBeMonitored(string firstName)
        {
            // A first name made of spaces only counts as missing too.
            return !string.IsNullOrWhiteSpace(firstName);
        }

        /// <summary>
        /// Stores the MAC address of the first working network adapter in the settings.
        /// </summary>
        public void SetMacAddress()
        {
            try
            {
                // Skips loopback adapters and any without an address; OrderBy is stable, so
                // adapters that are up come first and keep the system's order among themselves,
                // and an adapter that is down is used only when none is up.
                NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && nic.GetPhysicalAddress().GetAddressBytes().Length > 0)
                    .OrderBy(nic => nic.OperationalStatus == OperationalStatus.Up ? 0 : 1)
                    .FirstOrDefault();
                // Nothing is stored without a suitable adapter or before the settings exist;
                // PhysicalAddress.ToString gives the bytes as hex digits without separators.
                if (adapter != null && ObjSettings != null)
                    ObjSettings.SystemMacAddress = adapter.GetPhysicalAddress().ToString();
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "SetMacAddress", ex);
            }
        }

        #endregion

        #region Templates and views

        /// <summary>
        /// Rebuilds the agent columns a loaded template still offers (they are not saved).
        /// </summary>
        public void ChangeDisplayTemplate(DisplayTemplate displayTemplate)
        {
            // The available list is cleared and refilled rather than replaced with a new one.
            List<UserStatsColumn> available = displayTemplate.DisplayUserStats.GetAvailableColumnsList();
            List<UserStatsColumn> all = new UserStats(true).GetAvailableColumnsList();
            available.Clear();
            // Columns are matched by their Column name only, and the refilled list follows the
            // order of the full UserStats column list.
            available.AddRange(all.Where(column => !displayTemplate.DisplayUserStats.IncludedColumnsList.Exists(included => included.Column == column.Column)));
        }

        /// <summary>
        /// Rebuilds the queue columns a loaded template still offers (they are not saved).
        /// </summary>
        public void ChangeSummaryDisplayTemplate(DisplayTemplate displayTemplate)
        {
            // Unlike the agent columns above, the summary columns get a new list through the
            // setter; the matching is again by Column name.
            List<SummaryStatsColumn> all = new SummaryStats(true).GetAvailableColumnsList();
            displayTemplate.DisplaySummaryStats.SetAvailableColumnList(all.Where(column => !displayTemplate.DisplaySummaryStats.IncludedColumnsList.Exists(included => included.Column == column.Column)).ToList());
        }

        /// <summary>
        /// The user-group defaults have no graphical templates, so their graphical views go.
        /// </summary>
        public void RemoveChartingFromViewMaps()
        {
            // Clearing both lists before saving is needed, because SaveViewMaps also writes the
            // views held in ChartingViewMapList.
            ViewMapList.RemoveAll(view => view.IsCharting);
            ChartingViewMapList.Clear();
            SaveViewMaps();
        }

        /// <summary>
        /// Shows every user group in the given view.
        /// </summary>
        public void SetGroupIdInViews(string viewMapId)
        {
            try
            {
                // Only views with this id change; an id matching no view changes none, yet the
                // dashboard list is still rebuilt and the file saved.
                foreach (ViewMap view in ViewMapList.Where(view => view.Id == viewMapId))
                {
                    // Where is evaluated lazily, one group at a time after the previous add, so
                    // two groups with the same id add that id only once.
                    foreach (UserGroup userGroup in BWUserGroupList.Where(group => !view.CheckedUserGroupList.Contains(group.UsergroupID)))
                        view.CheckedUserGroupList.Add(userGroup.UsergroupID);
                }
                // A new list replaces ViewsToShowInDashboard instead of changing the old one, so
                // anything holding the old list keeps the old contents.
                ViewsToShowInDashboard = ViewMapList.FindAll(view => view.IsShowViewinDashboard);
                SaveViewMaps();
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "SetGroupIdInViews", ex);
            }
        }

        /// <summary>
        /// load the graphical templates from file, if it exists.
        /// </summary>
        public void LoadVisualDisplayTemplates()
        {
            try
            {
                // The file is read only when a user is set; without one, the path would fall back
                // to the shared folder above all logins.
                string path = Path.Combine(ApplicationFolderPath, "VisualTemplate.xml");
                if (File.Exists(path) && !string.IsNullOrEmpty(LastLoginUser))
                {
                    using (StreamReader reader = new StreamReader(path))
                    {
                        // The list is replaced only after a successful parse, so a missing or
                        // unreadable file leaves the templates already in memory.
                        VisualTemplateList = (List<VisualTemplate>)new XmlSerializer(typeof(List<VisualTemplate>)).Deserialize(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadVisualDisplayTemplates", ex);
            }
        }

        public void SaveDisplayTemplates()
        {
            SaveToFile("DisplayTemplates.xml", DisplayTemplateList);
        }

        /// <summary>
        /// Graphical views held apart under a tabular licence are saved too, so none is lost.
        /// </summary>
        public void SaveViewMaps()
        {
            // View maps have no equality of their own, so Contains compares references: with
            // ViewMapList [A, B] and ChartingViewMapList [B, C], the file gets [A, B, C].
            SaveToFile("ViewMaps.xml", ViewMapList.Concat(ChartingViewMapList.Where(view => !ViewMapList.Contains(view))).ToList());
        }

        public void SaveVisualDisplayTemplates()
        {
            SaveToFile("VisualTemplate.xml", VisualTemplateList);
        }

        public void SaveUsergroup()
        {
            SaveToFile("UserGroups.xml", BWUserGroupList);
        }

        /// <summary>
        /// Writes the whole list as XML, replacing any earlier file of that name in the user's
        /// folder.
        /// </summary>
        private void SaveToFile<T>(string fileName, List<T> list)
        {
            try
            {
                // Without a user nothing is written and nothing is logged, so edits made before
                // login are not saved.
                if (string.IsNullOrEmpty(LastLoginUser))
                    return;
                // Creates the user's folder on the first save; this does nothing when it already
                // exists.
                Directory.CreateDirectory(ApplicationFolderPath);
                using (StreamWriter writer = new StreamWriter(Path.Combine(ApplicationFolderPath, fileName), false))
                {
                    new XmlSerializer(typeof(List<T>)).Serialize(writer, list);
                }
            }
            catch (Exception ex)
            {
                // The file name stands in the method-name slot of the log, so the entry shows
                // which save failed.
                LogException("WallBoardApp", "Save " + fileName, ex);
            }
        }

        #endregion

        #region Logging

        /// <summary>
        /// Every logging helper is static and uses the static folder path, so it can be called
        /// before the instance exists and from any class.
        /// </summary>
        public static void LogException(string caption, string methodname, Exception ex)
        {
            DashboardLog.WriteExceptionLog(logFolderPath, caption, methodname, string.Empty, ex);
        }

        public static void LogInfo(string logInfo)
        {
            DashboardLog.WriteApplicationLog(logFolderPath, logInfo);
        }

        public static void LogCti(bool isRequest, string logInfo)
        {
            // Only requests get a prefix; responses and events are written as they are.
            DashboardLog.WriteCTILog(logFolderPath, (isRequest ? "Request: " : string.Empty) + logInfo);
        }

        public static void LogBrand(string name, string logInfo)
        {
            DashboardLog.WriteBraandingLog(logFolderPath, name + ": " + logInfo);
        }

        public static void LogLicense(string methodName, string logInfo)
        {
            DashboardLog.WriteLicenseLog(logFolderPath, methodName, logInfo);
        }

        public static void LogLanguage(string name, string logInfo)
        {
            DashboardLog.WriteLanguageLog(logFolderPath, name + ": " + logInfo);
        }

        public static void LogAgents(string logInfo)
        {
            DashboardLog.WriteAgentsLog(logFolderPath, logInfo);
        }

        public static void LogSubscription(string logInfo)
        {
            DashboardLog.WriteSubscriptionLog(logFolderPath, logInfo);
        }

        public static void LogIM(bool isReceived, string logInfo)
        {
            // Each line is marked as received or sent so both directions can share one log.
            DashboardLog.WriteIMLog(logFolderPath, (isReceived ? "[in] " : "[out] ") + logInfo);
        }

        public static void LogPortal(bool isRequest, string name, string xml)
        {
            // Requests and responses share this log and are told apart by the first word, followed
            // by the name and the raw XML.
            DashboardLog.WritePortalLog(logFolderPath, (isRequest ? "Request " : "Response ") + name + ": " + xml);
        }

        public static void LogContactCenter(string logInfo)
        {
            DashboardLog.WriteContactCenterLog(logFolderPath, logInfo);
        }

        public static void LogConnection(string logInfo)
        {
            DashboardLog.WriteConnectionLog(logFolderPath, logInfo);
        }

        public static void LogGroupConversationsReceivedPerQueue(bool isRequest, string name, string xml)
        {
            // Uses the same request and response format as the portal log, but writes to its own
            // log.
            DashboardLog.WriteGroupConversationsLog(logFolderPath, (isRequest ? "Request " : "Response ") + name + ": " + xml);
        }

        public static void LogACDEventsCSV(string eventDetails)
        {
            DashboardLog.WriteACDEvents(logFolderPath, eventDetails);
        }

        public static void LogCCSEventsCSV(string eventDetails)
        {
            DashboardLog.WriteCCSEvents(logFolderPath, eventDetails);
        }

        public static void LogCCSAgentEventsCSV(string eventDetails)
        {
            DashboardLog.WriteCCSAgentEvents(logFolderPath, eventDetails);
        }

        #endregion
    }
}
