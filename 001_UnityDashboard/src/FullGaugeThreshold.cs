namespace UnityDashboard
{
    using System.Collections.Generic;

    /// <summary>
    /// Settings dialog of one UCFullGauge: percentage statistics, each threshold a coloured band
    /// of the 0 to 100 scale.
    /// </summary>
    public class FullGaugeThreshold : SingleValueThreshold
    {
        private readonly UCFullGauge ObjUCFullGauge;

        public FullGaugeThreshold(UCFullGauge ObjUCFullGauge)
            : base(ObjUCFullGauge, ObjUCFullGauge.objFullGauge, ObjUCFullGauge.objFullGauge.ThresholdsList, WallBoardApp.Instance.GetLanguageTagValue("Graph.FullGauge"))
        {
            this.ObjUCFullGauge = ObjUCFullGauge;
        }

        protected override bool OffersStat(string Stat, StatsColumn.DataType StatType)
        {
            return StatType == StatsColumn.DataType.PERCENTAGE;
        }

        /// <summary>
        /// IsFirstTime makes the redraw replace the bands and labels directly.
        /// </summary>
        protected override void SaveValues(List<Threshold> Thresholds, StatsColumn.DataType StatType)
        {
            this.ObjUCFullGauge.objFullGauge.ThresholdsList.Clear();
            this.ObjUCFullGauge.objFullGauge.ThresholdsList.AddRange(Thresholds);
            this.ObjUCFullGauge.IsFirstTime = true;
            this.ObjUCFullGauge.CallCenterStatsValue();
        }
    }
}
