/*
 * Loads a logged-in user's wallboard configuration from XML files into the shared WallBoardApp
 * state. When the user has none of their own files, it seeds that configuration from default XML
 * files kept beside the executable. Most loaders deserialize one file with XmlSerializer, then
 * replace or extend a list on the instance and close the reader in a finally block. They log
 * errors rather than throw, so a missing or bad file leaves the earlier state in place. Display
 * templates are upgraded on disk before they are deserialized, and blank headers are then refilled
 * from StatisticsEnum descriptions. CheckDefaultDisplayTemplate chooses call-center or user-group
 * defaults, loads them, attaches call centers or users, and saves the results.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace UnityDashboard
{
    public sealed partial class WallBoardApp
    {
        /// <summary>
        /// load settings from file, if it exists.
        /// </summary>
        public void LoadUserSettings()
        {
            // Declared outside the try so the finally block can close it. It stays null when no
            // settings file is read, and the null check there then skips the close.
            TextReader reader = null;
            try
            {
                // Despite its name, this is set to true only when the file text begins with a
                // plain XML declaration. Text without that declaration is treated as encrypted and
                // decrypted before parsing. The flag later decides whether SetMacAddress runs.
                bool encrypt = false;
                // The guard needs the file to exist and LastLoginUser to be non-empty. When it
                // fails, ObjSettings keeps whatever it held before, and the normalisation below
                // still applies to it.
                if (File.Exists(ApplicationFolderPath + "/Settings.xml") && LastLoginUser != null &&
                    LastLoginUser != String.Empty)
                {
                    var newXmlString = File.ReadAllText(Path.Combine(Instance.AppFolderPath, Instance.LastLoginUser + "\\Settings.xml"));

                    // A file that begins exactly with this UTF-8 declaration is parsed as is. Any
                    // other text goes through ObjDesCodec.Decrypt, including the same declaration
                    // with different quoting or spacing. If decrypting or parsing throws, the
                    // catch runs and ObjSettings is left unchanged.
                    if (newXmlString.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>"))
                        encrypt = true;
                    else
                        newXmlString = ObjDesCodec.Decrypt(newXmlString);

                    // Parsing from a string reader lets both decrypted text and plain text take
                    // the same deserialization path.
                    reader = new StringReader(newXmlString);
                    var deserializer = new XmlSerializer(typeof(Setting));                    
                    ObjSettings = (Setting)deserializer.Deserialize(reader);
                }
                // Runs whether or not a file was read just now, so settings already in memory are
                // normalised too.
                if (ObjSettings != null)
                {
                    // SetMacAddress runs only when the file was plain XML. Settings that came
                    // through decryption, and settings not read in this call, skip it. The log
                    // line that follows reports SystemMacAddress in both cases.
                    if (ObjSettings != null & encrypt)
                        SetMacAddress();
                    LogInfo("MAC address used is:" + ObjSettings.SystemMacAddress);

                    // A zero or negative SubscriptionCount is replaced with 10. For example, 0 or
                    // -3 become 10, while 5 is kept.
                    if (ObjSettings.SubscriptionCount <= 0)
                        ObjSettings.SubscriptionCount = 10;
                    if (string.IsNullOrWhiteSpace(ObjSettings.CtiApplicationAndChannelSetId))
                    {
                        // A blank or whitespace-only id is replaced with UDB_ followed by a new
                        // GUID string of 36 characters. An existing id is never overwritten, so it
                        // stays the same across repeated calls.
                        ObjSettings.CtiApplicationAndChannelSetId = "UDB_" + Guid.NewGuid().ToString();
                        LogInfo("Set CtiApplicationAndChannelSetId as :" + ObjSettings.CtiApplicationAndChannelSetId);
                    }
                }
                // Logged on every call, including when no settings were loaded.
                LogInfo("Application Version: " + ApplicationVersion);

            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers cannot tell whether loading
                // succeeded.
                LogException("WallBoardApp", "loadUserSettings", ex);
            }
            finally
            {
                // Errors from closing are ignored so they cannot leave the method after the catch
                // above has already handled the main failure.
                try
                {
                    if (reader != null)
                        reader.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// load user groups from file, if it exists.
        /// </summary>
        public void LoadUserGroups()
        {
            TextReader reader = null;
            try
            {
                // The result is published to BWUserGroupList only after a successful deserialize.
                // A missing or malformed file therefore leaves the previous groups in place.
                var userGroupList = new List<UserGroup>();
                // Reads UserGroups.xml directly under ApplicationFolderPath; LastLoginUser is only
                // checked for being non-empty.
                if (File.Exists(ApplicationFolderPath + "/UserGroups.xml") && LastLoginUser != null &&
                    LastLoginUser != String.Empty)
                {
                    reader = new StreamReader(ApplicationFolderPath + "/UserGroups.xml");
                    var deserializer = new XmlSerializer(typeof (List<UserGroup>));
                    userGroupList = (List<UserGroup>) deserializer.Deserialize(reader);
                    BWUserGroupList = userGroupList;
                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadUserGroups", ex);
            }
            finally
            {
                // Unlike most loaders here, this close has no try of its own, so an exception from
                // Close would leave the method.
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Loads CallCenter From the File
        /// </summary>
        public void LoadCallCentersList()
        {
            TextReader reader = null;
            try
            {
                var ccList = new List<Cls>();
                if (File.Exists(ApplicationFolderPath + "/CallCenters.xml") && LastLoginUser != null &&
                    LastLoginUser != String.Empty)
                {
                    reader = new StreamReader(ApplicationFolderPath + "/CallCenters.xml");
                    var deserializer = new XmlSerializer(typeof(List<Cls>));
                    ccList = (List<Cls>)deserializer.Deserialize(reader);
                    // CcListFromFile is replaced wholesale by the list read from the file.
                    CcListFromFile = ccList;
                }

                // The password loop runs over whatever CcListFromFile holds at this point, whether
                // or not a file was read in this call.
                if (CcListFromFile != null)
                {
                    foreach (var cc in CcListFromFile)
                    {
                        // Passwords are decrypted in place, so after the loop the in-memory
                        // entries hold decrypted text. If Decrypt throws on one entry, the loop
                        // stops there and later entries keep their stored value.
                        cc.Password = ObjDesCodec.Decrypt(cc.Password);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadUserGroups", ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                        reader.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// load display templates from file, if it exists.
        /// </summary>
        public void LoadDisplayTemplates()
        {
            // Must run first. It rewrites DisplayTemplates.xml on disk from the old layout, so the
            // deserializer below sees identifier column names that Enum.Parse can match. It also
            // empties the headers, which the last loop then refills.
            LoadOldDisplayTemplates();
            TextReader reader = null;
            try
            {
                var displayTemplateList = new List<DisplayTemplate>();
                if (File.Exists(ApplicationFolderPath + "/DisplayTemplates.xml") && LastLoginUser != null &&
                    LastLoginUser != String.Empty)
                {
                    reader = new StreamReader(ApplicationFolderPath + "/DisplayTemplates.xml");
                    var deserializer = new XmlSerializer(typeof(List<DisplayTemplate>));
                    displayTemplateList = (List<DisplayTemplate>)deserializer.Deserialize(reader);
                    // Replaces DisplayTemplateList only after a successful deserialize. On
                    // failure, the earlier list stays.
                    DisplayTemplateList = displayTemplateList;
                    // Also closed in the finally. Closing a reader twice is allowed, so the second
                    // close does nothing.
                    reader.Close();

                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadDisplayTemplates", ex);
            }
            finally
            {
                try { if (reader != null) reader.Close(); }
                catch (Exception) { }
            }
            // This second phase runs even if loading failed, and in that case works on the earlier
            // contents of DisplayTemplateList.
            try
            {
                foreach (var displayTemplate in DisplayTemplateList)
                {
                    // Each template's conversion has its own try, so one failing template is
                    // logged and the remaining templates are still converted.
                    try
                    {
                        ChangeDisplayTemplate(displayTemplate);
                        ChangeSummaryDisplayTemplate(displayTemplate);
                    }
                    catch (Exception ex)
                    {
                        LogException("WallBoardApp", "LoadDisplayTemplates --- inner loop in foreach", ex);
                    }
                }
                foreach (var displayTemplate in DisplayTemplateList)
                {
                    // Fills blank column headers from the StatisticsEnum description of the column
                    // name. For example, a column queueCallsInQueue whose header was emptied by
                    // the upgrade gets that member's description. A header that has any text is
                    // kept.
                    foreach (var objDisplayUserStats in displayTemplate.DisplayUserStats.IncludedColumnsList)
                    {
                        if (objDisplayUserStats.Header.Length == 0)
                        {
                            // Enum.Parse is case-sensitive here and throws for a column name that
                            // is not in StatisticsEnum. Because the try covers the whole outer
                            // loop, that exception ends the header fill-in for all remaining
                            // templates.
                            objDisplayUserStats.Header =EnumHelper.GetEnumDescription((StatisticsEnum) Enum.Parse(typeof(StatisticsEnum), objDisplayUserStats.Column));
                        }   
                    }
                    // Summary columns get the same fill-in as the user columns above.
                    foreach (var objDisplaySummaryStats in displayTemplate.DisplaySummaryStats.IncludedColumnsList)
                    {
                        if (objDisplaySummaryStats.Header.Length == 0)
                        {
                            objDisplaySummaryStats.Header =EnumHelper.GetEnumDescription((StatisticsEnum) Enum.Parse(typeof(StatisticsEnum), objDisplaySummaryStats.Column));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadDisplayTemplates ---for foreach loop", ex);
            }
        }


        /// <summary>
        /// Upgrades an older DisplayTemplates.xml in place. The file is rewritten only when the old
        /// option-list elements are present, so a file already in the new layout is left alone. An
        /// upgraded file is not rewritten again on later calls.
        /// </summary>
        public void LoadOldDisplayTemplates()
        {
            try
            {
                if (File.Exists(ApplicationFolderPath + "/DisplayTemplates.xml") && this.LastLoginUser != null && this.LastLoginUser != string.Empty)
                {
                    // The existence check uses a slash-joined path and the read uses Path.Combine,
                    // but both name DisplayTemplates.xml in ApplicationFolderPath.
                    string oldTemplateString = File.ReadAllText(Path.Combine(this.ApplicationFolderPath, "DisplayTemplates.xml"));
                    // XDocument.Parse throws on malformed XML. That is logged below and the file
                    // is left as it was, so the XmlSerializer load in LoadDisplayTemplates then
                    // meets the same text.
                    XDocument displayTemplateDoc = XDocument.Parse(oldTemplateString);
                    // Either list being present is enough to trigger the upgrade. Descendants
                    // searches every depth, so Remove deletes every occurrence of both lists
                    // wherever they sit in the tree.
                    if (displayTemplateDoc.Descendants("AgentDisplayOptionList").Count<XElement>() > 0 || (displayTemplateDoc.Descendants("QueueDisplayOptionList").Count<XElement>() > 0))
                    {
                        displayTemplateDoc.Descendants("AgentDisplayOptionList").Remove<XElement>();
                        displayTemplateDoc.Descendants("QueueDisplayOptionList").Remove<XElement>();
                        LogInfo("Remove AgentDisplayOptionList and QueueDisplayOptionList from old dsiplaytmplate.xml");
                        // The text passed on is the re-serialized document with the old lists
                        // removed; RewriteOldDisplayTemplates writes it to DisplayTemplates.xml.
                        this.RewriteOldDisplayTemplates(displayTemplateDoc.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadOldDisplayTemplates", ex);
            }
        }

        /// <summary>
        /// Rewrites DisplayTemplates.xml from the given text by plain string replacement. Known
        /// readable header labels are emptied first, then readable statistic names in element text
        /// become identifier names. The last six phrases become digits: for example, &gt;the
        /// bottom&lt; becomes &gt;1&lt;, and both &gt;no queues&lt; and &gt;no agents&lt; become
        /// &gt;3&lt;. Replacements apply to any element whose text matches, not only to column
        /// elements.
        /// </summary>
        public void RewriteOldDisplayTemplates(string displayTemplatestring)
        {
            try
            {
                // Header replacements must come first because the column replacements also match
                // header text. Without that order, <Header>Inbound Calls</Header> would become
                // <Header>InboundCalls</Header>, miss its header pattern and keep a stale label.
                // Only exact known labels are emptied, so a custom header text survives. Each
                // later pattern is bracketed by > and <, so it matches whole element text only:
                // >Service Level 1< does not touch >Service Level 1 Average< or >% Within Service
                // Level 1<.
                string upgradedXml = new StringBuilder(displayTemplatestring)
                               .Replace("<Header>Inbound Calls</Header>", "<Header/>")
                               .Replace("<Header>Answered Calls</Header>", "<Header/>")
                               .Replace("<Header>Answered Calls Percentage</Header>", "<Header/>")
                               .Replace("<Header>Bounced Calls</Header>", "<Header/>")
                               .Replace("<Header>Bounced Calls Percentage</Header>", "<Header/>")
                               .Replace("<Header>ACD State</Header>", "<Header/>")
                               .Replace("<Header>ACD State Start Time</Header>", "<Header/>")
                               .Replace("<Header>ACD State Duration</Header>", "<Header/>")
                               .Replace("<Header>Inbound Call Duration</Header>", "<Header/>")
                               .Replace("<Header>Inbound Call Duration Percentage</Header>", "<Header/>")
                               .Replace("<Header>Inbound ACD Average Call Duration</Header>", "<Header/>")
                               .Replace("<Header>Inbound Average Call Duration</Header>", "<Header/>")
                               .Replace("<Header>Outbound ACD Calls</Header>", "<Header/>")
                               .Replace("<Header>Outbound Calls</Header>", "<Header/>")
                               .Replace("<Header>Outbound Internal Calls</Header>", "<Header/>")
                               .Replace("<Header>Outbound External Calls</Header>", "<Header/>")
                               .Replace("<Header>Outbound Call Duration</Header>", "<Header/>")
                               .Replace("<Header>Outbound Call Duration Percentage</Header>", "<Header/>")
                               .Replace("<Header>Outbound Average Call Duration</Header>", "<Header/>")
                               .Replace("<Header>Total ACD Calls</Header>", "<Header/>")
                               .Replace("<Header>Total ACD Call Duration</Header>", "<Header/>")
                               .Replace("<Header>Total ACD Average Call Duration</Header>", "<Header/>")
                               .Replace("<Header>Total Calls</Header>", "<Header/>")
                               .Replace("<Header>Total Call Duration</Header>", "<Header/>")
                               .Replace("<Header>Total Average Call Duration</Header>", "<Header/>")
                               .Replace("<Header>Transferred Calls</Header>", "<Header/>")
                               .Replace("<Header>Inbound Idle</Header>", "<Header/>")
                               .Replace("<Header>Outbound Idle</Header>", "<Header/>")
                               .Replace("<Header>Hook State</Header>", "<Header/>")
                               .Replace("<Header>Hook State Duration</Header>", "<Header/>")
                               .Replace("<Header>ACD And Hook State</Header>", "<Header/>")
                               .Replace("<Header>Inbound Calls Percentage</Header>", "<Header/>")
                               .Replace("<Header>Calls In Queue</Header>", "<Header/>")
                               .Replace("<Header>Longest Wait Time</Header>", "<Header/>")
                               .Replace("<Header>Average Wait Time</Header>", "<Header/>")
                               .Replace("<Header>Current Handle Time</Header>", "<Header/>")
                               .Replace("<Header>Current Speed of Answer</Header>", "<Header/>")
                               .Replace("<Header>Abandoned Calls</Header>", "<Header/>")
                               .Replace("<Header>Abandoned Calls Percentage</Header>", "<Header/>")
                               .Replace("<Header>Missed Calls</Header>", "<Header/>")
                               .Replace("<Header>Missed Calls Percentage</Header>", "<Header/>")
                               .Replace("<Header>Escaped Calls</Header>", "<Header/>")
                               .Replace("<Header>Escaped Calls Percentage</Header>", "<Header/>")
                               .Replace("<Header>Supervisor Transferred</Header>", "<Header/>")
                               .Replace("<Header>Supervisor Transferred Percentage</Header>", "<Header/>")
                               .Replace("<Header>Overflowed Calls</Header>", "<Header/>")
                               .Replace("<Header>Overflowed Calls Percentage</Header>", "<Header/>")
                               .Replace("<Header>Overflowed Calls - Wait Time</Header>", "<Header/>")
                               .Replace("<Header>Overflowed Calls - Queue Size</Header>", "<Header/>")
                               .Replace("<Header>Staffed Ratio</Header>", "<Header/>")
                               .Replace("<Header>Outbound Calls Percentage</Header>", "<Header/>")
                               .Replace("<Header>Stranded Calls</Header>", "<Header/>")
                               .Replace("<Header>Agents Available</Header>", "<Header/>")
                               .Replace("<Header>Average Abandoned Time</Header>", "<Header/>")
                               .Replace("<Header>Callcenter Status</Header>", "<Header/>")
                               .Replace("<Header>Agents Awaiting Call</Header>", "<Header/>")
                               .Replace("<Header>Live Calls</Header>", "<Header/>")
                               .Replace("<Header>% Within Service Level 1</Header>", "<Header/>")
                               .Replace("<Header>Service Level 1</Header>", "<Header/>")
                               .Replace("<Header>Service Level 1 Average</Header>", "<Header/>")
                               .Replace("<Header>% Within Service Level 2</Header>", "<Header/>")
                               .Replace("<Header>Service Level 2</Header>", "<Header/>")
                               .Replace("<Header>Service Level 2 Average</Header>", "<Header/>")
                               .Replace("<Header>% Within Service Level 3</Header>", "<Header/>")
                               .Replace("<Header>Service Level 3</Header>", "<Header/>")
                               .Replace("<Header>Service Level 3 Average</Header>", "<Header/>")
                               .Replace("<Header>% Within Service Level 4</Header>", "<Header/>")
                               .Replace("<Header>Service Level 4</Header>", "<Header/>")
                               .Replace("<Header>Service Level 4 Average</Header>", "<Header/>")
                               .Replace("<Header>% Within Service Level 5</Header>", "<Header/>")
                               .Replace("<Header>Service Level 5</Header>", "<Header/>")
                               .Replace("<Header>Service Level 5 Average</Header>", "<Header/>")
                               .Replace(">Inbound Calls<", ">InboundCalls<")
                               .Replace(">Answered Calls<", ">AnsweredCalls<")
                               .Replace(">Answered Calls Percentage<", ">AnsweredCallsPercentage<")
                               .Replace(">Bounced Calls<", ">BouncedCalls<")
                               .Replace(">Bounced Calls Percentage<", ">BouncedCallsPercentage<")
                               .Replace(">ACD State<", ">agentAcdState<")
                               .Replace(">ACD State Start Time<", ">agentAcdStateStartDateTime<")
                               .Replace(">ACD State Duration<", ">agentAcdStateDuration<")
                               .Replace(">Inbound Call Duration<", ">InboundCallDuration<")
                               .Replace(">Inbound Call Duration Percentage<", ">agentInboundCallDurationPercentage<")
                               .Replace(">Inbound ACD Average Call Duration<", ">agentInboundAcdAverageCallDuration<")
                               .Replace(">Inbound Average Call Duration<", ">InboundAverageCallDuration<")
                               .Replace(">Outbound ACD Calls<", ">agentOutboundAcdCalls<")
                               .Replace(">Outbound Calls<", ">OutboundCalls<")
                               .Replace(">Outbound Internal Calls<", ">agentOutboundInternalCalls<")
                               .Replace(">Outbound External Calls<", ">agentOutboundExternalCalls<")
                               .Replace(">Outbound Call Duration<", ">OutboundCallDuration<")
                               .Replace(">Outbound Call Duration Percentage<", ">agentOutboundCallDurationPercentage<")
                               .Replace(">Outbound Average Call Duration<", ">OutboundAverageCallDuration<")
                               .Replace(">Total ACD Calls<", ">agentTotalAcdCalls<")
                               .Replace(">Total ACD Call Duration<", ">agentTotalAcdCallDuration<")
                               .Replace(">Total ACD Average Call Duration<", ">agentTotalAcdAverageCallDuration<")
                               .Replace(">Total Calls<", ">TotalCalls<")
                               .Replace(">Total Call Duration<", ">TotalCallDuration<")
                               .Replace(">Total Average Call Duration<", ">AverageCallDuration<")
                               .Replace(">Transferred Calls<", ">agentTransferredCalls<")
                               .Replace(">Inbound Idle<", ">agentInboundIdle<")
                               .Replace(">Outbound Idle<", ">agentOutboundIdle<")
                               .Replace(">Hook State<", ">agentHookState<")
                               .Replace(">Hook State Duration<", ">agentHookStateDuration<")
                               .Replace(">ACD And Hook State<", ">agentAcdHookState<")
                               .Replace(">Inbound Calls Percentage<", ">queueInboundCallsPercentage<")
                               .Replace(">Calls In Queue<", ">queueCallsInQueue<")
                               .Replace(">Longest Wait Time<", ">queueLongestWaitTime<")
                               .Replace(">Average Wait Time<", ">queueAverageWaitTime<")
                               .Replace(">Current Handle Time<", ">queueCurrentHandleTime<")
                               .Replace(">Current Speed of Answer<", ">queueCurrentAnswerSpeed<")
                               .Replace(">Abandoned Calls<", ">queueAbandonedCalls<")
                               .Replace(">Abandoned Calls Percentage<", ">queueAbandonedCallsPercentage<")
                               .Replace(">Missed Calls<", ">queueTotalMissedCalls<")
                               .Replace(">Missed Calls Percentage<", ">queueTotalMissedCallsPercentage<")
                               .Replace(">Escaped Calls<", ">queueEscapedCalls<")
                               .Replace(">Escaped Calls Percentage<", ">queueEscapedCallsPercentage<")
                               .Replace(">Supervisor Transferred<", ">queueSupervisorTransferred<")
                               .Replace(">Supervisor Transferred Percentage<",
                                        ">queueSupervisorTransferredPercentage<")
                               .Replace(">Overflowed Calls<", ">queueOverflowedCalls<")
                               .Replace(">Overflowed Calls Percentage<", ">queueOverflowedCallsPercentage<")
                               .Replace(">Overflowed Calls - Wait Time<", ">queueOverflowedCallsWaitTime<")
                               .Replace(">Overflowed Calls - Queue Size<", ">queueOverflowedCallsQueueSize<")
                               .Replace(">Staffed Ratio<", ">queueStaffedRatio<")
                               .Replace(">Outbound Calls Percentage<", ">queueOutboundCallsPercentage<")
                               .Replace(">Stranded Calls<", ">queueStrandedCalls<")
                               .Replace(">Agents Available<", ">queueAgentsAvailable<")
                               .Replace(">Average Abandoned Time<", ">queueAverageAbandonedTime<")
                               .Replace(">Callcenter Status<", ">queueCallcenterStatus<")
                               .Replace(">Agents Awaiting Call<", ">queueAgentsAwaitingCall<")
                               .Replace(">Live Calls<", ">queueLiveCalls<")
                               .Replace(">% Within Service Level 1<", ">queueServiceLevel1<")
                               .Replace(">Service Level 1<", ">queueCallsAnsweredSL1<")
                               .Replace(">Service Level 1 Average<", ">queueAvgServiceLevel1<")
                               .Replace(">% Within Service Level 2<", ">queueServiceLevel2<")
                               .Replace(">Service Level 2<", ">queueCallsAnsweredSL2<")
                               .Replace(">Service Level 2 Average<", ">queueAvgServiceLevel2<")
                               .Replace(">% Within Service Level 3<", ">queueServiceLevel3<")
                               .Replace(">Service Level 3<", ">queueCallsAnsweredSL3<")
                               .Replace(">Service Level 3 Average<", ">queueAvgServiceLevel3<")
                               .Replace(">% Within Service Level 4<", ">queueServiceLevel4<")
                               .Replace(">Service Level 4<", ">queueCallsAnsweredSL4<")
                               .Replace(">Service Level 4 Average<", ">queueAvgServiceLevel4<")
                               .Replace(">% Within Service Level 5<", ">queueServiceLevel5<")
                               .Replace(">Service Level 5<", ">queueCallsAnsweredSL5<")
                               .Replace(">Service Level 5 Average<", ">queueAvgServiceLevel5<")
                               .Replace(">the top<", ">0<")
                               .Replace(">the bottom<", ">1<")
                               .Replace(">all queues<", ">2<")
                               .Replace(">no queues<", ">3<")
                               .Replace(">all agents<", ">2<")
                               .Replace(">no agents<", ">3<")
                               .ToString();
                // Overwrites DisplayTemplates.xml with the upgraded text. The log line below runs
                // only after the write succeeds; a failed write is logged by the catch.
                File.WriteAllText(Path.Combine(ApplicationFolderPath, "DisplayTemplates.xml"), upgradedXml);
                LogInfo("Replaces old stats value with enum");
            }
            catch (Exception ex)
            {
                // Errors are logged only, so LoadDisplayTemplates goes on to read whatever is on
                // disk.
                LogException("WallBoardApp", "RewriteOldDisplayTemplates", ex);
            }
        }

        /// <summary>
        /// load view maps from file, if it exists.
        /// </summary>
        public void LoadViewMaps()
        {

            TextReader reader = null;
            try
            {
                var viewMapList = new List<ViewMap>();
                if (File.Exists(ApplicationFolderPath + "/ViewMaps.xml") && LastLoginUser != null &&
                   LastLoginUser != String.Empty)
                {
                    reader = new StreamReader(ApplicationFolderPath + "/ViewMaps.xml");
                    var deserializer = new XmlSerializer(typeof(List<ViewMap>));
                    viewMapList = (List<ViewMap>)deserializer.Deserialize(reader);
                    // When the license type name contains Tabular, maps are split by IsCharting
                    // and appended to the existing ChartingViewMapList and ViewMapList. Other
                    // license types replace ViewMapList with the whole file, charting maps
                    // included. For example, three maps with one charting, under a Tabular
                    // license, add one map to ChartingViewMapList and two to ViewMapList.
                    if (Instance.ObjLicensing.LicenseType.ToString().Contains("Tabular"))
                    {
                        // A failure part-way through the split is logged here, and the maps
                        // already added stay in the lists.
                        try
                        {
                            foreach (var objViewMap in viewMapList)
                            {
                                if (objViewMap.IsCharting)
                                    ChartingViewMapList.Add(objViewMap);
                                else
                                    ViewMapList.Add(objViewMap);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogException("WallBoardApp", "foreach (ViewMap objViewMap in ViewMapArray)", ex);
                        }
                    }
                    else
                        ViewMapList = viewMapList;

                    // Clear empties the old list object before the field is pointed at the new
                    // list from FindAll, so anything else still holding the old list sees it
                    // emptied. The filter reads ViewMapList, so under a Tabular license it also
                    // picks up flagged maps that were in the list before this call.
                    ViewsToShowInDashboard.Clear();
                    ViewsToShowInDashboard = ViewMapList.FindAll(view => view.IsShowViewinDashboard);
                }

            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadViewMaps", ex);
            }
            finally
            {
                try { if (reader != null) reader.Close(); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Reads Installation.xml from the process's current working directory, which can differ
        /// from both the executable folder and ApplicationFolderPath. No logged-in user is
        /// required.
        /// </summary>
        public void LoadInstallationSettings()
        {
            TextReader reader = null;
            try
            {
                string installXmlPath = Path.Combine(Environment.CurrentDirectory, "Installation.xml");

                if (File.Exists(installXmlPath))
                {
                    reader = new StreamReader(installXmlPath);
                    var deserializer = new XmlSerializer(typeof(InstallationSettings));
                    // Replaced only when the file deserializes. A missing file, or an error that
                    // is logged below, leaves ObjInstallationSettings as it was.
                    ObjInstallationSettings = (InstallationSettings)deserializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadInstallation", ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                        reader.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// check default display template.
        /// </summary>
        public String CheckDefaultDisplayTemplate()
        {
            // Default files are looked up beside the executable, while the user's own files are
            // checked in ApplicationFolderPath.
            String appPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // Defaults are loaded only when none of the four user files exist and a user is logged
            // in. A single existing file, such as ViewMaps.xml alone, skips the defaults and the
            // method returns an empty string.
            if (!File.Exists(ApplicationFolderPath + "/DisplayTemplates.xml") &&
                !File.Exists(ApplicationFolderPath + "/ViewMaps.xml") && !File.Exists(ApplicationFolderPath + "/VisualTemplate.xml") && !File.Exists(ApplicationFolderPath + "/UserGroups.xml") &&
                LastLoginUser != null && LastLoginUser != string.Empty)
            {
                // Any known call center selects the call-center defaults; with none, the
                // user-group defaults are used instead.
                if (BWCallCenterDictionary.Count > 0)
                {
                    //load default templates for callcenter
                    if (File.Exists(appPath + "/DefaultDisplayTemplatesCallCenter.xml") &&
                        File.Exists(appPath + "/DefaultViewMaps.xml") && File.Exists(appPath + "/DefaultVisualTemplate.xml"))
                    {
                        // The loads must come before the two Set calls, which append call-center
                        // keys to the lists these loads fill. Each of these steps calls a save
                        // method after changing its list.
                        LoadDefaultDisplayTemplates("CallCenter", appPath);
                        LoadDefaultViewMaps(appPath);
                        LoadDefaultVisualDisplayTempate(appPath);
                        SetCallcentersToViewMaps();
                        SetCallcentersToVisualDisplayTemplate();
                        // Tells the caller which defaults were applied. The empty string at the
                        // end means none were, including when a required default file is missing.
                        return "CallCenter";
                    }
                    else
                        LogInfo("Default Templates for callcenter Not Found");
                }
                else
                {
                    //load default templates for usergroup
                    if (File.Exists(appPath + "/DefaultDisplayTemplatesUserGroup.xml") &&
                        File.Exists(appPath + "/DefaultViewMaps.xml") && File.Exists(appPath + "/DefaultUserGroups.xml"))
                    {
                        // The user-group branch loads no visual template. LoadDefaultUserGroups
                        // also fills each group's included users and saves the groups.
                        LoadDefaultDisplayTemplates("UserGroup", appPath);
                        LoadDefaultViewMaps(appPath);
                        LoadDefaultUserGroups(appPath);
                        RemoveChartingFromViewMaps();
                        SetGroupIdInViews("VM_@f6af23c3-5a7d-484c-b5f4-f16ea4b88c2f");
                        return "UserGroup";
                    }
                    else
                        LogInfo("Default Templates for usergroup Not Found");
                }
            }
            return "";
        }

        /// <summary>
        /// param selects the file suffix: CallCenter reads DefaultDisplayTemplatesCallCenter.xml
        /// and UserGroup reads DefaultDisplayTemplatesUserGroup.xml from path. The rest mirrors
        /// LoadDisplayTemplates, but without the old-format upgrade.
        /// </summary>
        public void LoadDefaultDisplayTemplates(String param, String path)
        {
            TextReader reader = null;
            try
            {
                var displayTemplateList = new List<DisplayTemplate>();
                if (File.Exists(path + "/DefaultDisplayTemplates" + param + ".xml") && LastLoginUser != null &&
                    LastLoginUser != String.Empty)
                {
                    LogInfo("Load DefaultDisplaytemplates for callcenter");
                    reader = new StreamReader(path + "/DefaultDisplayTemplates" + param + ".xml");
                    var deserializer = new XmlSerializer(typeof(List<DisplayTemplate>));
                    displayTemplateList = (List<DisplayTemplate>)deserializer.Deserialize(reader);
                    // Replaces DisplayTemplateList wholesale with the defaults.
                    DisplayTemplateList = displayTemplateList;
                    reader.Close();
                    // Saving runs before the conversion and header fill-in below, so it is invoked
                    // on the templates as read from the default file.
                    SaveDisplayTemplates();
                }

            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadDefaultDisplayTemplates", ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                        reader.Close();
                }
                catch (Exception) { }
            }
            // Same two-phase fix-up as LoadDisplayTemplates: a per-template conversion with its
            // own error handling, then blank headers filled from StatisticsEnum. One unknown
            // column name stops the fill for all remaining templates.
            try
            {
                foreach (var displayTemplate in DisplayTemplateList)
                {
                    try
                    {
                        ChangeDisplayTemplate(displayTemplate);
                        ChangeSummaryDisplayTemplate(displayTemplate);
                    }
                    catch (Exception ex)
                    {
                        LogException("WallBoardApp", "LoadDefaultDisplayTemplates --- inner loop in foreach", ex);
                    }
                }
                foreach (var displayTemplate in DisplayTemplateList)
                {
                    foreach (var objDisplayUserStats in displayTemplate.DisplayUserStats.IncludedColumnsList)
                    {
                        if (objDisplayUserStats.Header.Length == 0)
                        {
                            objDisplayUserStats.Header =EnumHelper.GetEnumDescription((StatisticsEnum) Enum.Parse(typeof(StatisticsEnum), objDisplayUserStats.Column));
                        }
                    }
                    foreach (var objDisplaySummaryStats in displayTemplate.DisplaySummaryStats.IncludedColumnsList)
                    {
                        if (objDisplaySummaryStats.Header.Length == 0)
                        {
                            objDisplaySummaryStats.Header =EnumHelper.GetEnumDescription((StatisticsEnum) Enum.Parse(typeof(StatisticsEnum), objDisplaySummaryStats.Column));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadDefaultDisplayTemplates ---for foreach loop", ex);
            }
        }

        /// <summary>
        /// Same license-based split as LoadViewMaps, but ViewsToShowInDashboard is not rebuilt
        /// here.
        /// </summary>
        public void LoadDefaultViewMaps(String path)
        {

            TextReader reader = null;
            try
            {
                var viewMapList = new List<ViewMap>();
                if (File.Exists(path + "/DefaultViewMaps.xml") && LastLoginUser != null &&
                   LastLoginUser != String.Empty)
                {
                    LogInfo("Load Default Viewmaps for usergroups");
                    reader = new StreamReader(path + "/DefaultViewMaps.xml");
                    var deserializer = new XmlSerializer(typeof(List<ViewMap>));
                    // Under a Tabular license, the default maps are appended to any maps already
                    // in the two lists; otherwise ViewMapList is replaced.
                    viewMapList = (List<ViewMap>)deserializer.Deserialize(reader);
                    if (Instance.ObjLicensing.LicenseType.ToString().Contains("Tabular"))
                    {
                        try
                        {
                            foreach (var objViewMap in viewMapList)
                            {
                                if (objViewMap.IsCharting)
                                    ChartingViewMapList.Add(objViewMap);
                                else
                                    ViewMapList.Add(objViewMap);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogException("WallBoardApp", "foreach (ViewMap objViewMap in ViewMapArray)", ex);
                        }
                    }
                    else
                        ViewMapList = viewMapList;
                }

            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadDefaultViewMaps", ex);
            }
            finally
            {
                try
                {
                    // The save runs whenever the reader was opened, even if deserializing then
                    // threw, and it runs before the close. A save or close error is swallowed by
                    // the empty catch.
                    if (reader != null)
                    {
                        SaveViewMaps();
                        reader.Close();
                    }
                }
                catch (Exception) { }
            }
        }

        public void LoadDefaultVisualDisplayTempate(String path)
        {
            TextReader reader = null;
            try
            {
                var visualDisplayTemplateList = new List<VisualTemplate>();
                if (File.Exists(path + "/DefaultVisualTemplate.xml") && LastLoginUser != null &&
                  LastLoginUser != String.Empty)
                {
                    LogInfo("Load Default VisualDisplay Templates");
                    reader = new StreamReader(path + "/DefaultVisualTemplate.xml");
                    var deserializer = new XmlSerializer(typeof(List<VisualTemplate>));
                    visualDisplayTemplateList = (List<VisualTemplate>)deserializer.Deserialize(reader);
                    // VisualTemplateList is replaced wholesale, and only after a successful
                    // deserialize.
                    VisualTemplateList = visualDisplayTemplateList;
                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadVisualDisplayTempate", ex);
            }
            finally
            {
                // Saves whenever the file was opened, even after a deserialize failure. This
                // finally has no try of its own, so an error from the save or the close leaves the
                // method.
                if (reader != null)
                {
                    SaveVisualDisplayTemplates();
                    reader.Close();
                }
            }
        }


        /// <summary>
        /// load user groups from file, if it exists.
        /// </summary>
        private void LoadDefaultUserGroups(String path)
        {
            TextReader reader = null;
            try
            {
                var userGroupList = new List<UserGroup>();
                if (File.Exists(path + "/DefaultUserGroups.xml") && LastLoginUser != null &&
                   LastLoginUser != String.Empty)
                {
                    LogInfo("Load Default User Groups");
                    reader = new StreamReader(path + "/DefaultUserGroups.xml");
                    var deserializer = new XmlSerializer(typeof(List<UserGroup>));
                    userGroupList = (List<UserGroup>)deserializer.Deserialize(reader);
                    // Replaces BWUserGroupList only after a successful deserialize.
                    BWUserGroupList = userGroupList;
                }
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "LoadUserGroups", ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            // These two calls run even when the default file is missing or failed to load, and
            // then work on whatever BWUserGroupList already holds. They are outside the try, so an
            // exception from them, such as a missing dictionary key in SetIncludedUserList,
            // reaches the caller.
            SetIncludedUserList();
            SaveUsergroup();
        }

        /// <summary>
        /// Adds the monitorable users of the group to every user group, within the licence's agent limit.
        /// </summary>
        public void SetIncludedUserList()
        {
            // Trial and the two 100Plus license types add every monitorable member of the
            // profile's group to every user group, with no cap. License types in neither branch
            // add nothing.
            if (Instance.ObjLicensing.LicenseType == LicenseType.Trial || Instance.ObjLicensing.LicenseType == LicenseType.Tabular100Plus || Instance.ObjLicensing.LicenseType == LicenseType.Graphical100Plus)
            {
                // Indexing the dictionaries throws KeyNotFoundException when the profile's group
                // id or a member id is absent, and nothing in this method catches it.
                BWGroup objQMSUserGroup = Instance.BWGroupdictionary[Instance.ObjUserProfile.GroupId];
                foreach (UserGroup userGroup in BWUserGroupList)
                {
                    foreach (string userId in objQMSUserGroup.BWUserIdList)
                    {
                        BWUser objQMSUser = Instance.BWUserdictionary[userId];
                        if (CanBeMonitored(objQMSUser.FirstName))
                        {
                            // Users are added by LoginID, while the monitoring check is made on
                            // FirstName.
                            userGroup.IncludedUserList.Add(objQMSUser.LoginID);
                        }
                    }
                }
            }
            else if (Instance.ObjLicensing.LicenseType == LicenseType.Tabular30 || Instance.ObjLicensing.LicenseType == LicenseType.Graphical30 || Instance.ObjLicensing.LicenseType == LicenseType.Tabular100 || Instance.ObjLicensing.LicenseType == LicenseType.Graphical100)
            {
                // agentCount is shared across all user groups, so the cap is a total across groups
                // rather than per group. For example, with a limit of 30, 20 monitorable members
                // and two user groups, the first group gets all 20 and the second gets the first
                // 10 (counts 21 to 30). The rest are skipped.
                int agentCount = 0;
                // The cap comes from the license name: a name containing 30 gives 30, and any
                // other type in this branch gives 100.
                int agentLimit = Instance.ObjLicensing.LicenseType.ToString().Contains("30") ? 30 : 100;
                BWGroup objQMSUserGroup = Instance.BWGroupdictionary[Instance.ObjUserProfile.GroupId];
                foreach (UserGroup userGroup in BWUserGroupList)
                {
                    foreach (string userId in objQMSUserGroup.BWUserIdList)
                    {
                        BWUser objQMSUser = Instance.BWUserdictionary[userId];
                        if (CanBeMonitored(objQMSUser.FirstName))
                        {
                            // The counter rises before the check, so it keeps climbing past the
                            // cap. Once it exceeds the limit, no further users are added to any
                            // group.
                            agentCount++;
                            if (agentCount <= agentLimit)
                                userGroup.IncludedUserList.Add(objQMSUser.LoginID);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Adds all call centers to the non-charting view maps and saves them.
        /// </summary>
        public void SetCallcentersToViewMaps()
        {
            try
            {
                LogInfo("Set callcenters to default viewmaps");
                foreach (var view in ViewMapList)
                {
                    // Charting maps are skipped. Every non-charting map gets every call-center key
                    // appended to its CheckedCallCenterList.
                    if (!view.IsCharting)
                    {
                        foreach (var cc in BWCallCenterDictionary.Keys)
                        {
                            view.CheckedCallCenterList.Add(cc);
                        }
                    }
                }
                // Saved only when the loop completes. An exception part-way leaves the earlier
                // maps updated in memory but unsaved.
                SaveViewMaps();
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "SetCallcentersToViewMaps", ex);
            }
        }

        public void SetCallcentersToVisualDisplayTemplate()
        {
            try
            {
                LogInfo("Set callcenters to VisualDisplayTemplates");
                foreach (var display in VisualTemplateList)
                {
                    // Every visual template gets every call-center key appended to its
                    // DefaultDatasourceList, with no charting filter.
                    foreach (var cc in BWCallCenterDictionary.Keys)
                    {
                        display.DefaultDatasourceList.Add(cc);
                    }
                }
                // Saved only after all templates are updated. An exception in the loop skips the
                // save and is logged below.
                SaveVisualDisplayTemplates();
            }
            catch (Exception ex)
            {
                LogException("WallBoardApp", "SetCallcentersToVisualDisplayTemplate", ex);
            }
        }

    }
}
