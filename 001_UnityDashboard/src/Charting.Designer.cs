namespace UnityDashboard
{
    partial class Charting
    {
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
            this.lbl_nmbrInterval = new System.Windows.Forms.Label();
            this.txt_1hr = new System.Windows.Forms.TextBox();
            this.lbl_1hr = new System.Windows.Forms.Label();
            this.lbl_15min = new System.Windows.Forms.Label();
            this.txtbx_30min = new System.Windows.Forms.TextBox();
            this.txtbx_15min = new System.Windows.Forms.TextBox();
            this.lbl_30min = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_nmbrInterval);
            this.panel1.Controls.Add(this.txt_1hr);
            this.panel1.Controls.Add(this.lbl_1hr);
            this.panel1.Controls.Add(this.lbl_15min);
            this.panel1.Controls.Add(this.txtbx_30min);
            this.panel1.Controls.Add(this.txtbx_15min);
            this.panel1.Controls.Add(this.lbl_30min);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(518, 610);
            this.panel1.TabIndex = 0;
            // 
            // lbl_nmbrInterval
            // 
            this.lbl_nmbrInterval.AutoSize = true;
            this.lbl_nmbrInterval.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_nmbrInterval.Location = new System.Drawing.Point(6, 32);
            this.lbl_nmbrInterval.Name = "lbl_nmbrInterval";
            this.lbl_nmbrInterval.Size = new System.Drawing.Size(210, 17);
            this.lbl_nmbrInterval.TabIndex = 16;
            this.lbl_nmbrInterval.Text = "Number of interval for queue stats";
            // 
            // txt_1hr
            // 
            this.txt_1hr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_1hr.Location = new System.Drawing.Point(240, 140);
            this.txt_1hr.MaxLength = 2;
            this.txt_1hr.Name = "txt_1hr";
            this.txt_1hr.Size = new System.Drawing.Size(264, 20);
            this.txt_1hr.TabIndex = 15;
            // 
            // lbl_1hr
            // 
            this.lbl_1hr.AutoSize = true;
            this.lbl_1hr.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_1hr.Location = new System.Drawing.Point(91, 140);
            this.lbl_1hr.Name = "lbl_1hr";
            this.lbl_1hr.Size = new System.Drawing.Size(99, 17);
            this.lbl_1hr.TabIndex = 14;
            this.lbl_1hr.Text = "1 hour statistics";
            // 
            // lbl_15min
            // 
            this.lbl_15min.AutoSize = true;
            this.lbl_15min.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_15min.Location = new System.Drawing.Point(91, 70);
            this.lbl_15min.Name = "lbl_15min";
            this.lbl_15min.Size = new System.Drawing.Size(124, 17);
            this.lbl_15min.TabIndex = 10;
            this.lbl_15min.Text = "15 minutes statistics";
            // 
            // txtbx_30min
            // 
            this.txtbx_30min.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbx_30min.Location = new System.Drawing.Point(240, 105);
            this.txtbx_30min.MaxLength = 2;
            this.txtbx_30min.Name = "txtbx_30min";
            this.txtbx_30min.Size = new System.Drawing.Size(264, 20);
            this.txtbx_30min.TabIndex = 13;
            // 
            // txtbx_15min
            // 
            this.txtbx_15min.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbx_15min.Location = new System.Drawing.Point(240, 70);
            this.txtbx_15min.MaxLength = 2;
            this.txtbx_15min.Name = "txtbx_15min";
            this.txtbx_15min.Size = new System.Drawing.Size(264, 20);
            this.txtbx_15min.TabIndex = 11;
            // 
            // lbl_30min
            // 
            this.lbl_30min.AutoSize = true;
            this.lbl_30min.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_30min.Location = new System.Drawing.Point(91, 105);
            this.lbl_30min.Name = "lbl_30min";
            this.lbl_30min.Size = new System.Drawing.Size(124, 17);
            this.lbl_30min.TabIndex = 12;
            this.lbl_30min.Text = "30 minutes statistics";
            // 
            // Charting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "Charting";
            this.Size = new System.Drawing.Size(518, 610);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_nmbrInterval;
        private System.Windows.Forms.TextBox txt_1hr;
        private System.Windows.Forms.Label lbl_1hr;
        private System.Windows.Forms.Label lbl_15min;
        private System.Windows.Forms.TextBox txtbx_30min;
        private System.Windows.Forms.TextBox txtbx_15min;
        private System.Windows.Forms.Label lbl_30min;
    }
}
