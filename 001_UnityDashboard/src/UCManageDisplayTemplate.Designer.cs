namespace UnityDashboard
{
	partial class UCManageDisplayTemplate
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
			this.TemplatetableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.TabularPanel = new System.Windows.Forms.Panel();
			this.TabularBoarder = new System.Windows.Forms.Panel();
			this.lstbx_tabular = new UnityDashboard.CustomListBox();
			this.lbl_tabular = new System.Windows.Forms.Label();
			this.TabularflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_addtabular = new System.Windows.Forms.Button();
			this.btn_edittabular = new System.Windows.Forms.Button();
			this.btn_deletetabular = new System.Windows.Forms.Button();
			this.ChartingPanel = new System.Windows.Forms.Panel();
			this.ChartingBoarder = new System.Windows.Forms.Panel();
			this.lstbx_charting = new UnityDashboard.CustomListBox();
			this.lbl_charting = new System.Windows.Forms.Label();
			this.ChartingflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_addcharting = new System.Windows.Forms.Button();
			this.btn_editcharting = new System.Windows.Forms.Button();
			this.btn_deletecharting = new System.Windows.Forms.Button();
			this.TemplatetableLayoutPanel.SuspendLayout();
			this.TabularPanel.SuspendLayout();
			this.TabularBoarder.SuspendLayout();
			this.TabularflowLayoutPanel.SuspendLayout();
			this.ChartingPanel.SuspendLayout();
			this.ChartingBoarder.SuspendLayout();
			this.ChartingflowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TemplatetableLayoutPanel
			// 
			this.TemplatetableLayoutPanel.BackColor = System.Drawing.Color.White;
			this.TemplatetableLayoutPanel.ColumnCount = 4;
			this.TemplatetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TemplatetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.TemplatetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TemplatetableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.TemplatetableLayoutPanel.Controls.Add(this.TabularPanel, 0, 0);
			this.TemplatetableLayoutPanel.Controls.Add(this.TabularflowLayoutPanel, 1, 0);
			this.TemplatetableLayoutPanel.Controls.Add(this.ChartingPanel, 2, 0);
			this.TemplatetableLayoutPanel.Controls.Add(this.ChartingflowLayoutPanel, 3, 0);
			this.TemplatetableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TemplatetableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.TemplatetableLayoutPanel.Name = "TemplatetableLayoutPanel";
			this.TemplatetableLayoutPanel.RowCount = 1;
			this.TemplatetableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TemplatetableLayoutPanel.Size = new System.Drawing.Size(826, 557);
			this.TemplatetableLayoutPanel.TabIndex = 2;
			// 
			// TabularPanel
			// 
			this.TabularPanel.Controls.Add(this.TabularBoarder);
			this.TabularPanel.Controls.Add(this.lbl_tabular);
			this.TabularPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabularPanel.Location = new System.Drawing.Point(15, 15);
			this.TabularPanel.Margin = new System.Windows.Forms.Padding(15);
			this.TabularPanel.Name = "TabularPanel";
			this.TabularPanel.Padding = new System.Windows.Forms.Padding(3);
			this.TabularPanel.Size = new System.Drawing.Size(313, 527);
			this.TabularPanel.TabIndex = 0;
			// 
			// TabularBoarder
			// 
			this.TabularBoarder.BackColor = System.Drawing.Color.LightGray;
			this.TabularBoarder.Controls.Add(this.lstbx_tabular);
			this.TabularBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabularBoarder.Location = new System.Drawing.Point(3, 25);
			this.TabularBoarder.Name = "TabularBoarder";
			this.TabularBoarder.Padding = new System.Windows.Forms.Padding(1);
			this.TabularBoarder.Size = new System.Drawing.Size(307, 499);
			this.TabularBoarder.TabIndex = 1;
			// 
			// lstbx_tabular
			// 
			this.lstbx_tabular.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstbx_tabular.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstbx_tabular.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstbx_tabular.FormattingEnabled = true;
			this.lstbx_tabular.IntegralHeight = false;
			this.lstbx_tabular.ItemHeight = 15;
			this.lstbx_tabular.Location = new System.Drawing.Point(1, 1);
			this.lstbx_tabular.Margin = new System.Windows.Forms.Padding(1);
			this.lstbx_tabular.Name = "lstbx_tabular";
			this.lstbx_tabular.Size = new System.Drawing.Size(305, 497);
			this.lstbx_tabular.TabIndex = 2;
			this.lstbx_tabular.DoubleClick += new System.EventHandler(this.lstbx_tabular_DoubleClick);
			// 
			// lbl_tabular
			// 
			this.lbl_tabular.AutoSize = true;
			this.lbl_tabular.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_tabular.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.lbl_tabular.Location = new System.Drawing.Point(3, 3);
			this.lbl_tabular.Name = "lbl_tabular";
			this.lbl_tabular.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.lbl_tabular.Size = new System.Drawing.Size(120, 22);
			this.lbl_tabular.TabIndex = 0;
			this.lbl_tabular.Text = "Tabular templates";
			// 
			// TabularflowLayoutPanel
			// 
			this.TabularflowLayoutPanel.BackColor = System.Drawing.Color.White;
			this.TabularflowLayoutPanel.Controls.Add(this.btn_addtabular);
			this.TabularflowLayoutPanel.Controls.Add(this.btn_edittabular);
			this.TabularflowLayoutPanel.Controls.Add(this.btn_deletetabular);
			this.TabularflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabularflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.TabularflowLayoutPanel.Location = new System.Drawing.Point(346, 3);
			this.TabularflowLayoutPanel.Name = "TabularflowLayoutPanel";
			this.TabularflowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
			this.TabularflowLayoutPanel.Size = new System.Drawing.Size(39, 551);
			this.TabularflowLayoutPanel.TabIndex = 1;
			// 
			// btn_addtabular
			// 
			this.btn_addtabular.FlatAppearance.BorderSize = 0;
			this.btn_addtabular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_addtabular.Image = global::Dashboard.Properties.Resources.icon_add;
			this.btn_addtabular.Location = new System.Drawing.Point(3, 38);
			this.btn_addtabular.Name = "btn_addtabular";
			this.btn_addtabular.Size = new System.Drawing.Size(32, 32);
			this.btn_addtabular.TabIndex = 0;
			this.btn_addtabular.UseVisualStyleBackColor = true;
			this.btn_addtabular.Click += new System.EventHandler(this.btn_addtabular_Click);
			// 
			// btn_edittabular
			// 
			this.btn_edittabular.FlatAppearance.BorderSize = 0;
			this.btn_edittabular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_edittabular.Image = global::Dashboard.Properties.Resources.icon_edit;
			this.btn_edittabular.Location = new System.Drawing.Point(3, 76);
			this.btn_edittabular.Name = "btn_edittabular";
			this.btn_edittabular.Size = new System.Drawing.Size(32, 32);
			this.btn_edittabular.TabIndex = 1;
			this.btn_edittabular.UseVisualStyleBackColor = true;
			this.btn_edittabular.Click += new System.EventHandler(this.btn_edittabular_Click);
			// 
			// btn_deletetabular
			// 
			this.btn_deletetabular.FlatAppearance.BorderSize = 0;
			this.btn_deletetabular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_deletetabular.Image = global::Dashboard.Properties.Resources.icon_delete;
			this.btn_deletetabular.Location = new System.Drawing.Point(3, 114);
			this.btn_deletetabular.Name = "btn_deletetabular";
			this.btn_deletetabular.Size = new System.Drawing.Size(32, 32);
			this.btn_deletetabular.TabIndex = 2;
			this.btn_deletetabular.UseVisualStyleBackColor = true;
			this.btn_deletetabular.Click += new System.EventHandler(this.btn_deletetabular_Click);
			// 
			// ChartingPanel
			// 
			this.ChartingPanel.Controls.Add(this.ChartingBoarder);
			this.ChartingPanel.Controls.Add(this.lbl_charting);
			this.ChartingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ChartingPanel.Location = new System.Drawing.Point(403, 15);
			this.ChartingPanel.Margin = new System.Windows.Forms.Padding(15);
			this.ChartingPanel.Name = "ChartingPanel";
			this.ChartingPanel.Padding = new System.Windows.Forms.Padding(3);
			this.ChartingPanel.Size = new System.Drawing.Size(313, 527);
			this.ChartingPanel.TabIndex = 2;
			// 
			// ChartingBoarder
			// 
			this.ChartingBoarder.BackColor = System.Drawing.Color.LightGray;
			this.ChartingBoarder.Controls.Add(this.lstbx_charting);
			this.ChartingBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ChartingBoarder.Location = new System.Drawing.Point(3, 25);
			this.ChartingBoarder.Name = "ChartingBoarder";
			this.ChartingBoarder.Padding = new System.Windows.Forms.Padding(1);
			this.ChartingBoarder.Size = new System.Drawing.Size(307, 499);
			this.ChartingBoarder.TabIndex = 1;
			// 
			// lstbx_charting
			// 
			this.lstbx_charting.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstbx_charting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstbx_charting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstbx_charting.FormattingEnabled = true;
			this.lstbx_charting.IntegralHeight = false;
			this.lstbx_charting.ItemHeight = 15;
			this.lstbx_charting.Location = new System.Drawing.Point(1, 1);
			this.lstbx_charting.Margin = new System.Windows.Forms.Padding(1);
			this.lstbx_charting.Name = "lstbx_charting";
			this.lstbx_charting.Size = new System.Drawing.Size(305, 497);
			this.lstbx_charting.TabIndex = 2;
			this.lstbx_charting.DoubleClick += new System.EventHandler(this.lstbx_charting_DoubleClick);
			// 
			// lbl_charting
			// 
			this.lbl_charting.AutoSize = true;
			this.lbl_charting.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_charting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.lbl_charting.Location = new System.Drawing.Point(3, 3);
			this.lbl_charting.Name = "lbl_charting";
			this.lbl_charting.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.lbl_charting.Size = new System.Drawing.Size(120, 22);
			this.lbl_charting.TabIndex = 0;
			this.lbl_charting.Text = "Graphical templates";
			// 
			// ChartingflowLayoutPanel
			// 
			this.ChartingflowLayoutPanel.BackColor = System.Drawing.Color.White;
			this.ChartingflowLayoutPanel.Controls.Add(this.btn_addcharting);
			this.ChartingflowLayoutPanel.Controls.Add(this.btn_editcharting);
			this.ChartingflowLayoutPanel.Controls.Add(this.btn_deletecharting);
			this.ChartingflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ChartingflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.ChartingflowLayoutPanel.Location = new System.Drawing.Point(734, 3);
			this.ChartingflowLayoutPanel.Name = "ChartingflowLayoutPanel";
			this.ChartingflowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
			this.ChartingflowLayoutPanel.Size = new System.Drawing.Size(39, 551);
			this.ChartingflowLayoutPanel.TabIndex = 3;
			// 
			// btn_addcharting
			// 
			this.btn_addcharting.FlatAppearance.BorderSize = 0;
			this.btn_addcharting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_addcharting.Image = global::Dashboard.Properties.Resources.icon_add;
			this.btn_addcharting.Location = new System.Drawing.Point(3, 38);
			this.btn_addcharting.Name = "btn_addcharting";
			this.btn_addcharting.Size = new System.Drawing.Size(32, 32);
			this.btn_addcharting.TabIndex = 0;
			this.btn_addcharting.UseVisualStyleBackColor = true;
			this.btn_addcharting.Click += new System.EventHandler(this.btn_addcharting_Click);
			// 
			// btn_editcharting
			// 
			this.btn_editcharting.FlatAppearance.BorderSize = 0;
			this.btn_editcharting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_editcharting.Image = global::Dashboard.Properties.Resources.icon_edit;
			this.btn_editcharting.Location = new System.Drawing.Point(3, 76);
			this.btn_editcharting.Name = "btn_editcharting";
			this.btn_editcharting.Size = new System.Drawing.Size(32, 32);
			this.btn_editcharting.TabIndex = 1;
			this.btn_editcharting.UseVisualStyleBackColor = true;
			this.btn_editcharting.Click += new System.EventHandler(this.btn_editcharting_Click);
			// 
			// btn_deletecharting
			// 
			this.btn_deletecharting.FlatAppearance.BorderSize = 0;
			this.btn_deletecharting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_deletecharting.Image = global::Dashboard.Properties.Resources.icon_delete;
			this.btn_deletecharting.Location = new System.Drawing.Point(3, 114);
			this.btn_deletecharting.Name = "btn_deletecharting";
			this.btn_deletecharting.Size = new System.Drawing.Size(32, 32);
			this.btn_deletecharting.TabIndex = 2;
			this.btn_deletecharting.UseVisualStyleBackColor = true;
			this.btn_deletecharting.Click += new System.EventHandler(this.btn_deletecharting_Click);
			// 
			// UCManageDisplayTemplate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.TemplatetableLayoutPanel);
			this.Name = "UCManageDisplayTemplate";
			this.Size = new System.Drawing.Size(826, 557);
			this.TemplatetableLayoutPanel.ResumeLayout(false);
			this.TabularPanel.ResumeLayout(false);
			this.TabularPanel.PerformLayout();
			this.TabularBoarder.ResumeLayout(false);
			this.TabularflowLayoutPanel.ResumeLayout(false);
			this.ChartingPanel.ResumeLayout(false);
			this.ChartingPanel.PerformLayout();
			this.ChartingBoarder.ResumeLayout(false);
			this.ChartingflowLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel TemplatetableLayoutPanel;
		private System.Windows.Forms.Panel TabularPanel;
		private System.Windows.Forms.Panel TabularBoarder;
		private CustomListBox lstbx_tabular;
		private System.Windows.Forms.Label lbl_tabular;
		private System.Windows.Forms.FlowLayoutPanel TabularflowLayoutPanel;
		private System.Windows.Forms.Button btn_addtabular;
		private System.Windows.Forms.Button btn_edittabular;
		private System.Windows.Forms.Button btn_deletetabular;
		private System.Windows.Forms.Panel ChartingPanel;
		private System.Windows.Forms.Panel ChartingBoarder;
		private CustomListBox lstbx_charting;
		private System.Windows.Forms.Label lbl_charting;
		private System.Windows.Forms.FlowLayoutPanel ChartingflowLayoutPanel;
		private System.Windows.Forms.Button btn_addcharting;
		private System.Windows.Forms.Button btn_editcharting;
		private System.Windows.Forms.Button btn_deletecharting;
	}
}
