/*
 * Runs the server and client end to end over loopback TCP. Each test starts its own host on a port
 * the system has just reported free, drives it through client or a raw ISampleService channel, and
 * polls with waitFor until the effect appears before asserting.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace wcftransceiver.tests
    {
    public class serviceTests
        {
        private static server startHost()
            {
            // Port 0 lets the system pick a free port; the listener is stopped before hoststart so
            // the host can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var host = new server();
            host.port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            host.hoststart();
            return host;
            }

        /// <summary>
        /// Polls every 50 ms for at most 20 seconds and returns either way, so a timeout shows up
        /// as the following Assert failing.
        /// </summary>
        private static void waitFor(Func<bool> done)
            {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20)) Thread.Sleep(50);
            }

        [Fact]
        public void client_audio_is_played_by_the_host_in_order()
            {
            string speaker = Path.GetTempFileName();
            // With the file deleted, the speaker's appends start from nothing, so the bytes read
            // back hold only this test's audio.
            File.Delete(speaker);
            Environment.SetEnvironmentVariable("XNA_SPEAKER", speaker);
            server host = startHost();
            // A second Start on the same window aborts the first host and listens again.
            host.hoststart();

            var sender = new client();
            sender.port = host.port;
            sender.init();
            byte[] first = { 1, 2, 3, 4 };
            byte[] second = { 5, 6, 7, 8, 9, 10 };
            sender.Send(first);
            sender.Send(second);

            // Waits for at least 10 bytes, the 4 of first plus the 6 of second.
            waitFor(() => File.Exists(speaker) && new FileInfo(speaker).Length >= first.Length + second.Length);
            Assert.Equal(first.Concat(second).ToArray(), File.ReadAllBytes(speaker));
            }

        [Fact]
        public void SendMessage_prints_the_text()
            {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
                {
                server host = startHost();
                var factory = new System.ServiceModel.ChannelFactory<ISampleService>(
                    new System.ServiceModel.NetTcpBinding(), new System.ServiceModel.EndpointAddress(host.URL));
                factory.CreateChannel().SendMessage("hello");

                waitFor(() => output.ToString().Contains("Message receive:hello"));
                Assert.Contains("Message receive:hello", output.ToString());
                }
            finally
                {
                Console.SetOut(console);
                }
            }
        }
    }
