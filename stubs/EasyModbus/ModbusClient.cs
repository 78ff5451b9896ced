// Stand-in for the EasyModbusTCP library (not served by NuGet): a Modbus master speaking
// Modbus TCP (MBAP header) or, once SerialPort is set, Modbus RTU (CRC16), with the members
// SLC1_N calls.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace EasyModbus
{
    public class ModbusClient
    {
        private TcpClient tcpClient;
        private NetworkStream stream;
        private System.IO.Ports.SerialPort serialport;
        private ushort transactionId;

        public string IPAddress { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 502;
        public byte UnitIdentifier { get; set; } = 1;
        public int ConnectionTimeout { get; set; } = 1000;
        public int Baudrate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.Even;
        public StopBits StopBits { get; set; } = StopBits.One;

        /// <summary>Serial port name; setting it makes Connect open Modbus RTU instead of TCP.</summary>
        public string SerialPort { get; set; }

        public ModbusClient() { }

        public ModbusClient(string ipAddress, int port)
        {
            IPAddress = ipAddress;
            Port = port;
        }

        public ModbusClient(string serialPort)
        {
            SerialPort = serialPort;
        }

        public bool Connected
        {
            get
            {
                if (serialport != null) return serialport.IsOpen;
                return tcpClient != null && tcpClient.Connected;
            }
        }

        public void Connect()
        {
            if (!string.IsNullOrEmpty(SerialPort))
            {
                serialport = new System.IO.Ports.SerialPort(SerialPort, Baudrate, Parity, 8, StopBits);
                serialport.ReadTimeout = ConnectionTimeout;
                serialport.WriteTimeout = ConnectionTimeout;
                serialport.Open();
                return;
            }
            // Non-blocking connect polled with the timeout: no thread-pool thread is needed.
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { Blocking = false };
            try
            {
                socket.Connect(System.Net.IPAddress.Parse(IPAddress), Port);
            }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.WouldBlock || ex.SocketErrorCode == SocketError.InProgress)
            {
            }
            catch
            {
                socket.Close();
                throw;
            }
            if (!socket.Poll(ConnectionTimeout * 1000, SelectMode.SelectWrite) || socket.Poll(0, SelectMode.SelectError))
            {
                socket.Close();
                throw new IOException("connection failed: " + IPAddress + ":" + Port);
            }
            socket.Blocking = true;
            var client = new TcpClient { Client = socket };
            client.NoDelay = true;
            client.ReceiveTimeout = ConnectionTimeout;
            client.SendTimeout = ConnectionTimeout;
            tcpClient = client;
            stream = client.GetStream();
        }

        public void Connect(string ipAddress, int port)
        {
            IPAddress = ipAddress;
            Port = port;
            SerialPort = null;
            Connect();
        }

        public void Disconnect()
        {
            stream?.Close();
            tcpClient?.Close();
            stream = null;
            tcpClient = null;
            if (serialport != null)
            {
                if (serialport.IsOpen) serialport.Close();
                serialport.Dispose();
                serialport = null;
            }
        }

        public bool[] ReadCoils(int startingAddress, int quantity)
        {
            byte[] data = Request(1, new byte[] { Hi(startingAddress), Lo(startingAddress), Hi(quantity), Lo(quantity) });
            var coils = new bool[quantity];
            for (int i = 0; i < quantity; i++)
                coils[i] = (data[1 + i / 8] & (1 << (i % 8))) != 0;
            return coils;
        }

        public int[] ReadHoldingRegisters(int startingAddress, int quantity)
        {
            byte[] data = Request(3, new byte[] { Hi(startingAddress), Lo(startingAddress), Hi(quantity), Lo(quantity) });
            var registers = new int[quantity];
            for (int i = 0; i < quantity; i++)
                registers[i] = (short)((data[1 + 2 * i] << 8) | data[2 + 2 * i]);
            return registers;
        }

        public void WriteSingleCoil(int startingAddress, bool value)
        {
            Request(5, new byte[] { Hi(startingAddress), Lo(startingAddress), (byte)(value ? 0xFF : 0x00), 0x00 });
        }

        public void WriteSingleRegister(int startingAddress, int value)
        {
            Request(6, new byte[] { Hi(startingAddress), Lo(startingAddress), Hi(value), Lo(value) });
        }

        public void WriteMultipleRegisters(int startingAddress, int[] values)
        {
            var pdu = new byte[5 + values.Length * 2];
            pdu[0] = Hi(startingAddress); pdu[1] = Lo(startingAddress);
            pdu[2] = Hi(values.Length); pdu[3] = Lo(values.Length);
            pdu[4] = (byte)(values.Length * 2);
            for (int i = 0; i < values.Length; i++)
            {
                pdu[5 + 2 * i] = Hi(values[i]);
                pdu[6 + 2 * i] = Lo(values[i]);
            }
            Request(16, pdu);
        }

        private static byte Hi(int v) { return (byte)((v >> 8) & 0xFF); }
        private static byte Lo(int v) { return (byte)(v & 0xFF); }

        /// <summary>Sends one request and returns the reply's data after the function code.</summary>
        private byte[] Request(byte function, byte[] pdu)
        {
            // This stub throws IOException for every failure, whereas EasyModbus throws its own
            // types such as ConnectionException.
            if (!Connected) throw new IOException("not connected");
            byte[] reply = serialport != null ? RequestRtu(function, pdu) : RequestTcp(function, pdu);
            if ((reply[0] & 0x80) != 0)
                throw new IOException("Modbus exception " + reply[1] + " on function " + function);
            var data = new byte[reply.Length - 1];
            Array.Copy(reply, 1, data, 0, data.Length);
            return data;
        }

        private byte[] RequestTcp(byte function, byte[] pdu)
        {
            ushort id = ++transactionId;
            int length = pdu.Length + 2;
            var frame = new byte[6 + length];
            frame[0] = Hi(id); frame[1] = Lo(id);
            frame[4] = Hi(length); frame[5] = Lo(length);
            frame[6] = UnitIdentifier;
            frame[7] = function;
            Array.Copy(pdu, 0, frame, 8, pdu.Length);
            try
            {
                stream.Write(frame, 0, frame.Length);
                byte[] header = ReadExact(7);
                int rest = ((header[4] << 8) | header[5]) - 1;
                return ReadExact(rest);
            }
            catch
            {
                Disconnect();
                throw;
            }
        }

        private byte[] ReadExact(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new IOException("connection closed");
                read += n;
            }
            return buffer;
        }

        private byte[] RequestRtu(byte function, byte[] pdu)
        {
            var frame = new byte[pdu.Length + 4];
            frame[0] = UnitIdentifier;
            frame[1] = function;
            Array.Copy(pdu, 0, frame, 2, pdu.Length);
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)(crc & 0xFF);
            frame[frame.Length - 1] = (byte)(crc >> 8);
            serialport.DiscardInBuffer();
            serialport.Write(frame, 0, frame.Length);

            // Reply length: exceptions 5, reads 5 + byte count, writes 8.
            byte[] head = ReadSerial(3);
            int total = (head[1] & 0x80) != 0 ? 5 : (head[1] <= 4 ? 5 + head[2] : 8);
            var reply = new byte[total];
            Array.Copy(head, reply, 3);
            Array.Copy(ReadSerial(total - 3), 0, reply, 3, total - 3);
            ushort got = (ushort)(reply[total - 2] | (reply[total - 1] << 8));
            if (got != Crc16(reply, total - 2)) throw new IOException("CRC error");
            var pduReply = new byte[total - 3];
            Array.Copy(reply, 1, pduReply, 0, pduReply.Length);
            return pduReply;
        }

        private byte[] ReadSerial(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count) read += serialport.Read(buffer, read, count - read);
            return buffer;
        }

        public static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
