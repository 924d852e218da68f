/*
 * Template for a grid of RowCount by ColCount cells, with a title, an id, a band list that starts
 * empty, and a separate single band.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class LayoutTemplate
    {
        public string Title { get; set; }

        public string Id { get; set; }

        public int RowCount { get; set; }

        public int ColCount { get; set; }

        public List<BaseBand> BaseBandList { get; set; }

        public BaseBand BaseBand { get; set; }

        public LayoutTemplate()
        {
            BaseBandList = new List<BaseBand>();
        }
    }
}
