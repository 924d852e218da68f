/*
 * Plain data holders: a group with a name, a column data type and its list of named statistic
 * values.
 */
using System.Collections.Generic;

namespace UnityDashboard
{
    public class Group
    {
        public string Name;

        public StatsColumn.DataType GroupType;

        public List<GroupStat> GroupStatList = new List<GroupStat>();

        public Group(string Name,StatsColumn.DataType objGroupType, List<GroupStat> GroupStatList)
        {
            this.Name = Name;
            // Keeps the caller's list itself, replacing the empty list from the field initializer.
            this.GroupStatList = GroupStatList;
            this.GroupType = objGroupType;
        }
    }

    public class GroupStat
    {
        public string Name;

        public object Value;

        public GroupStat(string Name, object value)
        {
            this.Name = Name;
            this.Value = value;
        }
    }
}
