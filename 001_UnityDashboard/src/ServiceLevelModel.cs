/*
 * Holds one service-level band and counts the answered calls that fall inside it. Start and End
 * are strings holding whole seconds, and IncrementCallsAnswered parses them on every call. It
 * tests an answer time against them and the call date against the app-wide service-level window.
 * IsServiceLevelExist tells whether the band is configured, and two setters raise change events.
 */
using System;

namespace UnityDashboard
{
    public class ServiceLevelModel
    {
        int callsAnsweredInlastIntervel;
        double percentServiceLevel;
        public int callsAnswredDuringProcessing = 0;
        public string Name { get; set; }
        public string Start { get; set; }
        public string End{ get; set; }
        public int CallsAnswered { get; set; }
        /// <summary>
        /// The new value is kept even if a subscriber throws, because the event call is wrapped and
        /// its exception dropped.
        /// </summary>
        public int CallsAnsweredInlastIntervel { get { return callsAnsweredInlastIntervel; } set { callsAnsweredInlastIntervel = value; try { CallsAnsweredInlastIntervelChanged(); } catch (Exception) { } } }
        public double PercentServiceLevel { get { return percentServiceLevel; } set { percentServiceLevel = value; try { PercentServiceLevelChanged(); } catch (Exception) { } } }
        public int CallsAnsweredServiceLevel { get; set; }
        public delegate void CallsAnsweredInlastIntervelHandler();
        public delegate void PercentServiceLevelHandler();
        /// <summary>
        /// Starting with an empty delegate lets the setters raise the event when nobody has
        /// subscribed.
        /// </summary>
        public event CallsAnsweredInlastIntervelHandler CallsAnsweredInlastIntervelChanged = delegate { };
        public event PercentServiceLevelHandler PercentServiceLevelChanged = delegate { };
        public bool IsSetSserviceLevel = false;

        public ServiceLevelModel() { }

        public ServiceLevelModel(string Name)
        {
            this.Name = Name;
            this.PercentServiceLevel = 0;
            this.CallsAnsweredServiceLevel = 0;
            this.CallsAnswered = 0;
            this.CallsAnsweredInlastIntervel = 0;
        }

        /// <summary>
        /// Both bounds are inclusive: with Start "10" and End "20", times 10 and 20 count but 21
        /// does not. Dates before StartServicelevel count nowhere, and dates after EndServicelevel
        /// go to callsAnswredDuringProcessing. A null or non-numeric bound makes int.Parse throw,
        /// which is logged and counts nothing.
        /// </summary>
        public void IncrementCallsAnswered(int AnswerTimeDuration, DateTime date)
        {
            try
            {
                int startSeconds = int.Parse(Start);
                int endSeconds = int.Parse(End);
                if (AnswerTimeDuration >= startSeconds && AnswerTimeDuration <= endSeconds)
                {
                    if (WallBoardApp.Instance.StartServicelevel <= date && WallBoardApp.Instance.EndServicelevel >= date)
                    {
                        CallsAnswered++;
                    }
                    else if (WallBoardApp.Instance.EndServicelevel < date)
                    {
                        callsAnswredDuringProcessing++;
                        WallBoardApp.LogInfo("IncrementCallsAnswered()==> between servicelevels");
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevelModel", "IncrementCallsAnswered()", ex);
            }
        }

        /// <summary>
        /// Returns false only when both Start and End are null or empty, so one bound alone counts
        /// as configured.
        /// </summary>
        public bool IsServiceLevelExist()
        {
            try
            {
                if (string.IsNullOrEmpty(this.Start) && string.IsNullOrEmpty(this.End))
                    return false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevelModel", "IsServiceLevelExist()", ex);
            }

            return true;
        }
    }
}
