using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SLC1_N.Tests.TestUtil;

namespace SLC1_N.Tests
{
    /// <summary>
    /// Barcodes reaching the four code boxes (network scanner, keyboard scanner) and the MES
    /// check-in/out, with libMesHelper.so (the MES stand-in) loaded for real. The stand-in keeps its
    /// SNs for the whole test process, so every test takes fresh SNs from Sn().
    /// </summary>
    public class BarcodeMesTests : IDisposable
    {
        /// <summary>
        /// Shared by every test in the process and bumped with Interlocked, so no two tests get the
        /// same SN even when test classes run in parallel.
        /// </summary>
        private static int serial;
        private readonly Config config;
        /// <summary>
        /// Form1 keeps these as statics shared by all tests; they are captured here and put back in
        /// Dispose, so a test that goes online or saves MES settings does not leak into the next
        /// one.
        /// </summary>
        private readonly int savedHMes = Form1.hMes;
        private readonly bool savedSwitch = Form1.m_MESswitch;
        private readonly string savedAction = Form1.m_ActionName, savedTools = Form1.m_Tools, savedLine = Form1.m_LINE, savedFlow = Form1.G_CHECKFLOWID;

        public BarcodeMesTests()
        {
            // MES off, no serial scanners, no PLC; testers on loopback addresses nobody serves.
            config = new Config().With("MESswitch", false).With("SerialSaoma_Enabled", false)
                .With("TCPSaoma_Enabled", false).With("PLC_Mode", "");
            // Each tester channel gets its own loopback address with AutoConnect off. A test that
            // needs a live tester repoints one channel before building the Station.
            for (int ch = 1; ch <= 4; ch++)
                config.With("CH" + ch + "_IP", "127.0.77." + ch).With("CH" + ch + "_AutoConnect", false);
        }

        public void Dispose()
        {
            config.Dispose();
            // Restored after config.Dispose, so the statics end up as they were before the test,
            // whatever the config restore touched.
            Form1.hMes = savedHMes;
            Form1.m_MESswitch = savedSwitch;
            Form1.m_ActionName = savedAction;
            Form1.m_Tools = savedTools;
            Form1.m_LINE = savedLine;
            Form1.G_CHECKFLOWID = savedFlow;
        }

        /// <summary>Form1 after Form1_Load with the test's config; stops its loops and links on Dispose.</summary>
        private sealed class Station : IDisposable
        {
            public readonly Form1 Form = new Form1();

            public Station()
            {
                // Reading Handle creates the window handle before Form1_Load runs, as showing the
                // form would.
                IntPtr handle = Form.Handle;
                Call(Form, "Form1_Load", Form, EventArgs.Empty);
                Get<System.Windows.Forms.Timer>(Form, "timer_SaomaStart").Stop(); // only the test sends "start"
                // The testers are started on background tasks: wait until they poll, so Dispose stops them for good.
                Assert.True(Pump(() => Testers.All(t => Get<Thread>(t, "pollThread") != null), 10000));
            }

            private ModbusTCP_28[] Testers => new[] { Form.LL28CH1client, Form.LL28CH2client, Form.LL28CH3client, Form.LL28CH4client };

            public void Dispose()
            {
                // Cancel the form's loops first, so nothing reconnects while the links below are
                // being closed.
                Get<CancellationTokenSource>(Form, "cts")?.Cancel();
                Form.saomaClient1?.Disconnect();
                Form.saomaClient2?.Disconnect();
                foreach (ModbusTCP_28 tester in Testers) tester?.Dispose();
                // Disconnecting while holding plcLock keeps it from interleaving with any code
                // that holds the same lock.
                lock (Form.plcLock) Form.HCPLC_client?.Disconnect();
                Form.Dispose();
            }
        }

        /// <summary>
        /// Always "BM", the kind letter and a 7-digit counter: 10 characters, the code length the
        /// boxes accept. For example, Sn('K') with the counter at 42 gives "BMK0000042".
        /// </summary>
        private static string Sn(char kind) => "BM" + kind + Interlocked.Increment(ref serial).ToString("D7");

        private static string Text(Form1 form, string control) => Get<Control>(form, control).Text;

        private static void SetText(Form1 form, string control, string text) => Get<Control>(form, control).Text = text;

        /// <summary>
        /// Whole-line match after dropping empty lines, so "register 10 = 10" is not matched by a
        /// line such as "register 10 = 100".
        /// </summary>
        private static bool HasLine(Device device, string line) =>
            device.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Contains(line);

        private static int FreePort()
        {
            // Port 0 lets the OS pick an unused port. The listener is stopped at once so a Device
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private Device StartPlc()
        {
            int port = FreePort();
            // The PLC settings must be in the config before the Station is built, because
            // Form1_Load reads them. That is why callers create the PLC device ahead of the
            // Station.
            config.With("PLC_Mode", "TCP").With("PLC_IP", "127.0.0.1").With("PLC_Port", port);
            return new Device("127.0.0.1", port, "plc", "127.0.0.1", port.ToString());
        }

        /// <summary>Opens the MES link the way HQMES_Init does, without its MessageBox.</summary>
        private static void MesInit()
        {
            // The link stays open for the rest of the process, so later tests reuse the handle
            // instead of opening a second one.
            if (Form1.hMes != 0) return;
            // The callback delegate is kept in a static field so the garbage collector cannot
            // reclaim it while native code still holds the pointer.
            Form1.tempFunc = Form1.WriteLogFile;
            // length is the capacity of the message buffer and is passed by ref together with it.
            int handle = 0, length = 1024;
            Assert.Equal(0, Form1.MesInit(Form1.tempFunc, ref handle, new StringBuilder(length), ref length));
            Assert.NotEqual(0, handle);
            Form1.hMes = handle;
        }

        /// <summary>MES_Switch goes online; with the link open HQMES_Init returns true without a MessageBox.</summary>
        private static void MesOnline(Form1 form)
        {
            MesInit();
            Call(form, "MES_Switch");
            Assert.True(Form1.m_MESswitch);
            Assert.Equal("MES在线", Text(form, "lb_MESswitch"));
        }

        private static void Type(Form1 form, string keys)
        {
            // One character at a time, as a keyboard scanner delivers them.
            foreach (char key in keys) Call(form, "ProcessKeyPress", key);
        }

        // ---- jobs ----

        [Fact]
        public void NetworkScanner_StartCommandPutsTheScannedCodeInCh1AndCh2()
        {
            // Both scanners need their own listener. A released port can be handed out again, so
            // the second pick is retried until the two differ.
            int port1 = FreePort(), port2 = FreePort();
            while (port2 == port1) port2 = FreePort();
            config.With("TCPSaoma_Enabled", true).With("Saoma_IP1", "127.0.0.1").With("Saoma_Port1", port1)
                .With("Saoma_IP2", "127.0.0.1").With("Saoma_Port2", port2);
            using (new Device("127.0.0.1", port1, "scanner", "127.0.0.1", port1.ToString(), "NETCODE001"))
            using (new Device("127.0.0.1", port2, "scanner", "127.0.0.1", port2.ToString(), "NETCODE002"))
            using (var s = new Station())
            {
                Assert.True(Pump(() => s.Form.saomaClient1.IsConnected && s.Form.saomaClient2.IsConnected, 10000));
                // The Station stopped timer_SaomaStart, so these two calls are the only start
                // commands the scanners receive.
                Call(s.Form, "Slot_SaomaStart", 1, false);
                Call(s.Form, "Slot_SaomaStart", 2, false);

                Assert.True(Pump(() => Text(s.Form, "tb_CH1Code") == "NETCODE001" && Text(s.Form, "tb_CH2Code") == "NETCODE002"));
            }
        }

        [Fact]
        public void KeyboardScanner_FillsTheFourBoxesInOrderThenRoundRobin()
        {
            using (var s = new Station())
            {
                string[] codes = Enumerable.Range(0, 6).Select(i => Sn('K')).ToArray();
                foreach (string code in codes) Type(s.Form, code + "\r");

                // Six codes into four boxes: codes 0–3 fill CH1–CH4 in order, then codes 4 and 5
                // wrap round to CH1 and CH2, while CH3 and CH4 keep codes 2 and 3.
                Assert.Equal(codes[4], Text(s.Form, "tb_CH1Code"));
                Assert.Equal(codes[5], Text(s.Form, "tb_CH2Code"));
                Assert.Equal(codes[2], Text(s.Form, "tb_CH3Code"));
                Assert.Equal(codes[3], Text(s.Form, "tb_CH4Code"));
            }
        }

        [Fact]
        public void WrongLengthAndDuplicateCodes_AreRefusedWithAMessageAndTheBoxCleared()
        {
            using (var s = new Station())
            {
                // Setting Text runs the check. "SHORT" is 5 characters and "TOOLONGCODE" is 11;
                // both miss the limit of 10 and are cleared.
                SetText(s.Form, "tb_CH1Code", "SHORT");
                Assert.Equal("", Text(s.Form, "tb_CH1Code"));
                Assert.Equal("[CH1]当前条码长度5,限定10", Text(s.Form, "tb_CH1MainMessage"));

                SetText(s.Form, "tb_CH2Code", "TOOLONGCODE");
                Assert.Equal("", Text(s.Form, "tb_CH2Code"));
                Assert.Equal("[CH2]当前条码长度11,限定10", Text(s.Form, "tb_CH2MainMessage"));

                string code = Sn('D');
                SetText(s.Form, "tb_CH1Code", code);
                // A code already held by CH1 is refused on CH2. CH1 keeps it.
                SetText(s.Form, "tb_CH2Code", code);
                Assert.Equal(code, Text(s.Form, "tb_CH1Code"));
                Assert.Equal("", Text(s.Form, "tb_CH2Code"));
                Assert.Equal("[CH2]当前条码重复", Text(s.Form, "tb_CH2MainMessage"));
            }
        }

        [Theory]
        [InlineData(1, "button2_Click")]
        [InlineData(2, "button3_Click")]
        public void ClearButton_EmptiesTheBoxAndLetsTheSameCodeInAgain(int ch, string button)
        {
            using (var s = new Station())
            {
                string box = "tb_CH" + ch + "Code", code = Sn('B');
                Call(s.Form, "TCPCode_DataReceived", ch, code);
                Assert.Equal(code, Text(s.Form, box));

                Call(s.Form, button, s.Form, EventArgs.Empty);
                Assert.Equal("", Text(s.Form, box));
                // ch1_oldcode / ch2_oldcode hold the last accepted code for the repeat filter.
                // Only the clear button resets it, which is why the same code gets in again
                // afterwards.
                Assert.Equal("", Get<string>(s.Form, "ch" + ch + "_oldcode"));
                Assert.Equal("##", Text(s.Form, "lb_CH" + ch + "MES_INstatus"));
                Call(s.Form, "TCPCode_DataReceived", ch, code);
                Assert.Equal(code, Text(s.Form, box));

                // Without the clear button the same code again is dropped as a repeat.
                SetText(s.Form, box, "");
                // The box was emptied directly, so oldcode still holds the code and the repeat is
                // dropped.
                Call(s.Form, "TCPCode_DataReceived", ch, code);
                Assert.Equal("", Text(s.Form, box));
            }
        }

        [Fact]
        public void ValidCode_MesOffline_WritesTesterParametersAndPlcPermission()
        {
            // CH1 is moved to the address where the tester device below listens.
            config.With("CH1_IP", "127.0.77.21");
            using (new Device("127.0.77.21", 502, "ll28", "127.0.77.21", "0.5"))
            using (Device plc = StartPlc())
            using (var s = new Station())
            {
                Form1 f = s.Form;
                Assert.True(Pump(() => f.LL28CH1client.isRunning && f.HCPLC_client.Connected, 10000));
                SetText(f, "tb_CH1Code", Sn('P'));

                // The tester registers hold the parameter array from index 6 on. Each register is
                // masked to its low 16 bits, the width of a Modbus register, before the
                // comparison.
                int[] expected = f.GetYiqiParam(1, "P").GetArray();
                Assert.True(Pump(() => expected.Select((v, k) => (f.LL28CH1client.ArrRegister[6 + k] & 0xFFFF) == v).All(ok => ok)
                    && HasLine(plc, "register 10 = 10") && HasLine(plc, "coil 1008 = False") && HasLine(plc, "coil 1000 = False")));
            }
        }

        [Fact]
        public void MesOnline_NewSnPassesCheckIn_LabelPassAndPlcGets10()
        {
            using (Device plc = StartPlc())
            using (var s = new Station())
            {
                Assert.True(Pump(() => s.Form.HCPLC_client.Connected));
                MesOnline(s.Form);
                // Cleared first, so the StartsWith check below proves this check-in set a new flow
                // id.
                Form1.G_CHECKFLOWID = "";
                SetText(s.Form, "tb_CH1Code", Sn('I'));

                Assert.True(Pump(() => Text(s.Form, "lb_CH1MES_INstatus") == "PASS" && HasLine(plc, "register 10 = 10")));
                Assert.StartsWith("FLOW", Form1.G_CHECKFLOWID);
            }
        }

        [Fact]
        public void MesOnline_SnAlreadyCheckedOut_IsRefused_LabelNgAndPlcGets0()
        {
            using (Device plc = StartPlc())
            using (var s = new Station())
            {
                Assert.True(Pump(() => s.Form.HCPLC_client.Connected));
                MesOnline(s.Form);
                string sn = Sn('R');
                // The SN is checked in and out directly through MES, so the form's own check-in
                // must see it as already passed.
                Assert.True(Form1.ruzhan(sn, Form1.m_ActionName, Form1.m_Tools).pass);
                Assert.True(Form1.chuzhan(1, sn, Form1.m_ActionName, Form1.m_Tools, Form1.G_CHECKFLOWID, true).Item1);

                Assert.False(Form1.ruzhan(sn, Form1.m_ActionName, Form1.m_Tools).pass);
                SetText(s.Form, "tb_CH1Code", sn);
                Assert.True(Pump(() => Text(s.Form, "lb_CH1MES_INstatus") == "NG" && HasLine(plc, "register 10 = 0")));
                Assert.Equal("CH1 入站NG:SN已过站:" + sn, Text(s.Form, "tb_CH1MainMessage"));
            }
        }

        [Fact]
        public void CheckOut_PassesAfterCheckIn_AndIsRefusedForAnSnNeverCheckedIn()
        {
            MesInit();
            using (var s = new Station())
            {
                string a = Form1.m_ActionName, t = Form1.m_Tools, pass = Sn('O'), fail = Sn('O');
                Assert.Equal((true, "MES response:"), Form1.ruzhan(pass, a, t));
                Assert.StartsWith("FLOW", Form1.G_CHECKFLOWID);
                (bool ok, string msg) = Form1.chuzhan(1, pass, a, t, Form1.G_CHECKFLOWID, true);
                Assert.True(ok);
                Assert.Contains("测试PASS", msg);

                // Checking out with a failing result (false) also succeeds; only the message
                // differs from the passing case.
                Assert.True(Form1.ruzhan(fail, a, t).pass);
                (ok, msg) = Form1.chuzhan(1, fail, a, t, Form1.G_CHECKFLOWID, false);
                Assert.True(ok);
                Assert.Contains("过站成功", msg);

                // An SN never checked in, with an empty flow id, is refused.
                string never = Sn('O');
                (ok, msg) = Form1.chuzhan(1, never, a, t, "", true);
                Assert.False(ok);
                Assert.Equal("SN未入站:" + never, msg);
            }
        }

        [Fact]
        public void MesSettings_SaveAppliesAtOnceAndIsKeptInConfig()
        {
            // Save updates the Form1 statics at once and writes config.json. The class Dispose
            // puts the statics back.
            using (var settings = new Form_HQMESconfig())
                settings.Save("装配测试", "TOOL-9", "B");

            Assert.Equal(("装配测试", "TOOL-9", "B"), (Form1.m_ActionName, Form1.m_Tools, Form1.m_LINE));
            var json = new JsonConfig("config.json");
            Assert.Equal("装配测试", json.GetValue("MES_ActionName", ""));
            Assert.Equal("TOOL-9", json.GetValue("MES_Tools", ""));
            Assert.Equal("B", json.GetValue("MES_LINE", ""));
        }

        [Fact]
        public void ScannerSettings_SaveTcpIsUsedByTcpSaomaInit()
        {
            int port = FreePort();
            using (new Device("127.0.0.1", port, "scanner", "127.0.0.1", port.ToString(), "SETCODE001"))
            using (var set = new Form_SaomaSet("TCP"))
            using (var s = new Station())
            {
                Assert.True(set.SaveTcp("127.0.0.1", port, "127.0.0.1", port));
                // An octet of 300 makes the whole save fail, so the ports saved on the line above
                // stay in effect.
                Assert.False(set.SaveTcp("127.0.0.300", 1, "127.0.0.1", 1)); // refused: nothing saved
                Call(s.Form, "TCPSaoma_Init");

                Assert.True(Pump(() => s.Form.saomaClient1.IsConnected && s.Form.saomaClient2.IsConnected, 10000));
                Assert.Equal(port, Get<int>(s.Form.saomaClient1, "port"));
                Assert.Equal(port, Get<int>(s.Form.saomaClient2, "port"));
            }
        }

        [Fact]
        public void Timer1Tick_BlanksTheMesLabelsOnlyWhileMesIsOffline()
        {
            using (var s = new Station())
            {
                // Eight labels: the check-in and check-out status of each of the four channels.
                string[] labels = Enumerable.Range(1, 4).SelectMany(ch => new[] { "lb_CH" + ch + "MES_INstatus", "lb_CH" + ch + "MES_OUTstatus" }).ToArray();
                foreach (string label in labels) SetText(s.Form, label, "PASS");
                Call(s.Form, "timer1_Tick", s.Form, EventArgs.Empty);
                Assert.All(labels, label => Assert.Equal("", Text(s.Form, label)));

                // Only the label text is changed here, not m_MESswitch, so the tick decides by
                // what lb_MESswitch shows.
                SetText(s.Form, "lb_MESswitch", "MES在线");
                foreach (string label in labels) SetText(s.Form, label, "PASS");
                Call(s.Form, "timer1_Tick", s.Form, EventArgs.Empty);
                Assert.All(labels, label => Assert.Equal("PASS", Text(s.Form, label)));
            }
        }

        [Fact]
        public void MainMessages_AreClearedWhenTheClearTimerTicks()
        {
            using (var s = new Station())
            {
                var timer = Get<System.Windows.Forms.Timer>(s.Form, "timer_ClearMainMessage");
                // Shortened so the clear happens within Pump's default wait. The refused code is
                // what starts the timer.
                timer.Interval = 200;
                SetText(s.Form, "tb_CH1Code", "SHORT");
                SetText(s.Form, "tb_CH2Code", "SHORT");
                Assert.NotEqual("", Text(s.Form, "tb_CH1MainMessage"));
                Assert.True(timer.Enabled);

                Assert.True(Pump(() => Text(s.Form, "tb_CH1MainMessage") == "" && Text(s.Form, "tb_CH2MainMessage") == ""));
            }
        }

        // ---- branches ----

        [Fact]
        public void NetworkCode_LengthIsComparedAsText()
        {
            using (var s = new Station())
            {
                // " 10" has a leading space. The lengths are compared as text, so a 10-character
                // code is still refused.
                SetText(s.Form, "tb_CH1codeLeng", " 10");
                Call(s.Form, "TCPCode_DataReceived", 1, "ABCDEFGHIJ");

                Assert.Equal("", Text(s.Form, "tb_CH1Code"));
                Assert.Equal("CH1 当前条形码长度为10所设置的条码长度为 10", Text(s.Form, "tb_CH1MainMessage"));
            }
        }

        [Fact]
        public void CodeHeldByCh3_IsRefusedOnCh1()
        {
            using (var s = new Station())
            {
                string code = Sn('X');
                // The duplicate check covers all four boxes, not only the neighbouring one.
                SetText(s.Form, "tb_CH3Code", code);
                SetText(s.Form, "tb_CH1Code", code);

                Assert.Equal(code, Text(s.Form, "tb_CH3Code"));
                Assert.Equal("", Text(s.Form, "tb_CH1Code"));
                Assert.Equal("[CH1]当前条码重复", Text(s.Form, "tb_CH1MainMessage"));
            }
        }

        [Fact]
        public void NetworkCode_RepeatFilterSkipsOnlyBackToBackRepeats_AndStripsCrLf()
        {
            using (var s = new Station())
            {
                string a = Sn('F'), b = Sn('F');
                Call(s.Form, "TCPCode_DataReceived", 1, a + "\r\n");
                Assert.Equal(a, Text(s.Form, "tb_CH1Code"));
                // Only a back-to-back repeat is skipped: a after b counts as new and is taken
                // again. The CR LF is stripped before the box is filled.
                Call(s.Form, "TCPCode_DataReceived", 1, b + "\r\n");
                Call(s.Form, "TCPCode_DataReceived", 1, a + "\r\n");
                Assert.Equal(a, Text(s.Form, "tb_CH1Code"));
            }
        }

        [Fact]
        public void CheckInAnswerOtherThanMesResponse_IsFalse()
        {
            MesInit();
            // An empty SN is refused with its own message.
            Assert.Equal((false, "SN为空"), Form1.ruzhan("", "a", "t"));
            (bool pass, string msg) = Form1.ruzhan("BAD\"SN", "a", "t"); // the call itself fails: raw answer returned
            // With the quote in the SN the call fails, and its raw answer comes back as the
            // message.
            Assert.False(pass);
            Assert.Contains("SN格式错误", msg);
        }

        [Fact]
        public void KeyboardScanner_PauseLongerThanTimeoutDropsTheTypedPart()
        {
            using (var s = new Station())
            {
                string code = Sn('S');
                Type(s.Form, "JUNK");
                // Moving lastKeyTime a second back makes the next key arrive after the timeout, so
                // "JUNK" is thrown away before the code starts.
                Set(s.Form, "lastKeyTime", DateTime.Now.AddSeconds(-1));
                // The CR ends the code. The trailing LF must not produce a second entry, which the
                // empty CH2 box confirms.
                Type(s.Form, code + "\r\n");

                Assert.Equal(code, Text(s.Form, "tb_CH1Code"));
                Assert.Equal("", Text(s.Form, "tb_CH2Code"));
            }
        }

        [Fact]
        public void SerialScanners_EachAbsentPortShowsItsOwnFailure()
        {
            // The default port names (COM21, COM11) are absent here, so every Open fails.
            using (var st = new StationForm(load: false))
            {
                // The CH3 scanner's failure shows in CH1's message box and the CH4 scanner's in
                // CH2's.
                st.Call("SerialPort_Saoma_Init");
                Assert.Equal("CH3串口扫码枪打开失败", st.Text("tb_CH1MainMessage"));
                Assert.Equal("CH4串口扫码枪打开失败", st.Text("tb_CH2MainMessage"));
            }
        }

        [Fact]
        public void KeysInACodeBoxOrOnTheMonitoredForm_GoThroughTheScanBuffer()
        {
            using (var s = new Station())
            {
                string first = Sn('W'), second = Sn('W');
                // Typed into the CH3 box: swallowed and handed to the first empty box.
                foreach (char key in first + "\r")
                {
                    // Handled must be true for every key, so nothing is typed into the CH3 box
                    // itself.
                    var e = new KeyPressEventArgs(key);
                    Call(s.Form, "tb_CHxCode_KeyPress", Get<Control>(s.Form, "tb_CH3Code"), e);
                    Assert.True(e.Handled);
                }
                Assert.Equal(first, Text(s.Form, "tb_CH1Code"));
                Assert.Equal("", Text(s.Form, "tb_CH3Code"));

                // On the form itself keys count only while "扫码枪聚焦" is ticked.
                var off = new KeyPressEventArgs('Z');
                // The focus box is still unticked, so this key is left unhandled.
                Call(s.Form, "OnKeyPress", off);
                Assert.False(off.Handled);
                Get<CheckBox>(s.Form, "chk_SaomaFocus").Checked = true;
                foreach (char key in second + "\r") Call(s.Form, "OnKeyPress", new KeyPressEventArgs(key));
                Assert.Equal(second, Text(s.Form, "tb_CH2Code"));
            }
        }
    }
}
