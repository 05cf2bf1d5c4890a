/*
 * Runs an HttpListener on a free loopback port and serves it from a thread-pool task. It records
 * each request's method, path with query, Authorization and Content-Type headers, and body. Tests
 * read Requests after their send completes, and Dispose closes the listener, which ends the
 * serving loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace HttpPoster.Tests
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 that keeps each request it gets and answers 200 with "ok".
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        public class Received
        {
            public string Method, Url, Authorization, ContentType, Body;
        }

        public readonly string Url;
        public readonly List<Received> Requests = new List<Received>();
        private readonly HttpListener listener = new HttpListener();

        public TestServer()
        {
            Url = "http://127.0.0.1:" + FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(Serve);
        }

        /// <summary>
        /// Binding port 0 lets the system pick an unused port; the port is read and the socket
        /// stopped, so the listener can claim that port.
        /// </summary>
        public static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync fails once the listener is closed, and that ends the loop.
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                var request = context.Request;
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                // Serve adds entries from a thread-pool thread, so the list is locked while it
                // changes.
                lock (Requests)
                {
                    Requests.Add(new Received { Method = request.HttpMethod, Url = request.Url.PathAndQuery,
                        Authorization = request.Headers["Authorization"], ContentType = request.ContentType, Body = body });
                }
                byte[] answer = Encoding.UTF8.GetBytes("ok");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                // Closing the response sends it to the client.
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
