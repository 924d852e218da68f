namespace UnityDashboard
{
    partial class Proxy
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_desc_proxy;
        private System.Windows.Forms.Label lbl_head_connection;
        private System.Windows.Forms.CheckBox chk_browser;
        private System.Windows.Forms.Label lbl_server;
        private System.Windows.Forms.TextBox txt_server;
        private System.Windows.Forms.Label lbl_port;
        private System.Windows.Forms.TextBox txt_port;
        private System.Windows.Forms.Label lbl_head_authentication;
        private System.Windows.Forms.CheckBox chk_windowsAuth;
        private System.Windows.Forms.Label lbl_login;
        private System.Windows.Forms.TextBox txt_login;
        private System.Windows.Forms.Label lbl_password;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.Label lbl_domain;
        private System.Windows.Forms.TextBox txt_domain;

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
            this.lbl_desc_proxy = new System.Windows.Forms.Label();
            this.lbl_head_connection = new System.Windows.Forms.Label();
            this.chk_browser = new System.Windows.Forms.CheckBox();
            this.lbl_server = new System.Windows.Forms.Label();
            this.txt_server = new System.Windows.Forms.TextBox();
            this.lbl_port = new System.Windows.Forms.Label();
            this.txt_port = new System.Windows.Forms.TextBox();
            this.lbl_head_authentication = new System.Windows.Forms.Label();
            this.chk_windowsAuth = new System.Windows.Forms.CheckBox();
            this.lbl_login = new System.Windows.Forms.Label();
            this.txt_login = new System.Windows.Forms.TextBox();
            this.lbl_password = new System.Windows.Forms.Label();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.lbl_domain = new System.Windows.Forms.Label();
            this.txt_domain = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lbl_desc_proxy);
            this.panel1.Controls.Add(this.lbl_head_connection);
            this.panel1.Controls.Add(this.chk_browser);
            this.panel1.Controls.Add(this.lbl_server);
            this.panel1.Controls.Add(this.txt_server);
            this.panel1.Controls.Add(this.lbl_port);
            this.panel1.Controls.Add(this.txt_port);
            this.panel1.Controls.Add(this.lbl_head_authentication);
            this.panel1.Controls.Add(this.chk_windowsAuth);
            this.panel1.Controls.Add(this.lbl_login);
            this.panel1.Controls.Add(this.txt_login);
            this.panel1.Controls.Add(this.lbl_password);
            this.panel1.Controls.Add(this.txt_password);
            this.panel1.Controls.Add(this.lbl_domain);
            this.panel1.Controls.Add(this.txt_domain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(553, 522);
            this.panel1.TabIndex = 0;
            // 
            // lbl_desc_proxy
            // 
            this.lbl_desc_proxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_desc_proxy.Location = new System.Drawing.Point(5, 10);
            this.lbl_desc_proxy.Name = "lbl_desc_proxy";
            this.lbl_desc_proxy.Size = new System.Drawing.Size(540, 60);
            this.lbl_desc_proxy.TabIndex = 0;
            this.lbl_desc_proxy.Text = "label1";
            // 
            // lbl_head_connection
            // 
            this.lbl_head_connection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_head_connection.Location = new System.Drawing.Point(5, 78);
            this.lbl_head_connection.Name = "lbl_head_connection";
            this.lbl_head_connection.Size = new System.Drawing.Size(540, 20);
            this.lbl_head_connection.TabIndex = 1;
            this.lbl_head_connection.Text = "label2";
            // 
            // chk_browser
            // 
            this.chk_browser.Location = new System.Drawing.Point(8, 102);
            this.chk_browser.Name = "chk_browser";
            this.chk_browser.Size = new System.Drawing.Size(400, 24);
            this.chk_browser.TabIndex = 2;
            this.chk_browser.Text = "checkBox1";
            this.chk_browser.UseVisualStyleBackColor = true;
            // 
            // lbl_server
            // 
            this.lbl_server.Location = new System.Drawing.Point(5, 134);
            this.lbl_server.Name = "lbl_server";
            this.lbl_server.Size = new System.Drawing.Size(110, 20);
            this.lbl_server.TabIndex = 3;
            this.lbl_server.Text = "label3";
            this.lbl_server.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_server
            // 
            this.txt_server.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_server.Location = new System.Drawing.Point(120, 134);
            this.txt_server.MaxLength = 100;
            this.txt_server.Name = "txt_server";
            this.txt_server.Size = new System.Drawing.Size(425, 20);
            this.txt_server.TabIndex = 4;
            // 
            // lbl_port
            // 
            this.lbl_port.Location = new System.Drawing.Point(5, 164);
            this.lbl_port.Name = "lbl_port";
            this.lbl_port.Size = new System.Drawing.Size(110, 20);
            this.lbl_port.TabIndex = 5;
            this.lbl_port.Text = "label4";
            this.lbl_port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_port
            // 
            this.txt_port.Location = new System.Drawing.Point(120, 164);
            this.txt_port.MaxLength = 5;
            this.txt_port.Name = "txt_port";
            this.txt_port.Size = new System.Drawing.Size(100, 20);
            this.txt_port.TabIndex = 6;
            // 
            // lbl_head_authentication
            // 
            this.lbl_head_authentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_head_authentication.Location = new System.Drawing.Point(5, 204);
            this.lbl_head_authentication.Name = "lbl_head_authentication";
            this.lbl_head_authentication.Size = new System.Drawing.Size(540, 20);
            this.lbl_head_authentication.TabIndex = 7;
            this.lbl_head_authentication.Text = "label5";
            // 
            // chk_windowsAuth
            // 
            this.chk_windowsAuth.Location = new System.Drawing.Point(8, 228);
            this.chk_windowsAuth.Name = "chk_windowsAuth";
            this.chk_windowsAuth.Size = new System.Drawing.Size(400, 24);
            this.chk_windowsAuth.TabIndex = 8;
            this.chk_windowsAuth.Text = "checkBox2";
            this.chk_windowsAuth.UseVisualStyleBackColor = true;
            // 
            // lbl_login
            // 
            this.lbl_login.Location = new System.Drawing.Point(5, 260);
            this.lbl_login.Name = "lbl_login";
            this.lbl_login.Size = new System.Drawing.Size(110, 20);
            this.lbl_login.TabIndex = 9;
            this.lbl_login.Text = "label6";
            this.lbl_login.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_login
            // 
            this.txt_login.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_login.Location = new System.Drawing.Point(120, 260);
            this.txt_login.MaxLength = 100;
            this.txt_login.Name = "txt_login";
            this.txt_login.Size = new System.Drawing.Size(425, 20);
            this.txt_login.TabIndex = 10;
            // 
            // lbl_password
            // 
            this.lbl_password.Location = new System.Drawing.Point(5, 290);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new System.Drawing.Size(110, 20);
            this.lbl_password.TabIndex = 11;
            this.lbl_password.Text = "label7";
            this.lbl_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_password
            // 
            this.txt_password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_password.Location = new System.Drawing.Point(120, 290);
            this.txt_password.MaxLength = 100;
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(425, 20);
            this.txt_password.TabIndex = 12;
            this.txt_password.UseSystemPasswordChar = true;
            // 
            // lbl_domain
            // 
            this.lbl_domain.Location = new System.Drawing.Point(5, 320);
            this.lbl_domain.Name = "lbl_domain";
            this.lbl_domain.Size = new System.Drawing.Size(110, 20);
            this.lbl_domain.TabIndex = 13;
            this.lbl_domain.Text = "label8";
            this.lbl_domain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_domain
            // 
            this.txt_domain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_domain.Location = new System.Drawing.Point(120, 320);
            this.txt_domain.MaxLength = 100;
            this.txt_domain.Name = "txt_domain";
            this.txt_domain.Size = new System.Drawing.Size(425, 20);
            this.txt_domain.TabIndex = 14;
            // 
            // Proxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "Proxy";
            this.Size = new System.Drawing.Size(553, 522);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
