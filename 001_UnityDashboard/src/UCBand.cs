/*
 * Base user control for dashboard bands that hold visual components. It starts empty and docked to
 * fill its parent, and exposes a context menu and a Band object for callers. Adding components is
 * left to subclasses. ResizeComponents sizes the held controls to the band's thickness, choosing
 * height or width from the concrete subclass's type name.
 */
using System;
using System.Windows.Forms;

namespace UnityDashboard
{
    public class UCBand : UCUnityDashboardBase
    {
        public ContextMenu ViewContextMenu;
        public Band ObjBand;
        private System.ComponentModel.IContainer components = null;

        public UCBand()
        {
            try
            {
                InitializeComponent();
                // Controls are cleared right after designer setup, so the band starts with no
                // child controls.
                this.Controls.Clear();
                this.Dock = DockStyle.Fill;
                ViewContextMenu = new ContextMenu();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBand", "UCBand", ex);
            }
        }

        /// <summary>
        /// Subclasses must override this; calling the base version always throws
        /// NotImplementedException.
        /// </summary>
        public virtual void AddComponents(UCVisualComponent objcomponent, int BandHeight)
        {
            throw new NotImplementedException("This method must have been overridden by a concrete implementation.");
        }

        /// <summary>
        /// Treats height as the band's thickness minus a 10-pixel margin, so 120 gives 110. That
        /// value sets the height in a horizontal band and the width in a vertical one.
        /// </summary>
        public void ResizeComponents(Control.ControlCollection ObjComponentCollection, int height)
        {
            try
            {
                foreach (Control ObjVisualControl in ObjComponentCollection)
                {
                    // The per-control try logs a failure and carries on with the next control.
                    try
                    {
                        // Matches the exact runtime type name, so any other type, including a
                        // class derived from either band under another name, leaves the controls
                        // untouched.
                        if (this.GetType().Name == "UCHorizontalBand")
                        {
                                ObjVisualControl.Dock = DockStyle.Fill;
                                ObjVisualControl.Height = height - 10; 
                        }
                        if (this.GetType().Name == "UCVerticalBand")
                        {                          
                            ObjVisualControl.Dock = DockStyle.Fill;
                            ObjVisualControl.Width = height - 10;
                        }

                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCBand", "ResizeComponents-ForLoop", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBand", "ResizeComponents", ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCBand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "UCBand";            
            this.ResumeLayout(false);

        }

        #endregion
    }
}
