/*
 * Holds a login ID and password pair; its ISerializable data contains only LoginId, stored under
 * the key props.
 */
using System.Runtime.Serialization;

namespace UnityDashboard
{
    public class Cls : ISerializable
    {
        public string LoginId { get; set; }

        public string Password { get; set; }

        public Cls()
        {
        }

        public Cls(string LoginId, string Password)
        {
            this.LoginId = LoginId;
            this.Password = Password;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("props", LoginId, typeof(string));
        }
    }
}
