namespace UnityDashboard
{
    partial class Authentication
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_password;
        private System.Windows.Forms.Label lbl_username;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_desc_authentication;
        public System.Windows.Forms.TextBox txt_username;
        public System.Windows.Forms.CheckBox chk_password;
        public System.Windows.Forms.CheckBox chk_username;
        public System.Windows.Forms.TextBox txt_password;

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
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_desc_authentication = new System.Windows.Forms.Label();
            this.chk_password = new System.Windows.Forms.CheckBox();
            this.chk_username = new System.Windows.Forms.CheckBox();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.txt_username = new System.Windows.Forms.TextBox();
            this.lbl_password = new System.Windows.Forms.Label();
            this.lbl_username = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.chk_password);
            this.panel1.Controls.Add(this.chk_username);
            this.panel1.Controls.Add(this.txt_password);
            this.panel1.Controls.Add(this.txt_username);
            this.panel1.Controls.Add(this.lbl_password);
            this.panel1.Controls.Add(this.lbl_username);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(553, 522);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.lbl_desc_authentication);
            this.panel2.Location = new System.Drawing.Point(2, 12);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel2.Size = new System.Drawing.Size(511, 83);
            this.panel2.TabIndex = 7;
            // 
            // lbl_desc_authentication
            // 
            this.lbl_desc_authentication.BackColor = System.Drawing.Color.Transparent;
            this.lbl_desc_authentication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_desc_authentication.Location = new System.Drawing.Point(0, 3);
            this.lbl_desc_authentication.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_desc_authentication.Name = "lbl_desc_authentication";
            this.lbl_desc_authentication.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl_desc_authentication.Size = new System.Drawing.Size(511, 80);
            this.lbl_desc_authentication.TabIndex = 0;
            this.lbl_desc_authentication.Text = "label1";
            // 
            // chk_password
            // 
            this.chk_password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_password.Checked = true;
            this.chk_password.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_password.Location = new System.Drawing.Point(116, 209);
            this.chk_password.Margin = new System.Windows.Forms.Padding(2);
            this.chk_password.Name = "chk_password";
            this.chk_password.Size = new System.Drawing.Size(338, 24);
            this.chk_password.TabIndex = 6;
            this.chk_password.Text = "checkBox2";
            this.chk_password.UseVisualStyleBackColor = true;
            // 
            // chk_username
            // 
            this.chk_username.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_username.Checked = true;
            this.chk_username.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_username.Location = new System.Drawing.Point(116, 176);
            this.chk_username.Margin = new System.Windows.Forms.Padding(2);
            this.chk_username.Name = "chk_username";
            this.chk_username.Size = new System.Drawing.Size(338, 24);
            this.chk_username.TabIndex = 5;
            this.chk_username.Text = "checkBox1";
            this.chk_username.UseVisualStyleBackColor = true;
            // 
            // txt_password
            // 
            this.txt_password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_password.Location = new System.Drawing.Point(114, 138);
            this.txt_password.Margin = new System.Windows.Forms.Padding(2);
            this.txt_password.MaxLength = 100;
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(338, 20);
            this.txt_password.TabIndex = 4;
            this.txt_password.UseSystemPasswordChar = true;
            // 
            // txt_username
            // 
            this.txt_username.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_username.Location = new System.Drawing.Point(113, 102);
            this.txt_username.Margin = new System.Windows.Forms.Padding(2);
            this.txt_username.MaxLength = 100;
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new System.Drawing.Size(338, 20);
            this.txt_username.TabIndex = 3;
            // 
            // lbl_password
            // 
            this.lbl_password.Location = new System.Drawing.Point(3, 140);
            this.lbl_password.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new System.Drawing.Size(102, 18);
            this.lbl_password.TabIndex = 2;
            this.lbl_password.Text = "label2";
            this.lbl_password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_username
            // 
            this.lbl_username.Location = new System.Drawing.Point(3, 103);
            this.lbl_username.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_username.Name = "lbl_username";
            this.lbl_username.Size = new System.Drawing.Size(102, 18);
            this.lbl_username.TabIndex = 1;
            this.lbl_username.Text = "label1";
            this.lbl_username.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Authentication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Authentication";
            this.Size = new System.Drawing.Size(553, 522);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
