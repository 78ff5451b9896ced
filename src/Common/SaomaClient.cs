/*
 * Connect starts one background thread that loops: open a TcpClient, report status, read until the
 * stream ends, close, wait 2 s, and retry while running is set. Disconnect clears running and
 * closes the socket, which ends a blocked Read so the thread can leave its loop. Received bytes
 * are decoded as ASCII and gathered per connection, and Emit passes non-blank text to the callback
 * with its line-ending characters still attached. Every callback runs on the background thread,
 * not the caller's.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SLC1_N.Common
{
    /// <summary>
    /// 网口扫码枪客户端。Connect 在后台持续（重）连接；SendStartCommand 发送 "start" 触发扫码；
    /// 收到回车换行或达到 codeLength 个字符即把条码交给 onCodeReceived。
    /// </summary>
    public class SaomaClient
    {
        private readonly string ip;
        private readonly int port;
        private readonly Action<string> onCodeReceived;
        private readonly Action<string> onError;
        private readonly Action<string> onStatusChanged;
        /// <summary>
        /// Replaced on each connection attempt, so IsConnected and SendStartCommand act on
        /// whichever instance is current.
        /// </summary>
        private TcpClient client;
        /// <summary>
        /// Volatile so the background loops see the value Disconnect writes from another thread.
        /// </summary>
        private volatile bool running;

        /// <summary>
        /// Public and may be changed after construction; zero or less turns off length-based
        /// emission.
        /// </summary>
        public int codeLength;

        public SaomaClient(string ip, int port, int codeLength, Action<string> onCodeReceived, Action<string> onError, Action<string> onStatusChanged)
        {
            this.ip = ip;
            this.port = port;
            this.codeLength = codeLength;
            this.onCodeReceived = onCodeReceived;
            this.onError = onError;
            this.onStatusChanged = onStatusChanged;
        }

        public bool IsConnected
        {
            get { return client != null && client.Connected; }
        }

        public void Connect()
        {
            // A second call while running is set returns without starting another thread.
            if (running) return;
            running = true;
            new Thread(ConnectLoop) { IsBackground = true, Name = "Saoma " + ip + ":" + port }.Start();
        }

        public void Disconnect()
        {
            running = false;
            client?.Close();
        }

        public void SendStartCommand()
        {
            try
            {
                // When not connected the command is dropped without calling onError.
                if (!IsConnected) return;
                byte[] start = Encoding.ASCII.GetBytes("start");
                client.GetStream().Write(start, 0, start.Length);
            }
            catch (Exception ex)
            {
                onError?.Invoke("扫码枪发送start失败:" + ex.Message);
            }
        }

        private void ConnectLoop()
        {
            // Makes a run of failed attempts report only once, until a connection succeeds and
            // clears it.
            bool reported = false;
            while (running)
            {
                try
                {
                    client = new TcpClient();
                    client.Connect(ip, port);
                    reported = false;
                    onStatusChanged?.Invoke("扫码枪已连接");
                    ReceiveLoop(client.GetStream());
                    onStatusChanged?.Invoke("扫码枪连接断开");
                }
                catch (Exception ex)
                {
                    if (!reported)
                    {
                        reported = true;
                        onError?.Invoke("扫码枪连接失败:" + ex.Message);
                        onStatusChanged?.Invoke("扫码枪未连接");
                    }
                }
                // Closes the socket after both a normal end and a failure, before the next
                // attempt.
                client?.Close();
                // The sleep is skipped after Disconnect so the thread exits at once instead of 2 s
                // later.
                if (running) Thread.Sleep(2000);
            }
        }

        private void ReceiveLoop(NetworkStream stream)
        {
            byte[] buffer = new byte[1024];
            StringBuilder code = new StringBuilder();
            while (running)
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                // A zero-byte read means the peer closed; returning lets ConnectLoop report the
                // drop and reconnect.
                if (n <= 0) return;
                foreach (char c in Encoding.ASCII.GetString(buffer, 0, n))
                {
                    code.Append(c);
                    if (c == '\n')
                    {
                        // Emit clears the builder, so characters after a newline in the same chunk
                        // start a new code.
                        Emit(code);
                    }
                }
                // 无结束符的扫码枪：一次收到的数据已够条码长度即交出（带回车的等换行）
                if (codeLength > 0 && code.Length >= codeLength && code.ToString().IndexOf('\r') < 0 && !stream.DataAvailable)
                {
                    // Example: with codeLength 12, a 12-character chunk with no CR and nothing
                    // more queued is emitted whole; a 15-character chunk is emitted as all 15
                    // characters, not cut to 12.
                    Emit(code);
                }
            }
        }

        private void Emit(StringBuilder code)
        {
            string text = code.ToString();
            code.Clear();
            // Text made only of CR and LF, such as a bare "\r\n", is dropped.
            if (text.Trim('\r', '\n').Length > 0)
            {
                onCodeReceived?.Invoke(text);
            }
        }
    }
}
