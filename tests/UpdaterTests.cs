/*
 * Runs the updater, referenced through the updater extern alias, against a temporary install
 * folder and a local HTTP server, then checks the boxes it shows and the files it leaves.
 * UpdaterSite builds the folder and serves the Served texts, and Gate, FailOnce, Gets and
 * DataRequested let a test hold, fail or observe each data request. Paths finds the repository
 * root by its README.md. UpdaterDomain loads Form_Update into a new AppDomain based on the site
 * folder and answers its prompts from a timer. Parallel runs are turned off, since RunIn changes
 * the process-wide current directory.
 */
extern alias updater;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A folder with the updater as it is installed (AutoUpdate.exe, its config, the shell32 stand-in),
    /// a client.exe.config pointing at a local HTTP server, and that server's Download folder.
    /// </summary>
    public sealed class UpdaterSite : IDisposable
    {
        /// <summary>
        /// A unique temp folder per site, so tests never see each other's files.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Maps a file name under /LedServer/Download/ to the text served for it; a name missing
        /// here gets 404.
        /// </summary>
        public readonly Dictionary<string, string> Served = new Dictionary<string, string>();
        /// <summary>
        /// Starts set, so data requests pass; a test resets it to hold each data GET inside Serve
        /// until it is set again.
        /// </summary>
        public readonly ManualResetEvent Gate = new ManualResetEvent(true);
        /// <summary>
        /// Set on the first data GET and never reset, so the updater domain can tell that a
        /// download has begun.
        /// </summary>
        public readonly ManualResetEvent DataRequested = new ManualResetEvent(false);
        /// <summary>
        /// Data file names fetched with GET, in arrival order; locked because Serve adds to it on
        /// its own thread.
        /// </summary>
        public readonly List<string> Gets = new List<string>();
        /// <summary>
        /// Each name gets one 404: Remove succeeds once, so the next request for that name is
        /// served.
        /// </summary>
        public readonly HashSet<string> FailOnce = new HashSet<string>();
        readonly HttpListener listener = new HttpListener();
        public readonly int Port;

        public UpdaterSite(bool serve = true)
        {
            Directory.CreateDirectory(Dir);
            foreach (string f in new[] { "AutoUpdate.exe", "AutoUpdate.exe.config", "libshell32.so" })
                File.Copy(Path.Combine(Paths.Bin, f), Path.Combine(Dir, f));
            // Port 0 makes the system pick a free loopback port, which is read and released so
            // HttpListener can take it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The only setting written is the ConfigService URL on this port; the asserted
            // messages show the updater's downloads going to /LedServer/Download/ on the same host
            // and port.
            File.WriteAllText(Path.Combine(Dir, "client.exe.config"),
                "<configuration><applicationSettings><TORNEVIO.Properties.Settings>" +
                "<setting name=\"Client_ConfigService_ConfigService\" serializeAs=\"String\"><value>http://127.0.0.1:" + Port +
                "/LedServer/ConfigService.asmx</value></setting></TORNEVIO.Properties.Settings></applicationSettings></configuration>");
            // With serve false nothing listens, so every request fails to connect.
            if (!serve) return;
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/LedServer/Download/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Handles one request at a time on a background thread until the listener closes;
        /// GetContext then throws and the loop ends.
        /// </summary>
        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                // The file name is the path after the Download prefix, e.g.
                // /LedServer/Download/b.txt gives b.txt.
                string name = ctx.Request.Url.AbsolutePath.Substring("/LedServer/Download/".Length);
                string text;
                // Short-circuit order matters: a name not in Served never reaches Remove, so a
                // FailOnce mark is used only by a name that is actually served.
                if (!Served.TryGetValue(name, out text) || FailOnce.Remove(name)) { ctx.Response.StatusCode = 404; ctx.Response.Close(); continue; }
                byte[] body = System.Text.Encoding.UTF8.GetBytes(text);
                // Only data GETs are recorded and gated; ControlVersion.xml and HEAD requests pass
                // straight through, so a held Gate stalls the download but not the version check.
                if (name != "ControlVersion.xml" && ctx.Request.HttpMethod == "GET") { lock (Gets) Gets.Add(name); DataRequested.Set(); Gate.WaitOne(); }
                // The length is set for HEAD too, so a HEAD reply reports the body size without
                // sending it.
                ctx.Response.ContentLength64 = body.Length;
                // Write failures, such as the client hanging up after a cancel, are ignored so the
                // loop keeps serving.
                try
                {
                    if (ctx.Request.HttpMethod != "HEAD") ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
                catch { }
            }
        }

        public static string Control(string version, params string[] files)
        {
            return "<UpdateInfo name=\"LEDGG2013\"><MainVersion Opreate=\"2\" Msg=\"m\" BaseVersion=\"1.0.0.0\">" + version +
                "</MainVersion><Message></Message><FileVersion>" + string.Join("", files) + "</FileVersion></UpdateInfo>";
        }

        public string Path_(string name) { return Path.Combine(Dir, name); }

        /// <summary>
        /// Opens the Gate first so a request held in Serve can finish, then closes the listener,
        /// which makes GetContext throw and ends Serve.
        /// </summary>
        public void Dispose()
        {
            Gate.Set();
            try { listener.Close(); } catch { }
        }
    }

    static class Paths
    {
        public static readonly string Root = FindRoot();
        public static readonly string Bin = Path.Combine(Root, "bin");

        /// <summary>
        /// Walks up from the test assembly's folder to the first one holding README.md; bin lies
        /// beneath that root.
        /// </summary>
        static string FindRoot()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "README.md"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }
    }

    /// <summary>
    /// Runs AutoUpdate.exe's Form_Update in an AppDomain whose base folder is the site, as the program
    /// runs there, and answers its boxes the way a user would.
    /// </summary>
    public class UpdaterDomain : MarshalByRefObject
    {
        /// <summary>
        /// Filled inside the updater domain; Run returns it as an array for the calling domain.
        /// </summary>
        public List<string> Boxes = new List<string>();
        /// <summary>
        /// Asks for one cancel during the download; cleared after the click so it happens once.
        /// </summary>
        bool cancel;
        /// <summary>
        /// Polls the DataRequested handle without waiting, so it turns true once the site has seen
        /// a data GET.
        /// </summary>
        Func<bool> downloading;

        /// <summary>
        /// Sets the current directory to the site so relative paths resolve there, then runs
        /// Form_Update on its own STA thread with a 100 ms timer answering prompts; Join waits up
        /// to 60 seconds, and the boxes seen by then are returned.
        /// </summary>
        public string[] Run(string dir, bool cancelDuringDownload, WaitHandle dataRequested)
        {
            Directory.SetCurrentDirectory(dir);
            cancel = cancelDuringDownload;
            downloading = () => dataRequested.WaitOne(0);
            var t = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += Answer;
                timer.Start();
                Application.Run(new updater::AutoUpdate.Form_Update());
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join(60000);
            return Boxes.ToArray();
        }

        /// <summary>
        /// Each tick handles at most one box: a visible Form_Select prompt is recorded and
        /// confirmed, and a visible MessageBoxForm is recorded by its Text and answered Yes. The
        /// pending cancel is considered only when neither is open.
        /// </summary>
        void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                var select = f as updater::AutoUpdate.Form_Select;
                if (select != null && select.Visible)
                {
                    Boxes.Add(select.RtbMessage.Text);
                    // a prompt seen before (a retry that failed again) is cancelled
                    (Boxes.Count(b => b == select.RtbMessage.Text) > 1 ? select.btCancel : select.btOK).PerformClick();
                    return;
                }
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    Boxes.Add(f.Text);
                    f.DialogResult = DialogResult.Yes;
                    return;
                }
            }
            // The first open form, if it is a Form_Update, is the target; BeginInvoke posts the
            // click so it runs after this tick returns.
            var update = Application.OpenForms.Count > 0 ? Application.OpenForms[0] as updater::AutoUpdate.Form_Update : null;
            // Cancels only after the server has seen a data GET; with the Gate held, that request
            // is still waiting, so the cancel lands mid-download.
            if (cancel && update != null && downloading())
            {
                cancel = false;
                update.BeginInvoke(new MethodInvoker(update.BtCancel.PerformClick));
            }
        }

        /// <summary>
        /// Each run gets a new AppDomain whose base folder and config file are the site's; this
        /// test assembly is loaded into it to create the UpdaterDomain proxy.
        /// </summary>
        public static string[] RunIn(UpdaterSite site, bool cancel = false)
        {
            var setup = new AppDomainSetup { ApplicationBase = site.Dir + "/", ConfigurationFile = site.Path_("AutoUpdate.exe.config") };
            AppDomain domain = AppDomain.CreateDomain("upd", null, setup);
            try
            {
                var run = (UpdaterDomain)domain.CreateInstanceFromAndUnwrap(typeof(UpdaterDomain).Assembly.Location, typeof(UpdaterDomain).FullName);
                return run.Run(site.Dir, cancel, site.DataRequested);
            }
            finally
            {
                // Restores the root as current directory and unloads the domain even when the run
                // throws.
                Directory.SetCurrentDirectory(Paths.Root);
                AppDomain.Unload(domain);
            }
        }
    }

    public class UpdaterTests
    {
        /// <summary>
        /// The local control entry for a.txt at version 1.0.0.0.
        /// </summary>
        const string LocalA = "<File LocalFileName=\"a.txt\">1.0.0.0</File>";

        static UpdaterSite NewSite(bool serve = true)
        {
            var site = new UpdaterSite(serve);
            File.WriteAllText(site.Path_("a.txt"), "old");
            File.WriteAllText(site.Path_("ControlVersion.xml"), UpdaterSite.Control("1.0.0.0", LocalA));
            site.Served["ControlVersion.xml"] = UpdaterSite.Control("1.0.1.0",
                "<File LocalFileName=\"a.txt\" URLOffFile=\"a.txt\" Opreate=\"1\">1.0.1.0</File>",
                "<File LocalFileName=\"b.txt\" URLOffFile=\"b.txt\">1.0.1.0</File>");
            site.Served["a.txt"] = "new a";
            site.Served["b.txt"] = "new b";
            return site;
        }

        /// <summary>A fake client.exe that leaves a mark when the updater's restart starts it.</summary>
        static void FakeClient(UpdaterSite site)
        {
            // Compiles a one-class executable into the site as client.exe; when run, it writes its
            // working directory into a file named started, relative to that directory.
            var r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = site.Path_("client.exe") },
                "class P { static void Main() { System.IO.File.WriteAllText(\"started\", System.IO.Directory.GetCurrentDirectory()); } }");
            Assert.False(r.Errors.HasErrors);
        }

        [Fact]
        public void UpdateRunFromTheShippedVersionRetriesAFailedFetchReplacesFilesAndRestartsClient()
        {
            using (var site = NewSite())
            {
                FakeClient(site);
                // Replaces the site's control file with the copy in bin, so the run starts from
                // that local version instead of the NewSite one.
                File.Copy(Path.Combine(Paths.Bin, "ControlVersion.xml"), site.Path_("ControlVersion.xml"), true);
                // b.txt's first request gets 404, so the first box names its URL; that prompt is
                // confirmed, the retry succeeds, and the success message is the only other box.
                site.FailOnce.Add("b.txt");
                string[] boxes = UpdaterDomain.RunIn(site);

                Assert.StartsWith("在获得升级文件长度时出错(http://127.0.0.1:" + site.Port + "/LedServer/Download/b.txt)", boxes[0]);
                Assert.Equal(new[] { "升级成功。" }, boxes.Skip(1));
                Assert.Equal("new a", File.ReadAllText(site.Path_("a.txt")));
                Assert.Equal("new b", File.ReadAllText(site.Path_("b.txt")));
                Assert.Contains(">1.0.1.0</MainVersion>", File.ReadAllText(site.Path_("ControlVersion.xml")));
                // The restart is a separate process, so its mark is polled for up to ten seconds
                // (100 × 100 ms).
                for (int i = 0; i < 100 && !File.Exists(site.Path_("started")); i++) Thread.Sleep(100);
                Assert.True(File.Exists(site.Path_("started")), "client.exe was not restarted");
            }
        }

        [Fact]
        public void CancelDuringDownloadExitsWithoutApplying()
        {
            using (var site = NewSite())
            {
                // Holding the Gate stalls the first data GET in Serve; the domain cancels
                // meanwhile, so no file finishes downloading.
                site.Gate.Reset();
                string[] boxes = UpdaterDomain.RunIn(site, cancel: true);
                // Released after the run so the held request completes; the sleep gives the server
                // thread time to finish before the files are checked.
                site.Gate.Set();
                Thread.Sleep(500);

                // A single box, with a.txt, b.txt and the local version all left as they were.
                Assert.Equal(new[] { "警告" }, boxes);
                Assert.Equal("old", File.ReadAllText(site.Path_("a.txt")));
                Assert.False(File.Exists(site.Path_("b.txt")));
                Assert.Contains(">1.0.0.0</MainVersion>", File.ReadAllText(site.Path_("ControlVersion.xml")));
            }
        }

        [Fact]
        public void UnreachableServerOrMissingLocalVersionFails()
        {
            // With nothing listening, three boxes are expected: the second names the
            // ControlVersion.xml URL, and the third begins with the failure text; a.txt stays old
            // and no restart mark appears within a second.
            using (var site = NewSite(serve: false))
            {
                FakeClient(site);
                string[] boxes = UpdaterDomain.RunIn(site);
                Assert.Equal(3, boxes.Length);
                Assert.StartsWith("在获得升级文件长度时出错(http://127.0.0.1:" + site.Port + "/LedServer/Download/ControlVersion.xml)", boxes[1]);
                Assert.StartsWith("升级失败。", boxes[2]);
                Assert.Equal("old", File.ReadAllText(site.Path_("a.txt")));
                Thread.Sleep(1000);
                Assert.False(File.Exists(site.Path_("started")));
            }
            using (var site = NewSite())
            {
                // Without the local control file the only box is the failure with its reason.
                File.Delete(site.Path_("ControlVersion.xml"));
                string[] boxes = UpdaterDomain.RunIn(site);
                Assert.Equal(new[] { "升级失败。 \r\n无法获取本地版本文件。" }, boxes);
            }
        }

        [Fact]
        public void VersionsCompareNumberByNumber()
        {
            Assert.Equal(1, updater::AutoUpdate.Common.AutoUpdate.ComVersion("1.0.10", "1.0.9"));
            Assert.Equal(-1, updater::AutoUpdate.Common.AutoUpdate.ComVersion("1.0", "1.0.0.1"));
            Assert.Equal(0, updater::AutoUpdate.Common.AutoUpdate.ComVersion("1.0.0.0", "1.0"));
        }

        [Fact]
        public void OnlyChangedAndNewFilesAreFetchedAndOpreateDecidesWhatBecomesOfThem()
        {
            using (var site = NewSite())
            {
                // c.xml and d.xml share one local body; the served body changes x to 2, keeps y
                // and has n where the local one has z.
                const string decl = "<?xml version=\"1.0\"?>";
                const string local = decl + "<r><x>1</x><y><w>1</w></y><z a=\"l\"><m>9</m></z></r>";
                File.WriteAllText(site.Path_("c.xml"), local);
                File.WriteAllText(site.Path_("d.xml"), local);
                File.WriteAllText(site.Path_("ControlVersion.xml"), UpdaterSite.Control("1.0.0.0", LocalA,
                    "<File LocalFileName=\"c.xml\">1.0.0.0</File>", "<File LocalFileName=\"d.xml\">1.0.0.0</File>"));
                site.Served["ControlVersion.xml"] = UpdaterSite.Control("1.0.1.0",
                    "<File LocalFileName=\"a.txt\" URLOffFile=\"a.txt\" Opreate=\"1\">1.0.0.0</File>",
                    "<File LocalFileName=\"c.xml\" URLOffFile=\"c.xml\" Opreate=\"21\">1.0.1.0</File>",
                    "<File LocalFileName=\"d.xml\" URLOffFile=\"d.xml\" Opreate=\"22\">1.0.1.0</File>",
                    "<File LocalFileName=\"e.txt\" URLOffFile=\"b.txt\" Opreate=\"21\">1.0.1.0</File>",
                    "<File LocalFileName=\"f.txt\" URLOffFile=\"b.txt\" Opreate=\"22\">1.0.1.0</File>");
                site.Served["c.xml"] = site.Served["d.xml"] = decl + "<r><x>2</x><y><w>1</w></y><n a=\"d\"><m>5</m></n></r>";

                Assert.Equal(new[] { "升级成功。" }, UpdaterDomain.RunIn(site));
                // Sorted so the check does not depend on fetch order; a.txt's absence shows that
                // an unchanged version is skipped.
                Assert.Equal(new[] { "b.txt", "b.txt", "c.xml", "d.xml" }, site.Gets.OrderBy(n => n));
                Assert.Equal("old", File.ReadAllText(site.Path_("a.txt")));
                // Loads a file and returns the root's OuterXml, leaving out the declaration so
                // only elements are compared.
                Func<string, string> xml = n => { var d = new XmlDocument(); d.Load(site.Path_(n)); return d.DocumentElement.OuterXml; };
                // 21 keeps the local values, 22 takes the download's; both add what only one side has, whole.
                Assert.Equal("<r><x>1</x><y><w>1</w></y><n a=\"d\"><m>5</m></n><z a=\"l\"><m>9</m></z></r>", xml("c.xml"));
                // In d.xml, x takes the download's 2 and the download-only n follows the local z;
                // in c.xml, n comes before z.
                Assert.Equal("<r><x>2</x><y><w>1</w></y><z a=\"l\"><m>9</m></z><n a=\"d\"><m>5</m></n></r>", xml("d.xml"));
                Assert.Equal("new b", File.ReadAllText(site.Path_("e.txt")));
                Assert.Equal("new b", File.ReadAllText(site.Path_("f.txt")));
                Assert.Empty(Directory.GetFiles(site.Dir, "*_1.0.1.0"));
            }
        }

        [Fact]
        public void UnknownOpreateOrAPathOutsideTheFolderFailsAndChangesNothing()
        {
            using (var site = NewSite())
            {
                // a.txt, already installed, is offered without Opreate, and the failure names
                // operation 0; a.txt and the local version stay unchanged.
                site.Served["ControlVersion.xml"] = UpdaterSite.Control("1.0.1.0", "<File LocalFileName=\"a.txt\" URLOffFile=\"a.txt\">1.0.1.0</File>");
                Assert.Equal(new[] { "升级失败。 \r\n软件更新失败(错误原因：升级程序无法支持文件的 0 的操作。)。请重新下载最新完整安装程序安装后使用。" },
                    UpdaterDomain.RunIn(site));
                Assert.Equal("old", File.ReadAllText(site.Path_("a.txt")));
                Assert.Contains(">1.0.0.0</MainVersion>", File.ReadAllText(site.Path_("ControlVersion.xml")));
            }
            using (var site = NewSite())
            {
                // A LocalFileName that climbs out of the site with ../ is refused before any data
                // GET, so Gets stays empty and nothing is written beside the site folder.
                site.Served["ControlVersion.xml"] = UpdaterSite.Control("1.0.1.0", "<File LocalFileName=\"../evil.txt\" URLOffFile=\"b.txt\">1.0.1.0</File>");
                Assert.Equal(new[] { "升级失败。 \r\n升级文件路径不在程序目录内：../evil.txt" }, UpdaterDomain.RunIn(site));
                Assert.Empty(site.Gets);
                Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(site.Dir), "evil.txt")));
            }
        }
    }
}
