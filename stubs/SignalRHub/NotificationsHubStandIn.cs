// Stand-in for the SignalR hub that the monitored Windows service hosts, which isn't here and which
// no served package can host. It answers the SignalR 2 client's negotiate, connect (server-sent
// events), start and abort requests under <url>signalr/ for the one hub NotificationsHub, and
// refuses a connection that asks for any other hub. Start: mono SignalRHubStandIn.exe <url>
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SignalRHubStandIn
{
    public class NotificationsHubStandIn : IDisposable
    {
        private const string HubName = "NotificationsHub";
        private readonly HttpListener listener = new HttpListener();
        private readonly ConcurrentDictionary<string, ManualResetEventSlim> connections = new ConcurrentDictionary<string, ManualResetEventSlim>();

        public NotificationsHubStandIn(string url)
        {
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
        }

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://127.0.0.1:8085/";
            using (var hub = new NotificationsHubStandIn(url))
            {
                hub.Start();
                Console.WriteLine("NotificationsHub stand-in listening on " + url);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception) when (!listener.IsListening)
                    {
                        return;
                    }
                    _ = Task.Run(() => Handle(context));
                }
            });
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string token = request.QueryString["connectionToken"] ?? string.Empty;
            try
            {
                switch (request.Url.AbsolutePath.TrimEnd('/').Split('/').Last())
                {
                    case "negotiate":
                        Negotiate(context);
                        break;
                    case "connect":
                        // Unlike a SignalR 2 server, which rejects a connection token it cannot
                        // read, this stub opens a stream for any token, including an empty or
                        // missing one. Requests with the same token share one abort event.
                        Connect(context, token);
                        break;
                    case "start":
                        Write(context.Response, 200, "application/json", "{\"Response\":\"started\"}");
                        break;
                    case "abort":
                        if (connections.TryRemove(token, out ManualResetEventSlim aborted))
                        {
                            aborted.Set();
                        }
                        Write(context.Response, 200, "text/plain", string.Empty);
                        break;
                    // Send, ping, reconnect and poll requests land here and get 404, whereas a
                    // SignalR 2 server answers them, so a hub method call or a ping through this
                    // stub fails.
                    default:
                        Write(context.Response, 404, "text/plain", "Not found");
                        break;
                }
            }
            catch (Exception)
            {
                // The client went away mid-answer; its connection, if any, ends with it.
                context.Response.Abort();
            }
        }

        private void Negotiate(HttpListenerContext context)
        {
            string[] hubs = JArray.Parse(context.Request.QueryString["connectionData"] ?? "[]")
                .Select(hub => (string)hub["name"] ?? (string)hub["Name"]).ToArray();
            string unknown = hubs.FirstOrDefault(name => !string.Equals(name, HubName, StringComparison.OrdinalIgnoreCase));
            if (unknown != null)
            {
                Write(context.Response, 500, "text/plain", "'" + unknown + "' Hub could not be resolved.");
                return;
            }
            string connectionId = Guid.NewGuid().ToString();
            // TryWebSockets is always false here, so the client never tries WebSockets; a SignalR
            // 2 server reports true when its host supports them.
            var answer = new
            {
                Url = "/signalr",
                ConnectionToken = connectionId + ":",
                ConnectionId = connectionId,
                KeepAliveTimeout = 20.0,
                DisconnectTimeout = 30.0,
                ConnectionTimeout = 110.0,
                TryWebSockets = false,
                ProtocolVersion = context.Request.QueryString["clientProtocol"],
                TransportConnectTimeout = 5.0,
                LongPollDelay = 0.0
            };
            Write(context.Response, 200, "application/json", JsonConvert.SerializeObject(answer));
        }

        /// <summary>
        /// Holds the event stream open, with a keep-alive every ten seconds, until the client aborts or goes away.
        /// </summary>
        private void Connect(HttpListenerContext context, string token)
        {
            var aborted = connections.GetOrAdd(token, _ => new ManualResetEventSlim());
            HttpListenerResponse response = context.Response;
            response.ContentType = "text/event-stream";
            response.SendChunked = true;
            Stream stream = response.OutputStream;
            Send(stream, "initialized");
            Send(stream, "{\"C\":\"" + Guid.NewGuid().ToString("N") + "\",\"S\":1,\"M\":[]}");
            while (!aborted.Wait(TimeSpan.FromSeconds(10)))
            {
                Send(stream, "{}");
            }
            response.Close();
        }

        private static void Send(Stream stream, string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes("data: " + data + "\n\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static void Write(HttpListenerResponse response, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public void Dispose()
        {
            listener.Close();
            foreach (ManualResetEventSlim aborted in connections.Values)
            {
                aborted.Set();
            }
        }
    }
}
