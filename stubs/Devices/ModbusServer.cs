// Stand-in for the Modbus TCP slave side of the LL28 leak testers and the line PLC: MBAP framing,
// function codes 1 (read coils), 3 (read holding registers), 5 (write single coil),
// 6 (write single register), 16 (write multiple registers); other functions get exception 01.
using System;
using System.IO;
using System.Net.Sockets;

namespace Devices
{
    class ModbusServer
    {
        public readonly bool[] Coils;
        public readonly ushort[] Registers;
        public readonly object Lock = new object();

        /// <summary>Called (with Lock held) after a client wrote a coil: address, value.</summary>
        public Action<int, bool> CoilWritten = delegate { };
        /// <summary>Called (with Lock held) after a client wrote registers: start address, values.</summary>
        public Action<int, ushort[]> RegistersWritten = delegate { };

        public ModbusServer(int coils, int registers)
        {
            Coils = new bool[coils];
            Registers = new ushort[registers];
        }

        public void Start(string ip, int port) => TcpServer.Listen(ip, port, Serve);

        void Serve(NetworkStream stream)
        {
            var header = new byte[7];
            while (true)
            {
                ReadExactly(stream, header);
                int length = header[4] << 8 | header[5];
                if (length < 2 || length > 260) return; // not Modbus TCP
                var pdu = new byte[length - 1];
                ReadExactly(stream, pdu);
                byte[] reply = Handle(pdu);
                var frame = new byte[7 + reply.Length];
                Array.Copy(header, frame, 4);           // transaction id, protocol id
                frame[4] = (byte)((reply.Length + 1) >> 8);
                frame[5] = (byte)(reply.Length + 1);
                frame[6] = header[6];                   // unit id
                reply.CopyTo(frame, 7);
                stream.Write(frame, 0, frame.Length);
            }
        }

        static void ReadExactly(Stream s, byte[] buf)
        {
            for (int n = 0; n < buf.Length;)
            {
                int r = s.Read(buf, n, buf.Length - n);
                if (r <= 0) throw new EndOfStreamException();
                n += r;
            }
        }

        static int Word(byte[] b, int i) => b[i] << 8 | b[i + 1];

        byte[] Handle(byte[] pdu)
        {
            byte fc = pdu[0];
            if (fc != 1 && fc != 3 && fc != 5 && fc != 6 && fc != 16) return Error(fc, 1);
            if (pdu.Length < 5) return Error(fc, 3);
            int addr = Word(pdu, 1), arg = Word(pdu, 3);
            lock (Lock)
            {
                switch (fc)
                {
                    case 1: // read coils: arg = quantity
                    {
                        if (arg < 1 || arg > 2000) return Error(fc, 3);
                        if (addr + arg > Coils.Length) return Error(fc, 2);
                        var r = new byte[2 + (arg + 7) / 8];
                        r[0] = fc; r[1] = (byte)(r.Length - 2);
                        for (int i = 0; i < arg; i++)
                            if (Coils[addr + i]) r[2 + i / 8] |= (byte)(1 << (i % 8));
                        return r;
                    }
                    case 3: // read holding registers: arg = quantity
                    {
                        if (arg < 1 || arg > 125) return Error(fc, 3);
                        if (addr + arg > Registers.Length) return Error(fc, 2);
                        var r = new byte[2 + 2 * arg];
                        r[0] = fc; r[1] = (byte)(2 * arg);
                        for (int i = 0; i < arg; i++)
                        {
                            r[2 + 2 * i] = (byte)(Registers[addr + i] >> 8);
                            r[3 + 2 * i] = (byte)Registers[addr + i];
                        }
                        return r;
                    }
                    case 5: // write single coil: arg = 0xFF00 (on) or 0x0000 (off)
                        if (arg != 0xFF00 && arg != 0) return Error(fc, 3);
                        if (addr >= Coils.Length) return Error(fc, 2);
                        Coils[addr] = arg == 0xFF00;
                        CoilWritten(addr, Coils[addr]);
                        return Echo(pdu, 5);
                    case 6: // write single register: arg = value
                        if (addr >= Registers.Length) return Error(fc, 2);
                        Registers[addr] = (ushort)arg;
                        RegistersWritten(addr, new[] { (ushort)arg });
                        return Echo(pdu, 5);
                    case 16: // write multiple registers: arg = quantity, then byte count and values
                    {
                        if (arg < 1 || arg > 123 || pdu.Length < 6 + 2 * arg || pdu[5] != 2 * arg) return Error(fc, 3);
                        if (addr + arg > Registers.Length) return Error(fc, 2);
                        var values = new ushort[arg];
                        for (int i = 0; i < arg; i++)
                            Registers[addr + i] = values[i] = (ushort)Word(pdu, 6 + 2 * i);
                        RegistersWritten(addr, values);
                        return Echo(pdu, 5);
                    }
                    default:
                        return Error(fc, 1);
                }
            }
        }

        static byte[] Echo(byte[] pdu, int n)
        {
            var r = new byte[n];
            Array.Copy(pdu, r, n);
            return r;
        }

        static byte[] Error(byte fc, byte code) => new[] { (byte)(fc | 0x80), code };

        /// <summary>Float in two registers, low 16-bit word at i, high word at i + 1 (LL28 word order).</summary>
        public float GetFloat(int i) =>
            BitConverter.ToSingle(BitConverter.GetBytes(Registers[i] | Registers[i + 1] << 16), 0);

        public void SetFloat(int i, float value)
        {
            int bits = BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
            Registers[i] = (ushort)bits;
            Registers[i + 1] = (ushort)(bits >> 16);
        }
    }
}
