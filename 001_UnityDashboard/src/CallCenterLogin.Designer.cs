namespace UnityDashboard
{
    partial class CallCenterLogin
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_desc_login;
        private System.Windows.Forms.Label lbl_queue;
        private System.Windows.Forms.Label lbl_login;
        private System.Windows.Forms.TextBox txt_login;
        private System.Windows.Forms.Label lbl_password;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.CheckBox chk_applyToAll;
        private System.Windows.Forms.CheckBox chk_showAlert;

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
            this.lbl_desc_login = new System.Windows.Forms.Label();
            this.lbl_queue = new System.Windows.Forms.Label();
            this.lbl_login = new System.Windows.Forms.Label();
            this.txt_login = new System.Windows.Forms.TextBox();
            this.lbl_password = new System.Windows.Forms.Label();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.chk_applyToAll = new System.Windows.Forms.CheckBox();
            this.chk_showAlert = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lbl_desc_login);
            this.panel1.Controls.Add(this.lbl_queue);
            this.panel1.Controls.Add(this.lbl_login);
            this.panel1.Controls.Add(this.txt_login);
            this.panel1.Controls.Add(this.lbl_password);
            this.panel1.Controls.Add(this.txt_password);
            this.panel1.Controls.Add(this.chk_applyToAll);
            this.panel1.Controls.Add(this.chk_showAlert);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(553, 522);
            this.panel1.TabIndex = 0;
            // 
            // lbl_desc_login
            // 
            this.lbl_desc_login.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_desc_login.Location = new System.Drawing.Point(5, 10);
            this.lbl_desc_login.Name = "lbl_desc_login";
            this.lbl_desc_login.Size = new System.Drawing.Size(540, 54);
            this.lbl_desc_login.TabIndex = 0;
            this.lbl_desc_login.Text = "label1";
            // 
            // lbl_queue
            // 
            this.lbl_queue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_queue.Location = new System.Drawing.Point(5, 72);
            this.lbl_queue.Name = "lbl_queue";
            this.lbl_queue.Size = new System.Drawing.Size(540, 20);
            this.lbl_queue.TabIndex = 1;
            this.lbl_queue.Text = "label2";
            // 
            // lbl_login
            // 
            this.lbl_login.Location = new System.Drawing.Point(5, 102);
            this.lbl_login.Name = "lbl_login";
            this.lbl_login.Size = new System.Drawing.Size(110, 20);
            this.lbl_login.TabIndex = 2;
            this.lbl_login.Text = "label3";
            this.lbl_login.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_login
            // 
            this.txt_login.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_login.Location = new System.Drawing.Point(120, 102);
            this.txt_login.Name = "txt_login";
            this.txt_login.ReadOnly = true;
            this.txt_login.Size = new System.Drawing.Size(425, 20);
            this.txt_login.TabIndex = 3;
            this.txt_login.TabStop = false;
            // 
            // lbl_password
            // 
            this.lbl_password.Location = new System.Drawing.Point(5, 132);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new System.Drawing.Size(110, 20);
            this.lbl_password.TabIndex = 4;
            this.lbl_password.Text = "label4";
            this.lbl_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_password
            // 
            this.txt_password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_password.Location = new System.Drawing.Point(120, 132);
            this.txt_password.MaxLength = 100;
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(425, 20);
            this.txt_password.TabIndex = 5;
            this.txt_password.UseSystemPasswordChar = true;
            // 
            // chk_applyToAll
            // 
            this.chk_applyToAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_applyToAll.Location = new System.Drawing.Point(120, 162);
            this.chk_applyToAll.Name = "chk_applyToAll";
            this.chk_applyToAll.Size = new System.Drawing.Size(425, 24);
            this.chk_applyToAll.TabIndex = 6;
            this.chk_applyToAll.Text = "checkBox1";
            this.chk_applyToAll.UseVisualStyleBackColor = true;
            // 
            // chk_showAlert
            // 
            this.chk_showAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_showAlert.Location = new System.Drawing.Point(8, 200);
            this.chk_showAlert.Name = "chk_showAlert";
            this.chk_showAlert.Size = new System.Drawing.Size(537, 24);
            this.chk_showAlert.TabIndex = 7;
            this.chk_showAlert.Text = "checkBox2";
            this.chk_showAlert.UseVisualStyleBackColor = true;
            // 
            // CallCenterLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "CallCenterLogin";
            this.Size = new System.Drawing.Size(553, 522);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
