/*
 * Hosts chart and gauge controls inside a fixed band, keeping the on-screen panel and the
 * FixedBand model in step. The constructor fills the band with a docked Panel, attaches the
 * inherited ViewContextMenu and adds eight entries, one per chart or gauge type. Each entry's
 * handler creates the matching control, shows it in the panel through AddComponents and then
 * registers the control's model object with the FixedBand. The view is therefore always updated
 * before the model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    ///     Class    : UCFixedBand
    ///     Date     : 
    ///     Parameters: 
    ///     Return   : 
    ///     Desc.    : This class is used for making controls.
    ///     Modified : 
    /// </summary>
    public class UCFixedBand : UCBand
    {
        /// <summary>
        /// Typed view of the band model. It is null when the constructor receives a Band of another
        /// kind, and every handler then throws at AddComponent after the control is already in the
        /// panel.
        /// </summary>
        private FixedBand ObjFixedBand;
        /// <summary>
        /// Container for every component of this band; AddComponents adds to it and nothing in this
        /// class removes from it.
        /// </summary>
        public Panel ObjPanel;
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UCFixedBand(Band fixedBand)
        {
            try
            {
                InitializeComponent();
                ObjPanel = new Panel();
                ObjPanel.Dock = DockStyle.Fill;
                // The panel is added to the band's own controls, so components placed in it show
                // inside the band.
                this.Controls.Add(ObjPanel);
                this.ContextMenu = ViewContextMenu;
                // The same object is kept as the typed reference used by the handlers and handed
                // to the inherited ObjBand.
                ObjFixedBand = fixedBand as FixedBand;
                ObjBand = ObjFixedBand;
                // Each label is the CallButtonShowing.Plus tag text, a space and the chart's name
                // tags. The menu order is bar, bar-line, donut, full gauge, half gauge, line, pie,
                // then percentage half gauge.
                MenuItem objColumnMenuChart = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Bar") + " " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Chart")).ToString());
                MenuItem objCombinedMenu = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.BarLine") + " " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Chart")).ToString());
                MenuItem objDoughnut = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Donut") + " " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Chart")).ToString());
                MenuItem FullGausgeMenu = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.FullGauge")).ToString());
                MenuItem HalfGaugeMenu = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.HalfGauge")).ToString());
                MenuItem objLineChart = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Line")).ToString());
                MenuItem objPieChartMenu = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Pie")).ToString());

                MenuItem objPercHalfGaugeMenu = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Percentage") + " " + WallBoardApp.Instance.GetLanguageTagValue("Graph.HalfGauge")).ToString());
                // Handlers are wired only after all entries exist; the bar entry leads to
                // AddBar_Click, which builds a stacked bar chart.
                FullGausgeMenu.Click += new System.EventHandler(AddFullGauge_Click);
                objPieChartMenu.Click += new System.EventHandler(AddPie_Click);
                objColumnMenuChart.Click += new System.EventHandler(AddBar_Click);
                objCombinedMenu.Click += new System.EventHandler(AddBarLine_Click);
                HalfGaugeMenu.Click += new System.EventHandler(AddHalfGauge_Click);
                objLineChart.Click += new System.EventHandler(AddLine_Click);
                objDoughnut.Click += new System.EventHandler(AddDonut_Click);
                objPercHalfGaugeMenu.Click += new System.EventHandler(AddPercHalfGauge_Click);
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCFixedBand", "UCFixedBand", exception);
            }
        }

        /// <summary>
        /// BandHeight is ignored. Each control fills the single panel and earlier controls stay in
        /// it, so repeated adds stack Fill-docked controls in the same space.
        /// </summary>
        public override void AddComponents(UCVisualComponent objcomponent, int BandHeight)
        {
            try
            {
                objcomponent.Dock = DockStyle.Fill;
                ObjPanel.Controls.Add((Control)objcomponent);
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCFixedBand", "AddComponents", EX);
            }
        }

        private void AddFullGauge_Click(object sender, EventArgs e)
        {
            try
            {
                // Control first, model second: the gauge is shown through AddComponents, then its
                // objFullGauge model is added to the FixedBand so the band's list matches the
                // panel.
                UCFullGauge objFullGauge = new UCFullGauge();
                AddComponents(objFullGauge, 0);
                ObjFixedBand.AddComponent(objFullGauge.objFullGauge);
            }
            catch (Exception EX)
            {
                // Failures are logged under this handler's name and not rethrown. A failure at
                // registration leaves the control shown but missing from the model.
                WallBoardApp.LogException("UCFixedBand", "AddFullGauge_Click", EX);
            }
        }
        private void AddPie_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the pie control, then registers its objPieChart model with the band.
                UCPieChart obUCPieChart = new UCPieChart();
                AddComponents(obUCPieChart, 0);
                ObjFixedBand.AddComponent(obUCPieChart.objPieChart);
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCFixedBand", "AddPie_Click", EX);
            }
        }
        private void AddBarLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the bar-line control, then registers its objBarLineChart model.
                UCBarLineChart objUCBarLineChart = new UCBarLineChart();
                AddComponents(objUCBarLineChart, 0);
                ObjFixedBand.AddComponent(objUCBarLineChart.objBarLineChart);
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCFixedBand", "AddBarLine_Click", EX);
            }
        }
        private void AddBar_Click(object sender, EventArgs e)
        {
            try
            {
                // The Bar menu entry creates a stacked bar chart and registers its
                // objStackedBarChart model.
                UCStackedBarChart objUCChartcontrol = new UCStackedBarChart();
                AddComponents(objUCChartcontrol, 0);
                ObjFixedBand.AddComponent(objUCChartcontrol.objStackedBarChart);
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCFixedBand", "AddBar_Click", EX);
            }
        }

        private void AddLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the line chart control, then registers its objLineChart model.
                UCLineChart objUCLineChart = new UCLineChart();
                AddComponents(objUCLineChart, 0);
                ObjFixedBand.AddComponent(objUCLineChart.objLineChart);
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCFixedBand", "AddLine_Click", EX);
            }
        }



        private void AddHalfGauge_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other handlers, the half gauge control is built around a new
                // HalfGauge passed in, and the band then stores the control's objHalfGauge.
                UCHalfGauge objUCHalfGauge = new UCHalfGauge(new HalfGauge());
                AddComponents(objUCHalfGauge, 0);
                ObjFixedBand.AddComponent(objUCHalfGauge.objHalfGauge);
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCFixedBand", "AddHalfGauge_Click", EX);
            }
        }

        private void AddDonut_Click(object sender, EventArgs e)
        {
            try
            {
                // Registers ObjDoughnut, the model exposed by the donut control.
                UCDonut objUCDoughnut = new UCDonut();
                AddComponents(objUCDoughnut, 0);
                ObjFixedBand.AddComponent(objUCDoughnut.ObjDoughnut);
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCFixedBand", "AddDonut_Click", EX);
            }
        }

        private void AddPercHalfGauge_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same show-then-register order for the percentage half gauge and its
                // objPercentageHalfGauge model.
                UCPercentageHalfGauge objPercentageHalfGauge = new UCPercentageHalfGauge();
                AddComponents(objPercentageHalfGauge, 0);
                ObjFixedBand.AddComponent(objPercentageHalfGauge.objPercentageHalfGauge);

            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCFixedBand", "AddPercHalfGauge_Click", EX);
            }
        }


        #region Component Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose() and when it exists,
            // then lets the base class release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCFixedBand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCFixedBand";
            this.Size = new System.Drawing.Size(1108, 796);
            this.ResumeLayout(false);

        }
        #endregion


    }

}
