// Stand-in servers for the dashboard on this machine (127.0.0.1 only): the portal web services and
// the licence service over HTTP, the messaging server over TCP and the telephony server (OCI and
// CTI over TCP), all answering from the data file (state.xml beside the program unless another is
// named).
//   StandinServers.exe [data file] [--http PORT] [--im PORT] [--oci PORT] [--cti PORT] [--no-sim] [--seed N] [--step SECONDS] [--max N]
using System;
using System.IO;
using System.Threading;

namespace StandinServers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "state.xml");
            bool simulate = true;
            int seed = 1, max = 200;
            double step = 10;
            int? http = null, im = null, oci = null, cti = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--http": http = int.Parse(args[++i]); break;
                    case "--im": im = int.Parse(args[++i]); break;
                    case "--oci": oci = int.Parse(args[++i]); break;
                    case "--cti": cti = int.Parse(args[++i]); break;
                    case "--no-sim": simulate = false; break;
                    case "--seed": seed = int.Parse(args[++i]); break;
                    case "--step": step = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture); break;
                    case "--max": max = int.Parse(args[++i]); break;
                    default: file = args[i]; break;
                }
            }
            State state = State.Load(file);
            state.Ports.Http = http ?? state.Ports.Http;
            state.Ports.Im = im ?? state.Ports.Im;
            state.Ports.Oci = oci ?? state.Ports.Oci;
            state.Ports.Cti = cti ?? state.Ports.Cti;

            var messaging = new Messaging(state.Ports.Im);
            var centre = new Centre(state, messaging);
            messaging.Centre = centre;
            messaging.Start();
            var phone = new Telephony(centre);
            phone.Cti = new Cti(phone, state.Ports.Cti);
            phone.Cti.Start();
            new Oci(phone, state.Ports.Oci).Start();
            new Portal(centre, state.Ports.Http) { PhoneControl = phone.Control }.Start();
            Console.WriteLine("StandinServers: http://127.0.0.1:" + state.Ports.Http + "/ im 127.0.0.1:" + state.Ports.Im
                + " oci 127.0.0.1:" + state.Ports.Oci + " cti 127.0.0.1:" + state.Ports.Cti
                + " (data " + file + ", simulation " + (simulate ? "every " + step + " s, seed " + seed : "off") + ")");

            var random = new Random(seed);
            var phoneRandom = new Random(seed);
            Timer timer = null;
            if (simulate)
                timer = new Timer(_ =>
                {
                    try
                    {
                        centre.Tick(random, step, max);
                        phone.Tick(phoneRandom, step, max);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("Simulation step: " + ex.Message);
                    }
                }, null, TimeSpan.FromSeconds(step), TimeSpan.FromSeconds(step));
            Thread.Sleep(Timeout.Infinite);
            GC.KeepAlive(timer);
            return 0;
        }
    }
}
