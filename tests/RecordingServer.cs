/*
 * Stands in for the game server on a loopback port chosen per instance. A background loop accepts
 * each request, sorts it by path into positions or debug messages, and answers with an ApiResult.
 * Both lists share the lock on locations, and the properties hand out copies, so tests can poll
 * while the loop adds entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading.Tasks;
using Common;

namespace Tests
{
    /// <summary>
    /// The game server's side for the tests, on a free loopback port: it records the positions and
    /// debug messages that ApiFactory posts and answers an ApiResult, refusing positions while
    /// RefusePositions is set.
    /// </summary>
    public sealed class RecordingServer : IDisposable
    {
        /// <summary>
        /// Web defaults give camelCase names and case-insensitive matching.
        /// </summary>
        private static readonly JsonSerializerOptions json = new JsonSerializerOptions(JsonSerializerDefaults.Web);
        private readonly HttpListener listener = new HttpListener();
        private readonly List<PlayerPacketToServer> locations = new List<PlayerPacketToServer>();
        private readonly List<DebugMessage> messages = new List<DebugMessage>();

        public RecordingServer()
        {
            // Port 0 makes the system pick a free port. The probe is stopped so HttpListener can
            // bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(Address);
            listener.Start();
            Task.Run(Serve);
        }

        public string Address { get; }
        public bool RefusePositions { get; set; }

        public PlayerPacketToServer[] Locations
        {
            get { lock (locations) return locations.ToArray(); }
        }

        public DebugMessage[] Messages
        {
            get { lock (locations) return messages.ToArray(); }
        }

        private async Task Serve()
        {
            while (true)
            {
                var context = await listener.GetContextAsync();
                var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
                var refused = false;
                lock (locations)
                {
                    // Only /api/location counts as a position; any other path is parsed as a
                    // DebugMessage.
                    if (context.Request.Url.AbsolutePath == "/api/location")
                    {
                        locations.Add(JsonSerializer.Deserialize<PlayerPacketToServer>(body, json));
                        // The position is recorded before deciding whether to refuse it, so
                        // refused sends still show in Locations.
                        refused = RefusePositions;
                    }
                    else
                        messages.Add(JsonSerializer.Deserialize<DebugMessage>(body, json));
                }
                // Refused answers set HasError with "refused". Every other answer has no error and
                // no message.
                var answer = new ApiResult<object> { HasError = refused, ErrorMessage = refused ? "refused" : null };
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(JsonSerializer.SerializeToUtf8Bytes(answer, json));
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            // Closing releases the port and makes the pending GetContextAsync fail, which ends
            // Serve.
            listener.Close();
        }
    }
}
