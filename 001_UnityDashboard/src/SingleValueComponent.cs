/*
 * Base for components showing one statistic; XmlInclude registers the listed subclasses for
 * XmlSerializer, and valueStat holds the key that subclasses switch on.
 */
using System.Xml.Serialization;

namespace UnityDashboard
{
    [XmlInclude(typeof(Tile))]
    [XmlInclude(typeof(Badge))]
    [XmlInclude(typeof(Gauge))]
    [XmlInclude(typeof(LineChart))]
    [XmlInclude(typeof(PercentageHalfGauge))] 
    public abstract class SingleValueComponent : VisualComponent
    {
        public Alignment LegendAlignment;

        public string valueStat { get; set; }
        public string valueStatDescription { get; set; }

        public SingleValueComponent()
        {
        }
    }
}
