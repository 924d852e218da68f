namespace UnityDashboard
{
    using Dashboard.Properties;
    using System.Windows.Forms;
    partial class UCDashboard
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
            this.Outer = new DashboardBasePanel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Minimize = new System.Windows.Forms.Button();
            this.lbl_networkLost = new System.Windows.Forms.Label();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_CCMessage = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_summarystatistics = new System.Windows.Forms.Label();
            this.TopPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Outer
            // 
            this.Outer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Outer.Location = new System.Drawing.Point(0, 62);
            this.Outer.Margin = new System.Windows.Forms.Padding(4);
            this.Outer.Name = "Outer";
            this.Outer.Padding = new System.Windows.Forms.Padding(17, 6, 7, 6);
            this.Outer.Size = new System.Drawing.Size(844, 578);
            this.Outer.TabIndex = 6;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Close.FlatStyle = ((System.Windows.Forms.FlatStyle)(System.Windows.Forms.FlatStyle.Flat));
            this.btn_Close.Image = Dashboard.Properties.Resources.icon_whiteclose;
            this.btn_Close.Location = new System.Drawing.Point(119, 8);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(35, 32);
            this.btn_Close.TabIndex = 11;
            this.btn_Close.UseVisualStyleBackColor = false;
            // 
            // btn_Minimize
            // 
            this.btn_Minimize.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btn_Minimize.BackColor = System.Drawing.Color.Transparent;
            this.btn_Minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_Minimize.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.btn_Minimize.FlatAppearance.BorderSize = 0;
            this.btn_Minimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Minimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Minimize.FlatStyle = ((System.Windows.Forms.FlatStyle)(System.Windows.Forms.FlatStyle.Flat));
            this.btn_Minimize.Image = Dashboard.Properties.Resources.icon_normal_screen_s;
            this.btn_Minimize.Location = new System.Drawing.Point(76, 8);
            this.btn_Minimize.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Minimize.Name = "btn_Minimize";
            this.btn_Minimize.Size = new System.Drawing.Size(35, 32);
            this.btn_Minimize.TabIndex = 10;
            this.btn_Minimize.UseVisualStyleBackColor = false;
            // 
            // lbl_networkLost
            // 
            this.lbl_networkLost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.lbl_networkLost.AutoSize = true;
            this.lbl_networkLost.BackColor = System.Drawing.Color.Transparent;
            this.lbl_networkLost.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_networkLost.Location = new System.Drawing.Point(72, 9);
            this.lbl_networkLost.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_networkLost.Name = "lbl_networkLost";
            this.lbl_networkLost.Size = new System.Drawing.Size(0, 29);
            this.lbl_networkLost.TabIndex = 9;
            this.lbl_networkLost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_networkLost.Visible = false;
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.tableLayoutPanel1);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Margin = new System.Windows.Forms.Padding(4);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(844, 62);
            this.TopPanel.TabIndex = 12;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(17, 6);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(823, 49);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.flowLayoutPanel3.Controls.Add(this.lbl_CCMessage);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(304, 0);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Padding = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel3.Size = new System.Drawing.Size(353, 49);
            this.flowLayoutPanel3.TabIndex = 9;
            this.flowLayoutPanel3.WrapContents = false;
            // 
            // lbl_CCMessage
            // 
            this.lbl_CCMessage.AutoSize = true;
            this.lbl_CCMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CCMessage.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.lbl_CCMessage.ForeColor = System.Drawing.Color.White;
            this.lbl_CCMessage.Location = new System.Drawing.Point(4, 4);
            this.lbl_CCMessage.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_CCMessage.Name = "lbl_CCMessage";
            this.lbl_CCMessage.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lbl_CCMessage.Size = new System.Drawing.Size(0, 44);
            this.lbl_CCMessage.TabIndex = 9;
            this.lbl_CCMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.flowLayoutPanel1.Controls.Add(this.btn_Close);
            this.flowLayoutPanel1.Controls.Add(this.btn_Minimize);
            this.flowLayoutPanel1.Controls.Add(this.lbl_networkLost);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(657, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(166, 49);
            this.flowLayoutPanel1.TabIndex = 16;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.flowLayoutPanel2.Controls.Add(this.lbl_summarystatistics);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(304, 49);
            this.flowLayoutPanel2.TabIndex = 8;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // lbl_summarystatistics
            // 
            this.lbl_summarystatistics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.lbl_summarystatistics.AutoSize = true;
            this.lbl_summarystatistics.BackColor = System.Drawing.Color.Transparent;
            this.lbl_summarystatistics.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_summarystatistics.Location = new System.Drawing.Point(4, 4);
            this.lbl_summarystatistics.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_summarystatistics.Name = "lbl_summarystatistics";
            this.lbl_summarystatistics.Size = new System.Drawing.Size(0, 29);
            this.lbl_summarystatistics.TabIndex = 10;
            this.lbl_summarystatistics.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Outer);
            this.Controls.Add(this.TopPanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCDashboard";
            this.Size = new System.Drawing.Size(844, 640);
            this.Load += new System.EventHandler(this.UCDashboard_Load);
            this.VisibleChanged += new System.EventHandler(this.UCDashboard_VisibleChanged);
            this.TopPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private DashboardBasePanel Outer;
        private Button btn_Close;
        private Button btn_Minimize;
        private Label lbl_networkLost;
        private Panel TopPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lbl_CCMessage;
        private Label lbl_summarystatistics;
    }
}
