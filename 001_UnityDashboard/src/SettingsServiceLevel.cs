/*
 * Keeps service-level statistics for a call center: five per-interval levels and five cumulative
 * levels, each a ServiceLevelModel, plus counts of total calls. IncrementCallAnswered and
 * incrementTotalCalls count calls as they arrive, but only inside the shared
 * StartServicelevel–EndServicelevel window on WallBoardApp.Instance. Calls that arrive after the
 * window ends are held in callsDuringProcessing. When the window is over, SetNextInterval runs
 * ProcessServiceLevel for each call center to turn counts into percentages and write a CSV line,
 * then opens a new window from the interval setting and folds the held calls into it.
 * PurgeServiceLevel zeroes the counts and percentages.
 */
using System;

namespace UnityDashboard
{
    /// <summary>
    /// Each call center has its own instance as objSettingsServiceLevel. ProcessServiceLevel and
    /// the interval methods work on the call center passed in or on the WallBoardApp dictionary,
    /// not on the instance they are called on. That is why SetServiceLevelIsSet calls them through
    /// the shared ObjSettings.ServiceLevel instance.
    /// </summary>
    public class SettingsServiceLevel
    {
        /// <summary>
        /// Backing field for CumilativeTotalCallsInlastIntervel. Write through the property, not
        /// this field, so the change event is raised.
        /// </summary>
        int cumilativeTotalCallsInlastIntervel;
        #region properties 
        /// <summary>
        /// Per-interval levels 1 to 5. Their CallsAnswered is set back to zero each time an
        /// interval is processed. Each pairs with the cumulative level of the same number.
        /// </summary>
        public ServiceLevelModel ServiceLevel1 { get; set; }
        /// <summary>
        /// Cumulative levels 1 to 5. Their CallsAnswered is only cleared by PurgeServiceLevel, so
        /// their percentage covers all calls since the last purge. IncrementCallAnswered copies
        /// Start and End onto them from the matching per-interval level.
        /// </summary>
        public ServiceLevelModel CumilativeServiceLevel1 { get; set; }
        public ServiceLevelModel ServiceLevel2 { get; set; }
        public ServiceLevelModel CumilativeServiceLevel2 { get; set; }
        public ServiceLevelModel ServiceLevel3 { get; set; }
        public ServiceLevelModel CumilativeServiceLevel3 { get; set; }
        public ServiceLevelModel ServiceLevel4 { get; set; }
        public ServiceLevelModel CumilativeServiceLevel4 { get; set; }
        public ServiceLevelModel ServiceLevel5 { get; set; }
        public ServiceLevelModel CumilativeServiceLevel5 { get; set; }
        /// <summary>
        /// Calls counted inside the current window. Divisor for the per-interval percentages; set
        /// to zero at the end of each processing pass.
        /// </summary>
        public int TotalCalls { get; set; }
        /// <summary>
        /// Snapshot of TotalCalls taken just before it is reset in ProcessServiceLevel, so the
        /// finished interval's count can still be shown.
        /// </summary>
        public int TotalCallsInlastIntervel { get; set; }
        /// <summary>
        /// Calls counted since the last purge. Divisor for the cumulative percentages; processing
        /// never resets it.
        /// </summary>
        public int CumilativeTotalCalls { get; set; }
        
        /// <summary>
        /// Parameterless handler type for the cumulative-total change event; subscribers read the
        /// new value from the property.
        /// </summary>
        public delegate void CumilativeTotalCallsInlastIntervelHandler();

        /// <summary>
        /// Starts with an empty delegate, so Invoke in the setter always has a target even when no
        /// outside handler is attached.
        /// </summary>
        public event CumilativeTotalCallsInlastIntervelHandler CumilativeTotalCallsInlastIntervelValueChanged = delegate { };

        public int CumilativeTotalCallsInlastIntervel
        {
            get { return cumilativeTotalCallsInlastIntervel; }
            // Raises the change event on every assignment, even when the new value equals the old
            // one. Purge, which assigns 0, therefore raises it too.
            set { cumilativeTotalCallsInlastIntervel = value; 
                  // A handler that throws is ignored here, so a failing subscriber cannot stop the
                  // caller that set the value.
                  try { CumilativeTotalCallsInlastIntervelValueChanged.Invoke(); }
                  catch (Exception) {
                                    }
            }
        }

        #endregion

        /// <summary>
        /// Starts at -1 and goes up once for each processing pass in which at least one level
        /// exists. The first pass logs 0. PurgeServiceLevel sets it back to -1.
        /// </summary>
        public int SLProcessCounter = -1;

        /// <summary>
        /// Counts calls stamped after EndServicelevel that arrive before SetNextInterval has opened
        /// the next window. addCallCountProcessedDuringServicelevelChange adds them to the new
        /// interval's totals and clears this counter.
        /// </summary>
        public int callsDuringProcessing = 0;

        #region Methods
        /// <summary>
        /// Class Constructor
        /// </summary>
        public SettingsServiceLevel()
        {
            try
            {
                // Per-interval names come from the language tag, lower-cased, with the level
                // number appended. If the lookup fails partway, the catch logs it and the levels
                // not yet assigned stay null.
                this.ServiceLevel1 = new ServiceLevelModel(WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 1");
                this.ServiceLevel2 = new ServiceLevelModel(WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 2");
                this.ServiceLevel3 = new ServiceLevelModel( WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 3");
                this.ServiceLevel4 = new ServiceLevelModel(WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 4");
                this.ServiceLevel5 = new ServiceLevelModel(WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 5");

                // Cumulative names are fixed English text and do not go through the language
                // lookup.
                this.CumilativeServiceLevel1 = new ServiceLevelModel("Average Service Level 1");
                this.CumilativeServiceLevel2 = new ServiceLevelModel("Average Service Level 2");
                this.CumilativeServiceLevel3 = new ServiceLevelModel("Average Service Level 3");
                this.CumilativeServiceLevel4 = new ServiceLevelModel("Average Service Level 4");
                this.CumilativeServiceLevel5 = new ServiceLevelModel("Average Service Level 5");
            }
            catch (Exception ex)
            {
                  // Construction never throws. A failure is only logged, and the later methods
                  // then meet null levels inside their own catch blocks.
                  WallBoardApp.LogException("SettingsServiceLevel","SettingsServiceLevel()",ex);
            }
        }

        /// <summary>
        /// Counts one call into TotalCalls and CumilativeTotalCalls if its time falls in the
        /// current window. A call after the window goes into callsDuringProcessing instead, and a
        /// call before the window is not counted anywhere. A null date means now.
        /// </summary>
        public void incrementTotalCalls(DateTime? date = null)
        {
            try
            {
                // Whether any level exists is checked on the shared ObjSettings.ServiceLevel
                // instance, not on this instance's own levels. With no level configured there, no
                // call is counted at all.
                if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.IsServiceLevelExist() || WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2.IsServiceLevelExist() ||
                    WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3.IsServiceLevelExist() || WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4.IsServiceLevelExist() ||
                    WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5.IsServiceLevelExist())
                {

                    // Callers such as IncrementCallAnswered pass their own timestamp, so the same
                    // instant is used for the total and for each level.
                    if (date == null)
                        date = DateTime.Now;
                    // Both ends of the window are inclusive. With a window of 10:00–10:15, a call
                    // at exactly 10:15:00 still counts in this interval.
                    if (WallBoardApp.Instance.StartServicelevel <= date && WallBoardApp.Instance.EndServicelevel >= date)
                    {
                        // The interval total and the cumulative total always move together here,
                        // so the cumulative total is never smaller than the interval total.
                        TotalCalls = TotalCalls + 1;
                        CumilativeTotalCalls = CumilativeTotalCalls + 1;
                    }
                    else
                    {
                        // Only calls after the window's end are held. For example, a call at 10:16
                        // in a 10:00–10:15 window, before SetNextInterval has run, adds 1 here;
                        // that 1 later joins the 10:16 window's TotalCalls.
                        if (WallBoardApp.Instance.EndServicelevel < date)
                        {
                            //next interval
                            callsDuringProcessing++;
                            WallBoardApp.LogInfo("incrementTotalCalls()==> between servicelevels");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                   // Any failure is logged and the call goes uncounted; nothing is thrown to the
                   // event source.
                   WallBoardApp.LogException("SettingsServiceLevel","incrementTotalCalls()",ex);
            }
             
        }

        /// <summary>
        /// Closes the finished interval for the call center passed in. For each level that exists,
        /// it computes the per-interval and cumulative percentages, snapshots and resets the
        /// per-interval answered count, then logs one CSV line and rolls the call totals over. It
        /// does nothing until the window's end has passed.
        /// </summary>
        public void ProcessServiceLevel(CallCenter objCallCenter)
        {
            try
            {
                // With no interval configured there is no window to close, so nothing is processed
                // or logged.
                if (WallBoardApp.Instance.ObjSettings.ServiceLevelInterval != null && WallBoardApp.Instance.ObjSettings.ServiceLevelInterval != string.Empty)
                {
                    
                    // Compares against the window end as it stands now. SetNextInterval calls this
                    // before it moves the window, so the interval that just ended is the one
                    // processed.
                    if (WallBoardApp.Instance.EndServicelevel <= System.DateTime.Now)
                    {
                        WallBoardApp.LogInfo("Processing ServiceLevel----------------");

                        // Existence is read once per level and reused for the counter, the
                        // per-level blocks and nothing else. The CSV below still writes columns
                        // for all five levels.
                        bool SL1 = objCallCenter.objSettingsServiceLevel.ServiceLevel1.IsServiceLevelExist();
                        bool SL2 = objCallCenter.objSettingsServiceLevel.ServiceLevel2.IsServiceLevelExist();
                        bool SL3 = objCallCenter.objSettingsServiceLevel.ServiceLevel3.IsServiceLevelExist();
                        bool SL4 = objCallCenter.objSettingsServiceLevel.ServiceLevel4.IsServiceLevelExist();
                        bool SL5 = objCallCenter.objSettingsServiceLevel.ServiceLevel5.IsServiceLevelExist();
                        if (SL1 || SL2 || SL3 || SL4 || SL5)
                        {
                            // Counts processing passes on the call center's own instance, not on
                            // the instance this method runs on.
                            objCallCenter.objSettingsServiceLevel.SLProcessCounter++;
                        }

                        if (SL1)
                        {
                            // The percentage uses TotalCalls before it is reset at the end of this
                            // method. Moving the reset above this line would make the divisor
                            // zero.
                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.ServiceLevel1, objCallCenter.objSettingsServiceLevel.TotalCalls);
                           
                            WallBoardApp.LogInfo("--------------");
                            // These log lines run before CallsAnswered is reset, so they show the
                            // finished interval's answered count against its total.
                            WallBoardApp.LogInfo(objCallCenter.Name +"ServiceLevel1->" + objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnswered + "/" + objCallCenter.objSettingsServiceLevel.TotalCalls);
                            WallBoardApp.LogInfo(objCallCenter.Name + "ServiceLevel1->result " + objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.ServiceLevel1.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.ServiceLevel1.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.ServiceLevel1.End);
                            // The answered count is kept through Copy() as the last-interval value
                            // and only then cleared. Reversing the two lines would store zero.
                            objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnswered.Copy();
                            objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnswered = 0;

                            // Cumulative percentage is cumulative answered over
                            // CumilativeTotalCalls. Example: 6 of 8 answered in one interval
                            // (75%), then 2 of 2 in the next. The per-interval level shows 100%,
                            // while the cumulative level shows 8 of 10, which is 80%.
                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1, objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls);
                            // Unlike the per-interval level, the cumulative answered count is not
                            // reset, so it keeps adding up across intervals until
                            // PurgeServiceLevel.
                            objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.CallsAnswered.Copy();
                            WallBoardApp.LogInfo("--------------");
                            WallBoardApp.LogInfo(objCallCenter.Name + "CumilativeServiceLevel1->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.CallsAnswered + " / " + objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls + " ->Service Level Processed Counter-> " + objCallCenter.objSettingsServiceLevel.SLProcessCounter);
                            WallBoardApp.LogInfo(objCallCenter.Name + "CumilativeServiceLevel1->result " + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.End);
                        }

                        if (SL2)
                        {
                            // Same steps as level 1, on level 2: compute, log, snapshot, reset
                            // per-interval, then compute and snapshot cumulative.
                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.ServiceLevel2, objCallCenter.objSettingsServiceLevel.TotalCalls);
                            
                            WallBoardApp.LogInfo("--------------");
                            WallBoardApp.LogInfo(objCallCenter.Name + "ServiceLevel2->" + objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnswered + "/" + objCallCenter.objSettingsServiceLevel.TotalCalls);
                            WallBoardApp.LogInfo(objCallCenter.Name + "ServiceLevel2->result " + objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.ServiceLevel2.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.ServiceLevel2.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.ServiceLevel2.End);
                            objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnswered.Copy();
                            objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnswered = 0;

                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2, objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls);
                            objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.CallsAnswered.Copy();
                            WallBoardApp.LogInfo("--------------");
                            WallBoardApp.LogInfo(objCallCenter.Name + "CumilativeServiceLevel2->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.CallsAnswered + " / " + objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls + " ->Service Level Processed Counter-> " + objCallCenter.objSettingsServiceLevel.SLProcessCounter);
                            WallBoardApp.LogInfo(objCallCenter.Name + "CumilativeServiceLevel2->result " + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.End);
                        }

                        if (SL3)
                        {
                            // Same steps as level 1, on level 3.
                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.ServiceLevel3, objCallCenter.objSettingsServiceLevel.TotalCalls);
                           
                            WallBoardApp.LogInfo("--------------");
                            WallBoardApp.LogInfo(objCallCenter.Name + "ServiceLevel3->" + objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnswered + "/" + objCallCenter.objSettingsServiceLevel.TotalCalls);
                            WallBoardApp.LogInfo(objCallCenter.Name + "ServiceLevel3->result " + objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.ServiceLevel3.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.ServiceLevel3.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.ServiceLevel3.End);
                            objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnswered.Copy();
                            objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnswered = 0;

                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3, objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls);
                            objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.CallsAnswered.Copy();
                            WallBoardApp.LogInfo("--------------");
                            WallBoardApp.LogInfo(objCallCenter.Name + "CumilativeServiceLevel3->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.CallsAnswered + " / " + objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls + " ->Service Level Processed Counter-> " + objCallCenter.objSettingsServiceLevel.SLProcessCounter);
                            WallBoardApp.LogInfo(objCallCenter.Name + "CumilativeServiceLevel3->result " + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.End);
                        }

                        if (SL4)
                        {
                            // Same steps as level 1, on level 4.
                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.ServiceLevel4, objCallCenter.objSettingsServiceLevel.TotalCalls);
                           
                            WallBoardApp.LogInfo("--------------");
                            WallBoardApp.LogInfo(objCallCenter.Name + "ServiceLevel4->" + objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnswered + "/" + objCallCenter.objSettingsServiceLevel.TotalCalls);
                            WallBoardApp.LogInfo(objCallCenter.Name + "ServiceLevel4->result " + objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.ServiceLevel4.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.ServiceLevel4.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.ServiceLevel4.End);
                            objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnswered.Copy();
                            objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnswered = 0;

                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4, objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls);
                            objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.CallsAnswered.Copy();
                            WallBoardApp.LogInfo("--------------");
                            WallBoardApp.LogInfo(objCallCenter.Name +"CumilativeServiceLevel4->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.CallsAnswered + " / " + objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls + " ->Service Level Processed Counter-> " + objCallCenter.objSettingsServiceLevel.SLProcessCounter);
                            WallBoardApp.LogInfo(objCallCenter.Name + "CumilativeServiceLevel4->result " + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.End);
                        }

                        if (SL5)
                        {
                            // Same steps as level 1, on level 5.
                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.ServiceLevel5, objCallCenter.objSettingsServiceLevel.TotalCalls);
                            
                            WallBoardApp.LogInfo("--------------");
                            WallBoardApp.LogInfo(objCallCenter.Name + "ServiceLevel5->" + objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnswered + "/" + objCallCenter.objSettingsServiceLevel.TotalCalls);
                            WallBoardApp.LogInfo(objCallCenter.Name + "ServiceLevel5->result " + objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.ServiceLevel5.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.ServiceLevel5.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.ServiceLevel5.End);
                            objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnswered.Copy();
                            objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnswered = 0;

                            ProcessPresentService(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5, objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls);
                            objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.CallsAnsweredInlastIntervel = objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.CallsAnswered.Copy();
                            WallBoardApp.LogInfo("--------------");
                            WallBoardApp.LogInfo(objCallCenter.Name + "CumilativeServiceLevel5->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.CallsAnswered + " / " + objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls + " ->Service Level Processed Counter-> " + objCallCenter.objSettingsServiceLevel.SLProcessCounter);
                            WallBoardApp.LogInfo(objCallCenter.Name + "CumilativeServiceLevel5->result " + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.CallsAnsweredServiceLevel + ",%=" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.PercentServiceLevel);
                            WallBoardApp.LogInfo("StartValue->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.Start + " End Value->" + objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.End);
                        }
                        // Stays empty unless both agent counts are positive. For example, 3 joined
                        // of 10 agents gives the text 3\10, with a backslash and not a slash.
                        string joinedOfTotalAgents = string.Empty;
                        if (objCallCenter.NumberOfAgentsJoined > 0 && objCallCenter.NumberOfAgents > 0)
                        {
                            joinedOfTotalAgents = objCallCenter.NumberOfAgentsJoined.ToString() + "\\" + objCallCenter.NumberOfAgents.ToString();
                        }

                        // One comma-separated line: timestamp to milliseconds, login id, blank
                        // columns, the fixed label, the call center's inbound, outbound and agent
                        // figures, then three values per level (answered count, percentage,
                        // cumulative percentage) for levels 1 to 5. Millisecond fields are written
                        // as TimeSpan text; 90500 becomes 00:01:30.5000000. Adding or moving a
                        // field shifts every later column.
                        string calculatedCSVData = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff") + "," + objCallCenter.LoginId + "," + "" + "," + "Service level updation" + "," + "" + "," + "" + "," + "" + "," + "" + "," + "" + "," + "" + "," + ","
+ objCallCenter.InboundTotalCalls + "," + objCallCenter.InboundCallsPercentage + "," + objCallCenter.InboundAnsweredCalls + ","
+ objCallCenter.AnsweredCallsPercentage + "," + objCallCenter.InboundQueuedCalls + "," + objCallCenter.InboundLongestWaitTime + ","
+ System.TimeSpan.FromMilliseconds(objCallCenter.InboundAverageWaitTime) + "," + System.TimeSpan.FromMilliseconds(objCallCenter.AverageHandleTime) + ","
+ System.TimeSpan.FromMilliseconds(objCallCenter.AverageSpeedofAnswer) + "," + objCallCenter.InboundAbandonedCalls + ","
+ objCallCenter.AbandonedCallsPercentage + "," + objCallCenter.InboundMissedCalls + "," + objCallCenter.MissedCallsPercentage + ","
+ objCallCenter.InboundBouncedCalls + "," + objCallCenter.BouncedCallsPercentage + "," + objCallCenter.InboundEscapedCalls + ","
+ objCallCenter.EscapedCallsPercentage + "," + objCallCenter.InboundTransferredCalls + "," + objCallCenter.TransferredCallsPercentage + ","
+ objCallCenter.InboundOverflowedCalls + "," + objCallCenter.OverflowedCallsPercentage + "," + System.TimeSpan.FromMilliseconds(objCallCenter.InboundOverflowedCallsTime) + ","
+ objCallCenter.InboundOverflowedCallsSize + "," + joinedOfTotalAgents + "," + System.TimeSpan.FromMilliseconds(objCallCenter.InboundTotalCallDuration) + ","
+ System.TimeSpan.FromMilliseconds(objCallCenter.InboundAverageCallDuration) + "," + objCallCenter.OutboundTotalCalls + "," + objCallCenter.OutboundCallsPercentage + ","
+ System.TimeSpan.FromMilliseconds(objCallCenter.OutboundTotalCallDuration) + "," + objCallCenter.InboundandOutboundTotalCalls + ","
+ System.TimeSpan.FromMilliseconds(objCallCenter.InboundandOutboundTotalCallDuration) + "," + System.TimeSpan.FromMilliseconds(objCallCenter.InboundandOutboundAverageCallDuration) + ","
+ objCallCenter.InboundStrandedCalls + "," + objCallCenter.AgentsAvailable + "," + System.TimeSpan.FromMilliseconds(objCallCenter.AverageAbandonedTime) + ","
+ objCallCenter.Status + "," + objCallCenter.AgentsAwaitingCall + "," + objCallCenter.ActiveACDInboundCalls + "," +
objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel + "," + objCallCenter.objSettingsServiceLevel.ServiceLevel1.PercentServiceLevel + "," +
objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.PercentServiceLevel + "," +
objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel + "," + objCallCenter.objSettingsServiceLevel.ServiceLevel2.PercentServiceLevel + "," +
objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.PercentServiceLevel + "," +
objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel + "," + objCallCenter.objSettingsServiceLevel.ServiceLevel3.PercentServiceLevel + "," +
objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.PercentServiceLevel + "," +
objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel + "," + objCallCenter.objSettingsServiceLevel.ServiceLevel4.PercentServiceLevel + "," +
objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.PercentServiceLevel + "," +
objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel + "," + objCallCenter.objSettingsServiceLevel.ServiceLevel5.PercentServiceLevel + "," +
objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.PercentServiceLevel;


                        // The line is written after all levels are processed, so it carries this
                        // interval's percentages, not the previous ones.
                        WallBoardApp.LogACDEventsCSV(calculatedCSVData);

                        // Both totals are snapshotted before TotalCalls is cleared on the line
                        // below; in the other order the last-interval total would always be zero.
                        objCallCenter.objSettingsServiceLevel.TotalCallsInlastIntervel = objCallCenter.objSettingsServiceLevel.TotalCalls.Copy();
                        // Assigning through the property raises the change event. Subscribers see
                        // the new cumulative snapshot after the CSV line has been written.
                        objCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervel = objCallCenter.objSettingsServiceLevel.CumilativeTotalCalls.Copy();
                        // Only the per-interval total restarts; CumilativeTotalCalls keeps
                        // growing.
                        objCallCenter.objSettingsServiceLevel.TotalCalls = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                  // A failure anywhere in the pass is logged and the rest of the pass is skipped.
                  // The totals may then not be rolled over.
                  WallBoardApp.LogException("SettingsServiceLevel","ProcessServiceLevel()",ex);
                   
            }
        }

        /// <summary>
        /// Turns a level's CallsAnswered into a whole-number percentage of the given total and
        /// freezes the answered count alongside it. It marks the level as set, so a later zero-call
        /// pass does not wipe the values.
        /// </summary>
        private void ProcessPresentService(ServiceLevelModel ServiceLevel, int TotalsCallsInInterval)
        {
            try
            {
                // Avoids dividing by zero when no calls were counted in the window.
                if (TotalsCallsInInterval != 0)
                {
                    // Casting the divisor to double makes this a floating-point division, so 7
                    // answered of 8 gives 0.875 rather than an integer result.
                    double perServicelevel = (ServiceLevel.CallsAnswered /(double) TotalsCallsInInterval) ;
                    // Scales to a percentage and rounds to 0 decimals with halves going up: 0.875
                    // becomes 87.5, which becomes 88. 0.125 becomes 12.5, which becomes 13,
                    // whereas default banker's rounding would give 12.
                    perServicelevel = Math.Round((perServicelevel * 100), 0, MidpointRounding.AwayFromZero);
                    ServiceLevel.PercentServiceLevel = perServicelevel;
                    // Keeps the answered count that produced this percentage, because the
                    // per-interval CallsAnswered is cleared right after processing.
                    ServiceLevel.CallsAnsweredServiceLevel = ServiceLevel.CallsAnswered;
                    ServiceLevel.IsSetSserviceLevel = true;
                }
                else
                {
                    // With zero calls, a level already set keeps its previous percentage and
                    // count. An unset level is shown as 0 and marked set. SetServiceLevelIsSet
                    // clears the per-interval flags after each pass, but never the cumulative
                    // flags.
                    if (!ServiceLevel.IsSetSserviceLevel)
                    {
                        ServiceLevel.PercentServiceLevel = 0;
                        ServiceLevel.CallsAnsweredServiceLevel = 0;
                        ServiceLevel.IsSetSserviceLevel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevelModel", "ProcessPresentService", ex);
            }
        }

        /// <summary>
        /// Closes the current window and opens the next one. It processes every call center first,
        /// then sets Start to now and End to now plus the configured interval. Finally it adds the
        /// calls held while the window was closed.
        /// </summary>
        public void SetNextInterval()
        {
            try
            {
                // Without settings or an interval string there is no window length, so the window
                // is left unchanged.
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    if (WallBoardApp.Instance.ObjSettings.ServiceLevelInterval != null && WallBoardApp.Instance.ObjSettings.ServiceLevelInterval != string.Empty)
                    {
                        //obtaining service level here
                        SetServiceLevelIsSet();
                        // The old window is processed (in the call above) before Start and End
                        // move, because ProcessServiceLevel only acts once the old End has passed.
                        WallBoardApp.Instance.StartServicelevel = System.DateTime.Now;
                        // The interval string is parsed as a TimeSpan; "00:15:00" gives a window
                        // 15 minutes long. If parsing throws, Start has already moved, End keeps
                        // its old value, and the held calls are not added.
                        WallBoardApp.Instance.EndServicelevel = WallBoardApp.Instance.StartServicelevel + TimeSpan.Parse(WallBoardApp.Instance.ObjSettings.ServiceLevelInterval);
                        // Runs after the new window is set, so held calls land in the new
                        // interval's totals rather than the interval just processed.
                        addCallCountProcessedDuringServicelevelChange();
                        // Records the new window bounds for tracing call counts against them.
                        WallBoardApp.LogInfo("Service level Time reseted to Start:-" + WallBoardApp.Instance.StartServicelevel + " End:-" + WallBoardApp.Instance.EndServicelevel);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not thrown; the window stays as far as it had been
                // updated.
                WallBoardApp.LogException("SettingsServiceLevel", "SetNextInterval()", ex);
            }
        }

        /// <summary>
        /// For every call center, adds the calls held in callsDuringProcessing to both totals. For
        /// each existing level, it also adds the answered calls held on the level and its
        /// cumulative partner, then clears every held counter it used.
        /// </summary>
        public void addCallCountProcessedDuringServicelevelChange()
        {
            try
            {
                #region callsDuringProcessing

                // Covers every call center in the dictionary, including ContactCenter ones that
                // SetServiceLevelIsSet skips.
                foreach (CallCenter Obj_CallCenterInfo in WallBoardApp.Instance.BWCallCenterDictionary.Values)
                {
                    // Answered calls held on the levels are only folded in when at least one call
                    // was held for this call center. Otherwise they stay where they are until a
                    // later pass.
                    if (Obj_CallCenterInfo.objSettingsServiceLevel.callsDuringProcessing > 0)
                    {
                        WallBoardApp.LogInfo("callsDuringProcessing::" + Obj_CallCenterInfo.Name);
                        // Held calls count in both the new interval's total and the cumulative
                        // total, matching what incrementTotalCalls does for in-window calls.
                        Obj_CallCenterInfo.objSettingsServiceLevel.TotalCalls += Obj_CallCenterInfo.objSettingsServiceLevel.callsDuringProcessing;
                        Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeTotalCalls += Obj_CallCenterInfo.objSettingsServiceLevel.callsDuringProcessing;
                        WallBoardApp.LogInfo("total callsDuringProcessing=" + Obj_CallCenterInfo.objSettingsServiceLevel.callsDuringProcessing);
                        // Cleared right after use so the same calls are not added again on the
                        // next window change.
                        Obj_CallCenterInfo.objSettingsServiceLevel.callsDuringProcessing = 0;
                        // Level existence is read from this call center's own level. The
                        // cumulative partner is folded under the same check.
                        if (Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel1.IsServiceLevelExist())
                        {
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel1.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel1.callsAnswredDuringProcessing;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel1.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel1.callsAnswredDuringProcessing;
                            WallBoardApp.LogInfo("ServiceLevel1.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel1.callsAnswredDuringProcessing);
                            WallBoardApp.LogInfo("CumilativeServiceLevel1.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel1.callsAnswredDuringProcessing);
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel1.callsAnswredDuringProcessing = 0;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel1.callsAnswredDuringProcessing = 0;
                        }
                        // Same folding and clearing for level 2 and its cumulative partner.
                        if (Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel2.IsServiceLevelExist())
                        {
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel2.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel2.callsAnswredDuringProcessing;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel2.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel2.callsAnswredDuringProcessing;
                            WallBoardApp.LogInfo("ServiceLevel2.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel2.callsAnswredDuringProcessing);
                            WallBoardApp.LogInfo("CumilativeServiceLevel2.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel2.callsAnswredDuringProcessing);
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel2.callsAnswredDuringProcessing = 0;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel2.callsAnswredDuringProcessing = 0;
                        }
                        // Same folding and clearing for level 3 and its cumulative partner.
                        if (Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel3.IsServiceLevelExist())
                        {
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel3.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel3.callsAnswredDuringProcessing;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel3.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel3.callsAnswredDuringProcessing;
                            WallBoardApp.LogInfo("ServiceLevel3.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel3.callsAnswredDuringProcessing);
                            WallBoardApp.LogInfo("CumilativeServiceLevel3.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel3.callsAnswredDuringProcessing);
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel3.callsAnswredDuringProcessing = 0;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel3.callsAnswredDuringProcessing = 0;

                        }
                        // Same folding and clearing for level 4 and its cumulative partner.
                        if (Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel4.IsServiceLevelExist())
                        {
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel4.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel4.callsAnswredDuringProcessing;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel4.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel4.callsAnswredDuringProcessing;
                            WallBoardApp.LogInfo("ServiceLevel4.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel4.callsAnswredDuringProcessing);
                            WallBoardApp.LogInfo("CumilativeServiceLevel4.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel4.callsAnswredDuringProcessing);
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel4.callsAnswredDuringProcessing = 0;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel4.callsAnswredDuringProcessing = 0;
                        }
                        // Same folding and clearing for level 5 and its cumulative partner.
                        if (Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel5.IsServiceLevelExist())
                        {
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel5.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel5.callsAnswredDuringProcessing;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel5.CallsAnswered += Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel5.callsAnswredDuringProcessing;
                            WallBoardApp.LogInfo("ServiceLevel5.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel5.callsAnswredDuringProcessing);
                            WallBoardApp.LogInfo("CumilativeServiceLevel5.callsAnswredDuringProcessing =" + Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel5.callsAnswredDuringProcessing);
                            Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel5.callsAnswredDuringProcessing = 0;
                            Obj_CallCenterInfo.objSettingsServiceLevel.CumilativeServiceLevel5.callsAnswredDuringProcessing = 0;

                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // A failure stops the loop, so call centers after the failing one keep their held
                // counts until the next window change.
                WallBoardApp.LogException("SettingsServiceLevel", "addCallCountProcessedDuringServicelevelChange()", ex);
            }

        }

        /// <summary>
        /// Processes each call center that is not a ContactCenter, then clears its per-interval set
        /// flags. In the next pass, a level with zero calls then shows 0 instead of keeping the old
        /// percentage.
        /// </summary>
        private void SetServiceLevelIsSet()
        {
            try
            {
                foreach (CallCenter Obj_CallCenterInfo in WallBoardApp.Instance.BWCallCenterDictionary.Values)
                {
                    // ContactCenter call centers are neither processed nor have their flags
                    // cleared here.
                    if (Obj_CallCenterInfo.CallcenterType != QueueType.ContactCenter)
                    {
                        // Goes through the shared settings instance, which processes the passed
                        // call center's own objSettingsServiceLevel.
                        WallBoardApp.Instance.ObjSettings.ServiceLevel.ProcessServiceLevel(Obj_CallCenterInfo);
                        // Only the five per-interval flags are cleared; the cumulative flags stay
                        // set once set.
                        Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel1.IsSetSserviceLevel = false;
                        Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel2.IsSetSserviceLevel = false;
                        Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel3.IsSetSserviceLevel = false;
                        Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel4.IsSetSserviceLevel = false;
                        Obj_CallCenterInfo.objSettingsServiceLevel.ServiceLevel5.IsSetSserviceLevel = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Because the try wraps the whole loop, a failure here skips the remaining call
                // centers for this window change.
                WallBoardApp.LogException("SettingsServiceLevel", "SetServiceLevel()", ex);
            }
        }

        /// <summary>
        /// Records one answered call. It counts the call in the totals, then lets each existing
        /// level and its cumulative partner judge the answer time against their thresholds.
        /// </summary>
        public void IncrementCallAnswered(int AnsweredTime)
        {
            try
            {
                // One timestamp is taken, so the total count and every level see the same instant.
                DateTime date = DateTime.Now;
                // An answered call is also counted as a call here, through the same window rules.
                incrementTotalCalls(date);
                if (ServiceLevel1.IsServiceLevelExist())
                {
                    // The level decides from AnsweredTime and the date whether this call counts
                    // towards it.
                    ServiceLevel1.IncrementCallsAnswered(AnsweredTime, date);
                    // The cumulative level takes the per-interval level's Start and End before
                    // counting, so both judge the call against the same thresholds.
                    CumilativeServiceLevel1.Start = ServiceLevel1.Start;
                    CumilativeServiceLevel1.End = ServiceLevel1.End;
                    CumilativeServiceLevel1.IncrementCallsAnswered(AnsweredTime, date);
                }
                // Same steps for level 2.
                if (ServiceLevel2.IsServiceLevelExist())
                {
                    ServiceLevel2.IncrementCallsAnswered(AnsweredTime, date);
                    CumilativeServiceLevel2.Start = ServiceLevel2.Start;
                    CumilativeServiceLevel2.End = ServiceLevel2.End;
                    CumilativeServiceLevel2.IncrementCallsAnswered(AnsweredTime, date);
                }
                // Same steps for level 3.
                if (ServiceLevel3.IsServiceLevelExist())
                {
                    ServiceLevel3.IncrementCallsAnswered(AnsweredTime, date);
                    CumilativeServiceLevel3.Start = ServiceLevel3.Start;
                    CumilativeServiceLevel3.End = ServiceLevel3.End;
                    CumilativeServiceLevel3.IncrementCallsAnswered(AnsweredTime, date);
                }
                // Same steps for level 4.
                if (ServiceLevel4.IsServiceLevelExist())
                {
                    ServiceLevel4.IncrementCallsAnswered(AnsweredTime, date);
                    CumilativeServiceLevel4.Start = ServiceLevel4.Start;
                    CumilativeServiceLevel4.End = ServiceLevel4.End;
                    CumilativeServiceLevel4.IncrementCallsAnswered(AnsweredTime, date);
                }
                // Same steps for level 5.
                if (ServiceLevel5.IsServiceLevelExist())
                {
                    ServiceLevel5.IncrementCallsAnswered(AnsweredTime, date);
                    CumilativeServiceLevel5.Start = ServiceLevel5.Start;
                    CumilativeServiceLevel5.End = ServiceLevel5.End;
                    CumilativeServiceLevel5.IncrementCallsAnswered(AnsweredTime, date);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("SettingsServiceLevel", "IncrementCallAnswered()", ex);
            }
        }

        /// <summary>
        /// Zeroes all percentages, answered counts, frozen answered counts and totals, and sets the
        /// processing counter back to -1.
        /// </summary>
        public void PurgeServiceLevel()
        {
            {
                try
                {
                    // Percentages are zeroed on both the per-interval and the cumulative levels.
                    ServiceLevel1.PercentServiceLevel = 0.0;
                    ServiceLevel2.PercentServiceLevel = 0.0;
                    ServiceLevel3.PercentServiceLevel = 0.0;
                    ServiceLevel4.PercentServiceLevel = 0.0;
                    ServiceLevel5.PercentServiceLevel = 0.0;
                    CumilativeServiceLevel1.PercentServiceLevel = 0.0;
                    CumilativeServiceLevel2.PercentServiceLevel = 0.0;
                    CumilativeServiceLevel3.PercentServiceLevel = 0.0;
                    CumilativeServiceLevel4.PercentServiceLevel = 0.0;
                    CumilativeServiceLevel5.PercentServiceLevel = 0.0;
                    // Answered counts start again for the per-interval levels.
                    ServiceLevel1.CallsAnswered = 0;
                    ServiceLevel2.CallsAnswered = 0;
                    ServiceLevel3.CallsAnswered = 0;
                    ServiceLevel4.CallsAnswered = 0;
                    ServiceLevel5.CallsAnswered = 0;
                    // The last-interval answered snapshot is zeroed only on the per-interval
                    // levels; the cumulative levels keep theirs.
                    ServiceLevel1.CallsAnsweredInlastIntervel = 0;
                    ServiceLevel2.CallsAnsweredInlastIntervel = 0;
                    ServiceLevel3.CallsAnsweredInlastIntervel = 0;
                    ServiceLevel4.CallsAnsweredInlastIntervel = 0;
                    ServiceLevel5.CallsAnsweredInlastIntervel = 0;
                    // Clearing the cumulative answered counts restarts the cumulative percentage
                    // from the next call.
                    CumilativeServiceLevel1.CallsAnswered = 0;
                    CumilativeServiceLevel2.CallsAnswered = 0;
                    CumilativeServiceLevel3.CallsAnswered = 0;
                    CumilativeServiceLevel4.CallsAnswered = 0;
                    CumilativeServiceLevel5.CallsAnswered = 0;
                    // The frozen counts used by the CSV and the logs are cleared on both sets of
                    // levels.
                    ServiceLevel1.CallsAnsweredServiceLevel = 0;
                    ServiceLevel2.CallsAnsweredServiceLevel = 0;
                    ServiceLevel3.CallsAnsweredServiceLevel = 0;
                    ServiceLevel4.CallsAnsweredServiceLevel = 0;
                    ServiceLevel5.CallsAnsweredServiceLevel = 0;
                    CumilativeServiceLevel1.CallsAnsweredServiceLevel = 0;
                    CumilativeServiceLevel2.CallsAnsweredServiceLevel = 0;
                    CumilativeServiceLevel3.CallsAnsweredServiceLevel = 0;
                    CumilativeServiceLevel4.CallsAnsweredServiceLevel = 0;
                    CumilativeServiceLevel5.CallsAnsweredServiceLevel = 0;

                    // Totals and their snapshots go to zero; callsDuringProcessing and the levels'
                    // set flags are left unchanged.
                    TotalCalls = 0;
                    TotalCallsInlastIntervel = 0;
                    CumilativeTotalCalls = 0;
                    // Goes through the property, so the change event fires with 0.
                    CumilativeTotalCallsInlastIntervel = 0;
                    // Back to -1, so the first processing pass after a purge logs counter 0.
                    SLProcessCounter = -1;
                }
                catch (Exception ex)
                {
                    WallBoardApp.LogException("SettingsServiceLevel", "PurgeServiceLevel()", ex);
                }
            }
        }
        #endregion
    }
}
