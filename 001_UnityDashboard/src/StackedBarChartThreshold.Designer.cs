namespace UnityDashboard
{
    partial class StackedBarChartThreshold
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StackedBarChartThreshold));
            this.BarChartThresholdPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnsave = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.grpbox_StackedBarchart = new System.Windows.Forms.GroupBox();
            this.Chk_ShowLabel = new System.Windows.Forms.CheckBox();
            this.rdb_1hr = new System.Windows.Forms.RadioButton();
            this.chk_defaultdatasource = new System.Windows.Forms.CheckBox();
            this.cmb_legend = new System.Windows.Forms.ComboBox();
            this.cmb_stat = new System.Windows.Forms.ComboBox();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.list_datasource = new CustomCheckedListBox();
            this.rdb_15min = new System.Windows.Forms.RadioButton();
            this.lbl_Barchart = new System.Windows.Forms.Label();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.lbl_datasource = new System.Windows.Forms.Label();
            this.lbl_Intervel = new System.Windows.Forms.Label();
            this.rdb_30min = new System.Windows.Forms.RadioButton();
            this.lbl_Legend = new System.Windows.Forms.Label();
            this.BarChartThresholdPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grpbox_StackedBarchart.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarChartThresholdPanel
            // 
            this.BarChartThresholdPanel.Controls.Add(this.flowLayoutPanel1);
            this.BarChartThresholdPanel.Controls.Add(this.grpbox_StackedBarchart);
            this.BarChartThresholdPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BarChartThresholdPanel.Location = new System.Drawing.Point(0, 0);
            this.BarChartThresholdPanel.Name = "BarChartThresholdPanel";
            this.BarChartThresholdPanel.Size = new System.Drawing.Size(541, 524);
            this.BarChartThresholdPanel.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnsave);
            this.flowLayoutPanel1.Controls.Add(this.btncancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 487);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(541, 37);
            this.flowLayoutPanel1.TabIndex = 22;
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnsave.Location = new System.Drawing.Point(448, 3);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(90, 30);
            this.btnsave.TabIndex = 15;
            this.btnsave.Text = "OK";
            this.btnsave.UseVisualStyleBackColor = true;
            // 
            // btncancel
            // 
            this.btncancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncancel.Location = new System.Drawing.Point(352, 3);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(90, 30);
            this.btncancel.TabIndex = 16;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            // 
            // grpbox_StackedBarchart
            // 
            this.grpbox_StackedBarchart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbox_StackedBarchart.Controls.Add(this.Chk_ShowLabel);
            this.grpbox_StackedBarchart.Controls.Add(this.rdb_1hr);
            this.grpbox_StackedBarchart.Controls.Add(this.chk_defaultdatasource);
            this.grpbox_StackedBarchart.Controls.Add(this.cmb_legend);
            this.grpbox_StackedBarchart.Controls.Add(this.cmb_stat);
            this.grpbox_StackedBarchart.Controls.Add(this.txt_Name);
            this.grpbox_StackedBarchart.Controls.Add(this.list_datasource);
            this.grpbox_StackedBarchart.Controls.Add(this.rdb_15min);
            this.grpbox_StackedBarchart.Controls.Add(this.lbl_Barchart);
            this.grpbox_StackedBarchart.Controls.Add(this.lbl_Name);
            this.grpbox_StackedBarchart.Controls.Add(this.lbl_datasource);
            this.grpbox_StackedBarchart.Controls.Add(this.lbl_Intervel);
            this.grpbox_StackedBarchart.Controls.Add(this.rdb_30min);
            this.grpbox_StackedBarchart.Controls.Add(this.lbl_Legend);
            this.grpbox_StackedBarchart.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbox_StackedBarchart.Location = new System.Drawing.Point(3, 3);
            this.grpbox_StackedBarchart.Name = "grpbox_StackedBarchart";
            this.grpbox_StackedBarchart.Size = new System.Drawing.Size(532, 481);
            this.grpbox_StackedBarchart.TabIndex = 21;
            this.grpbox_StackedBarchart.TabStop = false;
            this.grpbox_StackedBarchart.Text = "Stacked Bar";
            // 
            // Chk_ShowLabel
            // 
            this.Chk_ShowLabel.AutoSize = true;
            this.Chk_ShowLabel.Location = new System.Drawing.Point(293, 146);
            this.Chk_ShowLabel.Name = "Chk_ShowLabel";
            this.Chk_ShowLabel.Size = new System.Drawing.Size(113, 21);
            this.Chk_ShowLabel.TabIndex = 24;
            this.Chk_ShowLabel.Text = "Show numbers";
            this.Chk_ShowLabel.UseVisualStyleBackColor = true;
            // 
            // rdb_1hr
            // 
            this.rdb_1hr.AutoSize = true;
            this.rdb_1hr.Location = new System.Drawing.Point(293, 53);
            this.rdb_1hr.Name = "rdb_1hr";
            this.rdb_1hr.Size = new System.Drawing.Size(66, 21);
            this.rdb_1hr.TabIndex = 23;
            this.rdb_1hr.TabStop = true;
            this.rdb_1hr.Text = "1 Hour";
            this.rdb_1hr.UseVisualStyleBackColor = true;
            // 
            // chk_defaultdatasource
            // 
            this.chk_defaultdatasource.AutoSize = true;
            this.chk_defaultdatasource.Location = new System.Drawing.Point(105, 146);
            this.chk_defaultdatasource.Name = "chk_defaultdatasource";
            this.chk_defaultdatasource.Size = new System.Drawing.Size(141, 21);
            this.chk_defaultdatasource.TabIndex = 22;
            this.chk_defaultdatasource.Text = "Default data source";
            this.chk_defaultdatasource.UseVisualStyleBackColor = true;
            // 
            // cmb_legend
            // 
            this.cmb_legend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_legend.DropDownHeight = 156;
            this.cmb_legend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_legend.FormattingEnabled = true;
            this.cmb_legend.IntegralHeight = false;
            this.cmb_legend.Location = new System.Drawing.Point(105, 117);
            this.cmb_legend.Name = "cmb_legend";
            this.cmb_legend.Size = new System.Drawing.Size(420, 25);
            this.cmb_legend.TabIndex = 5;
            // 
            // cmb_stat
            // 
            this.cmb_stat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_stat.DropDownHeight = 156;
            this.cmb_stat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_stat.FormattingEnabled = true;
            this.cmb_stat.IntegralHeight = false;
            this.cmb_stat.Location = new System.Drawing.Point(105, 82);
            this.cmb_stat.Name = "cmb_stat";
            this.cmb_stat.Size = new System.Drawing.Size(420, 25);
            this.cmb_stat.TabIndex = 14;
            // 
            // txt_Name
            // 
            this.txt_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Name.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Name.Location = new System.Drawing.Point(105, 25);
            this.txt_Name.MaxLength = 35;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(420, 25);
            this.txt_Name.TabIndex = 17;
            // 
            // list_datasource
            // 
            this.list_datasource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list_datasource.CheckOnClick = true;
            this.list_datasource.DrawFocusedIndicator = false;
            this.list_datasource.FormattingEnabled = true;
            this.list_datasource.Location = new System.Drawing.Point(105, 170);
            this.list_datasource.Name = "list_datasource";
            this.list_datasource.Size = new System.Drawing.Size(420, 304);
            this.list_datasource.TabIndex = 19;
            // 
            // rdb_15min
            // 
            this.rdb_15min.AutoSize = true;
            this.rdb_15min.Location = new System.Drawing.Point(105, 53);
            this.rdb_15min.Name = "rdb_15min";
            this.rdb_15min.Size = new System.Drawing.Size(90, 21);
            this.rdb_15min.TabIndex = 10;
            this.rdb_15min.TabStop = true;
            this.rdb_15min.Text = "15 Minutes";
            this.rdb_15min.UseVisualStyleBackColor = true;
            // 
            // lbl_Barchart
            // 
            this.lbl_Barchart.AutoSize = true;
            this.lbl_Barchart.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Barchart.Location = new System.Drawing.Point(57, 86);
            this.lbl_Barchart.Name = "lbl_Barchart";
            this.lbl_Barchart.Size = new System.Drawing.Size(52, 17);
            this.lbl_Barchart.TabIndex = 13;
            this.lbl_Barchart.Text = "Statistic";
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Name.Location = new System.Drawing.Point(66, 28);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(43, 17);
            this.lbl_Name.TabIndex = 18;
            this.lbl_Name.Text = "Name";
            // 
            // lbl_datasource
            // 
            this.lbl_datasource.AutoSize = true;
            this.lbl_datasource.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_datasource.Location = new System.Drawing.Point(31, 171);
            this.lbl_datasource.Name = "lbl_datasource";
            this.lbl_datasource.Size = new System.Drawing.Size(79, 17);
            this.lbl_datasource.TabIndex = 20;
            this.lbl_datasource.Text = "Data Source";
            // 
            // lbl_Intervel
            // 
            this.lbl_Intervel.AutoSize = true;
            this.lbl_Intervel.Location = new System.Drawing.Point(59, 54);
            this.lbl_Intervel.Name = "lbl_Intervel";
            this.lbl_Intervel.Size = new System.Drawing.Size(50, 17);
            this.lbl_Intervel.TabIndex = 11;
            this.lbl_Intervel.Text = "Interval";
            // 
            // rdb_30min
            // 
            this.rdb_30min.AutoSize = true;
            this.rdb_30min.Location = new System.Drawing.Point(199, 53);
            this.rdb_30min.Name = "rdb_30min";
            this.rdb_30min.Size = new System.Drawing.Size(90, 21);
            this.rdb_30min.TabIndex = 9;
            this.rdb_30min.TabStop = true;
            this.rdb_30min.Text = "30 Minutes";
            this.rdb_30min.UseVisualStyleBackColor = true;
            // 
            // lbl_Legend
            // 
            this.lbl_Legend.AutoSize = true;
            this.lbl_Legend.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Legend.Location = new System.Drawing.Point(12, 118);
            this.lbl_Legend.Name = "lbl_Legend";
            this.lbl_Legend.Size = new System.Drawing.Size(101, 17);
            this.lbl_Legend.TabIndex = 4;
            this.lbl_Legend.Text = "Legend Position";
            // 
            // StackedBarChartThreshold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 524);
            this.Controls.Add(this.BarChartThresholdPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(557, 542);
            this.Name = "StackedBarChartThreshold";
            this.Text = "Configuration";
            this.BarChartThresholdPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grpbox_StackedBarchart.ResumeLayout(false);
            this.grpbox_StackedBarchart.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel BarChartThresholdPanel;
        private System.Windows.Forms.Label lbl_datasource;
        private CustomCheckedListBox list_datasource;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.ComboBox cmb_stat;
        private System.Windows.Forms.Label lbl_Barchart;
        private System.Windows.Forms.GroupBox grpbox_StackedBarchart;
        private System.Windows.Forms.ComboBox cmb_legend;
        private System.Windows.Forms.Label lbl_Legend;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lbl_Intervel;
        private System.Windows.Forms.RadioButton rdb_15min;
        private System.Windows.Forms.RadioButton rdb_30min;
        private System.Windows.Forms.CheckBox chk_defaultdatasource;
        private System.Windows.Forms.RadioButton rdb_1hr;
        private System.Windows.Forms.CheckBox Chk_ShowLabel;


    }
}
