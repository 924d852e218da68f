namespace UnityDashboard
{
    partial class UCDTAgentUserStatistics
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpbx_agentUserStatics = new System.Windows.Forms.GroupBox();
            this.tblLayoutPanlAgentUser = new System.Windows.Forms.TableLayoutPanel();
            this.CenterColumn1 = new System.Windows.Forms.Panel();
            this.AvailableBoarder = new System.Windows.Forms.Panel();
            this.lst_available = new CustomListBox();
            this.lbl_avail = new System.Windows.Forms.Label();
            this.CenterColumn2flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_remove = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_up = new System.Windows.Forms.Button();
            this.btn_down = new System.Windows.Forms.Button();
            this.CenterColumn3 = new System.Windows.Forms.Panel();
            this.IncludedBoarder = new System.Windows.Forms.Panel();
            this.lst_included = new CustomListBox();
            this.lbl_included = new System.Windows.Forms.Label();
            this.CenterColumn4 = new System.Windows.Forms.Panel();
            this.panelColumn3Top = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelColumn3Center = new System.Windows.Forms.Panel();
            this.GridBoarder = new System.Windows.Forms.Panel();
            this.chk_ExcludeSignedOut = new System.Windows.Forms.CheckBox();
            this.chk_ExcludeSignedIn = new System.Windows.Forms.CheckBox();
            this.Chk_defaultbgcolor = new System.Windows.Forms.CheckBox();
            this.Grd_columnProperties = new System.Windows.Forms.DataGridView();
            this.lbl_thresholds = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txt_header = new System.Windows.Forms.TextBox();
            this.lbl_header = new System.Windows.Forms.Label();
            this.lbl_columnproperties = new System.Windows.Forms.Label();
            this.TopPanelflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_show = new System.Windows.Forms.Label();
            this.cmbx_show = new CustomCombobox();
            this.numericUpdown_show = new System.Windows.Forms.NumericUpDown();
            this.lbl_agentbasedOn = new System.Windows.Forms.Label();
            this.cmbx_agentsBased = new CustomCombobox();
            this.contextMenuStrip1.SuspendLayout();
            this.grpbx_agentUserStatics.SuspendLayout();
            this.tblLayoutPanlAgentUser.SuspendLayout();
            this.CenterColumn1.SuspendLayout();
            this.AvailableBoarder.SuspendLayout();
            this.CenterColumn2flowLayoutPanel.SuspendLayout();
            this.CenterColumn3.SuspendLayout();
            this.IncludedBoarder.SuspendLayout();
            this.CenterColumn4.SuspendLayout();
            this.panelColumn3Top.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelColumn3Center.SuspendLayout();
            this.GridBoarder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grd_columnProperties)).BeginInit();
            this.panel5.SuspendLayout();
            this.TopPanelflowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_show)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(134, 26);
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.deleteRowToolStripMenuItem.Text = "Delete Row";
            // 
            // grpbx_agentUserStatics
            // 
            this.grpbx_agentUserStatics.Controls.Add(this.tblLayoutPanlAgentUser);
            this.grpbx_agentUserStatics.Controls.Add(this.TopPanelflowLayoutPanel);
            this.grpbx_agentUserStatics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbx_agentUserStatics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbx_agentUserStatics.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.grpbx_agentUserStatics.Location = new System.Drawing.Point(0, 0);
            this.grpbx_agentUserStatics.Name = "grpbx_agentUserStatics";
            this.grpbx_agentUserStatics.Size = new System.Drawing.Size(1030, 568);
            this.grpbx_agentUserStatics.TabIndex = 1;
            this.grpbx_agentUserStatics.TabStop = false;
            this.grpbx_agentUserStatics.Text = "Agent/User Statistics";
            // 
            // tblLayoutPanlAgentUser
            // 
            this.tblLayoutPanlAgentUser.ColumnCount = 4;
            this.tblLayoutPanlAgentUser.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.33313F));
            this.tblLayoutPanlAgentUser.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tblLayoutPanlAgentUser.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.33313F));
            this.tblLayoutPanlAgentUser.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.33373F));
            this.tblLayoutPanlAgentUser.Controls.Add(this.CenterColumn1, 0, 0);
            this.tblLayoutPanlAgentUser.Controls.Add(this.CenterColumn2flowLayoutPanel, 1, 0);
            this.tblLayoutPanlAgentUser.Controls.Add(this.CenterColumn3, 2, 0);
            this.tblLayoutPanlAgentUser.Controls.Add(this.CenterColumn4, 3, 0);
            this.tblLayoutPanlAgentUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayoutPanlAgentUser.Location = new System.Drawing.Point(3, 50);
            this.tblLayoutPanlAgentUser.Name = "tblLayoutPanlAgentUser";
            this.tblLayoutPanlAgentUser.Padding = new System.Windows.Forms.Padding(3);
            this.tblLayoutPanlAgentUser.RowCount = 1;
            this.tblLayoutPanlAgentUser.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPanlAgentUser.Size = new System.Drawing.Size(1024, 515);
            this.tblLayoutPanlAgentUser.TabIndex = 5;
            // 
            // CenterColumn1
            // 
            this.CenterColumn1.Controls.Add(this.AvailableBoarder);
            this.CenterColumn1.Controls.Add(this.lbl_avail);
            this.CenterColumn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CenterColumn1.Location = new System.Drawing.Point(6, 6);
            this.CenterColumn1.Name = "CenterColumn1";
            this.CenterColumn1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.CenterColumn1.Size = new System.Drawing.Size(294, 503);
            this.CenterColumn1.TabIndex = 0;
            // 
            // AvailableBoarder
            // 
            this.AvailableBoarder.BackColor = System.Drawing.Color.LightGray;
            this.AvailableBoarder.Controls.Add(this.lst_available);
            this.AvailableBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AvailableBoarder.Location = new System.Drawing.Point(0, 23);
            this.AvailableBoarder.Name = "AvailableBoarder";
            this.AvailableBoarder.Padding = new System.Windows.Forms.Padding(1);
            this.AvailableBoarder.Size = new System.Drawing.Size(294, 480);
            this.AvailableBoarder.TabIndex = 1;
            // 
            // lst_available
            // 
            this.lst_available.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lst_available.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_available.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lst_available.FormattingEnabled = true;
            this.lst_available.IntegralHeight = false;
            this.lst_available.Location = new System.Drawing.Point(1, 1);
            this.lst_available.Name = "lst_available";
            this.lst_available.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_available.Size = new System.Drawing.Size(292, 478);
            this.lst_available.TabIndex = 2;
            // 
            // lbl_avail
            // 
            this.lbl_avail.AutoSize = true;
            this.lbl_avail.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_avail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_avail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_avail.Location = new System.Drawing.Point(0, 2);
            this.lbl_avail.Name = "lbl_avail";
            this.lbl_avail.Padding = new System.Windows.Forms.Padding(0, 3, 3, 5);
            this.lbl_avail.Size = new System.Drawing.Size(113, 21);
            this.lbl_avail.TabIndex = 0;
            this.lbl_avail.Text = "Available Columns";
            // 
            // CenterColumn2flowLayoutPanel
            // 
            this.CenterColumn2flowLayoutPanel.Controls.Add(this.btn_remove);
            this.CenterColumn2flowLayoutPanel.Controls.Add(this.btn_add);
            this.CenterColumn2flowLayoutPanel.Controls.Add(this.btn_up);
            this.CenterColumn2flowLayoutPanel.Controls.Add(this.btn_down);
            this.CenterColumn2flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CenterColumn2flowLayoutPanel.Location = new System.Drawing.Point(306, 18);
            this.CenterColumn2flowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.CenterColumn2flowLayoutPanel.Name = "CenterColumn2flowLayoutPanel";
            this.CenterColumn2flowLayoutPanel.Padding = new System.Windows.Forms.Padding(10, 6, 0, 0);
            this.CenterColumn2flowLayoutPanel.Size = new System.Drawing.Size(53, 491);
            this.CenterColumn2flowLayoutPanel.TabIndex = 1;
            // 
            // btn_remove
            // 
            this.btn_remove.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_remove.FlatAppearance.BorderSize = 0;
            this.btn_remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_remove.Image = global::Dashboard.Properties.Resources.icon_arrow_left;
            this.btn_remove.Location = new System.Drawing.Point(13, 9);
            this.btn_remove.Name = "btn_remove";
            this.btn_remove.Size = new System.Drawing.Size(28, 28);
            this.btn_remove.TabIndex = 4;
            this.btn_remove.UseVisualStyleBackColor = true;
            this.btn_remove.Click += new System.EventHandler(this.btn_remove_Click);
            // 
            // btn_add
            // 
            this.btn_add.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_add.FlatAppearance.BorderSize = 0;
            this.btn_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_add.Image = global::Dashboard.Properties.Resources.icon_arrow_right;
            this.btn_add.Location = new System.Drawing.Point(13, 43);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(28, 28);
            this.btn_add.TabIndex = 5;
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_up
            // 
            this.btn_up.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_up.FlatAppearance.BorderSize = 0;
            this.btn_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_up.Image = global::Dashboard.Properties.Resources.icon_arrow_up;
            this.btn_up.Location = new System.Drawing.Point(13, 77);
            this.btn_up.Name = "btn_up";
            this.btn_up.Size = new System.Drawing.Size(28, 28);
            this.btn_up.TabIndex = 6;
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
            // 
            // btn_down
            // 
            this.btn_down.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_down.FlatAppearance.BorderSize = 0;
            this.btn_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_down.Image = global::Dashboard.Properties.Resources.icon_arrow_down;
            this.btn_down.Location = new System.Drawing.Point(13, 111);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(28, 28);
            this.btn_down.TabIndex = 7;
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // CenterColumn3
            // 
            this.CenterColumn3.Controls.Add(this.IncludedBoarder);
            this.CenterColumn3.Controls.Add(this.lbl_included);
            this.CenterColumn3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CenterColumn3.Location = new System.Drawing.Point(365, 6);
            this.CenterColumn3.Name = "CenterColumn3";
            this.CenterColumn3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.CenterColumn3.Size = new System.Drawing.Size(294, 503);
            this.CenterColumn3.TabIndex = 2;
            // 
            // IncludedBoarder
            // 
            this.IncludedBoarder.BackColor = System.Drawing.Color.LightGray;
            this.IncludedBoarder.Controls.Add(this.lst_included);
            this.IncludedBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IncludedBoarder.Location = new System.Drawing.Point(0, 23);
            this.IncludedBoarder.Name = "IncludedBoarder";
            this.IncludedBoarder.Padding = new System.Windows.Forms.Padding(1);
            this.IncludedBoarder.Size = new System.Drawing.Size(294, 480);
            this.IncludedBoarder.TabIndex = 1;
            // 
            // lst_included
            // 
            this.lst_included.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lst_included.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_included.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lst_included.FormattingEnabled = true;
            this.lst_included.IntegralHeight = false;
            this.lst_included.Location = new System.Drawing.Point(1, 1);
            this.lst_included.Name = "lst_included";
            this.lst_included.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_included.Size = new System.Drawing.Size(292, 478);
            this.lst_included.TabIndex = 2;
            // 
            // lbl_included
            // 
            this.lbl_included.AutoSize = true;
            this.lbl_included.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_included.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_included.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_included.Location = new System.Drawing.Point(0, 2);
            this.lbl_included.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.lbl_included.Name = "lbl_included";
            this.lbl_included.Padding = new System.Windows.Forms.Padding(0, 3, 3, 5);
            this.lbl_included.Size = new System.Drawing.Size(110, 21);
            this.lbl_included.TabIndex = 0;
            this.lbl_included.Text = "Included Columns";
            // 
            // CenterColumn4
            // 
            this.CenterColumn4.Controls.Add(this.panelColumn3Top);
            this.CenterColumn4.Controls.Add(this.lbl_columnproperties);
            this.CenterColumn4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CenterColumn4.Location = new System.Drawing.Point(665, 6);
            this.CenterColumn4.Name = "CenterColumn4";
            this.CenterColumn4.Size = new System.Drawing.Size(353, 503);
            this.CenterColumn4.TabIndex = 3;
            // 
            // panelColumn3Top
            // 
            this.panelColumn3Top.Controls.Add(this.panel1);
            this.panelColumn3Top.Controls.Add(this.panel5);
            this.panelColumn3Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelColumn3Top.Location = new System.Drawing.Point(0, 21);
            this.panelColumn3Top.Margin = new System.Windows.Forms.Padding(0);
            this.panelColumn3Top.Name = "panelColumn3Top";
            this.panelColumn3Top.Size = new System.Drawing.Size(353, 482);
            this.panelColumn3Top.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelColumn3Center);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(353, 434);
            this.panel1.TabIndex = 1;
            // 
            // panelColumn3Center
            // 
            this.panelColumn3Center.Controls.Add(this.GridBoarder);
            this.panelColumn3Center.Controls.Add(this.lbl_thresholds);
            this.panelColumn3Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelColumn3Center.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelColumn3Center.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelColumn3Center.Location = new System.Drawing.Point(0, 0);
            this.panelColumn3Center.Margin = new System.Windows.Forms.Padding(0);
            this.panelColumn3Center.Name = "panelColumn3Center";
            this.panelColumn3Center.Size = new System.Drawing.Size(353, 434);
            this.panelColumn3Center.TabIndex = 9;
            // 
            // GridBoarder
            // 
            this.GridBoarder.BackColor = System.Drawing.SystemColors.Control;
            this.GridBoarder.Controls.Add(this.chk_ExcludeSignedOut);
            this.GridBoarder.Controls.Add(this.chk_ExcludeSignedIn);
            this.GridBoarder.Controls.Add(this.Chk_defaultbgcolor);
            this.GridBoarder.Controls.Add(this.Grd_columnProperties);
            this.GridBoarder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridBoarder.Location = new System.Drawing.Point(0, 19);
            this.GridBoarder.Name = "GridBoarder";
            this.GridBoarder.Padding = new System.Windows.Forms.Padding(1);
            this.GridBoarder.Size = new System.Drawing.Size(353, 415);
            this.GridBoarder.TabIndex = 3;
            // 
            // chk_ExcludeSignedOut
            // 
            this.chk_ExcludeSignedOut.AutoSize = true;
            this.chk_ExcludeSignedOut.Location = new System.Drawing.Point(0, 26);
            this.chk_ExcludeSignedOut.Name = "chk_ExcludeSignedOut";
            this.chk_ExcludeSignedOut.Size = new System.Drawing.Size(148, 17);
            this.chk_ExcludeSignedOut.TabIndex = 10;
            this.chk_ExcludeSignedOut.Text = "Exclude Signed-In Agents";
            this.chk_ExcludeSignedOut.UseVisualStyleBackColor = true;
            // 
            // chk_ExcludeSignedIn
            // 
            this.chk_ExcludeSignedIn.AutoSize = true;
            this.chk_ExcludeSignedIn.Location = new System.Drawing.Point(0, 49);
            this.chk_ExcludeSignedIn.Name = "chk_ExcludeSignedIn";
            this.chk_ExcludeSignedIn.Size = new System.Drawing.Size(156, 17);
            this.chk_ExcludeSignedIn.TabIndex = 9;
            this.chk_ExcludeSignedIn.Text = "Exclude Signed-Out Agents";
            this.chk_ExcludeSignedIn.UseVisualStyleBackColor = true;
            // 
            // Chk_defaultbgcolor
            // 
            this.Chk_defaultbgcolor.AutoSize = true;
            this.Chk_defaultbgcolor.Location = new System.Drawing.Point(0, 3);
            this.Chk_defaultbgcolor.Name = "Chk_defaultbgcolor";
            this.Chk_defaultbgcolor.Size = new System.Drawing.Size(80, 17);
            this.Chk_defaultbgcolor.TabIndex = 7;
            this.Chk_defaultbgcolor.Text = "checkBox1";
            this.Chk_defaultbgcolor.UseVisualStyleBackColor = true;
            // 
            // Grd_columnProperties
            // 
            this.Grd_columnProperties.AllowUserToDeleteRows = false;
            this.Grd_columnProperties.AllowUserToResizeColumns = false;
            this.Grd_columnProperties.AllowUserToResizeRows = false;
            this.Grd_columnProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.Grd_columnProperties.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grd_columnProperties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grd_columnProperties.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grd_columnProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grd_columnProperties.DefaultCellStyle = dataGridViewCellStyle2;
            this.Grd_columnProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grd_columnProperties.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grd_columnProperties.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.Grd_columnProperties.Location = new System.Drawing.Point(1, 1);
            this.Grd_columnProperties.Name = "Grd_columnProperties";
            this.Grd_columnProperties.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grd_columnProperties.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Grd_columnProperties.RowHeadersVisible = false;
            this.Grd_columnProperties.RowTemplate.Height = 25;
            this.Grd_columnProperties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Grd_columnProperties.Size = new System.Drawing.Size(351, 413);
            this.Grd_columnProperties.TabIndex = 6;
            // 
            // lbl_thresholds
            // 
            this.lbl_thresholds.AutoSize = true;
            this.lbl_thresholds.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_thresholds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_thresholds.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_thresholds.Location = new System.Drawing.Point(0, 0);
            this.lbl_thresholds.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.lbl_thresholds.Name = "lbl_thresholds";
            this.lbl_thresholds.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbl_thresholds.Size = new System.Drawing.Size(62, 19);
            this.lbl_thresholds.TabIndex = 2;
            this.lbl_thresholds.Text = "Thresholds";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txt_header);
            this.panel5.Controls.Add(this.lbl_header);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(353, 48);
            this.panel5.TabIndex = 0;
            // 
            // txt_header
            // 
            this.txt_header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_header.Location = new System.Drawing.Point(0, 19);
            this.txt_header.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.txt_header.MaxLength = 50;
            this.txt_header.Name = "txt_header";
            this.txt_header.Size = new System.Drawing.Size(353, 20);
            this.txt_header.TabIndex = 3;
            // 
            // lbl_header
            // 
            this.lbl_header.AutoSize = true;
            this.lbl_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_header.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_header.Location = new System.Drawing.Point(0, 0);
            this.lbl_header.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbl_header.Size = new System.Drawing.Size(69, 19);
            this.lbl_header.TabIndex = 2;
            this.lbl_header.Text = "Header Text";
            // 
            // lbl_columnproperties
            // 
            this.lbl_columnproperties.AutoSize = true;
            this.lbl_columnproperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_columnproperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_columnproperties.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_columnproperties.Location = new System.Drawing.Point(0, 0);
            this.lbl_columnproperties.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_columnproperties.Name = "lbl_columnproperties";
            this.lbl_columnproperties.Padding = new System.Windows.Forms.Padding(0, 3, 3, 5);
            this.lbl_columnproperties.Size = new System.Drawing.Size(112, 21);
            this.lbl_columnproperties.TabIndex = 0;
            this.lbl_columnproperties.Text = "Column Properties";
            // 
            // TopPanelflowLayoutPanel
            // 
            this.TopPanelflowLayoutPanel.Controls.Add(this.lbl_show);
            this.TopPanelflowLayoutPanel.Controls.Add(this.cmbx_show);
            this.TopPanelflowLayoutPanel.Controls.Add(this.numericUpdown_show);
            this.TopPanelflowLayoutPanel.Controls.Add(this.lbl_agentbasedOn);
            this.TopPanelflowLayoutPanel.Controls.Add(this.cmbx_agentsBased);
            this.TopPanelflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanelflowLayoutPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TopPanelflowLayoutPanel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.TopPanelflowLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.TopPanelflowLayoutPanel.Name = "TopPanelflowLayoutPanel";
            this.TopPanelflowLayoutPanel.Size = new System.Drawing.Size(1024, 34);
            this.TopPanelflowLayoutPanel.TabIndex = 4;
            // 
            // lbl_show
            // 
            this.lbl_show.AutoSize = true;
            this.lbl_show.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_show.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_show.Location = new System.Drawing.Point(3, 6);
            this.lbl_show.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbl_show.Name = "lbl_show";
            this.lbl_show.Size = new System.Drawing.Size(34, 13);
            this.lbl_show.TabIndex = 10;
            this.lbl_show.Text = "Show";
            // 
            // cmbx_show
            // 
            this.cmbx_show.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbx_show.FormattingEnabled = true;
            this.cmbx_show.Items.AddRange(new object[] {
            "the top",
            "the bottom",
            "all agents",
            "no agents"});
            this.cmbx_show.Location = new System.Drawing.Point(43, 3);
            this.cmbx_show.Name = "cmbx_show";
            this.cmbx_show.Size = new System.Drawing.Size(136, 21);
            this.cmbx_show.TabIndex = 12;
            // 
            // numericUpdown_show
            // 
            this.numericUpdown_show.Location = new System.Drawing.Point(185, 3);
            this.numericUpdown_show.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpdown_show.Name = "numericUpdown_show";
            this.numericUpdown_show.Size = new System.Drawing.Size(65, 20);
            this.numericUpdown_show.TabIndex = 14;
            this.numericUpdown_show.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbl_agentbasedOn
            // 
            this.lbl_agentbasedOn.AutoSize = true;
            this.lbl_agentbasedOn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_agentbasedOn.Location = new System.Drawing.Point(256, 6);
            this.lbl_agentbasedOn.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbl_agentbasedOn.Name = "lbl_agentbasedOn";
            this.lbl_agentbasedOn.Size = new System.Drawing.Size(86, 13);
            this.lbl_agentbasedOn.TabIndex = 11;
            this.lbl_agentbasedOn.Text = "agents based on";
            // 
            // cmbx_agentsBased
            // 
            this.cmbx_agentsBased.BackColor = System.Drawing.SystemColors.Window;
            this.cmbx_agentsBased.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbx_agentsBased.FormattingEnabled = true;
            this.cmbx_agentsBased.Location = new System.Drawing.Point(348, 3);
            this.cmbx_agentsBased.Name = "cmbx_agentsBased";
            this.cmbx_agentsBased.Size = new System.Drawing.Size(338, 21);
            this.cmbx_agentsBased.TabIndex = 13;
            // 
            // UCDTAgentUserStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpbx_agentUserStatics);
            this.Name = "UCDTAgentUserStatistics";
            this.Size = new System.Drawing.Size(1030, 568);
            this.contextMenuStrip1.ResumeLayout(false);
            this.grpbx_agentUserStatics.ResumeLayout(false);
            this.tblLayoutPanlAgentUser.ResumeLayout(false);
            this.CenterColumn1.ResumeLayout(false);
            this.CenterColumn1.PerformLayout();
            this.AvailableBoarder.ResumeLayout(false);
            this.CenterColumn2flowLayoutPanel.ResumeLayout(false);
            this.CenterColumn3.ResumeLayout(false);
            this.CenterColumn3.PerformLayout();
            this.IncludedBoarder.ResumeLayout(false);
            this.CenterColumn4.ResumeLayout(false);
            this.CenterColumn4.PerformLayout();
            this.panelColumn3Top.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelColumn3Center.ResumeLayout(false);
            this.panelColumn3Center.PerformLayout();
            this.GridBoarder.ResumeLayout(false);
            this.GridBoarder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grd_columnProperties)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.TopPanelflowLayoutPanel.ResumeLayout(false);
            this.TopPanelflowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_show)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbx_color;
        private System.Windows.Forms.GroupBox grpbx_agentUserStatics;
        private System.Windows.Forms.TableLayoutPanel tblLayoutPanlAgentUser;
        private System.Windows.Forms.Panel CenterColumn1;
        private System.Windows.Forms.Label lbl_avail;
        private System.Windows.Forms.FlowLayoutPanel CenterColumn2flowLayoutPanel;
        private System.Windows.Forms.Button btn_remove;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_up;
        private System.Windows.Forms.Button btn_down;
        private System.Windows.Forms.Panel CenterColumn3;
        private System.Windows.Forms.Label lbl_included;
        private System.Windows.Forms.Panel CenterColumn4;
        private System.Windows.Forms.Panel panelColumn3Top;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelColumn3Center;
        private System.Windows.Forms.Label lbl_thresholds;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txt_header;
        private System.Windows.Forms.Label lbl_header;
        private System.Windows.Forms.Label lbl_columnproperties;
        private System.Windows.Forms.FlowLayoutPanel TopPanelflowLayoutPanel;
        private System.Windows.Forms.Label lbl_show;
        private CustomCombobox cmbx_show;
        private System.Windows.Forms.NumericUpDown numericUpdown_show;
        private System.Windows.Forms.Label lbl_agentbasedOn;
        private CustomCombobox cmbx_agentsBased;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
        private System.Windows.Forms.Panel AvailableBoarder;
        private CustomListBox lst_available;
        private System.Windows.Forms.Panel IncludedBoarder;
        private CustomListBox lst_included;
        private System.Windows.Forms.Panel GridBoarder;
        private System.Windows.Forms.DataGridView Grd_columnProperties;
        private System.Windows.Forms.CheckBox Chk_defaultbgcolor;
        private System.Windows.Forms.CheckBox chk_ExcludeSignedIn;
        private System.Windows.Forms.CheckBox chk_ExcludeSignedOut;
    }
}
