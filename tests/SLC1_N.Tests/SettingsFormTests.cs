using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyModbus;
using SLC1_N.Common;
using Xunit;

namespace SLC1_N.Tests
{
    /// <summary>Login, roles and settings forms.</summary>
    public class SettingsFormTests
    {
        /// <summary>
        /// Code length boxes, enabled only for the roles that may change them.
        /// </summary>
        private static readonly string[] CodeBoxes = { "tb_CH1codeLeng", "tb_CH2codeLeng", "tb_CH3codeLeng", "tb_CH4codeLeng" };

        private static bool LogOn(string role, string password)
        {
            using (var frm = new Form_LogOn()) return frm.LogOn(role, password);
        }

        private static T Read<T>(string key) => new JsonConfig("config.json").GetValue<T>(key, default(T));

        private static bool OpenFormOf<T>() => Application.OpenForms.OfType<T>().Any();

        /// <summary>
        /// Slot_PLC_WriteCoil is private, so it is bound to the form by reflection and used as the
        /// dialog's signal handler.
        /// </summary>
        private static Form1.MySignalHandler Slot(Form1 f)
        {
            MethodInfo m = typeof(Form1).GetMethod("Slot_PLC_WriteCoil", BindingFlags.Instance | BindingFlags.NonPublic);
            return (Form1.MySignalHandler)Delegate.CreateDelegate(typeof(Form1.MySignalHandler), f, m);
        }

        [Fact]
        public void LogOn_ShippedPasswords_SwitchRole_WrongOneIsRefused()
        {
            using (new TestUtil.Config())
            using (var st = new StationForm(load: false))
            {
                var shipped = new Dictionary<string, string> { { "操作员", "1111" }, { "工程师", "2222" }, { "管理员", "3333" }, { "厂商", "8888" } };
                foreach (var role in shipped)
                {
                    Assert.True(LogOn(role.Key, role.Value), role.Key);
                    Assert.Equal(role.Key, st.Form.User);
                    Assert.Equal(role.Key, st.Form.lb_User.Text);
                }

                // A failed log-on keeps the role that was logged on before.
                Assert.True(LogOn("工程师", "2222"));
                Assert.False(LogOn("管理员", "2222"));
                Assert.Equal("工程师", st.Form.User);
                Assert.Equal("工程师", st.Form.lb_User.Text);
            }
        }

        [Fact]
        public void LogOn_AsVendor_ArmsAutoLogout()
        {
            using (new TestUtil.Config())
            using (var st = new StationForm(load: false))
            {
                // Vendor log-on starts a 600000 ms (10 minute) timer, and its tick logs the vendor
                // out.
                Timer clear = st.Get<Timer>("UserClear");
                Assert.False(clear.Enabled);
                Assert.True(LogOn("厂商", "8888"));
                Assert.True(clear.Enabled);
                Assert.Equal(600000, clear.Interval);

                st.Call("UserClear_Tick", clear, EventArgs.Empty);
                // Where the tick falls back to depends on the machine name the form checks, so the
                // expected role is worked out the same way.
                string expected = Environment.MachineName.Trim() == "devpc.example" ? "厂商" : "操作员";
                Assert.Equal(expected, st.Form.User);
                Assert.Equal(expected, st.Form.lb_User.Text);
            }
        }

        [Fact]
        public void Menu_RoleGating()
        {
            using (new TestUtil.Config())
            using (var st = new StationForm(load: false))
            {
                // Each entry holds the role, its password, the CH1 state expected after the start
                // menu, and whether the code length boxes are enabled.
                foreach (var role in new[] { ("管理员", "3333", Form1.yiqi.standby, true), ("操作员", "1111", Form1.yiqi.standby, false), ("工程师", "2222", Form1.yiqi.start, false), ("厂商", "8888", Form1.yiqi.start, true) })
                {
                    Assert.True(LogOn(role.Item1, role.Item2));
                    // Reset to standby each round, so a start left by the previous role does not
                    // count for this one.
                    TestUtil.Set(st.Form, "ch1workstation", Form1.yiqi.standby);
                    st.Menu("CH1仪器启动");
                    Assert.True(role.Item3 == st.Get<Form1.yiqi>("ch1workstation"), role.Item1 + " start");
                    Assert.All(CodeBoxes, b => Assert.True(role.Item4 == st.Get<TextBox>(b).Enabled, role.Item1 + " " + b));

                    st.Menu("高级功能设置");
                    bool opened = OpenFormOf<LeakCompensate>();
                    // Closed here so the next role's check starts with no such form open.
                    foreach (var frm in Application.OpenForms.OfType<LeakCompensate>().ToList()) frm.Close();
                    Assert.True(opened == (role.Item1 == "厂商"), role.Item1 + " 高级功能设置");
                }

                // Logging off returns to the operator role and locks the code length boxes again.
                st.Menu("注销");
                Assert.Equal("操作员", st.Form.User);
                Assert.Equal("操作员", st.Form.lb_User.Text);
                Assert.All(CodeBoxes, b => Assert.False(st.Get<TextBox>(b).Enabled, b));
            }
        }

        [Fact]
        public void UserManagement_NewPassword_IsTheOneLogOnTakes()
        {
            using (new TestUtil.Config())
            using (new StationForm(load: false))
            using (var um = new UserManagement())
            {
                Assert.True(um.SetPassword("工程师", "e-42", "e-42"));
                Assert.False(LogOn("工程师", "2222"));
                Assert.True(LogOn("工程师", "e-42"));

                // A confirmation that does not match is refused, and the saved password stays as
                // it was.
                Assert.False(um.SetPassword("工程师", "e-43", "e-44"));
                Assert.Equal("e-42", Read<string>("Pwd_工程师"));
            }
        }

        [Fact]
        public void SaveSettings_NewFolder_TakesTheNextTxtRecord()
        {
            string dir = Path.Combine(Path.GetTempPath(), "slc1n_save_" + Guid.NewGuid().ToString("N"));
            using (new TestUtil.Config())
            using (var st = new StationForm(load: false))
            using (var frm = new Form_Save())
            {
                try
                {
                    frm.Save(false, true, false, dir);
                    Assert.Equal(dir, st.Form.filesave.Path);
                    Assert.True(st.Form.filesave.TXT);
                    Assert.False(st.Form.filesave.CSV);
                    Assert.Equal(dir, Read<string>("Save_Path"));
                    Assert.False(Read<bool>("Save_CSV"));

                    st.Call("CreateFile", 2, true, "C2000001", "record C2000001");
                    // The file is named with today's date in yyyy-MM-dd and then _<channel>.txt,
                    // here _2.
                    string file = Path.Combine(dir, DateTime.Today.ToString("yyyy-MM-dd") + "_2.txt");
                    Assert.Equal(new[] { "record C2000001" }, File.ReadAllLines(file));
                }
                finally
                {
                    if (Directory.Exists(dir)) Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void NetworkSet_NewAddress_IsUsedByTheReconnect()
        {
            using (StationForm.OfflineConfig())
            using (var st = new StationForm())
            using (new TestUtil.Device("127.0.0.21", 502, "ll28", "127.0.0.21", "1.5"))
            using (var frm = new Form_NetworkSet())
            {
                Form1 f = st.Form;
                Assert.True(st.WaitTestersStarted());
                string[] ips = { "127.0.0.21", "127.0.0.12", "127.0.0.13", "127.0.0.14" };
                Func<bool> tickOk = () =>
                {
                    st.Call("timer_yiqiRun_Tick", null, EventArgs.Empty);
                    return st.Text("lb_CH1Communication_status") == "OK";
                };

                // An octet of 256 makes the whole save fail. CH1 keeps the address it had from the
                // config.
                Assert.False(frm.Save(new[] { "127.0.0.256", ips[1], ips[2], ips[3] }, new[] { true, true, true, true }));
                Assert.Equal("127.0.0.11", f.ch1ipaddress);

                Assert.True(frm.Save(ips, new[] { false, true, true, true }));
                Assert.Equal("127.0.0.21", f.ch1ipaddress);
                Assert.Equal("127.0.0.21", Read<string>("CH1_IP"));
                Assert.False(Read<bool>("CH1_AutoConnect"));
                // With CH1's AutoConnect off, twelve ticks in a row must never report the link OK.
                for (int i = 0; i < 12; i++) Assert.False(tickOk());

                Assert.True(frm.Save(ips, new[] { true, true, true, true }));
                Assert.True(TestUtil.Pump(tickOk, 8000), "CH1 not reconnected");
            }
        }

        [Fact]
        public void TestParams_Save_UpdatesLiveSetConfigAndModeCoil()
        {
            using (StationForm.OfflineConfig())
            using (var st = new StationForm())
            using (var frm = new Electricity())
            {
                var coils = new List<(int, bool)>();
                frm.Signal_PLC_WriteCoil += (addr, on) => coils.Add((addr, on));
                yiqiParam live = st.Form.GetYiqiParam(3, "N");
                var p = new yiqiParam
                {
                    fulltime = 31, balantime = 11, testtime1 = 21, exhausttime = 9, evolume = 1.5f,
                    fptoplimit = 280, fplowlimit = 90, balanpremax = 40, balanpremin = -40,
                    leaktoplimit = 7.5f, leaklowlimit = -2.5f, punit = 2, lunit = 1, opmode = true,
                };

                frm.Save(3, "N", p);

                // The live object is updated in place, so anything holding the reference sees the
                // new values.
                Assert.Same(live, st.Form.GetYiqiParam(3, "N"));
                Assert.Equal(p.GetArray(), live.GetArray());
                Assert.True(live.opmode);
                Assert.Equal("7.5", Read<string>("3Nleaktoplimit1"));
                Assert.Equal(2, Read<int>("3Npunit1"));
                Assert.True(Read<bool>("3Nopmode1"));
                Assert.Equal(new[] { (1002, false) }, coils);

                // The live value is spoiled on purpose; yiqiParamInit must reload the saved set
                // from config.
                st.Form.GetYiqiParam(3, "N").leaktoplimit = 0;
                st.Call("yiqiParamInit");
                Assert.Equal(p.GetArray(), st.Form.GetYiqiParam(3, "N").GetArray());
            }
        }

        [Fact]
        public void PlcControl_WriteCoil_ReachesThePlcOnlyWhileConnected()
        {
            using (var plc = new TestUtil.Device("127.0.0.5", 502, "plc", "127.0.0.5"))
            using (var st = new StationForm(load: false))
            using (var frm = new Form_PLCcontrol())
            {
                st.Form.HCPLC_client = new ModbusClient();
                frm.Signal_PLC_WriteCoil += Slot(st.Form);

                // No connection yet, so this write must not reach the PLC. Only the write after
                // Connect does.
                frm.WriteCoil(1003, true);
                st.Form.HCPLC_client.Connect("127.0.0.5", 502);
                frm.WriteCoil(1002, true);

                Assert.True(TestUtil.Pump(() => plc.Text.Contains("coil 1002 = True"), 5000), plc.Text);
                Assert.DoesNotContain("coil 1003", plc.Text);
            }
        }

        [Fact]
        public void PlcTcp_Connect_IsSavedAndUsedAtNextStart()
        {
            using (var cfg = StationForm.OfflineConfig())
            using (new TestUtil.Device("127.0.0.5", 1502, "plc", "127.0.0.5", "1502"))
            {
                cfg.With("PLC_IP", "127.0.0.6").With("PLC_Port", 502);
                using (var st = new StationForm(load: false))
                using (var frm = new Form_PLC_TCP())
                {
                    st.Form.HCPLC_client = new ModbusClient();
                    // A failed connect saves nothing, so PLC_Mode keeps its empty value.
                    Assert.False(frm.ConnectPLC("127.0.0.7", 1502));
                    Assert.Equal("", Read<string>("PLC_Mode"));

                    Assert.True(frm.ConnectPLC("127.0.0.5", 1502));
                    Assert.True(st.Form.HCPLC_client.Connected);
                    Assert.Equal("TCP", Read<string>("PLC_Mode"));
                    Assert.Equal("127.0.0.5", Read<string>("PLC_IP"));
                    Assert.Equal(1502, Read<int>("PLC_Port"));
                }

                // PLC_Init connects once, on a pool thread with a 1 s timeout, and never retries; on a
                // 2-core Mono box a busy pool at start-up can make it time out (reported).
                System.Threading.ThreadPool.GetMinThreads(out int workers, out int io);
                // At least 16 pool threads for the restart below, restored in finally so other
                // tests keep the default pool sizing.
                System.Threading.ThreadPool.SetMinThreads(Math.Max(workers, 16), io);
                try
                {
                    using (var st = new StationForm())
                    {
                        Assert.True(TestUtil.Wait(() => st.Form.HCPLC_client.Connected, 5000), "PLC not reconnected at start");
                        Assert.Equal("127.0.0.5", st.Form.HCPLC_client.IPAddress);
                        Assert.Equal(1502, st.Form.HCPLC_client.Port);
                    }
                }
                finally
                {
                    System.Threading.ThreadPool.SetMinThreads(workers, io);
                }
            }
        }

        [Fact]
        public void RootSet_ScannersOff_AreNotStartedNextTime()
        {
            using (var cfg = StationForm.OfflineConfig())
            using (var frm = new Form_RootSet())
            {
                cfg.With("TCPSaoma_Enabled", true);
                // Both scanner kinds off, so the next start creates no scanner clients.
                frm.Save(false, false);
                Assert.False(Read<bool>("TCPSaoma_Enabled"));

                using (var st = new StationForm())
                {
                    Assert.Null(st.Form.saomaClient1);
                    Assert.Null(st.Form.saomaClient2);
                    Assert.False(st.Form.tcpSaoma_Enabled);
                    Assert.False(st.Form.serialport_saoma_Enabled);
                }
            }
        }

        [Fact]
        public void LeakCompensate_Save_SetsContinuousTestWithinRange()
        {
            using (new TestUtil.Config())
            using (var st = new StationForm(load: false))
            using (var frm = new LeakCompensate())
            {
                frm.Save(true, 5);
                Assert.True(st.Form.m_ContinueTest);
                Assert.Equal(5, st.Form.m_ContinueTestCount);
                Assert.True(Read<bool>("ContinueTest"));
                Assert.Equal(5, Read<int>("ContinueTestCount"));

                // The count is clamped to 1..999: 5000 becomes 999 and 0 becomes 1.
                frm.Save(false, 5000);
                Assert.False(st.Form.m_ContinueTest);
                Assert.Equal(999, st.Form.m_ContinueTestCount);
                frm.Save(true, 0);
                Assert.Equal(1, Read<int>("ContinueTestCount"));
            }
        }

        [Fact]
        public void Warning_LoadRecords_ListsWarningsAndErrorsNewestFirst()
        {
            string dir = Path.Combine(Path.GetTempPath(), "slc1n_log_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // INFO lines and the line without a leading timestamp are left out. w2 and e1
                // share a time, and the later line in the file comes first.
                File.WriteAllLines(Path.Combine(dir, "2024-01-01.log"), new[]
                {
                    "2024-01-01 10:00:00.000 [WARN] w1",
                    "2024-01-01 10:30:00.000 [INFO] i1",
                    "2024-01-01 11:00:00.000 [ERROR] e1 | IOException: x",
                    "2024-01-01 11:00:00.000 [WARN] w2",
                    "not a log line [ERROR]",
                });
                File.WriteAllLines(Path.Combine(dir, "2024-01-02.log"), new[] { "2024-01-02 09:00:00.000 [WARN] w3" });
                // Files named MES_… are not read.
                File.WriteAllLines(Path.Combine(dir, "MES_2024-01-03.log"), new[] { "2024-01-03 09:00:00.000 [ERROR] mes" });

                List<string[]> records = Warning.LoadRecords(dir);

                Assert.Equal(new[] { "w3", "w2", "e1 | IOException: x", "w1" }, records.Select(r => r[2]));
                Assert.Equal(new[] { "2024-01-02 09:00:00.000", "WARN" }, records[0].Take(2));
                Assert.Equal("ERROR", records[2][1]);
                Assert.Empty(Warning.LoadRecords(Path.Combine(dir, "missing")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ClearLogs_RemovesOnlyOldFiles_ForEntitledRoles()
        {
            // This is the real log folder. The 1999 names keep clear of any real day's log.
            string folder = mxlLog.Instance.LogFolder;
            Directory.CreateDirectory(folder);
            string old = Path.Combine(folder, "1999-01-01.log");
            string recent = Path.Combine(folder, "1999-01-02.log");
            using (new TestUtil.Config())
            using (var st = new StationForm(load: false))
            {
                try
                {
                    File.WriteAllText(old, "old");
                    // Both names are old dates, but only this file is backdated 31 days. Age is
                    // judged by last write time, so the other file is kept.
                    File.SetLastWriteTime(old, DateTime.Now.AddDays(-31));
                    File.WriteAllText(recent, "recent");

                    // Still logged on as operator, so this menu deletes nothing.
                    st.Menu("清理日志");
                    Assert.True(File.Exists(old), "操作员 cleared the logs");

                    Assert.True(LogOn("工程师", "2222"));
                    st.Menu("清理日志");
                    Assert.False(File.Exists(old));
                    Assert.True(File.Exists(recent));
                }
                finally
                {
                    File.Delete(old);
                    File.Delete(recent);
                }
            }
        }
    }
}
