/*
 * Runs Form1 through StationForm and checks four things: the status labels after start-up, the
 * operator lock on the code-length boxes, channel parameters passed from config into the tester's
 * registers, and TestRecord's text as written to the daily TXT file. StationForm makes the form's
 * window handle, can run Form1_Load through reflection, and on Dispose stops the machine loops,
 * tester clients, scanners and PLC link. Config keys must be set with With before a StationForm is
 * built, because Form1_Load reads them. Code that uses a tester client first calls
 * WaitTestersStarted so that its poll thread is running.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SLC1_N.Common;
using Xunit;

namespace SLC1_N.Tests
{
    /// <summary>Start-up, test parameters to the tester, daily TXT record.</summary>
    public class StartupTests
    {
        [Fact]
        public void Start_WithNoDevice_RunsTheMachinesAndShowsTheLinksDown()
        {
            // The inner using is disposed first, so the form is torn down before the offline
            // config is disposed.
            using (StationForm.OfflineConfig())
            using (var st = new StationForm())
            {
                // Each of the four channel state machines has to reach 待机 within 2.5 s while
                // messages are pumped.
                for (int ch = 1; ch <= 4; ch++)
                {
                    // c gives the lambda and the failure message their own copy of the channel
                    // number.
                    int c = ch;
                    Assert.True(TestUtil.Pump(() => st.Text("lb_CH" + c + "_Status") == "待机", 2500), "CH" + c + " not 待机");
                }

                st.Call("timer_yiqiRun_Tick", null, EventArgs.Empty);
                for (int ch = 1; ch <= 4; ch++)
                {
                    Assert.Equal("NG", st.Text("lb_CH" + ch + "Communication_status"));
                }
                // No part has been tested, so all counters are zero and the rate is formatted as
                // "0%".
                Assert.Equal("0", st.Text("lb_Total"));
                Assert.Equal("0", st.Text("lb_OKnumber"));
                Assert.Equal("0", st.Text("lb_NGnumber"));
                Assert.Equal("0%", st.Text("lb_OKRate"));
            }
        }

        [Fact]
        public void Start_AsOperator_CodeLengthsLockedAndKeptInConfig()
        {
            using (var cfg = StationForm.OfflineConfig())
            {
                // Set before the form is built so that start-up loads 12 into tb_CH3codeLeng.
                cfg.With("CH3codeLeng", "12");
                using (var st = new StationForm())
                {
                    // The form starts with the user 操作员, and for that user the code-length boxes
                    // are disabled.
                    Assert.Equal("操作员", st.Form.User);
                    Assert.False(st.Get<TextBox>("tb_CH1codeLeng").Enabled);
                    Assert.Equal("12", st.Text("tb_CH3codeLeng"));

                    // The box is disabled, so no focus events fire; the text is set directly and
                    // the Validated handler is called by hand, as leaving the box would.
                    TextBox box = st.Get<TextBox>("tb_CH1codeLeng");
                    box.Text = "8";
                    st.Call("tb_codeLeng_Validated", box, EventArgs.Empty);
                    // A fresh JsonConfig reads config.json from disk, which shows the handler
                    // saved the value and did not only keep it in memory.
                    Assert.Equal("8", new JsonConfig("config.json").GetValue<string>("CH1codeLeng", ""));
                }
            }
        }

        [Fact]
        public void Params_FromConfig_ReachTheTesterRegisters()
        {
            using (var cfg = StationForm.OfflineConfig())
            using (new TestUtil.Device("127.0.0.2", 502, "ll28", "127.0.0.2", "1.5"))
            {
                // Keys follow channel + mode + name + "1", so "2N…1" is CH2's negative set. Only
                // some fields are set; the rest keep their defaults, which the register checks
                // below show.
                cfg.With("CH2_IP", "127.0.0.2")
                   .With("2Nfulltime1", "33").With("2Nbalantime1", "12").With("2Nrelievedelay1", "4")
                   .With("2Nfptoplimit1", "250.5").With("2Nleaktoplimit1", "7.5").With("2Nleaklowlimit1", "-2.5")
                   .With("2Nevolume1", "12.25").With("2Npunit1", 3).With("2Nlunit1", 2)
                   .With("2Pleaktoplimit1", "4.5").With("3Pfptoplimit1", "222");
                using (var st = new StationForm())
                {
                    Form1 f = st.Form;
                    // yiqiParamInit is called again here so the parameters are read from the
                    // config just written.
                    st.Call("yiqiParamInit");
                    yiqiParam n = f.GetYiqiParam(2, "N");
                    Assert.Equal(7.5f, n.leaktoplimit);
                    Assert.Equal(33, n.fulltime);
                    // No opmode key is set, yet the N set has opmode true.
                    Assert.True(n.opmode);
                    Assert.Equal(4.5f, f.GetYiqiParam(2, "P").leaktoplimit);
                    // CH1 N is untouched, so it keeps the default leak upper limit of 5; CH3 N
                    // likewise keeps fptoplimit 300, while CH3 P takes 222 from config.
                    Assert.Equal(5f, f.GetYiqiParam(1, "N").leaktoplimit);
                    Assert.Equal(222f, f.GetYiqiParam(3, "P").fptoplimit);
                    Assert.Equal(300f, f.GetYiqiParam(3, "N").fptoplimit);

                    ModbusTCP_28 c = f.LL28CH2client;
                    // Waits for the poll threads before the client is used, so that a Stop can't
                    // meet a thread that has not started yet.
                    Assert.True(st.WaitTestersStarted());
                    // On a small Mono box the first connect at start can time out; the timer's reconnect follows.
                    Assert.True(TestUtil.Pump(() => c.isRunning, 10000), "CH2 tester not polled");
                    // The block is written from holding register 1006, and the poll places it at
                    // ArrRegister[6], so register 1000+i is read back as ArrRegister[i].
                    c.writeRegisters(1006, n.GetArray());
                    // Index 28 holds lunit (2), the last word written, so seeing it together with
                    // index 6 means the whole block has been read back.
                    Assert.True(TestUtil.Wait(() => c.ArrRegister[6] == 33 && c.ArrRegister[28] == 2, 3000), "block not read back");

                    // Seven integer words: fulltime 33, balantime 12, two defaults 20 and 10, two
                    // zeros, then relievedelay 4.
                    Assert.Equal(new[] { 33, 12, 20, 10, 0, 0, 4 }, c.ArrRegister.Skip(6).Take(7).ToArray());
                    // Floats take two registers each, at 13, 15, … 25: fptoplimit 250.5, the
                    // defaults 100, 50 and -50, then leak limits 7.5 and -2.5 and evolume 12.25.
                    Assert.Equal(250.5f, float.Parse(c.readFloat(13)));
                    Assert.Equal(100f, float.Parse(c.readFloat(15)));
                    Assert.Equal(50f, float.Parse(c.readFloat(17)));
                    Assert.Equal(-50f, float.Parse(c.readFloat(19)));
                    Assert.Equal(7.5f, float.Parse(c.readFloat(21)));
                    Assert.Equal(-2.5f, float.Parse(c.readFloat(23)));
                    Assert.Equal(12.25f, float.Parse(c.readFloat(25)));
                    // punit 3 follows the floats at index 27, just before lunit at 28.
                    Assert.Equal(3, c.ArrRegister[27]);
                }
            }
        }

        /// <summary>
        /// Symmetric limits: top 5 gives an upper limit of 5 and a lower limit of -5.
        /// </summary>
        private static yiqiParam Limits(float top)
        {
            return new yiqiParam { leaktoplimit = top, leaklowlimit = -top };
        }

        /// <summary>Fills the record as the result step does after an OK pass.</summary>
        private static void Pass(TestRecord r, bool positive, string code, string pressure, string leak)
        {
            r.Code = code;
            // Positive halves get ±5 and negative halves ±6, so the record text shows which limits
            // went with which half.
            r.SetStep(positive, Limits(positive ? 5 : 6), pressure, leak, true);
        }

        private static string[] Lines(string text)
        {
            // StringSplitOptions.None keeps empty pieces, so a trailing newline would yield an
            // extra "" and fail Assert.Single.
            return text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        }

        [Fact]
        public void Record_PassThenNegative_IsOneLineInTheDailyTxt()
        {
            // CH4: every finished part is stored with AddRecord before GetRecordList.
            var ch4 = new TestRecord();
            Pass(ch4, true, "C4000001", "100.00", "1.50");
            Pass(ch4, false, "C4000001", "-80.00", "2.25");
            // Both halves of the round are stored as one record, so the list has exactly one line
            // holding both halves.
            ch4.AddRecord();
            string text = ch4.GetRecordList();
            string line = Assert.Single(Lines(text));
            Assert.Contains("条形码 C4000001 结果OK", line);
            Assert.Contains("正压 测试压力100.00 泄漏量1.50 泄漏上限5 泄漏下限-5", line);
            Assert.Contains("负压 测试压力-80.00 泄漏量2.25 泄漏上限6 泄漏下限-6", line);

            // CH1 (no continuous test): the open round is listed without AddRecord.
            var ch1 = new TestRecord();
            // With no AddRecord call, GetRecordList still lists the open round as one line.
            Pass(ch1, true, "C1000001", "100.00", "1.50");
            Pass(ch1, false, "C1000001", "-80.00", "2.25");
            Assert.Contains("负压 测试压力-80.00 泄漏量2.25", Assert.Single(Lines(ch1.GetRecordList())));

            // A unique temp folder per run, so no file left by an earlier run can be read.
            string dir = Path.Combine(Path.GetTempPath(), "slc1n_txt_" + Guid.NewGuid().ToString("N"));
            // load: false skips Form1_Load, so no tester threads start and Dispose does not wait
            // for them.
            using (var st = new StationForm(load: false))
            {
                try
                {
                    st.Form.filesave.Path = dir;
                    // Each AddTxT call appends its text as one line to "<today>_<channel>.txt"
                    // under filesave.Path; two calls give two lines.
                    st.Form.AddTxT(4, text);
                    st.Form.AddTxT(4, ch1.GetRecordList());
                    string file = Path.Combine(dir, DateTime.Today.ToString("yyyy-MM-dd") + "_4.txt");
                    Assert.True(File.Exists(file), "no " + file);
                    string[] written = File.ReadAllLines(file);
                    Assert.Equal(new[] { text, ch1.GetRecordList() }, written);
                }
                finally
                {
                    // The folder is removed even when an assertion fails.
                    if (Directory.Exists(dir)) Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void Record_ContinuousPasses_AreAllListedWithNoEmptyEntry()
        {
            var ch4 = new TestRecord();
            // Two rounds of the same part; the leak values "1.50" and "1.51" mark the order.
            for (int i = 0; i < 2; i++)
            {
                Pass(ch4, true, "C4000002", "100.00", "1.5" + i);
                Pass(ch4, false, "C4000002", "-80.00", "2.5" + i);
                ch4.AddRecord();
            }
            string[] lines = Lines(ch4.GetRecordList());
            // Exactly two lines: one per AddRecord, with no empty entry after the stored rounds.
            Assert.Equal(2, lines.Length);
            Assert.Contains("泄漏量1.50", lines[0]);
            Assert.Contains("泄漏量1.51", lines[1]);
            Assert.All(lines, l => Assert.Contains("结果OK", l));
        }

        [Fact]
        public void Record_NgAtNegative_IsOneNgLineWithTheFailedHalf()
        {
            // The result step fills the failed half and sets Result false; CH4 then calls AddRecord, CH1 does not.
            var ch4 = new TestRecord();
            var ch1 = new TestRecord();
            // Both records go through the same steps, but only ch4 is stored with AddRecord, which
            // is the difference between the channels.
            var records = new[] { (ch4, "C4000003"), (ch1, "C1000003") };
            foreach (var (r, code) in records)
            {
                Pass(r, true, code, "100.00", "1.50");
                Pass(r, false, code, "-80.00", "9.00");
                // Result false after both halves turns the record into NG while it still holds the
                // failed negative half.
                r.Result = false;
            }
            ch4.AddRecord();
            foreach (var (r, code) in records)
            {
                string line = Assert.Single(Lines(r.GetRecordList()));
                Assert.Contains("条形码 " + code + " 结果NG", line);
                Assert.Contains("负压 测试压力-80.00 泄漏量9.00", line);
            }
        }
    }

    /// <summary>
    /// Form1 as the program starts it (handle created so worker threads post to this thread), torn
    /// down without FormClosing: machine loops cancelled, tester clients stopped, PLC and scanners closed.
    /// </summary>
    internal sealed class StationForm : IDisposable
    {
        /// <summary>
        /// The form is built by this field initialiser, before the constructor body reads its
        /// Handle.
        /// </summary>
        public readonly Form1 Form = new Form1();

        /// <summary>Testers at unused loopback addresses, no PLC, no scanners, MES off.</summary>
        public static TestUtil.Config OfflineConfig()
        {
            // Every channel IP points at a loopback address where nothing listens, and PLC,
            // scanners and MES are switched off, so start-up makes no outside connection.
            return new TestUtil.Config()
                .With("CH1_IP", "127.0.0.11").With("CH2_IP", "127.0.0.12")
                .With("CH3_IP", "127.0.0.13").With("CH4_IP", "127.0.0.14")
                .With("PLC_Mode", "").With("TCPSaoma_Enabled", false)
                .With("SerialSaoma_Enabled", false).With("MESswitch", false);
        }

        /// <summary>
        /// Records whether Form1_Load ran, so that Dispose waits for tester threads only when there
        /// can be some.
        /// </summary>
        private readonly bool loaded;

        public StationForm(bool load = true)
        {
            // Reading Handle creates the window, which has to exist before Form1_Load and before
            // any worker thread posts to it.
            IntPtr handle = Form.Handle;
            loaded = load;
            if (load) Call("Form1_Load", null, EventArgs.Empty);
        }

        /// <summary>
        /// A new array on each read; a client that was never made is null.
        /// </summary>
        private ModbusTCP_28[] Clients => new[] { Form.LL28CH1client, Form.LL28CH2client, Form.LL28CH3client, Form.LL28CH4client };

        /// <summary>
        /// Waits for Form1_Load's background StartTester calls to reach ModbusTCP_28.Start: a Stop
        /// (reconnect tick, Dispose) overlapping that Start can Join a thread not yet started.
        /// </summary>
        public bool WaitTestersStarted()
        {
            // A null client counts as started. Otherwise the private pollThread is read by
            // reflection until it is alive, for up to 10 s per client; All stops at the first
            // timeout and returns false.
            return Clients.All(c => c == null || TestUtil.Wait(() => TestUtil.Get<Thread>(c, "pollThread")?.IsAlive == true, 10000));
        }

        public T Get<T>(string name) => TestUtil.Get<T>(Form, name);

        public object Call(string name, params object[] args) => TestUtil.Call(Form, name, args);

        public string Text(string control) => Get<Control>(control).Text;

        /// <summary>Runs a menu item as uiNavBar1 does.</summary>
        public void Menu(string item) => Call("uiNavBar1_MenuItemClick", item, 0, 0);

        public void Dispose()
        {
            // The machine loops are cancelled first so that no step uses a client while the
            // clients are disposed.
            Get<CancellationTokenSource>("cts")?.Cancel();
            if (loaded) WaitTestersStarted();
            foreach (ModbusTCP_28 c in Clients)
            {
                c?.Dispose();
            }
            Form.saomaClient1?.Disconnect();
            Form.saomaClient2?.Disconnect();
            // The PLC is disconnected under plcLock, and only if it is still connected.
            lock (Form.plcLock)
            {
                if (Form.HCPLC_client?.Connected == true) Form.HCPLC_client.Disconnect();
            }
            // The form is disposed last, after every link that could post to it is closed.
            Form.Dispose();
        }
    }
}
