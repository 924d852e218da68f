/*
 * Provides a band editor control that stacks badges, percentage badges and tiles. It keeps a
 * VerticalBand model in step with a table layout panel inherited from UCDirectionalBand. The
 * constructor links the given band to the base ObjBand and adds the panel. Each add handler places
 * a new UI component in the panel, records its model object on the band, then resizes the panel's
 * controls to the parent's width. Errors are logged through WallBoardApp rather than raised.
 */
namespace UnityDashboard
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UCVerticalBand : UCDirectionalBand
    {
        /// <summary>
        /// Typed view of the same band held in base.ObjBand; the as cast leaves it null for a Band
        /// that is not a VerticalBand, and then the add handlers' AddComponent calls throw into
        /// their catch blocks.
        /// </summary>
        private VerticalBand ObjVerticalBand;
        private IContainer components = null;

        public UCVerticalBand(Band verticalBand)
        {
            try
            {
                this.InitializeComponent();
                this.ObjVerticalBand = verticalBand as VerticalBand;
                base.ObjBand = this.ObjVerticalBand;
                base.Controls.Add(this.objTableLayoutPanel);
            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed, so a caller can get a control whose panel
                // was never added.
                WallBoardApp.LogException("UCVerticalBand", "UCVerticalBand(Band verticalBand)", exception);
            }
        }

        public override void AddBadge_Click(object sender, EventArgs e)
        {
            try
            {
                // The limit counts controls already in the panel: with 9 present one more is
                // added, while with 10 the localized limit message is shown instead.
                if (objTableLayoutPanel.Controls.Count < 10)
                {
                    UCBadge uc = new UCBadge();
                    // Badges go in with width 0, whereas tiles pass the parent width and dock to
                    // fill; the ResizeComponents call that follows sizes every panel control
                    // against the parent width.
                    base.AddComponents(uc, 0);
                    // The model is updated only after the control is placed, so an exception in
                    // AddComponents leaves the band unchanged.
                    this.ObjVerticalBand.AddComponent(uc.objBadge);
                    base.ResizeComponents(objTableLayoutPanel.Controls, objTableLayoutPanel.Parent.Width);
                }
                else
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.Band.LimitValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCVerticalBand", "objContextMenuItemBadge_Click", exception);
            }
        }

        public override void AddTile_Click(object sender, EventArgs e)
        {
            try
            {
                if (objTableLayoutPanel.Controls.Count < 10)
                {
                    UCTileComponent uc = new UCTileComponent();
                    uc.Dock = DockStyle.Fill;
                    base.AddComponents(uc, objTableLayoutPanel.Parent.Width);
                    this.ObjVerticalBand.AddComponent(uc.objTile);
                    base.ResizeComponents(objTableLayoutPanel.Controls, objTableLayoutPanel.Parent.Width);
                }
                else
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.Band.LimitValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCVerticalBand", "AddTile_Click", exception);
            }
        }

        public override void AddPercentageBadge_Click(object sender, EventArgs e)
        {
            try
            {
                if (objTableLayoutPanel.Controls.Count < 10)
                {
                    UCPercentageBadge uc = new UCPercentageBadge();
                    base.AddComponents(uc, 0);
                    // A percentage badge is registered on the band through its objBadge, the same
                    // way as a plain badge.
                    this.ObjVerticalBand.AddComponent(uc.objBadge);
                    base.ResizeComponents(objTableLayoutPanel.Controls, objTableLayoutPanel.Parent.Width);
                }
                else
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.Band.LimitValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCVerticalBand", "AddPercentageBadge_Click", exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "UCVerticalBand";
            base.Size = new Size(0x4ee, 590);
            base.ResumeLayout(false);
        }
    }
}
