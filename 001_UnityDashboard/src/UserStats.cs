/*
 * Holds the agent settings of a display template, which an XmlSerializer-style round trip saves
 * and loads. The parameterless constructor leaves both column lists empty, and UserStats(bool)
 * fills the catalogue of columns the user can pick from. The catalogue sits in a private field
 * that is read only through a method, so it is not written to the saved file. A loaded instance
 * therefore has an empty catalogue, and the selection properties marked XmlIgnore are not
 * restored.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// The agent half of a display template, twin of SummaryStats: the agent columns shown, how
    /// many agents (top, bottom, all or none) and the statistic they are ranked by.
    /// </summary>
    [Serializable]
    public class UserStats
    {
        /// <summary>
        /// This returns the live list; like SummaryStats the available list is not saved to XML.
        /// </summary>
        public List<UserStatsColumn> GetAvailableColumnsList()
        {
            // Callers get the list itself, not a copy, so their changes alter this template's
            // catalogue.
            return availableColumnsList;
        }

        /// <summary>
        /// XmlSerializer writes only public fields and properties, so this private list is skipped
        /// and is left empty after loading.
        /// </summary>
        List<UserStatsColumn> availableColumnsList;
        /// <summary>
        /// Unlike the catalogue, the chosen columns are public and are saved with the template.
        /// </summary>
        public List<UserStatsColumn> IncludedColumnsList { get; set; }

        /// <summary>
        /// This and SelectedAvailableColumn track the current editor selection and are never saved.
        /// </summary>
        [XmlIgnore]
        public UserStatsColumn currentSelectedUserStatsColumn { get; set; }

        [XmlIgnore]
        public UserStatsColumn SelectedAvailableColumn { get; set; }

        public List<string> AgentDisplayOptionList { get; set; }

        /// <summary>
        /// Index of the "show" choice: 0 top N, 1 bottom N, 2 all agents, 3 no agents.
        /// </summary>
        public int AgentDisplayOption { get; set; }

        public string AgentBasedOnSelectedValue { get; set; }

        public int NumberOfAgents { get; set; }

        public string BasedOn { get; set; }

        public bool IsExcludeSignedOutAgents { get; set; }

        public bool IsExcludeSignedInAgents { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one also makes sure both
        /// lists start empty rather than null.
        /// </summary>
        public UserStats()
        {
            IncludedColumnsList = new List<UserStatsColumn>();
            availableColumnsList = new List<UserStatsColumn>();
        }

        /// <summary>
        /// isAdd is not read; this overload fills the available columns, the media-stream ones only
        /// when a contact centre is assigned.
        /// </summary>
        public UserStats(bool isAdd)
            : this()
        {
            // The order of these calls is the order of the catalogue. The 34 calls below make the
            // base set.
            AddAvailableColumn(StatisticsEnum.InboundCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.AnsweredCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.AnsweredCallsPercentage, StatsColumn.DataType.PERCENTAGE);
            AddAvailableColumn(StatisticsEnum.BouncedCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.BouncedCallsPercentage, StatsColumn.DataType.PERCENTAGE);
            AddAvailableColumn(StatisticsEnum.InboundCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.InboundAverageCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.OutboundCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.agentOutboundInternalCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.agentOutboundExternalCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.OutboundCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.OutboundInternalCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.OutboundExternalCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.OutboundAverageCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.TotalCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.TotalCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.AverageCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.agentTransferredCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.agentInboundCallDurationPercentage, StatsColumn.DataType.PERCENTAGE);
            AddAvailableColumn(StatisticsEnum.agentOutboundCallDurationPercentage, StatsColumn.DataType.PERCENTAGE);
            AddAvailableColumn(StatisticsEnum.agentInboundIdle, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.agentOutboundIdle, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.agentHookState, StatsColumn.DataType.OTHERS);
            AddAvailableColumn(StatisticsEnum.agentHookStateDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.agentAcdState, StatsColumn.DataType.OTHERS);
            AddAvailableColumn(StatisticsEnum.agentAcdStateStartDateTime, StatsColumn.DataType.OTHERS);
            AddAvailableColumn(StatisticsEnum.agentAcdStateDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.agentAcdHookState, StatsColumn.DataType.OTHERS);
            AddAvailableColumn(StatisticsEnum.agentJoinedState, StatsColumn.DataType.OTHERS);
            AddAvailableColumn(StatisticsEnum.agentInboundAcdAverageCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.agentOutboundAcdCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.agentTotalAcdCalls, StatsColumn.DataType.INTEGER);
            AddAvailableColumn(StatisticsEnum.agentTotalAcdCallDuration, StatsColumn.DataType.TIME);
            AddAvailableColumn(StatisticsEnum.agentTotalAcdAverageCallDuration, StatsColumn.DataType.TIME);
            // The flag is read once, at construction. A template built while no contact centre is
            // assigned lacks these ten media columns, giving 34 columns instead of 44, until a new
            // UserStats(bool) is built.
            if (WallBoardApp.Instance.IsContactCenterAssigned)
            {
                AddAvailableColumn(StatisticsEnum.agentWebchatAnswered, StatsColumn.DataType.INTEGER);
                AddAvailableColumn(StatisticsEnum.agentWebchatAverageAnswer, StatsColumn.DataType.TIME);
                AddAvailableColumn(StatisticsEnum.agentCallbackAnswered, StatsColumn.DataType.INTEGER);
                AddAvailableColumn(StatisticsEnum.agentCallbackAverageAnswer, StatsColumn.DataType.TIME);
                AddAvailableColumn(StatisticsEnum.agentEmailAnswered, StatsColumn.DataType.INTEGER);
                AddAvailableColumn(StatisticsEnum.agentEmailAverageAnswer, StatsColumn.DataType.TIME);
                AddAvailableColumn(StatisticsEnum.agentTweetsAnswered, StatsColumn.DataType.INTEGER);
                AddAvailableColumn(StatisticsEnum.agentTwitterAverageAnswer, StatsColumn.DataType.TIME);
                AddAvailableColumn(StatisticsEnum.agentSMSAnswered, StatsColumn.DataType.INTEGER);
                AddAvailableColumn(StatisticsEnum.agentSMSAverageAnswer, StatsColumn.DataType.TIME);
            }
        }

        /// <summary>
        /// No duplicate check is made, so adding the same statistic twice lists it twice.
        /// </summary>
        private void AddAvailableColumn(StatisticsEnum column, StatsColumn.DataType valueType)
        {
            // The key is the enum member name, so StatisticsEnum.InboundCalls gives
            // "InboundCalls". The label comes from the member's description, and valueType travels
            // with the column.
            availableColumnsList.Add(new UserStatsColumn(column.ToString(), column.GetEnumDescription(), valueType));
        }
    }
}
