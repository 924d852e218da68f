/*
 * Shows one percentage statistic on a DevExpress circular gauge inside a WinForms user control. A
 * Gauge model object supplies the statistic key, header, selected queues and threshold list.
 * CallCenterStatsValue turns the key into a percentage and passes it as text to
 * SetValuestoComponents. That method rebuilds the coloured threshold ranges, caps the value at
 * 100, moves the needle and writes the name and value labels. The first render after construction
 * with a model runs directly, while later renders marshal each step onto the UI thread with
 * Invoke. A context menu lets the user open the threshold dialog or remove the control from its
 * model.
 */
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

namespace UnityDashboard
{
    /// <summary>
    /// Dashboard control holding one circular gauge; every render reads objFullGauge, so assign the
    /// model before asking for a value.
    /// </summary>
    public class UCFullGauge : UCVisualComponent
    {
        /// <summary>
        /// Model read on every render through its ThresholdsList, valueStat, Header and
        /// CheckedQueueList; the Gauge constructor overload replaces the placeholder created by the
        /// parameterless constructor.
        /// </summary>
        public Gauge objFullGauge = null;
        public ContextMenu ViewContextMenu;
        /// <summary>
        /// Set to true only by the Gauge constructor overload, just before its first live render;
        /// that render installs the scale labels and sets it back to false.
        /// </summary>
        public bool IsFirstTime = false;

        /// <summary>
        /// Components built in code; SetValuestoComponents configures them on every render, while
        /// the displayed gauge, scale and needle come from InitializeComponent.
        /// </summary>
        DevExpress.XtraGauges.Win.GaugeControl GuageCode = null;
        DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGaugeCode = null;
        LabelComponent labelComponentCode = null;
        ArcScaleComponent arcScaleComponentCode = null;
        ArcScaleRangeBarComponent arcScaleRangeBarComponentCode = null;
        /// <summary>
        /// These two labels replace the designer labels on the displayed scale during the first
        /// render, and every render rewrites their text.
        /// </summary>
        ScaleLabel scaleLabel1 = null;
        ScaleLabel scaleLabel2 = null;

        #region Constructor

        public UCFullGauge()
        {
            try
            {
                // Must run before SetValuestoComponents, which reads arcScaleComponent and
                // arcScaleNeedleComponent1 created here.
                InitializeComponent();

                ViewContextMenu = new ContextMenu();
                BindContextMenu();


                // Placeholder model so the render below has something to read before a real model
                // is assigned.
                objFullGauge = new Gauge();


                GuageCode = new DevExpress.XtraGauges.Win.GaugeControl();
                circularGaugeCode = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
                labelComponentCode = new LabelComponent();

                arcScaleComponentCode = new ArcScaleComponent();
                arcScaleRangeBarComponentCode = new ArcScaleRangeBarComponent();

                scaleLabel1 = new ScaleLabel();
                scaleLabel2 = new ScaleLabel();

                this.SetValuestoComponents("0");
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCFullGauge", "UCFullGauge", ex);
            }

        }

        /// <summary>
        /// The base constructor renders once with the placeholder. This overload then renders with
        /// the real thresholds while IsFirstTime is still false, so only ranges change. It then
        /// raises the flag, so the live value from CallCenterStatsValue takes the path that
        /// installs the labels.
        /// </summary>
        public UCFullGauge(Gauge gauge)
            : this()
        {

            this.objFullGauge = gauge;

            this.SetValuestoComponents("0");

            IsFirstTime = true;
            this.CallCenterStatsValue();
        }


        private void Remove_Click(object sender, EventArgs e)
        {
            try
            {
                // Detaches this control from the model first, then asks the dashboard to remove
                // the model's visual; a failure in either step is logged.
                objFullGauge.UnRegisterVisualComponent(this);
                this.RemoveVisualComponent(objFullGauge);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCFullGauge", "Remove_Click", ex);
            }
        }


        private void Configure_Click(object sender, EventArgs e)
        {
            try
            {
                FullGaugeThreshold objFullGaugeThreshold = null;
                // Hands this control to the threshold dialog and blocks until the dialog closes.
                objFullGaugeThreshold = new FullGaugeThreshold(this);
                objFullGaugeThreshold.StartPosition = FormStartPosition.CenterParent;
                objFullGaugeThreshold.ShowDialog();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCFullGauge", "Configure_Click", ex);
            }
        }

        /// <summary>
        /// Builds one coloured band of the scale from a threshold; a band is returned even when
        /// building it fails.
        /// </summary>
        private ArcScaleRange SetRange(Threshold itemThreshold)
        {
            var objArcScaleRange = new ArcScaleRange();
            try
            {


               

                // An unknown colour name falls back to light grey, for example a threshold
                // coloured with a name missing from VisualColorDictionary draws as ARGB
                // 255,211,211,211.
                objArcScaleRange.AppearanceRange.ContentBrush = new SolidBrushObject(UCUnityDashboardBase.VisualColorDictionary.ContainsKey(itemThreshold.Colour)? UCUnityDashboardBase.VisualColorDictionary[itemThreshold.Colour] : Color.FromArgb(255, 211, 211, 211));
                // Start and End are strings; a non-numeric one throws here, the error is logged
                // and the band keeps its colour but default start and end values.
                objArcScaleRange.StartValue = float.Parse(itemThreshold.Start);
                objArcScaleRange.EndValue = float.Parse(itemThreshold.End);
                objArcScaleRange.ShapeOffset = -0.7f;
                objArcScaleRange.StartThickness = 20;
                objArcScaleRange.EndThickness = 20;
               
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCFullGauge", "SetRange", ex);
            }

            return objArcScaleRange;
        }



        /// <summary>
        /// Makes ViewContextMenu the control's menu and adds two localized items.
        /// </summary>
        private void BindContextMenu()
        {
            try
            {
                this.ContextMenu = this.ViewContextMenu;
                MenuItem menuItem = this.ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                MenuItem menuItem2 = this.ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));

                // The first item added opens configuration, the second removes the control.
                menuItem2.Click += Remove_Click;
                menuItem.Click += Configure_Click;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCFullGauge", "BindContextMenu", ex);
            }
        }
        #endregion

        #region Method



        /// <summary>
        /// Renders a percentage given as text: rebuilds threshold bands, configures the code-built
        /// scale, writes labels and moves the needle. Any exception outside the inner Invoke block
        /// is logged and stops the render.
        /// </summary>
        public void SetValuestoComponents(string StatValue)
        {
            try
            {
                // A disposed control is skipped, because Invoke on it would fail.
                if (!this.IsDisposed)
                {
                    // One band per threshold, in list order, so the bands match the threshold
                    // order.
                    ArcScaleRange[] arcscalerangeList = new ArcScaleRange[objFullGauge.ThresholdsList.Count];

                    int index = 0;
                    foreach (Threshold itemThreshold in this.objFullGauge.ThresholdsList)
                    {
                        arcscalerangeList[index] = this.SetRange(itemThreshold);
                        index++;
                    }

                    // With no thresholds, the scale gets a single light grey band covering 0 to
                    // 100.
                    if (this.objFullGauge.ThresholdsList.Count == 0)
                    {
                        ArcScaleRange arcScaleRange1 = new ArcScaleRange();
                        SolidBrushObject color = new SolidBrushObject("Color:LightGrey");
                        arcScaleRange1.AppearanceRange.BorderBrush = color;
                        arcScaleRange1.AppearanceRange.ContentBrush = color;
                        arcScaleRange1.EndThickness = 20;
                        arcScaleRange1.StartThickness = 20f;
                        arcScaleRange1.ShapeOffset = 0f;
                        arcScaleRange1.StartValue = 0;
                        arcScaleRange1.EndValue = 100f;
                        ToDoDelegate setDefaultRange = () =>
                        {
                            this.arcScaleComponent.Ranges.Clear();
                            this.arcScaleComponent.Ranges.AddRange(new IRange[] { arcScaleRange1 });
                        };
                        // Range changes must run on the UI thread, so the work is invoked there
                        // when called from another thread.
                        if (this.InvokeRequired) this.Invoke(setDefaultRange); else setDefaultRange();
                    }
                    else
                    {

                        if (this.arcScaleComponent == null)
                        {
                            this.arcScaleComponent = new ArcScaleComponent();
                        }
                        ToDoDelegate rebuildRanges = () =>
                        {
                            // BeginUpdate and EndUpdate group the clear and add so the scale
                            // redraws once instead of per band.
                            this.arcScaleComponent.BeginUpdate();
                            this.arcScaleComponent.Ranges.Clear();
                            this.arcScaleComponent.Ranges.AddRange(arcscalerangeList);
                            this.arcScaleComponent.EndUpdate();
                        };
                        if (this.InvokeRequired) this.Invoke(rebuildRanges); else rebuildRanges();
                    }


                    this.arcScaleRangeBarComponentCode.ArcScale = this.arcScaleComponentCode;
                    this.arcScaleRangeBarComponentCode.RoundedCaps = true;
                    this.arcScaleRangeBarComponentCode.ShowBackground = true;
                    this.arcScaleRangeBarComponentCode.StartOffset = 80;
                    this.arcScaleRangeBarComponentCode.ZOrder = -10;
                    this.arcScaleComponentCode.Center = new PointF2D(125f, 125f);
                    this.arcScaleComponentCode.MajorTickmark.FormatString = "{0:F0}";
                    this.arcScaleComponentCode.MaxValue = 100F;
                    this.arcScaleComponentCode.MinorTickCount = 0;
                    this.arcScaleComponentCode.MinorTickmark.ShapeOffset = -7f;
                    this.arcScaleComponentCode.StartAngle = -270F;
                    this.arcScaleComponentCode.Value = 20f;
                    this.scaleLabel1.Position = new PointF2D(125f, 90f);
                    this.scaleLabel1.Size = new SizeF(120, 40);
                    this.scaleLabel1.FormatString = "{0}";
                    this.scaleLabel2.FormatString = "{0}";
                    this.scaleLabel2.Position = new PointF2D(125f, 170f);

                    scaleLabel1.AppearanceText.Font = new Font("Segoe UI", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    scaleLabel2.AppearanceText.Font = new Font("Segoe UI", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                   

                    // An empty Header falls back to the description of valueStat parsed as a
                    // StatisticsEnum name; an unknown name throws and the render ends in the
                    // catch.
                    string strStatName = this.objFullGauge.Header == ""
                        ? EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objFullGauge.valueStat))
                        : this.objFullGauge.Header;
                  

                    // The chosen name is used as a language tag, so the label shows its
                    // translation.
                    scaleLabel1.Text = WallBoardApp.Instance.GetLanguageTagValue(strStatName);
                    // Values above 100 are capped: "135.5" shows as "100%", while "42.5" shows as
                    // "42.5%".
                    scaleLabel2.Text = (float.Parse(StatValue) > 100f ? 100f : float.Parse(StatValue)) + "%";

                    // First render: runs directly and replaces the scale's labels with the two
                    // label fields before clearing the flag.
                    if (IsFirstTime == true)
                    {
                        // set value
                        this.arcScaleNeedleComponent1.Value = float.Parse(StatValue) > 100f ? 100f : float.Parse(StatValue);
                        this.arcScaleComponent.Labels.Clear();
                        this.arcScaleComponent.Labels.AddRange(new ILabel[] { this.scaleLabel1,this.scaleLabel2 });

                        this.ResumeLayout(false);
                        this.Refresh();

                        IsFirstTime = false;
                    }
                    else
                    {
                        // Invoke needs a window handle; before the handle exists, later renders
                        // update the label text but not the needle.
                        if (this.IsHandleCreated)
                        {
                            try
                            {
                                // Each step is a separate Invoke on the UI thread; an exception in
                                // any of them is swallowed and the remaining steps are skipped.
                                this.Invoke(new ToDoDelegate(() => this.arcScaleNeedleComponent1.Value = (float.Parse(StatValue) > 100f ? 100f : float.Parse(StatValue))));
                                this.Invoke(new ToDoDelegate(() => this.arcScaleComponent.Update()));
                                this.Invoke(new ToDoDelegate(() => this.ResumeLayout(false)));
                                this.Invoke(new ToDoDelegate(() => this.Refresh()));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                // Without a statistic key, a placeholder name and "0%" are shown and the two
                // labels are appended to the scale.
                if (this.objFullGauge.valueStat == null)
                {
                    scaleLabel1.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.TileComponent.QueueStatistic");
                    scaleLabel2.Text = "0%";

                    this.arcScaleComponent.Labels.AddRange(new ILabel[] { this.scaleLabel1, this.scaleLabel2 });
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCFullGauge", "SetValuestoComponents", ex);
            }
        }


        
        /// <summary>
        /// this function used to update value for stat permanently
        /// </summary>
        public void CallCenterStatsValue()
        {
            // Stays 0 when valueStat matches no case, so an unknown key renders as 0.
            double percentageResult = 0;

            try
            {
                // Each case passes its own key and the checked queues to GetPercentageValue, so
                // the switch only limits which keys are fetched.
                switch (objFullGauge.valueStat)
                {
                    case "queueInboundCallsPercentage":
                        percentageResult = this.GetPercentageValue("queueInboundCallsPercentage", objFullGauge.CheckedQueueList);
                        break;
                    case "queueOutboundCallsPercentage":
                        percentageResult = this.GetPercentageValue("queueOutboundCallsPercentage", objFullGauge.CheckedQueueList);
                        break;
                    case "queueTotalMissedCallsPercentage":
                        percentageResult = this.GetPercentageValue("queueTotalMissedCallsPercentage", objFullGauge.CheckedQueueList);
                        break;
                    case "AnsweredCallsPercentage":
                        percentageResult = this.GetPercentageValue("AnsweredCallsPercentage", objFullGauge.CheckedQueueList);
                        break;
                    case "BouncedCallsPercentage":
                        percentageResult = this.GetPercentageValue("BouncedCallsPercentage", objFullGauge.CheckedQueueList);
                        break;
                    case "queueSupervisorTransferredPercentage":
                        percentageResult = this.GetPercentageValue("queueSupervisorTransferredPercentage", objFullGauge.CheckedQueueList);
                        break;
                    case "queueEscapedCallsPercentage":
                        percentageResult = this.GetPercentageValue("queueEscapedCallsPercentage", objFullGauge.CheckedQueueList);
                        break;
                    case "queueOverflowedCallsPercentage":
                        percentageResult = this.GetPercentageValue("queueOverflowedCallsPercentage", objFullGauge.CheckedQueueList);
                        break;
                    case "queueAbandonedCallsPercentage":
                        percentageResult = this.GetPercentageValue("queueAbandonedCallsPercentage", objFullGauge.CheckedQueueList);
                        break;
                    case "queueServiceLevel1":
                        percentageResult = this.GetPercentageValue("queueServiceLevel1", objFullGauge.CheckedQueueList);
                        break;
                    case "queueServiceLevel2":
                        percentageResult = this.GetPercentageValue("queueServiceLevel2", objFullGauge.CheckedQueueList);
                        break;
                    case "queueServiceLevel3":
                        percentageResult = this.GetPercentageValue("queueServiceLevel3", objFullGauge.CheckedQueueList);
                        break;
                    case "queueServiceLevel4":
                        percentageResult = this.GetPercentageValue("queueServiceLevel4", objFullGauge.CheckedQueueList);
                        break;
                    case "queueServiceLevel5":
                        percentageResult = this.GetPercentageValue("queueServiceLevel5", objFullGauge.CheckedQueueList);
                        break;
                    case "queueAvgServiceLevel1":
                        percentageResult = this.GetPercentageValue("queueAvgServiceLevel1", objFullGauge.CheckedQueueList);
                        break;
                    case "queueAvgServiceLevel2":
                        percentageResult = this.GetPercentageValue("queueAvgServiceLevel2", objFullGauge.CheckedQueueList);
                        break;
                    case "queueAvgServiceLevel3":
                        percentageResult = this.GetPercentageValue("queueAvgServiceLevel3", objFullGauge.CheckedQueueList);
                        break;
                    case "queueAvgServiceLevel4":
                        percentageResult = this.GetPercentageValue("queueAvgServiceLevel4", objFullGauge.CheckedQueueList);
                        break;
                    case "queueAvgServiceLevel5":
                        percentageResult = this.GetPercentageValue("queueAvgServiceLevel5", objFullGauge.CheckedQueueList);
                        break;
                }

                // Zero or negative results are sent as "0"; positive ones as their text, for
                // example 87.5 becomes "87.5".
                if (percentageResult > 0)
                {
                    SetValuestoComponents(percentageResult.ToString());
                }
                else
                {
                    SetValuestoComponents("0");
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCFullGauge", "CallCentreValueStats", ex);
            }
        }


        /// <summary>
        /// Parameterless callback used to run gauge updates on the UI thread through Invoke.
        /// </summary>
        private delegate void ToDoDelegate();

        #endregion

        #region Designer generated code 

        /// <summary>
        /// Disposes the designer container before the base control releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This function is used for visual rendering purpose
        /// auto generated by the Visual studio. 
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel1 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
            DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel2 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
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
            this.CircularGauge.Dock = DockStyle.Fill;
            this.CircularGauge.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.circularGauge12});
            this.CircularGauge.Location = new System.Drawing.Point(10, 12);
            this.CircularGauge.Name = "CircularGauge";
            this.CircularGauge.Size = new System.Drawing.Size(330, 328);
            this.CircularGauge.TabIndex = 1;
            // 
            // circularGauge12
            // 
            this.circularGauge12.AutoSize = DevExpress.Utils.DefaultBoolean.False;
            this.circularGauge12.Bounds = new System.Drawing.Rectangle(6, 6, 318, 316);
            this.circularGauge12.Name = "circularGauge12";
            // 
            // circularGauge12.Needles
            // 
            this.circularGauge12.Needles.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent[] {
            this.arcScaleNeedleComponent1});
            // 
            // circularGauge12.Scales
            // 
            this.circularGauge12.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] {
            this.arcScaleComponent});
            // 
            // arcScaleNeedleComponent1
            // 
            this.arcScaleNeedleComponent1.ArcScale = this.arcScaleComponent;
            this.arcScaleNeedleComponent1.EndOffset = 20F;
            this.arcScaleNeedleComponent1.Name = "needle";
            this.arcScaleNeedleComponent1.Shader = new DevExpress.XtraGauges.Core.Drawing.GrayShader("");
            this.arcScaleNeedleComponent1.ShapeType = DevExpress.XtraGauges.Core.Model.NeedleShapeType.Type24;
            this.arcScaleNeedleComponent1.StartOffset = -6F;
            this.arcScaleNeedleComponent1.ZOrder = -50;
            // 
            // arcScaleComponent
            // 
            this.arcScaleComponent.AppearanceMajorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent.AppearanceMajorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Black");
            this.arcScaleComponent.AppearanceMinorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent.AppearanceMinorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent.AppearanceScale.Brush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:DarkGray");
            this.arcScaleComponent.AppearanceScale.Width = 0.7F;
            this.arcScaleComponent.AppearanceTickmarkText.Font = new System.Drawing.Font("Tahoma", 10F);
            this.arcScaleComponent.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Black");
            this.arcScaleComponent.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(125.0F,125.0F);
            this.arcScaleComponent.EndAngle = 60F;
            scaleLabel1.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            scaleLabel1.FormatString = "{0}";
            scaleLabel1.Name = "Stat_Name";
            scaleLabel1.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(125f, 90F);
            scaleLabel1.Size = new SizeF(100F, 30F);
            scaleLabel1.Text = "";
            scaleLabel2.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            scaleLabel2.FormatString = "{0}";
            scaleLabel2.Name = "Stat_value";
            scaleLabel2.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 180F);
            scaleLabel2.Size = new SizeF(125F, 50F);
            scaleLabel2.Text = "";
            this.arcScaleComponent.Labels.AddRange(new DevExpress.XtraGauges.Core.Model.ILabel[] {
            scaleLabel1,
            scaleLabel2});
            this.arcScaleComponent.MajorTickmark.FormatString = "{0:F0}";
            this.arcScaleComponent.MajorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Type19;
            this.arcScaleComponent.MajorTickmark.TextOffset = 14;
            this.arcScaleComponent.MajorTickmark.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.Default;
            this.arcScaleComponent.MaxValue = 100F;
            this.arcScaleComponent.MinorTickCount = 4;
            this.arcScaleComponent.MinorTickmark.ShapeOffset = 4F;
            this.arcScaleComponent.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Type24;
            this.arcScaleComponent.MinorTickmark.ShowTick = false;
            this.arcScaleComponent.Name = "scale1";
            this.arcScaleComponent.StartAngle = -240F;
            // 
            // UCFullGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.CircularGauge);
            this.Name = "UCFullGauge";
            this.Padding = new System.Windows.Forms.Padding(10, 12, 10, 10);
            this.Size = new System.Drawing.Size(350, 350);
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleNeedleComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent)).EndInit();
            this.ResumeLayout(false);

        }

        #region Private Members
        /// <summary>
        /// Gauge holding the needle and the displayed scale; its bounds sit inside the control's
        /// padding.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge12;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Needle bound to arcScaleComponent; SetValuestoComponents sets its value.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent1;
        /// <summary>
        /// Scale the needle points on, which holds the threshold bands and the two labels; its 0 to
        /// 100 range matches the cap applied to values.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent;
        private ArcScaleComponent arcScaleComponent1;
        private ArcScaleComponent arcScaleComponent2;
        /// <summary>
        /// Gauge control docked to fill this user control.
        /// </summary>
        private DevExpress.XtraGauges.Win.GaugeControl CircularGauge;
        #endregion

        #endregion
    }
}
