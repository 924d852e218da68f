namespace UnityDashboard
{
	partial class UCManageUserGroup
	{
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
			this.UserGrouptableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.RightUserGroupflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_addusergroup = new System.Windows.Forms.Button();
			this.btn_editusergroup = new System.Windows.Forms.Button();
			this.btn_deleteusergroup = new System.Windows.Forms.Button();
			this.RightUsergroupPanel = new System.Windows.Forms.Panel();
			this.Boarder = new System.Windows.Forms.Panel();
			this.lstbx_usergroups = new UnityDashboard.CustomListBox();
			this.lbl_usergroups = new System.Windows.Forms.Label();
			this.UserGrouptableLayoutPanel.SuspendLayout();
			this.RightUserGroupflowLayoutPanel.SuspendLayout();
			this.RightUsergroupPanel.SuspendLayout();
			this.Boarder.SuspendLayout();
			this.SuspendLayout();
			// 
			// UserGrouptableLayoutPanel
			// 
			this.UserGrouptableLayoutPanel.BackColor = System.Drawing.Color.White;
			this.UserGrouptableLayoutPanel.ColumnCount = 4;
			this.UserGrouptableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.UserGrouptableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.UserGrouptableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.UserGrouptableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.UserGrouptableLayoutPanel.Controls.Add(this.RightUserGroupflowLayoutPanel, 1, 0);
			this.UserGrouptableLayoutPanel.Controls.Add(this.RightUsergroupPanel, 0, 0);
			this.UserGrouptableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UserGrouptableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.UserGrouptableLayoutPanel.Name = "UserGrouptableLayoutPanel";
			this.UserGrouptableLayoutPanel.RowCount = 1;
			this.UserGrouptableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.UserGrouptableLayoutPanel.Size = new System.Drawing.Size(826, 557);
			this.UserGrouptableLayoutPanel.TabIndex = 2;
			// 
			// RightUserGroupflowLayoutPanel
			// 
			this.RightUserGroupflowLayoutPanel.BackColor = System.Drawing.Color.White;
			this.RightUserGroupflowLayoutPanel.Controls.Add(this.btn_addusergroup);
			this.RightUserGroupflowLayoutPanel.Controls.Add(this.btn_editusergroup);
			this.RightUserGroupflowLayoutPanel.Controls.Add(this.btn_deleteusergroup);
			this.RightUserGroupflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RightUserGroupflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.RightUserGroupflowLayoutPanel.Location = new System.Drawing.Point(368, 3);
			this.RightUserGroupflowLayoutPanel.Name = "RightUserGroupflowLayoutPanel";
			this.RightUserGroupflowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
			this.RightUserGroupflowLayoutPanel.Size = new System.Drawing.Size(39, 551);
			this.RightUserGroupflowLayoutPanel.TabIndex = 0;
			// 
			// btn_addusergroup
			// 
			this.btn_addusergroup.FlatAppearance.BorderSize = 0;
			this.btn_addusergroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_addusergroup.Image = global::Dashboard.Properties.Resources.icon_add;
			this.btn_addusergroup.Location = new System.Drawing.Point(3, 38);
			this.btn_addusergroup.Name = "btn_addusergroup";
			this.btn_addusergroup.Size = new System.Drawing.Size(32, 32);
			this.btn_addusergroup.TabIndex = 0;
			this.btn_addusergroup.UseVisualStyleBackColor = true;
			this.btn_addusergroup.Click += new System.EventHandler(this.btn_addusergroup_Click);
			// 
			// btn_editusergroup
			// 
			this.btn_editusergroup.FlatAppearance.BorderSize = 0;
			this.btn_editusergroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_editusergroup.Image = global::Dashboard.Properties.Resources.icon_edit;
			this.btn_editusergroup.Location = new System.Drawing.Point(3, 76);
			this.btn_editusergroup.Name = "btn_editusergroup";
			this.btn_editusergroup.Size = new System.Drawing.Size(32, 32);
			this.btn_editusergroup.TabIndex = 1;
			this.btn_editusergroup.UseVisualStyleBackColor = true;
			this.btn_editusergroup.Click += new System.EventHandler(this.btn_editusergroup_Click);
			// 
			// btn_deleteusergroup
			// 
			this.btn_deleteusergroup.FlatAppearance.BorderSize = 0;
			this.btn_deleteusergroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_deleteusergroup.Image = global::Dashboard.Properties.Resources.icon_delete;
			this.btn_deleteusergroup.Location = new System.Drawing.Point(3, 114);
			this.btn_deleteusergroup.Name = "btn_deleteusergroup";
			this.btn_deleteusergroup.Size = new System.Drawing.Size(32, 32);
			this.btn_deleteusergroup.TabIndex = 2;
			this.btn_deleteusergroup.UseVisualStyleBackColor = true;
			this.btn_deleteusergroup.Click += new System.EventHandler(this.btn_deleteusergroup_Click);
			// 
			// RightUsergroupPanel
			// 
			this.RightUsergroupPanel.Controls.Add(this.Boarder);
			this.RightUsergroupPanel.Controls.Add(this.lbl_usergroups);
			this.RightUsergroupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RightUsergroupPanel.Location = new System.Drawing.Point(15, 15);
			this.RightUsergroupPanel.Margin = new System.Windows.Forms.Padding(15);
			this.RightUsergroupPanel.Name = "RightUsergroupPanel";
			this.RightUsergroupPanel.Padding = new System.Windows.Forms.Padding(3);
			this.RightUsergroupPanel.Size = new System.Drawing.Size(335, 527);
			this.RightUsergroupPanel.TabIndex = 1;
			// 
			// Boarder
			// 
			this.Boarder.BackColor = System.Drawing.Color.LightGray;
			this.Boarder.Controls.Add(this.lstbx_usergroups);
			this.Boarder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Boarder.Location = new System.Drawing.Point(3, 25);
			this.Boarder.Name = "Boarder";
			this.Boarder.Padding = new System.Windows.Forms.Padding(1);
			this.Boarder.Size = new System.Drawing.Size(329, 499);
			this.Boarder.TabIndex = 1;
			// 
			// lstbx_usergroups
			// 
			this.lstbx_usergroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstbx_usergroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstbx_usergroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstbx_usergroups.FormattingEnabled = true;
			this.lstbx_usergroups.IntegralHeight = false;
			this.lstbx_usergroups.ItemHeight = 15;
			this.lstbx_usergroups.Location = new System.Drawing.Point(1, 1);
			this.lstbx_usergroups.Margin = new System.Windows.Forms.Padding(1);
			this.lstbx_usergroups.Name = "lstbx_usergroups";
			this.lstbx_usergroups.Size = new System.Drawing.Size(327, 497);
			this.lstbx_usergroups.TabIndex = 2;
			this.lstbx_usergroups.DoubleClick += new System.EventHandler(this.lstbx_usergroups_DoubleClick);
			// 
			// lbl_usergroups
			// 
			this.lbl_usergroups.AutoSize = true;
			this.lbl_usergroups.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_usergroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.lbl_usergroups.Location = new System.Drawing.Point(3, 3);
			this.lbl_usergroups.Name = "lbl_usergroups";
			this.lbl_usergroups.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.lbl_usergroups.Size = new System.Drawing.Size(82, 22);
			this.lbl_usergroups.TabIndex = 0;
			this.lbl_usergroups.Text = "User groups";
			// 
			// UCManageUserGroup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.UserGrouptableLayoutPanel);
			this.Name = "UCManageUserGroup";
			this.Size = new System.Drawing.Size(826, 557);
			this.UserGrouptableLayoutPanel.ResumeLayout(false);
			this.RightUserGroupflowLayoutPanel.ResumeLayout(false);
			this.RightUsergroupPanel.ResumeLayout(false);
			this.RightUsergroupPanel.PerformLayout();
			this.Boarder.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel UserGrouptableLayoutPanel;
		private System.Windows.Forms.FlowLayoutPanel RightUserGroupflowLayoutPanel;
		private System.Windows.Forms.Button btn_addusergroup;
		private System.Windows.Forms.Button btn_editusergroup;
		private System.Windows.Forms.Button btn_deleteusergroup;
		private System.Windows.Forms.Panel RightUsergroupPanel;
		private System.Windows.Forms.Label lbl_usergroups;
		private System.Windows.Forms.Panel Boarder;
		private CustomListBox lstbx_usergroups;
	}
}
