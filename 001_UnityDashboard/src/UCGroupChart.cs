/*
 * ShowModel picks the model's group, fills CurrentValues through CallCenterStatsValue and then
 * draws the title, slices and palette through DrawChart. Later queue events call
 * CallCenterStatsValue again, which recomputes CurrentValues and hands BindSeries to the UI
 * thread. BindSeries is the only reader of CurrentValues and rebuilds the single series from it
 * each time. The context menu sends Configure to the derived control's dialog and Remove to the
 * base class.
 */
using DevExpress.XtraCharts;
using System;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Shared part of UCPieChart and UCDonut: one statistics group drawn as the slices of a pie or
    /// doughnut, each slice the sum of one stat of the group over the checked queues.
    /// </summary>
    public abstract class UCGroupChart : UCVisualComponent
    {
        /// <summary>
        /// Becomes the control's ContextMenu in BindContextMenu and holds the Configure and Remove
        /// items.
        /// </summary>
        public ContextMenu ViewContextMenu;

        /// <summary>
        /// Pie or Doughnut.
        /// </summary>
        private readonly ViewType ChartViewType;

        /// <summary>
        /// Per-chart copy of the selected group holding the last computed values, so the shared
        /// groups of WallBoardApp are never written to.
        /// </summary>
        private Group CurrentValues;

        /// <summary>
        /// Parameterless, so Invoke can run BindSeries on the UI thread.
        /// </summary>
        private delegate void ToDoDelegate();

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Label Lbl_Chart;
        private ChartControl GroupChartControl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because the title label set below exists only after
        /// it.
        /// </summary>
        protected UCGroupChart(ViewType objViewType)
            : base()
        {
            InitializeComponent();
            ChartViewType = objViewType;
            ViewContextMenu = new ContextMenu();
            BindContextMenu();
            // Placeholder title, replaced when DrawChart sets the model's header.
            Lbl_Chart.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.TileComponent.QueueStatistic");
        }

        /// <summary>
        /// The model the chart draws: the PieChart or Doughnut of the derived control.
        /// </summary>
        protected abstract MultiValueComponent ChartModel { get; }

        /// <summary>
        /// Opens the derived control's threshold dialog.
        /// </summary>
        protected abstract void ShowThresholdForm();

        /// <summary>
        /// Restores the group of a saved model (SelectedGroup is not serialised), then draws it.
        /// An unknown statistic falls back to the first group.
        /// </summary>
        protected void ShowModel(string ValueStat)
        {
            try
            {
                // The null check keeps a null ValueStat out of the lookup. If the dictionary is
                // empty, SelectedGroup keeps its old value, and CallCenterStatsValue returns early
                // when that value is null.
                if (ValueStat != null && WallBoardApp.Instance.GroupstatDictionary.ContainsKey(ValueStat))
                {
                    ChartModel.SelectedGroup = WallBoardApp.Instance.GroupstatDictionary[ValueStat];
                }
                else if (WallBoardApp.Instance.GroupstatDictionary.Count > 0)
                {
                    ChartModel.SelectedGroup = WallBoardApp.Instance.GroupstatDictionary.Values.First();
                }
                // Values must exist before DrawChart, whose BindSeries draws from CurrentValues.
                CallCenterStatsValue();
                // A non-empty Header wins. Otherwise the group name is parsed as a StatisticsEnum
                // member and its description is used. A name that is not a member throws, and the
                // catch then skips drawing.
                string Header = string.IsNullOrEmpty(ChartModel.Header) && ChartModel.SelectedGroup != null ? EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), ChartModel.SelectedGroup.Name)) : ChartModel.Header;
                DrawChart(Header);
                SetLegendAlignment(ChartModel.LegendAlignment, GetChartControl());
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCGroupChart", "ShowModel", ex);
            }
        }

        private void BindContextMenu()
        {
            try
            {
                this.ContextMenu = ViewContextMenu;
                // Items are added in order, so Configure is listed above Remove.
                MenuItem configureMenu = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                MenuItem removeMenu = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));
                removeMenu.Click += new EventHandler(Remove_Click);
                configureMenu.Click += new EventHandler(Configure_Click);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCGroupChart", "BindContextMenu", ex);
            }
        }

        private void Remove_Click(object sender, EventArgs e)
        {
            try
            {
                this.RemoveVisualComponent(ChartModel);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCGroupChart", "Remove_Click", ex);
            }
        }

        private void Configure_Click(object sender, EventArgs e)
        {
            try
            {
                ShowThresholdForm();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCGroupChart", "Configure_Click", ex);
            }
        }

        /// <summary>
        /// Recomputes every slice of the selected group over the checked queues and redraws the
        /// points. Called by the queues' change events, possibly off the UI thread.
        /// </summary>
        public void CallCenterStatsValue()
        {
            try
            {
                // Read once, so the computation below uses a single group even if the model
                // changes meanwhile.
                Group SelectedGroup = ChartModel.SelectedGroup;
                if (SelectedGroup == null)
                {
                    return;
                }
                // Each stat becomes the sum of StatCount over the checked queues that are present
                // in BWCallCenterDictionary, and unknown queues are skipped. For example, queues
                // A=3 and B=5 with C absent give 8. An empty checked list gives 0 for every stat.
                CurrentValues = new Group(SelectedGroup.Name, SelectedGroup.GroupType, SelectedGroup.GroupStatList.Select(stat => new GroupStat(stat.Name, (object)ChartModel.CheckedQueueList.Where(queue => WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queue)).Sum(queue => WallBoardApp.Instance.BWCallCenterDictionary[queue].StatCount(stat.Name)))).ToList());
                // Invoke needs a window handle. Before the handle exists, the update is dropped,
                // but CurrentValues still holds the new values for the next BindSeries.
                if (InvokeRequired)
                {
                    if (IsHandleCreated)
                    {
                        try
                        {
                            // Blocks the event thread until BindSeries has run on the UI thread.
                            Invoke(new ToDoDelegate(BindSeries));
                        }
                        catch (Exception)
                        {
                            // The control may be disposed while an event thread updates it.
                        }
                    }
                }
                else
                {
                    BindSeries();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCGroupChart", "CallCenterStatsValue", ex);
            }
        }

        /// <summary>
        /// Sets the title (a language tag or plain text) and redraws the slices with the palette.
        /// </summary>
        public void DrawChart(string Header)
        {
            try
            {
                Lbl_Chart.Text = WallBoardApp.Instance.GetLanguageTagValue(Header);
                BindSeries();
                // The palette is registered in the repository by name and also set as the chart's
                // active palette.
                GetChartControl().PaletteRepository.Add("DashboardPalette", DashboardPaletteSeries());
                ((DevExpress.XtraCharts.Native.IChartContainer)GroupChartControl).Chart.Palette = DashboardPaletteSeries();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCGroupChart", "DrawChart", ex);
            }
        }

        public ChartControl GetChartControl()
        {
            return GroupChartControl;
        }

        private void BindSeries()
        {
            try
            {
                // Clearing first keeps exactly one series. If CurrentValues is null, the chart is
                // left empty.
                GroupChartControl.Series.Clear();
                if (CurrentValues != null)
                {
                    // BindChart builds a series of the Pie or Doughnut view with one point per
                    // stat.
                    GroupChartControl.Series.Add(BindChart(ChartViewType, CurrentValues));
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCGroupChart", "BindSeries", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The chart is added before the title panel, so the panel docks to the top first and the
        /// chart fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Chart = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.GroupChartControl = new DevExpress.XtraCharts.ChartControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupChartControl)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Chart, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(475, 41);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // Lbl_Chart
            // 
            this.Lbl_Chart.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_Chart.AutoSize = true;
            this.Lbl_Chart.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Chart.Location = new System.Drawing.Point(201, 0);
            this.Lbl_Chart.Name = "Lbl_Chart";
            this.Lbl_Chart.Size = new System.Drawing.Size(72, 37);
            this.Lbl_Chart.TabIndex = 0;
            this.Lbl_Chart.Text = "Text";
            this.Lbl_Chart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 41);
            this.panel1.TabIndex = 1;
            // 
            // GroupChartControl
            // 
            this.GroupChartControl.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.GroupChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupChartControl.Legend.Name = "Default Legend";
            this.GroupChartControl.Location = new System.Drawing.Point(0, 41);
            this.GroupChartControl.Margin = new System.Windows.Forms.Padding(0);
            this.GroupChartControl.Name = "GroupChartControl";
            this.GroupChartControl.Size = new System.Drawing.Size(475, 299);
            this.GroupChartControl.TabIndex = 0;
            // 
            // UCGroupChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.GroupChartControl);
            this.Controls.Add(this.panel1);
            this.Name = "UCGroupChart";
            this.Size = new System.Drawing.Size(475, 340);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupChartControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
