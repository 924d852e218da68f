// Stand-in for the contact-centre server's conversation handling: every change to a conversation,
// an agent's join state or a user's presence goes through here, is kept in the State and is sent
// to the dashboards as the messaging server's contact-centre event. Changes come from the control
// interface or from the timer-driven simulation (Tick).
using System;
using System.Linq;
using System.Xml.Linq;

namespace StandinServers
{
    public class Centre
    {
        public readonly object Sync = new object();
        public readonly State State;
        private readonly Messaging im;
        private int added;

        public Centre(State state, Messaging im)
        {
            State = state;
            this.im = im;
        }

        public string Add(string queueId, string streamId, string id)
        {
            lock (Sync)
            {
                Queue q = State.FindQueue(queueId);
                if (q == null)
                    throw new InvalidOperationException("unknown queue " + queueId);
                MediaStream ms = streamId == null ? q.MediaStreams.FirstOrDefault() : q.MediaStreams.FirstOrDefault(m => m.Identifier == streamId);
                if (ms == null)
                    throw new InvalidOperationException("queue " + queueId + " has no media stream " + streamId);
                int n = State.Conversations.Count + 1;
                if (id == null)
                {
                    while (State.FindConversation("kc" + n) != null)
                        n++;
                    id = "kc" + n;
                }
                else if (State.FindConversation(id) != null)
                    throw new InvalidOperationException("conversation " + id + " exists");
                var c = new Conversation { Id = id, Queue = q.LoginId, Stream = ms.Identifier, Customer = "Customer " + n, At = State.At(DateTime.UtcNow) };
                State.Conversations.Add(c);
                added++;
                var message = new XElement("message", new XElement("kempConversationId", c.Id), new XElement("body", "Hello from " + c.Customer),
                    new XElement("remoteParty", new XAttribute("name", c.Customer), new XAttribute("phone", "5550" + n), new XAttribute("userId", "customer" + n + "@" + State.Group.Domain)));
                if (ms.Callback)
                    message.Add(new XElement("callbackReason", "Please call back"));
                im.SendAes(Event("ContactCenterQueueConversationAdded", c, new XAttribute("department", q.Name), message));
                return c.Id;
            }
        }

        /// <summary>An agent takes a queued conversation: a callback is answered, anything else reserved.</summary>
        public void Reserve(string id, string agent)
        {
            lock (Sync)
            {
                Conversation c = Waiting(id);
                CheckAgent(c, agent);
                c.ReservedAt = State.At(DateTime.UtcNow);
                c.ReservedAtSpecified = true;
                c.AddAgent(agent);
                if (State.FindStream(c).Callback)
                    im.SendDes(Custom("ContactCenterCallbackUpdate", new XElement("loginId", agent), new XElement("kempConversationId", c.Id),
                        new XElement("mediaStreamIdentifier", c.Stream), new XElement("callbackDateTimeInUtc", DateTime.UtcNow.Ticks)), agent);
                else
                    im.SendAes(Event("ContactCenterQueueConversationReserved", c, new XAttribute("userId", agent), new XElement("kempConversationId", c.Id)));
            }
        }

        /// <summary>Nobody took it in time: a web chat ends, other kinds stay queued as unanswered.</summary>
        public void Miss(string id)
        {
            lock (Sync)
            {
                Conversation c = Waiting(id);
                MediaStream ms = State.FindStream(c);
                if (ms.Callback)
                    throw new InvalidOperationException("a callback is not missed");
                c.MissedAt = State.At(DateTime.UtcNow);
                c.MissedAtSpecified = true;
                if (ms.Kind == "WebChats")
                    Finish(c, "missed");
                im.SendAes(Event("ContactCenterQueueConversationMissed", c, new XElement("message", new XElement("kempConversationId", c.Id))));
            }
        }

        /// <summary>A web chat that arrived while no agent was joined and online.</summary>
        public void Unstaff(string id)
        {
            lock (Sync)
            {
                Conversation c = Waiting(id);
                if (State.FindStream(c).Kind != "WebChats")
                    throw new InvalidOperationException("only a web chat is unstaffed");
                Finish(c, "unstaffed");
                im.SendAes(Event("ContactCenterQueueConversationUnstaffed", c, new XElement("message", new XElement("kempConversationId", c.Id))));
            }
        }

        public void Close(string id)
        {
            lock (Sync)
            {
                Conversation c = OpenOne(id);
                Finish(c, c.Reserved || State.FindStream(c).Kind != "WebChats" ? "closed" : "missed");
                im.SendAes(Event("ContactCenterQueueConversationClosed", c, new XElement("kempConversationId", c.Id)));
            }
        }

        public void CloseBySupervisor(string id, string by)
        {
            lock (Sync)
            {
                Conversation c = OpenOne(id);
                if (State.FindUser(by) == null)
                    throw new InvalidOperationException("unknown user " + by);
                Finish(c, "supervisor");
                im.SendDes(Custom("ContactCenterConversationClosedExplicitly", new XElement("loginId", by), new XElement("kempConversationId", c.Id),
                    new XElement("mediaStreamIdentifier", c.Stream)), by);
            }
        }

        public void Reopen(string id)
        {
            lock (Sync)
            {
                Conversation c = State.FindConversation(id);
                if (c == null || c.Open)
                    throw new InvalidOperationException("no closed conversation " + id);
                c.ClosedAtSpecified = false;
                c.End = null;
                im.SendAes(Event("Reopen", c, new XElement("message", new XElement("kempConversationId", c.Id),
                    new XElement("remoteParty", new XAttribute("email", c.Customer.Replace(" ", ".").ToLowerInvariant() + "@" + State.Group.Domain), new XAttribute("name", c.Customer)))));
            }
        }

        public void Transfer(string id, string to)
        {
            lock (Sync)
            {
                Conversation c = OpenOne(id);
                if (!c.Reserved)
                    throw new InvalidOperationException("conversation " + id + " is not held by an agent");
                CheckAgent(c, to);
                string from = c.CurrentAgent();
                c.AddAgent(to);
                im.SendDes(Custom("ContactCenterMediaStreamTransferMessage", new XElement("fromLoginId", from), new XElement("toLoginId", to),
                    new XElement("queueIdentifier", c.Queue), new XElement("mediaStreamIdentifier", c.Stream), new XElement("kempConversationId", c.Id)), from);
            }
        }

        public void Assign(string id, string to, string by)
        {
            lock (Sync)
            {
                Conversation c = OpenOne(id);
                CheckAgent(c, to);
                if (State.FindUser(by) == null)
                    throw new InvalidOperationException("unknown user " + by);
                if (!c.Reserved)
                {
                    c.ReservedAt = State.At(DateTime.UtcNow);
                    c.ReservedAtSpecified = true;
                }
                c.AddAgent(to);
                im.SendDes(Custom("ContactCenterConversationAssignedBySupervisor", new XElement("loginId", by), new XElement("targetLoginId", to),
                    new XElement("kempConversationId", c.Id), new XElement("mediaStreamIdentifier", c.Stream)), by);
            }
        }

        public void SetJoined(string agent, string queueId, bool joined)
        {
            lock (Sync)
            {
                Queue q = State.FindQueue(queueId);
                QueueAgent a = q == null ? null : q.Agents.FirstOrDefault(x => x.LoginId == agent);
                if (a == null)
                    throw new InvalidOperationException(agent + " is no agent of queue " + queueId);
                a.Joined = joined;
                im.SendDes(Custom("ContactCenterStaffUpdate", new XElement("loginId", agent), new XElement("queueIdentifier", q.LoginId),
                    new XElement("isJoined", joined ? "true" : "false")), agent);
            }
        }

        public void SetOnline(string loginId, bool online)
        {
            lock (Sync)
            {
                User u = State.FindUser(loginId);
                if (u == null)
                    throw new InvalidOperationException("unknown user " + loginId);
                u.Online = online;
                im.SendContacts(new[] { u });
            }
        }

        /// <summary>
        /// One simulation step: a queued conversation older than two steps goes to a free agent
        /// (joined, online, holding nothing), or else is missed/unstaffed; one held for three steps
        /// closes; a new one arrives while fewer than four are open, up to maxAdded in all.
        /// </summary>
        public void Tick(Random random, double stepSeconds, int maxAdded)
        {
            lock (Sync)
            {
                DateTime now = DateTime.UtcNow;
                foreach (Conversation c in State.Conversations.Where(x => x.Open).ToList())
                {
                    Queue q = State.FindQueue(c.Queue);
                    MediaStream ms = State.FindStream(c);
                    if (q == null || ms == null)
                        continue;
                    if (c.Reserved)
                    {
                        if ((now - State.Time(c.ReservedAt)).TotalSeconds >= 3 * stepSeconds)
                            Close(c.Id);
                        continue;
                    }
                    double waited = (now - State.Time(c.At)).TotalSeconds;
                    if (waited < 2 * stepSeconds)
                        continue;
                    var free = q.Agents.Where(a => a.Joined && State.FindUser(a.LoginId) != null && State.FindUser(a.LoginId).Online
                        && !State.Conversations.Any(o => o.Open && o.Reserved && o.CurrentAgent() == a.LoginId)).ToList();
                    if (free.Count > 0)
                        Reserve(c.Id, free[random.Next(free.Count)].LoginId);
                    else if (ms.Kind == "WebChats")
                    {
                        if (random.Next(2) == 0)
                            Miss(c.Id);
                        else
                            Unstaff(c.Id);
                    }
                    else if (ms.Callback)
                    {
                        User supervisor = State.Users.FirstOrDefault(u => u.Supervisor);
                        if (waited >= 6 * stepSeconds && supervisor != null)
                            CloseBySupervisor(c.Id, supervisor.LoginId);
                    }
                    else if (!c.MissedAtSpecified)
                        Miss(c.Id);
                }
                if (added < maxAdded && State.Conversations.Count(x => x.Open) < 4 && State.Queues.Count > 0)
                {
                    Queue q = State.Queues[random.Next(State.Queues.Count)];
                    if (q.MediaStreams.Count > 0)
                        Add(q.LoginId, q.MediaStreams[random.Next(q.MediaStreams.Count)].Identifier, null);
                }
            }
        }

        private Conversation OpenOne(string id)
        {
            Conversation c = State.FindConversation(id);
            if (c == null || !c.Open)
                throw new InvalidOperationException("no open conversation " + id);
            return c;
        }

        private Conversation Waiting(string id)
        {
            Conversation c = OpenOne(id);
            if (c.Reserved)
                throw new InvalidOperationException("conversation " + id + " is already held by " + c.CurrentAgent());
            return c;
        }

        private void CheckAgent(Conversation c, string agent)
        {
            if (!State.FindQueue(c.Queue).Agents.Any(a => a.LoginId == agent))
                throw new InvalidOperationException(agent + " is no agent of queue " + c.Queue);
        }

        private void Finish(Conversation c, string end)
        {
            c.ClosedAt = State.At(DateTime.UtcNow);
            c.ClosedAtSpecified = true;
            c.End = end;
        }

        private static XElement Event(string name, Conversation c, params object[] content)
        {
            return new XElement("unityContactCenter", new XAttribute("event", name), new XAttribute("queueId", c.Queue), new XAttribute("mediaStreamId", c.Stream), content);
        }

        private static XElement Custom(string type, params object[] content)
        {
            return new XElement("customMessage", new XAttribute("type", type), content);
        }
    }
}
