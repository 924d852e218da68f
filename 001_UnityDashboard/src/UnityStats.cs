/*
 * Plain data holders for queue statistics. QueuedMediaStream records when one item of a media type
 * entered a queue and can compute its wait. QueueMediaStreams carries one queue's counters,
 * average answer value and staff set.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Management;

namespace UnityDashboard
{
    public class QueuedMediaStream
    {
        public long StartTime { get; set; }

        public MediaStreamType MSType { get; set; }

        public QueuedMediaStream(long startTime, MediaStreamType msType)
        {
            this.StartTime = startTime;
            this.MSType = msType;
        }

        /// <summary>
        /// Start and end are DateTime ticks: a difference of 50,000,000 ticks is 5 seconds, and an
        /// end earlier than the start gives a negative result.
        /// </summary>
        public double GetTotalSecondsWaiting(long endTime)
        {
            try
            {
                return TimeSpan.FromTicks(endTime - this.StartTime).TotalSeconds;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("QueuedMediaStream", "GetTotalSecondsWaiting()", ex);
                return 0d;
            }
        }
    }

    public class QueueMediaStreams
    {
        public string MediaStreamId { get; set; }
        public string Name { get; set; }
        public int Answered { get; set; }
        public int ClosedBySupervisor { get; set; }
        public int Missed { get; set; }
        private int unanswered;
        public int Unanswered
        {
            get
            {
                return unanswered;
            }
            set 
            {
                // Negative assignments are ignored, so decrementing from 0 leaves 0 instead of -1.
                if (value >= 0)
                {
                    unanswered = value;
                }                
            }
        }
        public int Unstaffed { get; set; }
        public double AverageAnswer { get; set; }
        public MediaStreamType MediaStreamType { get; set; }
        public HashSet<string> StaffList { get; set; }

        public QueueMediaStreams()
        {
            // Starts as an empty set, so staff ids can be added straight after construction.
            this.StaffList = new HashSet<string>();
        }
    }
}
