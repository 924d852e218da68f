namespace UnityDashboard
{
    partial class Display
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_wallbdDisplay;
        private System.Windows.Forms.Panel panel_header;
        private System.Windows.Forms.CheckBox chk_currtime;
        private System.Windows.Forms.Panel IntervalPanel;
        private System.Windows.Forms.CheckBox chk_ResizeNeeded;
        private System.Windows.Forms.CheckBox chk_UserPrivacyDialogbox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chk_UserPrivacyDialogbox = new System.Windows.Forms.CheckBox();
            this.chk_ResizeNeeded = new System.Windows.Forms.CheckBox();
            this.chk_currtime = new System.Windows.Forms.CheckBox();
            this.IntervalPanel = new System.Windows.Forms.Panel();
            this.panel_header = new System.Windows.Forms.Panel();
            this.lbl_wallbdDisplay = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(596, 379);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.chk_UserPrivacyDialogbox);
            this.panel2.Controls.Add(this.chk_ResizeNeeded);
            this.panel2.Controls.Add(this.chk_currtime);
            this.panel2.Controls.Add(this.IntervalPanel);
            this.panel2.Controls.Add(this.panel_header);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(596, 379);
            this.panel2.TabIndex = 0;
            // 
            // chk_UserPrivacyDialogbox
            // 
            this.chk_UserPrivacyDialogbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_UserPrivacyDialogbox.AutoSize = true;
            this.chk_UserPrivacyDialogbox.Location = new System.Drawing.Point(25, 109);
            this.chk_UserPrivacyDialogbox.Name = "chk_UserPrivacyDialogbox";
            this.chk_UserPrivacyDialogbox.Size = new System.Drawing.Size(164, 17);
            this.chk_UserPrivacyDialogbox.TabIndex = 12;
            this.chk_UserPrivacyDialogbox.Text = "Show user privacy dialog box";
            this.chk_UserPrivacyDialogbox.UseVisualStyleBackColor = true;
            // 
            // chk_ResizeNeeded
            // 
            this.chk_ResizeNeeded.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_ResizeNeeded.AutoSize = true;
            this.chk_ResizeNeeded.Location = new System.Drawing.Point(25, 81);
            this.chk_ResizeNeeded.Name = "chk_ResizeNeeded";
            this.chk_ResizeNeeded.Size = new System.Drawing.Size(120, 17);
            this.chk_ResizeNeeded.TabIndex = 11;
            this.chk_ResizeNeeded.Text = "Resize in full screen";
            this.chk_ResizeNeeded.UseVisualStyleBackColor = true;
            // 
            // chk_currtime
            // 
            this.chk_currtime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_currtime.AutoSize = true;
            this.chk_currtime.Location = new System.Drawing.Point(25, 52);
            this.chk_currtime.Name = "chk_currtime";
            this.chk_currtime.Size = new System.Drawing.Size(116, 17);
            this.chk_currtime.TabIndex = 5;
            this.chk_currtime.Text = "Show Current Time";
            this.chk_currtime.UseVisualStyleBackColor = true;
            // 
            // IntervalPanel
            // 
            this.IntervalPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IntervalPanel.Location = new System.Drawing.Point(0, 136);
            this.IntervalPanel.Name = "IntervalPanel";
            this.IntervalPanel.Size = new System.Drawing.Size(596, 240);
            this.IntervalPanel.TabIndex = 10;
            // 
            // panel_header
            // 
            this.panel_header.Controls.Add(this.lbl_wallbdDisplay);
            this.panel_header.Location = new System.Drawing.Point(3, 17);
            this.panel_header.Margin = new System.Windows.Forms.Padding(2);
            this.panel_header.Name = "panel_header";
            this.panel_header.Size = new System.Drawing.Size(516, 30);
            this.panel_header.TabIndex = 3;
            // 
            // lbl_wallbdDisplay
            // 
            this.lbl_wallbdDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_wallbdDisplay.Location = new System.Drawing.Point(0, 0);
            this.lbl_wallbdDisplay.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_wallbdDisplay.Name = "lbl_wallbdDisplay";
            this.lbl_wallbdDisplay.Size = new System.Drawing.Size(516, 30);
            this.lbl_wallbdDisplay.TabIndex = 0;
            this.lbl_wallbdDisplay.Text = "label1";
            // 
            // Display
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "Display";
            this.Size = new System.Drawing.Size(596, 379);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
