using System;

namespace UnityDashboard
{
    /// <summary>
    /// One colour band of a statistic: a value from Start to End (both inclusive, written in the
    /// statistic's own format) is shown in Colour.
    /// </summary>
    [Serializable]
    public class Threshold
    {
        public string Start { get; set; }

        public string End { get; set; }

        public string Colour { get; set; }

        public Threshold()
        {
        }

        public bool IsAllValuesPresent()
        {
            return !string.IsNullOrWhiteSpace(Start) && !string.IsNullOrWhiteSpace(End) && !string.IsNullOrWhiteSpace(Colour);
        }

        public bool IsAllValuesNotPresent()
        {
            return string.IsNullOrWhiteSpace(Start) && string.IsNullOrWhiteSpace(End) && string.IsNullOrWhiteSpace(Colour);
        }
    }
}
