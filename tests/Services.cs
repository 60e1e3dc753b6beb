using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The server stand-in on a fresh copy of the seeded database (tornevio_test, or TEST_DB) on
    /// 127.0.0.1:8088 (or TEST_PORT), the client's service URLs pointed there, and the client's global
    /// settings as FormatConfig loads them.
    /// </summary>
    public sealed class Services : IDisposable
    {
        public static readonly string Db = Environment.GetEnvironmentVariable("TEST_DB") ?? "tornevio_test";
        public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("TEST_PORT") ?? "8088");
        /// <summary>The server's Download folder, where tests publish updates.</summary>
        public static readonly string Download = Path.Combine(Path.GetTempPath(), "download" + Guid.NewGuid().ToString("N"));
        Process server;

        public Services()
        {
            Sh("stubs/server/start-db.sh", "FRESH", "1");
            Directory.CreateDirectory(Download);
            server = Process.Start(new ProcessStartInfo("mono", "stubs/server/bin/server.exe DbName=" + Db + " Prefix=http://127.0.0.1:" + Port + "/ Download=" + Download)
            {
                WorkingDirectory = Paths.Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            for (int i = 0; ; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); break; }
                catch (SocketException) { if (i > 100) throw; Thread.Sleep(100); }
            }
            foreach (string name in new[] { "BllService", "SendService", "ConfigService" })
                TORNEVIO.Properties.Settings.Default["Client_" + name + "_" + name] = "http://127.0.0.1:" + Port + "/LedServer/" + name + ".asmx";
            COM.Control.Base.SecurityCode = "LedServer";
            COM.Control.Base.AppLang = "CN";
            COM.Control.Base.LangPath = "Lang";
        }

        public static void Sh(string script, string envName, string envValue)
        {
            var psi = new ProcessStartInfo("sh", script) { WorkingDirectory = Paths.Root, UseShellExecute = false };
            psi.EnvironmentVariables["PGDATABASE"] = Db;
            psi.EnvironmentVariables[envName] = envValue;
            using (var p = Process.Start(psi))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>Runs SQL through the client's own SendService proxy; the first result table, if any.</summary>
        public static DataTable Sql(string sql)
        {
            string error = string.Empty;
            DataSet ds = new TORNEVIO.SendService.SendService().ExceSQL(sql, ref error);
            Assert.True(ds != null, error);
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        /// <summary>What Login leaves behind for a user: the session statics and LoginUserInfo.</summary>
        public static void LoginAs(string user, string password = "123456")
        {
            COM.Control.Base.UserID = user;
            COM.Control.Base.UserPWD = password;
            Gui.Do(() => TORNEVIO.Common.LoginUserInfo.getInstance().initLoginUserInfo(user));
        }

        public void Dispose()
        {
            try { server.Kill(); } catch { }
        }
    }

    [CollectionDefinition("services")]
    public class ServicesCollection : ICollectionFixture<Services> { }

    /// <summary>
    /// One UI thread for the whole run. Code runs on it through Do; the boxes that the code shows
    /// (COM.Control.Message and Dialog, MessageBox) are recorded in Boxes and answered with the next of
    /// Answers (Yes / OK when none is queued).
    /// </summary>
    public static class Gui
    {
        public static readonly List<string> Boxes = new List<string>();
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        static Control invoker;

        static Gui()
        {
            // The UI thread touches no static of this class before the type initializer ends.
            var ready = new ManualResetEvent(false);
            Control created = null;
            var t = new Thread(() =>
            {
                try
                {
                    var control = new Control();
                    IntPtr handle = control.Handle;
                    created = control;
                }
                finally { ready.Set(); }
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += Answer;
                timer.Start();
                Application.Run();
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
            Assert.NotNull(created);
            invoker = created;
        }

        public static void Do(Action action)
        {
            Exception error = null;
            invoker.Invoke(new MethodInvoker(() => { try { action(); } catch (Exception e) { error = e; } }));
            if (error != null) throw new TargetInvocationException(error);
        }

        public static T Do<T>(Func<T> func)
        {
            T result = default(T);
            Do(() => { result = func(); });
            return result;
        }

        /// <summary>Lets the UI thread run until the condition holds (a worker's result, a closed box).</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            for (int i = 0; i < seconds * 20 && !Do(condition); i++) Thread.Sleep(50);
            Assert.True(Do(condition), "timed out");
        }

        static void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!f.Visible || !f.Modal) continue;
                string text;
                if (f is COM.Control.Message || f is COM.Control.Dialog)
                    text = f.Controls.Find("lblMessage", true)[0].Text;
                else if (f.GetType().Name == "MessageBoxForm")
                    text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                else
                    continue;
                Boxes.Add(text);
                DialogResult answer = Answers.Count > 0 ? Answers.Dequeue() : (f is COM.Control.Message ? DialogResult.OK : DialogResult.Yes);
                f.BeginInvoke(new MethodInvoker(() => f.DialogResult = answer));
                return;
            }
        }

        /// <summary>
        /// A module as Main's MenuItem_Click opens its menu row: created by name from the client assembly,
        /// WinObject set, named after its menu ID, shown.
        /// </summary>
        public static Form Open(string fullSpace, COM.Library.WinHelper win = null)
        {
            return Do(() =>
            {
                Form f = (Form)Assembly.Load("client").CreateInstance(fullSpace);
                f.GetType().GetProperty("WinObject").SetValue(f, win ?? new COM.Library.WinHelper(), null);
                f.Name = fullSpace.Substring(fullSpace.LastIndexOf('.') + 1);
                f.Show();
                return f;
            });
        }

        /// <summary>Calls a form's private handler, as its control's event would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return m.Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }
    }
}
