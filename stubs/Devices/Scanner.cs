// Stand-in for a network barcode scanner (TCP server): every "start" a client sends is answered with
// the next code of the list followed by "\r\n", one code a part; once all are sent, "start" gets no
// answer, as a scanner with no part in front of it.
using System;
using System.Text;

namespace Devices
{
    static class Scanner
    {
        public static void Start(string ip, int port, string[] codes)
        {
            int next = 0;
            object nextLock = new object();
            TcpServer.Listen(ip, port, stream =>
            {
                var buf = new byte[256];
                string pending = "";
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    pending += Encoding.ASCII.GetString(buf, 0, n);
                    int at;
                    while ((at = pending.IndexOf("start", StringComparison.Ordinal)) >= 0)
                    {
                        pending = pending.Substring(at + 5);
                        string code;
                        lock (nextLock)
                        {
                            if (next >= codes.Length) continue;
                            code = codes[next++];
                        }
                        byte[] answer = Encoding.ASCII.GetBytes(code + "\r\n");
                        stream.Write(answer, 0, answer.Length);
                        Console.WriteLine($"scanner {ip}:{port}: sent {code}");
                    }
                    if (pending.Length > 4) pending = pending.Substring(pending.Length - 4); // keep a possibly split "start"
                }
            });
        }
    }
}
