using System;

namespace UnityDashboard
{
    /// <summary>
    /// An agent statistic column of a display template; Column is the StatisticsEnum name and
    /// Header its language tag until the user types another header.
    /// </summary>
    [Serializable]
    public class UserStatsColumn : StatsColumn
    {
        public UserStatsColumn()
        {
        }

        public UserStatsColumn(string column, string header, DataType valueType)
            : base(column, header, valueType)
        {
        }
    }
}
