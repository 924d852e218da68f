namespace UnityDashboard
{
    using System.Collections.Generic;

    /// <summary>
    /// Settings dialog of one UCBadge: count statistics and the longest wait (in whole seconds).
    /// </summary>
    public class BadgeThreshold : SingleValueThreshold
    {
        private readonly UCBadge ObjUCBadge;

        public BadgeThreshold(UCBadge ObjUCBadge)
            : base(ObjUCBadge, ObjUCBadge.objBadge, ObjUCBadge.objBadge.ThresholdsList, WallBoardApp.Instance.GetLanguageTagValue("Graph.Badge"))
        {
            this.ObjUCBadge = ObjUCBadge;
        }

        protected override bool OffersStat(string Stat, StatsColumn.DataType StatType)
        {
            return StatType == StatsColumn.DataType.INTEGER || Stat == "queueLongestWaitTime";
        }

        protected override void SaveValues(List<Threshold> Thresholds, StatsColumn.DataType StatType)
        {
            this.ObjUCBadge.objBadge.ThresholdsList.Clear();
            this.ObjUCBadge.objBadge.ThresholdsList.AddRange(Thresholds);
            this.ObjUCBadge.SetLabelThresholds(WallBoardApp.Instance.GetLanguageTagValue(this.HeaderTag()), StatType);
            this.ObjUCBadge.CallCenterStatsValue();
        }
    }
}
