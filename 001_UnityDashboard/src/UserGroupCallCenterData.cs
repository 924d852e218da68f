/*
 * Holds an id, a display name and a flag for whether the entry is a user group, plus a CanModify
 * flag that the constructor leaves false.
 */
namespace UnityDashboard {
    class UserGroupCallCenterData {
        public UserGroupCallCenterData( string Id, string name, bool isUserGroup ) {
            this.Id = Id;
            this.Name = name;
            this.IsUserGroup = isUserGroup;
        }

        public bool IsUserGroup { get; set; }
        public string Name { get; set; }
        public string Id { get; set; }

        public bool CanModify { get; set; }
    }
}
