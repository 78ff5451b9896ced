// Stand-in for the network side of every device: a TCP listener (SO_REUSEADDR) that serves each client
// on its own background thread, so several connections to one device are all kept served.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Devices
{
    static class TcpServer
    {
        public static void Listen(string ip, int port, Action<NetworkStream> serve)
        {
            var listener = new TcpListener(IPAddress.Parse(ip), port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Console.WriteLine($"listening on {ip}:{port}");
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    new Thread(() =>
                    {
                        try { using (client) serve(client.GetStream()); }
                        catch (Exception) { } // client went away
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
