/*
 * Test helpers reach into the program through reflection: Get, Set and Call take either an object
 * or a Type, and a Type means its static members are used. Pump runs the WinForms message loop
 * while it polls a condition, and Wait polls without running it. Config saves the text of
 * config.json when it is built, writes keys through JsonConfig, and puts the saved text back on
 * Dispose, so each test should wrap it in using. Device starts Devices.exe under mono with the
 * given arguments and collects its stdout. It then blocks until a TCP connection to ip:port
 * succeeds or ten seconds pass.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Form1.f1 and config.json beside the assembly are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SLC1_N.Tests
{
    /// <summary>Reflection access to the program's private members, config and device helpers.</summary>
    public static class TestUtil
    {
        /// <summary>
        /// Covers public and private members, both static and instance, so a single lookup finds
        /// any of them.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static string BaseDir => AppDomain.CurrentDomain.BaseDirectory;

        public static T Get<T>(object target, string name)
        {
            // Passing a Type selects that type's statics, with a null instance; any other object
            // selects its own instance members.
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            FieldInfo field = type.GetField(name, All);
            // Fields are tried before properties; if neither has the name, GetProperty returns
            // null and the call throws NullReferenceException.
            if (field != null) return (T)field.GetValue(instance);
            return (T)type.GetProperty(name, All).GetValue(instance);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            // Only fields can be set here; a property name makes GetField return null, and the
            // call throws.
            type.GetField(name, All).SetValue(instance, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            // Takes the first method with a matching parameter count where every non-null argument
            // fits its parameter type. A null argument matches any type, so overloads that differ
            // only there resolve by declaration order. First throws InvalidOperationException if
            // nothing matches.
            MethodInfo method = type.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length
                && m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try
            {
                return method.Invoke(instance, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the invoked method's own exception so tests can assert on its type,
                // though its stack trace is replaced.
                throw ex.InnerException;
            }
        }

        /// <summary>Runs the UI message loop until the condition holds or the time runs out.</summary>
        public static bool Pump(Func<bool> condition, int timeoutMs = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                // Processes queued UI messages so that handlers the test waits on can run on this
                // thread.
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            // A last pump and check after the deadline, so a condition met during the final sleep
            // still counts.
            Application.DoEvents();
            return condition();
        }

        /// <summary>Keeps config.json beside the assembly as it was; sets keys for one test.</summary>
        public sealed class Config : IDisposable
        {
            private readonly string path = Path.Combine(BaseDir, "config.json");
            private readonly string saved;

            public Config()
            {
                // Taken before any With call, so Dispose restores the file as it was before the
                // test.
                saved = File.ReadAllText(path);
            }

            public Config With(string key, object value)
            {
                new JsonConfig("config.json").SetValue(key, value);
                return this;
            }

            public void Dispose()
            {
                File.WriteAllText(path, saved);
            }
        }

        /// <summary>A device stand-in from stubs/Devices run under Mono, stopped on Dispose.</summary>
        public sealed class Device : IDisposable
        {
            private readonly Process process;
            public readonly StringWriter Output = new StringWriter();

            public Device(string ip, int port, params string[] args)
            {
                process = new Process
                {
                    StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(BaseDir, "Devices.exe") + "\" " + string.Join(" ", args))
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                    }
                };
                // Lines arrive on another thread, so writes and the Text getter share a lock; the
                // null Data that ends the stream is skipped.
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Output) Output.WriteLine(e.Data); };
                process.Start();
                process.BeginOutputReadLine();
                // A port that accepts connections is the readiness signal; on timeout the process
                // is killed before the throw.
                if (!Wait(() => CanConnect(ip, port), 10000))
                {
                    Dispose();
                    throw new InvalidOperationException("device did not start: " + string.Join(" ", args));
                }
            }

            public string Text
            {
                get { lock (Output) return Output.ToString(); }
            }

            public void Dispose()
            {
                try
                {
                    // InvalidOperationException from a process that is gone or never started is
                    // ignored, so the constructor's failure path can also call Dispose.
                    if (!process.HasExited) process.Kill();
                    process.WaitForExit(5000);
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        public static bool CanConnect(string ip, int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(ip, port);
                    // Disposing closes the client at once; success only shows that something is
                    // listening.
                    return true;
                }
            }
            catch (SocketException)
            {
                // A refused or unreachable connection gives false; other exception types
                // propagate.
                return false;
            }
        }

        /// <summary>
        /// Same polling as Pump but with no DoEvents and a 50 ms step; a 10000 ms timeout allows
        /// about 200 checks plus a final one.
        /// </summary>
        public static bool Wait(Func<bool> condition, int timeoutMs)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                if (condition()) return true;
                Thread.Sleep(50);
            }
            return condition();
        }
    }
}
