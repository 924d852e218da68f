/*
 * Abstract base that holds a stat key and its description. XmlInclude lets XmlSerializer handle
 * the two listed concrete types.
 */
using System.Xml.Serialization;
namespace UnityDashboard
{
    [XmlInclude(typeof(ContactCenterGrid))]
    [XmlInclude(typeof(ContactCenterStackedBarChart))]
    public abstract class HybridValueComponent : VisualComponent
    {
        public string valueStat { get; set; }
        public string valueStatDescription { get; set; }
    }
}
