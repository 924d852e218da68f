// Stand-in for the telephony server's OCI-P provisioning interface: whole
// <BroadsoftDocument protocol="OCI"> documents back to back over plain TCP, one answer per request,
// UTF-8. A session logs in with AuthenticationRequest (a nonce) and LoginRequest14sp4
// (signedPassword = md5(nonce ":" sha1(password)), lowercase hex); then it may read the user
// profile, the software version, the group(s), their users, call centres, agents and the agents'
// unavailable codes, all from the data file. Anything else, or anything before the login, gets
// c:ErrorResponse.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StandinServers
{
    public class Oci
    {
        private static readonly XNamespace I = "http://www.w3.org/2001/XMLSchema-instance";
        private const string EndTag = "</BroadsoftDocument>";
        private readonly TcpListener listener;
        private readonly Telephony phone;

        private class Session
        {
            public string UserId;
            public string Nonce;
            public bool LoggedIn;
        }

        public Oci(Telephony phone, int port)
        {
            this.phone = phone;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(TcpClient client)
        {
            var session = new Session();
            var text = new StringBuilder();
            Decoder decoder = Encoding.UTF8.GetDecoder();
            var bytes = new byte[8192];
            var chars = new char[8192];
            try
            {
                NetworkStream stream = client.GetStream();
                int read;
                while ((read = stream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    text.Append(chars, 0, decoder.GetChars(bytes, 0, read, chars, 0));
                    string all = text.ToString();
                    int end;
                    while ((end = all.IndexOf(EndTag, StringComparison.Ordinal)) >= 0)
                    {
                        XElement request = XDocument.Parse(all.Substring(0, end + EndTag.Length).Trim()).Root;
                        all = all.Substring(end + EndTag.Length);
                        byte[] reply = Encoding.UTF8.GetBytes(Reply(session, request));
                        stream.Write(reply, 0, reply.Length);
                    }
                    text.Clear().Append(all);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("OCI session " + session.UserId + ": " + ex.Message);
            }
            client.Close();
        }

        private string Reply(Session session, XElement document)
        {
            XElement command = document.Element("command");
            string type = (string)command.Attribute(I + "type") ?? "";
            type = type.Substring(type.IndexOf(':') + 1);
            XElement answer;
            lock (phone.Sync)
                answer = Answer(session, type, name => ((string)command.Element(name) ?? "").Trim());
            if (command.Attribute("echo") != null)
                answer.Add(new XAttribute("echo", (string)command.Attribute("echo")));
            Console.WriteLine("OCI " + type + " -> " + ((string)answer.Attribute(I + "type")) + " " + (session.UserId ?? ""));
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><BroadsoftDocument protocol=\"OCI\" xmlns=\"C\" xmlns:xsi=\"" + I.NamespaceName + "\">"
                + new XElement("sessionId", new XAttribute("xmlns", ""), (string)document.Element("sessionId")).ToString(SaveOptions.DisableFormatting)
                + answer.ToString(SaveOptions.DisableFormatting) + EndTag;
        }

        private XElement Answer(Session session, string type, Func<string, string> field)
        {
            State s = phone.State;
            if (type == "AuthenticationRequest")
            {
                session.LoggedIn = false;
                session.UserId = field("userId");
                if (s.FindUser(session.UserId) == null)
                    return Error("[Error 4962] Invalid password or user " + session.UserId);
                session.Nonce = DateTime.UtcNow.Ticks.ToString() + new Random().Next(1000000);
                return Response("AuthenticationResponse", new XElement("userId", session.UserId), new XElement("nonce", session.Nonce),
                    new XElement("passwordAlgorithm", "MD5"));
            }
            if (type == "LoginRequest14sp4")
            {
                User u = s.FindUser(field("userId"));
                if (u == null || session.Nonce == null || field("userId") != session.UserId || field("signedPassword") != Sign(session.Nonce, u.Password))
                    return Error("[Error 4962] Invalid password");
                session.LoggedIn = true;
                session.Nonce = null;
                return Response("LoginResponse14sp4", new XElement("loginType", "User"), new XElement("locale", "en_US"), new XElement("encoding", "UTF-8"),
                    new XElement("groupId", s.Group.Id), new XElement("serviceProviderId", s.Group.ServiceProviderId),
                    new XElement("isEnterprise", s.Telephony.Enterprise ? "true" : "false"), new XElement("userDomain", s.Group.Domain));
            }
            if (!session.LoggedIn)
                return Error("[Error 4009] Not logged in");
            switch (type)
            {
                case "UserGetRequest22":
                    User user = s.FindUser(field("userId"));
                    if (user == null)
                        return Error("[Error 4008] User not found: " + field("userId"));
                    return Response("UserGetResponse22", new XElement("serviceProviderId", s.Group.ServiceProviderId), new XElement("groupId", s.Group.Id),
                        new XElement("lastName", LastName(user.Name)), new XElement("firstName", FirstName(user.Name)), new XElement("extension", user.Extension));
                case "SystemSoftwareVersionGetRequest":
                    return Response("SystemSoftwareVersionGetResponse", new XElement("version", s.Telephony.Version));
                case "GroupGetListInServiceProviderRequest":
                    if (field("serviceProviderId") != s.Group.ServiceProviderId)
                        return Error("[Error 4010] Service provider not found: " + field("serviceProviderId"));
                    return Response("GroupGetListInServiceProviderResponse", Table("groupTable", new[] { "Group Id", "Group Name", "User Limit" },
                        new[] { new[] { s.Group.Id, s.Group.Name, s.Users.Count.ToString() } }));
                case "UserGetListInGroupRequest":
                    if (!InGroup(field("serviceProviderId"), field("GroupId")))
                        return Error("[Error 4011] Group not found: " + field("GroupId"));
                    return Response("UserGetListInGroupResponse", Table("userTable", new[] { "User Id", "Last Name", "First Name", "Extension" },
                        s.Users.Select(u => new[] { u.LoginId, LastName(u.Name), FirstName(u.Name), u.Extension })));
                case "GroupCallCenterGetInstanceListRequest":
                    if (!InGroup(field("serviceProviderId"), field("groupId")))
                        return Error("[Error 4011] Group not found: " + field("groupId"));
                    return Response("GroupCallCenterGetInstanceListResponse", Table("callCenterTable", new[] { "Service User Id", "Name", "Extension", "Is Active", "Type" },
                        s.Queues.Select(q => new[] { q.LoginId, q.Name, q.Extension, "true", q.Type })));
                case "GroupCallCenterGetAgentListRequest":
                    Queue queue = s.FindQueue(field("serviceUserId"));
                    if (queue == null)
                        return Error("[Error 4012] Call center not found: " + field("serviceUserId"));
                    return Response("GroupCallCenterGetAgentListResponse", Table("agentTable", new[] { "User Id", "Last Name", "First Name", "Extension" },
                        queue.Agents.Select(a => s.FindUser(a.LoginId)).Where(u => u != null).Select(u => new[] { u.LoginId, LastName(u.Name), FirstName(u.Name), u.Extension })));
                case "GroupCallCenterAgentUnavailableCodeGetListRequest":
                case "EnterpriseCallCenterAgentUnavailableCodeGetListRequest":
                    if (type.StartsWith("Group", StringComparison.Ordinal) ? !InGroup(field("serviceProviderId"), field("groupId"))
                        : field("serviceProviderId") != s.Group.ServiceProviderId || !s.Telephony.Enterprise)
                        return Error("[Error 4011] Group or enterprise not found");
                    return Response(type.Replace("Request", "Response"), Table("unavailableCodesTable", new[] { "Active", "Code", "Description" },
                        s.Telephony.UnavailableCodes.Select(c => new[] { "true", c.Code, c.Description })));
                default:
                    return Error("[Error 4000] Unsupported request " + type);
            }
        }

        private bool InGroup(string serviceProviderId, string groupId)
        {
            return serviceProviderId == phone.State.Group.ServiceProviderId && groupId == phone.State.Group.Id;
        }

        private static XElement Table(string name, string[] headings, IEnumerable<string[]> rows)
        {
            return new XElement(name, headings.Select(h => new XElement("colHeading", h)),
                rows.Select(r => new XElement("row", r.Select(v => new XElement("col", v ?? "")))));
        }

        private static XElement Response(string type, params object[] content)
        {
            return new XElement("command", new XAttribute("xmlns", ""), new XAttribute(XNamespace.Xmlns + "xsi", I), new XAttribute(I + "type", type), content);
        }

        private static XElement Error(string summary)
        {
            XElement error = Response("c:ErrorResponse", new XElement("summary", summary), new XElement("summaryEnglish", summary));
            error.Add(new XAttribute(XNamespace.Xmlns + "c", "C"));
            return error;
        }

        private static string FirstName(string name)
        {
            int space = (name ?? "").IndexOf(' ');
            return space < 0 ? name ?? "" : name.Substring(0, space);
        }

        private static string LastName(string name)
        {
            int space = (name ?? "").IndexOf(' ');
            return space < 0 ? "" : name.Substring(space + 1);
        }

        private static string Sign(string nonce, string password)
        {
            using (SHA1 sha1 = SHA1.Create())
            using (MD5 md5 = MD5.Create())
                return Hex(md5.ComputeHash(Encoding.UTF8.GetBytes(nonce + ":" + Hex(sha1.ComputeHash(Encoding.UTF8.GetBytes(password ?? ""))))));
        }

        private static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }
    }
}
