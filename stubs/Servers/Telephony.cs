// Stand-in for the telephony server's call centres: calls received into the queues of the data
// file, answered by the queues' agents and released, the agents' ACD states and joins, and the
// queue figures computed from them. Every change is sent as XSI events through Cti to the
// subscribers of its target. Changes come from the control interface (/control/call/...,
// /control/agent/...) or from the timer-driven simulation (Tick). Times are epoch milliseconds.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace StandinServers
{
    /// <summary>The telephony part of the data file.</summary>
    public class TelephonyData
    {
        [XmlAttribute("version")] public string Version;
        [XmlAttribute("enterprise")] public bool Enterprise;
        [XmlAttribute("maxExpires")] public int MaxExpires = 3600;

        [XmlElement("unavailableCode")]
        public List<UnavailableCode> UnavailableCodes = new List<UnavailableCode>();
    }

    public class UnavailableCode
    {
        [XmlAttribute("code")] public string Code;
        [XmlAttribute("description")] public string Description;
    }

    public class Telephony
    {
        public static readonly string[] AgentStates = { "Available", "Unavailable", "Wrap-Up", "Sign-In", "Sign-Out" };
        public readonly object Sync;
        public readonly State State;
        private static readonly XNamespace X = Cti.X;
        private readonly List<PhoneCall> calls = new List<PhoneCall>();
        private readonly Dictionary<string, long> stateSince = new Dictionary<string, long>();
        private readonly Dictionary<string, string> unavailableCodes = new Dictionary<string, string>();
        private readonly long started;
        private int added;

        public Cti Cti { get; set; }

        /// <summary>One inbound call: queued while not answered, active while answered and not released.</summary>
        private class PhoneCall
        {
            public int Number;
            public string Queue;
            public string Agent;
            public long Added;
            public long Answered;
            public long Released;

            public string Id { get { return "callhalf-" + Number + ":0"; } }
            public string AgentCallId { get { return "callhalf-" + Number + ":1"; } }
            public bool Queued { get { return Answered == 0 && Released == 0; } }
            public bool Active { get { return Answered != 0 && Released == 0; } }
        }

        public Telephony(Centre centre)
        {
            Sync = centre.Sync;
            State = centre.State;
            started = new DateTimeOffset(State.Start).ToUnixTimeMilliseconds();
        }

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public string AddCall(string queueId)
        {
            lock (Sync)
            {
                Queue q = QueueOf(queueId);
                var c = new PhoneCall { Number = calls.Count + 1, Queue = q.LoginId, Added = Now() };
                calls.Add(c);
                added++;
                Publish(q.LoginId, "Call Center Queue", Cti.Data("ACDCallAddedEvent", QueueEntry(c, q), new XElement(X + "position", calls.Count(x => x.Queue == q.LoginId && x.Queued))));
                Monitor(q);
                return c.Id;
            }
        }

        /// <summary>An available, joined agent of the call's queue who is on no other call takes it.</summary>
        public void Answer(string id, string agent)
        {
            lock (Sync)
            {
                PhoneCall c = Find(id);
                if (!c.Queued)
                    throw new InvalidOperationException("call " + id + " is not waiting in its queue");
                Queue q = State.FindQueue(c.Queue);
                QueueAgent a = q.Agents.FirstOrDefault(x => x.LoginId == agent);
                if (a == null || !a.Joined)
                    throw new InvalidOperationException(agent + " is no joined agent of " + q.LoginId);
                if (StateOf(agent) != "Available" || OnCall(agent))
                    throw new InvalidOperationException(agent + " is not free (" + StateOf(agent) + ")");
                c.Answered = Now();
                c.Agent = agent;
                // The ringing and the answer go out together, so an agent's call never rings for
                // any span here, unlike a live call centre, where the phone rings before it is
                // picked up.
                Publish(agent, "Advanced Call", Cti.Data("CallReceivedEvent", AgentCall(c, q, "Alerting")));
                Publish(agent, "Advanced Call", Cti.Data("CallAnsweredEvent", AgentCall(c, q, "Active")));
                Publish(q.LoginId, "Call Center Queue", Cti.Data("ACDCallAnsweredByAgentEvent", QueueEntry(c, q)));
                Monitor(q);
            }
        }

        /// <summary>A queued call is abandoned by its caller; an answered one ends and its agent wraps up.</summary>
        public void Release(string id)
        {
            lock (Sync)
            {
                PhoneCall c = Find(id);
                if (c.Released != 0)
                    throw new InvalidOperationException("call " + id + " is already released");
                Queue q = State.FindQueue(c.Queue);
                c.Released = Now();
                if (c.Answered == 0)
                {
                    Publish(q.LoginId, "Call Center Queue", Cti.Data("ACDCallAbandonedEvent", QueueEntry(c, q)));
                    Monitor(q);
                    return;
                }
                Publish(c.Agent, "Advanced Call", Cti.Data("CallReleasedEvent", AgentCall(c, q, "Released")));
                SetAgentState(c.Agent, "Wrap-Up", null);
            }
        }

        public void SetAgentState(string agent, string state, string code)
        {
            lock (Sync)
            {
                User u = Agent(agent);
                if (!AgentStates.Contains(state))
                    throw new InvalidOperationException("no agent state " + state);
                if (code != null && (state != "Unavailable" || !State.Telephony.UnavailableCodes.Any(x => x.Code == code)))
                    throw new InvalidOperationException("unavailable code " + code + " does not apply");
                u.AcdState = state;
                stateSince[agent] = Now();
                unavailableCodes[agent] = code;
                Publish(agent, "Call Center Agent", Cti.Data("AgentStateEvent", StateInfo(u, "agentStateInfo")));
                foreach (Queue q in State.Queues.Where(x => x.Agents.Any(a => a.LoginId == agent)))
                    Monitor(q);
            }
        }

        public void SetJoined(string agent, string queueId, bool joined)
        {
            lock (Sync)
            {
                Queue q = QueueOf(queueId);
                QueueAgent a = q.Agents.FirstOrDefault(x => x.LoginId == agent);
                if (a == null)
                    throw new InvalidOperationException(agent + " is no agent of queue " + queueId);
                a.Joined = joined;
                Publish(agent, "Call Center Agent", Cti.Data("ACDAgentJoinUpdateEvent", new XElement(X + "ccAgentJoinUpdateData", JoinInfo(q, a))));
                Monitor(q);
            }
        }

        /// <summary>Null when the target may be subscribed to the event package, else why not.</summary>
        public string CheckTarget(string target, string package)
        {
            switch (package)
            {
                case "Advanced Call":
                    return State.FindUser(target) == null ? "unknown user " + target : null;
                case "Call Center Agent":
                    return State.FindUser(target) == null || !IsAgent(target) ? target + " is no call-centre agent" : null;
                case "Call Center Queue":
                case "Call Center Monitoring":
                    return State.FindQueue(target) == null ? "unknown call centre " + target : null;
                default:
                    return "unknown event package " + package;
            }
        }

        /// <summary>The event that opens a subscription: the target's present state.</summary>
        public XElement FirstEvent(string target, string package)
        {
            switch (package)
            {
                case "Advanced Call":
                    var mine = calls.Where(c => c.Active && c.Agent == target).ToList();
                    return Cti.Data("CallSubscriptionEvent", new XElement(X + "hookStatus", mine.Count > 0 ? "Off-Hook" : "On-Hook"),
                        new XElement(X + "calls", mine.Select(c => AgentCall(c, State.FindQueue(c.Queue), "Active"))));
                case "Call Center Agent":
                    return Cti.Data("AgentSubscriptionEvent", StateInfo(State.FindUser(target), "stateInfo"), new XElement(X + "joinData", new XElement(X + "joinInfos",
                        State.Queues.SelectMany(q => q.Agents.Where(a => a.LoginId == target).Select(a => JoinInfo(q, a))))));
                case "Call Center Queue":
                    Queue queue = State.FindQueue(target);
                    return Cti.Data("ACDSubscriptionEvent", new XElement(X + "queueEntries", calls.Where(c => c.Queued && c.Queue == target).Select(c => QueueEntry(c, queue))));
                default:
                    return Monitoring(State.FindQueue(target));
            }
        }

        /// <summary>
        /// One simulation step: a call queued for a step goes to a free agent, or is abandoned after
        /// six; a call answered three steps ago ends; wrap-up lasts a step and an unavailable spell
        /// three; while fewer than maxAdded calls came, an idle agent may go unavailable and a call
        /// may arrive when fewer than three wait. Then every queue's figures go out.
        /// </summary>
        public void Tick(Random random, double stepSeconds, int maxAdded)
        {
            lock (Sync)
            {
                long now = Now(), step = (long)(stepSeconds * 1000);
                foreach (PhoneCall c in calls.Where(x => x.Released == 0).ToList())
                {
                    if (c.Active)
                    {
                        if (now - c.Answered >= 3 * step)
                            Release(c.Id);
                        continue;
                    }
                    if (now - c.Added < step)
                        continue;
                    var free = State.FindQueue(c.Queue).Agents.Where(a => a.Joined && StateOf(a.LoginId) == "Available" && !OnCall(a.LoginId)).ToList();
                    if (free.Count > 0)
                        Answer(c.Id, free[random.Next(free.Count)].LoginId);
                    else if (now - c.Added >= 6 * step)
                        Release(c.Id);
                }
                foreach (User u in State.Users.Where(x => IsAgent(x.LoginId)))
                {
                    long spell = now - Since(u.LoginId);
                    if ((u.AcdState == "Wrap-Up" && spell >= step) || (u.AcdState == "Unavailable" && spell >= 3 * step))
                        SetAgentState(u.LoginId, "Available", null);
                    else if (added < maxAdded && u.AcdState == "Available" && !OnCall(u.LoginId) && State.Telephony.UnavailableCodes.Count > 0 && random.Next(10) == 0)
                        SetAgentState(u.LoginId, "Unavailable", State.Telephony.UnavailableCodes[random.Next(State.Telephony.UnavailableCodes.Count)].Code);
                }
                if (added < maxAdded && State.Queues.Count > 0 && calls.Count(x => x.Queued) < 3 && random.Next(2) == 0)
                    AddCall(State.Queues[random.Next(State.Queues.Count)].LoginId);
                foreach (Queue q in State.Queues)
                    Monitor(q);
            }
        }

        public string Control(string command, NameValueCollection query)
        {
            Func<string, string> q = name =>
            {
                string value = query[name];
                if (string.IsNullOrEmpty(value))
                    throw new InvalidOperationException("missing " + name);
                return value;
            };
            switch (command)
            {
                case "call/add":
                    return AddCall(q("queue"));
                case "call/answer":
                    Answer(q("id"), q("agent"));
                    break;
                case "call/release":
                    Release(q("id"));
                    break;
                case "agent/state":
                    SetAgentState(q("agent"), q("state"), query["code"]);
                    break;
                case "agent/join":
                    SetJoined(q("agent"), q("queue"), bool.Parse(q("joined")));
                    break;
                default:
                    throw new InvalidOperationException("no control " + command);
            }
            return "ok";
        }

        private void Monitor(Queue q)
        {
            Publish(q.LoginId, "Call Center Monitoring", Monitoring(q));
        }

        /// <summary>The queue's figures: averages over its answered and ended calls, waiting calls, staffing.</summary>
        private XElement Monitoring(Queue q)
        {
            var mine = calls.Where(c => c.Queue == q.LoginId).ToList();
            var queued = mine.Where(c => c.Queued).ToList();
            var answered = mine.Where(c => c.Answered != 0).ToList();
            var handled = answered.Where(c => c.Released != 0).ToList();
            var staffed = q.Agents.Where(a => a.Joined && StateOf(a.LoginId) != "Sign-Out").Select(a => a.LoginId).ToList();
            Func<string, long, XElement> figure = (name, value) => new XElement(X + name, new XElement(X + "value", value));
            return Cti.Data("CallCenterMonitoringEvent", new XElement(X + "monitoringStatus",
                figure("averageHandlingTime", handled.Count == 0 ? 0 : (long)handled.Average(c => c.Released - c.Answered)),
                figure("averageSpeedOfAnswer", answered.Count == 0 ? 0 : (long)answered.Average(c => c.Answered - c.Added)),
                figure("longestWaitTime", queued.Count == 0 ? 0 : Now() - queued.Min(c => c.Added)),
                figure("numCallsInQueue", queued.Count),
                new XElement(X + "numAgentsAssigned", q.Agents.Count),
                new XElement(X + "numAgentsStaffed", staffed.Count),
                new XElement(X + "numStaffedAgentsIdle", staffed.Count(a => StateOf(a) == "Available" && !OnCall(a))),
                new XElement(X + "numStaffedAgentsUnavailable", staffed.Count(a => StateOf(a) == "Unavailable"))));
        }

        private XElement QueueEntry(PhoneCall c, Queue q)
        {
            long removed = c.Answered != 0 ? c.Answered : c.Released;
            return new XElement(X + "queueEntry", new XElement(X + "callId", c.Id), new XElement(X + "extTrackingId", c.Number + ":1"), Caller(c),
                new XElement(X + "addTime", c.Added), removed == 0 ? null : new XElement(X + "removeTime", removed),
                c.Agent == null ? null : new XElement(X + "answeringUserId", c.Agent), c.Agent == null ? null : new XElement(X + "answeringCallId", c.AgentCallId),
                new XElement(X + "acdName", q.Name), new XElement(X + "acdNumber", q.Extension));
        }

        /// <summary>The agent's half of an answered queue call, in the given call state.</summary>
        private XElement AgentCall(PhoneCall c, Queue q, string state)
        {
            // startTime and answerTime are both the answer moment here, whereas a live call starts
            // ringing before it is answered.
            return new XElement(X + "call", new XElement(X + "callId", c.AgentCallId), new XElement(X + "extTrackingId", c.Number + ":1"),
                new XElement(X + "personality", "Terminator"), new XElement(X + "state", state), Caller(c),
                new XElement(X + "startTime", c.Answered), state == "Alerting" ? null : new XElement(X + "answerTime", c.Answered),
                state == "Released" ? new XElement(X + "releasingParty", "remoteRelease") : null,
                state == "Released" ? new XElement(X + "releaseTime", c.Released) : null,
                new XElement(X + "acdCallInfo", new XElement(X + "acdUserId", q.LoginId), new XElement(X + "acdName", q.Name), new XElement(X + "acdNumber", q.Extension),
                    new XElement(X + "numCallsInQueue", calls.Count(x => x.Queue == q.LoginId && x.Queued)), new XElement(X + "waitTime", (c.Answered - c.Added) / 1000)));
        }

        private static XElement Caller(PhoneCall c)
        {
            // The caller's name and number are made up from the call number rather than taken from
            // any real caller.
            return new XElement(X + "remoteParty", new XElement(X + "name", "Caller " + c.Number),
                new XElement(X + "address", "tel:+1555010" + c.Number.ToString("0000")), new XElement(X + "callType", "Network"));
        }

        private XElement StateInfo(User u, string name)
        {
            string code;
            unavailableCodes.TryGetValue(u.LoginId, out code);
            return new XElement(X + name, new XElement(X + "state", StateOf(u.LoginId)), new XElement(X + "stateTimestamp", new XElement(X + "value", Since(u.LoginId))),
                StateOf(u.LoginId) == "Unavailable" && code != null ? new XElement(X + "unavailableCode", code) : null);
        }

        /// <summary>The client reads "joined" from the element's presence, so it is left out when not joined.</summary>
        private static XElement JoinInfo(Queue q, QueueAgent a)
        {
            return new XElement(X + "joinInfo", new XElement(X + "acdUserId", q.LoginId), new XElement(X + "extension", q.Extension),
                a.Joined ? new XElement(X + "joined", "true") : null);
        }

        private void Publish(string target, string package, XElement data)
        {
            if (Cti != null)
                Cti.Publish(target, package, data);
        }

        private PhoneCall Find(string id)
        {
            PhoneCall c = calls.FirstOrDefault(x => x.Id == id);
            if (c == null)
                throw new InvalidOperationException("no call " + id);
            return c;
        }

        private Queue QueueOf(string queueId)
        {
            Queue q = State.FindQueue(queueId);
            if (q == null)
                throw new InvalidOperationException("unknown queue " + queueId);
            return q;
        }

        private User Agent(string loginId)
        {
            User u = State.FindUser(loginId);
            if (u == null || !IsAgent(loginId))
                throw new InvalidOperationException(loginId + " is no call-centre agent");
            return u;
        }

        private bool IsAgent(string loginId)
        {
            return State.Queues.Any(q => q.Agents.Any(a => a.LoginId == loginId));
        }

        private string StateOf(string loginId)
        {
            User u = State.FindUser(loginId);
            return u == null || string.IsNullOrEmpty(u.AcdState) ? "Sign-Out" : u.AcdState;
        }

        private long Since(string loginId)
        {
            long since;
            return stateSince.TryGetValue(loginId, out since) ? since : started;
        }

        private bool OnCall(string loginId)
        {
            return calls.Any(c => c.Active && c.Agent == loginId);
        }
    }
}
