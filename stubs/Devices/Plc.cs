// Stand-in for the line PLC (Modbus TCP slave): keeps coils and registers and prints every write it receives.
using System;

namespace Devices
{
    static class Plc
    {
        public static void Start(string ip, int port)
        {
            var modbus = new ModbusServer(65536, 65536)
            {
                CoilWritten = (addr, value) => Console.WriteLine($"coil {addr} = {value}"),
                RegistersWritten = (addr, values) =>
                {
                    for (int k = 0; k < values.Length; k++)
                        Console.WriteLine($"register {addr + k} = {values[k]}");
                },
            };
            modbus.Start(ip, port);
        }
    }
}
