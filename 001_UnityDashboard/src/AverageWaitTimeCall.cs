/*
 * Records a call's start moment from a tick count and reports how many whole seconds have passed
 * from it to a given end time, logging any failure and answering 0 instead.
 */
using System;

namespace UnityDashboard
{
    public class AverageWaitTimeCall
    {
        /// <summary>
        /// Stays null when the DateTime constructor rejects the tick count as out of range;
        /// GetTotalSecondsWaiting then returns 0.
        /// </summary>
        private DateTime? StartTime = null;        

        public AverageWaitTimeCall(long startTimeAsTicks)
        {
            try
            {
                StartTime = new DateTime(startTimeAsTicks);
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("AverageWaitTimeCall", "AverageWaitTimeCall(Int64 startTimeAsTicks)", e);
            }

        }

        public int GetTotalSecondsWaiting(DateTime endTime)
        {
            try
            {
                if (StartTime.HasValue)
                {
                    TimeSpan t = endTime.Subtract(StartTime.Value);
                    // Convert.ToInt32 rounds the fractional seconds to the nearest integer, ties
                    // to even; an end time before the start gives a negative count.
                    return Convert.ToInt32(t.TotalSeconds);
                }
                else
                    return 0;
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("AverageWaitTimeCall", "GetTotalSecondsWaiting()", e);
                return 0;
            }
        }

        
    }
}
