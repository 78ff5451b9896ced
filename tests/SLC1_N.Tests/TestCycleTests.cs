/*
 * Drives channel 1 through a full leak test using Form1's own start-up, menu handler, state
 * machine, grid and record files. Station writes a config built from Settings plus per-test
 * overrides, starts TestUtil.Device instances in plc and ll28 roles (the second given the leak
 * value to report), builds Form1 as 工程师, runs Form1_Load, and waits until the CH1 client is
 * polling and the PLC is connected. A test sets a barcode, clicks a menu item, then pumps messages
 * until the step, labels, grid rows, TXT/CSV files or the devices' logs (Text) show the expected
 * state. Two tests call CH1machine or the timer tick directly so that each step runs at a known
 * moment. Station.Dispose cancels the loops before closing clients, devices, config and the temp
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SLC1_N.Common;
using Xunit;

namespace SLC1_N.Tests
{
    /// <summary>
    /// The leak test cycle of channel 1 through Form1's own start-up, menu, state machine and
    /// records, against the LL28 tester stand-in at 127.0.0.1 and the PLC stand-in at 127.0.0.5.
    /// </summary>
    public class TestCycleTests
    {
        /// <summary>
        /// Ten characters, matching CH1codeLeng "10" in Settings.
        /// </summary>
        private const string Code = "PART000001";

        [Fact]
        public void StartFromMenu_TestsPositiveThenNegative_AndSavesThePartOnce()
        {
            using (var s = new Station("1.5"))
            {
                // The barcode is set before the start command because scanning loads the P
                // parameters.
                s.Scan(Code);
                s.Menu("CH1仪器启动");

                // The first half's row appears while lb_Total is still 0: a part is counted only
                // after its last half.
                s.WaitFor(() => s.Rows.Count == 1, 10000);
                Assert.Equal("0", s.Text("lb_Total"));

                s.WaitForPart();
                // Two ": start," entries in the device log mean the tester was started once for
                // each half.
                Assert.Equal(2, Count(s.Tester.Text, ": start,"));
                Assert.Equal(2, s.Rows.Count);
                // New rows go on top, so row 0 is the later negative half and row 1 the earlier
                // positive half.
                Assert.StartsWith("[CH1负压]", s.Cell(0, 0));
                Assert.StartsWith("[CH1正压]", s.Cell(1, 0));
                Assert.All(s.Rows, r => Assert.Equal(Code, r.Cells[1].Value));
                Assert.All(s.Rows, r => Assert.Equal("OK", r.Cells[4].Value));
                Assert.Equal("OK", s.Text("lb_CH1_Result"));
                Assert.Equal("1", s.Text("lb_OKnumber"));
                // Once the part is done, the mode is back to 正压, ready for the next part.
                Assert.Equal("正压", s.Form.CH1NowMode);

                string record = s.Record();
                Assert.Contains("条形码 " + Code + " 结果OK", record);
                Assert.Contains("正压 测试压力100.00 泄漏量1.50", record);
                Assert.Contains("负压 测试压力100.00 泄漏量1.50", record);
                Assert.Contains("OK", s.Csv("在线OK"));

                // The PLC device logs coil writes; 1004 and 1008 go high by the end of the part.
                s.WaitFor(() => s.Plc.Text.Contains("coil 1004 = True"), 3000);
                Assert.Contains("coil 1008 = True", s.Plc.Text);
                Assert.Contains("coil 1000 = True", s.Plc.Text); // the N opmode
            }
        }

        [Fact]
        public void LeakAboveTheUpperLimit_EndsThePartAtOnceAsNG()
        {
            // A leak of 9 is above the upper limit of 5, so the part ends NG after the positive
            // half, with one start and one row.
            using (var s = new Station("9"))
            {
                s.Scan(Code);
                s.Menu("CH1仪器启动");

                s.WaitForPart();
                Assert.Equal(1, Count(s.Tester.Text, ": start,"));
                Assert.Single(s.Rows);
                Assert.StartsWith("[CH1正压]", s.Cell(0, 0));
                Assert.Equal("NG", s.Cell(0, 4));
                Assert.Equal("NG", s.Text("lb_CH1_Result"));
                Assert.Equal("1", s.Text("lb_NGnumber"));
                Assert.Equal("0", s.Text("lb_OKnumber"));
                Assert.Equal("正压", s.Form.CH1NowMode);
                Assert.Contains("NG", s.Csv("在线NG"));
                string record = s.Record();
                // The NG record holds only the positive half, because the negative half never ran.
                Assert.Contains("条形码 " + Code + " 结果NG 正压 测试压力100.00 泄漏量9.00", record);
            }
        }

        [Fact]
        public void ContinuousMode_RepeatsThePairBeforeThePartIsSaved()
        {
            // ContinueTest with a count of 2 repeats the positive/negative pair twice before the
            // part is counted.
            using (var s = new Station("1.5", ("ContinueTest", true), ("ContinueTestCount", 2)))
            {
                s.Scan(Code);
                s.Menu("CH1仪器启动");

                // Three rows in and the total is still 0, so the part is not saved between rounds.
                s.WaitFor(() => s.Rows.Count == 3, 20000);
                Assert.Equal("0", s.Text("lb_Total"));

                s.WaitForPart();
                Assert.Equal(4, s.Rows.Count);
                // Cells start with "[CH1", so Substring(4, 2) takes the mode: "[CH1负压]…" gives
                // "负压". Newest first, this reads N, P, N, P.
                Assert.Equal(new[] { "负压", "正压", "负压", "正压" }, s.Rows.Select(r => r.Cells[0].Value.ToString().Substring(4, 2)));
                Assert.Equal("1", s.Text("lb_OKnumber"));
                // Two 条形码 lines, one per round, while lb_OKnumber counts the part only once.
                string[] records = s.Record().Split('\n').Where(l => l.Contains("条形码")).ToArray();
                Assert.Equal(2, records.Length);
                Assert.All(records, r => Assert.Contains("条形码 " + Code + " 结果OK", r));
            }
        }

        [Fact]
        public void ResetFromMenu_DuringTheNegativeTest_ReturnsToPositiveStandby()
        {
            // A longer negative fill time (each unit is 0.1 s) keeps the negative test running
            // long enough to be reset mid-test.
            using (var s = new Station("1.5", ("1Nfulltime1", "50")))
            {
                s.Scan(Code);
                s.Menu("CH1仪器启动");
                s.WaitFor(() => s.Form.CH1NowMode == "负压" && s.Step == Form1.yiqi.test, 10000);

                s.Menu("CH1仪器-复位");

                // The reset returns to standby in positive mode, and the tester log shows an
                // abort.
                s.WaitFor(() => s.Step == Form1.yiqi.standby && s.Text("lb_CH1_Status") == "待机", 5000);
                Assert.Equal("正压", s.Form.CH1NowMode);
                Assert.Contains(": abort", s.Tester.Text);
                // AfterLast checks that a False write comes after the last True for coils 1008 and
                // 1000, so both were released by the reset.
                s.WaitFor(() => AfterLast(s.Plc.Text, "coil 1008 = True").Contains("coil 1008 = False")
                    && AfterLast(s.Plc.Text, "coil 1000 = True").Contains("coil 1000 = False"), 3000);
                // Only the finished positive half is in the grid; nothing is counted and no TXT
                // record is written.
                Assert.Single(s.Rows);
                Assert.Equal("0", s.Text("lb_Total"));
                Assert.Null(s.RecordOrNull());
            }
        }

        [Fact]
        public void TesterNotReadyWithinFiveSeconds_IsSentStartAgain()
        {
            // The PLC stand-in answers Modbus like a tester but never raises coil 2 (running).
            using (var mute = new TestUtil.Device("127.0.0.1", 502, "plc", "127.0.0.1"))
            using (var form = new Form1 { User = "工程师" })
            {
                // Form1_Load is not run; the handle is made and the CH1 client is set up by hand
                // instead.
                IntPtr handle = form.Handle;
                form.LL28CH1client = new ModbusTCP_28();
                try
                {
                    Assert.True(form.LL28CH1client.Connect("127.0.0.1"));
                    form.LL28CH1client.Start();
                    // The private per-channel deadlines, keyed by channel number; this reference
                    // stays live as the form changes the dictionary.
                    var deadlines = TestUtil.Get<IDictionary<int, DateTime>>(form, "prepareOutTime_Dictionary");

                    // Menu start plus two machine steps send the start and set the 5 s deadline,
                    // which must lie between now+4 s and now+5 s.
                    TestUtil.Call(form, "uiNavBar1_MenuItemClick", "CH1仪器启动", 0, 0);
                    form.CH1machine();
                    form.CH1machine();
                    Assert.InRange(deadlines[1], DateTime.Now.AddSeconds(4), DateTime.Now.AddSeconds(5));
                    // A step before the deadline leaves the machine in prepare, showing 准备.
                    form.CH1machine();
                    Assert.Equal(Form1.yiqi.prepare, TestUtil.Get<Form1.yiqi>(form, "ch1workstation"));
                    Assert.Equal("准备", form.lb_CH1_Status.Text);

                    // A reset while waiting drops the deadline, so the next wait starts a fresh one.
                    form.CH1yiqiParam_P = new yiqiParam();
                    TestUtil.Set(form, "CH1TestRecord", new TestRecord());
                    TestUtil.Call(form, "uiNavBar1_MenuItemClick", "CH1仪器-复位", 0, 0);
                    form.CH1machine();
                    // After the reset step the channel-1 deadline is gone.
                    Assert.False(deadlines.ContainsKey(1));
                    TestUtil.Call(form, "uiNavBar1_MenuItemClick", "CH1仪器启动", 0, 0);
                    form.CH1machine();
                    form.CH1machine();

                    // The deadline is moved into the past so that the timeout branch runs without
                    // waiting 5 s.
                    deadlines[1] = DateTime.Now.AddMilliseconds(-1);
                    // When the deadline has passed, the machine goes back to start and drops the
                    // deadline.
                    form.CH1machine();
                    Assert.Equal(Form1.yiqi.start, TestUtil.Get<Form1.yiqi>(form, "ch1workstation"));
                    Assert.False(deadlines.ContainsKey(1));
                    form.CH1machine();
                    Assert.Equal("启动", form.lb_CH1_Status.Text);
                    // Three start coil writes in total: the first start, the start after the
                    // reset, and the resend after the timeout.
                    Assert.True(TestUtil.Wait(() => Count(mute.Text, "coil 0 = True") == 3, 3000), mute.Text);
                }
                finally
                {
                    // The hand-made client is disposed in finally, even if an assertion fails.
                    form.LL28CH1client.Dispose();
                }
            }
        }

        [Fact]
        public void LinkStatus_NGWhenTheTesterStops_ReconnectedOnTheSixthFailingTick()
        {
            using (var s = new Station("1.5"))
            {
                // The timer is stopped so that only the ticks called below run, and the failing
                // ticks can be counted.
                TestUtil.Get<System.Windows.Forms.Timer>(s.Form, "timer_yiqiRun").Stop();
                Label status = s.Form.lb_CH1Communication_status;
                s.Tick();
                Assert.Equal("OK", status.Text);
                Assert.Equal(Color.Green, status.ForeColor);

                // With the device gone, the client stops; the next tick is the first failing one
                // and shows NG in red.
                s.Tester.Dispose();
                s.WaitFor(() => !s.Form.LL28CH1client.isRunning, 3000);
                s.Tick();
                Assert.Equal("NG", status.Text);
                Assert.Equal(Color.Red, status.ForeColor);

                // A new device listens again, but failing ticks 2–5 do not reconnect, which the
                // pause and the isRunning check confirm.
                s.Tester = new TestUtil.Device("127.0.0.1", 502, "ll28", "127.0.0.1", "1.5");
                for (int tick = 2; tick <= 5; tick++) s.Tick();
                Thread.Sleep(300);
                Assert.False(s.Form.LL28CH1client.isRunning);

                // The sixth failing tick reconnects; the tick after that shows OK and the counter
                // is back to 0.
                s.Tick();
                s.WaitFor(() => s.Form.LL28CH1client.isRunning, 3000);
                s.Tick();
                Assert.Equal("OK", status.Text);
                Assert.Equal(0, TestUtil.Get<int>(s.Form, "ch1ReconnectCount"));
            }
        }

        [Fact]
        public void ResultNeitherOKNorNG_IsAnAbortedRun_BackToStandbyWithoutRecord()
        {
            // A long positive fill time leaves room to stop the tester in the middle of the test.
            using (var s = new Station("1.5", ("1Pfulltime1", "50")))
            {
                s.Scan(Code);
                s.Menu("CH1仪器启动");
                s.WaitFor(() => s.Step == Form1.yiqi.test, 5000);

                // Writing coil 1 makes the tester stop, so the result is neither OK nor NG and the
                // machine aborts to standby with no row, count or record.
                s.Form.LL28CH1client.writeCoil("1", true); // stopped at the tester: coil 2 drops, result 0

                s.WaitFor(() => s.Step == Form1.yiqi.standby && s.Text("lb_CH1_Status") == "待机", 5000);
                Assert.Equal("", s.Text("lb_CH1_Result"));
                Assert.Equal(0, s.Form.pb_CH1progressBar.Value);
                Assert.Empty(s.Rows);
                Assert.Equal("0", s.Text("lb_Total"));
                Assert.Null(s.RecordOrNull());
            }
        }

        [Fact]
        public void LeakAbove2000_IsShownAs2000()
        {
            // The device reports a leak of 3000; the label caps the value at 2000, and the part is
            // NG.
            using (var s = new Station("3000"))
            {
                s.Scan(Code);
                s.Menu("CH1仪器启动");

                s.WaitForPart();
                Assert.Equal("2000", s.Text("lb_CH1_SmallLeak"));
                Assert.Equal("NG", s.Cell(0, 4));
                Assert.Equal("--", s.Cell(0, 3)); // above 2000 but no tester code
            }
        }

        [Fact]
        public void TesterCode_IsShownAsItsTextInTheGrid()
        {
            // For this reading, grid column 3 shows the tester code's text instead of "--".
            using (var s = new Station("5002"))
            {
                s.Scan(Code);
                s.Menu("CH1仪器启动");

                s.WaitForPart();
                Assert.Equal("超出平衡压差上限", s.Cell(0, 3));
                // The TXT record is TestRecord's text (AddTxT(int, string)); LeakNG_ARP is used
                // only by the grid and by the AddTxT(int, bool, string) that nothing calls.
                Assert.DoesNotContain("超出平衡压差上限", s.Record());
            }
        }

        /// <summary>
        /// Each search starts one past the last match, so overlapping matches count: "aa" is found
        /// twice in "aaa".
        /// </summary>
        private static int Count(string text, string part)
        {
            int n = 0;
            for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + 1)) n++;
            return n;
        }

        /// <summary>
        /// Returns the text after the last match, or "" when there is none.
        /// </summary>
        private static string AfterLast(string text, string part)
        {
            int i = text.LastIndexOf(part);
            return i < 0 ? "" : text.Substring(i + part.Length);
        }

        /// <summary>
        /// Config for one test, the PLC and CH1 tester stand-ins, and Form1 loaded with the user
        /// 工程师. Torn down without Form1_FormClosing, which asks by MessageBox.
        /// </summary>
        private sealed class Station : IDisposable
        {
            public readonly Form1 Form;
            public readonly TestUtil.Device Plc;
            public TestUtil.Device Tester;
            /// <summary>
            /// A unique folder per station, used as Save_Path and deleted on Dispose.
            /// </summary>
            private readonly string dir = Path.Combine(Path.GetTempPath(), "slc1n-cycle-" + Guid.NewGuid().ToString("N"));
            private readonly TestUtil.Config config;

            /// <summary>Every key the cycle depends on, so leftovers in config.json don't matter.</summary>
            private static readonly (string, object)[] Settings = new (string, object)[]
            {
                ("MESswitch", false), ("TCPSaoma_Enabled", false), ("SerialSaoma_Enabled", false),
                ("CH1_IP", "127.0.0.1"), ("CH2_IP", "127.0.0.2"), ("CH3_IP", "127.0.0.3"), ("CH4_IP", "127.0.0.4"),
                ("CH1_AutoConnect", true), ("CH2_AutoConnect", false), ("CH3_AutoConnect", false), ("CH4_AutoConnect", false),
                ("PLC_Mode", "TCP"), ("PLC_IP", "127.0.0.5"), ("PLC_Port", 502), ("CH1codeLeng", "10"),
                ("Save_Excel", false), ("Save_TXT", true), ("Save_CSV", true), ("ContinueTest", false), ("ContinueTestCount", 1),
            }.Concat(from mode in new[] { "P", "N" }
                     from pair in new (string, object)[]
                     {
                         // 0.1 s per phase: one tester cycle takes about 1 s
                         ("fulltime", "1"), ("balantime", "1"), ("testtime1", "1"), ("exhausttime", "1"),
                         ("leaktoplimit", "5"), ("leaklowlimit", "-5"), ("opmode", mode == "N"),
                     }
                     select ("1" + mode + pair.Item1 + "1", pair.Item2)).ToArray();

            /// <summary>
            /// leak is the value the ll28 device reports. The per-test settings are written after
            /// Settings, so a test key follows the default with the same key.
            /// </summary>
            public Station(string leak, params (string key, object value)[] settings)
            {
                Directory.CreateDirectory(dir);
                config = new TestUtil.Config().With("Save_Path", dir);
                foreach (var (key, value) in Settings.Concat(settings)) config.With(key, value);
                try
                {
                    // Under Mono the four connects Form1_Load starts at once on pool threads can time
                    // out (1 s) and then wait for the 3 s reconnect; a larger pool and one connect
                    // made beforehand avoid that.
                    ThreadPool.SetMinThreads(16, 16);
                    // The two devices start in parallel.
                    Task<TestUtil.Device> plc = Task.Run(() => new TestUtil.Device("127.0.0.5", 502, "plc", "127.0.0.5"));
                    Task<TestUtil.Device> tester = Task.Run(() => new TestUtil.Device("127.0.0.1", 502, "ll28", "127.0.0.1", leak));
                    try
                    {
                        // finally keeps whichever device did start, so that Dispose in the catch
                        // can close it.
                        Task.WaitAll(plc, tester);
                    }
                    finally
                    {
                        Plc = plc.Status == TaskStatus.RanToCompletion ? plc.Result : null;
                        Tester = tester.Status == TaskStatus.RanToCompletion ? tester.Result : null;
                    }
                    using (var warm = new ModbusTCP_28()) warm.Connect("127.0.0.1");

                    // The static MES switch is cleared before the form is built.
                    Form1.m_MESswitch = false;
                    Form = new Form1 { User = "工程师" };
                    // Reads the handles of the form and both grids so that their windows exist
                    // before Form1_Load runs.
                    IntPtr handle = Form.Handle;
                    handle = Form.DataGridView1.Handle;
                    handle = Form.DataGridView2.Handle;
                    TestUtil.Call(Form, "Form1_Load", null, EventArgs.Empty);
                    // Start-up counts as done only when the CH1 client is polling and the PLC is
                    // connected.
                    WaitFor(() => Form.LL28CH1client.isRunning && Form.HCPLC_client.Connected, 8000);
                }
                catch
                {
                    // A partly built station is torn down before the exception goes on.
                    Dispose();
                    throw;
                }
            }

            /// <summary>
            /// Reads the private CH1 state field by reflection.
            /// </summary>
            public Form1.yiqi Step => TestUtil.Get<Form1.yiqi>(Form, "ch1workstation");

            /// <summary>
            /// Leaves out the grid's empty new-row placeholder.
            /// </summary>
            public List<DataGridViewRow> Rows => Form.DataGridView1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();

            public string Cell(int row, int column) => Convert.ToString(Rows[row].Cells[column].Value);

            public string Text(string control) => TestUtil.Get<Control>(Form, control).Text;

            /// <summary>A barcode in the CH1 box, as a scanner leaves it; this loads the P parameters.</summary>
            public void Scan(string code) => TestUtil.Get<Control>(Form, "tb_CH1Code").Text = code;

            public void Menu(string item) => TestUtil.Call(Form, "uiNavBar1_MenuItemClick", item, 0, 0);

            public void Tick() => TestUtil.Call(Form, "timer_yiqiRun_Tick", null, EventArgs.Empty);

            public void WaitFor(Func<bool> condition, int timeoutMs)
            {
                // A timeout reports the CH1 step and the tester's log to help locate where the
                // cycle stopped.
                Assert.True(TestUtil.Pump(condition, timeoutMs), "timed out at CH1 step " + Step + "; tester:\n" + Tester?.Text);
            }

            /// <summary>Until the part is counted and the machine is back in standby.</summary>
            public void WaitForPart() => WaitFor(() => Text("lb_Total") == "1" && Step == Form1.yiqi.standby, 15000);

            public string RecordOrNull()
            {
                // null when there is no TXT file; SingleOrDefault throws if there is more than
                // one.
                string file = Directory.GetFiles(dir, "*_1.txt").SingleOrDefault();
                return file == null ? null : File.ReadAllText(file);
            }

            public string Record() => RecordOrNull() ?? throw new Xunit.Sdk.XunitException("no TXT record in " + dir);

            /// <summary>
            /// Exactly one channel-1 CSV is expected in the given result folder.
            /// </summary>
            public string Csv(string folder) => File.ReadAllText(Directory.GetFiles(Path.Combine(dir, folder), "1_*.csv").Single());

            public void Dispose()
            {
                try
                {
                    if (Form != null)
                    {
                        TestUtil.Get<CancellationTokenSource>(Form, "cts")?.Cancel();
                        // Pumping for 600 ms lets a step already under way finish after the
                        // cancel.
                        TestUtil.Pump(() => false, 600); // lets a machine step that is under way finish
                        foreach (ModbusTCP_28 client in new[] { Form.LL28CH1client, Form.LL28CH2client, Form.LL28CH3client, Form.LL28CH4client })
                            client?.Dispose();
                        Form.HCPLC_client?.Disconnect();
                        Form.Dispose();
                    }
                }
                finally
                {
                    // The devices, config and temp folder are always released, even if tearing
                    // down the form throws.
                    Tester?.Dispose();
                    Plc?.Dispose();
                    config.Dispose();
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
