namespace UnityDashboard
{
    partial class Language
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
            this.LanguagePanel = new System.Windows.Forms.Panel();
            this.btn_Languagerestart = new System.Windows.Forms.Button();
            this.CurrentLanguageLabel = new System.Windows.Forms.Label();
            this.cmb_Language = new CustomCombobox();
            this.Language_curr_panel1 = new System.Windows.Forms.Panel();
            this.LanguageLabel = new System.Windows.Forms.Label();
            this.LanguagePanel.SuspendLayout();
            this.Language_curr_panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LanguagePanel
            // 
            this.LanguagePanel.BackColor = System.Drawing.Color.White;
            this.LanguagePanel.Controls.Add(this.btn_Languagerestart);
            this.LanguagePanel.Controls.Add(this.CurrentLanguageLabel);
            this.LanguagePanel.Controls.Add(this.cmb_Language);
            this.LanguagePanel.Controls.Add(this.Language_curr_panel1);
            this.LanguagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LanguagePanel.Location = new System.Drawing.Point(0, 0);
            this.LanguagePanel.Name = "LanguagePanel";
            this.LanguagePanel.Size = new System.Drawing.Size(578, 476);
            this.LanguagePanel.TabIndex = 2;
            // 
            // btn_Languagerestart
            // 
            this.btn_Languagerestart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Languagerestart.BackColor = System.Drawing.Color.Transparent;
            this.btn_Languagerestart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Languagerestart.FlatAppearance.BorderSize = 0;
            this.btn_Languagerestart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Languagerestart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Languagerestart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Languagerestart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Languagerestart.Image = global::Dashboard.Properties.Resources.icon_restart_btn;
            this.btn_Languagerestart.Location = new System.Drawing.Point(374, 69);
            this.btn_Languagerestart.Name = "btn_Languagerestart";
            this.btn_Languagerestart.Size = new System.Drawing.Size(28, 25);
            this.btn_Languagerestart.TabIndex = 5;
            this.btn_Languagerestart.UseVisualStyleBackColor = false;
            this.btn_Languagerestart.Click += new System.EventHandler(this.btn_Languagerestart_Click);
            // 
            // CurrentLanguageLabel
            // 
            this.CurrentLanguageLabel.AutoSize = true;
            this.CurrentLanguageLabel.Location = new System.Drawing.Point(0, 55);
            this.CurrentLanguageLabel.Name = "CurrentLanguageLabel";
            this.CurrentLanguageLabel.Padding = new System.Windows.Forms.Padding(3, 17, 0, 0);
            this.CurrentLanguageLabel.Size = new System.Drawing.Size(42, 30);
            this.CurrentLanguageLabel.TabIndex = 4;
            this.CurrentLanguageLabel.Text = "Label1";
            // 
            // cmb_Language
            // 
            this.cmb_Language.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Language.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_Language.FormattingEnabled = true;
            this.cmb_Language.Location = new System.Drawing.Point(138, 69);
            this.cmb_Language.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.cmb_Language.Name = "cmb_Language";
            this.cmb_Language.Size = new System.Drawing.Size(230, 25);
            this.cmb_Language.TabIndex = 3;
            // 
            // Language_curr_panel1
            // 
            this.Language_curr_panel1.Controls.Add(this.LanguageLabel);
            this.Language_curr_panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Language_curr_panel1.Location = new System.Drawing.Point(0, 0);
            this.Language_curr_panel1.Name = "Language_curr_panel1";
            this.Language_curr_panel1.Size = new System.Drawing.Size(578, 56);
            this.Language_curr_panel1.TabIndex = 1;
            // 
            // LanguageLabel
            // 
            this.LanguageLabel.AutoSize = true;
            this.LanguageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LanguageLabel.Location = new System.Drawing.Point(0, 0);
            this.LanguageLabel.Name = "lbl_Language";
            this.LanguageLabel.Padding = new System.Windows.Forms.Padding(3, 17, 0, 0);
            this.LanguageLabel.Size = new System.Drawing.Size(36, 30);
            this.LanguageLabel.TabIndex = 0;
            this.LanguageLabel.Text = "Label";
            // 
            // Language
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LanguagePanel);
            this.Name = "Language";
            this.Size = new System.Drawing.Size(578, 476);
            this.LanguagePanel.ResumeLayout(false);
            this.LanguagePanel.PerformLayout();
            this.Language_curr_panel1.ResumeLayout(false);
            this.Language_curr_panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel Language_curr_panel1;
        private System.Windows.Forms.Label LanguageLabel;
        private System.Windows.Forms.Panel LanguagePanel;
        private System.Windows.Forms.Button btn_Languagerestart;
        private System.Windows.Forms.Label CurrentLanguageLabel;
        public CustomCombobox cmb_Language;
    }
}
