/*
 * Wraps the KundenService proxy: it keeps one login session, builds the assignment records that
 * tie each request to the chosen product, and turns every remote failure into an EvtatiaException.
 * Login must run first, because UserId, CreateProduktKundenZuordnung and all remote calls read the
 * login object it stores. Adding a customer takes two calls: an add, then a lookup with the same
 * customer and assignment record; persons are attached without returning an id. GetURL builds the
 * customer-centre link from the user name, the lowercase MD5 hex of the password and the product
 * data.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Evtatia.EvtatiaService;

namespace Evtatia
{
    public sealed partial class Evtatia
    {
        /// <summary>
        /// Nested and private, so only the outer class can create it; each outer instance builds
        /// its own.
        /// </summary>
        private sealed class EvtatiaKundenService
        {
            private const string ACCESS_DENIED = "Zugriff verweigert";

            private readonly string userName;
            private readonly string password;
            /// <summary>
            /// Computed once in the constructor; within this class only GetURL reads it.
            /// </summary>
            private readonly string passwordMd5;
            private readonly int produktId;
            private readonly string sparte;

            /// <summary>
            /// Null until Login runs; afterwards it holds the server's reply, whose login_status is
            /// empty on success.
            /// </summary>
            private Login login;
            /// <summary>
            /// A new proxy is created on every Login that does not reuse the cached session.
            /// </summary>
            private KundenService service;

            /// <summary>
            /// Reading this before Login throws a NullReferenceException, because login is still
            /// null.
            /// </summary>
            public int UserId { get { return login.user_id; } }

            /// <summary>
            /// True only when the last real login returned exactly the ACCESS_DENIED text.
            /// </summary>
            public bool AccessDenied { get; private set; }
            public EvtatiaKundenService(string userName, string password, ProduktSparte produktSparte)
            {
                this.userName = userName;
                this.password = password;
                (produktId, sparte) = produktSparte;

                // Hashes the password bytes and formats them as lowercase hex without separators:
                // BitConverter gives "0A-FF" for the bytes 0A FF, and this code turns that into
                // "0aff".
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] bytes = TextEncodings.GetDefaultEncoding().GetBytes(this.password);
                byte[] hashValue = md5.ComputeHash(bytes);
                passwordMd5 = BitConverter.ToString(hashValue).Replace("-", string.Empty).ToLower();
            }

            /// <summary>
            /// Takes the user name and password from the options object and otherwise behaves like
            /// the main constructor.
            /// </summary>
            public EvtatiaKundenService(Options options, ProduktSparte produktSparte)
                : this(options.EvtaTiaBenutzer, options.EvtaTiaPW, produktSparte)
            {
            }

            /// <summary>
            /// For calls that return a string, null counts as failure, an empty string as success,
            /// and any other text as the server's error description. The optional callback writes
            /// context into the message after the fixed opening, such as "beim Anlegen eines Kindes
            /// ".
            /// </summary>
            private static void InvokeEvtatiaFunction(string functionName, Func<string> getResponse, Action<StringBuilder> responseIsEmpty = null)
            {
                try
                {
                    string response = getResponse() ?? throw new EvtatiaException(functionName, " --> Antwort: null");
                    if (response != "")
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("Der Evtatia-Server meldete ein Problem ");
                        if (responseIsEmpty != null)
                            responseIsEmpty(sb);
                        sb.Append("(Fehler bei ").Append(functionName);
                        sb.Append("). Die Fehlerbeschreibung ist diese: ");
                        sb.Append(response);
                        throw new EvtatiaException(sb.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // Wraps any exception with the function name and the full exception text.
                    throw new EvtatiaException(functionName, additionalText2: $" Details: {ex}");
                }
            }

            /// <summary>
            /// Overload for calls that return an id: the value is passed through without checks,
            /// and only exceptions are wrapped.
            /// </summary>
            private static int InvokeEvtatiaFunction(string functionName, Func<int> getResponse)
            {
                try
                {
                    return getResponse();
                }
                catch (Exception ex)
                {
                    throw new EvtatiaException(functionName, additionalText2: $" Details: {ex}");
                }
            }

            private void AddKunde(UserKunde userKunde, UserKundeZusatzdaten userKundeZusatzdaten,
                                  ProduktKundenZuordnung produktKundenZuordnung, bool nichtCheckenObKundeVorhanden = false)
            {
                // The final flag is forwarded to the server unchanged; false is the default.
                InvokeEvtatiaFunction(
                    "Add_Kunde_ByPKZ",
                    () => service.Add_Kunde_ByPKZ(userKunde, login, produktKundenZuordnung, userKundeZusatzdaten, nichtCheckenObKundeVorhanden)
                );
            }

            private void ChangeKunde(UserKunde userKunde, UserKundeZusatzdaten userKundeZusatzdaten, ProduktKundenZuordnung produktKundenZuordnung)
            {
                InvokeEvtatiaFunction(
                    "Change_Kunde_ByPKZ",
                    () => service.Change_Kunde_ByPKZ(userKunde, login, produktKundenZuordnung, userKundeZusatzdaten)
                );
            }

            private int GetKundeId(UserKunde kunde, ProduktKundenZuordnung produktKundenZuordnung)
            {
                return InvokeEvtatiaFunction("Get_KundeID_ByPKZ", () => service.Get_KundeID_ByPKZ(login, kunde, produktKundenZuordnung));
            }

            /// <summary>
            /// A null, empty or whitespace id is replaced by a new Guid string, so two calls
            /// without an id never share one. The user id comes from the current login.
            /// </summary>
            public ProduktKundenZuordnung CreateProduktKundenZuordnung(int personenId = -1, string produktKundeId = null)
            {
                if (string.IsNullOrEmpty(produktKundeId?.Trim()))
                {
                    produktKundeId = Guid.NewGuid().ToString();
                }

                return new ProduktKundenZuordnung
                {
                    user_id = login.user_id,
                    personen_id = personenId,
                    produkt_kunde_id = produktKundeId,
                    produkt_id = produktId
                };
            }

            /// <remarks>
            /// Diese Methode kann überflüssig werden, wenn die Service-Referenz umgestellt wird, denn dann sind evtl auch die
            /// Parameter-Typen anders.
            /// </remarks>
            public int AddKundeAndGetId(UserKunde userKunde, UserKundeZusatzdaten userKundeZusatzdaten,
                                        ProduktKundenZuordnung produktKundenZuordnung, bool nichtCheckenObKundeVorhanden = false)
            {
                // The add call returns no id, so the id is fetched afterwards with the same
                // customer and assignment record; both calls must receive the same record object.
                AddKunde(userKunde, userKundeZusatzdaten, produktKundenZuordnung, nichtCheckenObKundeVorhanden);

                return GetKundeId(userKunde, produktKundenZuordnung);
            }

            public int ChangeKundeAndGetId(UserKunde userKunde, UserKundeZusatzdaten userKundeZusatzdaten,
                                           ProduktKundenZuordnung produktKundenZuordnung)
            {
                // Same two-step pattern as AddKundeAndGetId, using the change call before the id
                // lookup.
                ChangeKunde(userKunde, userKundeZusatzdaten, produktKundenZuordnung);

                return GetKundeId(userKunde, produktKundenZuordnung);
            }

            /// <remarks>
            /// Diese Methode kann überflüssig werden, wenn die Service-Referenz umgestellt wird, denn dann sind evtl auch die
            /// Parameter-Typen anders.
            /// </remarks>
            public void AddPerson(KundePerson kundePerson, UserKundeZusatzdaten userKundeZusatzdaten,
                                  ProduktKundenZuordnung produktKundenZuordnung, eZuordnung zuordnung)
            {
                // Missing address or communication objects are replaced by empty ones before
                // sending; children built by GetKundePersonFromKind arrive here without either.
                if (kundePerson.adresse == null)
                    kundePerson.adresse = new Adresse();
                if (kundePerson.kommunikation == null)
                    kundePerson.kommunikation = new Kommunikation();
                InvokeEvtatiaFunction(
                    "Add_Person_ByPKZ",
                    () => service.Add_Person_ByPKZ(kundePerson, login, produktKundenZuordnung, userKundeZusatzdaten),
                    sb =>
                    {
                        // Yields error text such as "Der Evtatia-Server meldete ein Problem beim
                        // Anlegen des Ehepartners (Fehler bei Add_Person_ByPKZ)", followed by the
                        // server's description.
                        sb.Append("beim Anlegen ");
                        switch (zuordnung)
                        {
                            case eZuordnung.Partner:
                                sb.Append("des Ehepartners");
                                break;
                            case eZuordnung.Kind:
                                sb.Append("eines Kindes");
                                break;
                            default:
                                sb.Append("einer Person");
                                break;
                        }
                        sb.Append(' ');
                    }
                );
            }

            public bool Login(bool forceAnewLogin = false)
            {
                // A session is reused only when it exists, reported success, and no fresh login is
                // forced.
                if (login != null && login.login_status == "" && !forceAnewLogin)
                    return true;

                // The fresh login request carries the user's credentials and product, with the -1
                // values as given; the server's reply then replaces this object.
                login = new Login
                {
                    login_name = userName,
                    login_passwort = password,
                    gruppe_id = -1,
                    untergruppe_id = -1,
                    produkt_id = produktId,
                    user_id = -1
                };
                // A new proxy per login carries the account-wide credentials, and PreAuthenticate
                // sends them with the first request.
                service = new KundenService();
                try
                {
                    service.Credentials = new NetworkCredential(Evtatia.USER_NAME_GARVITIA, Evtatia.PASSWORD_GARVITIA);
                    service.PreAuthenticate = true;
                }
                catch (Exception ex)
                {
                    throw new EvtatiaException("Basic Auth failed / Anmeldung am Server fehlgeschlagen", ex);
                }
                try
                {
                    // Any transport or server exception here is rethrown as an EvtatiaException
                    // with the original as its inner exception.
                    login = service.GetAccess(login);
                }
                catch (Exception ex)
                {
                    throw new EvtatiaException("Anmeldung am Server fehlgeschlagen", ex);
                }
                // Any other non-empty status makes the result false while AccessDenied stays
                // false.
                AccessDenied = (login.login_status == ACCESS_DENIED);
                return (login.login_status == "");
            }

            public string GetURL(int kundeId, string baseURL = null, string sso = "false", int personenId = 0, string mode = "aendern")
            {
                // The base address comes from baseURL or, when that is null, from the application
                // settings. Parameters follow in a fixed order, so kunde_id 42 yields
                // "...&kunde_id=42&produkt_id=...&personen_id=0&mode=aendern".
                var sb = new StringBuilder(baseURL ?? global::Evtatia.Properties.Settings.Default.Evtatia_AkquiseCenter).Append("?sso=").Append(sso)
                                               .Append("&username=").Append(userName)
                                               .Append("&nonssopasswort=").Append(passwordMd5)
                                               .Append("&kunde_id=").Append(kundeId)
                                               .Append("&produkt_id=").Append(produktId)
                                               .Append("&personen_id=").Append(personenId)
                                               .Append("&mode=").Append(mode);
                // The branch parameter is appended only for objects created with a branch code,
                // such as "&sparte=phv".
                if (!string.IsNullOrEmpty(sparte))
                {
                    sb.Append("&sparte=").Append(sparte);
                }
                return sb.ToString();
            }
        }
    }
}
