/*
 * Shows one percentage statistic on a half-circle DevExpress gauge whose needle and text labels
 * are driven by a PercentageHalfGauge settings object. CallCenterStatsValue maps the configured
 * statistic name to GetPercentageValue over the checked queues and hands the result, as a string,
 * to SetValuestoComponents. That method rebuilds the coloured threshold ranges from
 * ThresholdsList, writes the heading and the capped value into two scale labels, and moves the
 * needle, marshalling some gauge changes to the UI thread. IsFirstTime decides whether the labels
 * are attached and the needle set directly, or whether only the needle is updated through Invoke
 * on later refreshes. A context menu opens the threshold dialog or unregisters and removes the
 * tile.
 */
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UnityDashboard;



namespace UnityDashboard
{
    public partial class UCPercentageHalfGauge : UCVisualComponent
    {      

         /// <summary>
         /// Settings object read by every update: ThresholdsList, Header, valueStat and
         /// CheckedQueueList come from it; the parameterless constructor creates a default one,
         /// which the other constructor replaces.
         /// </summary>
         public PercentageHalfGauge objPercentageHalfGauge;
         public ContextMenu ViewContextMenu;
         /// <summary>
         /// True makes the next SetValuestoComponents call attach the labels and set the needle
         /// directly; that call clears it, so later updates go through the Invoke path.
         /// </summary>
         public bool IsFirstTime;

        /// <summary>
        /// Gauge parts built in the constructor rather than the designer; of these, only
        /// scaleLabel1 and scaleLabel2 are added to the displayed scale in the code here.
        /// </summary>
        DevExpress.XtraGauges.Win.GaugeControl GuageCode;
        DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGaugeCode;
        DevExpress.XtraGauges.Win.Base.LabelComponent labelComponentCode;
        DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponentCode;
        DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent arcScaleRangeBarComponentCode;
        DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel1;
        DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel2;
        /// <summary>
        /// Designer-created parts; arcScaleComponent is the 0 to 100 scale inside circularGauge12,
        /// and arcScaleNeedleComponent1 is the needle bound to it.
        /// </summary>
        DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent1;
        DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent2;
        DevExpress.XtraGauges.Win.GaugeControl CircularGauge;
        DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge12;
        DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent1;
        DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent;

        /// <summary>
        /// A named delegate type is needed because Control.Invoke takes a Delegate, and a lambda
        /// cannot be passed as one until it is converted to a concrete delegate type.
        /// </summary>
        private delegate void ToDoDelegate();

        #region Constructor

        /// <summary>
        /// The code-side parts must exist before SetValuestoComponents("0") runs, since it writes
        /// to scaleLabel1, scaleLabel2 and the range bar; any failure is logged and leaves a partly
        /// built control.
        /// </summary>
        public UCPercentageHalfGauge()
        {
            try
            {
                InitializeComponent();
                ViewContextMenu = new ContextMenu();
                BindContextMenu();
                objPercentageHalfGauge = new PercentageHalfGauge();
                this.GuageCode = new DevExpress.XtraGauges.Win.GaugeControl();
                this.circularGaugeCode = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
                this.labelComponentCode = new DevExpress.XtraGauges.Win.Base.LabelComponent();
                this.arcScaleComponentCode = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
                this.arcScaleRangeBarComponentCode = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent();
                this.scaleLabel1 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
                this.scaleLabel2 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
                // Runs with IsFirstTime still false, so the needle is moved only if a window
                // handle already exists.
                SetValuestoComponents("0");

            }
            catch (Exception ex)
            {
                  WallBoardApp.LogException("UCPercentageHalfGauge","UCPercentageHalfGauge",ex);
            }
        }
        /// <summary>
        /// Runs the parameterless constructor first, then swaps in the given settings and sets
        /// IsFirstTime so that the initial statistics update attaches the labels.
        /// </summary>
        public UCPercentageHalfGauge(PercentageHalfGauge PercentageHalfGauge): this()
        {
            
                objPercentageHalfGauge = PercentageHalfGauge;
                IsFirstTime = true;
                CallCenterStatsValue();
        }
        #endregion
        #region Event
        /// <summary>
        /// Unregisters from the settings object before the base class removes the control, so that
        /// no further updates target it.
        /// </summary>
        private void Remove_Click(object sender, EventArgs e)
        {
            try
            {
                objPercentageHalfGauge.UnRegisterVisualComponent(this);
                RemoveVisualComponent(objPercentageHalfGauge);
            }
            catch (Exception ex)
            {
                  WallBoardApp.LogException("UCPercentageHalfGauge","Remove_Click",ex);
            }
        }
        
        /// <summary>
        /// Opens the threshold dialog modally, centred on the parent, and passes it this control.
        /// </summary>
        private void Configure_Click(object sender, EventArgs e)
        {
            try
            {
                PercentageHalfGaugeThreshold ConfigureVisualTile = new PercentageHalfGaugeThreshold(this);
                ConfigureVisualTile.StartPosition = FormStartPosition.CenterParent;
                ConfigureVisualTile.ShowDialog();
            }
            catch (Exception ex)
            {
                  WallBoardApp.LogException("UCPercentageHalfGauge","Configure_Click",ex);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Turns one threshold into a range 50 thick, matching the designer's Range0 offset and
        /// thickness; the colour comes from VisualColorDictionary by the threshold's Colour key,
        /// with a fixed opaque colour when the key is absent.
        /// </summary>
        private ArcScaleRange SetRange(Threshold itemThreshold)
        {
            ArcScaleRange ThreasholdArcScaleRange = new ArcScaleRange();
            try
            {
                ThreasholdArcScaleRange.AppearanceRange.ContentBrush = new SolidBrushObject(UnityDashboard.UCUnityDashboardBase.VisualColorDictionary.ContainsKey(itemThreshold.Colour) ? UnityDashboard.UCUnityDashboardBase.VisualColorDictionary[itemThreshold.Colour] : Color.FromArgb(255, 211, 211, 211));
                // float.Parse follows the current culture and throws on non-numeric text; the
                // catch then logs and still returns the range, carrying whatever was set before
                // the failure.
                ThreasholdArcScaleRange.StartValue = float.Parse(itemThreshold.Start);
                ThreasholdArcScaleRange.EndValue = float.Parse(itemThreshold.End);
                ThreasholdArcScaleRange.ShapeOffset = -0.7f;
                ThreasholdArcScaleRange.StartThickness = 50f;
                ThreasholdArcScaleRange.EndThickness = 50f;
            }
            catch (Exception ex)
            {
                  WallBoardApp.LogException("UCPercentageHalfGauge","SetRange",ex);
            }
            return ThreasholdArcScaleRange;
         }

        /// <summary>
        /// The order of the Add calls sets the menu order: configure comes first and remove second,
        /// both labelled through language tags.
        /// </summary>
        private void BindContextMenu()
        {
            try
            {
                this.ContextMenu = ViewContextMenu;
                MenuItem Configuration = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                MenuItem Remove = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));
                Remove.Click += new EventHandler(Remove_Click);
                Configuration.Click += new EventHandler(Configure_Click);
            }
            catch (Exception ex)
            {
                  WallBoardApp.LogException("UCPercentageHalfGauge","BindContextMenu",ex);
            }
        }

        /// <summary>
        /// Redraws the gauge for StatValue, which must parse as a float. For "42.5" the label reads
        /// "42.5 %" and the needle sits at 42.5, while "130" is shown as "100 %" with the needle at
        /// 100. Values below zero are not clamped.
        /// </summary>
        public void SetValuestoComponents(string StatValue)
        {
            try
            {
                // Skips the gauge work once the control is disposed; the valueStat check near the
                // end sits outside this guard.
                if (!IsDisposed)
                {
                
                int Count = 0;
                // One slot per threshold, filled in list order, so the ranges are drawn in the
                // order the thresholds were configured.
                ArcScaleRange[] objThreSholdArcScaleRangeArray = new ArcScaleRange[objPercentageHalfGauge.ThresholdsList.Count];
                foreach (UnityDashboard.Threshold itemThreshold in objPercentageHalfGauge.ThresholdsList)
                {
                        objThreSholdArcScaleRangeArray[Count] = SetRange(itemThreshold);
                    Count++;
                }
                // With no thresholds, a single grey 0 to 100 band is shown at half the thickness
                // of threshold bands (25 against 50).
                if (objPercentageHalfGauge.ThresholdsList.Count == 0)
                {
                    ArcScaleRange ThreasholdArcScaleRange = new ArcScaleRange();
                    SolidBrushObject SolidColor = new SolidBrushObject("Color:LightGrey");
                    ThreasholdArcScaleRange.AppearanceRange.BorderBrush = SolidColor;
                    ThreasholdArcScaleRange.AppearanceRange.ContentBrush = SolidColor;
                    ThreasholdArcScaleRange.EndThickness = 25f;
                    ThreasholdArcScaleRange.StartThickness = 25f;
                    ThreasholdArcScaleRange.StartValue = 0f;
                    ThreasholdArcScaleRange.EndValue = 100f;
                    ToDoDelegate setDefaultRange = () =>
                    {
                        arcScaleComponent.BeginUpdate();
                        arcScaleComponent.Ranges.Clear();
                        arcScaleComponent.Ranges.AddRange(new ArcScaleRange[] {
                                ThreasholdArcScaleRange });
                        arcScaleComponent.EndUpdate();
                    };
                    // Range changes touch the live gauge, so they run on the UI thread;
                    // BeginUpdate and EndUpdate batch the clear and the add into one redraw.
                    if (this.InvokeRequired) this.Invoke(setDefaultRange); else setDefaultRange();
                }
                else
                {
                    // Gives the range rebuild a non-null scale to write to.
                    if (arcScaleComponent == null)
                    {
                        arcScaleComponent = new ArcScaleComponent();
                    }
                    ToDoDelegate rebuildRanges = () =>
                    {
                        arcScaleComponent.BeginUpdate();
                        arcScaleComponent.Ranges.Clear();
                        arcScaleComponent.Ranges.AddRange(objThreSholdArcScaleRangeArray);
                        arcScaleComponent.EndUpdate();
                    };
                    if (this.InvokeRequired) this.Invoke(rebuildRanges); else rebuildRanges();
                }


                // These settings go to the code-built scale and range bar; the parts that reach
                // the screen are the text labels, through arcScaleComponent.Labels below.
                scaleLabel2.Size = new SizeF(100f, 30f);
                arcScaleRangeBarComponentCode.ArcScale = arcScaleComponentCode;
                arcScaleRangeBarComponentCode.RoundedCaps = true;
                arcScaleRangeBarComponentCode.ShowBackground = true;
                arcScaleRangeBarComponentCode.StartOffset = 80f;
                arcScaleRangeBarComponentCode.ZOrder = -10;
                arcScaleComponentCode.Center = new PointF2D(125f, 125f);
                arcScaleComponentCode.MajorTickmark.FormatString = "{0:F0}";
                arcScaleComponentCode.MaxValue = 100f;
                arcScaleComponentCode.MinorTickCount = 0;
                arcScaleComponentCode.MinorTickmark.ShapeOffset = -7f;
                arcScaleComponentCode.StartAngle = -270f;
                arcScaleComponentCode.Value = 20f;
                scaleLabel1.Position = new PointF2D(125f, 210f);
                scaleLabel1.Size = new SizeF(200f, 35f);
                scaleLabel2.Size = new SizeF(150f, 30f);
                scaleLabel1.FormatString = "{0}";
                scaleLabel2.FormatString = "{0}";
                scaleLabel2.Position = new PointF2D(125f, 175f);
                scaleLabel1.AppearanceText.Font = new Font("Segoe UI", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                scaleLabel2.AppearanceText.Font = new Font("Segoe UI", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // An empty Header falls back to the description of the StatisticsEnum member named
                // by valueStat, such as "queueServiceLevel1"; Enum.Parse throws when valueStat is
                // not a member name, which ends the method at the logging catch.
                String Heading = (objPercentageHalfGauge.Header == "") ? EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objPercentageHalfGauge.valueStat)) : objPercentageHalfGauge.Header;
                scaleLabel1.Text = WallBoardApp.Instance.GetLanguageTagValue(Heading);
                // Parses StatValue twice, once to compare and once to use; the result is capped at
                // 100 and given a " %" suffix.
                scaleLabel2.Text = ((float.Parse(StatValue) > 100) ? 100f : float.Parse(StatValue)).ToString() + " %";
                // On the first update this runs on the calling thread, replaces the designer's
                // Stat_Name and Stat_value labels with scaleLabel1 and scaleLabel2, and then
                // clears the flag. Later updates need not add the labels again, because the same
                // label objects stay attached and their new Text shows on refresh.
                if (IsFirstTime)
                {
                        arcScaleNeedleComponent1.Value = ((float.Parse(StatValue) > 100) ? 100f : float.Parse(StatValue));
                        arcScaleComponent.Labels.Clear();
                        arcScaleComponent.Labels.AddRange(new ILabel[] {scaleLabel1,scaleLabel2});  
                        this.ResumeLayout(false);
                        this.Refresh();
                        IsFirstTime = false;
                    }
                    else
                    {
                        // Invoke needs a window handle, so without one the needle keeps its old
                        // value; each step is marshalled separately, and any exception here is
                        // discarded without logging.
                        if (this.IsHandleCreated)
                        {
                    try
                    {

                            this.Invoke(new ToDoDelegate(() => arcScaleNeedleComponent1.Value = ((float.Parse(StatValue) > 100) ? 100f : float.Parse(StatValue))));
                            this.Invoke(new ToDoDelegate(() => arcScaleComponent.Update()));
                            this.Invoke(new ToDoDelegate(() => this.ResumeLayout(false)));
                            this.Invoke(new ToDoDelegate(() => this.Refresh()));
                        }
                        catch (Exception) { }
                        }
                    }
                }
                // Sets a placeholder heading and "0%" when no statistic is configured. It runs
                // after the value update, so these texts replace the ones set above, and the
                // labels are added to the scale again.
                if (objPercentageHalfGauge.valueStat == null)
                {
                    scaleLabel1.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.TileComponent.QueueStatistic");
                    scaleLabel2.Text = "0%";
                    arcScaleComponent.Labels.AddRange(new ILabel[] { scaleLabel1, scaleLabel2 });
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageHalfGauge","SetValuestoComponents",ex);
                 
            }
        }
        
       
        /// <summary>
        /// Each case passes the same name to GetPercentageValue with the checked queues; a
        /// valueStat that is null or matches no case leaves result at 0.
        /// </summary>
        public void CallCenterStatsValue()
        {
                double result = 0;
                try
                {
                    switch (objPercentageHalfGauge.valueStat)
                    {
                        case "queueInboundCallsPercentage":
                            result = GetPercentageValue("queueInboundCallsPercentage", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueOutboundCallsPercentage":
                            result = GetPercentageValue("queueOutboundCallsPercentage", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueTotalMissedCallsPercentage":
                            result = GetPercentageValue("queueTotalMissedCallsPercentage", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "AnsweredCallsPercentage":
                            result = GetPercentageValue("AnsweredCallsPercentage", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "BouncedCallsPercentage":
                            result = GetPercentageValue("BouncedCallsPercentage", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueSupervisorTransferredPercentage":
                            result = GetPercentageValue("queueSupervisorTransferredPercentage", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueEscapedCallsPercentage":
                            result = GetPercentageValue("queueEscapedCallsPercentage", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueOverflowedCallsPercentage":
                            result = GetPercentageValue("queueOverflowedCallsPercentage", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueAbandonedCallsPercentage":
                            result = GetPercentageValue("queueAbandonedCallsPercentage", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueServiceLevel1":
                            result = GetPercentageValue("queueServiceLevel1", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueServiceLevel2":
                            result = GetPercentageValue("queueServiceLevel2", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueServiceLevel3":
                            result = GetPercentageValue("queueServiceLevel3", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueServiceLevel4":
                            result = GetPercentageValue("queueServiceLevel4", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueServiceLevel5":
                            result = GetPercentageValue("queueServiceLevel5", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueAvgServiceLevel1":
                            result = GetPercentageValue("queueAvgServiceLevel1", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueAvgServiceLevel2":
                            result = GetPercentageValue("queueAvgServiceLevel2", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueAvgServiceLevel3":
                            result = GetPercentageValue("queueAvgServiceLevel3", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueAvgServiceLevel4":
                            result = GetPercentageValue("queueAvgServiceLevel4", objPercentageHalfGauge.CheckedQueueList);
                            break;
                        case "queueAvgServiceLevel5":
                            result = GetPercentageValue("queueAvgServiceLevel5", objPercentageHalfGauge.CheckedQueueList);
                            break;
                    }
                    // Zero and negative results are both shown as "0", so the gauge never gets a
                    // value below zero from here; a positive double such as 87.5 is passed on as
                    // "87.5".
                    if (result > 0)
                    {
                        SetValuestoComponents(result.ToString());
                    }
                    else
                    {
                        SetValuestoComponents("0");
                    }
                    
                }
                catch (Exception ex)
                {
                    WallBoardApp.LogException("UCPercentageHalfGauge","CallCentreValueStats",ex);
                }

        }
        #endregion
    }
}
