// Stand-in for the Evtatia customer center: answers GetAccess, Add_Kunde_ByPKZ, Get_KundeID_ByPKZ and
// Add_Person_ByPKZ in SOAP 1.1 on 127.0.0.1 and serves the browser page. It refuses a login whose
// password does not match its own, keeps every customer and person it receives (in memory and as XML
// files in its folder), gives each customer an id and answers Get_KundeID_ByPKZ from what it has kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Finanzplaner.Stubs.Evtatia
{
    /// <summary>
    /// Start creates the data folder, starts the listener and runs Schleife on a background thread:
    /// GET goes to Seite, every other method to Beantworten, and any exception becomes a
    /// soap:Server fault with status 500. Beantworten treats the first child of the SOAP Body as
    /// the call and finds the login under login for GetAccess and under oLogin otherwise. It checks
    /// that login's login_passwort in Erlaubt before any change. A string or int result is sent as
    /// the text of &lt;OpResult&gt;, while Anmelden builds its own GetAccessResult and echoes the
    /// login in the namespace of its first child. Customer ids run 1001, 1002 and on, and user ids
    /// run 1, 2 and on per new login name; Get_KundeID_ByPKZ gives the earliest matching id, or -1.
    /// The listener thread changes the lists and the user table only under the sperre lock, and
    /// Dispose stops the listener, which ends the loop.
    /// </summary>
    public sealed class KundencenterStandIn : IDisposable
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://www.evtatia-services.de/";
        public const string ZugriffVerweigert = "Zugriff verweigert";

        private readonly HttpListener listener = new HttpListener();
        private readonly string passwort;
        private readonly string datenOrdner;
        private readonly object sperre = new object();
        private readonly Dictionary<string, int> benutzer = new Dictionary<string, int>();
        private int naechsteKundeId = 1000;

        /// <summary>Customers kept: id, produkt_kunde_id of the assignment and the received UserKunde.</summary>
        public List<(int Id, string ProduktKundeId, XElement Kunde)> Kunden { get; } = new List<(int, string, XElement)>();

        /// <summary>Persons kept: the customer id they belong to and the received KundePerson.</summary>
        public List<(int KundeId, XElement Person)> Personen { get; } = new List<(int, XElement)>();

        public string ServiceUrl { get; }
        public string BrowserUrl { get; }

        public KundencenterStandIn(int port, string passwort, string datenOrdner)
        {
            this.passwort = passwort;
            this.datenOrdner = datenOrdner;
            string basis = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(basis);
            ServiceUrl = basis + "usercenter/userkunden.asmx";
            BrowserUrl = basis + "dotnet2/akquisecenter/default.aspx";
        }

        public void Start()
        {
            Directory.CreateDirectory(datenOrdner);
            listener.Start();
            new Thread(Schleife) { IsBackground = true, Name = "KundencenterStandIn" }.Start();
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
                try
                {
                    if (ctx.Request.HttpMethod == "GET")
                        Seite(ctx);
                    else
                        Beantworten(ctx);
                }
                catch (Exception ex) { Senden(ctx, 500, "text/xml", Fault("soap:Server", ex.Message).ToString()); }
            }
        }

        /// <summary>The browser page: the customer named by kunde_id, if it is kept.</summary>
        private void Seite(HttpListenerContext ctx)
        {
            string id = ctx.Request.QueryString["kunde_id"];
            string name;
            lock (sperre)
            {
                var kunde = Kunden.FirstOrDefault(k => k.Id.ToString() == id);
                name = kunde.Kunde == null ? "unbekannter Kunde" : Wert(kunde.Kunde, "vorname") + " " + Wert(kunde.Kunde, "nachname");
            }
            Senden(ctx, 200, "text/html", "<html><body><h1>Kundencenter</h1><p>" + WebUtility.HtmlEncode(name) + "</p></body></html>");
        }

        private void Beantworten(HttpListenerContext ctx)
        {
            string text;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                text = reader.ReadToEnd();
            XElement aufruf = XDocument.Parse(text).Root.Element(XName.Get("Body", Soap))?.Elements().FirstOrDefault();
            if (aufruf == null)
            {
                Senden(ctx, 500, "text/xml", Fault("soap:Client", "Kein SOAP-Body").ToString());
                return;
            }
            string op = aufruf.Name.LocalName;
            XElement login = Teil(aufruf, op == "GetAccess" ? "login" : "oLogin");
            object ergebnis;
            switch (op)
            {
                case "GetAccess":
                    ergebnis = Anmelden(login);
                    break;
                case "Add_Kunde_ByPKZ":
                    ergebnis = !Erlaubt(login) ? ZugriffVerweigert : KundeAnlegen(Teil(aufruf, "oUserKunde"), Teil(aufruf, "oProduktkundezuordnung"));
                    break;
                case "Get_KundeID_ByPKZ":
                    ergebnis = !Erlaubt(login) ? -1 : KundeId(Teil(aufruf, "oProduktkundezuordnung"));
                    break;
                case "Add_Person_ByPKZ":
                    ergebnis = !Erlaubt(login) ? ZugriffVerweigert : PersonAnlegen(Teil(aufruf, "oKundePerson"));
                    break;
                default:
                    Senden(ctx, 500, "text/xml", Fault("soap:Client", "Unbekannte Operation " + op).ToString());
                    return;
            }
            XElement result = ergebnis as XElement ?? new XElement(XName.Get(op + "Result", ServiceNs), ergebnis.ToString());
            Senden(ctx, 200, "text/xml", Umschlag(new XElement(XName.Get(op + "Response", ServiceNs), result)).ToString(SaveOptions.DisableFormatting));
        }

        private static XElement Teil(XElement parent, string name)
            => parent?.Elements().FirstOrDefault(e => e.Name.LocalName == name);

        private static string Wert(XElement parent, string name) => Teil(parent, name)?.Value;

        private bool Erlaubt(XElement login) => login != null && Wert(login, "login_passwort") == passwort;

        /// <summary>The login back with login_status "" and a user id, or "Zugriff verweigert" for a wrong password.</summary>
        private XElement Anmelden(XElement login)
        {
            XNamespace ns = login?.Elements().FirstOrDefault()?.Name.Namespace ?? XNamespace.None;
            bool erlaubt = Erlaubt(login);
            int userId = -1;
            if (erlaubt)
                lock (sperre)
                {
                    string name = Wert(login, "login_name") ?? "";
                    if (!benutzer.TryGetValue(name, out userId))
                        benutzer[name] = userId = benutzer.Count + 1;
                }
            return new XElement(XName.Get("GetAccessResult", ServiceNs),
                new XElement(ns + "login_name", Wert(login, "login_name")),
                new XElement(ns + "login_passwort", Wert(login, "login_passwort")),
                new XElement(ns + "login_status", erlaubt ? "" : ZugriffVerweigert),
                new XElement(ns + "gruppe_id", Wert(login, "gruppe_id") ?? "-1"),
                new XElement(ns + "untergruppe_id", Wert(login, "untergruppe_id") ?? "-1"),
                new XElement(ns + "produkt_id", Wert(login, "produkt_id") ?? "0"),
                new XElement(ns + "user_id", userId));
        }

        private string KundeAnlegen(XElement kunde, XElement zuordnung)
        {
            string pkz = Wert(zuordnung, "produkt_kunde_id");
            if (kunde == null || string.IsNullOrEmpty(pkz))
                return "Kunde oder Produkt-Kunden-Zuordnung fehlt";
            lock (sperre)
            {
                int id = ++naechsteKundeId;
                Kunden.Add((id, pkz, kunde));
                kunde.Save(Path.Combine(datenOrdner, "kunde-" + id + ".xml"));
            }
            return "";
        }

        private int KundeId(XElement zuordnung)
        {
            string pkz = Wert(zuordnung, "produkt_kunde_id");
            lock (sperre)
                return Kunden.Where(k => k.ProduktKundeId == pkz).Select(k => k.Id).DefaultIfEmpty(-1).First();
        }

        private string PersonAnlegen(XElement person)
        {
            if (!int.TryParse(Wert(person, "user_kunde_id"), out int kundeId))
                return "user_kunde_id fehlt";
            lock (sperre)
            {
                if (!Kunden.Any(k => k.Id == kundeId))
                    return "Kunde " + kundeId + " ist nicht bekannt";
                Personen.Add((kundeId, person));
                person.Save(Path.Combine(datenOrdner, "person-" + kundeId + "-" + Personen.Count + ".xml"));
            }
            return "";
        }

        private static XElement Umschlag(XElement inhalt)
            => new XElement(XName.Get("Envelope", Soap), new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(XName.Get("Body", Soap), inhalt));

        private static XElement Fault(string code, string text)
            => Umschlag(new XElement(XName.Get("Fault", Soap), new XElement("faultcode", code), new XElement("faultstring", text)));

        private static void Senden(HttpListenerContext ctx, int status, string art, string inhalt)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(inhalt);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = art + "; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
