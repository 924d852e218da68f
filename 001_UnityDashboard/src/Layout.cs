/*
 * Serializable layout with an id, a title and a list of bands that starts empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class Layout
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public List<BaseBand> BaseBandList;

        public Layout()
        {
            BaseBandList = new List<BaseBand>();
        }
    }
    
}
