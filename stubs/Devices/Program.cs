// Stand-ins for the station's outside devices (LL28 leak testers, line PLC, network barcode scanners),
// so SLC1_N can run without hardware. This file: the entry point, which picks the device by the first argument.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Devices
{
    static class Program
    {
        const string Usage =
            "usage: Devices.exe ll28 <ip> <leakValue> [testPressure=100]\n" +
            "       Devices.exe plc <ip> [port=502]\n" +
            "       Devices.exe scanner <ip> <port> <code1> [code2 ...]";

        static int Main(string[] args)
        {
            Console.SetOut(new System.IO.StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            string mode = args.Length > 0 ? args[0] : "";
            try
            {
                if (mode == "ll28" && (args.Length == 3 || args.Length == 4))
                    new Ll28(args[1], Num(args[2]), args.Length == 4 ? Num(args[3]) : 100f).Start();
                else if (mode == "plc" && (args.Length == 2 || args.Length == 3))
                    Plc.Start(args[1], args.Length == 3 ? int.Parse(args[2]) : 502);
                else if (mode == "scanner" && args.Length >= 4)
                    Scanner.Start(args[1], int.Parse(args[2]), args.Skip(3).ToArray());
                else
                {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(mode + ": " + ex.Message);
                return 1;
            }
            Thread.Sleep(Timeout.Infinite); // servers run on background threads
            return 0;
        }

        static float Num(string s) => float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
    }
}
