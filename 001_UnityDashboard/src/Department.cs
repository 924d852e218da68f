using System.Collections.Generic;

namespace UnityDashboard
{
    public class Department
    {
        //  Purpose: Keep references of the users present in the department
        public HashSet<string> BWUserIdList { get; set; }

        public string DepartmentId { get; set; }

        public string BWGroupId { get; set; }

        //constructor initialises department object with a unique id and an empty userId list
        public Department(string departmentId)
        {
            this.DepartmentId = departmentId;
            // A HashSet holds each user id at most once, so adding the same user twice has no
            // effect.
            this.BWUserIdList = new HashSet<string>();
        }

    }
}
