/*
 * Describes a template with a title, a layout choice, a list of bands and a list of default data
 * sources; the three-argument constructor also sets an Id of "CDT_@" plus a generated UUID.
 */
using System.Collections.Generic;

namespace UnityDashboard
{
    public class VisualTemplate
    {
        // Id to uniquely identify each Visual Template
        public string Id { get; set; }
        public string Title { get; set; }
        public List<Band> BandList;
        public List<string> DefaultDatasourceList { get; set; }
        public string SelectedLayout { get; set; }
        public bool IsAdd { get; set; }

        public VisualTemplate()
        {
            BandList = new List<Band>();
            DefaultDatasourceList = new List<string>();
        }

        public VisualTemplate(string Title, string Layout, bool isadd)
            : this()
        {
            this.Title = Title;
            this.IsAdd = isadd;
            this.SelectedLayout = Layout;

            this.Id = "CDT_@" + WallBoardApp.Instance.GenerateUUID();
        }
        public Band GetBandList()
        {
            // Returns only the first band and throws ArgumentOutOfRangeException when BandList is
            // empty.
            return BandList[0];
        }
    }
}
