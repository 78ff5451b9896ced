/*
 * Polls an instrument over Modbus TCP on port 502 and keeps the latest 16 coils and 64 holding
 * registers in public arrays. Connect creates the client, and Start launches a background thread
 * that every 100 ms reads both blocks under ioLock and copies them in. The write methods share
 * that lock, so client calls never overlap. isRunning reports whether the last poll pass
 * succeeded; Stop ends the thread, and Dispose stops and then disconnects. Connect, write and
 * disconnect failures are logged and swallowed.
 */
using System;
using System.Threading;
using EasyModbus;

namespace SLC1_N
{
    /// <summary>
    /// LL28 气密仪 Modbus TCP 客户端（端口 502）。Start 后台轮询线圈与保持寄存器到 ArrCoil / ArrRegister；
    /// UI 线程与状态机线程的调用都经 ioLock 串行；仪器离线时只记日志，不向调用者抛异常。
    /// </summary>
    public class ModbusTCP_28 : IDisposable
    {
        public const int CoilCount = 16;
        public const int RegisterCount = 64;

        /// <summary>
        /// Overwritten in place by the poll thread under ioLock. A pass that fails at either read
        /// leaves both arrays holding the previous successful values.
        /// </summary>
        public bool[] ArrCoil = new bool[CoilCount];
        public int[] ArrRegister = new int[RegisterCount];
        public volatile bool isRunning;

        private readonly object ioLock = new object();
        /// <summary>
        /// Guards only the polling flag and the thread reference, kept apart from ioLock so Stop
        /// can clear them without waiting on a slow read.
        /// </summary>
        private readonly object runLock = new object();
        private ModbusClient client;
        private Thread pollThread;
        private volatile bool polling;
        private string ipAddress;

        public bool Connect(string ip)
        {
            ipAddress = ip;
            lock (ioLock)
            {
                try
                {
                    // Any previous client is closed before it is replaced, so calling Connect
                    // again reconnects; Poll itself never reconnects.
                    client?.Disconnect();
                    client = new ModbusClient(ip, 502);
                    client.ConnectionTimeout = 1000;
                    client.Connect();
                    return true;
                }
                catch (Exception ex)
                {
                    mxlLog.Instance.Warning("LL28连接失败 " + ip, ex);
                    return false;
                }
            }
        }

        public void Start()
        {
            lock (runLock)
            {
                if (polling) return;
                polling = true;
                pollThread = new Thread(Poll) { IsBackground = true, Name = "LL28 " + ipAddress };
                pollThread.Start();
            }
        }

        public void Stop()
        {
            Thread thread;
            lock (runLock)
            {
                polling = false;
                thread = pollThread;
                pollThread = null;
            }
            // Waits at most 2 seconds for the loop to see polling as false, which it checks once
            // per pass after its sleep.
            thread?.Join(2000);
            isRunning = false;
        }

        public void Disconnect()
        {
            lock (ioLock)
            {
                try
                {
                    client?.Disconnect();
                }
                catch (Exception ex)
                {
                    mxlLog.Instance.Warning("LL28断开异常 " + ipAddress, ex);
                }
            }
            isRunning = false;
        }

        public void Dispose()
        {
            Stop();
            Disconnect();
        }

        private void Poll()
        {
            while (polling)
            {
                lock (ioLock)
                {
                    try
                    {
                        // Throwing here routes a missing or dropped connection into the catch,
                        // which clears isRunning for this pass.
                        if (client == null || !client.Connected) throw new InvalidOperationException("未连接");
                        bool[] coils = client.ReadCoils(0, CoilCount);
                        int[] registers = client.ReadHoldingRegisters(0, RegisterCount);
                        Array.Copy(coils, ArrCoil, CoilCount);
                        Array.Copy(registers, ArrRegister, RegisterCount);
                        isRunning = true;
                    }
                    catch (Exception)
                    {
                        isRunning = false;
                    }
                }
                Thread.Sleep(100);
            }
        }

        public void writeCoil(string addr, bool value)
        {
            lock (ioLock)
            {
                try
                {
                    if (client == null || !client.Connected) throw new InvalidOperationException("未连接");
                    // A non-numeric addr makes Convert.ToInt32 throw, which is logged like any
                    // other write failure.
                    client.WriteSingleCoil(Convert.ToInt32(addr), value);
                }
                catch (Exception ex)
                {
                    mxlLog.Instance.Warning("LL28写线圈失败 " + ipAddress + " 地址" + addr, ex);
                }
            }
        }

        public void writeRegisters(int addr, int[] values)
        {
            lock (ioLock)
            {
                try
                {
                    if (client == null || !client.Connected) throw new InvalidOperationException("未连接");
                    client.WriteMultipleRegisters(addr, values);
                }
                catch (Exception ex)
                {
                    mxlLog.Instance.Warning("LL28写寄存器失败 " + ipAddress + " 地址" + addr, ex);
                }
            }
        }

        /// <summary>寄存器 i（低字）与 i+1（高字）组成的浮点数。</summary>
        private float GetFloat(int i)
        {
            // Each register is masked to 16 bits before the two are joined. For example, low
            // 0x0000 and high 0x3F80 give bits 0x3F800000, which reads as 1.0f. i+1 must be below
            // RegisterCount, so i runs from 0 to 62.
            int bits = (ArrRegister[i] & 0xFFFF) | ((ArrRegister[i + 1] & 0xFFFF) << 16);
            return BitConverter.ToSingle(BitConverter.GetBytes(bits), 0);
        }

        public string readFloat(int i)
        {
            return GetFloat(i).ToString();
        }

        public string readFloatF2(int i)
        {
            return GetFloat(i).ToString("F2");
        }
    }
}
