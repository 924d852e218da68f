using System;
using System.Drawing;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Body of the tabular template editor (DisplayTemplateForm): the template's name and its
    /// queue (summary) and agent column editors, one per tab.
    /// </summary>
    public partial class UCDTMain : UserControl
    {
        /// <summary>
        /// The template being edited; the column editors write into its two statistics objects.
        /// </summary>
        public DisplayTemplate ObjDisplayTemplate { get; set; }

        public TextBox DisplayTemplateTextbox
        {
            get { return txt_displayTemplateName; }
        }

        public UCDTMain(DisplayTemplate displayTemplate)
        {
            // Must be set before InitializeComponent, which builds the column editors from it.
            this.ObjDisplayTemplate = displayTemplate;
            InitializeComponent();
            try
            {
                txt_displayTemplateName.Text = displayTemplate.Name;
                lbl_name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                tabPageQueues.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AcdQueueStatistics");
                tabPageAgents.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AgentStatistics");
                lbl_name.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                txt_displayTemplateName.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                tabControlStatistics.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTMain", "UCDTMain", ex);
            }
        }

        /// <summary>
        /// Undoes every edit made to the template's columns since the editor opened.
        /// </summary>
        public void RevertAll()
        {
            try
            {
                ucdtSummaryStatistics.RevertValues();
                ucdtAgentUserStatistics.RevertValues();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTMain", "RevertAll", ex);
            }
        }
    }
}
