// Stand-in for the update server the update search asks (Update.cs): GET …/evtator.php answers in
// key=value lines for the newest setup file in its folder (CurrentVersion, AutoUpdateVersion,
// SetupFile, SetupPath), 404 when the folder holds none; GET …/download/<file> sends that setup file.
// The version is read from the file name (e.g. Setup_9.12.345.exe) and sent as
// (major * 100 + minor) * 10000 + revision, the form Update.cs decodes.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Finanzplaner.Stubs.Update
{
    /// <summary>
    /// Start creates the setup folder and runs Schleife on a background thread, which passes each
    /// request to Beantworten and turns any exception into a 500 with the message as text. The
    /// newest setup is the file whose name encodes to the largest number: Setup_9.12.345.exe gives
    /// (9 * 100 + 12) * 10000 + 345 = 9120345, while a name without x.y.z gives 0 and is skipped.
    /// </summary>
    public sealed class UpdateServerStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string setupOrdner;

        /// <summary>For Update.UpdateScriptUrl.</summary>
        public string UpdateScriptUrl { get; }

        /// <summary>For Update.DownloadUrl.</summary>
        public string DownloadUrl { get; }

        public UpdateServerStandIn(int port, string setupOrdner)
        {
            this.setupOrdner = setupOrdner;
            string basis = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(basis);
            UpdateScriptUrl = basis + "evtator.php";
            DownloadUrl = basis + "download/";
        }

        public void Start()
        {
            Directory.CreateDirectory(setupOrdner);
            listener.Start();
            new Thread(Schleife) { IsBackground = true, Name = "UpdateServerStandIn" }.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        private void Schleife()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                try { Beantworten(ctx); }
                catch (Exception ex) { Senden(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message)); }
            }
        }

        private void Beantworten(HttpListenerContext ctx)
        {
            string pfad = ctx.Request.Url.AbsolutePath;
            if (pfad.EndsWith("/evtator.php", StringComparison.OrdinalIgnoreCase))
            {
                var neueste = Directory.GetFiles(setupOrdner)
                    .Select(f => new { Datei = Path.GetFileName(f), Version = Version(Path.GetFileName(f)) })
                    .Where(x => x.Version > 0)
                    .OrderByDescending(x => x.Version)
                    .FirstOrDefault();
                if (neueste == null)
                {
                    Senden(ctx, 404, "text/plain", Encoding.ASCII.GetBytes("kein Setup vorhanden"));
                    return;
                }
                string antwort = "CurrentVersion=" + neueste.Version + "\r\nAutoUpdateVersion=" + neueste.Version
                    + "\r\nSetupFile=" + neueste.Datei + "\r\nSetupPath=\r\n";
                Senden(ctx, 200, "text/plain", Encoding.ASCII.GetBytes(antwort));
                return;
            }
            int i = pfad.IndexOf("/download/", StringComparison.OrdinalIgnoreCase);
            string datei = i < 0 ? null : Path.Combine(setupOrdner, Path.GetFileName(Uri.UnescapeDataString(pfad.Substring(i + 10))));
            if (datei != null && File.Exists(datei))
                Senden(ctx, 200, "application/octet-stream", File.ReadAllBytes(datei));
            else
                Senden(ctx, 404, "text/plain", Encoding.ASCII.GetBytes("nicht gefunden"));
        }

        private static long Version(string name)
        {
            Match m = Regex.Match(name, @"(\d+)\.(\d+)\.(\d+)");
            if (!m.Success)
                return 0;
            return (long.Parse(m.Groups[1].Value) * 100 + long.Parse(m.Groups[2].Value)) * 10000 + long.Parse(m.Groups[3].Value);
        }

        private static void Senden(HttpListenerContext ctx, int status, string art, byte[] bytes)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = art;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
