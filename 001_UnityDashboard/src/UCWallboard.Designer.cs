namespace UnityDashboard
{
    partial class UCWallboard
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
            if (disposing)
            {
                if (refreshTimer != null)
                {
                    refreshTimer.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grd_queues = new System.Windows.Forms.DataGridView();
            this.grd_agents = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_queues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd_agents)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.grd_queues, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grd_agents, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(844, 578);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grd_queues
            // 
            this.grd_queues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_queues.Location = new System.Drawing.Point(3, 3);
            this.grd_queues.Name = "grd_queues";
            this.grd_queues.Size = new System.Drawing.Size(838, 283);
            this.grd_queues.TabIndex = 0;
            // 
            // grd_agents
            // 
            this.grd_agents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_agents.Location = new System.Drawing.Point(3, 292);
            this.grd_agents.Name = "grd_agents";
            this.grd_agents.Size = new System.Drawing.Size(838, 283);
            this.grd_agents.TabIndex = 1;
            // 
            // UCWallboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCWallboard";
            this.Size = new System.Drawing.Size(844, 578);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_queues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd_agents)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView grd_queues;
        private System.Windows.Forms.DataGridView grd_agents;
    }
}
