/*
 * Turns a financial-planning case (Fall) into customer records on the Evtatia server and returns a
 * link into its web customer centre. The outer class maps the case's adults, children, insurance
 * and pension data onto the types UserKunde, KundePerson and UserKundeZusatzdaten. The nested
 * EvtatiaKundenService holds the login and makes the remote calls. ProduktSparte fixes which
 * product id and optional branch code go with every assignment record and URL, and its factories
 * only produce pairs listed in dictProdukte. A session must be logged in before any mapping method
 * that reads the user id runs: ErstelleKundenVonFall does this itself, but KundeAnlegenDemo leaves
 * it to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.SharedEnums.Enums.Evtatia;
using Finanzplaner.EvtaTia;
using Evtatia.EvtatiaService;

namespace Evtatia
{
    /// <remarks>
    /// <para>
    /// Spezifikation des Remote Login: <br />
    /// http://www.evtatia.de/fileadmin/user_upload/Produktbeschreibungen/Remotelogi2.pdf
    /// </para>
    /// </remarks>
    public sealed partial class Evtatia
    {

        /// <summary>
        /// Holds the credentials, the chosen product and branch, and the login session; every
        /// remote call, and the user id the mapping methods write into records, goes through it.
        /// </summary>
        private readonly EvtatiaKundenService service;

        // Diese Login-Daten gelten auf dem gesamten GARVITIA-Account bei Evtatia, weshalb man unter anderem diese Konstanten
        // verwendet.
        public const string USER_NAME_GARVITIA = "YOUR_WS_USER_NAME";
        /// <summary>
        /// Login passes these as NetworkCredential to every newly created KundenService. They are
        /// independent of the user name and password given to the constructor, which travel inside
        /// the Login object instead.
        /// </summary>
        public const string PASSWORD_GARVITIA = "YOUR_WS_PASSWORD";

        private const string BASE_URL = "https://ws.evtatia-server.de/usercenter";

#pragma warning disable 1591
        [Obsolete]
        public string externalIDKunde = "-1";

        [Obsolete]
        public string externalIDPartner = "-1";

        [Obsolete]
        public int KundenId;
#pragma warning restore 1591

        /// <summary>
        /// Gibt an, welches Produkt im Kundencenter verwendet wird und welche Sparte ausgewählt wurde.
        /// </summary>
        /// <remarks>
        /// Die Sparte wird nur benötigt, wenn man auch den Web-Client verwendet und die URL aufruft, die von <see cref="GetURL" />
        /// zurückgegeben wird.
        /// </remarks>
        public class ProduktSparte
        {
            /// <summary>
            /// The private constructor means instances come only from the static factories below.
            /// Produkt and Sparte together select the product id and the optional branch code sent
            /// in assignment records and URLs.
            /// </summary>
            public eProdukt Produkt { get; private set; }

            public string Sparte { get; private set; }

            /// <summary>
            /// The numeric enum value is what the server receives as produkt_id.
            /// </summary>
            public int ProduktId => (int)Produkt;

            /// <summary>
            /// A null Sparte means no branch; GetURL then leaves out the sparte parameter entirely.
            /// </summary>
            private ProduktSparte(eProdukt produkt, string sparte = null)
            {
                Produkt = produkt;
                Sparte = sparte;
            }

            /// <summary>
            /// Gibt ein Objekt zurück, welches ein erlaubtes Produkt und eine erlaubte Produktsparte enthält.
            /// </summary>
            /// <remarks>
            /// Verwenden Sie lieber die anderen Create-Methoden, die keine undefinierten Zustände beim Produkt und der Sparte
            /// erlauben, statt diese Methode zu verwenden!
            /// </remarks>
            /// <exception cref="ArgumentException">
            /// Falls <paramref name="produkt" /> oder <paramref name="sparte" /> nicht erlaubte Werte
            /// haben.
            /// </exception>
            [Obsolete("Verwenden Sie stattdessen CreateAC(), CreateLV(LVSparte), CreatePKV(PKVSparte) oder CreateSUH(SUHSparte).")]
            public static ProduktSparte Create(eProdukt produkt, string sparte = null)
            {
                // Rejects integers cast to eProdukt that match no named member, so an arbitrary
                // number such as (eProdukt)999 never gets through.
                if (!Enum.IsDefined(typeof(eProdukt), produkt))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("Es gibt kein Produkt mit dem Wert ").Append(produkt).Append('!');
                    throw new ArgumentException(sb.ToString(), nameof(produkt));
                }
                // A null branch is accepted for any defined product without consulting
                // dictProdukte.
                if (sparte != null)
                {
                    // The branch code must be a key of dictProdukte. The dictionary uses the
                    // default string comparer, so the lookup is case-sensitive and "PHV" fails
                    // where "phv" succeeds.
                    if (!dictProdukte.TryGetValue(sparte, out eProdukt produktMitSparte))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("Es gibt keine Sparte \"").Append(sparte).Append("\" im evtatia-Portal.");
                        throw new ArgumentException(sb.ToString(), nameof(sparte));
                    }
                    // The code must also belong to the requested product: Create(eProdukt.PKV,
                    // "phv") finds SUH in the table and throws here.
                    if (produktMitSparte != produkt)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("Das Produkt/Modul ").Append(produkt).Append(" besitzt keine Sparte \"").Append(sparte)
                          .Append("\" (sondern diese Sparte gehört zum Produkt/Modul ").Append(produktMitSparte).Append(").");
                        throw new ArgumentException(sb.ToString(), nameof(sparte));
                    }
                }
                return new ProduktSparte(produkt, sparte);
            }

            /// <summary>
            /// Always throws. The ProduktSparte return type only lets the switch defaults below use
            /// it as a return expression. It is reached when an enum value outside the named cases
            /// is passed, for example a cast integer.
            /// </summary>
            private static ProduktSparte HandleUnexpectedValue<T>(T sparte)
            {
                throw new ArgumentException($"Unerwarteter Wert {sparte} im evtatia-Portal.", nameof(sparte));
            }

            /// <summary>
            /// Gibt ein <see cref="ProduktSparte" />-Objekt zurück, welches ein erlaubtes Produkt und eine erlaubte Produktsparte für SUH-Verträge enthält.
            /// </summary>
            public static ProduktSparte CreateSUH(SUHSparte sparte = SUHSparte.KeineSparte)
            {
                // Each named branch maps to a short code that dictProdukte lists under SUH, so
                // these results would also pass the checks in Create; KeineSparte yields a null
                // branch.
                switch (sparte)
                {
                    case SUHSparte.KeineSparte: return new ProduktSparte(eProdukt.SUH, null);
                    case SUHSparte.Privathaftpflicht: return new ProduktSparte(eProdukt.SUH, "phv");
                    case SUHSparte.Rechtsschutz: return new ProduktSparte(eProdukt.SUH, "rs");
                    case SUHSparte.Unfall: return new ProduktSparte(eProdukt.SUH, "uv");
                    case SUHSparte.Wohngebaeude: return new ProduktSparte(eProdukt.SUH, "wg");
                    case SUHSparte.Hausrat: return new ProduktSparte(eProdukt.SUH, "hr");
                    case SUHSparte.Tierhalter: return new ProduktSparte(eProdukt.SUH, "thv");
                    default: return HandleUnexpectedValue(sparte);
                }
            }

            /// <summary>
            /// Gibt ein <see cref="ProduktSparte" />-Objekt zurück, welches ein erlaubtes Produkt und eine erlaubte Produktsparte für PKV enthält.
            /// </summary>
            public static ProduktSparte CreatePKV(PKVSparte sparte = PKVSparte.KeineSparte)
            {
                // Both PKV codes are keys under PKV in dictProdukte; a new PKVSparte member needs
                // a case here and an entry there.
                switch (sparte)
                {
                    case PKVSparte.KeineSparte: return new ProduktSparte(eProdukt.PKV, null);
                    case PKVSparte.Vollversicherung: return new ProduktSparte(eProdukt.PKV, "pkvvollb2b");
                    case PKVSparte.Zusatzversicherung: return new ProduktSparte(eProdukt.PKV, "pkvzusatzb2b");
                    default: return HandleUnexpectedValue(sparte);
                }
            }

            /// <summary>
            /// Gibt ein <see cref="ProduktSparte" />-Objekt zurück, welches ein erlaubtes Produkt und eine erlaubte Produktsparte für LV enthält.
            /// </summary>
            public static ProduktSparte CreateLV(LVSparte sparte = LVSparte.KeineSparte)
            {
                // The LV codes are neither contiguous nor in enum order; for example
                // SofortbeginnendeBasisRente maps to "23" between "12" and "14". Keep each code in
                // step with its entry in dictProdukte.
                switch (sparte)
                {
                    case LVSparte.KeineSparte: return new ProduktSparte(eProdukt.LV, null);
                    case LVSparte.Kapitalleben: return new ProduktSparte(eProdukt.LV, "1");
                    case LVSparte.Risikoleben: return new ProduktSparte(eProdukt.LV, "2");
                    case LVSparte.AufgeschobeneRente: return new ProduktSparte(eProdukt.LV, "3");
                    case LVSparte.SofortbegRente: return new ProduktSparte(eProdukt.LV, "4");
                    case LVSparte.DreadDisease: return new ProduktSparte(eProdukt.LV, "6");
                    case LVSparte.BasisRenteAltEinkG: return new ProduktSparte(eProdukt.LV, "7");
                    case LVSparte.FondsgebLeben: return new ProduktSparte(eProdukt.LV, "8");
                    case LVSparte.FondsgebRente: return new ProduktSparte(eProdukt.LV, "9");
                    case LVSparte.RiesterRenteKlassik: return new ProduktSparte(eProdukt.LV, "10");
                    case LVSparte.BasisFondsrenteAltEinkG: return new ProduktSparte(eProdukt.LV, "11");
                    case LVSparte.RiesterRenteFonds: return new ProduktSparte(eProdukt.LV, "12");
                    case LVSparte.SofortbeginnendeBasisRente: return new ProduktSparte(eProdukt.LV, "23");
                    case LVSparte.BU: return new ProduktSparte(eProdukt.LV, "14");
                    case LVSparte.DirektKlassisch: return new ProduktSparte(eProdukt.LV, "15");
                    case LVSparte.DirektFondsgebunden: return new ProduktSparte(eProdukt.LV, "16");
                    case LVSparte.DirektBU: return new ProduktSparte(eProdukt.LV, "17");
                    case LVSparte.Unterstuetzungskasse: return new ProduktSparte(eProdukt.LV, "18");
                    case LVSparte.Pflege: return new ProduktSparte(eProdukt.LV, "19");
                    case LVSparte.KinderSpezialtarife: return new ProduktSparte(eProdukt.LV, "20");
                    case LVSparte.SterbegeldKlassisch: return new ProduktSparte(eProdukt.LV, "24");
                    case LVSparte.PrivateRente: return new ProduktSparte(eProdukt.LV, "101");
                    case LVSparte.PrivateLeben: return new ProduktSparte(eProdukt.LV, "102");
                    case LVSparte.BasisRente: return new ProduktSparte(eProdukt.LV, "103");
                    case LVSparte.RiesterRente: return new ProduktSparte(eProdukt.LV, "104");
                    case LVSparte.Direkt: return new ProduktSparte(eProdukt.LV, "105");
                    default: return HandleUnexpectedValue(sparte);
                }
            }

            /// <summary>
            /// Gibt ein <see cref="ProduktSparte" />-Objekt zurück, welches das Akquisecenter-Produkt enthält.
            /// </summary>
            public static ProduktSparte CreateAC()
            {
                // AkquiseCenter has no branch. This is also the product that LoginDataAreOkay uses
                // for its test login.
                return new ProduktSparte(eProdukt.AkquiseCenter, null);
            }

            /// <summary>
            /// Gibt ein <see cref="ProduktSparte" />-Objekt zurück, welches das Versicherungslotse-Produkt enthält.
            /// </summary>
            public static ProduktSparte CreateVL()
            {
                return new ProduktSparte(eProdukt.VersicherungsLotse, null);
            }

            /// <summary>
            /// Lets the service constructor unpack the object with a tuple assignment straight into
            /// its produktId and sparte fields.
            /// </summary>
            public void Deconstruct(out int produktId, out string sparte)
            {
                produktId = ProduktId;
                sparte = Sparte;
            }
        }

        // Es ist nicht erlaubt, diese Dictionary-Werte zu ändern (daher auch "readonly" anstatt von "const"; konstante Objekte
        // sind leider in C# nicht umsetzbar)!
        private static readonly Dictionary<string, eProdukt> dictProdukte = new Dictionary<string, eProdukt>
        {
            ["phv"]        = eProdukt.SUH,
            ["rs"]         = eProdukt.SUH,
            ["uv"]         = eProdukt.SUH,
            ["wg"]         = eProdukt.SUH,
            ["hr"]         = eProdukt.SUH,
            ["thv"]        = eProdukt.SUH,
            ["pkvvollb2b"]  = eProdukt.PKV,
            ["pkvzusatzb2b"]= eProdukt.PKV,
            ["1"]  = eProdukt.LV,
            ["2"]  = eProdukt.LV,
            ["3"]  = eProdukt.LV,
            ["4"]  = eProdukt.LV,
            ["6"]  = eProdukt.LV,
            ["7"]  = eProdukt.LV,
            ["8"]  = eProdukt.LV,
            ["9"]  = eProdukt.LV,
            ["10"]  = eProdukt.LV,
            ["11"]  = eProdukt.LV,
            ["12"]  = eProdukt.LV,
            ["23"]  = eProdukt.LV,
            ["14"]  = eProdukt.LV,
            ["15"]  = eProdukt.LV,
            ["16"]  = eProdukt.LV,
            ["17"]  = eProdukt.LV,
            ["18"]  = eProdukt.LV,
            ["19"]  = eProdukt.LV,
            ["20"]  = eProdukt.LV,
            ["24"]  = eProdukt.LV,
            ["101"]  = eProdukt.LV,
            ["102"]  = eProdukt.LV,
            ["103"]  = eProdukt.LV,
            ["104"]  = eProdukt.LV,
            ["105"]  = eProdukt.LV
        };

        // Es ist nicht erlaubt, diese Dictionary-Werte zu ändern (daher auch "readonly" anstatt von "const"; konstante
        // Objekte sind leider in C# nicht umsetzbar)!
        private static readonly Dictionary<eProdukt, HashSet<string>> dictSparten;

        /// <summary>
        /// Runs after the field initialiser of dictProdukte, which is why that table can be read
        /// here. It inverts the table into product-to-branch sets; for example PKV gets
        /// {"pkvvollb2b", "pkvzusatzb2b"} and SUH gets the six short codes.
        /// </summary>
        static Evtatia()
        {
            // Dieses System the Key/Value-Pairs erlaubt Produkte ohne Sparten (bspw. AC).
            dictSparten = new Dictionary<eProdukt, HashSet<string>>();
            foreach (KeyValuePair<string, eProdukt> eintrag in dictProdukte)
            {
                // Creates the set when the first code of a product is seen; later codes of the
                // same product are added to that set.
                if (!dictSparten.ContainsKey(eintrag.Value))
                    dictSparten[eintrag.Value] = new HashSet<string>();
                dictSparten[eintrag.Value].Add(eintrag.Key);
            }
        }

        /// <summary>
        /// Gibt ein Objekt zurück, welches zur Weiterleitung an Evtatia genutzt wird.
        /// </summary>
        /// <param name="userName">Der evtatia-Nutzername</param>
        /// <param name="password">Das evtatia-Passwort</param>
        /// <param name="produktUndSparte">Das zu verwendende Produkt und die zu verwendende Sparte in evtatia</param>
        public Evtatia(string userName, string password, ProduktSparte produktUndSparte)
        {
            // Only stores the settings and hashes the password; no network call happens until
            // Login.
            service = new EvtatiaKundenService(userName, password, produktUndSparte);
        }

        /// <summary>
        /// Only the exact empty string counts as a missing name, so a name made of spaces passes.
        /// Birth years before 1880 are rejected.
        /// </summary>
        private void CheckEingabenPerson(Erwachsener p)
        {
            if (p.Vorname == "") throw new EvtatiaException("Vorname einer Person fehlt");
            if (p.Nachname == "") throw new EvtatiaException("Nachname einer Person fehlt");
            if (p.Geburtsdatum.Year < 1880) throw new EvtatiaException("Das Geburtsdatum einer Person liegt zu weit in der Vergangenheit");
        }

        private void CheckEingaben(Fall f)
        {
            CheckEingabenPerson(f.Kunde);
            // The spouse is checked only for two-person cases, matching the later branch that
            // creates the partner.
            if (f.AnzahlPersonen == 2)
                CheckEingabenPerson(f.Ehepartner);
        }

        /// <summary>
        /// All statutory, family and uninsured cases collapse to id 1. Private insurance gives 4,
        /// or 6 when the employer share is tax-free; BeihilfeMitPKV gives 3; any other value gives
        /// 0.
        /// </summary>
        private static int GetKVArtId(eKrankenversicherung kvTyp, bool steuerfreierArbeitgeberAnteil = false)
        {
            switch (kvTyp)
            {
                case eKrankenversicherung.Pflicht:
                case eKrankenversicherung.Freiwillig:
                case eKrankenversicherung.selbstPflichtversichert:
                case eKrankenversicherung.FamilienMitversicherung:
                case eKrankenversicherung.keineKrankenversicherung:
                    return 1;
                case eKrankenversicherung.Privat:
                    if (steuerfreierArbeitgeberAnteil) return 6;
                    return 4;
                case eKrankenversicherung.BeihilfeMitPKV:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Adult overload that reads both the type and the tax-free flag from the KV object.
        /// Children use the type-only overload, so their flag always stays false.
        /// </summary>
        private static int GetKVArtId(KV kv)
            => GetKVArtId(kv.Versicherungstyp, kv.SteuerfreierArbeitgeberAnteil);

        /// <summary>
        /// Returns 1 when no church tax is owed, 2 for liable persons in BadenWuerttemberg or
        /// Bayern, and 3 for liable persons in every other state.
        /// </summary>
        private static int GetKirchensteuersatzId(Erwachsener person)
        {
            if (!person.Kirchensteuerpflichtig)
                return 1;
            if (person.BundeslandFuerKirchensteuer == eBundesland.BadenWuerttemberg || person.BundeslandFuerKirchensteuer == eBundesland.Bayern)
                return 2;
            return 3;
        }

        /// <remarks>
        /// Diese Methode kann überflüssig werden, wenn die Service-Referenz umgestellt wird, denn dann sind evtl auch die
        /// Parameter-Typen anders.
        /// </remarks>
        private int AddKunde(UserKunde userKunde, UserKundeZusatzdaten userKundeZusatzdaten, ProduktKundenZuordnung produktKundenZuordnung, bool nichtCheckenObKundeVorhanden)
            => service.AddKundeAndGetId(userKunde, userKundeZusatzdaten, produktKundenZuordnung, nichtCheckenObKundeVorhanden);

        /// <summary>
        /// Probes credentials with a throwaway instance using the AkquiseCenter product. Any
        /// exception, network failures included, is reported as false instead of being propagated.
        /// </summary>
        public static bool LoginDataAreOkay(string userName, string password)
        {
            try
            {
                return new Evtatia(userName, password, ProduktSparte.CreateAC()).Login();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Does the same probe and also reports whether the server answered with the access-denied
        /// status. A false result with accessDenied false covers both exceptions and any other
        /// non-empty login status.
        /// </summary>
        public static bool LoginDataAreOkay(string userName, string password, out bool accessDenied)
        {
            try
            {
                return new Evtatia(userName, password, ProduktSparte.CreateAC()).Login(out accessDenied);
            }
            catch (Exception)
            {
                accessDenied = false;
                return false;
            }
        }

        /// <summary>
        /// Delegates to the cached session: a second call returns true without contacting the
        /// server unless forceAnewLogin is set.
        /// </summary>
        public bool Login(bool forceAnewLogin = false)
            => service.Login(forceAnewLogin);

        public bool Login(out bool accessDenied, bool forceAnewLogin = false)
        {
            // AccessDenied is read after the attempt. A cached session skips the server and leaves
            // the previous value unchanged.
            bool loginErfolgreich = service.Login(forceAnewLogin);
            accessDenied = service.AccessDenied;
            return loginErfolgreich;
        }

        /// <summary>
        /// Creates the main customer, then the partner if there is one, then every child, each with
        /// its own fresh assignment record, and returns the customer-centre URL for the new
        /// customer id.
        /// </summary>
        public string ErstelleKundenVonFall(Fall f, bool nichtCheckenObKundeVorhanden = false)
        {
            // Validation runs before login, so invalid input never reaches the server.
            CheckEingaben(f);

            // Login must succeed first, because the mapping methods and
            // CreateProduktKundenZuordnung read login.user_id, and login is null before the first
            // login.
            if (!Login()) throw new EvtatiaException("Zugriff verweigert: Benutzername und/oder Passwort falsch");

            UserKunde kunde = GetKundeFromFall(f, eZuordnung.Kunde);
            UserKundeZusatzdaten zusatzdaten = GetKundeZusatzdatenFromFall(f, eZuordnung.Kunde);

            // A customer already known to the server keeps its id instead of the -1 that
            // GetKundeFromFall sets.
            if (f.Kunde.EvtatiaID != 0)
                kunde.user_kunde_id = f.Kunde.EvtatiaID;

            // Called without arguments, so the record gets personen_id -1 and a newly generated
            // Guid as produkt_kunde_id.
            ProduktKundenZuordnung produktKundenZuordnung = service.CreateProduktKundenZuordnung();
            int kundeId = AddKunde(kunde, zusatzdaten, produktKundenZuordnung, nichtCheckenObKundeVorhanden);
            // The returned id is written back into the case, so a later run carries it into
            // user_kunde_id.
            f.Kunde.EvtatiaID = kundeId;

            if (f.AnzahlPersonen == 2)
            {
                // Partner and children are attached to the customer through kundeId, which is why
                // the customer must be created first.
                KundePerson kp = GetKundePersonFromFall(f, kundeId, eZuordnung.Partner);
                zusatzdaten = GetKundeZusatzdatenFromFall(f, eZuordnung.Partner);
                // A new assignment record for each person, each with its own Guid.
                produktKundenZuordnung = service.CreateProduktKundenZuordnung();
                service.AddPerson(kp, zusatzdaten, produktKundenZuordnung, eZuordnung.Partner);
                f.Partner.EvtatiaID = kundeId;
            }

            // Runs for every child regardless of AnzahlPersonen; an empty list adds nothing.
            foreach (Kind k in f.Kinder.Liste)
            {
                KundePerson kp = GetKundePersonFromKind(k, kundeId);
                zusatzdaten = GetKundeZusatzdatenFromKind(k);
                produktKundenZuordnung = service.CreateProduktKundenZuordnung();
                service.AddPerson(kp, zusatzdaten, produktKundenZuordnung, eZuordnung.Kind);
            }

            // The URL uses the default parameters: personen_id 0 and mode "aendern".
            return service.GetURL(kundeId);
        }

        // legt einen Kunden-Dummy an und liefert dessen evtatia-ID
        public int KundeAnlegenDemo(Fall fall = null)
        {
            // Without a case or its customer, a fixed sample customer is used, with the current
            // moment as its birthday.
            UserKunde kunde;
            if (fall == null || fall.Kunde == null)
                kunde = new UserKunde()
                {
                    user_id      = service.UserId,
                    vorname      = "Martin",
                    nachname     = "Muster",
                    anrede_id    = 4,
                    geburtstag   = DateTime.Now,
                    ort          = "Musterstadt",
                    plz          = "12345",
                    strasse      = "Musterweg 1"
                };
            else
                kunde = GetKundeFromFall(fall, eZuordnung.Kunde);
            // Unlike ErstelleKundenVonFall, this passes a fixed produkt_kunde_id and personen_id 0
            // and never calls Login. The session must already be logged in, or UserId and this
            // call fail.
            ProduktKundenZuordnung pkz = service.CreateProduktKundenZuordnung(0, "12345");
            // nichtCheckenObKundeVorhanden keeps its default of false; the result is the id the
            // server reports for the record just added.
            return service.AddKundeAndGetId(kunde, new UserKundeZusatzdaten(), pkz);
        }

        /// <summary>
        /// Öffnet den Webbrowser des Nutzers auf der Seite von Evtatia mit dem Kundencenter des betroffenen Kunden.
        /// </summary>
        /// <param name="kundeId">Der evtatia-Index des Kunden</param>
        /// <seealso cref="StartBrowser(string)" />
        [Obsolete("Verwenden Sie stattdessen StartBrowser(string).")]
        public void KundeAufrufenBrowser(int kundeId)
        {
            // Builds the URL with its default parameters and hands it to the process helper.
            MiddlewareModel.Allgemein.ProcessHelper.StartProcess(service.GetURL(kundeId));
        }

        /// <summary>
        /// Öffnet den Webbrowser des Nutzers auf der Seite von Evtatia mit der Url <paramref name="url" />
        /// </summary>
        /// <param name="url">Eine Adresse im Internet</param>
        public static void StartBrowser(string url)
        {
            // Passes the URL unchanged to the process helper.
            MiddlewareModel.Allgemein.ProcessHelper.StartProcess(url);
        }

        /// <summary>
        /// Children carry only name, sex and birthday, plus the customer id that ties them to an
        /// existing customer. knz_mann is 0 for Maennlich and 1 for every other Geschlecht value.
        /// </summary>
        public KundePerson GetKundePersonFromKind(Kind p, int kundeId)
        {
            return new KundePerson()
            {
                anrede_id        = GeschlechtConverter.ConvertToEvtaTia(p.Geschlecht),
                knz_mann         = p.Geschlecht == eGeschlecht.Maennlich ? 0 : 1,
                geaendert_am     = DateTime.Now,
                geburtstag       = p.Geburtsdatum,
                nachname         = p.Nachname,
                personen_id      = -1,
                user_kunde_id    = kundeId,
                vorname          = p.Vorname,
            };
        }

        /// <summary>
        /// Builds the person record for the adult chosen by zuordnung, with address, job, income
        /// and family data; ErstelleKundenVonFall uses it for the partner.
        /// </summary>
        public KundePerson GetKundePersonFromFall(Fall f, int kundeId, eZuordnung zuordnung)
        {
            Erwachsener person = f.GetPersonFromZuordnung(zuordnung);
            var adresse = new Adresse()
            {
                bundesland_id = person.Bundesland.ToEvtatia(),
                strasse       = person.Kontaktdaten.Anschrift.Strasse,
                hausnummer    = person.Kontaktdaten.Anschrift.Hausnummer,
                ort           = person.Kontaktdaten.Anschrift.Ort,
                plz           = person.Kontaktdaten.Anschrift.PLZ
            };
            // anzahl_kinder truncates the child allowance count, so 1.5 becomes 1. The yearly net
            // is the monthly net without special payments times 12, so 2500 gives 30000, matching
            // gehaelteranzahl 12.
            return new KundePerson()
            {
                adresse                                  = adresse,
                angelegt_am                              = DateTime.Now,
                anrede_id                                = person.Anrede.ToEvtatia(),
                anzahl_kinder                            = (int)f.Kinder.GetKinderFreibetrag(-1, zuordnung),
                beruf                                    = BerufsgruppeConverter.ConvertToEvtaTia_lv_berufsstatus(person.Berufsgruppe),
                berufsstatus_id                          = BerufsgruppeConverter.ConvertToEvtaTia(person.Berufsgruppe),
                firma                                    = person.Zusatzangaben.Arbeitgeberangaben.Firmenname,
                geaendert_am                             = DateTime.Now,
                geburtstag                               = person.Geburtsdatum,
                gehaelteranzahl                          = 12M,
                // In den Basisdaten, kein SF_Parameter verfügbar      
                jahresbruttoeinkommen                    = (decimal)person.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt,
                jahresnettoeinkommen                     = (decimal)(person.Gehaltsangaben.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen * 12),
                knz_mann                                 = person.Anrede.ToEvtatiaGeschlecht(),
                knz_verheiratet                          = (f.Familienstand == eFamilienstand.verheiratet) ? 1 : 0,
                nachname                                 = person.Nachname,
                personen_id                              = -1,
                titel                                    = person.Titel,
                user_kunde_id                            = kundeId,
                vorname                                  = person.Vorname
            };
        }

        /// <summary>
        /// rolle_im_haushalt_id 20 marks the child role. The record's own ids stay -1; the link to
        /// the customer is carried by the KundePerson sent alongside it.
        /// </summary>
        public UserKundeZusatzdaten GetKundeZusatzdatenFromKind(Kind k)
        {
            return new UserKundeZusatzdaten()
            {
                rolle_im_haushalt_id                     = 20,       // Kind
                krankenversicherungsart_id               = GetKVArtId(k.Krankenversicherungstyp),
                personen_id                              = 1,
                user_id                                  = service.UserId,
                user_kunde_id                            = -1,
                user_kunde_zusatzdaten_id                = -1
            };
        }

        /// <summary>
        /// Collects the extended data for an adult. It is used for both customer and partner, which
        /// differ in rolle_im_haushalt_id: 8 for the partner, 0 otherwise.
        /// </summary>
        public UserKundeZusatzdaten GetKundeZusatzdatenFromFall(Fall f, eZuordnung zuordnung)
        {
            Erwachsener p = f.GetPersonFromZuordnung(zuordnung);
            // The office share is truncated to a whole percent and the physical share is its
            // complement; for example 70.6 gives 70 and 30.
            int buerotaet = (int)p.Zusatzangaben.Berufsangaben.AnteilBuerotaetigkeit;
            // The child allowance count is sent twice: as a decimal, and truncated as the number
            // of children entitled to child benefit, so 0.5 gives 0.5 and 0.
            double kifreibetr = p.Gehaltsangaben.Ergebnisse.Kinderfreibetrag;
            // The marriage date is sent only for married or divorced cases, otherwise
            // DateTime.MinValue. Steuerklasse values outside 1 to 6 become 0, and steuerart is 2
            // only when married.
            var zusatzdaten = new UserKundeZusatzdaten()
                {
                    rolle_im_haushalt_id                     = zuordnung == eZuordnung.Partner ? 8 : 0,     // falls Partner -> Ehepartner
                    anteil_buerotaetigkeit                   = buerotaet,
                    anteil_koeperliche_taetigkeit            = 100 - buerotaet,
                    anzahl_kinderfreibetraege                = (decimal)kifreibetr,
                    anzahl_kindergeldberechtigte_kinder      = (int)kifreibetr,
                    ausweis_ort                              = p.Zusatzangaben.Ausweisdaten.AusgestelltIn,
                    bank                                     = p.Zusatzangaben.Bankverbindung.Institut,
                    BIC                                      = p.Zusatzangaben.Bankverbindung.BIC,
                    blz                                      = p.Zusatzangaben.Bankverbindung.BLZ,
                    bundesland                               = p.Bundesland.ToEvtatia(),
                    datum_eheschliessung                     = (f.Familienstand == eFamilienstand.verheiratet || f.Familienstand == eFamilienstand.geschieden) ? f.Hochzeitsdatum: DateTime.MinValue,
                    email_geschaeftlich                      = p.Kontaktdaten.EMailGeschaeftlich,
                    erstes_bruttogehalt                      = (decimal)p.Gehaltsangaben.Bruttogehalt,
                    familienstand                            = FamilienstandConverter.ConvertToEvtaTia(f.Familienstand),
                    fax_geschaeftlich                        = p.Kontaktdaten.Fax,
                    geburtsname                              = p.Zusatzangaben.Geburtsname,  
                    geburtsort                               = p.Zusatzangaben.Geburtsort,
                    gewicht                                  = (int)p.Zusatzangaben.Gewicht,
                    groesse                                  = (int)p.Zusatzangaben.KoerperGroesse,
                    IBAN                                     = p.Zusatzangaben.Bankverbindung.IBAN,
                    internet                                 = p.Kontaktdaten.Internet,
                    jahr_berufseintritt                      = p.Zusatzangaben.Berufsangaben.Firmeneintritt.Year,
                    kirchensteuersatz_id                     = GetKirchensteuersatzId(p),
                    kontoinhaber                             = p.Zusatzangaben.Bankverbindung.Inhaber,
                    kontonummer                              = p.Zusatzangaben.Bankverbindung.Kontonummer,
                    krankenversicherungsart_id               = GetKVArtId(p.Krankenversicherung),
                    lv_berufsstatus                          = BerufsgruppeConverter.ConvertToEvtaTia_lv_berufsstatus(p.Berufsgruppe),
                    nationalitaet                            = "DE",
                    personalausweisnummer                    = p.Zusatzangaben.Ausweisdaten.AusweisNr,
                    personalverantwortung                    = p.Zusatzangaben.Berufsangaben.PersonalverantwortungFuer,
                    personen_id                              = 1,
                    sozialversicherungsnummer                = p.Zusatzangaben.RentenversNr,
                    sozialversicherungspflichtiges_bruttoeinkommen_vorjahr = (decimal)p.Riesterangaben.Ergebnisse.MaximalesRVGehaltVorjahr,
                    steuerart_id                             = (f.Familienstand == eFamilienstand.verheiratet ? 2 : 1),
                    steueridentifikationsnummer              = p.Zusatzangaben.PersoenlicheIdentifikationsNr,
                    steuerklasse_id                          = ((p.Gehaltsangaben.Steuerklasse >= 1 && p.Gehaltsangaben.Steuerklasse <= 6) ? p.Gehaltsangaben.Steuerklasse : 0), 
                    telefon_geschaeftlich                    = p.Kontaktdaten.TelefonGeschaeftlich,
                    user_id                                  = service.UserId,
                    user_kunde_id                            = -1,
                    user_kunde_zusatzdaten_id                = -1
            }; 

            // Adds pension contributions and benefits from the case's provisions on top of the
            // zero-initialised fields; several provisions of one kind accumulate.
            foreach (Vorsorge v in f.Vorsorgen.Liste)
            {
                // Only active provisions of this person count, so the partner's provisions are
                // skipped when building the customer's data, and the other way round.
                if (!v.Aktiv || v.Zuordnung != p.Zuordnung) continue;
                // Kinds without a case here contribute nothing.
                switch (v.Vorsorgeart)
                {
                    // The monthly contribution times 12 gives a yearly sum, while the pension is
                    // added as stored. For example, two provisions paying 100 and 50 a month give
                    // 1800.
                    case eVorsorgeart.BerufsstaendigeVersorgung:
                        zusatzdaten.beitraege_bs_versorgungswerk += (decimal)(v.ZahlungsstromEinzahlungsphase.Betrag * 12);
                        zusatzdaten.rente_bs_versorgungswerk += (decimal)v.ZahlungsstromAuszahlungsphase.Betrag;
                        break;
                    // Basis pension contributions are reported as voluntary statutory pension
                    // contributions; no benefit is added for them.
                    case eVorsorgeart.BasisRente:
                        zusatzdaten.freiwillige_beitraege_ges_rentenversicherung += (decimal)(v.ZahlungsstromEinzahlungsphase.Betrag * 12);
                        break;
                    case eVorsorgeart.LandwirtschaftlicheAlterskasse:
                        zusatzdaten.beitraege_landw_alterskasse += (decimal)(v.ZahlungsstromEinzahlungsphase.Betrag * 12);
                        zusatzdaten.rente_landw_alterskasse += (decimal)v.ZahlungsstromAuszahlungsphase.Betrag;
                        break;
                }
            }
            return zusatzdaten;
        }

        /// <summary>
        /// Builds the main customer record. strasse takes the combined street and house number,
        /// tel1 the private number and tel2 the mobile number. The user_kunde_id of -1 is replaced
        /// by ErstelleKundenVonFall when the case already has an id.
        /// </summary>
        public UserKunde GetKundeFromFall(Fall f, eZuordnung zuordnung)
        {
            Erwachsener p = f.GetPersonFromZuordnung(zuordnung);

            return new UserKunde()
            {
                angelegt_am                              = DateTime.Now,
                anrede_id                                = p.Anrede.ToEvtatia(),
                berufsstatus_id                          = BerufsgruppeConverter.ConvertToEvtaTia(p.Berufsgruppe),
                email                                    = p.Kontaktdaten.EMail,
                fax                                      = p.Kontaktdaten.Fax,
                firma                                    = p.Zusatzangaben.Arbeitgeberangaben.Firmenname,
                geburtstag                               = p.Geburtsdatum,
                gehaelteranzahl                          = 12M,
                // In den Basisdaten, kein SF_Parameter verfügbar
                jahresbruttoeinkommen                    = (decimal)p.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt,
                jahresnettoeinkommen                     = (decimal)(p.Gehaltsangaben.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen * 12),
                knz_mann                                 = p.Anrede.ToEvtatiaGeschlecht(),
                knz_verheiratet                          = (f.Familienstand == eFamilienstand.verheiratet) ? 1 : 0,
                nachname                                 = p.Nachname,
                ort                                      = p.Kontaktdaten.Anschrift.Ort,
                plz                                      = p.Kontaktdaten.Anschrift.PLZ,
                session_id                               = "",
                strasse                                  = p.Kontaktdaten.Anschrift.Ergebnisse.StrasseMitHausnummer,
                tel1                                     = p.Kontaktdaten.TelefonPrivat,
                tel2                                     = p.Kontaktdaten.Mobil,
                titel                                    = p.Titel,
                user_id                                  = service.UserId,
                user_kunde_id                            = -1,
                vorname                                  = p.Vorname
            };
        }

        /// <summary>
        /// Gibt eine Internetadresse zurueck, welche zum Kundencenter von Evtatia führt (sofern "kundeId" eine gültige id ist).
        /// </summary>
        public string GetURL(int kundeId)
            => service.GetURL(kundeId);
    }
}
