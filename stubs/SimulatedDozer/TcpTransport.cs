// Stand-in for the dozer's Wi-Fi link (part of the simulated dozer): listens on 127.0.0.1, feeds
// what it receives to the dozer and writes its replies back.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace SimulatedDozer
{
    public class TcpTransport : IDisposable
    {
        private readonly SimulatedDozer _dozer;
        private readonly TcpListener _listener;

        /// <summary>Port 0 takes any free port; Port then tells which.</summary>
        public TcpTransport(SimulatedDozer dozer, int port)
        {
            _dozer = dozer;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
        }

        public int Port { get; private set; }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var buffer = new byte[1024];
                try
                {
                    int read;
                    while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        var bytes = new byte[read];
                        Array.Copy(buffer, bytes, read);
                        foreach (var reply in _dozer.Feed(bytes))
                        {
                            await stream.WriteAsync(reply, 0, reply.Length);
                        }
                    }
                }
                catch (Exception)
                {
                    // the client went away
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
