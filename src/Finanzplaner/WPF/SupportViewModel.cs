/*
 * Collects a support request and mails it through supportmailer. The constructor and Init both
 * rebuild the request-type list and reload the contact fields from
 * XmlDataWPF.Instance.Einstellungen, so a reused instance starts from current settings, while
 * Frage keeps whatever the user typed before. SendenCommandAction checks its input in a fixed
 * order: question length, e-mail presence, e-mail format, then request type. It stops with a
 * message at the first failure and only then fills a mailer with the contact properties and
 * labelled text blocks and sends it. The other two commands start a remote session or the
 * remote-support client and use none of the form's data.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.Text;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Backs the general support form, with its request type, contact fields, remote-session and
    /// remote-support tool buttons.
    /// </summary>
    public sealed class SupportViewModel : ViewModelBaseGUI
    {

        public SupportViewModel()
        {
            this.ShowGOC = false;
            SendenCommand = new DelegateCommand(this.SendenCommandAction);
            SupportsitzungCommand = new DelegateCommand(this.SupportsitzungCommandAction);
            TechSupportCommand = new DelegateCommand(this.TechSupportCommandAction);
            // The request types are matched by their exact text in SendenCommandAction, so
            // renaming an entry here needs the same change in the switch. "-" is a placeholder
            // that the switch rejects.
            this.SetAnfragearten();
            this.SetKontaktInfo();
        }

        private void SetAnfragearten()
        {
            // AnfrageArten has no setter, so the field is replaced with a new list and the change
            // is announced by hand; without the notification a bound list would keep showing the
            // old instance.
            this._AnfrageArten= new List<string>(new string[] { "-", "Technisches Problem", "Frage zur Berechnung", "Frage zum Produkt" });
            OnPropertyChanged("AnfrageArten");
        }

        /// <summary>
        /// Builds KontaktInfo as two blocks, registration first and adviser second, each with name,
        /// e-mail and phone. It then fills EMail and Telefon, preferring the registration value for
        /// each field separately. For example, an empty registration e-mail with adviser e-mail
        /// "a@b" and registration phone "123" gives EMail "a@b" and Telefon "123".
        /// </summary>
        private void SetKontaktInfo()
        {

            Data.Einstellungen einstellungen = XmlDataWPF.Instance.Einstellungen;
            //Vermittler 
            string vermittler_name = AnredeConverter.Convert( einstellungen.Vermittler.anrede) + " " + einstellungen.Vermittler.Ergebnisse.VollerName.ToString();
            string vermittler_email = einstellungen.Vermittler.EMail;
            string vermittler_telefon = einstellungen.Vermittler.Telefon;

            // The greeting and names are taken only from the adviser settings, not from the
            // registration, and are passed on to the mailer separately.
            Anrede = einstellungen.Vermittler.anrede;
            Vorname = einstellungen.Vermittler.Vorname;
            Nachname = einstellungen.Vermittler.Nachname;
            
            //Registrierung
            string registrierung_name = AnredeConverter.Convert(einstellungen.Registrierung.Anrede) + " " + einstellungen.Registrierung.VollerName;
            string registrierung_email = einstellungen.Registrierung.EMail;
            string registrierung_nummer = einstellungen.Registrierung.Telefon;

            this.KontaktInfo = @"Name (Registrierung): " + registrierung_name + "\r\n" +
"E-Mail: " + registrierung_email + "\r\n" +
"Telefon: " + registrierung_nummer + "\r\n\r\n" +
"Name (Vermittler): " + vermittler_name + "\r\n" +
"E-Mail: " + vermittler_email + "\r\n" +
"Telefon: " + vermittler_telefon;

            // The Length checks need the settings strings to be non-null. When both sources of a
            // field are empty, the earlier value, possibly typed by the user, stays.
            if (registrierung_email.Length > 0)
            {
                this.EMail = registrierung_email;
            }
            else if (vermittler_email.Length > 0)
            {
                this.EMail = vermittler_email;
            }
            if(registrierung_nummer.Length>0)
            {
                this.Telefon = registrierung_nummer;
            }
            else if(vermittler_telefon.Length>0)
            {
                this.Telefon = vermittler_telefon;
            }
        }

        /// <summary>
        /// Resets both the list and the contacts for reuse. A non-empty frage names the calculator
        /// and preselects "Frage zur Berechnung". An empty one leaves Rechner and the selection as
        /// they were.
        /// </summary>
        public void Init(string frage)
        {
            //also zu Beginn reset
            this.SetAnfragearten();
            // Running this on every Init overwrites an e-mail or phone the user edited in an
            // earlier opening, whenever the matching settings value is non-empty.
            this.SetKontaktInfo();

            if (frage != "")
            {
                // Rechner raises its change event only when the name differs, so passing the same
                // calculator again stays silent.
                Rechner = frage;
                this.SelectedAnfrageArt = "Frage zur Berechnung";
            }
        }

        public bool SendenEnabled
        {
            get
            {
                return true;
            }
        }

        public System.Windows.Input.ICommand SendenCommand { get; set; }

        private void SendenCommandAction(object parameter)
        {
            // This form needs at least 50 characters, more than the help form's 10.
            if(string.IsNullOrEmpty(Frage)||Frage.Length<50)
            {
                MessageBoxHelper.Exclamation("Sie haben keine Frage eingegeben, oder der Text ist kürzer als 50 Zeichen.\r\n\r\n" +
"Bitte formulieren Sie Ihre Frage so genau wie möglich, damit wir Ihnen Zielgerichtet Hilfestellung leisten können.\r\n\r\n" +
"Sollten Sie Ihre Frage schon telefonisch gestellt haben, geben Sie dort bitte den Namen der Person ein mit der Sie gesprochen haben (Kürzel genügt).", "Eingabe fehlt");
                return;
            }
            
            // An empty e-mail and an invalid one each get their own message. Both are checked
            // before the request type, so a missing type is reported last.
            if (this._email.Length == 0)
            {
                MessageBoxHelper.Exclamation("Sie müssen mindestens Ihre E-Mail-Adresse eintragen, damit der Support-Fall bearbeitet werden kann!", "E-Mail erfassen");
            }
            else if (!Finanzplaner.Allgemein.Gadgets.IsValidEmail(EMail))
            {
                MessageBoxHelper.Exclamation("Sie müssen eine gültige E-Mail-Adresse eintragen, damit der Support-Fall bearbeitet werden kann!", "E-Mail erfassen");
            }
            else
            {
                //senden
                try
                {
                    // Every case that does not return assigns smt, and default returns, so smt is
                    // always set before the mailer is built.
                    Finanzplaner.Allgemein.eSupportMailType smt;
                    switch (this.SelectedAnfrageArt)
                    {
                        case "Technisches Problem":
                            smt = Allgemein.eSupportMailType.tech_problem;
                            break;
                        case "Frage zur Berechnung":
                            smt = Allgemein.eSupportMailType.frage_berechnung;
                            break;
                        case "Frage zum Produkt":
                            smt = Allgemein.eSupportMailType.frage_produkt;
                            break;
                        // Any other selection, including "-" or null, aborts before anything is
                        // sent.
                        default:
                            // This return sits inside the try, so it leaves the method before the
                            // success message; nothing has been sent at this point.
                            MessageBoxHelper.Exclamation("Bitte wählen Sie oben eine Anfrageart aus. Ihre Daten wurden nicht übermittelt.", "Eingabe fehlt");
                            return;
                    }

                    Finanzplaner.Allgemein.supportmailer m = new Allgemein.supportmailer(smt,true);
                    // E-mail and phone are passed both as mailer properties and again in the body
                    // text below. The greeting and names are read from the backing fields, which
                    // hold the adviser values set by SetKontaktInfo.
                    m.EMail = EMail;
                    m.Telefon = Telefon;
                    m.Anrede = this._anrede;
                    m.Vorname = this._vorname;
                    m.Nachname = this._nachname;

                    // The body is built in this order: contact info, e-mail, phone, calculator,
                    // question. Each block is wrapped in CRLF pairs, so "FRAGE: " + Frage ends
                    // with a blank line.
                    m.AddText("\r\n" + "KONTAKTINFO: " + KontaktInfo + "\r\n\r\n");
                    m.AddText("\r\n" + "E-MAIL: " + EMail + "\r\n\r\n");
                    m.AddText("\r\n" + "TELEFON: " + Telefon + "\r\n\r\n");
                    // Rechner is either empty or the value passed to Init.
                    m.AddText("\r\n" + "RECHENTOOL: " + Rechner + "\r\n\r\n");
                    m.AddText("\r\n" + "FRAGE: " + Frage + "\r\n\r\n");
                    m.Senden();
                }
                catch(Exception ex)
                {
                    // Any exception from building the mailer, AddText or Senden lands here, with
                    // its message shown to the user.
                    MessageBoxHelper.Exclamation("Ihre Anfrage konnte nicht gesendet werden. Vermutlich wurde der Internetzugriff blockiert oder Sie sind offline. (Details: " + ex.Message + ")","Fehler");
                    return;
                }

                // This is reached only when the whole try block finished without an exception or
                // an early return.
                MessageBoxHelper.Information("Ihre Anfrage wurde erfolgreich gesendet", "Anfrage gesendet");
                
            }
        }

        public System.Windows.Input.ICommand SupportsitzungCommand { get; set; }

        private void SupportsitzungCommandAction(object parameter)
        {
            // The command parameter is ignored, and the result of the start call is not checked.
            MiddlewareModel.Allgemein.ProcessHelper.StartGoConference(true);
        }

        public System.Windows.Input.ICommand TechSupportCommand { get; set; }
        private void TechSupportCommandAction(object parameter)
        {
            // Downloads or opens the remote-support client through its URL; the result is not
            // checked.
            bool ok = MiddlewareModel.Allgemein.ProcessHelper.StartProcess("https://www.pcvisit.de/fileadmin/software/pcvisit_Support_15_Kunden_Modul.exe");
        }



        /// <summary>
        /// This stays null until the constructor calls SetAnfragearten; after that each Init swaps
        /// in a fresh list.
        /// </summary>
        private List<string> _AnfrageArten;
        public List<string> AnfrageArten
        {
            get
            {
                return this._AnfrageArten;
                
            }
        }

        private string _SelectedAnfrageArt;
        public string SelectedAnfrageArt
        {
            get
            {
                return _SelectedAnfrageArt;
            }
            set
            {
                // Unlike Rechner and Telefon, this setter notifies even when the value is
                // unchanged.
                this._SelectedAnfrageArt = value;
                OnPropertyChanged("SelectedAnfrageArt");
                // SendenEnabled is always true, but it is refreshed here so a binding on it
                // updates with the selection.
                OnPropertyChanged("SendenEnabled");
            }
        }

        private string _kontaktInfo = "";
        public string KontaktInfo
        {
            get
            {
                return _kontaktInfo;
            }
            set
            {
                this._kontaktInfo = value;
                OnPropertyChanged("KontaktInfo");
            }
        }
        private string _rechner = "";
        public string Rechner
        {
            get
            {
                return _rechner;
            }
            set
            {
                if(value!=this._rechner)
                {
                    this._rechner = value;
                    OnPropertyChanged("Rechner");
                }             
            }
        }
        private string _frage = "";
        public string Frage
        {
            get
            {
                return _frage;
            }
            set
            {
                this._frage = value;
                OnPropertyChanged("Frage");
            }
        }

        /// <summary>
        /// SendenCommandAction checks this field directly for emptiness but passes the EMail
        /// property to IsValidEmail; both read the same value.
        /// </summary>
        private string _email = "";
        public string EMail
        {
            get
            {
                return this._email;
            }
            set
            {
                this._email = value;
                OnPropertyChanged("EMail");
            }
        }

        private string _telefon = "";
        public string Telefon
        {
            get
            {
                return this._telefon; 
            }
            set
            {
                // Like the other guarded setters, this skips the event when the value is
                // unchanged, so reloading the same phone raises nothing.
                if (value != this._telefon)
                {
                    this._telefon = value;
                    OnPropertyChanged("Telefon");
                }
            }
        }


        /// <summary>
        /// This field is public, so writing it directly skips the change event. Herr is kept only
        /// until SetKontaktInfo assigns the adviser's greeting, which the mailer then reads from
        /// this field.
        /// </summary>
        public eAnrede _anrede = eAnrede.Herr;
        public eAnrede Anrede
        {
            get
            {
                return this._anrede;
            }
            set
            {
                if (value != this._anrede)
                {
                    this._anrede = value;
                    OnPropertyChanged("Anrede");
                }
            }
        }
        private string _vorname = "";
        public string Vorname
        {
            get
            {
                return _vorname;
            }
            set
            {
                // SetKontaktInfo sets this on every reload; the guard keeps an unchanged name from
                // raising an event.
                if (value != this._vorname)
                {
                    this._vorname = value;
                    OnPropertyChanged("Vorname");
                }
            }
        }
        private string _nachname = "";
        public string Nachname
        {
            get
            {
                return _nachname;
            }
            set
            {
                // SendenCommandAction reads _nachname rather than this property, so a direct field
                // write would still reach the mailer without raising an event.
                if (value != this._nachname)
                {
                    this._nachname = value;
                    OnPropertyChanged("Nachname");
                }
            }
        }
    }
}
