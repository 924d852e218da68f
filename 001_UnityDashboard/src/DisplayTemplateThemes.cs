/*
 * Pairs user-stats and summary-stats column lists; neither list is created here, so both start
 * null.
 */
using System.Collections.Generic;

namespace UnityDashboard
{
    public class DisplayTemplateThemes
    {
        public List<UserStatsColumn> UserStatsColumnList { get; set; }

        public List<SummaryStatsColumn> SummaryStatsColumnList { get; set; }
    }
    
}
