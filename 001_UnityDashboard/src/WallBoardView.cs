/*
 * Holds one wallboard view's state: its view map, a generated ID, sortable summary and user row
 * lists, agent and call-center sort settings, and private sets and lists used while populating.
 * Constructing it with a non-null view map stores the map, assigns an ID and populates the board
 * at once.
 */
using System.Collections.Generic;

namespace UnityDashboard
{
    public partial class WallBoardView
    {
        public SortableBindingList<WallBoardViewSummaryRow> SummaryRowList { get; set; }
        public SortableBindingList<WallBoardViewUserRow> UserRowList { get; set; }
        public ViewMap ViewOfWallBoard { get; set; }
        public string WallBoardViewID { get; set; }
        HashSet<string> BwUserLoginIdHashSet { get; set; }
        HashSet<string> BwUserAgentsHashSet { get; set; }
        List<BWUser> TempIncludedUserAgentList { get; set; }
        List<CallCenter> TempIncludedCallCenterList { get; set; }

        public string SortOrderofAgent { get; set; }
        public string SortOrderofCallcenter { get; set; }

        public string SortDirectionAgent { get; set; }
        public string SortDirectionCallcenter { get; set; }

        public bool EnableSortOrderofAgent { get; set; }
        public bool EnableSortOrderofCallcenter { get; set; }

        #region Private variables

        bool Ispopulate = true;
        /// <summary>
        /// These localized labels are looked up per instance from field initializers, so they are
        /// set before any constructor body runs.
        /// </summary>
        string Joined = WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.Column.JoinedState.Joined");
        string NotJoined = WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.Column.JoinedState.NotJoined");

        #endregion


        public WallBoardView()
        {
           
        }

        public WallBoardView(ViewMap viewWB):this()
        {
            ViewOfWallBoard = viewWB;
            // Each instance gets the fixed prefix WBV_@ plus a freshly generated UUID, even when
            // built from the same view map.
            WallBoardViewID = "WBV_@"+WallBoardApp.Instance.GenerateUUID();
            // A null map still gets an ID but skips population, and this constructor leaves the
            // row lists unset.
            if (viewWB != null)
            {
                PopulateWallBoard();
            }
           
        }
                

    }
}
