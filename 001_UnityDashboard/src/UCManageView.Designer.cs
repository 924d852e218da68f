namespace UnityDashboard
{
	partial class UCManageView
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
			this.ViewtableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.ViewsPanel = new System.Windows.Forms.Panel();
			this.ViewsBoarder = new System.Windows.Forms.Panel();
			this.lstbx_views = new UnityDashboard.CustomListBox();
			this.lbl_views = new System.Windows.Forms.Label();
			this.ViewflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_addview = new System.Windows.Forms.Button();
			this.btn_editview = new System.Windows.Forms.Button();
			this.btn_deleteview = new System.Windows.Forms.Button();
			this.PropertiesPanel = new System.Windows.Forms.Panel();
			this.lbl_heading = new System.Windows.Forms.Label();
			this.PropertiestableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lbl_name = new System.Windows.Forms.Label();
			this.txt_name = new System.Windows.Forms.TextBox();
			this.lbl_type = new System.Windows.Forms.Label();
			this.TypeflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.rdb_tabular = new System.Windows.Forms.RadioButton();
			this.rdb_graphical = new System.Windows.Forms.RadioButton();
			this.lbl_template = new System.Windows.Forms.Label();
			this.cmb_template = new UnityDashboard.CustomCombobox();
			this.lbl_duration = new System.Windows.Forms.Label();
			this.DurationflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.num_duration = new System.Windows.Forms.NumericUpDown();
			this.lbl_seconds = new System.Windows.Forms.Label();
			this.lbl_fontsize = new System.Windows.Forms.Label();
			this.num_fontsize = new System.Windows.Forms.NumericUpDown();
			this.chk_includename = new System.Windows.Forms.CheckBox();
			this.chk_showinwallboard = new System.Windows.Forms.CheckBox();
			this.chk_totalrow = new System.Windows.Forms.CheckBox();
			this.lbl_datasource = new System.Windows.Forms.Label();
			this.DataSourcePanel = new System.Windows.Forms.TableLayoutPanel();
			this.lbl_queues = new System.Windows.Forms.Label();
			this.chklst_queues = new UnityDashboard.CustomCheckedListBox();
			this.lbl_usergroups = new System.Windows.Forms.Label();
			this.chklst_usergroups = new UnityDashboard.CustomCheckedListBox();
			this.chk_includecc = new System.Windows.Forms.CheckBox();
			this.chk_includenoncc = new System.Windows.Forms.CheckBox();
			this.ButtonflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.ViewtableLayoutPanel.SuspendLayout();
			this.ViewsPanel.SuspendLayout();
			this.ViewsBoarder.SuspendLayout();
			this.ViewflowLayoutPanel.SuspendLayout();
			this.PropertiesPanel.SuspendLayout();
			this.PropertiestableLayoutPanel.SuspendLayout();
			this.TypeflowLayoutPanel.SuspendLayout();
			this.DurationflowLayoutPanel.SuspendLayout();
			this.DataSourcePanel.SuspendLayout();
			this.ButtonflowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_duration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_fontsize)).BeginInit();
			this.SuspendLayout();
			// 
			// ViewtableLayoutPanel
			// 
			this.ViewtableLayoutPanel.BackColor = System.Drawing.Color.White;
			this.ViewtableLayoutPanel.ColumnCount = 3;
			this.ViewtableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
			this.ViewtableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.ViewtableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
			this.ViewtableLayoutPanel.Controls.Add(this.ViewsPanel, 0, 0);
			this.ViewtableLayoutPanel.Controls.Add(this.ViewflowLayoutPanel, 1, 0);
			this.ViewtableLayoutPanel.Controls.Add(this.PropertiesPanel, 2, 0);
			this.ViewtableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewtableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.ViewtableLayoutPanel.Name = "ViewtableLayoutPanel";
			this.ViewtableLayoutPanel.RowCount = 1;
			this.ViewtableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.ViewtableLayoutPanel.Size = new System.Drawing.Size(826, 557);
			this.ViewtableLayoutPanel.TabIndex = 0;
			// 
			// ViewsPanel
			// 
			this.ViewsPanel.Controls.Add(this.ViewsBoarder);
			this.ViewsPanel.Controls.Add(this.lbl_views);
			this.ViewsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewsPanel.Location = new System.Drawing.Point(15, 15);
			this.ViewsPanel.Margin = new System.Windows.Forms.Padding(15);
			this.ViewsPanel.Name = "ViewsPanel";
			this.ViewsPanel.Padding = new System.Windows.Forms.Padding(3);
			this.ViewsPanel.Size = new System.Drawing.Size(245, 527);
			this.ViewsPanel.TabIndex = 0;
			// 
			// ViewsBoarder
			// 
			this.ViewsBoarder.BackColor = System.Drawing.Color.LightGray;
			this.ViewsBoarder.Controls.Add(this.lstbx_views);
			this.ViewsBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewsBoarder.Location = new System.Drawing.Point(3, 25);
			this.ViewsBoarder.Name = "ViewsBoarder";
			this.ViewsBoarder.Padding = new System.Windows.Forms.Padding(1);
			this.ViewsBoarder.Size = new System.Drawing.Size(239, 499);
			this.ViewsBoarder.TabIndex = 1;
			// 
			// lstbx_views
			// 
			this.lstbx_views.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstbx_views.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstbx_views.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstbx_views.FormattingEnabled = true;
			this.lstbx_views.IntegralHeight = false;
			this.lstbx_views.ItemHeight = 15;
			this.lstbx_views.Location = new System.Drawing.Point(1, 1);
			this.lstbx_views.Margin = new System.Windows.Forms.Padding(1);
			this.lstbx_views.Name = "lstbx_views";
			this.lstbx_views.Size = new System.Drawing.Size(237, 497);
			this.lstbx_views.TabIndex = 2;
			this.lstbx_views.DoubleClick += new System.EventHandler(this.lstbx_views_DoubleClick);
			// 
			// lbl_views
			// 
			this.lbl_views.AutoSize = true;
			this.lbl_views.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_views.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.lbl_views.Location = new System.Drawing.Point(3, 3);
			this.lbl_views.Name = "lbl_views";
			this.lbl_views.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.lbl_views.Size = new System.Drawing.Size(120, 22);
			this.lbl_views.TabIndex = 0;
			this.lbl_views.Text = "View";
			// 
			// ViewflowLayoutPanel
			// 
			this.ViewflowLayoutPanel.BackColor = System.Drawing.Color.White;
			this.ViewflowLayoutPanel.Controls.Add(this.btn_addview);
			this.ViewflowLayoutPanel.Controls.Add(this.btn_editview);
			this.ViewflowLayoutPanel.Controls.Add(this.btn_deleteview);
			this.ViewflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.ViewflowLayoutPanel.Location = new System.Drawing.Point(278, 3);
			this.ViewflowLayoutPanel.Name = "ViewflowLayoutPanel";
			this.ViewflowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
			this.ViewflowLayoutPanel.Size = new System.Drawing.Size(39, 551);
			this.ViewflowLayoutPanel.TabIndex = 1;
			// 
			// btn_addview
			// 
			this.btn_addview.FlatAppearance.BorderSize = 0;
			this.btn_addview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_addview.Image = global::Dashboard.Properties.Resources.icon_add;
			this.btn_addview.Location = new System.Drawing.Point(3, 38);
			this.btn_addview.Name = "btn_addview";
			this.btn_addview.Size = new System.Drawing.Size(32, 32);
			this.btn_addview.TabIndex = 0;
			this.btn_addview.UseVisualStyleBackColor = true;
			this.btn_addview.Click += new System.EventHandler(this.btn_addview_Click);
			// 
			// btn_editview
			// 
			this.btn_editview.FlatAppearance.BorderSize = 0;
			this.btn_editview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_editview.Image = global::Dashboard.Properties.Resources.icon_edit;
			this.btn_editview.Location = new System.Drawing.Point(3, 76);
			this.btn_editview.Name = "btn_editview";
			this.btn_editview.Size = new System.Drawing.Size(32, 32);
			this.btn_editview.TabIndex = 1;
			this.btn_editview.UseVisualStyleBackColor = true;
			this.btn_editview.Click += new System.EventHandler(this.btn_editview_Click);
			// 
			// btn_deleteview
			// 
			this.btn_deleteview.FlatAppearance.BorderSize = 0;
			this.btn_deleteview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_deleteview.Image = global::Dashboard.Properties.Resources.icon_delete;
			this.btn_deleteview.Location = new System.Drawing.Point(3, 114);
			this.btn_deleteview.Name = "btn_deleteview";
			this.btn_deleteview.Size = new System.Drawing.Size(32, 32);
			this.btn_deleteview.TabIndex = 2;
			this.btn_deleteview.UseVisualStyleBackColor = true;
			this.btn_deleteview.Click += new System.EventHandler(this.btn_deleteview_Click);
			// 
			// PropertiesPanel
			// 
			this.PropertiesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PropertiesPanel.Location = new System.Drawing.Point(338, 15);
			this.PropertiesPanel.Margin = new System.Windows.Forms.Padding(15);
			this.PropertiesPanel.Name = "PropertiesPanel";
			this.PropertiesPanel.Padding = new System.Windows.Forms.Padding(3);
			this.PropertiesPanel.Size = new System.Drawing.Size(473, 527);
			this.PropertiesPanel.TabIndex = 2;
			this.PropertiesPanel.Controls.Add(this.PropertiestableLayoutPanel);
			this.PropertiesPanel.Controls.Add(this.ButtonflowLayoutPanel);
			this.PropertiesPanel.Controls.Add(this.lbl_heading);
			// 
			// lbl_heading
			// 
			this.lbl_heading.AutoSize = true;
			this.lbl_heading.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_heading.Name = "lbl_heading";
			this.lbl_heading.Padding = new System.Windows.Forms.Padding(0, 3, 0, 8);
			this.lbl_heading.Text = "View Properties";
			// 
			// PropertiestableLayoutPanel
			// 
			this.PropertiestableLayoutPanel.ColumnCount = 2;
			this.PropertiestableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.PropertiestableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.PropertiestableLayoutPanel.Controls.Add(this.lbl_name, 0, 0);
			this.PropertiestableLayoutPanel.Controls.Add(this.txt_name, 1, 0);
			this.PropertiestableLayoutPanel.Controls.Add(this.lbl_type, 0, 1);
			this.PropertiestableLayoutPanel.Controls.Add(this.TypeflowLayoutPanel, 1, 1);
			this.PropertiestableLayoutPanel.Controls.Add(this.lbl_template, 0, 2);
			this.PropertiestableLayoutPanel.Controls.Add(this.cmb_template, 1, 2);
			this.PropertiestableLayoutPanel.Controls.Add(this.lbl_duration, 0, 3);
			this.PropertiestableLayoutPanel.Controls.Add(this.DurationflowLayoutPanel, 1, 3);
			this.PropertiestableLayoutPanel.Controls.Add(this.lbl_fontsize, 0, 4);
			this.PropertiestableLayoutPanel.Controls.Add(this.num_fontsize, 1, 4);
			this.PropertiestableLayoutPanel.Controls.Add(this.chk_includename, 0, 5);
			this.PropertiestableLayoutPanel.Controls.Add(this.chk_showinwallboard, 0, 6);
			this.PropertiestableLayoutPanel.Controls.Add(this.chk_totalrow, 0, 7);
			this.PropertiestableLayoutPanel.Controls.Add(this.lbl_datasource, 0, 8);
			this.PropertiestableLayoutPanel.Controls.Add(this.DataSourcePanel, 0, 9);
			this.PropertiestableLayoutPanel.SetColumnSpan(this.chk_includename, 2);
			this.PropertiestableLayoutPanel.SetColumnSpan(this.chk_showinwallboard, 2);
			this.PropertiestableLayoutPanel.SetColumnSpan(this.chk_totalrow, 2);
			this.PropertiestableLayoutPanel.SetColumnSpan(this.lbl_datasource, 2);
			this.PropertiestableLayoutPanel.SetColumnSpan(this.DataSourcePanel, 2);
			this.PropertiestableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PropertiestableLayoutPanel.Name = "PropertiestableLayoutPanel";
			this.PropertiestableLayoutPanel.RowCount = 10;
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.PropertiestableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.PropertiestableLayoutPanel.Size = new System.Drawing.Size(467, 450);
			this.PropertiestableLayoutPanel.TabIndex = 1;
			// 
			// lbl_name
			// 
			this.lbl_name.AutoSize = true;
			this.lbl_name.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_name.Name = "lbl_name";
			this.lbl_name.Text = "Name";
			// 
			// txt_name
			// 
			this.txt_name.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txt_name.MaxLength = 100;
			this.txt_name.Name = "txt_name";
			this.txt_name.TabIndex = 0;
			// 
			// lbl_type
			// 
			this.lbl_type.AutoSize = true;
			this.lbl_type.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_type.Name = "lbl_type";
			this.lbl_type.Text = "Type";
			// 
			// TypeflowLayoutPanel
			// 
			this.TypeflowLayoutPanel.AutoSize = true;
			this.TypeflowLayoutPanel.Name = "TypeflowLayoutPanel";
			this.TypeflowLayoutPanel.Controls.Add(this.rdb_tabular);
			this.TypeflowLayoutPanel.Controls.Add(this.rdb_graphical);
			// 
			// rdb_tabular
			// 
			this.rdb_tabular.AutoSize = true;
			this.rdb_tabular.Checked = true;
			this.rdb_tabular.Name = "rdb_tabular";
			this.rdb_tabular.TabStop = true;
			this.rdb_tabular.Text = "Tabular";
			this.rdb_tabular.UseVisualStyleBackColor = true;
			// 
			// rdb_graphical
			// 
			this.rdb_graphical.AutoSize = true;
			this.rdb_graphical.Name = "rdb_graphical";
			this.rdb_graphical.Text = "Graphical";
			this.rdb_graphical.UseVisualStyleBackColor = true;
			// 
			// lbl_template
			// 
			this.lbl_template.AutoSize = true;
			this.lbl_template.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_template.Name = "lbl_template";
			this.lbl_template.Text = "Display Template";
			// 
			// cmb_template
			// 
			this.cmb_template.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmb_template.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_template.Name = "cmb_template";
			// 
			// lbl_duration
			// 
			this.lbl_duration.AutoSize = true;
			this.lbl_duration.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_duration.Name = "lbl_duration";
			this.lbl_duration.Text = "Display Duration";
			// 
			// DurationflowLayoutPanel
			// 
			this.DurationflowLayoutPanel.AutoSize = true;
			this.DurationflowLayoutPanel.Name = "DurationflowLayoutPanel";
			this.DurationflowLayoutPanel.Controls.Add(this.num_duration);
			this.DurationflowLayoutPanel.Controls.Add(this.lbl_seconds);
			// 
			// num_duration
			// 
			this.num_duration.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
			this.num_duration.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.num_duration.Name = "num_duration";
			this.num_duration.Size = new System.Drawing.Size(70, 20);
			this.num_duration.Value = new decimal(new int[] { 30, 0, 0, 0 });
			// 
			// lbl_seconds
			// 
			this.lbl_seconds.AutoSize = true;
			this.lbl_seconds.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.lbl_seconds.Name = "lbl_seconds";
			this.lbl_seconds.Text = "seconds";
			// 
			// lbl_fontsize
			// 
			this.lbl_fontsize.AutoSize = true;
			this.lbl_fontsize.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_fontsize.Name = "lbl_fontsize";
			this.lbl_fontsize.Text = "Font size";
			// 
			// num_fontsize
			// 
			this.num_fontsize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
			this.num_fontsize.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
			this.num_fontsize.Name = "num_fontsize";
			this.num_fontsize.Size = new System.Drawing.Size(70, 20);
			this.num_fontsize.Value = new decimal(new int[] { 12, 0, 0, 0 });
			// 
			// chk_includename
			// 
			this.chk_includename.AutoSize = true;
			this.chk_includename.Name = "chk_includename";
			this.chk_includename.Text = "Include Name in display";
			this.chk_includename.UseVisualStyleBackColor = true;
			// 
			// chk_showinwallboard
			// 
			this.chk_showinwallboard.AutoSize = true;
			this.chk_showinwallboard.Name = "chk_showinwallboard";
			this.chk_showinwallboard.Text = "Show View in Wallboard";
			this.chk_showinwallboard.UseVisualStyleBackColor = true;
			// 
			// chk_totalrow
			// 
			this.chk_totalrow.AutoSize = true;
			this.chk_totalrow.Name = "chk_totalrow";
			this.chk_totalrow.Text = "Display a row for totals";
			this.chk_totalrow.UseVisualStyleBackColor = true;
			// 
			// lbl_datasource
			// 
			this.lbl_datasource.AutoSize = true;
			this.lbl_datasource.Name = "lbl_datasource";
			this.lbl_datasource.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
			this.lbl_datasource.Text = "Data Source";
			// 
			// DataSourcePanel
			// 
			this.DataSourcePanel.ColumnCount = 2;
			this.DataSourcePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.DataSourcePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.DataSourcePanel.Controls.Add(this.lbl_queues, 0, 0);
			this.DataSourcePanel.Controls.Add(this.lbl_usergroups, 1, 0);
			this.DataSourcePanel.Controls.Add(this.chklst_queues, 0, 1);
			this.DataSourcePanel.Controls.Add(this.chklst_usergroups, 1, 1);
			this.DataSourcePanel.Controls.Add(this.chk_includecc, 0, 2);
			this.DataSourcePanel.Controls.Add(this.chk_includenoncc, 1, 2);
			this.DataSourcePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DataSourcePanel.Name = "DataSourcePanel";
			this.DataSourcePanel.RowCount = 3;
			this.DataSourcePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.DataSourcePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.DataSourcePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.DataSourcePanel.Size = new System.Drawing.Size(461, 200);
			// 
			// lbl_queues
			// 
			this.lbl_queues.AutoSize = true;
			this.lbl_queues.Name = "lbl_queues";
			this.lbl_queues.Text = "Call Centers";
			// 
			// lbl_usergroups
			// 
			this.lbl_usergroups.AutoSize = true;
			this.lbl_usergroups.Name = "lbl_usergroups";
			this.lbl_usergroups.Text = "User groups";
			// 
			// chklst_queues
			// 
			this.chklst_queues.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chklst_queues.FormattingEnabled = true;
			this.chklst_queues.IntegralHeight = false;
			this.chklst_queues.Name = "chklst_queues";
			// 
			// chklst_usergroups
			// 
			this.chklst_usergroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chklst_usergroups.FormattingEnabled = true;
			this.chklst_usergroups.IntegralHeight = false;
			this.chklst_usergroups.Name = "chklst_usergroups";
			// 
			// chk_includecc
			// 
			this.chk_includecc.AutoSize = true;
			this.chk_includecc.Name = "chk_includecc";
			this.chk_includecc.Text = "Include Call Center calls";
			this.chk_includecc.UseVisualStyleBackColor = true;
			// 
			// chk_includenoncc
			// 
			this.chk_includenoncc.AutoSize = true;
			this.chk_includenoncc.Name = "chk_includenoncc";
			this.chk_includenoncc.Text = "Include non Call Center calls";
			this.chk_includenoncc.UseVisualStyleBackColor = true;
			// 
			// ButtonflowLayoutPanel
			// 
			this.ButtonflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.ButtonflowLayoutPanel.Name = "ButtonflowLayoutPanel";
			this.ButtonflowLayoutPanel.Size = new System.Drawing.Size(467, 38);
			this.ButtonflowLayoutPanel.Controls.Add(this.btn_ok);
			this.ButtonflowLayoutPanel.Controls.Add(this.btn_cancel);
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
			// UCManageView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ViewtableLayoutPanel);
			this.Name = "UCManageView";
			this.Size = new System.Drawing.Size(826, 557);
			((System.ComponentModel.ISupportInitialize)(this.num_duration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_fontsize)).EndInit();
			this.ViewtableLayoutPanel.ResumeLayout(false);
			this.ViewtableLayoutPanel.PerformLayout();
			this.ViewsPanel.ResumeLayout(false);
			this.ViewsPanel.PerformLayout();
			this.ViewsBoarder.ResumeLayout(false);
			this.ViewsBoarder.PerformLayout();
			this.ViewflowLayoutPanel.ResumeLayout(false);
			this.ViewflowLayoutPanel.PerformLayout();
			this.PropertiesPanel.ResumeLayout(false);
			this.PropertiesPanel.PerformLayout();
			this.PropertiestableLayoutPanel.ResumeLayout(false);
			this.PropertiestableLayoutPanel.PerformLayout();
			this.TypeflowLayoutPanel.ResumeLayout(false);
			this.TypeflowLayoutPanel.PerformLayout();
			this.DurationflowLayoutPanel.ResumeLayout(false);
			this.DurationflowLayoutPanel.PerformLayout();
			this.DataSourcePanel.ResumeLayout(false);
			this.DataSourcePanel.PerformLayout();
			this.ButtonflowLayoutPanel.ResumeLayout(false);
			this.ButtonflowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel ViewtableLayoutPanel;
		private System.Windows.Forms.Panel ViewsPanel;
		private System.Windows.Forms.Panel ViewsBoarder;
		private CustomListBox lstbx_views;
		private System.Windows.Forms.Label lbl_views;
		private System.Windows.Forms.FlowLayoutPanel ViewflowLayoutPanel;
		private System.Windows.Forms.Button btn_addview;
		private System.Windows.Forms.Button btn_editview;
		private System.Windows.Forms.Button btn_deleteview;
		private System.Windows.Forms.Panel PropertiesPanel;
		private System.Windows.Forms.Label lbl_heading;
		private System.Windows.Forms.TableLayoutPanel PropertiestableLayoutPanel;
		private System.Windows.Forms.Label lbl_name;
		private System.Windows.Forms.TextBox txt_name;
		private System.Windows.Forms.Label lbl_type;
		private System.Windows.Forms.FlowLayoutPanel TypeflowLayoutPanel;
		private System.Windows.Forms.RadioButton rdb_tabular;
		private System.Windows.Forms.RadioButton rdb_graphical;
		private System.Windows.Forms.Label lbl_template;
		private CustomCombobox cmb_template;
		private System.Windows.Forms.Label lbl_duration;
		private System.Windows.Forms.FlowLayoutPanel DurationflowLayoutPanel;
		private System.Windows.Forms.NumericUpDown num_duration;
		private System.Windows.Forms.Label lbl_seconds;
		private System.Windows.Forms.Label lbl_fontsize;
		private System.Windows.Forms.NumericUpDown num_fontsize;
		private System.Windows.Forms.CheckBox chk_includename;
		private System.Windows.Forms.CheckBox chk_showinwallboard;
		private System.Windows.Forms.CheckBox chk_totalrow;
		private System.Windows.Forms.Label lbl_datasource;
		private System.Windows.Forms.TableLayoutPanel DataSourcePanel;
		private System.Windows.Forms.Label lbl_queues;
		private CustomCheckedListBox chklst_queues;
		private System.Windows.Forms.Label lbl_usergroups;
		private CustomCheckedListBox chklst_usergroups;
		private System.Windows.Forms.CheckBox chk_includecc;
		private System.Windows.Forms.CheckBox chk_includenoncc;
		private System.Windows.Forms.FlowLayoutPanel ButtonflowLayoutPanel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
	}
}
