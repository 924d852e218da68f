namespace UnityDashboard
{
    partial class UCPercentageHalfGauge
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
            DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabelStatName = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
            DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabelStatValue = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
            DevExpress.XtraGauges.Core.Model.ArcScaleRange arcScaleRange1 = new DevExpress.XtraGauges.Core.Model.ArcScaleRange();
            this.arcScaleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.arcScaleComponent2 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.CircularGauge = new DevExpress.XtraGauges.Win.GaugeControl();
            this.circularGauge12 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleNeedleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.arcScaleComponent = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleNeedleComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent)).BeginInit();
            this.SuspendLayout();
            // 
            // arcScaleComponent1
            // 
            this.arcScaleComponent1.AppearanceMajorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMajorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMinorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMinorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(0F, 0F);
            this.arcScaleComponent1.Name = null;
            // 
            // arcScaleComponent2
            // 
            this.arcScaleComponent2.AppearanceMajorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent2.AppearanceMajorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent2.AppearanceMinorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent2.AppearanceMinorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent2.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(0F, 0F);
            this.arcScaleComponent2.Name = null;
            // 
            // CircularGauge
            // 
            this.CircularGauge.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CircularGauge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CircularGauge.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.circularGauge12});
            this.CircularGauge.Location = new System.Drawing.Point(10, 12);
            this.CircularGauge.Name = "CircularGauge";
            this.CircularGauge.Size = new System.Drawing.Size(519, 412);
            this.CircularGauge.TabIndex = 1;
            // 
            // circularGauge12
            // 
            this.circularGauge12.AutoSize = DevExpress.Utils.DefaultBoolean.True;
            this.circularGauge12.Bounds = new System.Drawing.Rectangle(6, 6, 507, 400);
            this.circularGauge12.Name = "circularGauge12";
            this.circularGauge12.Needles.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent[] {
            this.arcScaleNeedleComponent1});
            this.circularGauge12.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] {
            this.arcScaleComponent});
            // 
            // arcScaleNeedleComponent1
            // 
            this.arcScaleNeedleComponent1.ArcScale = this.arcScaleComponent;
            this.arcScaleNeedleComponent1.EndOffset = 50F;
            this.arcScaleNeedleComponent1.Name = "needle";
            this.arcScaleNeedleComponent1.Shader = new DevExpress.XtraGauges.Core.Drawing.GrayShader("");
            this.arcScaleNeedleComponent1.ShapeType = ((DevExpress.XtraGauges.Core.Model.NeedleShapeType)(25));
            this.arcScaleNeedleComponent1.StartOffset = -15F;
            this.arcScaleNeedleComponent1.ZOrder = -50;
            // 
            // arcScaleComponent
            // 
            this.arcScaleComponent.AppearanceMajorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent.AppearanceMajorTickmark.BorderWidth = 1F;
            this.arcScaleComponent.AppearanceMajorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Black");
            this.arcScaleComponent.AppearanceMinorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent.AppearanceMinorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent.AppearanceScale.Brush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:DarkGray");
            this.arcScaleComponent.AppearanceScale.Width = 0.7F;
            this.arcScaleComponent.AppearanceTickmarkText.Font = new System.Drawing.Font("Tahoma", 10F);
            this.arcScaleComponent.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Black");
            this.arcScaleComponent.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 150F);
            this.arcScaleComponent.EndAngle = 0F;
            scaleLabelStatName.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            scaleLabelStatName.FormatString = "{0}";
            scaleLabelStatName.Name = "Stat_Name";
            scaleLabelStatName.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 210F);
            scaleLabelStatName.Size = new System.Drawing.SizeF(130F, 60F);
            scaleLabelStatName.Text = "";
            scaleLabelStatValue.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            scaleLabelStatValue.FormatString = "{0}";
            scaleLabelStatValue.Name = "Stat_value";
            scaleLabelStatValue.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 175F);
            scaleLabelStatValue.Text = "";
            this.arcScaleComponent.Labels.AddRange(new DevExpress.XtraGauges.Core.Model.ILabel[] {
            scaleLabelStatName,
            scaleLabelStatValue});
            this.arcScaleComponent.MajorTickCount = 5;
            this.arcScaleComponent.MajorTickmark.FormatString = "{0:F0}";
            this.arcScaleComponent.MajorTickmark.ShapeType = ((DevExpress.XtraGauges.Core.Model.TickmarkShapeType)(84));
            this.arcScaleComponent.MajorTickmark.TextOffset = 15F;
            this.arcScaleComponent.MajorTickmark.TextOrientation = ((DevExpress.XtraGauges.Core.Model.LabelOrientation)(3));
            this.arcScaleComponent.MaxValue = 100F;
            this.arcScaleComponent.MinorTickCount = 4;
            this.arcScaleComponent.MinorTickmark.ShapeOffset = 4F;
            this.arcScaleComponent.MinorTickmark.ShapeType = ((DevExpress.XtraGauges.Core.Model.TickmarkShapeType)(89));
            this.arcScaleComponent.MinorTickmark.ShowTick = false;
            this.arcScaleComponent.Name = "scale1";
            this.arcScaleComponent.RadiusX = 130F;
            this.arcScaleComponent.RadiusY = 130F;
            arcScaleRange1.AppearanceRange.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:LightGrey");
            arcScaleRange1.AppearanceRange.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:LightGrey");
            arcScaleRange1.EndThickness = 50F;
            arcScaleRange1.EndValue = 100F;
            arcScaleRange1.Name = "Range0";
            arcScaleRange1.ShapeOffset = -0.7F;
            arcScaleRange1.StartThickness = 50F;
            this.arcScaleComponent.Ranges.AddRange(new DevExpress.XtraGauges.Core.Model.IRange[] {
            arcScaleRange1});
            this.arcScaleComponent.StartAngle = -180F;
            // 
            // UCPercentageHalfGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.CircularGauge);
            this.Name = "UCPercentageHalfGauge";
            this.Padding = new System.Windows.Forms.Padding(10, 12, 10, 10);
            this.Size = new System.Drawing.Size(539, 434);
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleNeedleComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
