/*
 * Shows an upper half-circle gauge whose arc is split into two coloured ranges, filled from
 * call-centre queue statistics. CallCenterStatsValue sums a pair of counts over the queues checked
 * in the HalfGauge settings object. SetValuestoComponents then draws range one from zero to the
 * first count and range two from there up to the second count, placing the number labels along the
 * arc. The parameterized constructor runs the first draw directly, and later refreshes are
 * marshalled onto the UI thread through Invoke. A context menu opens a threshold dialog or removes
 * the component.
 */
#region Using directives
using DevExpress.XtraGauges.Win.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;


#endregion

namespace UnityDashboard
{
    public class UCHalfGauge : UCVisualComponent
    {
        /// <summary>
        /// Settings object for this gauge: checked queue keys, the statistic key (valueStat), an
        /// optional header and the two colour names.
        /// </summary>
        public HalfGauge objHalfGauge;
        
        #region VisualSettings
       public  ContextMenu ViewContextMenu;
       
            /// <summary>
            /// True only between the parameterized constructor and the end of the first
            /// CallCenterStatsValue call, which selects the direct, non-Invoke draw path.
            /// </summary>
            bool IsFirstTime;
        #endregion
            #region Color Brush
            /// <summary>
            /// White brush shared by the two value labels.
            /// </summary>
            DevExpress.XtraGauges.Core.Drawing.SolidBrushObject TextColorBrush;

            /// <summary>
            /// Light-gray fallback brush for any colour name that is not a key of
            /// VisualColorDictionary.
            /// </summary>
            DevExpress.XtraGauges.Core.Drawing.SolidBrushObject ContentColorBrush;
            #endregion
        /// <summary>
        /// Order matters here: InitializeComponent creates the scale and labels that the
        /// GetScaleLabel accessors return, and the menu must exist before BindContextMenu attaches
        /// it. The ranges are created here rather than in the designer code, and are attached to
        /// the scale only in SetValuestoComponents. The radius and centre are also overridden here
        /// to 200 and (125, 225). Any exception is logged and leaves the control partly set up.
        /// </summary>
        public UCHalfGauge()
        {
            try
            {
                InitializeComponent();
                ViewContextMenu = new ContextMenu();
                BindContextMenu();
                // Default settings object, so a parameterless instance never holds null; the other
                // constructor replaces it.
                objHalfGauge = new HalfGauge();
                arcScaleRange1 = new DevExpress.XtraGauges.Core.Model.ArcScaleRange();
                arcScaleRange2 = new DevExpress.XtraGauges.Core.Model.ArcScaleRange();
                ContentColorBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject(Color.LightGray);

                #region scale label properties
                ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel1())).Size = new System.Drawing.SizeF(155F, 60F);
                ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel1())).AppearanceText.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 14F, System.Drawing.FontStyle.Bold);

                #endregion 

                #region arcScaleRange1 Values
                ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange1)).ShapeOffset = 5F;
                ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange1)).StartThickness = 80F;
                ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange1)).EndThickness = 80F;

                #endregion

                #region arcScaleRange2 Values
               ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange2)).ShapeOffset = 5F;
                ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange2)).StartThickness = 80F;
                ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange2)).EndThickness = 80F;
                ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel2())).AppearanceText.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 17F, System.Drawing.FontStyle.Bold);
                ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel3())).AppearanceText.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 17F, System.Drawing.FontStyle.Bold);
                #endregion

                ((DevExpress.XtraGauges.Core.Model.ArcScale)(this.arcScaleComponent1)).RadiusX = 200F;
                ((DevExpress.XtraGauges.Core.Model.ArcScale)(this.arcScaleComponent1)).RadiusY = 200F;
                ((DevExpress.XtraGauges.Core.Model.ArcScale)(this.arcScaleComponent1)).Center = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 225F);

                TextColorBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject(Color.White);
                ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel2())).AppearanceText.TextBrush = TextColorBrush;
                ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel3())).AppearanceText.TextBrush = TextColorBrush;

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCHalfGauge", "UCHalfGauge", ex);
            }
        }
        /// <summary>
        /// Runs this() first, so the menu, ranges and label styling exist before the real settings
        /// object is stored.
        /// </summary>
        public UCHalfGauge(HalfGauge halfgauge) : this()
        {
            try
            {
                this.objHalfGauge = halfgauge;
                // Setting both range end values to 0.5 guarantees that the equality short-cut in
                // SetValuestoComponents cannot match any pair of ints, so the first draw always
                // runs.
                IsFirstTime = true;
                ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange1)).EndValue = 0.5F;
                ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange2)).EndValue = 0.5F;
                // The first statistics draw happens during construction, on the creating thread.
                CallCenterStatsValue();

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCHalfGauge", "UCHalfGauge", ex);
            }
        }

      #region ContextMenuEvents

        void BindContextMenu()
        {

            try
            {
                // Attaching the menu to the control itself makes it appear on right-click anywhere
                // over the gauge.
                this.ContextMenu = ViewContextMenu;

                // Menu texts are looked up by language tag, so the items follow the application
                // language.
                MenuItem Configure = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));

                MenuItem Remove = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));

                Remove.Click += new EventHandler(Remove_Click);
                Configure.Click += new EventHandler(Configure_Click);
            }
            catch (Exception ex)
            {


                WallBoardApp.LogException("UCHalfGauge", "BindContextMenu", ex);
            }
        }
        void Remove_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the settings object to the base-class removal routine.
                RemoveVisualComponent(objHalfGauge);
            }
            catch (Exception ex)
            {


                WallBoardApp.LogException("UCHalfGauge", "Remove_Click", ex);
            }
        }
        void Configure_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives this control and is shown modally, centred on its parent.
                HalfGaugeThreshold objForm = new HalfGaugeThreshold(this);
                objForm.StartPosition = FormStartPosition.CenterParent;
                objForm.ShowDialog();
            }
            catch (Exception ex)
            {


                WallBoardApp.LogException("UCHalfGauge", "Remove_Click", ex);
            }
        }
        #endregion



        #region SetPropertyValues
        /// <summary>
        /// Redraws the gauge. Range one spans 0 to Value1 and range two spans Value1 to Value2,
        /// with MaxValue set to Value2. The left label shows Value1, and the right label shows the
        /// remainder Value2 minus Value1. A zero count leaves its label blank.
        /// </summary>
        public void SetValuestoComponents(string Colour1, string Colour2, string StatHeader, int Value1, int Value2)
        {
            try
            {
                // Does nothing once the control is disposed, so a late refresh touches no gauge
                // objects.
                if (this.IsDisposed) { }
                else
                {
                    // When both counts are zero, they are replaced by the placeholders 5 and 12,
                    // the same values CallCenterStatsValue uses when no colours are set. Any
                    // negative count, or Value2 below Value1, returns without changing the gauge.
                    if (Value1 == 0 && Value2 == 0)
                    {
                        Value1 = 5;
                        Value2 = 12;

                    }
                    else if (Value1 < 0 || Value2 < 0 || (Value2 - Value1) < 0) { return; }
                    // After the constructor's 0.5 values, this matches only when both end values
                    // already equal the new counts. In that case all work is skipped, including
                    // the header and colour updates.
                    if (((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange1)).EndValue == Value1 && ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange2)).EndValue == Value2) { }
                    else
                    {
                        ((DevExpress.XtraGauges.Core.Base.BaseChangeableList<DevExpress.XtraGauges.Core.Model.IRange>)(((DevExpress.XtraGauges.Core.Model.ArcScale)(this.arcScaleComponent1)).Ranges)).Clear();
                        ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel1())).Text = StatHeader;
                        ((DevExpress.XtraGauges.Core.Model.ArcScale)(this.arcScaleComponent1)).MaxValue = Value2;
                        ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange1)).StartValue = 0F;
                        ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange1)).EndValue = Value1;
                        ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange2)).StartValue = Value1;
                        ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange2)).EndValue = Value2;

                        // Example: with Value1 = 5 and Value2 = 12, percentage = 5/17 ≈ 0.294 and
                        // angle ≈ 52.9 degrees. The first label then sits at half that angle,
                        // about 26.5 degrees up from the left end of the arc.
                        float percentage = ((float)Value1 / ((float)(Value1 + Value2)));
                        float angle = float.Parse((percentage * 180).ToString());
                        float angle2 = angle / 2;
                        double radians = angle2 * (Math.PI / 180.0F);

                        // Label points lie 25 units inside the radius and are measured leftward (X
                        // minus cosine) and upward (Y minus sine) from the scale centre, in gauge
                        // coordinates rather than pixels.
                        int XPoint = (int)(arcScaleComponent1.Center.X - (arcScaleComponent1.RadiusX - 25) * Math.Cos(radians));
                        int YPoint = (int)(arcScaleComponent1.Center.Y - (arcScaleComponent1.RadiusY - 25) * Math.Sin(radians));
                        // The second label angle is 90 degrees plus angle, about 142.9 degrees in
                        // the example. Its cosine is negative, which places it to the right of the
                        // centre.
                        float  angleReq = 90F + angle;
                        double radians2 = angleReq * (Math.PI / 180.0F);

                        int XPoint2 = (int)(arcScaleComponent1.Center.X - (arcScaleComponent1.RadiusX - 25) * Math.Cos(radians2));
                        int YPoint2 = (int)(arcScaleComponent1.Center.Y - (arcScaleComponent1.RadiusY - 25) * Math.Sin(radians2));
                        ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel2())).Position = new DevExpress.XtraGauges.Core.Base.PointF2D(XPoint +5, YPoint );
                        ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel3())).Position = new DevExpress.XtraGauges.Core.Base.PointF2D(XPoint2 - 5, YPoint2);
                        // Equal halves, for example 6 and 12: both labels move to height RadiusY/2
                        // + 45, which is 145 with the radius of 200. They are offset 10 units
                        // instead of 5.
                        if (Value1 == (Value2 - Value1))
                        {
                            ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel2())).Position = new DevExpress.XtraGauges.Core.Base.PointF2D(XPoint + 10, arcScaleComponent1.RadiusY / 2 + 45);
                            ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel3())).Position = new DevExpress.XtraGauges.Core.Base.PointF2D(XPoint2 - 10, arcScaleComponent1.RadiusY / 2 + 45);
                        }
                        // When the remainder is zero, both labels are stacked at (125, 60) with
                        // the radius of 200. The right label's text is blanked below, so only
                        // Value1 shows.
                        if (((Value2 - Value1) == 0))
                        {
                            ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel2())).Position = new DevExpress.XtraGauges.Core.Base.PointF2D(125, 190 - arcScaleComponent1.RadiusX + 70);
                            ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel3())).Position = new DevExpress.XtraGauges.Core.Base.PointF2D(125, 190 - arcScaleComponent1.RadiusX + 70);
                        }
                        // When Value1 is zero, the left label moves to the top centre; its text is
                        // also blanked below.
                        if (((Value2 - Value1) == Value2))
                        {
                            ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel2())).Position = new DevExpress.XtraGauges.Core.Base.PointF2D(125, 190 - arcScaleComponent1.RadiusX + 70);
                        } 

                        ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel2())).Text = Value1 == 0 ? "" : Value1.ToString();
                        ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel3())).Text = ((Value2 - Value1) == 0 ? "" : (Value2 - Value1).ToString());
                        ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange1)).AppearanceRange.ContentBrush = (UCUnityDashboardBase.VisualColorDictionary.ContainsKey(Colour1) ? new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject(UCUnityDashboardBase.VisualColorDictionary[Colour1]) : ContentColorBrush);
                        ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange2)).AppearanceRange.ContentBrush = (UCUnityDashboardBase.VisualColorDictionary.ContainsKey(Colour2) ? new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject(UCUnityDashboardBase.VisualColorDictionary[Colour2]) : ContentColorBrush);
                        ((DevExpress.XtraGauges.Core.Base.BaseChangeableList<DevExpress.XtraGauges.Core.Model.IRange>)(((DevExpress.XtraGauges.Core.Model.ArcScale)(this.arcScaleComponent1)).Ranges)).AddRange(new DevExpress.XtraGauges.Core.Model.IRange[] {
                        arcScaleRange1,
                        arcScaleRange2});
                        this.ResumeLayout(false);

                    }

                }



            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCHalfGauge", "SetValuestoComponents", ex);
            }
        }
        /// <summary>
        /// Updates only the header and the two range colours. Values, range bounds and label
        /// positions stay as they are, and there is no equality short-cut.
        /// </summary>
        public void SetNameColor(string Colour1, string Colour2, string StatHeader)
        {
            try
            {
                ((DevExpress.XtraGauges.Core.Model.BaseLabel)(this.GetScaleLabel1())).Text = StatHeader;
                ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange1)).AppearanceRange.ContentBrush = (UCUnityDashboardBase.VisualColorDictionary.ContainsKey(Colour1) ? new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject(UCUnityDashboardBase.VisualColorDictionary[Colour1]) : ContentColorBrush);
                ((DevExpress.XtraGauges.Core.Model.BaseRange)(this.arcScaleRange2)).AppearanceRange.ContentBrush = (UCUnityDashboardBase.VisualColorDictionary.ContainsKey(Colour2) ? new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject(UCUnityDashboardBase.VisualColorDictionary[Colour2]) : ContentColorBrush);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCHalfGauge", "SetNameColor", ex);
            }
        }
        #endregion

        #region CallCenter Stats Connection
        /// <summary>
        /// Collects the two counts for the configured statistic and then draws them, either
        /// directly on the first call or through Invoke afterwards.
        /// </summary>
        public void CallCenterStatsValue()
        {
            // If valueStat matches no case, or no checked key is in the dictionary, both counts
            // stay 0. SetValuestoComponents then shows the 5 and 12 placeholders.
            int firstValue = 0; int SecondValue = 0;
            // The header is used unless it is exactly the empty string, in which case the
            // statistic key stands in as the title.
            string ComponentHeader = objHalfGauge.Header == "" ? objHalfGauge.valueStat : objHalfGauge.Header;
             // Only these three keys become localized enum descriptions. Any other text, including
             // InboundCalls or a custom header, passes through unchanged. Every draw path except
             // the default Red/Gray first draw passes the result through GetLanguageTagValue
             // again.
             switch (ComponentHeader)
            {
                case "queueStaffedRatio":
                    ComponentHeader = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription(StatisticsEnum.queueStaffedRatio));
                    break;
                case "queueAgentsAwaitingCall":
                    ComponentHeader = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription(StatisticsEnum.queueAgentsAwaitingCall));
                    break;
                case "queueTotalMissedCalls":
                    ComponentHeader = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription(StatisticsEnum.queueTotalMissedCalls));
                    break;
        }

            try
            {
                CallCenter callCenter;
                // Counts accumulate over every checked key found in the call-centre dictionary;
                // keys not found are skipped.
                foreach (string sKey in objHalfGauge.CheckedQueueList)
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(sKey))
                    {
                        callCenter = WallBoardApp.Instance.BWCallCenterDictionary[sKey];
                        switch (objHalfGauge.valueStat)
                        {
                            // Staffed ratio: agents joined against total agents, summed over the
                            // queues.
                            case "queueStaffedRatio":
                                firstValue = firstValue + callCenter.NumberOfAgentsJoined;
                                SecondValue = SecondValue + callCenter.NumberOfAgents;
                                break;
                            case "queueAgentsAwaitingCall":
                                // GetAgentCount receives the whole checked list rather than one
                                // queue. The break at the end of the loop body therefore stops the
                                // loop after the first matched queue, so the counts are not
                                // multiplied.
                                firstValue = GetAgentCount("queueAgentsAwaitingCall", objHalfGauge.CheckedQueueList);
                                SecondValue = GetAgentCount("NumberOfAgents", objHalfGauge.CheckedQueueList);
                                break;
                            // Inbound calls: answered against missed.
                            case "InboundCalls":
                                firstValue = firstValue + callCenter.InboundAnsweredCalls;
                                SecondValue = SecondValue + callCenter.InboundMissedCalls;
                                break;
                            // Missed calls: abandoned against missed.
                            case "queueTotalMissedCalls":
                                firstValue = firstValue + callCenter.InboundAbandonedCalls;
                                SecondValue = SecondValue + callCenter.InboundMissedCalls;
                                break;

                        }
                        if (objHalfGauge.valueStat == "queueAgentsAwaitingCall")
                        {
                            break;
                        }

                    }


                }




                // The first call comes from the constructor, so the gauge is drawn directly
                // without Invoke.
                if (IsFirstTime)
                {
                    // Without a configured Color1, the first draw uses Red and Gray with the fixed
                    // 5 and 12 and ignores the counts just gathered. The header is not translated
                    // a second time on this path.
                    if (objHalfGauge.Color1 != null)
                    {
                        SetValuestoComponents(objHalfGauge.Color1, objHalfGauge.Color2, WallBoardApp.Instance.GetLanguageTagValue(ComponentHeader), firstValue, SecondValue);
                    }
                    else
                    {
                        SetValuestoComponents("Red","Gray", ComponentHeader, 5, 12);
                    }
                    IsFirstTime = false;
                }
                else
                {
                    // Later calls may arrive from another thread. The update is marshalled only
                    // when a window handle exists; otherwise this refresh is dropped.
                    if (this.IsHandleCreated)
                    {
                        try
                        {
                            // A null Color1 falls back to Red and Gray, but unlike the first draw
                            // the real counts are shown. Any exception thrown through Invoke is
                            // swallowed without logging.
                            this.Invoke(new ToDoDelegate(() => this.SetValuestoComponents(objHalfGauge.Color1 ?? "Red", objHalfGauge.Color1 != null ? objHalfGauge.Color2 : "Gray", WallBoardApp.Instance.GetLanguageTagValue(ComponentHeader), firstValue, SecondValue)));
                        }
                        catch (Exception)
                        {

                        }

                    }

                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCHalfGauge", "CallCenterStatsValue", ex);
            }
        }
        /// <summary>
        /// Parameterless delegate type that wraps the lambda, because Control.Invoke takes a
        /// Delegate and a lambda has no delegate type of its own.
        /// </summary>
        private delegate void ToDoDelegate();

        #endregion

        #region Component Designer generated code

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
        /// Label one carries the header, label two the first count and label three the remainder.
        /// These accessors are used by the constructor and the drawing methods.
        /// </summary>
        public DevExpress.XtraGauges.Core.Model.ScaleLabel GetScaleLabel1()
        { return this.scaleLabel1; }
        public DevExpress.XtraGauges.Core.Model.ScaleLabel GetScaleLabel2()
        { return this.scaleLabel2; }
        public DevExpress.XtraGauges.Core.Model.ScaleLabel GetScaleLabel3()
        { return this.scaleLabel3; }
       
        /// <summary>
        /// Designer layout: StartAngle -180 and EndAngle 0 give the upper half circle, and
        /// MajorTickCount 0 hides the ticks. MaxValue 100, radius 160 and centre (125, 159) are
        /// starting values; the constructor and SetValuestoComponents replace them.
        /// </summary>
        private void InitializeComponent()
        {
                this.scaleLabel1 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
                this.scaleLabel2 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
                this.scaleLabel3 = new DevExpress.XtraGauges.Core.Model.ScaleLabel();
                this.labelComponentCode = new DevExpress.XtraGauges.Win.Base.LabelComponent();
                this.gaugeControl1 = new DevExpress.XtraGauges.Win.GaugeControl();
                this.circularGauge1 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
                this.arcScaleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
                ((System.ComponentModel.ISupportInitialize)(this.labelComponentCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelComponentCode
            // 
            this.labelComponentCode.Name = null;
            // 
            // gaugeControl1
            // 
            this.gaugeControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gaugeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gaugeControl1.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
        this.circularGauge1});
            this.gaugeControl1.Location = new System.Drawing.Point(10, 10);
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Size = new System.Drawing.Size(522, 432);
        this.gaugeControl1.TabIndex = 1;
        // 
        // circularGauge1
        // 
        this.circularGauge1.AutoSize = DevExpress.Utils.DefaultBoolean.True;
        this.circularGauge1.Bounds = new System.Drawing.Rectangle(6, 6, 510, 420);
        this.circularGauge1.Name = "circularGauge1";
            this.circularGauge1.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] {
            this.arcScaleComponent1});
            // 
            // arcScaleComponent1
            // 
            this.arcScaleComponent1.AppearanceMajorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMajorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMinorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMinorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceTickmarkText.Font = new System.Drawing.Font("Tahoma", 10F);
            this.arcScaleComponent1.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#999999");
            this.arcScaleComponent1.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 159F);
            this.arcScaleComponent1.EndAngle = 0F;
            this.scaleLabel1.FormatString = "{0}";
            this.scaleLabel1.Name = "HalfgaugeLabel";
            this.scaleLabel1.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 170F);
            this.scaleLabel1.Size = new System.Drawing.SizeF(135F, 60F);
            this.scaleLabel1.Text = "";

            this.scaleLabel2.FormatString = "{0}";
            this.scaleLabel2.Name = "Label1";
            this.scaleLabel2.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(55F, 115F);
            this.scaleLabel2.Size = new System.Drawing.SizeF(80F, 60F);
            this.scaleLabel2.Text = "";

            this.scaleLabel3.FormatString = "{0} ";
            this.scaleLabel3.Name = "Label2";
            this.scaleLabel3.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(190F, 115F);

            this.scaleLabel3.Text = "";
            this.arcScaleComponent1.Labels.AddRange(new DevExpress.XtraGauges.Core.Model.ILabel[] {
                this.scaleLabel1,
                this.scaleLabel2,
                this.scaleLabel3
            });
            // 
            // arcScaleComponent1
            this.arcScaleComponent1.MajorTickCount = 0;
            this.arcScaleComponent1.MajorTickmark.AllowTickOverlap = true;
            this.arcScaleComponent1.MajorTickmark.FormatString = "{0:F0}";
            this.arcScaleComponent1.MajorTickmark.ShapeOffset = -2F;
            this.arcScaleComponent1.MajorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.BarTickmark1;
            this.arcScaleComponent1.MajorTickmark.TextOffset = 18F;
            this.arcScaleComponent1.MajorTickmark.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.TangentToClockwise;
            this.arcScaleComponent1.MaxValue = 100F;
            this.arcScaleComponent1.MinorTickCount = 4;
            this.arcScaleComponent1.MinorTickmark.ShapeOffset = 4F;
            this.arcScaleComponent1.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.BarTickmark1;
            this.arcScaleComponent1.MinorTickmark.ShowTick = false;
            this.arcScaleComponent1.Name = "scale1";
            this.arcScaleComponent1.RadiusX = 160F;
            this.arcScaleComponent1.RadiusY = 160F;
            this.arcScaleComponent1.StartAngle = -180F;
            // 
            // UCHalfGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCHalfGauge";
            this.Controls.Add(this.gaugeControl1);
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(542, 452);            
            ((System.ComponentModel.ISupportInitialize)(this.labelComponentCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent1)).EndInit();
            this.ResumeLayout(false);
            }     
        #endregion
        /// <summary>
        /// The gauge control fills the padded user control and hosts the single circular gauge.
        /// </summary>
        public DevExpress.XtraGauges.Win.GaugeControl gaugeControl1;
        public DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge1;
        /// <summary>
        /// Arc scale that holds the three labels and, after the first draw, the two ranges.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent1;
        /// <summary>
        /// Left coloured range, spanning 0 to Value1.
        /// </summary>
        private DevExpress.XtraGauges.Core.Model.ArcScaleRange arcScaleRange1;
        /// <summary>
        /// Right coloured range, spanning Value1 to Value2.
        /// </summary>
        private DevExpress.XtraGauges.Core.Model.ArcScaleRange arcScaleRange2;
        private DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel1;
        private DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel2;
        private DevExpress.XtraGauges.Core.Model.ScaleLabel scaleLabel3;
        private LabelComponent labelComponentCode;
        #endregion
        
    }
   
}
