// Stand-in for the client's server: an HttpListener that answers the SOAP calls of BllService,
// SendService and ConfigService (/LedServer/<Name>.asmx) from PostgreSQL and serves the updater's
// files under /LedServer/Download/.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;

namespace StubServer
{
    public static class Program
    {
        static readonly Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>app.config appSettings, overridden by key=value arguments.</summary>
        public static string Setting(string key)
        {
            string value;
            return settings.TryGetValue(key, out value) ? value : "";
        }

        public static int Main(string[] args)
        {
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
                settings[key] = ConfigurationManager.AppSettings[key];
            foreach (string arg in args)
            {
                int i = arg.IndexOf('=');
                if (i > 0) settings[arg.Substring(0, i)] = arg.Substring(i + 1);
                else settings["Download"] = arg;
            }
            string download = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("Download"));

            Db.Init(string.Format("Host={0};Port={1};Database={2};Username={3};Password={4}",
                Setting("DbHost"), Setting("DbPort"), Setting("DbName"), Setting("DbUser"), Setting("DbPassword")));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(Setting("Prefix"));
            listener.Start();
            Console.WriteLine("listening on {0}, database {1}:{2}/{3}, download folder {4}",
                Setting("Prefix"), Setting("DbHost"), Setting("DbPort"), Setting("DbName"), download);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx, download));
            }
        }

        static void Handle(HttpListenerContext ctx, string download)
        {
            string path = ctx.Request.Url.AbsolutePath;
            Console.WriteLine("{0} {1} {2}", ctx.Request.HttpMethod, path, ctx.Request.Headers["SOAPAction"]);
            try
            {
                const string files = "/LedServer/Download/";
                if (path.StartsWith(files, StringComparison.OrdinalIgnoreCase))
                {
                    SendFile(ctx, Path.Combine(download, Uri.UnescapeDataString(path.Substring(files.Length)).TrimStart('/')));
                }
                else if (ctx.Request.HttpMethod == "POST" && path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
                {
                    SoapHost.Handle(ctx, Path.GetFileNameWithoutExtension(path));
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                try { ctx.Response.StatusCode = 500; } catch (Exception) { }
            }
            finally
            {
                try { ctx.Response.Close(); } catch (Exception) { }
            }
        }

        /// <summary>GET or HEAD of a file: the whole file, with its length (the updater asks HEAD first).</summary>
        static void SendFile(HttpListenerContext ctx, string file)
        {
            if (!File.Exists(file))
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            ctx.Response.ContentType = "application/octet-stream";
            ctx.Response.ContentLength64 = new FileInfo(file).Length;
            if (ctx.Request.HttpMethod == "HEAD") return;
            using (FileStream stream = File.OpenRead(file))
            {
                stream.CopyTo(ctx.Response.OutputStream);
            }
        }
    }
}
