/*
 * A horizontal band's editing surface, which appends tiles, badges and percentage badges to an
 * inherited table layout panel. Each add handler checks the panel's child count, adds the visual
 * control through the inherited AddComponents, registers that control's model object with the band
 * model, and then calls ResizeComponents on the panel's controls. Errors in the constructor and
 * handlers are logged through WallBoardApp rather than rethrown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{
    public partial class UCHorizontalBand : UCDirectionalBand
    {
        /// <summary>
        /// Typed view of the same band that the constructor stores in the inherited ObjBand. The
        /// add handlers use this field to register each new component.
        /// </summary>
        private HorizontalBand ObjHorizontalBand;

        #region "Designer Generated Code"

        public UCHorizontalBand(Band horizontalBand)
        {
            try
            {

                //This call is required by the WallBoard Designer.
                InitializeComponent();

                // If the passed band is not a HorizontalBand, this is null, and each later
                // AddComponent call throws into its handler's catch block, which logs it.
                ObjHorizontalBand = horizontalBand as HorizontalBand;

                ObjBand = ObjHorizontalBand;

                // Adds the inherited panel to this control, so everything the handlers add becomes
                // visible here.
                Controls.Add(objTableLayoutPanel);

            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException(caption: "UCHorizontalBand", methodname: "UCHorizontalBand", ex: ex);
            }
        }//New

        public override void AddTile_Click(object sender, EventArgs e)
        {
            try
            {
                // The limit counts every control already in the panel: with 9 present a tenth is
                // added, with 10 the limit message is shown instead.
                if (objTableLayoutPanel.Controls.Count < 10)
                {
                    UCTileComponent ucTilecontrol = new UCTileComponent();
                    ucTilecontrol.Dock = System.Windows.Forms.DockStyle.Fill;

                    // Tiles pass the height of the panel's parent, while the badge handlers below
                    // pass 0.
                    AddComponents(ucTilecontrol, objTableLayoutPanel.Parent.Height);

                    ObjHorizontalBand.AddComponent(ucTilecontrol.objTile);

                    // Runs after both the visual and the model additions, so the new control is
                    // already in the collection being resized.
                    ResizeComponents(objTableLayoutPanel.Controls , objTableLayoutPanel.Parent.Height);
                }
                else
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.Band.LimitValidation"),
                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException(caption: "UCHorizontalBand", methodname: "objContextMenuItemTile_Click", ex: ex);
            }
        }//AddTile_Click

        public override void AddBadge_Click(object sender, EventArgs e)
        {
            try
            {
                if (objTableLayoutPanel.Controls.Count < 10)
                {
                    // Same steps as the tile handler, except this control keeps its default Dock
                    // setting.
                    UCBadge ucBadgeControl = new UCBadge();

                    AddComponents(ucBadgeControl, 0);

                    ObjHorizontalBand.AddComponent(ucBadgeControl.objBadge);

                    ResizeComponents(objTableLayoutPanel.Controls, objTableLayoutPanel.Parent.Height);
                }
                else
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.Band.LimitValidation"),
                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException(caption: "UCHorizontalBand", methodname: "AddBadge_Click", ex: ex);
            }
        }//AddBadge_Click

        public override void AddPercentageBadge_Click(object sender, EventArgs e)
        {
            try
            {
                if (objTableLayoutPanel.Controls.Count < 10)
                {
                    // Registers the control's objBadge with the band, as the plain badge handler
                    // does.
                    UCPercentageBadge ucPercentageBadgecontrol = new UCPercentageBadge();

                    AddComponents(ucPercentageBadgecontrol, 0);

                    ObjHorizontalBand.AddComponent(ucPercentageBadgecontrol.objBadge);

                    ResizeComponents(objTableLayoutPanel.Controls, objTableLayoutPanel.Parent.Height);
                }
                else
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.Band.LimitValidation"),
                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException(caption: "UCHorizontalBand", methodname: "AddPercentageBadge_Click", ex: ex);
            }
        }//AddPercentageBadge_Click
        #endregion
    }
}
