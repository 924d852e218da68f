namespace UnityDashboard
{
	partial class UserGroupForm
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

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.TopPanel = new System.Windows.Forms.Panel();
			this.lbl_name = new System.Windows.Forms.Label();
			this.txt_name = new System.Windows.Forms.TextBox();
			this.UsertableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.AvailablePanel = new System.Windows.Forms.Panel();
			this.AvailableBoarder = new System.Windows.Forms.Panel();
			this.lst_available = new UnityDashboard.CustomListBox();
			this.lbl_available = new System.Windows.Forms.Label();
			this.MoveflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_add = new System.Windows.Forms.Button();
			this.btn_remove = new System.Windows.Forms.Button();
			this.IncludedPanel = new System.Windows.Forms.Panel();
			this.IncludedBoarder = new System.Windows.Forms.Panel();
			this.lst_included = new UnityDashboard.CustomListBox();
			this.lbl_included = new System.Windows.Forms.Label();
			this.BottomPanelflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.TopPanel.SuspendLayout();
			this.UsertableLayoutPanel.SuspendLayout();
			this.AvailablePanel.SuspendLayout();
			this.AvailableBoarder.SuspendLayout();
			this.MoveflowLayoutPanel.SuspendLayout();
			this.IncludedPanel.SuspendLayout();
			this.IncludedBoarder.SuspendLayout();
			this.BottomPanelflowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TopPanel
			// 
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Padding = new System.Windows.Forms.Padding(15, 12, 15, 0);
			this.TopPanel.Size = new System.Drawing.Size(584, 45);
			this.TopPanel.Controls.Add(this.txt_name);
			this.TopPanel.Controls.Add(this.lbl_name);
			// 
			// lbl_name
			// 
			this.lbl_name.AutoSize = true;
			this.lbl_name.Location = new System.Drawing.Point(15, 15);
			this.lbl_name.Name = "lbl_name";
			this.lbl_name.Text = "Name";
			// 
			// txt_name
			// 
			this.txt_name.Location = new System.Drawing.Point(100, 12);
			this.txt_name.MaxLength = 100;
			this.txt_name.Name = "txt_name";
			this.txt_name.Size = new System.Drawing.Size(300, 20);
			this.txt_name.TabIndex = 0;
			// 
			// UsertableLayoutPanel
			// 
			this.UsertableLayoutPanel.ColumnCount = 3;
			this.UsertableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.UsertableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.UsertableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.UsertableLayoutPanel.Controls.Add(this.AvailablePanel, 0, 0);
			this.UsertableLayoutPanel.Controls.Add(this.MoveflowLayoutPanel, 1, 0);
			this.UsertableLayoutPanel.Controls.Add(this.IncludedPanel, 2, 0);
			this.UsertableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UsertableLayoutPanel.Name = "UsertableLayoutPanel";
			this.UsertableLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
			this.UsertableLayoutPanel.RowCount = 1;
			this.UsertableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.UsertableLayoutPanel.Size = new System.Drawing.Size(584, 374);
			this.UsertableLayoutPanel.TabIndex = 1;
			// 
			// AvailablePanel
			// 
			this.AvailablePanel.Controls.Add(this.AvailableBoarder);
			this.AvailablePanel.Controls.Add(this.lbl_available);
			this.AvailablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AvailablePanel.Location = new System.Drawing.Point(15, 15);
			this.AvailablePanel.Margin = new System.Windows.Forms.Padding(15);
			this.AvailablePanel.Name = "AvailablePanel";
			this.AvailablePanel.Padding = new System.Windows.Forms.Padding(3);
			this.AvailablePanel.Size = new System.Drawing.Size(250, 340);
			this.AvailablePanel.TabIndex = 0;
			// 
			// AvailableBoarder
			// 
			this.AvailableBoarder.BackColor = System.Drawing.Color.LightGray;
			this.AvailableBoarder.Controls.Add(this.lst_available);
			this.AvailableBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AvailableBoarder.Location = new System.Drawing.Point(3, 25);
			this.AvailableBoarder.Name = "AvailableBoarder";
			this.AvailableBoarder.Padding = new System.Windows.Forms.Padding(1);
			this.AvailableBoarder.Size = new System.Drawing.Size(244, 499);
			this.AvailableBoarder.TabIndex = 1;
			// 
			// lst_available
			// 
			this.lst_available.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lst_available.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst_available.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lst_available.FormattingEnabled = true;
			this.lst_available.IntegralHeight = false;
			this.lst_available.ItemHeight = 15;
			this.lst_available.Location = new System.Drawing.Point(1, 1);
			this.lst_available.Margin = new System.Windows.Forms.Padding(1);
			this.lst_available.Name = "lst_available";
			this.lst_available.Size = new System.Drawing.Size(242, 497);
			this.lst_available.TabIndex = 2;
			this.lst_available.DoubleClick += new System.EventHandler(this.btn_add_Click);
			// 
			// lbl_available
			// 
			this.lbl_available.AutoSize = true;
			this.lbl_available.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_available.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.lbl_available.Location = new System.Drawing.Point(3, 3);
			this.lbl_available.Name = "lbl_available";
			this.lbl_available.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.lbl_available.Size = new System.Drawing.Size(120, 22);
			this.lbl_available.TabIndex = 0;
			this.lbl_available.Text = "Available Users";
			this.lst_available.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// IncludedPanel
			// 
			this.IncludedPanel.Controls.Add(this.IncludedBoarder);
			this.IncludedPanel.Controls.Add(this.lbl_included);
			this.IncludedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IncludedPanel.Location = new System.Drawing.Point(15, 15);
			this.IncludedPanel.Margin = new System.Windows.Forms.Padding(15);
			this.IncludedPanel.Name = "IncludedPanel";
			this.IncludedPanel.Padding = new System.Windows.Forms.Padding(3);
			this.IncludedPanel.Size = new System.Drawing.Size(250, 340);
			this.IncludedPanel.TabIndex = 0;
			// 
			// IncludedBoarder
			// 
			this.IncludedBoarder.BackColor = System.Drawing.Color.LightGray;
			this.IncludedBoarder.Controls.Add(this.lst_included);
			this.IncludedBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IncludedBoarder.Location = new System.Drawing.Point(3, 25);
			this.IncludedBoarder.Name = "IncludedBoarder";
			this.IncludedBoarder.Padding = new System.Windows.Forms.Padding(1);
			this.IncludedBoarder.Size = new System.Drawing.Size(244, 499);
			this.IncludedBoarder.TabIndex = 1;
			// 
			// lst_included
			// 
			this.lst_included.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lst_included.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst_included.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lst_included.FormattingEnabled = true;
			this.lst_included.IntegralHeight = false;
			this.lst_included.ItemHeight = 15;
			this.lst_included.Location = new System.Drawing.Point(1, 1);
			this.lst_included.Margin = new System.Windows.Forms.Padding(1);
			this.lst_included.Name = "lst_included";
			this.lst_included.Size = new System.Drawing.Size(242, 497);
			this.lst_included.TabIndex = 2;
			this.lst_included.DoubleClick += new System.EventHandler(this.btn_remove_Click);
			// 
			// lbl_included
			// 
			this.lbl_included.AutoSize = true;
			this.lbl_included.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_included.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.lbl_included.Location = new System.Drawing.Point(3, 3);
			this.lbl_included.Name = "lbl_included";
			this.lbl_included.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.lbl_included.Size = new System.Drawing.Size(120, 22);
			this.lbl_included.TabIndex = 0;
			this.lbl_included.Text = "Included Users";
			this.lst_included.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// MoveflowLayoutPanel
			// 
			this.MoveflowLayoutPanel.BackColor = System.Drawing.Color.White;
			this.MoveflowLayoutPanel.Controls.Add(this.btn_add);
			this.MoveflowLayoutPanel.Controls.Add(this.btn_remove);
			this.MoveflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MoveflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.MoveflowLayoutPanel.Location = new System.Drawing.Point(270, 3);
			this.MoveflowLayoutPanel.Name = "MoveflowLayoutPanel";
			this.MoveflowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 60, 0, 0);
			this.MoveflowLayoutPanel.Size = new System.Drawing.Size(39, 551);
			this.MoveflowLayoutPanel.TabIndex = 1;
			// 
			// btn_add
			// 
			this.btn_add.FlatAppearance.BorderSize = 0;
			this.btn_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_add.Image = global::Dashboard.Properties.Resources.icon_arrow_right;
			this.btn_add.Location = new System.Drawing.Point(3, 63);
			this.btn_add.Name = "btn_add";
			this.btn_add.Size = new System.Drawing.Size(28, 28);
			this.btn_add.TabIndex = 0;
			this.btn_add.UseVisualStyleBackColor = true;
			this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
			// 
			// btn_remove
			// 
			this.btn_remove.FlatAppearance.BorderSize = 0;
			this.btn_remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_remove.Image = global::Dashboard.Properties.Resources.icon_arrow_left;
			this.btn_remove.Location = new System.Drawing.Point(3, 97);
			this.btn_remove.Name = "btn_remove";
			this.btn_remove.Size = new System.Drawing.Size(28, 28);
			this.btn_remove.TabIndex = 1;
			this.btn_remove.UseVisualStyleBackColor = true;
			this.btn_remove.Click += new System.EventHandler(this.btn_remove_Click);
			// 
			// BottomPanelflowLayoutPanel
			// 
			this.BottomPanelflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanelflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.BottomPanelflowLayoutPanel.Name = "BottomPanelflowLayoutPanel";
			this.BottomPanelflowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.BottomPanelflowLayoutPanel.Size = new System.Drawing.Size(584, 42);
			this.BottomPanelflowLayoutPanel.Controls.Add(this.btn_ok);
			this.BottomPanelflowLayoutPanel.Controls.Add(this.btn_cancel);
			// 
			// btn_ok
			// 
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(90, 30);
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(90, 30);
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// UserGroupForm
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(584, 461);
			this.Controls.Add(this.UsertableLayoutPanel);
			this.Controls.Add(this.TopPanel);
			this.Controls.Add(this.BottomPanelflowLayoutPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 500);
			this.Name = "UserGroupForm";
			this.ShowInTaskbar = false;
			this.Text = "User Group";
			this.TopPanel.ResumeLayout(false);
			this.TopPanel.PerformLayout();
			this.UsertableLayoutPanel.ResumeLayout(false);
			this.UsertableLayoutPanel.PerformLayout();
			this.AvailablePanel.ResumeLayout(false);
			this.AvailablePanel.PerformLayout();
			this.AvailableBoarder.ResumeLayout(false);
			this.AvailableBoarder.PerformLayout();
			this.MoveflowLayoutPanel.ResumeLayout(false);
			this.MoveflowLayoutPanel.PerformLayout();
			this.IncludedPanel.ResumeLayout(false);
			this.IncludedPanel.PerformLayout();
			this.IncludedBoarder.ResumeLayout(false);
			this.IncludedBoarder.PerformLayout();
			this.BottomPanelflowLayoutPanel.ResumeLayout(false);
			this.BottomPanelflowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel TopPanel;
		private System.Windows.Forms.Label lbl_name;
		private System.Windows.Forms.TextBox txt_name;
		private System.Windows.Forms.TableLayoutPanel UsertableLayoutPanel;
		private System.Windows.Forms.Panel AvailablePanel;
		private System.Windows.Forms.Panel AvailableBoarder;
		private CustomListBox lst_available;
		private System.Windows.Forms.Label lbl_available;
		private System.Windows.Forms.FlowLayoutPanel MoveflowLayoutPanel;
		private System.Windows.Forms.Button btn_add;
		private System.Windows.Forms.Button btn_remove;
		private System.Windows.Forms.Panel IncludedPanel;
		private System.Windows.Forms.Panel IncludedBoarder;
		private CustomListBox lst_included;
		private System.Windows.Forms.Label lbl_included;
		private System.Windows.Forms.FlowLayoutPanel BottomPanelflowLayoutPanel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
	}
}
