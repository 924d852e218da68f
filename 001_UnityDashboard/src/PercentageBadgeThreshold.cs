/*
 * Threshold dialog for a percentage badge. Only percentage statistics are offered, and saving
 * copies the thresholds into the badge's own list, then relabels, recolours and refreshes the
 * badge.
 */
namespace UnityDashboard
{
    using System.Collections.Generic;

    /// <summary>
    /// Settings dialog of one UCPercentageBadge: percentage statistics, thresholds 0 to 100.
    /// </summary>
    public class PercentageBadgeThreshold : SingleValueThreshold
    {
        private readonly UCPercentageBadge ObjUCPercentageBadge;

        public PercentageBadgeThreshold(UCPercentageBadge ObjUCPercentageBadge)
            : base(ObjUCPercentageBadge, ObjUCPercentageBadge.objBadge, ObjUCPercentageBadge.objBadge.ThresholdsList, WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Percentage") + " " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Badge"))
        {
            this.ObjUCPercentageBadge = ObjUCPercentageBadge;
        }

        /// <summary>
        /// Only the data type decides here; the statistic's name is not looked at.
        /// </summary>
        protected override bool OffersStat(string Stat, StatsColumn.DataType StatType)
        {
            return StatType == StatsColumn.DataType.PERCENTAGE;
        }

        protected override void SaveValues(List<Threshold> Thresholds, StatsColumn.DataType StatType)
        {
            // The list is cleared and refilled in place, so the list object handed to the base
            // constructor stays the one the badge holds.
            this.ObjUCPercentageBadge.objBadge.ThresholdsList.Clear();
            this.ObjUCPercentageBadge.objBadge.ThresholdsList.AddRange(Thresholds);
            // The label text comes from the translated header tag together with the chosen
            // statistic's type.
            this.ObjUCPercentageBadge.SetLabelThresholds(WallBoardApp.Instance.GetLanguageTagValue(this.HeaderTag()), StatType);
            this.ObjUCPercentageBadge.SetThresholdUCLabelColors(null);
            this.ObjUCPercentageBadge.CallCenterStatsValue();
        }
    }
}
