using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityDashboard
{
    /// <summary>
    /// A named set of users (login ids) that views can show as agent rows; saved in UserGroups.xml.
    /// </summary>
    [Serializable]
    public class UserGroup
    {
        public string Name { get; set; }

        public string UsergroupID { get; set; }

        public List<string> IncludedUserList { get; set; }

        public UserGroup()
        {
            IncludedUserList = new List<string>();
        }

        /// <summary>
        /// Drops the CTI subscriptions of this group's users, except users that another user group
        /// or a queue still monitors.
        /// </summary>
        public void UnsubscribeAll()
        {
            try
            {
                foreach (string loginId in IncludedUserList)
                {
                    bool monitoredElsewhere = WallBoardApp.Instance.BWUserGroupList.Any(group => group != this && group.IncludedUserList.Contains(loginId))
                        || WallBoardApp.Instance.BWCallCenterDictionary.Values.Any(queue => queue.IncludedUserList.Contains(loginId));
                    if (monitoredElsewhere || !WallBoardApp.Instance.BWUserdictionary.ContainsKey(loginId))
                    {
                        continue;
                    }
                    BWUser user = WallBoardApp.Instance.BWUserdictionary[loginId];
                    if (user.SubscriptionIdSet.Count > 0)
                    {
                        WallBoardApp.Instance.App.RemoveSubscription(user.SubscriptionIdSet);
                    }
                    user.SubscriptionIdSet.Clear();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UserGroup", "UnsubscribeAll", ex);
            }
        }
    }
}
