// Stand-in for the messaging (IM) server the dashboard reaches over plain TCP: text messages
// ending "\n\n". It takes RegisterDashboard (checksum = DES of the login id), KeepAlive and
// ContactServerDashboardSecure (AES DashboardOnline request); it sends ContactList2 (the group's
// presence), Error (errorId 6 to a session overridden by a newer one for the same login) and
// Custom contact-centre events (AES from ContactCenterServer, DES from the acting user).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using UnityDashboard;

namespace StandinServers
{
    public class Messaging
    {
        private readonly TcpListener listener;
        private readonly List<Session> sessions = new List<Session>();
        private readonly DESCodec des = new DESCodec();
        private readonly AESCodec aes = new AESCodec();
        private int sequence;

        public Centre Centre { get; set; }

        private class Session
        {
            public TcpClient Client;
            public string Login;
            public bool Online;
        }

        public Messaging(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var session = new Session { Client = listener.AcceptTcpClient() };
                    lock (sessions)
                        sessions.Add(session);
                    new Thread(() => Serve(session)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(Session session)
        {
            var text = new StringBuilder();
            Decoder decoder = Encoding.UTF8.GetDecoder();
            var bytes = new byte[8192];
            var chars = new char[8192];
            try
            {
                NetworkStream stream = session.Client.GetStream();
                int read;
                while ((read = stream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    text.Append(chars, 0, decoder.GetChars(bytes, 0, read, chars, 0));
                    string all = text.ToString();
                    int end;
                    while ((end = all.IndexOf("\n\n", StringComparison.Ordinal)) >= 0)
                    {
                        string message = all.Substring(0, end);
                        all = all.Substring(end + 2);
                        if (message.Trim().Length > 0)
                            Handle(session, message.Replace("\r", "").Trim('\n').Split('\n'));
                    }
                    text.Clear().Append(all);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("IM session " + session.Login + ": " + ex.Message);
            }
            Drop(session);
        }

        private void Handle(Session session, string[] lines)
        {
            string command = Field(lines, "Command");
            Console.WriteLine("IM <- " + command + " " + (session.Login ?? ""));
            if (command == "RegisterDashboard")
            {
                string login = Field(lines, "LoginID");
                string group;
                lock (Centre.Sync)
                    group = Centre.State.Group.Id;
                if (string.IsNullOrEmpty(login) || des.Decrypt(Field(lines, "CheckSum") ?? "") != login || Field(lines, "Group") != group)
                {
                    Refuse(session, "1", login);
                    return;
                }
                List<Session> older;
                lock (sessions)
                    older = sessions.Where(s => s != session && s.Login == login).ToList();
                foreach (Session old in older)
                    Refuse(old, "6", login);
                session.Login = login;
                lock (Centre.Sync)
                    SendContacts(Centre.State.Users, session);
            }
            else if (command == "ContactServerDashboardSecure" && session.Login != null && lines.Length > 3)
            {
                string plain = aes.DecryptString(lines[3], Field(lines, "Id"));
                XElement request = plain == null ? null : XDocument.Parse(plain).Root;
                if (request == null || (string)request.Attribute("action") != "DashboardOnline" || (string)request.Attribute("userId") != session.Login)
                {
                    Refuse(session, "1", session.Login);
                    return;
                }
                session.Online = true;
                Write(session, Aes(new XElement("unityContactCenter", new XAttribute("event", "DashboardOnline"), new XAttribute("userId", session.Login),
                    new XAttribute("userGuid", (string)request.Attribute("userGuid") ?? ""))));
            }
        }

        /// <summary>Presence of the given users, to one session or to every registered one.</summary>
        public void SendContacts(IEnumerable<User> users, object only = null)
        {
            var text = new StringBuilder("Command: ContactList2\n");
            foreach (User u in users)
                text.Append(u.Online ? "Add-Contact: " : "Remove-Contact: ").Append(u.LoginId).Append(" UnityAgent\n");
            text.Append("\n");
            foreach (Session s in Targets(s => s.Login != null && (only == null || s == only)))
                Write(s, text.ToString());
        }

        public void SendAes(XElement body)
        {
            string message = Aes(body);
            foreach (Session s in Targets(s => s.Online))
                Write(s, message);
        }

        public void SendDes(XElement body, string sender)
        {
            string cipher = des.Encrypt(body.ToString(SaveOptions.DisableFormatting));
            string message = "Command: Custom\nId: " + Interlocked.Increment(ref sequence) + "\nSender: " + sender + "\nTime: " + DateTime.Now.Ticks
                + "\nType: " + (string)body.Attribute("type") + "\nLength: " + cipher.Length + "\n" + cipher + "\n\n";
            foreach (Session s in Targets(s => s.Online))
                Write(s, message);
        }

        private string Aes(XElement body)
        {
            string iv = aes.GenerateRandomIV();
            string cipher = aes.EncryptString(body.ToString(SaveOptions.DisableFormatting), iv);
            return "Command: Custom\nId: " + iv + "\nSender: ContactCenterServer\nTime: " + DateTime.UtcNow.Ticks
                + "\nType: " + (string)body.Attribute("event") + "\nLength: " + cipher.Length + "\n" + cipher + "\n\n";
        }

        private void Refuse(Session session, string errorId, string login)
        {
            Write(session, "Command: Error\nErrorId: " + errorId + "\nUniqueId: " + login + "\n\n");
            Drop(session);
        }

        private List<Session> Targets(Func<Session, bool> which)
        {
            lock (sessions)
                return sessions.Where(which).ToList();
        }

        private void Write(Session session, string message)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(message);
                lock (session)
                    session.Client.GetStream().Write(data, 0, data.Length);
                Console.WriteLine("IM -> " + message.Substring(0, message.IndexOf('\n')) + " " + session.Login);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("IM write " + session.Login + ": " + ex.Message);
            }
        }

        private void Drop(Session session)
        {
            lock (sessions)
                sessions.Remove(session);
            session.Client.Close();
        }

        private static string Field(string[] lines, string name)
        {
            string prefix = name + ":";
            string line = lines.FirstOrDefault(l => l.StartsWith(prefix, StringComparison.Ordinal));
            return line == null ? null : line.Substring(prefix.Length).Trim();
        }
    }
}
