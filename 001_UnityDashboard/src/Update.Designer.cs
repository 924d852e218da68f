using System.Windows.Forms;

namespace UnityDashboard
{

    public partial class Update
    {
        private System.Windows.Forms.Panel heading_Panel;
        private System.Windows.Forms.Label lbl_heading;
        private System.Windows.Forms.CheckBox ckbx_updatewhenreqired;
        private System.Windows.Forms.Button btn_download;
        private System.Windows.Forms.LinkLabel lnklbl_performmanualupdate;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Label lbl_checkforupdate;
        private CustomCombobox cmbx_hours;
        private System.Windows.Forms.Label lbl_hours;
        private System.Windows.Forms.RadioButton rbtn_alertafterupdate;
        private System.Windows.Forms.RadioButton rbtn_restartafterupdate;
        private System.Windows.Forms.RadioButton rbtn_restartwhennextpurged;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.MainPanel = new System.Windows.Forms.Panel();
            this.rbtn_restartwhennextpurged = new System.Windows.Forms.RadioButton();
            this.lnklbl_performmanualupdate = new System.Windows.Forms.LinkLabel();
            this.btn_download = new System.Windows.Forms.Button();
            this.lbl_hours = new System.Windows.Forms.Label();
            this.rbtn_alertafterupdate = new System.Windows.Forms.RadioButton();
            this.rbtn_restartafterupdate = new System.Windows.Forms.RadioButton();
            this.cmbx_hours = new CustomCombobox();
            this.lbl_checkforupdate = new System.Windows.Forms.Label();
            this.heading_Panel = new System.Windows.Forms.Panel();
            this.lbl_heading = new System.Windows.Forms.Label();
            this.ckbx_updatewhenreqired = new System.Windows.Forms.CheckBox();
            this.MainPanel.SuspendLayout();
            this.heading_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.Color.White;
            this.MainPanel.Controls.Add(this.rbtn_restartwhennextpurged);
            this.MainPanel.Controls.Add(this.lnklbl_performmanualupdate);
            this.MainPanel.Controls.Add(this.btn_download);
            this.MainPanel.Controls.Add(this.lbl_hours);
            this.MainPanel.Controls.Add(this.rbtn_alertafterupdate);
            this.MainPanel.Controls.Add(this.rbtn_restartafterupdate);
            this.MainPanel.Controls.Add(this.cmbx_hours);
            this.MainPanel.Controls.Add(this.lbl_checkforupdate);
            this.MainPanel.Controls.Add(this.heading_Panel);
            this.MainPanel.Controls.Add(this.ckbx_updatewhenreqired);
            this.MainPanel.Dock = DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(2);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(458, 449);
            this.MainPanel.TabIndex = 4;
            // 
            // rbtn_restartwhennextpurged
            // 
            this.rbtn_restartwhennextpurged.AutoSize = true;
            this.rbtn_restartwhennextpurged.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_restartwhennextpurged.Location = new System.Drawing.Point(39, 181);
            this.rbtn_restartwhennextpurged.Name = "rbtn_restartwhennextpurged";
            this.rbtn_restartwhennextpurged.Size = new System.Drawing.Size(330, 20);
            this.rbtn_restartwhennextpurged.TabIndex = 21;
            this.rbtn_restartwhennextpurged.TabStop = true;
            this.rbtn_restartwhennextpurged.Text = "Automatically restart when statistics are next purged";
            this.rbtn_restartwhennextpurged.UseVisualStyleBackColor = true;
            // 
            // lnklbl_performmanualupdate
            // 
            this.lnklbl_performmanualupdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklbl_performmanualupdate.Location = new System.Drawing.Point(72, 215);
            this.lnklbl_performmanualupdate.Name = "lnklbl_performmanualupdate";
            this.lnklbl_performmanualupdate.Padding = new System.Windows.Forms.Padding(5, 8, 5, 5);
            this.lnklbl_performmanualupdate.Size = new System.Drawing.Size(184, 29);
            this.lnklbl_performmanualupdate.TabIndex = 6;
            this.lnklbl_performmanualupdate.TabStop = true;
            this.lnklbl_performmanualupdate.Text = "Perform manual update now";
            // 
            // btn_download
            // 
            this.btn_download.BackgroundImage = global::Dashboard.Properties.Resources.icon_arrow_down;
            this.btn_download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_download.FlatAppearance.BorderSize = 0;
            this.btn_download.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_download.Location = new System.Drawing.Point(33, 216);
            this.btn_download.Name = "btn_download";
            this.btn_download.Size = new System.Drawing.Size(28, 28);
            this.btn_download.TabIndex = 0;
            this.btn_download.UseVisualStyleBackColor = true;
            // 
            // lbl_hours
            // 
            this.lbl_hours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_hours.Location = new System.Drawing.Point(313, 101);
            this.lbl_hours.Name = "lbl_hours";
            this.lbl_hours.Size = new System.Drawing.Size(47, 25);
            this.lbl_hours.TabIndex = 2;
            this.lbl_hours.Text = "hours";
            this.lbl_hours.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbtn_alertafterupdate
            // 
            this.rbtn_alertafterupdate.Checked = true;
            this.rbtn_alertafterupdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_alertafterupdate.Location = new System.Drawing.Point(39, 127);
            this.rbtn_alertafterupdate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.rbtn_alertafterupdate.Name = "rbtn_alertafterupdate";
            this.rbtn_alertafterupdate.Size = new System.Drawing.Size(387, 20);
            this.rbtn_alertafterupdate.TabIndex = 19;
            this.rbtn_alertafterupdate.TabStop = true;
            this.rbtn_alertafterupdate.Text = "Alert me after update";
            this.rbtn_alertafterupdate.UseVisualStyleBackColor = true;
            // 
            // rbtn_restartafterupdate
            // 
            this.rbtn_restartafterupdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_restartafterupdate.Location = new System.Drawing.Point(39, 154);
            this.rbtn_restartafterupdate.Name = "rbtn_restartafterupdate";
            this.rbtn_restartafterupdate.Size = new System.Drawing.Size(387, 20);
            this.rbtn_restartafterupdate.TabIndex = 20;
            this.rbtn_restartafterupdate.Text = "Automatically restart after update";
            this.rbtn_restartafterupdate.UseVisualStyleBackColor = true;
            // 
            // cmbx_hours
            // 
            this.cmbx_hours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbx_hours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbx_hours.FormattingEnabled = true;
            this.cmbx_hours.Location = new System.Drawing.Point(213, 101);
            this.cmbx_hours.Name = "cmbx_hours";
            this.cmbx_hours.Size = new System.Drawing.Size(100, 21);
            this.cmbx_hours.TabIndex = 1;
            // 
            // lbl_checkforupdate
            // 
            this.lbl_checkforupdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_checkforupdate.Location = new System.Drawing.Point(28, 97);
            this.lbl_checkforupdate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_checkforupdate.Name = "lbl_checkforupdate";
            this.lbl_checkforupdate.Size = new System.Drawing.Size(170, 25);
            this.lbl_checkforupdate.TabIndex = 0;
            this.lbl_checkforupdate.Text = "Check for update for every";
            this.lbl_checkforupdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // heading_Panel
            // 
            this.heading_Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.heading_Panel.Controls.Add(this.lbl_heading);
            this.heading_Panel.Location = new System.Drawing.Point(2, 18);
            this.heading_Panel.Margin = new System.Windows.Forms.Padding(2);
            this.heading_Panel.Name = "heading_Panel";
            this.heading_Panel.Size = new System.Drawing.Size(458, 42);
            this.heading_Panel.TabIndex = 4;
            // 
            // lbl_heading
            // 
            this.lbl_heading.AutoSize = true;
            this.lbl_heading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_heading.Location = new System.Drawing.Point(0, 0);
            this.lbl_heading.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_heading.Name = "lbl_heading";
            this.lbl_heading.Size = new System.Drawing.Size(35, 13);
            this.lbl_heading.TabIndex = 23;
            this.lbl_heading.Text = "label1";
            // 
            // ckbx_updatewhenreqired
            // 
            this.ckbx_updatewhenreqired.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ckbx_updatewhenreqired.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbx_updatewhenreqired.Location = new System.Drawing.Point(27, 64);
            this.ckbx_updatewhenreqired.Margin = new System.Windows.Forms.Padding(2);
            this.ckbx_updatewhenreqired.Name = "ckbx_updatewhenreqired";
            this.ckbx_updatewhenreqired.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ckbx_updatewhenreqired.Size = new System.Drawing.Size(300, 25);
            this.ckbx_updatewhenreqired.TabIndex = 13;
            this.ckbx_updatewhenreqired.Text = "Auto update Unity when required";
            this.ckbx_updatewhenreqired.UseVisualStyleBackColor = true;
            this.ckbx_updatewhenreqired.CheckedChanged += new System.EventHandler(this.ckbx_updatewhenreqired_CheckedChanged);
            // 
            // Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MainPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Update";
            this.Size = new System.Drawing.Size(458, 449);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.heading_Panel.ResumeLayout(false);
            this.heading_Panel.PerformLayout();
            this.ResumeLayout(false);


        }


        #endregion

    }
}
