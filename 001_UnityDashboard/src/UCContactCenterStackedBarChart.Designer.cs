namespace UnityDashboard
{
    partial class UCContactCenterStackedBarChart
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
            this.TotalConversationChart = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.TotalConversationChart)).BeginInit();
            this.SuspendLayout();
            // 
            // TotalConversationChart
            // 
            this.TotalConversationChart.BackColor = System.Drawing.Color.White;
            this.TotalConversationChart.BorderOptions.Color = System.Drawing.Color.Silver;
            this.TotalConversationChart.BorderOptions.Thickness = 2;
            this.TotalConversationChart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.TotalConversationChart.CrosshairOptions.ArgumentLineColor = System.Drawing.Color.Silver;
            this.TotalConversationChart.DataBindings = null;
            this.TotalConversationChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TotalConversationChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.TotalConversationChart.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.TopOutside;
            this.TotalConversationChart.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.TotalConversationChart.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.TotalConversationChart.Legend.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalConversationChart.Legend.Name = "Default Legend";
            this.TotalConversationChart.Location = new System.Drawing.Point(0, 0);
            this.TotalConversationChart.Margin = new System.Windows.Forms.Padding(2);
            this.TotalConversationChart.Name = "TotalConversationChart";
            this.TotalConversationChart.Padding.Bottom = 10;
            this.TotalConversationChart.Padding.Left = 10;
            this.TotalConversationChart.Padding.Right = 10;
            this.TotalConversationChart.Padding.Top = 10;
            this.TotalConversationChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.TotalConversationChart.Size = new System.Drawing.Size(301, 191);
            this.TotalConversationChart.TabIndex = 4;
            // 
            // UCContactCenterStackedBarChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TotalConversationChart);
            this.Name = "UCContactCenterStackedBarChart";
            this.Size = new System.Drawing.Size(301, 191);
            ((System.ComponentModel.ISupportInitialize)(this.TotalConversationChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
