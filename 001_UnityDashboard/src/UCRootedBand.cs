using System;
using System.Windows.Forms;
namespace UnityDashboard
{
    /// <summary>
    ///     Class    : UCRootedBand
    ///     Date     : 
    ///     Parameters: 
    ///     Return   : 
    ///     Desc.    : This class is used for making controls.
    ///     Modified : 
    /// </summary>
    public class UCRootedBand : UCBand
    {
        private RootedBand objRootedBand;
        public Panel ObjPanel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor has no try block, unlike the other bands, so any exception here reaches
        /// the caller.
        /// </summary>
        public UCRootedBand(Band rootedBand)
        {
            InitializeComponent();
            ObjPanel = new Panel();
            ObjPanel.Dock = DockStyle.Fill;
            this.Controls.Add(ObjPanel);

            this.ContextMenu = ViewContextMenu;
            // rootedBand must be a RootedBand; any other Band type leaves objRootedBand and
            // ObjBand null.
            objRootedBand = rootedBand as RootedBand;
            ObjBand = objRootedBand;
        }
        public override void AddComponents(UCVisualComponent objcomponent, int BandHeight)
        {
            try
            {
                // BandHeight is ignored, and earlier controls in ObjPanel are kept.
                objcomponent.Dock = DockStyle.Fill;
                ObjPanel.Controls.Add((Control)objcomponent);
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCRootedBand", "AddComponents", EX);
            }
        }
        #region Component Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCRootedBand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCRootedBand";
            this.Size = new System.Drawing.Size(1398, 743);
            this.ResumeLayout(false);

        }
        #endregion



    }

}
