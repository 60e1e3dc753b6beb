using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs client.exe's own Program.Main in a process of its own (the program ends itself through
    /// Environment.Exit), in a copy of the program folder whose client.exe.config points at the test
    /// server, and plays a user's part in it: each scenario prints what a user sees, one line a step.
    /// </summary>
    public static class ClientRun
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "client" + Guid.NewGuid().ToString("N"));

        /// <summary>Starts a scenario and returns the lines it printed once the process has ended.</summary>
        public static List<string> Start(string scenario, int seconds = 60)
        {
            if (!Directory.Exists(Dir)) Install();
            var psi = new ProcessStartInfo("mono", "driver.exe " + scenario)
            {
                WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true,
            };
            var lines = new List<string>();
            using (var p = Process.Start(psi))
            {
                p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
                p.BeginOutputReadLine();
                if (!p.WaitForExit(seconds * 1000)) { p.Kill(); lines.Add("timed out"); }
                p.WaitForExit();
            }
            return lines;
        }

        public static string File_(string name) { if (!Directory.Exists(Dir)) Install(); return Path.Combine(Dir, name); }

        static void Install()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string d in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(d.Replace(from, Dir + "/"));
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                File.Copy(f, f.Replace(from, Dir + "/"));
            string config = File.ReadAllText(Path.Combine(Paths.Bin, "client.exe.config")).Replace("127.0.0.1:8088", "127.0.0.1:" + Services.Port);
            File.WriteAllText(Path.Combine(Dir, "client.exe.config"), config);
            File.WriteAllText(Path.Combine(Dir, "driver.exe.config"), config);
            var r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(
                new CompilerParameters(new[] { Path.Combine(Dir, "Tests.dll") }) { GenerateExecutable = true, OutputAssembly = Path.Combine(Dir, "driver.exe") },
                "class D { [System.STAThread] static void Main(string[] a) { Tests.ClientRun.Main(a); } }");
            Assert.False(r.Errors.HasErrors);
        }

        // ---- inside the driver process ----

        public static void Main(string[] args)
        {
            var program = new Thread(() =>
            {
                typeof(TORNEVIO.Default.Main).Assembly.GetType("TORNEVIO.Default.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Out("ended");
                Environment.Exit(0);
            });
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            try
            {
                typeof(ClientRun).GetMethod(args[0], BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            catch (Exception e)
            {
                Out("error " + (e.InnerException ?? e).Message);
            }
            Environment.Exit(0);
        }

        static void Out(string line) { Console.WriteLine(line); Console.Out.Flush(); }

        static Form Wait(string type, int seconds = 30)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                Form f = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(x => x.GetType().Name == type && x.Visible);
                if (f != null) { Thread.Sleep(200); return f; }
                Thread.Sleep(100);
            }
            throw new TimeoutException(type);
        }

        static T Ui<T>(Control c, Func<T> f) { return (T)c.Invoke(f); }
        static void Post(Control c, Action a) { c.BeginInvoke(a); }
        static Control Find(Form f, string name) { return Ui(f, () => f.Controls.Find(name, true)[0]); }

        /// <summary>Prints the box's message and closes it with the given answer.</summary>
        static void Box(string type, DialogResult answer)
        {
            Form box = Wait(type);
            string text = Ui(box, () => type == "MessageBoxForm"
                ? (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)
                : box.Controls.Find("lblMessage", true)[0].Text);
            Out("box " + text);
            Post(box, () => box.DialogResult = answer);
            Thread.Sleep(300);
        }

        static void Login(string user, string password)
        {
            Form login = Wait("Login");
            Post(login, () =>
            {
                login.Controls.Find("txtUserID", true)[0].Text = user;
                login.Controls.Find("txtUserPWD", true)[0].Text = password;
                ((Button)login.Controls.Find("btnLogin", true)[0]).PerformClick();
            });
        }

        static Form Main_()
        {
            Form main = Wait("Main");
            Thread.Sleep(300);
            return main;
        }

        static void Menu(Form main, string item)
        {
            Post(main, () => Item(main.MainMenuStrip.Items, item).PerformClick());
        }

        static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem i in items)
            {
                if (i.Name == name) return i;
                var drop = i as ToolStripDropDownItem;
                ToolStripItem found = drop == null ? null : Item(drop.DropDownItems, name);
                if (found != null) return found;
            }
            return null;
        }

        static void ShowMain(Form main)
        {
            Out("menus " + Ui(main, () => string.Join(",", main.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text))));
            Out("user " + Ui(main, () => main.Controls.OfType<StatusStrip>().First().Items["statusCurrentUser"].Text));
        }

        static void SendSysCommand(Form main, int command)
        {
            Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            MethodInfo send = xplat.GetMethod("SendMessage", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static, null,
                new[] { typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr) }, null);
            Post(main, () => send.Invoke(null, new object[] { main.Handle, 0x112, new IntPtr(command), IntPtr.Zero }));
        }

        // ---- scenarios ----

        static void login()
        {
            Login("admin", "bad");
            Box("Message", DialogResult.OK);
            Login("frozen", "123456");
            Box("MessageBoxForm", DialogResult.OK);
            Login("grpfrozen", "123456");
            Box("MessageBoxForm", DialogResult.OK);
            Login("admin", "123456");
            Form main = Main_();
            ShowMain(main);
            var status = Ui(main, () => main.Controls.OfType<StatusStrip>().First());
            string t1 = Ui(main, () => status.Items["statusCurrentTime"].Text);
            Thread.Sleep(2100);
            Out("clock ticks " + (t1 != Ui(main, () => status.Items["statusCurrentTime"].Text)));
        }

        static void relogin()
        {
            Login("admin", "123456");
            Form main = Main_();
            ShowMain(main);
            Menu(main, "itemLogin");
            Wait("Login");
            Out("main hidden " + !Ui(main, () => main.Visible));
            Login("editor", "123456");
            ShowMain(Main_());
        }
    }
}
