namespace UnityDashboard
{
    partial class PieChartThreshold
    {
        private System.Windows.Forms.Panel PieChartThresholdPanel;
        private System.Windows.Forms.Panel DonutChartThresholdPanel;
        private System.Windows.Forms.Label lbl_Datasource;

        private CustomCheckedListBox list_datasource;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.ComboBox cmb_stat;
        private System.Windows.Forms.Label lbl_Stat;       
        private System.Windows.Forms.GroupBox grbx_PieChartTitle;
        private System.Windows.Forms.ComboBox Cmb_legend;
        private System.Windows.Forms.Label lbl_Legend;   
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox chk_defaultdatasource;

        /// <summary>
        ///  Required designer variable.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PieChartThreshold));
            this.PieChartThresholdPanel = new System.Windows.Forms.Panel();
            this.DonutChartThresholdPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnsave = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.lbl_Datasource = new System.Windows.Forms.Label();
            this.list_datasource = new UnityDashboard.CustomCheckedListBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.cmb_stat = new System.Windows.Forms.ComboBox();
            this.lbl_Stat = new System.Windows.Forms.Label();
            this.grbx_PieChartTitle = new System.Windows.Forms.GroupBox();
            this.chk_defaultdatasource = new System.Windows.Forms.CheckBox();
            this.Cmb_legend = new System.Windows.Forms.ComboBox();
            this.lbl_Legend = new System.Windows.Forms.Label();
            this.PieChartThresholdPanel.SuspendLayout();
            this.DonutChartThresholdPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grbx_PieChartTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // PieChartThresholdPanel
            // 
            this.PieChartThresholdPanel.Controls.Add(this.DonutChartThresholdPanel);
            this.PieChartThresholdPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PieChartThresholdPanel.Location = new System.Drawing.Point(0, 0);
            this.PieChartThresholdPanel.Name = "PieChartThresholdPanel";
            this.PieChartThresholdPanel.Size = new System.Drawing.Size(520, 490);
            this.PieChartThresholdPanel.TabIndex = 0;
            // 
            // DonutChartThresholdPanel
            // 
            this.DonutChartThresholdPanel.Controls.Add(this.flowLayoutPanel1);
            this.DonutChartThresholdPanel.Controls.Add(this.lbl_Datasource);
            this.DonutChartThresholdPanel.Controls.Add(this.list_datasource);
            this.DonutChartThresholdPanel.Controls.Add(this.lbl_Name);
            this.DonutChartThresholdPanel.Controls.Add(this.txt_Name);
            this.DonutChartThresholdPanel.Controls.Add(this.cmb_stat);
            this.DonutChartThresholdPanel.Controls.Add(this.lbl_Stat);
            this.DonutChartThresholdPanel.Controls.Add(this.grbx_PieChartTitle);
            this.DonutChartThresholdPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DonutChartThresholdPanel.Location = new System.Drawing.Point(0, 0);
            this.DonutChartThresholdPanel.Name = "DonutChartThresholdPanel";
            this.DonutChartThresholdPanel.Size = new System.Drawing.Size(520, 490);
            this.DonutChartThresholdPanel.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnsave);
            this.flowLayoutPanel1.Controls.Add(this.btncancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 454);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(520, 36);
            this.flowLayoutPanel1.TabIndex = 22;
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(427, 3);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(90, 30);
            this.btnsave.TabIndex = 15;
            this.btnsave.Text = "OK";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(331, 3);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(90, 30);
            this.btncancel.TabIndex = 16;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // lbl_Datasource
            // 
            this.lbl_Datasource.AutoSize = true;
            this.lbl_Datasource.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_Datasource.Location = new System.Drawing.Point(30, 142);
            this.lbl_Datasource.Name = "lbl_Datasource";
            this.lbl_Datasource.Size = new System.Drawing.Size(79, 17);
            this.lbl_Datasource.TabIndex = 20;
            this.lbl_Datasource.Text = "Data Source";
            // 
            // list_datasource
            // 
            this.list_datasource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list_datasource.FormattingEnabled = true;
            this.list_datasource.Location = new System.Drawing.Point(110, 142);
            this.list_datasource.Name = "list_datasource";
            this.list_datasource.Size = new System.Drawing.Size(398, 304);
            this.list_datasource.TabIndex = 19;
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_Name.Location = new System.Drawing.Point(67, 26);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(43, 17);
            this.lbl_Name.TabIndex = 18;
            this.lbl_Name.Text = "Name";
            // 
            // txt_Name
            // 
            this.txt_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Name.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txt_Name.Location = new System.Drawing.Point(112, 23);
            this.txt_Name.MaxLength = 35;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(396, 25);
            this.txt_Name.TabIndex = 17;
            // 
            // cmb_stat
            // 
            this.cmb_stat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_stat.DropDownHeight = 156;
            this.cmb_stat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stat.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmb_stat.FormattingEnabled = true;
            this.cmb_stat.IntegralHeight = false;
            this.cmb_stat.Location = new System.Drawing.Point(112, 57);
            this.cmb_stat.Name = "cmb_stat";
            this.cmb_stat.Size = new System.Drawing.Size(396, 25);
            this.cmb_stat.TabIndex = 14;
            // 
            // lbl_Stat
            // 
            this.lbl_Stat.AutoSize = true;
            this.lbl_Stat.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_Stat.Location = new System.Drawing.Point(57, 60);
            this.lbl_Stat.Name = "lbl_Stat";
            this.lbl_Stat.Size = new System.Drawing.Size(52, 17);
            this.lbl_Stat.TabIndex = 13;
            this.lbl_Stat.Text = "Statistic";
            // 
            // grbx_PieChartTitle
            // 
            this.grbx_PieChartTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbx_PieChartTitle.Controls.Add(this.chk_defaultdatasource);
            this.grbx_PieChartTitle.Controls.Add(this.Cmb_legend);
            this.grbx_PieChartTitle.Controls.Add(this.lbl_Legend);
            this.grbx_PieChartTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.grbx_PieChartTitle.Location = new System.Drawing.Point(5, 3);
            this.grbx_PieChartTitle.Name = "grbx_PieChartTitle";
            this.grbx_PieChartTitle.Size = new System.Drawing.Size(510, 450);
            this.grbx_PieChartTitle.TabIndex = 21;
            this.grbx_PieChartTitle.TabStop = false;
            this.grbx_PieChartTitle.Text = "Pie Chart";
            // 
            // chk_defaultdatasource
            // 
            this.chk_defaultdatasource.AutoSize = true;
            this.chk_defaultdatasource.Location = new System.Drawing.Point(108, 116);
            this.chk_defaultdatasource.Name = "chk_defaultdatasource";
            this.chk_defaultdatasource.Size = new System.Drawing.Size(141, 21);
            this.chk_defaultdatasource.TabIndex = 35;
            this.chk_defaultdatasource.Text = "Default data source";
            this.chk_defaultdatasource.UseVisualStyleBackColor = true;
            // 
            // Cmb_legend
            // 
            this.Cmb_legend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_legend.DropDownHeight = 156;
            this.Cmb_legend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_legend.FormattingEnabled = true;
            this.Cmb_legend.IntegralHeight = false;
            this.Cmb_legend.Location = new System.Drawing.Point(106, 87);
            this.Cmb_legend.Name = "Cmb_legend";
            this.Cmb_legend.Size = new System.Drawing.Size(398, 25);
            this.Cmb_legend.TabIndex = 5;
            // 
            // lbl_Legend
            // 
            this.lbl_Legend.AutoSize = true;
            this.lbl_Legend.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_Legend.Location = new System.Drawing.Point(6, 91);
            this.lbl_Legend.Name = "lbl_Legend";
            this.lbl_Legend.Size = new System.Drawing.Size(101, 17);
            this.lbl_Legend.TabIndex = 4;
            this.lbl_Legend.Text = "Legend Position";
            // 
            // PieChartThreshold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 490);
            this.Controls.Add(this.PieChartThresholdPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(536, 493);
            this.Name = "PieChartThreshold";
            this.Text = "Configuration";
            this.PieChartThresholdPanel.ResumeLayout(false);
            this.DonutChartThresholdPanel.ResumeLayout(false);
            this.DonutChartThresholdPanel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grbx_PieChartTitle.ResumeLayout(false);
            this.grbx_PieChartTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
