using System;
using System.Collections.Generic;

namespace UnityDashboard
{
    /// <summary>
    /// A view of the wallboard, saved in ViewMaps.xml: the template it shows (a display template,
    /// or a visual template when IsCharting), the queues and user groups it covers and how long it
    /// stays on screen in the rotation.
    /// </summary>
    [Serializable]
    public class ViewMap
    {
        /// <summary>
        /// Id that identifies the view, "VM_@" followed by a UUID.
        /// </summary>
        public string Id { get; set; }

        public string Name { get; set; }

        public string DisplayTemplateID { get; set; }

        public bool IsCharting { get; set; }

        public List<string> CheckedCallCenterList { get; set; }

        public List<string> CheckedUserGroupList { get; set; }

        /// <summary>
        /// Seconds the view stays on screen before the next one is shown.
        /// </summary>
        public int DisplayDuration { get; set; }

        /// <summary>
        /// Point size of the tabular text, kept as text and parsed where it is used.
        /// </summary>
        public string FontSize { get; set; }

        public bool IsDisplayTotal { get; set; }

        public bool IsIncludeCallCenterCalls { get; set; }

        public bool IsIncludeNonCallCenterCalls { get; set; }

        public bool IsIncludeNameinDisplay { get; set; }

        public bool IsShowViewinDashboard { get; set; }

        public ViewMap()
        {
            CheckedCallCenterList = new List<string>();
            CheckedUserGroupList = new List<string>();
        }
    }
}
