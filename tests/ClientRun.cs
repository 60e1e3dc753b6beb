/*
 * Drives the client program end to end from a test. On the test side, Start, File_ and Psql copy
 * the test output folder to a temp directory, point the copied config at the test services' port,
 * compile a small driver.exe that forwards to ClientRun.Main, and run it under mono with a
 * scenario name, collecting its standard output lines. Inside the driver, Main starts the client's
 * Program.Main on an STA thread and runs the named scenario on the calling thread. Scenarios find
 * the client's forms through Application.OpenForms and marshal every read and action onto the UI
 * thread with Invoke or BeginInvoke. Lines written by Out are the only channel back to the test,
 * and either thread ends the process with Environment.Exit.
 */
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
        /// <summary>
        /// One folder per test process: the Guid keeps each run's copy apart, and Start and File_
        /// both install into it on first use, so later scenarios reuse the same compiled driver and
        /// config.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "client" + Guid.NewGuid().ToString("N"));

        /// <summary>Starts a scenario and returns the lines it printed once the process has ended.</summary>
        public static List<string> Start(string scenario, int seconds = 60)
        {
            // The Directory.Exists check makes installation happen once per process.
            if (!Directory.Exists(Dir)) Install();
            // The scenario name is the driver's only argument; ClientRun.Main resolves it by
            // reflection to a private static method of the same name.
            var psi = new ProcessStartInfo("mono", "driver.exe " + scenario)
            {
                WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true,
            };
            var lines = new List<string>();
            using (var p = Process.Start(psi))
            {
                // Output arrives on another thread, so adds are locked; the null Data delivered
                // when the stream closes is dropped.
                p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
                p.BeginOutputReadLine();
                // the programs it starts keep its output open, so only the process is waited for
                if (!p.WaitForExit(seconds * 1000)) { p.Kill(); lines.Add("timed out"); }
                // Gives the asynchronous reader a moment to deliver lines written just before the
                // process ended.
                Thread.Sleep(200);
            }
            return lines;
        }

        /// <summary>
        /// Returns a path inside the installed copy, installing first, so a test can place or read
        /// files in the driver's working directory.
        /// </summary>
        public static string File_(string name) { if (!Directory.Exists(Dir)) Install(); return Path.Combine(Dir, name); }

        static void Install()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            // Subfolders are created before files are copied so every File.Copy has its target
            // directory; Replace swaps the BaseDirectory prefix for Dir plus a slash, which yields
            // paths under Dir when BaseDirectory ends in a separator.
            foreach (string d in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(d.Replace(from, Dir + "/"));
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                File.Copy(f, f.Replace(from, Dir + "/"));
            string config = File.ReadAllText(Path.Combine(Paths.Bin, "client.exe.config")).Replace("127.0.0.1:8088", "127.0.0.1:" + Services.Port);
            File.WriteAllText(Path.Combine(Dir, "client.exe.config"), config);
            // The same text is written for driver.exe because .NET loads the configuration file of
            // the entry executable, which in the driver process is driver.exe rather than
            // client.exe.
            File.WriteAllText(Path.Combine(Dir, "driver.exe.config"), config);
            // Compiles driver.exe against the copied Tests.dll; its class D only forwards to
            // ClientRun.Main on an STA thread, and it carries the AssemblyVersion of the assembly
            // holding TORNEVIO.Default.Main, so a version read from the entry assembly matches the
            // client's.
            var r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(
                new CompilerParameters(new[] { Path.Combine(Dir, "Tests.dll") }) { GenerateExecutable = true, OutputAssembly = Path.Combine(Dir, "driver.exe") },
                "[assembly: System.Reflection.AssemblyVersion(\"" + typeof(TORNEVIO.Default.Main).Assembly.GetName().Version +
                "\")] class D { [System.STAThread] static void Main(string[] a) { Tests.ClientRun.Main(a); } }");
            // A compile error fails the calling test here, before any scenario runs.
            Assert.False(r.Errors.HasErrors);
        }

        /// <summary>Starts psql on the test database and goes on while it runs (holding a lock).</summary>
        public static void Psql(string sql)
        {
            // The SQL is wrapped in double quotes on the command line, so it must hold none of its
            // own; -qtA asks for quiet, tuples-only, unaligned output.
            var psi = new ProcessStartInfo("psql", "-h 127.0.0.1 -U postgres -qtA -c \"" + sql + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["PGDATABASE"] = Services.Db;
            // A PGPORT already in the environment is kept; otherwise 5433 is used.
            if (!psi.EnvironmentVariables.ContainsKey("PGPORT")) psi.EnvironmentVariables["PGPORT"] = "5433";
            // The process is not waited for, so the caller goes on while psql holds whatever its
            // SQL takes, such as a table lock for the length of a pg_sleep.
            Process.Start(psi);
        }

        // ---- inside the driver process ----

        public static void Main(string[] args)
        {
            // The client runs on its own STA thread, as WinForms requires; when its Main returns,
            // "ended" is printed and the process exits, which also stops a scenario still waiting.
            var program = new Thread(() =>
            {
                // Program is found through the assembly of TORNEVIO.Default.Main; its Main is
                // non-public and parameterless, hence Invoke with no arguments.
                typeof(TORNEVIO.Default.Main).Assembly.GetType("TORNEVIO.Default.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Out("ended");
                Environment.Exit(0);
            });
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            try
            {
                // args[0] names a scenario method below; a missing argument or an unknown name
                // throws, and the catch reports it as an error line.
                typeof(ClientRun).GetMethod(args[0], BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            catch (Exception e)
            {
                // Reflection wraps a scenario's exception in TargetInvocationException, so the
                // inner message is printed when there is one, e.g. a Wait timeout prints "error"
                // followed by the awaited form's type name.
                Out("error " + (e.InnerException ?? e).Message);
            }
            // The end of the scenario ends the process even while the client's forms are still
            // open.
            Environment.Exit(0);
        }

        /// <summary>
        /// Flushing after each line lets Start's reader see output promptly, before a kill or exit
        /// can cut it off.
        /// </summary>
        static void Out(string line) { Console.WriteLine(line); Console.Out.Flush(); }

        /// <summary>
        /// Polls every 100 ms for a visible form whose type name, not its Name property, matches;
        /// the default 30 seconds gives 300 tries. ToArray copies the collection because the UI
        /// thread may change it meanwhile, and a found form gets 200 ms more to finish showing.
        /// </summary>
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

        /// <summary>
        /// Ui blocks until the UI thread has run f and returns its value; Post queues the action
        /// and returns at once, which is needed when the action opens a modal dialog that would
        /// otherwise block the scenario thread.
        /// </summary>
        static T Ui<T>(Control c, Func<T> f) { return (T)On(c).Invoke(f); }
        static void Post(Control c, Action a) { On(c).BeginInvoke(a); }

        /// <summary>All forms share the UI thread: a form whose handle is gone is reached through another.</summary>
        static Control On(Control c)
        {
            // Falls back to the first open form that has a handle; with none, First throws.
            return c.IsHandleCreated ? c : Application.OpenForms.Cast<Form>().First(f => f.IsHandleCreated);
        }
        /// <summary>
        /// Searches nested controls by Name and takes the first match; no match throws.
        /// </summary>
        static Control Find(Form f, string name) { return Ui(f, () => f.Controls.Find(name, true)[0]); }

        /// <summary>Prints the box's message and closes it with the given answer.</summary>
        static void Box(string type, DialogResult answer)
        {
            Form box = Wait(type);
            // Three box types are read differently: MessageBoxForm from a private field,
            // Form_Select from Rtb_Message, any other from lblMessage.
            string text = Ui(box, () => type == "MessageBoxForm"
                ? (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)
                : box.Controls.Find(type == "Form_Select" ? "Rtb_Message" : "lblMessage", true)[0].Text);
            Out("box " + text);
            // Form_Select is closed through its OK button, so answer is ignored for it; other
            // boxes get DialogResult set, which ends their modal ShowDialog with that result.
            if (type == "Form_Select") Click(box, "bt_OK");
            else Post(box, () => box.DialogResult = answer);
            Thread.Sleep(300);
        }

        static void Login(string user, string password)
        {
            Form login = Wait("Login");
            // Both fields are filled and the button clicked in one posted action; the call returns
            // without waiting for the outcome, which the next Wait or Box picks up.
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
            // Item searches the whole menu tree by Name, so an item inside a drop-down is clicked
            // as directly as a top-level one.
            Post(main, () => Item(main.MainMenuStrip.Items, item).PerformClick());
        }

        static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            // Depth-first: each item is checked before its own drop-down, and the first match in
            // menu order wins; null when nothing matches.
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
            // Only items whose Available is true are listed, by display text in menu order, so the
            // line shows which top menus the logged-in user gets.
            Out("menus " + Ui(main, () => string.Join(",", main.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text))));
            Out("user " + Ui(main, () => main.Controls.OfType<StatusStrip>().First().Items["statusCurrentUser"].Text));
        }

        static void Click(Form f, string button)
        {
            Post(f, () => ((Button)f.Controls.Find(button, true)[0]).PerformClick());
        }

        static void Type(Form f, string box, string text)
        {
            // Set synchronously, so a following Click sees the new text.
            Ui(f, () => f.Controls.Find(box, true)[0].Text = text);
        }

        /// <summary>Waits for the program to end by itself.</summary>
        static void Ends()
        {
            // A fixed 20 seconds: if the program exits by itself first, Main's thread prints
            // "ended" and the process stops, so "still running" appears only when it does not.
            Thread.Sleep(20000);
            Out("still running");
        }

        /// <summary>WM_SYSCOMMAND as the window's title-bar buttons send it.</summary>
        static void SendSysCommand(Form main, int command)
        {
            // XplatUI is Mono's internal WinForms layer; the overload taken is the static
            // four-parameter SendMessage whose second parameter is an enum, the message kind.
            MethodInfo send = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
                .GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)
                .First(m => m.Name == "SendMessage" && m.GetParameters().Length == 4 && m.GetParameters()[1].ParameterType.IsEnum);
            // 0x112 converted to that enum is WM_SYSCOMMAND; command goes in wParam and lParam is
            // zero.
            object msg = Enum.ToObject(send.GetParameters()[1].ParameterType, 0x112);
            // Posted because the handle is read on the UI thread and the command may open a modal
            // box.
            Post(main, () => send.Invoke(null, new object[] { main.Handle, msg, new IntPtr(command), IntPtr.Zero }));
        }

        // ---- scenarios ----

        static void login()
        {
            // Four logins that are each answered by a box before the next try: a wrong password
            // shows a Message, the other three accounts a MessageBoxForm; only the last admin
            // login reaches Main.
            Login("admin", "bad");
            Box("Message", DialogResult.OK);
            Login("frozen", "123456");
            Box("MessageBoxForm", DialogResult.OK);
            Login("grpfrozen", "123456");
            Box("MessageBoxForm", DialogResult.OK);
            Login("editorx", "123456");
            Box("MessageBoxForm", DialogResult.OK);
            Login("admin", "123456");
            Form main = Main_();
            ShowMain(main);
            var status = Ui(main, () => main.Controls.OfType<StatusStrip>().First());
            string t1 = Ui(main, () => status.Items["statusCurrentTime"].Text);
            // Waits over two seconds so that a clock shown to the second has moved; the printed
            // bool compares the two status texts.
            Thread.Sleep(2100);
            Out("clock ticks " + (t1 != Ui(main, () => status.Items["statusCurrentTime"].Text)));
        }

        static void relogin()
        {
            Login("admin", "123456");
            Form main = Main_();
            ShowMain(main);
            // itemLogin is expected to bring the Login form back; the print records whether Main
            // was hidden meanwhile, and logging in as another user lets ShowMain's lines differ.
            Menu(main, "itemLogin");
            Wait("Login");
            Out("main hidden " + !Ui(main, () => main.Visible));
            Login("editor", "123456");
            ShowMain(Main_());
        }

        static void password()
        {
            Login("auditor", "123456");
            Form main = Main_();
            Menu(main, "itemChangePWD");
            Form pwd = Wait("FrmChangePWD");
            // Pressed first with empty fields, then with a repeat that differs (654321 against
            // 654320), each expected to show a Message box; the third press with matching values
            // is expected to close the dialog.
            Click(pwd, "btnYes");
            Box("Message", DialogResult.OK);
            Type(pwd, "txtOldPWD", "123456");
            Type(pwd, "txtNewPWD", "654321");
            Type(pwd, "txtRePWD", "654320");
            Click(pwd, "btnYes");
            Box("Message", DialogResult.OK);
            Type(pwd, "txtRePWD", "654321");
            Click(pwd, "btnYes");
            Thread.Sleep(1000);
            Out("dialog closed " + !Ui(pwd, () => pwd.Visible));
            Menu(main, "itemLogin");
            // The old password is expected to fail with a box and the new one to reach Main.
            Login("auditor", "123456");
            Box("Message", DialogResult.OK);
            Login("auditor", "654321");
            ShowMain(Main_());
            // Sets the password back to 123456 so later scenarios can log in; the posted click
            // gets a second before the scenario returns and the process exits.
            Menu(main, "itemChangePWD");
            pwd = Wait("FrmChangePWD");
            Type(pwd, "txtOldPWD", "654321");
            Type(pwd, "txtNewPWD", "123456");
            Type(pwd, "txtRePWD", "123456");
            Click(pwd, "btnYes");
            Thread.Sleep(1000);
        }

        static void language()
        {
            Login("admin", "123456");
            Form main = Main_();
            Menu(main, "itemLanguage");
            Form lang = Wait("Language");
            // English is chosen and confirmed; the print shows the System menu's text after the
            // switch.
            Ui(lang, () => ((RadioButton)lang.Controls.Find("rdoEN", true)[0]).Checked = true);
            Click(lang, "btnYes");
            Thread.Sleep(1000);
            Out("system menu " + Ui(main, () => Item(main.MainMenuStrip.Items, "menuSystem").Text));
        }

        static void restart()
        {
            Form login = Wait("Login");
            // Nothing is done before the Login form shows, so its title is the one the client
            // starts with in this run.
            Out("login " + Ui(login, () => login.Text));
            Login("admin", "123456");
            ShowMain(Main_());
        }

        static void module()
        {
            Login("admin", "123456");
            Form main = Main_();
            // Changes the password held in COM.Control.Base inside the driver process, so the
            // module's server call goes out with a password that no longer matches; a Message box
            // and a new login are expected.
            COM.Control.Base.UserPWD = "changed on the server";
            Menu(main, "AutoConfig");
            Box("Message", DialogResult.OK);
            Login("admin", "123456");
            ShowMain(Main_());
            // Counts the MDI children left after the re-login.
            Out("windows " + Ui(main, () => main.MdiChildren.Length));
            Menu(main, "AutoConfig");
            Form module = Wait("AutoConfig");
            // The module is maximized on the UI thread; the print checks it stayed so after half a
            // second.
            Ui(module, () => module.WindowState = FormWindowState.Maximized);
            Thread.Sleep(500);
            Out("maximized " + Ui(main, () => module.WindowState == FormWindowState.Maximized));
            ShowMain(main);
        }

        static void wait_stop()
        {
            Login("admin", "123456");
            Form main = Main_();
            Menu(main, "CMDLog");
            Form module = Wait("CMDLog");
            // psql keeps T_SendLog locked for about five seconds, so the search started by btn_so
            // blocks and Form_Wait stays up long enough for btnStop to be pressed.
            Psql("begin; lock table T_SendLog; select pg_sleep(5); commit");
            Thread.Sleep(1000);
            Click(module, "btn_so");
            Form wait = Wait("Form_Wait");
            Click(wait, "btnStop");
            // Six seconds outlast the lock, so the search has finished either way.
            Thread.Sleep(6000);
            Out("wait closed " + !Ui(main, () => wait.Visible));
            // a display slower than the search: the wait form gets its window a second after the search starts
            Ui(main, () => { wait.HandleCreated += (o, e) => Thread.Sleep(1000); return 0; });
            Click(module, "btn_so");
            Thread.Sleep(4000);
            Out("search after stop closed " + !Ui(main, () => wait.Visible));
            // The MDI children's names are printed to show which windows remain open.
            Out("windows " + Ui(main, () => string.Join(",", main.MdiChildren.Select(f => f.Name))));
        }

        static void about_exit()
        {
            Login("admin", "123456");
            Form main = Main_();
            Menu(main, "itemAbout");
            Form about = Wait("About");
            Out("about " + Ui(about, () => about.Controls.Find("lblProductInfo", true)[0].Text));
            Click(about, "btnOK");
            Menu(main, "itemExit");
            // Exit is answered No first, so Main is expected to stay visible; the second Exit is
            // answered Yes and Ends expects the process to stop within 20 seconds.
            Box("Dialog", DialogResult.No);
            Out("after No " + Ui(main, () => main.Visible));
            Menu(main, "itemExit");
            Box("Dialog", DialogResult.Yes);
            Ends();
        }

        static void close_box()
        {
            Login("admin", "123456");
            Form main = Main_();
            // 0xF060 is SC_CLOSE, the title bar's close button; it is expected to raise the same
            // Dialog as the Exit menu.
            SendSysCommand(main, 0xF060);
            Box("Dialog", DialogResult.Yes);
            Ends();
        }

        static void tray()
        {
            Login("admin", "123456");
            Form main = Main_();
            // notifyIcon is a private field of the main form.
            Out("tray icon " + Ui(main, () => Field<NotifyIcon>(main, "notifyIcon").Visible));
            // 0xF020 is SC_MINIMIZE; the print shows whether minimizing leaves the main window
            // visible.
            SendSysCommand(main, 0xF020);
            Thread.Sleep(500);
            Out("minimized visible " + Ui(main, () => main.Visible));
            // The private click handler is invoked directly with a left single click and a null
            // sender, standing for a click on the tray icon.
            Post(main, () => main.GetType().GetMethod("notifyIcon_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }));
            Thread.Sleep(500);
            Out("restored visible " + Ui(main, () => main.Visible));
        }

        static T Field<T>(object o, string name)
        {
            // Reads a private instance field declared on the object's own type only; base types
            // are not searched, and an unknown name throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void update()
        {
            // Expects a Form_Select box at start, before any login; its message is printed, it is
            // closed with OK, and the program must then end by itself.
            Box("Form_Select", DialogResult.OK);
            Ends();
        }
    }
}
