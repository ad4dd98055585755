// Stand-in for the Evtator service (the WCF service behind EvtatorConnector): answers its SOAP 1.1
// operations on 127.0.0.1. The licence operations (GetFPOfflineAccess, ReleaseFPOfflineAccess,
// AddFPOfflineLicense, EditFPOfflineLicense) always refuse. Support tickets and print statistics are
// kept in a folder; the update search answers from a folder of setup files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace Finanzplaner.Stubs.Evtator
{
    /// <summary>
    /// Schleife, started on a background thread by Start, hands each request to Beantworten and
    /// turns any exception into an s:Server fault with status 500. The operation is the last path
    /// segment of the SOAPAction header, or the first Body child's name when that header is empty,
    /// and its arguments come from that child's request element. Ergebnis builds each reply with
    /// its members in the order listed, and Beantworten then renames both outer elements after the
    /// wrapper, so &lt;GetFPOfflineAccessAsync&gt; gets
    /// &lt;GetFPOfflineAccessAsyncResponse&gt;&lt;GetFPOfflineAccessAsyncResult&gt;. Tickets and
    /// statistics each get a new folder named by local time to the millisecond plus an interlocked
    /// counter, and ticket attachments are base64-decoded into it. The update search reports the
    /// highest x.y.z found in a setup file name only when it exceeds the version sent, with a
    /// missing version counting as 0.0.0, and SearchUpdate1061 answers in the dtos.N1061 namespace.
    /// </summary>
    public sealed class EvtatorStandIn : IDisposable
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Tempuri = "http://tempuri.org/";
        private const string Dtos = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos";
        private const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        private readonly HttpListener listener = new HttpListener();
        private readonly string datenOrdner;
        private readonly string setupOrdner;
        private int zaehler;

        /// <summary>The address to give the client (EvtatorConnector.LocalServiceUrl).</summary>
        public string ServiceUrl { get; }

        /// <param name="port">Port on 127.0.0.1.</param>
        /// <param name="datenOrdner">Where tickets (tickets/…) and statistics (statistik/…) are written.</param>
        /// <param name="setupOrdner">Setup files; the version is read from the name (e.g. Setup_1.105.10.exe).</param>
        public EvtatorStandIn(int port, string datenOrdner, string setupOrdner)
        {
            this.datenOrdner = datenOrdner;
            this.setupOrdner = setupOrdner;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            ServiceUrl = "http://127.0.0.1:" + port + "/valiupservice/valiupservice.svc";
        }

        public void Start()
        {
            Directory.CreateDirectory(datenOrdner);
            listener.Start();
            new Thread(Schleife) { IsBackground = true, Name = "EvtatorStandIn" }.Start();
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
                catch (Exception ex) { Senden(ctx, 500, Fault("s:Server", ex.Message)); }
            }
        }

        private void Beantworten(HttpListenerContext ctx)
        {
            string text;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                text = reader.ReadToEnd();
            XElement body = XDocument.Parse(text).Root.Element(XName.Get("Body", Soap));
            XElement aufruf = body?.Elements().FirstOrDefault();
            if (aufruf == null)
            {
                Senden(ctx, 500, Fault("s:Client", "Kein SOAP-Body"));
                return;
            }
            string op = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
            op = op.Length > 0 ? op.Substring(op.LastIndexOf('/') + 1) : aufruf.Name.LocalName;
            XElement request = aufruf.Elements().FirstOrDefault(e => e.Name.LocalName == "request") ?? new XElement("request");

            XElement ergebnis;
            switch (op)
            {
                case "GetFPOfflineAccess":
                    ergebnis = Ergebnis(op, Dtos + ".Freischaltungen", ("Error", "InvalidCredentials"),
                        ("ErrorText", "Dieser Ersatzdienst schaltet nichts frei."),
                        ("HearbeatTimerIntervalInMinutes", "1"), ("LostConnectionTimerIntervalInMinutes", "3"));
                    break;
                case "ReleaseFPOfflineAccess":
                    ergebnis = Ergebnis(op, Dtos + ".Freischaltungen", ("Error", "InvalidCredentials"),
                        ("ErrorText", "Dieser Ersatzdienst kennt keine Freischaltung."));
                    break;
                case "AddFPOfflineLicense":
                case "EditFPOfflineLicense":
                    ergebnis = Ergebnis(op, Dtos + ".Freischaltungen", ("Error", "WrongToken"),
                        ("ErrorText", "Dieser Ersatzdienst legt keine Lizenzen an."));
                    break;
                case "CreateZendeskTicket":
                    TicketAblegen(request);
                    ergebnis = Ergebnis(op, Dtos, ("Error", "None"), ("ErrorText", ""));
                    break;
                case "UpdateDruckStats":
                    Ablegen("statistik", request);
                    ergebnis = Ergebnis(op, Dtos, ("Error", "None"), ("ErrorText", ""));
                    break;
                case "SearchUpdate1061":
                case "SearchUpdate1062":
                case "SearchUpdate1070":
                    ergebnis = UpdateSuchen(op, Wert(request, "Version"));
                    break;
                default:
                    Senden(ctx, 500, Fault("s:Client", "Unbekannte Operation " + op));
                    return;
            }
            // The reply is named after the request's wrapper element (<Op> gives <OpResponse><OpResult>);
            // Mono's WCF client names the wrapper of a Task operation <OpAsync> and expects that name back.
            string wrapper = aufruf.Name.LocalName;
            ergebnis.Name = XName.Get(wrapper + "Response", Tempuri);
            ergebnis.Elements().First().Name = XName.Get(wrapper + "Result", Tempuri);
            Senden(ctx, 200, Umschlag(ergebnis));
        }

        private static string Wert(XElement parent, string name)
            => parent.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;

        private string Ablegen(string art, XElement request)
        {
            string ordner = Path.Combine(datenOrdner, art,
                DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref zaehler));
            Directory.CreateDirectory(ordner);
            request.Save(Path.Combine(ordner, art + ".xml"));
            return ordner;
        }

        /// <summary>Keeps the request and writes each attachment (m_Item1 = name, m_Item2 = base64) as a file.</summary>
        private void TicketAblegen(XElement request)
        {
            string ordner = Ablegen("tickets", request);
            XElement files = request.Elements().FirstOrDefault(e => e.Name.LocalName == "Files");
            if (files == null)
                return;
            foreach (XElement tupel in files.Elements())
            {
                string name = Path.GetFileName(Wert(tupel, "m_Item1") ?? "");
                string inhalt = Wert(tupel, "m_Item2");
                if (name.Length == 0 || inhalt == null)
                    continue;
                File.WriteAllBytes(Path.Combine(ordner, name), Convert.FromBase64String(inhalt));
            }
        }

        /// <summary>The newest setup in the folder, if it is newer than the version asked about.</summary>
        private XElement UpdateSuchen(string op, string installiert)
        {
            Version aktuell = LeseVersion(installiert) ?? new Version(0, 0, 0);
            var neueste = (Directory.Exists(setupOrdner) ? Directory.GetFiles(setupOrdner) : new string[0])
                .Select(f => new { Datei = Path.GetFileName(f), Version = LeseVersion(Path.GetFileName(f)) })
                .Where(x => x.Version != null)
                .OrderByDescending(x => x.Version)
                .FirstOrDefault();
            bool neuer = neueste != null && neueste.Version > aktuell;
            return Ergebnis(op, Dtos + ".N" + op.Substring(op.Length - 4),
                ("DownloadPath", neuer ? neueste.Datei : ""), ("Error", "None"),
                ("UpdateAvailable", neuer ? "true" : "false"), ("Version", neuer ? neueste.Version.ToString() : ""));
        }

        private static Version LeseVersion(string text)
        {
            Match m = Regex.Match(text ?? "", @"(\d+)\.(\d+)\.(\d+)");
            return m.Success ? new Version(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value)) : null;
        }

        /// <summary>&lt;OpResponse&gt;&lt;OpResult&gt; with the members in the order given (DataContract order: alphabetical).</summary>
        private static XElement Ergebnis(string op, string ns, params (string Name, string Wert)[] felder)
        {
            XNamespace a = ns;
            return new XElement(XName.Get(op + "Response", Tempuri),
                new XElement(XName.Get(op + "Result", Tempuri),
                    new XAttribute(XNamespace.Xmlns + "a", ns), new XAttribute(XNamespace.Xmlns + "i", Xsi),
                    felder.Select(f => new XElement(a + f.Name, f.Wert))));
        }

        private static XElement Umschlag(XElement inhalt)
            => new XElement(XName.Get("Envelope", Soap), new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(XName.Get("Body", Soap), inhalt));

        private static XElement Fault(string code, string text)
            => Umschlag(new XElement(XName.Get("Fault", Soap),
                new XElement("faultcode", code), new XElement("faultstring", text)));

        private static void Senden(HttpListenerContext ctx, int status, XElement umschlag)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(umschlag.ToString(SaveOptions.DisableFormatting));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
