/*
 * Pie-chart panel over a PieChart model. The base UCGroupChart is built for the Pie view type,
 * ChartModel hands it the model, and the threshold action opens a PieChartThreshold dialog bound
 * to this panel.
 */
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Pie chart panel of a PieChart model: one slice per stat of the selected group.
    /// </summary>
    public class UCPieChart : UCGroupChart
    {
        public PieChart objPieChart;

        public UCPieChart()
            : base(DevExpress.XtraCharts.ViewType.Pie)
        {
            objPieChart = new PieChart();
        }

        public UCPieChart(PieChart pieChart)
            : this()
        {
            // Replaces the empty model made by the chained constructor, so the stat that is shown
            // comes from the given chart.
            objPieChart = pieChart;
            ShowModel(objPieChart.valueStat);
        }

        protected override MultiValueComponent ChartModel
        {
            get { return objPieChart; }
        }

        protected override void ShowThresholdForm()
        {
            PieChartThreshold objPieChartThreshold = new PieChartThreshold(this);
            objPieChartThreshold.StartPosition = FormStartPosition.CenterParent;
            objPieChartThreshold.ShowDialog();
        }
    }
}
