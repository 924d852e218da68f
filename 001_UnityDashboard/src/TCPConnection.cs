/*
 * Keeps one TCP connection to a named server, plain or TLS depending on protocol and branding
 * settings, and passes incoming text to a single handler. Connect resolves the host, tries each
 * address until one connects, wraps the stream, then starts a BackgroundWorker that reads until
 * the peer closes or a read fails. Outgoing text is handed to the thread pool; plain streams are
 * written directly, while TLS writes go through a queue so only one BeginWrite chain runs at a
 * time. Disconnect, the reader loop, handler failures and network availability changes all end in
 * Disconnect, and the isForceStop flag decides whether a drop is logged and reported.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Collections.Concurrent;

namespace UnityDashboard
{
    /// <summary>
    /// Bundles the text and the encoding name so both travel as the single state object of a
    /// thread-pool work item.
    /// </summary>
    internal class MessageToWrite
    {
        public readonly string message;
        public readonly string encoding;

        public MessageToWrite(string message, string encoding)
        {
            this.message = message;
            this.encoding = encoding;
        }
    }

    /// <summary>
    /// Event data given to tcpEventHandler: either a chunk of received text or a notice that the
    /// connection dropped.
    /// </summary>
    public class TCPEvents : EventArgs
    {
        public readonly string message;
        public readonly TCPEventsType type;

        public TCPEvents(TCPEventsType type, string message)
        {
            this.type = type;
            this.message = message;
        }
    }

    public class TCPConnection
    {
        private readonly string serverAddress;
        private readonly int port;
        private TcpClient tcpclient = null;
        private BackgroundWorker listener = null;
        /// <summary>
        /// Used to decode incoming bytes for every protocol except OCI, which takes its encoding
        /// from the user profile.
        /// </summary>
        private readonly string EncodingScheme = "UTF-8";
        private Stream stream = null;
        /// <summary>
        /// Set by each Disconnect call; when true the reader treats a failed read as expected
        /// shutdown and stays silent.
        /// </summary>
        private bool isForceStop = false;
        private Protocol ProtocolType;
        public TCPMessageEventHandler tcpEventHandler;
        /// <summary>
        /// Holds encoded TLS payloads waiting to be written; the lock on this same object also
        /// guards sendingData.
        /// </summary>
        private ConcurrentQueue<byte[]> writePendingData;
        /// <summary>
        /// True while a BeginWrite chain is active, so a new enqueue only starts a chain when none
        /// is running.
        /// </summary>
        bool sendingData = false;

        public TCPConnection(string ipAddress, int port, Protocol protocol)
        {
            serverAddress = ipAddress;
            this.port = port;
            ProtocolType = protocol;
            writePendingData = new ConcurrentQueue<byte[]>();
        }

        /// <summary>
        /// Returns false if the host cannot be resolved or any later step throws; the outer catch
        /// logs and falls through to false.
        /// </summary>
        public bool Connect()
        {
            try
            {
                IPAddress[] IPAddresses = null;
                try
                {
                    WallBoardApp.LogConnection("Attempting to resolve FQDN " + serverAddress);
                    IPAddresses = Dns.GetHostAddresses(serverAddress);
                }
                catch (Exception hostNamelookUpException)
                {
                    WallBoardApp.LogConnection("Failed to resolve FQDN " + serverAddress);
                    WallBoardApp.LogException("TCPConnection - " + ProtocolType, "connect()", hostNamelookUpException);
                }

                // A failed DNS lookup leaves this null, so nothing is attempted and the method
                // returns false.
                if (IPAddresses != null)
                {
                    WallBoardApp.LogConnection("Successfully resolved FQDN " + serverAddress + " (" + IPAddresses.Count() + " addresses returned)");
                    foreach (var address in IPAddresses)
                    {
                        try
                        {
                            WallBoardApp.LogConnection("- " + address);
                        }
                        catch (Exception dnsLoggingException)
                        {
                            WallBoardApp.LogException("TCPConnection - " + ProtocolType, "connect()-foreach (var address in IPAddresses)", dnsLoggingException);
                        }
                    }

                    // Addresses are tried in DNS order; tcpclient is replaced on each attempt and
                    // the loop stops at the first successful Connect.
                    foreach (var item in IPAddresses)
                    {
                        try
                        {
                            WallBoardApp.LogConnection("Creating end point for " + item.ToString());
                            var endPoint = new IPEndPoint(item, port);

                            WallBoardApp.LogConnection("Attempting to create socket to endpoint for " + item.ToString() + ":" + port.ToString() + " using address family "+ endPoint.AddressFamily.ToString());
                            tcpclient = new TcpClient(endPoint.AddressFamily);
                            tcpclient.Connect(item, port);
                            WallBoardApp.LogConnection("Successfully connected to " + item.ToString() + ":" + port.ToString());
                            break;
                        }
                        catch (Exception exc)
                        {
                            WallBoardApp.LogException("TCPConnection - " + ProtocolType, " foreach (var item in IPAddresses)", exc);
                        }
                    }
                    /*
                     *If the OCI Or CTI protocol using secure communication then we need to authentcate it with the sslstream AuthenticateAsClient method 
                     */


                    if (ProtocolType == Protocol.OCI  && WallBoardApp.Instance.ObjBranding.OciIsSecure == true)
                    {
                        // The TLS handshake checks the server name from settings, not
                        // serverAddress, and uses the branding's protocol choice; the final true
                        // requests certificate revocation checking.
                        stream = new SslStream(tcpclient.GetStream(), false);
                        //in case of load balance you need to provide only server host name, not port number
                        ((SslStream)stream).AuthenticateAsClient(WallBoardApp.Instance.ObjSettings.OciOverTlsServerHostName, null, WallBoardApp.Instance.ObjBranding.OciOverTlsSecurityProtocol, true);
                    }
                    else if (ProtocolType == Protocol.CTI && WallBoardApp.Instance.ObjBranding.CtiIsSecure == true)
                    {
                        stream = new SslStream(tcpclient.GetStream(), false);
                        //in case of load balance you need to provide only server host name, not port number
                        ((SslStream)stream).AuthenticateAsClient(WallBoardApp.Instance.ObjSettings.CtiOverTlsServerHostName, null, WallBoardApp.Instance.ObjBranding.CtiOverTlsSecurityProtocol, true);
                    }
                    else
                    {
                        stream = tcpclient.GetStream();
                    }

                    // The reader starts only after the stream is ready, since Listen reads from
                    // the stream field as soon as it runs.
                    listener = new BackgroundWorker();
                    listener.WorkerSupportsCancellation = true;
                    listener.DoWork += new DoWorkEventHandler(Listen);
                    listener.RunWorkerAsync();
                    // Subscribed only on a successful connect and removed in Disconnect; removal
                    // with a new delegate works because delegates compare by target and method.
                    NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(OnNetworkAvailablityChanged);
                    return true;
                }
            }
            catch (Exception connectionException)
            {
                WallBoardApp.LogException("TCPConnection - " + ProtocolType, "connect()", connectionException);
            }
            return false;
        }

        /// <summary>
        /// Closing the client is what ends the reader, because Listen never checks
        /// CancellationPending; CancelAsync only sets the flag.
        /// </summary>
        public void Disconnect(bool isForceStop)
        {
            try
            {
                this.isForceStop = isForceStop;
                // Fields are cleared so repeated calls, e.g. from both Listen and an event
                // handler, find nothing left to close.
                if (tcpclient != null)
                {
                    tcpclient.Close();
                    tcpclient = null;
                }
                if (listener != null)
                {
                    if (listener.WorkerSupportsCancellation == true && !listener.CancellationPending)
                        listener.CancelAsync();
                    listener = null;
                }
                NetworkChange.NetworkAvailabilityChanged -= new NetworkAvailabilityChangedEventHandler(OnNetworkAvailablityChanged);
            }
            catch (Exception unknown)
            {
                WallBoardApp.LogException("TCPConnection- " + ProtocolType, "disconnect()", unknown);
            }
        }

        /// <summary>
        /// A caller-requested disconnect: the reader's resulting exception is not logged and no
        /// ConnectionDropped event is raised.
        /// </summary>
        public void Disconnect()
        {
            Disconnect(true);
        }

        private void Listen(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The buffer size follows the socket's receive buffer, so one large message may
                // arrive over several reads and be raised as several events.
                Byte[] data = new Byte[tcpclient.ReceiveBufferSize];

                int bytes;
                // Read returns 0 only when the peer closes the connection cleanly; any other end
                // comes through the catch below.
                while ((bytes = stream.Read(data, 0, data.Length)) != 0)
                {
                    String responseData;
                    // Each chunk is decoded by itself, OCI with the user profile's encoding and
                    // every other protocol with UTF-8.
                    if (ProtocolType == Protocol.OCI)
                    {
                        responseData = Encoding.GetEncoding(WallBoardApp.Instance.ObjUserProfile.Encoding).GetString(data, 0, bytes);
                    }
                    else
                    {
                        responseData = Encoding.GetEncoding(EncodingScheme).GetString(data, 0, bytes);
                    }
                    OnMessageReceived(new TCPEvents(TCPEventsType.MessageReceived, responseData));
                }
            }
            catch (Exception readerException)
            {
                if (isForceStop == false)
                {
                    WallBoardApp.LogException("TCPConnection- " + ProtocolType, "listen()", readerException);
                }
            }
            // ConnectionDropped is raised after both a clean close and a read failure, unless a
            // forced Disconnect caused the end.
            if (isForceStop == false)
            {
                OnMessageReceived(new TCPEvents(TCPEventsType.ConnectionDropped, "Connection droped"));
            }
            // Disconnect(false) resets isForceStop, so a later drop on a reconnected instance is
            // reported again.
            Disconnect(false);
        }

        private void OnNetworkAvailablityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            WallBoardApp.LogConnection("OnNetworkAvailablityChanged Fires");
            Disconnect(false);
        }

        /// <summary>
        /// Runs on the reader thread or the caller's thread; a throwing handler is logged and tears
        /// the connection down.
        /// </summary>
        private void OnMessageReceived(Object m)
        {
            try
            {
                if (tcpEventHandler != null)
                {
                    TCPEvents e = m as TCPEvents;
                    tcpEventHandler(e);
                }
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("TCPConnection- " + ProtocolType, "onMessageReceived(objectm)", e);
                Disconnect(false);
            }
        }

        /// <summary>
        /// Thread-pool callback for the public Write; messages sent while tcpclient is null or not
        /// connected are silently dropped.
        /// </summary>
        private void Write(Object m)
        {
            try
            {

                MessageToWrite message = m as MessageToWrite;
                if (tcpclient != null)
                {
                    if (tcpclient.Connected)
                    {
                        byte[] data = Encoding.GetEncoding(message.encoding).GetBytes(message.message);
                        //Use EnqueueDataForWrite for secure communication with OCI, the TLS_RSA_WITH_AES_256_CBC_SHA256 required several times communication with aync process,
                        //the normal write is failed  here, so we write data several times with  the EnqueueDataForWrite method.
                        if (ProtocolType == Protocol.OCI && WallBoardApp.Instance.ObjBranding.OciIsSecure == true)
                        {
                            EnqueueDataForWrite(stream as SslStream, data);
                        }
                        /*
                        Use EnqueueDataForWrite for secure communication with CTI.
                        The purpose is the same as above in case of secure communication with OCI
                        */
                        else if (ProtocolType == Protocol.CTI && WallBoardApp.Instance.ObjBranding.CtiIsSecure == true)
                        {
                            EnqueueDataForWrite(stream as SslStream, data);
                        }
                        else
                        {
                            // When the plain stream cannot write, the message is queued again as a
                            // new work item, not retried in place.
                            if (stream.CanWrite)
                            {
                                stream.Write(data, 0, data.Length);
                                stream.Flush();
                            }
                            else
                            {
                                WallBoardApp.LogConnection("stream.CanWrite=false, could not write message to TCP--Protocol=" + ProtocolType);
                                WallBoardApp.LogConnection("message passed to queue");
                                Write(message.message, message.encoding);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("TCPConnection- " + ProtocolType, "write(object m)", e);
                // Disconnect(false) leaves isForceStop false, so the reader's ending read reports
                // ConnectionDropped to the handler.
                Disconnect(false);
            }
        }
        /*
        This method initiate the write to tcp of the message.
        */
        public void Write(string message, string encoding)
        {
            try
            {
                MessageToWrite messageToWrite = new MessageToWrite(message, encoding);
                // Returns at once; the write happens later on a pool thread, so the order of
                // several queued messages is not guaranteed.
                ThreadPool.QueueUserWorkItem(new WaitCallback(Write), messageToWrite);
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("TCPConnection- " + ProtocolType, "write(string m, string encoding)", e);
            }
        }
        /*
        ADD data the a Queue and process the Queue
        */
        void EnqueueDataForWrite(SslStream sslStream, byte[] buffer)
        {
            if (buffer == null) return;
            // The buffer is enqueued before the lock so that, if a chain is already running, that
            // chain will pick it up.
            writePendingData.Enqueue(buffer);
            lock (writePendingData)
            {
                if (sendingData)
                {
                    return;
                }
                // Only the caller that flips sendingData from false to true starts Write, so at
                // most one chain writes to the SslStream at a time.
                sendingData = true;
            }
            Write(sslStream);
        }
        /*
        use the async asynchronous writing methods.
        */
        void Write(SslStream sslStream)
        {
            byte[] buffer = null;
            try
            {
                /*
                We use the Queue logic here.
                */
                if (writePendingData.Count > 0 && writePendingData.TryDequeue(out buffer))
                {
                    sslStream.BeginWrite(buffer, 0, buffer.Length, WriteCallback, sslStream);
                }
                else
                {
                    bool pending;
                    // The queue is checked again under the lock so that a buffer enqueued after
                    // TryDequeue failed is not stranded: either its producer sees sendingData
                    // false and starts a chain, or this check sees it and continues.
                    lock (writePendingData)
                    {
                        pending = !writePendingData.IsEmpty;
                        if (!pending)
                        {
                            sendingData = false;
                        }
                    }
                    if (pending)
                    {
                        Write(sslStream);
                    }
                }
                /*
                The queue logic is over here.
                */
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("TCPConnection- " + ProtocolType, "Write->enque", e);
                lock (writePendingData)
                {
                    // Clearing the flag lets the next EnqueueDataForWrite start a new chain;
                    // buffers already queued remain for it.
                    sendingData = false;
                }
            }
        }

        /*
        This method ends the async writing and calls the Write method for the next queued data
        */
        void WriteCallback(IAsyncResult ar)
        {
            SslStream stream = (SslStream)ar.AsyncState;
            try
            {
                // A failed EndWrite is only logged; the chain still moves on to the next queued
                // buffer.
                stream.EndWrite(ar);
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("TCPConnection- " + ProtocolType, "WriteCallback", e);
            }
            Write(stream);
        }

    }
}
