/*
 * Pairs a group identifier with sets of its departments and user ids; both sets start empty, and a
 * repeated addition is ignored by HashSet.
 */
using System.Collections.Generic;

namespace UnityDashboard
{
    public class BWGroup
    {
        public BWGroup(string GroupId)
        {
            this.BWGroupId = GroupId;
            this.DepartmentList = new HashSet<Department>();
            this.BWUserIdList = new HashSet<string>();
        }

        public string BWGroupId { get; set; }
        public HashSet<Department> DepartmentList { get; set; }        
        public HashSet<string> BWUserIdList { get; set; }
    }
}
