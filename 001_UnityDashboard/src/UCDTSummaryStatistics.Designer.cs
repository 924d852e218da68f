namespace UnityDashboard
{
	partial class UCDTSummaryStatistics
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
			this.grpbx_queueStatistics = new System.Windows.Forms.GroupBox();
			this.tblLayoutPanlQueue = new System.Windows.Forms.TableLayoutPanel();
			this.CenterColumn1 = new System.Windows.Forms.Panel();
			this.AvailableBoarder = new System.Windows.Forms.Panel();
			this.lst_available = new UnityDashboard.CustomListBox();
			this.lbl_avail = new System.Windows.Forms.Label();
			this.CenterColumn2flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_remove = new System.Windows.Forms.Button();
			this.btn_add = new System.Windows.Forms.Button();
			this.btn_up = new System.Windows.Forms.Button();
			this.btn_down = new System.Windows.Forms.Button();
			this.CenterColumn3 = new System.Windows.Forms.Panel();
			this.IncludedBoarder = new System.Windows.Forms.Panel();
			this.lst_included = new UnityDashboard.CustomListBox();
			this.lbl_included = new System.Windows.Forms.Label();
			this.CenterColumn4 = new System.Windows.Forms.Panel();
			this.panelColumnProperties = new System.Windows.Forms.Panel();
			this.lbl_header = new System.Windows.Forms.Label();
			this.txt_header = new System.Windows.Forms.TextBox();
			this.lbl_thresholds = new System.Windows.Forms.Label();
			this.GridBoarder = new System.Windows.Forms.Panel();
			this.Grd_columnProperties = new System.Windows.Forms.DataGridView();
			this.txt_start_grd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txt_end_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Cmbx_color = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.lbl_columnproperties = new System.Windows.Forms.Label();
			this.TopPanelflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.lbl_show = new System.Windows.Forms.Label();
			this.cmbx_show = new UnityDashboard.CustomCombobox();
			this.numericUpdown_show = new System.Windows.Forms.NumericUpDown();
			this.lbl_queuesBasedOn = new System.Windows.Forms.Label();
			this.cmbx_queuesBased = new UnityDashboard.CustomCombobox();
			this.grpbx_queueStatistics.SuspendLayout();
			this.tblLayoutPanlQueue.SuspendLayout();
			this.CenterColumn1.SuspendLayout();
			this.AvailableBoarder.SuspendLayout();
			this.CenterColumn2flowLayoutPanel.SuspendLayout();
			this.CenterColumn3.SuspendLayout();
			this.IncludedBoarder.SuspendLayout();
			this.CenterColumn4.SuspendLayout();
			this.panelColumnProperties.SuspendLayout();
			this.GridBoarder.SuspendLayout();
			this.TopPanelflowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grd_columnProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpdown_show)).BeginInit();
			this.SuspendLayout();
			// 
			// grpbx_queueStatistics
			// 
			this.grpbx_queueStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpbx_queueStatistics.Name = "grpbx_queueStatistics";
			this.grpbx_queueStatistics.Size = new System.Drawing.Size(1030, 568);
			this.grpbx_queueStatistics.TabStop = false;
			this.grpbx_queueStatistics.Text = "ACD Queue Statistics";
			this.grpbx_queueStatistics.Controls.Add(this.tblLayoutPanlQueue);
			this.grpbx_queueStatistics.Controls.Add(this.TopPanelflowLayoutPanel);
			// 
			// tblLayoutPanlQueue
			// 
			this.tblLayoutPanlQueue.ColumnCount = 4;
			this.tblLayoutPanlQueue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.33F));
			this.tblLayoutPanlQueue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
			this.tblLayoutPanlQueue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.33F));
			this.tblLayoutPanlQueue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.34F));
			this.tblLayoutPanlQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLayoutPanlQueue.Controls.Add(this.CenterColumn1, 0, 0);
			this.tblLayoutPanlQueue.Controls.Add(this.CenterColumn2flowLayoutPanel, 1, 0);
			this.tblLayoutPanlQueue.Controls.Add(this.CenterColumn3, 2, 0);
			this.tblLayoutPanlQueue.Controls.Add(this.CenterColumn4, 3, 0);
			this.tblLayoutPanlQueue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblLayoutPanlQueue.Name = "tblLayoutPanlQueue";
			this.tblLayoutPanlQueue.Padding = new System.Windows.Forms.Padding(3);
			this.tblLayoutPanlQueue.RowCount = 1;
			// 
			// CenterColumn1
			// 
			this.CenterColumn1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CenterColumn1.Name = "CenterColumn1";
			this.CenterColumn1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.CenterColumn1.Controls.Add(this.AvailableBoarder);
			this.CenterColumn1.Controls.Add(this.lbl_avail);
			// 
			// AvailableBoarder
			// 
			this.AvailableBoarder.BackColor = System.Drawing.Color.LightGray;
			this.AvailableBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AvailableBoarder.Name = "AvailableBoarder";
			this.AvailableBoarder.Padding = new System.Windows.Forms.Padding(1);
			this.AvailableBoarder.Controls.Add(this.lst_available);
			// 
			// lst_available
			// 
			this.lst_available.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lst_available.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst_available.FormattingEnabled = true;
			this.lst_available.IntegralHeight = false;
			this.lst_available.Name = "lst_available";
			this.lst_available.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// lbl_avail
			// 
			this.lbl_avail.AutoSize = true;
			this.lbl_avail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_avail.Name = "lbl_avail";
			this.lbl_avail.Padding = new System.Windows.Forms.Padding(0, 3, 3, 5);
			this.lbl_avail.Text = "Available Statistics";
			// 
			// CenterColumn3
			// 
			this.CenterColumn3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CenterColumn3.Name = "CenterColumn3";
			this.CenterColumn3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.CenterColumn3.Controls.Add(this.IncludedBoarder);
			this.CenterColumn3.Controls.Add(this.lbl_included);
			// 
			// IncludedBoarder
			// 
			this.IncludedBoarder.BackColor = System.Drawing.Color.LightGray;
			this.IncludedBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IncludedBoarder.Name = "IncludedBoarder";
			this.IncludedBoarder.Padding = new System.Windows.Forms.Padding(1);
			this.IncludedBoarder.Controls.Add(this.lst_included);
			// 
			// lst_included
			// 
			this.lst_included.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lst_included.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst_included.FormattingEnabled = true;
			this.lst_included.IntegralHeight = false;
			this.lst_included.Name = "lst_included";
			this.lst_included.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// lbl_included
			// 
			this.lbl_included.AutoSize = true;
			this.lbl_included.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_included.Name = "lbl_included";
			this.lbl_included.Padding = new System.Windows.Forms.Padding(0, 3, 3, 5);
			this.lbl_included.Text = "Included Statistics";
			// 
			// CenterColumn2flowLayoutPanel
			// 
			this.CenterColumn2flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CenterColumn2flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.CenterColumn2flowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.CenterColumn2flowLayoutPanel.Name = "CenterColumn2flowLayoutPanel";
			this.CenterColumn2flowLayoutPanel.Padding = new System.Windows.Forms.Padding(10, 6, 0, 0);
			this.CenterColumn2flowLayoutPanel.Controls.Add(this.btn_remove);
			this.CenterColumn2flowLayoutPanel.Controls.Add(this.btn_add);
			this.CenterColumn2flowLayoutPanel.Controls.Add(this.btn_up);
			this.CenterColumn2flowLayoutPanel.Controls.Add(this.btn_down);
			// 
			// btn_remove
			// 
			this.btn_remove.FlatAppearance.BorderSize = 0;
			this.btn_remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_remove.Image = global::Dashboard.Properties.Resources.icon_arrow_left;
			this.btn_remove.Name = "btn_remove";
			this.btn_remove.Size = new System.Drawing.Size(28, 28);
			this.btn_remove.TabIndex = 0;
			this.btn_remove.UseVisualStyleBackColor = true;
			this.btn_remove.Click += new System.EventHandler(this.btn_remove_Click);
			// 
			// btn_add
			// 
			this.btn_add.FlatAppearance.BorderSize = 0;
			this.btn_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_add.Image = global::Dashboard.Properties.Resources.icon_arrow_right;
			this.btn_add.Name = "btn_add";
			this.btn_add.Size = new System.Drawing.Size(28, 28);
			this.btn_add.TabIndex = 1;
			this.btn_add.UseVisualStyleBackColor = true;
			this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
			// 
			// btn_up
			// 
			this.btn_up.FlatAppearance.BorderSize = 0;
			this.btn_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_up.Image = global::Dashboard.Properties.Resources.icon_arrow_up;
			this.btn_up.Name = "btn_up";
			this.btn_up.Size = new System.Drawing.Size(28, 28);
			this.btn_up.TabIndex = 2;
			this.btn_up.UseVisualStyleBackColor = true;
			this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
			// 
			// btn_down
			// 
			this.btn_down.FlatAppearance.BorderSize = 0;
			this.btn_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_down.Image = global::Dashboard.Properties.Resources.icon_arrow_down;
			this.btn_down.Name = "btn_down";
			this.btn_down.Size = new System.Drawing.Size(28, 28);
			this.btn_down.TabIndex = 3;
			this.btn_down.UseVisualStyleBackColor = true;
			this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
			// 
			// CenterColumn4
			// 
			this.CenterColumn4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CenterColumn4.Name = "CenterColumn4";
			this.CenterColumn4.Controls.Add(this.panelColumnProperties);
			this.CenterColumn4.Controls.Add(this.lbl_columnproperties);
			// 
			// panelColumnProperties
			// 
			this.panelColumnProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelColumnProperties.Name = "panelColumnProperties";
			this.panelColumnProperties.Controls.Add(this.GridBoarder);
			this.panelColumnProperties.Controls.Add(this.lbl_thresholds);
			this.panelColumnProperties.Controls.Add(this.txt_header);
			this.panelColumnProperties.Controls.Add(this.lbl_header);
			// 
			// lbl_header
			// 
			this.lbl_header.AutoSize = true;
			this.lbl_header.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_header.Name = "lbl_header";
			this.lbl_header.Padding = new System.Windows.Forms.Padding(0, 6, 3, 3);
			this.lbl_header.Text = "Header Text";
			// 
			// txt_header
			// 
			this.txt_header.Dock = System.Windows.Forms.DockStyle.Top;
			this.txt_header.MaxLength = 100;
			this.txt_header.Name = "txt_header";
			// 
			// lbl_thresholds
			// 
			this.lbl_thresholds.AutoSize = true;
			this.lbl_thresholds.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_thresholds.Name = "lbl_thresholds";
			this.lbl_thresholds.Padding = new System.Windows.Forms.Padding(0, 8, 3, 3);
			this.lbl_thresholds.Text = "Thresholds";
			// 
			// GridBoarder
			// 
			this.GridBoarder.BackColor = System.Drawing.Color.LightGray;
			this.GridBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridBoarder.Name = "GridBoarder";
			this.GridBoarder.Padding = new System.Windows.Forms.Padding(1);
			this.GridBoarder.Controls.Add(this.Grd_columnProperties);
			// 
			// Grd_columnProperties
			// 
			this.Grd_columnProperties.AllowUserToResizeRows = false;
			this.Grd_columnProperties.AutoGenerateColumns = false;
			this.Grd_columnProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.Grd_columnProperties.BackgroundColor = System.Drawing.Color.White;
			this.Grd_columnProperties.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Grd_columnProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Grd_columnProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.txt_start_grd,
			this.txt_end_value,
			this.Cmbx_color});
			this.Grd_columnProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grd_columnProperties.Name = "Grd_columnProperties";
			this.Grd_columnProperties.RowHeadersVisible = false;
			// 
			// txt_start_grd
			// 
			this.txt_start_grd.DataPropertyName = "Start";
			this.txt_start_grd.HeaderText = "Start Value";
			this.txt_start_grd.Name = "txt_start_grd";
			// 
			// txt_end_value
			// 
			this.txt_end_value.DataPropertyName = "End";
			this.txt_end_value.HeaderText = "End Value";
			this.txt_end_value.Name = "txt_end_value";
			// 
			// Cmbx_color
			// 
			this.Cmbx_color.DataPropertyName = "Colour";
			this.Cmbx_color.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.Cmbx_color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Cmbx_color.HeaderText = "Colour";
			this.Cmbx_color.Name = "Cmbx_color";
			// 
			// lbl_columnproperties
			// 
			this.lbl_columnproperties.AutoSize = true;
			this.lbl_columnproperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_columnproperties.Name = "lbl_columnproperties";
			this.lbl_columnproperties.Padding = new System.Windows.Forms.Padding(0, 3, 3, 5);
			this.lbl_columnproperties.Text = "Statistic Properties";
			// 
			// TopPanelflowLayoutPanel
			// 
			this.TopPanelflowLayoutPanel.AutoSize = true;
			this.TopPanelflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanelflowLayoutPanel.Name = "TopPanelflowLayoutPanel";
			this.TopPanelflowLayoutPanel.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.TopPanelflowLayoutPanel.Controls.Add(this.lbl_show);
			this.TopPanelflowLayoutPanel.Controls.Add(this.cmbx_show);
			this.TopPanelflowLayoutPanel.Controls.Add(this.numericUpdown_show);
			this.TopPanelflowLayoutPanel.Controls.Add(this.lbl_queuesBasedOn);
			this.TopPanelflowLayoutPanel.Controls.Add(this.cmbx_queuesBased);
			// 
			// lbl_show
			// 
			this.lbl_show.AutoSize = true;
			this.lbl_show.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.lbl_show.Name = "lbl_show";
			this.lbl_show.Text = "Show";
			// 
			// lbl_queuesBasedOn
			// 
			this.lbl_queuesBasedOn.AutoSize = true;
			this.lbl_queuesBasedOn.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.lbl_queuesBasedOn.Name = "lbl_queuesBasedOn";
			this.lbl_queuesBasedOn.Text = "queues based on";
			// 
			// cmbx_show
			// 
			this.cmbx_show.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbx_show.Name = "cmbx_show";
			this.cmbx_show.Size = new System.Drawing.Size(150, 21);
			// 
			// cmbx_queuesBased
			// 
			this.cmbx_queuesBased.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbx_queuesBased.Name = "cmbx_queuesBased";
			this.cmbx_queuesBased.Size = new System.Drawing.Size(250, 21);
			// 
			// numericUpdown_show
			// 
			this.numericUpdown_show.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericUpdown_show.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpdown_show.Name = "numericUpdown_show";
			this.numericUpdown_show.Size = new System.Drawing.Size(60, 20);
			this.numericUpdown_show.Value = new decimal(new int[] { 5, 0, 0, 0 });
			// 
			// UCDTSummaryStatistics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpbx_queueStatistics);
			this.Name = "UCDTSummaryStatistics";
			this.Size = new System.Drawing.Size(1030, 568);
			((System.ComponentModel.ISupportInitialize)(this.Grd_columnProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpdown_show)).EndInit();
			this.grpbx_queueStatistics.ResumeLayout(false);
			this.grpbx_queueStatistics.PerformLayout();
			this.tblLayoutPanlQueue.ResumeLayout(false);
			this.tblLayoutPanlQueue.PerformLayout();
			this.CenterColumn1.ResumeLayout(false);
			this.CenterColumn1.PerformLayout();
			this.AvailableBoarder.ResumeLayout(false);
			this.AvailableBoarder.PerformLayout();
			this.CenterColumn2flowLayoutPanel.ResumeLayout(false);
			this.CenterColumn2flowLayoutPanel.PerformLayout();
			this.CenterColumn3.ResumeLayout(false);
			this.CenterColumn3.PerformLayout();
			this.IncludedBoarder.ResumeLayout(false);
			this.IncludedBoarder.PerformLayout();
			this.CenterColumn4.ResumeLayout(false);
			this.CenterColumn4.PerformLayout();
			this.panelColumnProperties.ResumeLayout(false);
			this.panelColumnProperties.PerformLayout();
			this.GridBoarder.ResumeLayout(false);
			this.GridBoarder.PerformLayout();
			this.TopPanelflowLayoutPanel.ResumeLayout(false);
			this.TopPanelflowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpbx_queueStatistics;
		private System.Windows.Forms.TableLayoutPanel tblLayoutPanlQueue;
		private System.Windows.Forms.Panel CenterColumn1;
		private System.Windows.Forms.Panel AvailableBoarder;
		private CustomListBox lst_available;
		private System.Windows.Forms.Label lbl_avail;
		private System.Windows.Forms.FlowLayoutPanel CenterColumn2flowLayoutPanel;
		private System.Windows.Forms.Button btn_remove;
		private System.Windows.Forms.Button btn_add;
		private System.Windows.Forms.Button btn_up;
		private System.Windows.Forms.Button btn_down;
		private System.Windows.Forms.Panel CenterColumn3;
		private System.Windows.Forms.Panel IncludedBoarder;
		private CustomListBox lst_included;
		private System.Windows.Forms.Label lbl_included;
		private System.Windows.Forms.Panel CenterColumn4;
		private System.Windows.Forms.Panel panelColumnProperties;
		private System.Windows.Forms.Label lbl_header;
		private System.Windows.Forms.TextBox txt_header;
		private System.Windows.Forms.Label lbl_thresholds;
		private System.Windows.Forms.Panel GridBoarder;
		private System.Windows.Forms.DataGridView Grd_columnProperties;
		private System.Windows.Forms.DataGridViewTextBoxColumn txt_start_grd;
		private System.Windows.Forms.DataGridViewTextBoxColumn txt_end_value;
		private System.Windows.Forms.DataGridViewComboBoxColumn Cmbx_color;
		private System.Windows.Forms.Label lbl_columnproperties;
		private System.Windows.Forms.FlowLayoutPanel TopPanelflowLayoutPanel;
		private System.Windows.Forms.Label lbl_show;
		private CustomCombobox cmbx_show;
		private System.Windows.Forms.NumericUpDown numericUpdown_show;
		private System.Windows.Forms.Label lbl_queuesBasedOn;
		private CustomCombobox cmbx_queuesBased;
	}
}
