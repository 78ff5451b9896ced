// Stand-in for one LL28 air-leak tester (Modbus TCP slave on port 502): runs a timed test cycle
// (prepare, fill, balance, test, exhaust) when coil 0 is set and reports a fixed leak value and OK/NG.
using System;
using System.Threading;
using static System.FormattableString;

namespace Devices
{
    class Ll28
    {
        // Coils: 0 start, 1 abort, 2 cycle running.
        // Registers: 6..9 fill/balance/test/exhaust time (0.1 s), 21 leak upper limit (float), 23 leak lower limit (float),
        // 27/28 units, 34 phase (0 idle, 1 prepare .. 5 exhaust), 38 leak value (float), 41 result (1 OK, 2 NG), 57 test pressure (float).
        // A block written at 1006 and up also lands at 6 and up (register 1006 + k -> 6 + k).
        const int CoilStart = 0, CoilAbort = 1, CoilRunning = 2;
        const int RegTimes = 6, RegUpper = 21, RegLower = 23, RegPhase = 34, RegLeak = 38, RegResult = 41, RegPressure = 57;
        const int ParamBlock = 1006, ParamShift = 1000;
        static readonly string[] PhaseNames = { "", "prepare", "fill", "balance", "test", "exhaust" };

        readonly ModbusServer modbus = new ModbusServer(64, 1200);
        readonly string ip;
        readonly float leak, pressure;
        int cycle; // bumped on every start and abort; a cycle thread stops when it no longer matches

        public Ll28(string ip, float leak, float pressure)
        {
            this.ip = ip;
            this.leak = leak;
            this.pressure = pressure;
        }

        public void Start()
        {
            modbus.CoilWritten = OnCoil;
            modbus.RegistersWritten = OnRegisters;
            modbus.Start(ip, 502);
            Console.WriteLine(Invariant($"ll28 {ip}: leak value {leak}, test pressure {pressure}"));
        }

        void OnRegisters(int addr, ushort[] values)
        {
            for (int k = 0; k < values.Length; k++)
                if (addr + k >= ParamBlock && addr + k - ParamShift < modbus.Registers.Length)
                    modbus.Registers[addr + k - ParamShift] = values[k];
        }

        void OnCoil(int addr, bool value) // runs with modbus.Lock held
        {
            if (!value) return;
            if (addr == CoilStart)
            {
                modbus.Coils[CoilStart] = false;
                StartCycle();
            }
            else if (addr == CoilAbort)
            {
                modbus.Coils[CoilAbort] = false;
                cycle++;
                modbus.Coils[CoilRunning] = false;
                modbus.Registers[RegResult] = 0;
                modbus.Registers[RegPhase] = 0;
                Console.WriteLine($"ll28 {ip}: abort");
            }
        }

        void StartCycle()
        {
            var r = modbus.Registers;
            // Phase durations in seconds: prepare 0.5 s, then the written times; the whole cycle lasts at least 1 s.
            var seconds = new[] { 0, 0.5, r[RegTimes] / 10.0, r[RegTimes + 1] / 10.0, r[RegTimes + 2] / 10.0, r[RegTimes + 3] / 10.0 };
            double total = seconds[1] + seconds[2] + seconds[3] + seconds[4] + seconds[5];
            if (total < 1.0) seconds[5] += 1.0 - total;
            float upper = modbus.GetFloat(RegUpper), lower = modbus.GetFloat(RegLower);
            int id = ++cycle;

            modbus.Coils[CoilRunning] = true;
            r[RegResult] = 0;
            r[RegPhase] = 1;
            modbus.SetFloat(RegPressure, pressure);
            modbus.SetFloat(RegLeak, leak);
            Console.WriteLine(Invariant($"ll28 {ip}: start, fill {seconds[2]} s, balance {seconds[3]} s, test {seconds[4]} s, exhaust {seconds[5]} s, limits [{lower}, {upper}], units {r[27]}/{r[28]}"));

            new Thread(() => Run(id, seconds, lower, upper)) { IsBackground = true }.Start();
        }

        void Run(int id, double[] seconds, float lower, float upper)
        {
            for (int phase = 1; phase < PhaseNames.Length; phase++)
            {
                lock (modbus.Lock)
                {
                    if (id != cycle) return;
                    modbus.Registers[RegPhase] = (ushort)phase;
                }
                Thread.Sleep(TimeSpan.FromSeconds(seconds[phase]));
            }
            lock (modbus.Lock)
            {
                if (id != cycle) return;
                bool ok = leak >= lower && leak <= upper;
                modbus.Registers[RegResult] = (ushort)(ok ? 1 : 2);
                modbus.Registers[RegPhase] = 0;
                modbus.Coils[CoilRunning] = false;
                Console.WriteLine(Invariant($"ll28 {ip}: result {(ok ? "OK" : "NG")} (41 = {(ok ? 1 : 2)}), leak {leak} vs limits [{lower}, {upper}]"));
            }
        }
    }
}
