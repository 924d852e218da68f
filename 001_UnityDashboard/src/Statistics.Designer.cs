namespace UnityDashboard
{
    partial class Statistics
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_head_statistics;
        private System.Windows.Forms.CheckBox chk_ignoreHandleTime;
        private System.Windows.Forms.CheckBox chk_ignoreSpeedOfAnswer;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_head_statistics = new System.Windows.Forms.Label();
            this.chk_ignoreHandleTime = new System.Windows.Forms.CheckBox();
            this.chk_ignoreSpeedOfAnswer = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lbl_head_statistics);
            this.panel1.Controls.Add(this.chk_ignoreHandleTime);
            this.panel1.Controls.Add(this.chk_ignoreSpeedOfAnswer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(553, 522);
            this.panel1.TabIndex = 0;
            // 
            // lbl_head_statistics
            // 
            this.lbl_head_statistics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_head_statistics.Location = new System.Drawing.Point(5, 15);
            this.lbl_head_statistics.Name = "lbl_head_statistics";
            this.lbl_head_statistics.Size = new System.Drawing.Size(540, 20);
            this.lbl_head_statistics.TabIndex = 0;
            this.lbl_head_statistics.Text = "label1";
            // 
            // chk_ignoreHandleTime
            // 
            this.chk_ignoreHandleTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_ignoreHandleTime.Checked = true;
            this.chk_ignoreHandleTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_ignoreHandleTime.Location = new System.Drawing.Point(8, 45);
            this.chk_ignoreHandleTime.Name = "chk_ignoreHandleTime";
            this.chk_ignoreHandleTime.Size = new System.Drawing.Size(535, 24);
            this.chk_ignoreHandleTime.TabIndex = 1;
            this.chk_ignoreHandleTime.Text = "checkBox1";
            this.chk_ignoreHandleTime.UseVisualStyleBackColor = true;
            // 
            // chk_ignoreSpeedOfAnswer
            // 
            this.chk_ignoreSpeedOfAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_ignoreSpeedOfAnswer.Checked = true;
            this.chk_ignoreSpeedOfAnswer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_ignoreSpeedOfAnswer.Location = new System.Drawing.Point(8, 75);
            this.chk_ignoreSpeedOfAnswer.Name = "chk_ignoreSpeedOfAnswer";
            this.chk_ignoreSpeedOfAnswer.Size = new System.Drawing.Size(535, 24);
            this.chk_ignoreSpeedOfAnswer.TabIndex = 2;
            this.chk_ignoreSpeedOfAnswer.Text = "checkBox2";
            this.chk_ignoreSpeedOfAnswer.UseVisualStyleBackColor = true;
            // 
            // Statistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "Statistics";
            this.Size = new System.Drawing.Size(553, 522);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
