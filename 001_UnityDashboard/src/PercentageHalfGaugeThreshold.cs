namespace UnityDashboard
{
    using System.Collections.Generic;

    /// <summary>
    /// Settings dialog of one UCPercentageHalfGauge: percentage statistics, each threshold a
    /// coloured band of the 0 to 100 scale.
    /// </summary>
    public class PercentageHalfGaugeThreshold : SingleValueThreshold
    {
        private readonly UCPercentageHalfGauge ObjUCPercentageHalfGauge;

        public PercentageHalfGaugeThreshold(UCPercentageHalfGauge ObjUCPercentageHalfGauge)
            : base(ObjUCPercentageHalfGauge, ObjUCPercentageHalfGauge.objPercentageHalfGauge, ObjUCPercentageHalfGauge.objPercentageHalfGauge.ThresholdsList, WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Percentage") + " " + WallBoardApp.Instance.GetLanguageTagValue("Graph.HalfGauge"))
        {
            this.ObjUCPercentageHalfGauge = ObjUCPercentageHalfGauge;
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
            this.ObjUCPercentageHalfGauge.objPercentageHalfGauge.ThresholdsList.Clear();
            this.ObjUCPercentageHalfGauge.objPercentageHalfGauge.ThresholdsList.AddRange(Thresholds);
            this.ObjUCPercentageHalfGauge.IsFirstTime = true;
            this.ObjUCPercentageHalfGauge.CallCenterStatsValue();
        }
    }
}
