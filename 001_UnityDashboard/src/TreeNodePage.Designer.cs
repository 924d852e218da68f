namespace UnityDashboard
{
    partial class TreeNodePage
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_heading;
        private System.Windows.Forms.Label lbl_description;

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
            this.lbl_heading = new System.Windows.Forms.Label();
            this.lbl_description = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lbl_heading);
            this.panel1.Controls.Add(this.lbl_description);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(553, 522);
            this.panel1.TabIndex = 0;
            // 
            // lbl_heading
            // 
            this.lbl_heading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_heading.Location = new System.Drawing.Point(5, 15);
            this.lbl_heading.Name = "lbl_heading";
            this.lbl_heading.Size = new System.Drawing.Size(540, 20);
            this.lbl_heading.TabIndex = 0;
            this.lbl_heading.Text = "label1";
            // 
            // lbl_description
            // 
            this.lbl_description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_description.Location = new System.Drawing.Point(5, 45);
            this.lbl_description.Name = "lbl_description";
            this.lbl_description.Size = new System.Drawing.Size(540, 60);
            this.lbl_description.TabIndex = 1;
            this.lbl_description.Text = "label2";
            // 
            // TreeNodePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "TreeNodePage";
            this.Size = new System.Drawing.Size(553, 522);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
