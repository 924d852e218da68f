using System;
using System.Reflection;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace UnityDashboard.Tests
{
    /// <summary>
    /// The stand-in servers (stubs/Servers), started once for the tests that need them, on free
    /// ports and with their own simulation off; the dashboard's service base address and the
    /// telephony settings point at them.
    /// </summary>
    public static class StandIns
    {
        public static int Http, Im, Oci, Cti;
        static Process process;

        public static void Start()
        {
            lock (typeof(StandIns))
            {
                if (process != null)
                    return;
                // The dashboard's folders follow the tests' private settings folder, set by Ui first.
                Directory.CreateDirectory(Ui.ConfigHome);
                // Each telephony connection adds and removes a NetworkChange handler. When the last one
                // goes, Mono closes its netlink socket itself, and the socket's handle closes the same
                // descriptor again when finalized, by then another connection's (CTI: "The descriptor
                // is not a socket"). A handler kept for the whole run keeps the first netlink socket
                // open, and Mono opens no other.
                NetworkChange.NetworkAvailabilityChanged += (sender, e) => { };
                Http = FreePort();
                Im = FreePort();
                Oci = FreePort();
                Cti = FreePort();
                string bin = Path.GetDirectoryName(typeof(StandIns).Assembly.Location);
                string exe = Path.GetFullPath(Path.Combine(bin, "../../../../../stubs/Servers/bin/Debug/net48/StandinServers.exe"));
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" --no-sim"
                    + " --http " + Http + " --im " + Im + " --oci " + Oci + " --cti " + Cti)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                process = Process.Start(start);
                process.OutputDataReceived += (sender, e) => { };
                process.ErrorDataReceived += (sender, e) => { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => Stop();
                AppDomain.CurrentDomain.DomainUnload += (sender, e) => Stop();
                DateTime end = DateTime.UtcNow.AddSeconds(60);
                while (!Listening(Http) || !Listening(Oci) || !Listening(Cti) || !Listening(Im))
                {
                    if (DateTime.UtcNow > end || process.HasExited)
                        throw new InvalidOperationException("The stand-in servers did not start");
                    Thread.Sleep(200);
                }

                // The dashboard reads ServiceBaseAddress from its configuration, which Mono keeps in
                // one cached Configuration object: its appSettings are pointed at the stand-ins.
                object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Configuration config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system, null);
                KeyValueConfigurationCollection appSettings = ((AppSettingsSection)config.GetSection("appSettings")).Settings;
                appSettings.Remove("ServiceBaseAddress");
                appSettings.Add("ServiceBaseAddress", "http://127.0.0.1:" + Http);
            }
        }

        static void Stop()
        {
            try
            {
                if (process != null && !process.HasExited)
                    process.Kill();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Points the telephony settings at the stand-ins.</summary>
        public static void UseFor(Setting settings)
        {
            settings.OciServer = "127.0.0.1";
            settings.OciPort = Oci.ToString();
            settings.CtiServer = "127.0.0.1";
            settings.CtiPort = Cti.ToString();
        }

        /// <summary>Drives the stand-ins through their control interface, e.g. "/control/call/add?queue=...".</summary>
        public static string Control(string pathAndQuery)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString("http://127.0.0.1:" + Http + pathAndQuery);
            }
        }

        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static bool Listening(int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
