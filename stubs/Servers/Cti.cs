// Stand-in for the telephony server's CTI interface: XSI documents (root <XsiDocument>, never
// prefixed) back to back over plain TCP. It takes Channel (a user and password of the data file),
// Subscription (Advanced Call, Call Center Agent, Call Center Queue, Call Center Monitoring; one
// carrying userId and password, a queue's own login, only when they are a queue's of the data
// file), DeleteSubscription and EventResponse; it answers each request under its requestId, opens
// each subscription with the target's present state, sends the events Telephony publishes, and
// ends a subscription whose time (expires, at most telephony/@maxExpires) is up with
// SubscriptionTerminatedEvent. Closing the socket ends the channel and its subscriptions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StandinServers
{
    public class Cti
    {
        public static readonly XNamespace X = "http://schema.broadsoft.com/xsi";
        public static readonly XNamespace I = "http://www.w3.org/2001/XMLSchema-instance";
        private const string EndTag = "</XsiDocument>";
        private readonly TcpListener listener;
        private readonly Telephony phone;
        private readonly List<Channel> channels = new List<Channel>();
        private int lastId;
        private Timer expiry;

        private class Channel
        {
            public TcpClient Client;
            public string Id;
            public string User;
            public string ApplicationId;
            public readonly List<Subscription> Subscriptions = new List<Subscription>();
        }

        private class Subscription
        {
            public string Id;
            public string Target;
            public string Package;
            public DateTime Expires;
        }

        public Cti(Telephony phone, int port)
        {
            this.phone = phone;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static XElement Data(string eventName, params object[] content)
        {
            return new XElement(X + "eventData", new XAttribute(I + "type", "xsi:" + eventName), content);
        }

        public void Start()
        {
            listener.Start();
            expiry = new Timer(_ => Expire(), null, 1000, 1000);
            new Thread(() =>
            {
                while (true)
                {
                    var channel = new Channel { Client = listener.AcceptTcpClient() };
                    channel.Client.SendTimeout = 5000;
                    lock (channels)
                        channels.Add(channel);
                    new Thread(() => Serve(channel)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Sends the event to every subscription of the package on the target.</summary>
        public void Publish(string target, string package, XElement data)
        {
            foreach (var pair in Matching(s => s.Target == target && s.Package == package))
                Send(pair.Key, pair.Value, data);
        }

        private void Serve(Channel channel)
        {
            var text = new StringBuilder();
            Decoder decoder = Encoding.UTF8.GetDecoder();
            var bytes = new byte[8192];
            var chars = new char[8192];
            try
            {
                NetworkStream stream = channel.Client.GetStream();
                int read;
                while ((read = stream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    text.Append(chars, 0, decoder.GetChars(bytes, 0, read, chars, 0));
                    string all = text.ToString();
                    int end;
                    while ((end = all.IndexOf(EndTag, StringComparison.Ordinal)) >= 0)
                    {
                        string document = all.Substring(0, end + EndTag.Length);
                        all = all.Substring(end + EndTag.Length);
                        Handle(channel, XDocument.Parse(document.Trim()).Root);
                    }
                    text.Clear().Append(all);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("CTI channel " + channel.Id + ": " + ex.Message);
            }
            Drop(channel);
        }

        private void Handle(Channel channel, XElement root)
        {
            string requestId = (string)root.Attribute("requestId");
            XElement request = root.Elements().FirstOrDefault();
            string name = request == null ? "" : request.Name.LocalName;
            Func<string, string> field = n => request == null ? "" : ((string)request.Element(X + n) ?? "").Trim();
            // An EventResponse is taken and otherwise ignored here, so each event goes out once. A
            // real XSI event server instead expects an EventResponse for every event and sends the
            // event again while none arrives.
            if (name != "EventResponse")
                Console.WriteLine("CTI <- " + name + " " + (channel.User ?? ""));
            lock (phone.Sync)
            {
                if (name == "Channel")
                {
                    User u = phone.State.FindUser(field("userId"));
                    if (u == null || u.Password != field("password"))
                    {
                        Answer(channel, requestId, Error("Channel refused: unknown user or wrong password"));
                        return;
                    }
                    channel.User = u.LoginId;
                    channel.ApplicationId = field("applicationId");
                    channel.Id = "channel-" + Interlocked.Increment(ref lastId);
                    Answer(channel, requestId, new XElement(X + "Channel", new XElement(X + "channelId", channel.Id)));
                }
                else if (name == "Subscription")
                {
                    string target = field("targetId"), package = field("event");
                    string login = field("userId");
                    Queue queue = login == "" ? null : phone.State.FindQueue(login);
                    string refusal = channel.User == null ? "no channel open"
                        : login != "" && (queue == null || queue.Password != field("password")) ? "login refused for " + login
                        : phone.CheckTarget(target, package);
                    if (refusal != null)
                    {
                        Answer(channel, requestId, Error("Subscription refused: " + refusal));
                        return;
                    }
                    int asked;
                    int expires = int.TryParse(field("expires"), out asked) && asked > 0 ? Math.Min(asked, phone.State.Telephony.MaxExpires) : phone.State.Telephony.MaxExpires;
                    var s = new Subscription { Id = "subscription-" + Interlocked.Increment(ref lastId), Target = target, Package = package, Expires = DateTime.UtcNow.AddSeconds(expires) };
                    lock (channels)
                        channel.Subscriptions.Add(s);
                    Answer(channel, requestId, new XElement(X + "Subscription", new XElement(X + "subscriptionId", s.Id), new XElement(X + "expires", expires)));
                    Send(channel, s, phone.FirstEvent(target, package));
                }
                else if (name == "DeleteSubscription")
                {
                    int removed;
                    lock (channels)
                        removed = channel.Subscriptions.RemoveAll(s => s.Id == field("subscriptionId"));
                    Answer(channel, requestId, removed > 0 ? new XElement(X + "DeleteSubscription", new XElement(X + "subscriptionId", field("subscriptionId")))
                        : Error("no subscription " + field("subscriptionId")));
                }
                else if (name != "EventResponse")
                    Answer(channel, requestId, Error("unknown request " + name));
            }
        }

        /// <summary>Ends every subscription whose time is up, with a SubscriptionTerminatedEvent.</summary>
        private void Expire()
        {
            try
            {
                lock (phone.Sync)
                {
                    DateTime now = DateTime.UtcNow;
                    var ended = Matching(s => s.Expires <= now);
                    lock (channels)
                        foreach (var pair in ended)
                            pair.Key.Subscriptions.Remove(pair.Value);
                    foreach (var pair in ended)
                        Send(pair.Key, pair.Value, Data("SubscriptionTerminatedEvent"));
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("CTI expiry: " + ex.Message);
            }
        }

        private List<KeyValuePair<Channel, Subscription>> Matching(Func<Subscription, bool> which)
        {
            lock (channels)
                return channels.SelectMany(c => c.Subscriptions.Where(which).Select(s => new KeyValuePair<Channel, Subscription>(c, s))).ToList();
        }

        private static XElement Error(string summary)
        {
            return new XElement(X + "ErrorInfo", new XElement(X + "summary", summary), new XElement(X + "summaryEnglish", summary));
        }

        private void Answer(Channel channel, string requestId, XElement body)
        {
            Write(channel, "<XsiDocument xmlns=\"" + X.NamespaceName + "\"" + (requestId == null ? "" : " requestId=\"" + requestId + "\"") + ">"
                + body.ToString(SaveOptions.DisableFormatting) + EndTag, body.Name.LocalName);
        }

        private void Send(Channel channel, Subscription s, XElement data)
        {
            var e = new XElement(X + "Event", new XAttribute(XNamespace.Xmlns + "xsi", X), new XAttribute(XNamespace.Xmlns + "xsi1", I),
                new XAttribute(I + "type", "xsi:SubscriptionEvent"),
                new XElement(X + "eventID", Guid.NewGuid()),
                new XElement(X + "sequenceNumber", Interlocked.Increment(ref lastId)),
                new XElement(X + "userId", channel.User),
                new XElement(X + "externalApplicationId", channel.ApplicationId),
                new XElement(X + "subscriptionId", s.Id),
                new XElement(X + "channelId", channel.Id),
                new XElement(X + "targetId", s.Target),
                data);
            Write(channel, "<XsiDocument xmlns=\"" + X.NamespaceName + "\">" + e.ToString(SaveOptions.DisableFormatting) + EndTag,
                ((string)data.Attribute(I + "type")).Substring(4) + " " + s.Target);
        }

        private void Write(Channel channel, string document, string what)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(document);
                lock (channel)
                    channel.Client.GetStream().Write(data, 0, data.Length);
                Console.WriteLine("CTI -> " + what + " (" + channel.User + ")");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("CTI write " + channel.Id + ": " + ex.Message);
                Drop(channel);
            }
        }

        private void Drop(Channel channel)
        {
            lock (channels)
                channels.Remove(channel);
            channel.Client.Close();
        }
    }
}
