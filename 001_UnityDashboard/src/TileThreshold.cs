/*
 * Threshold editor for one tile, built on the shared single-value editor, which gets the tile and
 * its icon threshold list. The constructor also shows the colour picker and icon column, and loads
 * the tile's current colour. The overrides offer every statistic, treat TIME columns as time
 * bounds and build IconThreshold rows. On save, the colour and rows are written back to the tile,
 * which then redraws and recomputes its value.
 */
namespace UnityDashboard
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Settings dialog of one UCTileComponent: also the tile colour and, per threshold, an icon.
    /// Time statistics take hh:mm:ss bounds.
    /// </summary>
    public class TileThreshold : SingleValueThreshold
    {
        private readonly UCTileComponent ObjUCTile;

        public TileThreshold(UCTileComponent ObjUCTile)
            : base(ObjUCTile, ObjUCTile.objTile, ObjUCTile.objTile.IconThresholdList, WallBoardApp.Instance.GetLanguageTagValue("View.Tile"))
        {
            try
            {
                this.ObjUCTile = ObjUCTile;
                this.lbl_Colour.Visible = true;
                this.cmb_Colour.Visible = true;
                this.col_Icon.Visible = true;
                // With no stored colour, the combo keeps its default selection.
                if (ObjUCTile.objTile.Colour != null)
                {
                    this.cmb_Colour.SelectedValue = ObjUCTile.objTile.Colour;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("TileThreshold", "TileThreshold(UCTileComponent ObjUCTile)", ex);
            }
        }

        protected override bool OffersStat(string Stat, StatsColumn.DataType StatType)
        {
            return true;
        }

        protected override bool IsTimeThreshold(StatsColumn.DataType StatType)
        {
            return StatType == StatsColumn.DataType.TIME;
        }

        protected override Threshold NewThreshold(string Start, string End, string Colour, string Icon)
        {
            // SaveValues casts each row to IconThreshold, so rows must be made here.
            return new IconThreshold { Start = Start, End = End, Colour = Colour, Icon = Icon };
        }

        protected override void SaveValues(List<Threshold> Thresholds, StatsColumn.DataType StatType)
        {
            // A selection that is not a string stores null.
            this.ObjUCTile.objTile.Colour = this.cmb_Colour.SelectedValue as string;
            // Clearing before re-adding makes the saved list match the edited rows, with deleted
            // rows dropped.
            this.ObjUCTile.objTile.IconThresholdList.Clear();
            foreach (Threshold itemThreshold in Thresholds)
            {
                this.ObjUCTile.objTile.IconThresholdList.Add((IconThreshold)itemThreshold);
            }
            // Runs only after the tile's model is updated, so the redraw sees the new colour and
            // thresholds.
            this.ObjUCTile.SetValues();
            this.ObjUCTile.CallCenterStatsValue();
        }
    }
}
