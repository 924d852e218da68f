/*
 * Base for components showing several values; XmlInclude lets XmlSerializer handle the listed
 * subclasses through this base type.
 */
using System.Xml.Serialization;

namespace UnityDashboard
{
    [XmlInclude(typeof(PieChart))]
    [XmlInclude(typeof(Doughnut))]
    [XmlInclude(typeof(BarLineChart))]
    [XmlInclude(typeof(HalfGauge))]
    [XmlInclude(typeof(StackedBarChart))]
    public abstract class MultiValueComponent : VisualComponent
    {
        public Alignment LegendAlignment;

        [XmlIgnore]
        public Group SelectedGroup { get; set; }
    }
}
