/*
 * Pairs a Doughnut model with the shared group-chart panel. The base constructor fixes the
 * Doughnut view, the model constructor replaces the default model and draws it, and the base reads
 * the model back through ChartModel.
 */
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Doughnut chart panel of a Doughnut model: one segment per stat of the selected group.
    /// </summary>
    public class UCDonut : UCGroupChart
    {
        public Doughnut ObjDoughnut;

        public UCDonut()
            : base(DevExpress.XtraCharts.ViewType.Doughnut)
        {
            ObjDoughnut = new Doughnut();
        }

        public UCDonut(Doughnut doughnut)
            : this()
        {
            ObjDoughnut = doughnut;
            // Runs after this(), so the chart built by the base constructor exists before drawing.
            ShowModel(ObjDoughnut.ValueStat);
        }

        protected override MultiValueComponent ChartModel
        {
            get { return ObjDoughnut; }
        }

        protected override void ShowThresholdForm()
        {
            DonutChartThreshold objDonutChartThreshold = new DonutChartThreshold(this);
            objDonutChartThreshold.StartPosition = FormStartPosition.CenterParent;
            objDonutChartThreshold.ShowDialog();
        }
    }
}
