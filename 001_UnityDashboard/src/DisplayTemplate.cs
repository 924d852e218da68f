/*
 * Describes a named display template whose user and summary statistics are both built from the
 * same isAdd flag, with an Id made of the "DT_@" prefix plus a generated UUID.
 */
using System;

namespace UnityDashboard
{
    public class DisplayTemplate
    {
        #region Public Members

        public string Name { get; set; }

        public UserStats DisplayUserStats { get; set; }

        public SummaryStats DisplaySummaryStats { get; set; }

        public bool IsAdd { get; set; }

        // Id to uniquely identify each Display Template
        public string Id { get; set; }

        #endregion Public Members

        public DisplayTemplate()
        {
        }

        public DisplayTemplate(string name, bool isAdd)
            : this()
        {
            // Any exception is logged and swallowed, so the object can come back with only the
            // members set before the failure, such as a name but no Id.
            try
            {
                this.Name = name;
                this.IsAdd = isAdd;
                this.DisplaySummaryStats = new SummaryStats(isAdd);
                this.DisplayUserStats = new UserStats(isAdd);
                this.Id = "DT_@" + WallBoardApp.Instance.GenerateUUID();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DisplayTemplate", "DisplayTemplate", ex);
            }
        }
    }
}
