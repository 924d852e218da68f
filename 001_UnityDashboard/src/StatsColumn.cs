/*
 * Abstract base for one statistics column, holding its source key, header, value type, thresholds
 * and background-colour flag. The three-argument constructor chains to the parameterless one, so
 * IsEnablebgcolor starts true either way, and then sets an empty threshold list and the header's
 * language text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace UnityDashboard
{
    [Serializable]
    public abstract class StatsColumn
    {
        public string Header { get; set; }

        public List<Threshold> Thresholds { get; set; }

        public string Column { get; set; }

        public enum DataType
        {
            INTEGER,
            TIME,
            PERCENTAGE,
            OTHERS
        }

        public DataType ValueType { get; set; }

        /// <summary>
        /// XmlIgnore keeps it out of saved XML, so a deserialized column has it null.
        /// </summary>
        [XmlIgnore]
        public string keyValue { get; set; }
        public bool IsEnablebgcolor { get; set; }

        public StatsColumn() {
            IsEnablebgcolor = true;
        }

        public StatsColumn(string column, string header, DataType type): this()
        {
            Console.WriteLine(": this");
            Header = header;
            Column = column;
            ValueType = type;
            Thresholds = new List<Threshold>();
            keyValue= WallBoardApp.Instance.GetLanguageTagValue(header);
        }
    }
}
