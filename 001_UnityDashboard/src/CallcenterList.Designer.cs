namespace UnityDashboard
{
    partial class CallcenterList
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox listBoxcc;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_desc_ccList;
        public System.Windows.Forms.CheckBox chk_showAlert;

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
            this.chk_showAlert = new System.Windows.Forms.CheckBox();
            this.listBoxcc = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_desc_ccList = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.chk_showAlert);
            this.panel1.Controls.Add(this.listBoxcc);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(615, 680);
            this.panel1.TabIndex = 0;
            // 
            // chk_showAlert
            // 
            this.chk_showAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_showAlert.Location = new System.Drawing.Point(10, 599);
            this.chk_showAlert.Name = "chk_showAlert";
            this.chk_showAlert.Size = new System.Drawing.Size(586, 24);
            this.chk_showAlert.TabIndex = 2;
            this.chk_showAlert.Text = "checkBox1";
            this.chk_showAlert.UseVisualStyleBackColor = true;
            this.chk_showAlert.CheckedChanged += new System.EventHandler(this.chk_showAlert_CheckedChanged);
            // 
            // listBoxcc
            // 
            this.listBoxcc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxcc.FormattingEnabled = true;
            this.listBoxcc.ItemHeight = 16;
            this.listBoxcc.Location = new System.Drawing.Point(10, 74);
            this.listBoxcc.Name = "listBoxcc";
            this.listBoxcc.Size = new System.Drawing.Size(586, 516);
            this.listBoxcc.TabIndex = 1;
            this.listBoxcc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxcc_MouseDoubleClick);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.lbl_desc_ccList);
            this.panel2.Location = new System.Drawing.Point(10, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(586, 54);
            this.panel2.TabIndex = 0;
            // 
            // lbl_desc_ccList
            // 
            this.lbl_desc_ccList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_desc_ccList.Location = new System.Drawing.Point(0, 0);
            this.lbl_desc_ccList.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lbl_desc_ccList.Name = "lbl_desc_ccList";
            this.lbl_desc_ccList.Size = new System.Drawing.Size(586, 54);
            this.lbl_desc_ccList.TabIndex = 0;
            this.lbl_desc_ccList.Text = "label1";
            // 
            // CallcenterList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "callcenterList";
            this.Size = new System.Drawing.Size(615, 680);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
