// Stand-in for the contact-centre portal's data store: the group, its users, queues with their
// media streams and agents, the languages and the conversations, read from the data file
// (state.xml). The telephony stand-in reads the same file for the users and queues.
// Conversation times are seconds relative to the moment the servers started (negative = before).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace StandinServers
{
    [XmlRoot("state")]
    public class State
    {
        [XmlElement("ports")]
        public Ports Ports = new Ports();

        [XmlElement("group")]
        public Group Group = new Group();

        [XmlArray("users"), XmlArrayItem("user")]
        public List<User> Users = new List<User>();

        [XmlArray("queues"), XmlArrayItem("queue")]
        public List<Queue> Queues = new List<Queue>();

        [XmlArray("languages"), XmlArrayItem("language")]
        public List<Language> Languages = new List<Language>();

        [XmlArray("conversations"), XmlArrayItem("conversation")]
        public List<Conversation> Conversations = new List<Conversation>();

        [XmlElement("telephony")]
        public TelephonyData Telephony = new TelephonyData();

        /// <summary>The moment "at" = 0 of the conversation times.</summary>
        [XmlIgnore]
        public DateTime Start = DateTime.UtcNow;

        public static State Load(string path)
        {
            using (var reader = File.OpenText(path))
            {
                return (State)new XmlSerializer(typeof(State)).Deserialize(reader);
            }
        }

        public string Save()
        {
            var stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                new XmlSerializer(typeof(State)).Serialize(writer, this);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        public double At(DateTime utc)
        {
            return Math.Round((utc - Start).TotalSeconds, 3);
        }

        public DateTime Time(double at)
        {
            return Start.AddSeconds(at);
        }

        public User FindUser(string loginId)
        {
            return Users.FirstOrDefault(u => u.LoginId == loginId);
        }

        public Queue FindQueue(string loginId)
        {
            return Queues.FirstOrDefault(q => q.LoginId == loginId);
        }

        public Conversation FindConversation(string id)
        {
            return Conversations.FirstOrDefault(c => c.Id == id);
        }

        public MediaStream FindStream(Conversation c)
        {
            Queue q = FindQueue(c.Queue);
            return q == null ? null : q.MediaStreams.FirstOrDefault(m => m.Identifier == c.Stream);
        }
    }

    public class Ports
    {
        [XmlAttribute("http")] public int Http = 8780;
        [XmlAttribute("im")] public int Im = 8782;
        [XmlAttribute("oci")] public int Oci = 2208;
        [XmlAttribute("cti")] public int Cti = 8011;
    }

    public class Group
    {
        [XmlAttribute("id")] public string Id;
        [XmlAttribute("name")] public string Name;
        [XmlAttribute("serviceProviderId")] public string ServiceProviderId;
        [XmlAttribute("domain")] public string Domain;
    }

    public class User
    {
        [XmlAttribute("loginId")] public string LoginId;
        [XmlAttribute("name")] public string Name;
        [XmlAttribute("password")] public string Password;
        [XmlAttribute("extension")] public string Extension;
        [XmlAttribute("online")] public bool Online;
        [XmlAttribute("supervisor")] public bool Supervisor;
        /// <summary>Call-centre agent state: Available, Unavailable, Wrap-Up, Sign-In or Sign-Out.</summary>
        [XmlAttribute("acdState")] public string AcdState;
    }

    public class Queue
    {
        [XmlAttribute("id")] public string Id;
        [XmlAttribute("loginId")] public string LoginId;
        [XmlAttribute("name")] public string Name;
        [XmlAttribute("type")] public string Type;
        [XmlAttribute("extension")] public string Extension;
        /// <summary>The queue's own login's password (the queue's loginId is its login).</summary>
        [XmlAttribute("password")] public string Password;

        [XmlElement("agent")]
        public List<QueueAgent> Agents = new List<QueueAgent>();

        [XmlElement("mediaStream")]
        public List<MediaStream> MediaStreams = new List<MediaStream>();
    }

    public class QueueAgent
    {
        [XmlAttribute("loginId")] public string LoginId;
        [XmlAttribute("joined")] public bool Joined;
    }

    public class MediaStream
    {
        [XmlAttribute("id")] public string Id;
        [XmlAttribute("identifier")] public string Identifier;
        [XmlAttribute("name")] public string Name;
        /// <summary>WEBCHAT, IMAP, TWITTER or SMS.</summary>
        [XmlAttribute("type")] public string Type;
        [XmlAttribute("callback")] public bool Callback;

        /// <summary>The statistics prefix of this stream's kind (overallWebChats..., personalEmails...).</summary>
        public string Kind
        {
            get
            {
                switch ((Type ?? "").ToUpperInvariant())
                {
                    case "WEBCHAT": return Callback ? "Callbacks" : "WebChats";
                    case "IMAP": return "Emails";
                    case "TWITTER": return "Tweets";
                    case "SMS": return "SmsMessages";
                    default: return null;
                }
            }
        }

        public static readonly string[] Kinds = { "WebChats", "Callbacks", "Emails", "Tweets", "SmsMessages" };
    }

    public class Language
    {
        [XmlAttribute("isoCode")] public string IsoCode;
        [XmlAttribute("name")] public string Name;
        [XmlAttribute("leftToRight")] public bool LeftToRight = true;

        [XmlElement("phrase")]
        public List<Phrase> Phrases = new List<Phrase>();
    }

    public class Phrase
    {
        [XmlAttribute("tag")] public string Tag;
        [XmlText] public string Text;
    }

    /// <summary>
    /// One conversation. Agents lists every agent that held it, first the one that took it from the
    /// queue, last the one holding it now. End tells how a closed one ended: closed, missed,
    /// unstaffed or supervisor.
    /// </summary>
    public class Conversation
    {
        [XmlAttribute("id")] public string Id;
        [XmlAttribute("queue")] public string Queue;
        [XmlAttribute("stream")] public string Stream;
        [XmlAttribute("customer")] public string Customer;
        [XmlAttribute("agents")] public string Agents = "";
        [XmlAttribute("at")] public double At;
        [XmlAttribute("reservedAt")] public double ReservedAt;
        [XmlIgnore] public bool ReservedAtSpecified;
        [XmlAttribute("missedAt")] public double MissedAt;
        [XmlIgnore] public bool MissedAtSpecified;
        [XmlAttribute("closedAt")] public double ClosedAt;
        [XmlIgnore] public bool ClosedAtSpecified;
        [XmlAttribute("end")] public string End;

        [XmlIgnore]
        public bool Open { get { return !ClosedAtSpecified; } }

        [XmlIgnore]
        public bool Reserved { get { return ReservedAtSpecified; } }

        public List<string> AgentList()
        {
            return Agents.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        public string CurrentAgent()
        {
            return AgentList().LastOrDefault();
        }

        public void AddAgent(string loginId)
        {
            Agents = (Agents + " " + loginId).Trim();
        }
    }
}
