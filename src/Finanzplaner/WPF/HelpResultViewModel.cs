/*
 * Backs a help feedback form. It fills in contact details from the registration and intermediary
 * settings and takes the question, help text and rating through Init. On the send command it
 * checks the input and mails everything through supportmailer. IsVorschlag is set only in Init, so
 * the last Init call decides whether a help request or a suggestion goes out. The HTML help text
 * is reduced to plain text before mailing, and each outcome (missing input, failure, success) is
 * reported in a message box.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Finanzplaner.WPF
{
    public sealed class HelpResultViewModel : ViewModelBaseGUI
    {
        public HelpResultViewModel()
        {
            this.ShowGOC = false;
            SendenCommand = new DelegateCommand(this.SendenCommandAction);

            // Contact data is loaded when the model is built, so the form opens already filled in.
            this.SetKontaktInfo();
        }

        public eJaNeinUnbekannt Hilfreich { get; set; }

        /// <summary>
        /// Registration data wins over intermediary data, for the e-mail and the phone separately.
        /// For example, an empty registration e-mail with a filled intermediary e-mail puts the
        /// intermediary's into EMail. When both are empty, no branch assigns and the previous value
        /// stays.
        /// </summary>
        private void SetKontaktInfo()
        {

            Data.Einstellungen einstellungen = XmlDataWPF.Instance.Einstellungen;
            //Vermittler 
            string vermittler_name = AnredeConverter.Convert(einstellungen.Vermittler.anrede) + " " + einstellungen.Vermittler.Ergebnisse.VollerName.ToString();
            string vermittler_email = einstellungen.Vermittler.EMail;
            string vermittler_telefon = einstellungen.Vermittler.Telefon;

            //Registrierung
            string registrierung_name = AnredeConverter.Convert(einstellungen.Registrierung.Anrede) + " " + einstellungen.Registrierung.VollerName;
            string registrierung_email = einstellungen.Registrierung.EMail;
            string registrierung_nummer = einstellungen.Registrierung.Telefon;

            // KontaktInfo always lists both contact blocks, separated by a blank line, whichever
            // one supplied EMail and Telefon.
            this.KontaktInfo = @"Name (Registrierung): " + registrierung_name + "\r\n" +
"E-Mail: " + registrierung_email + "\r\n" +
"Telefon: " + registrierung_nummer + "\r\n\r\n" +
"Name (Vermittler): " + vermittler_name + "\r\n" +
"E-Mail: " + vermittler_email + "\r\n" +
"Telefon: " + vermittler_telefon;

            if (registrierung_email.Length > 0)
            {
                this.EMail = registrierung_email;
            }
            else if (vermittler_email.Length > 0)
            {
                this.EMail = vermittler_email;
            }
            if (registrierung_nummer.Length > 0)
            {
                this.Telefon = registrierung_nummer;
            }
            else if (vermittler_telefon.Length > 0)
            {
                this.Telefon = vermittler_telefon;
            }
        }

        /// <summary>
        /// Read by SendenCommandAction to choose between the suggestion and the help mail type.
        /// </summary>
        private bool IsVorschlag = false;
        public void Init(
            string frage,
            string content,
            string hilfreich
            )
        {
            //also zu Beginn reset
            this.SetKontaktInfo();

            // An empty string keeps the current Frage or Content, so a caller can leave either
            // unchanged. Null is not equal to "" and is assigned.
            if (frage != "") this.Frage = frage;
            if (content != "") this.Content = content;

            this.IsVorschlag = false;
            if (hilfreich == "Vorschlag")
            {
                // IsVorschlag is reset on every call, so only a suggestion request on this
                // instance sends a suggestion mail.
                this.IsVorschlag = true;
            }

            // Any other value, including "Vorschlag", leaves Hilfreich as it was. The change
            // notice is raised in every case.
            if (hilfreich == "Ja")
                Hilfreich = eJaNeinUnbekannt.Ja;
            if (hilfreich == "Nein")
                Hilfreich = eJaNeinUnbekannt.Nein;

            OnPropertyChanged("Hilfreich");
        }


        private string _EMail = "";
        public string EMail
        {
            get
            {
                return this._EMail;
            }
            set
            {
                this._EMail = value;
                OnPropertyChanged("EMail");
            }
        }


        private string _Telefon = "";
        public string Telefon
        {
            get
            {
                return this._Telefon; 
            }
            set
            {
                // Unlike the other setters, Telefon raises PropertyChanged only when the value
                // actually changes.
                if (value != this._Telefon)
                {
                    this._Telefon = value;
                    OnPropertyChanged("Telefon");
                }
            }
        }

        /// <summary>
        /// Always true, so a binding to it never disables sending; the checks happen inside the
        /// command instead.
        /// </summary>
        public bool SendenEnabled
        {
            get
            {
                return true; 
            }
        }

        public System.Windows.Input.ICommand SendenCommand { get; set; }

        /// <summary>
        /// Frage is checked before the e-mail. A Frage of 9 characters shows the first warning and
        /// nothing is sent, even when EMail is filled.
        /// </summary>
        private void SendenCommandAction(object parameter)
        {
            if (string.IsNullOrEmpty(this.Frage) || this.Frage.Length < 10)
            {
                MessageBoxHelper.Exclamation("Sie haben keine Frage eingegeben, oder der Text ist kürzer als 10 Zeichen.\r\n\r\n" +
"Bitte formulieren Sie Ihre Frage so genau wie möglich, damit wir Ihnen Zielgerichtet Hilfestellung leisten können.\r\n\r\n" +
"Sollten Sie Ihre Frage schon telefonisch gestellt haben, geben Sie dort bitte den Namen der Person ein mit der Sie gesprochen haben (Kürzel genügt).", "Eingabe fehlt");
            }
            else if (this._EMail.Length == 0)
            {
                MessageBoxHelper.Exclamation("Sie müssen mindestens Ihre E-Mail-Adresse eintragen, damit der Support-Fall bearbeitet werden kann!", "E-Mail erfassen");
            }
            else
            {
                try
                {
                    Finanzplaner.Allgemein.supportmailer m = null; ;
                    // The mail type follows IsVorschlag as set by the most recent Init.
                    if (IsVorschlag)
                    {
                        m = new supportmailer(eSupportMailType.Vorschlag, true);
                    }
                    else
                    {
                        m = new supportmailer(eSupportMailType.Hilfe, true);
                    }
                    m.AddText("\r\n" + "KONTAKTINFO: " + KontaktInfo + "\r\n\r\n");


                    string htmlContent = Content;
                    string plainText = "";

                    // Line-breaking tags are turned into breaks before the regex runs; the regex
                    // alone would drop them without any break. For example, "<p>A<br>B</p>"
                    // becomes "<p>A\r\nB\r\n\r\n" and then "A\r\nB\r\n\r\n". Only these exact
                    // lowercase forms are matched.
                    plainText = htmlContent.Replace("<br>", "\r\n");
                    plainText = plainText.Replace("</p>", "\r\n\r\n");
                    plainText = plainText.Replace("<li>", "- ");
                    plainText = plainText.Replace("</li>", "\r\n");

                    // Entferne HTML-Tags per Regex
                    Regex regex = new Regex("<[^>]*>");
                    // Removes everything from each "<" to the next ">". HTML entities such as
                    // "&amp;" are left as they are.
                    plainText = regex.Replace(plainText, string.Empty);

                    m.AddText("\r\nHilfeText: " + plainText + "\r\n\r\n");
                    m.AddText("\r\nAnmerkung: " + Frage + "\r\n\r\n");
                    m.Senden();
                }
                catch (Exception ex)
                {
                    MessageBoxHelper.Exclamation("Ihre Anfrage konnte nicht gesendet werden. Vermutlich wurde der Internetzugriff blockiert oder Sie sind offline. (Details: " + ex.Message + ")", "Fehler");
                    // Returning here skips the success message below, so the user sees only the
                    // error.
                    return;
                }

                MessageBoxHelper.Information("Ihre Anfrage wurde erfolgreich gesendet", "Anfrage gesendet");
            }
        }




        private string _KontaktInfo = "";
        public string KontaktInfo
        {
            get
            {
                return this._KontaktInfo;
            }
            set
            {
                this._KontaktInfo = value;
                OnPropertyChanged("KontaktInfo");
            }
        }
        private string _Frage = "";
        public string Frage
        {
            get
            {
                return this._Frage;
            }
            set
            {
                this._Frage = value;
                OnPropertyChanged("Frage");
            }
        }

        private string _Content = "";
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
                OnPropertyChanged("Content");
            }
        }

        
    }
}
