namespace UnityDashboard
{
    partial class UCTileComponent
    {
        private System.Windows.Forms.TableLayoutPanel Main_tableLayoutPanel;
        private DashboardBasePanel Panellabels;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DashboardBasePanel Pic_Panel;
        private System.Windows.Forms.Label lbl_number;
        private System.Windows.Forms.Label lbldisplay;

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

        private void InitializeComponent()
        {
            this.Main_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Panellabels = new DashboardBasePanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_number = new System.Windows.Forms.Label();
            this.Pic_Panel = new DashboardBasePanel();
            this.lbldisplay = new System.Windows.Forms.Label();
            this.Main_tableLayoutPanel.SuspendLayout();
            this.Panellabels.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Main_tableLayoutPanel
            // 
            this.Main_tableLayoutPanel.BackColor = System.Drawing.Color.LightGray;
            this.Main_tableLayoutPanel.ColumnCount = 2;
            this.Main_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.06873F));
            this.Main_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.93127F));
            this.Main_tableLayoutPanel.Controls.Add(this.Panellabels, 1, 0);
            this.Main_tableLayoutPanel.Controls.Add(this.Pic_Panel, 0, 0);
            this.Main_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main_tableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.Main_tableLayoutPanel.Name = "Main_tableLayoutPanel";
            this.Main_tableLayoutPanel.RowCount = 1;
            this.Main_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Main_tableLayoutPanel.Size = new System.Drawing.Size(582, 215);
            this.Main_tableLayoutPanel.TabIndex = 4;
            // 
            // Panellabels
            // 
            this.Panellabels.Controls.Add(this.tableLayoutPanel2);
            this.Panellabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panellabels.Location = new System.Drawing.Point(178, 3);
            this.Panellabels.Name = "Panellabels";
            this.Panellabels.Size = new System.Drawing.Size(401, 209);
            this.Panellabels.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lbl_number, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbldisplay, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.68586F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.31414F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(401, 209);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // lbl_number
            // 
            this.lbl_number.BackColor = System.Drawing.Color.Transparent;
            this.lbl_number.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_number.Font = new System.Drawing.Font("Segoe UI", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_number.ForeColor = System.Drawing.Color.White;
            this.lbl_number.Location = new System.Drawing.Point(3, 124);
            this.lbl_number.Name = "lbl_number";
            this.lbl_number.Size = new System.Drawing.Size(395, 85);
            this.lbl_number.TabIndex = 4;
            this.lbl_number.Text = "0";
            this.lbl_number.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Pic_Panel
            // 
            this.Pic_Panel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pic_Panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Pic_Panel.Location = new System.Drawing.Point(3, 23);
            this.Pic_Panel.Name = "Pic_Panel";
            this.Pic_Panel.Padding = new System.Windows.Forms.Padding(50, 50, 0, 50);
            this.Pic_Panel.Size = new System.Drawing.Size(169, 169);
            this.Pic_Panel.TabIndex = 6;
            // 
            // lbldisplay
            // 
            this.lbldisplay.AutoSize = true;
            this.lbldisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbldisplay.Font = new System.Drawing.Font("Segoe UI", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldisplay.ForeColor = System.Drawing.Color.White;
            this.lbldisplay.Location = new System.Drawing.Point(3, 0);
            this.lbldisplay.Name = "lbldisplay";
            this.lbldisplay.Size = new System.Drawing.Size(395, 124);
            this.lbldisplay.TabIndex = 5;
            this.lbldisplay.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.TileComponent.QueueStatistic");
            this.lbldisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UCTileComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Main_tableLayoutPanel);
            this.Name = "UCTileComponent";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(602, 235);
            this.Main_tableLayoutPanel.ResumeLayout(false);
            this.Panellabels.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
