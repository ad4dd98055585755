namespace Finanzplaner.WPF.Common.Mailer
{
    /// <summary>
    /// Die Angaben zur Installation, die ein Support-Ticket als Formularfelder mitnimmt
    /// (supportmailer füllt sie, mailer schreibt sie in die CreateZendeskTicketRequest).
    /// </summary>
    public sealed class HubSpotDto
    {
        /// <summary>
        /// Produktnummer der Registrierung
        /// </summary>
        public string Produktnummer { get; set; }

        /// <summary>
        /// Programmversion mit Edition
        /// </summary>
        public string Finanzplaner_version { get; set; }

        /// <summary>
        /// Installierte .NET-Versionen
        /// </summary>
        public string Net_versionen { get; set; }

        /// <summary>
        /// Betriebssystem mit Servicepack
        /// </summary>
        public string Betriebssystem { get; set; }

        /// <summary>
        /// Die offenen Fenster des Programms
        /// </summary>
        public string Geoeffnete_fenster { get; set; }

        /// <summary>
        /// Angemeldeter Windows-Benutzer
        /// </summary>
        public string Windows_login_user { get; set; }

        /// <summary>
        /// Name aus der Registrierung
        /// </summary>
        public string Registrierung_name { get; set; }

        /// <summary>
        /// Telefon aus der Registrierung
        /// </summary>
        public string Registrierung_fon { get; set; }

        /// <summary>
        /// E-Mail aus der Registrierung
        /// </summary>
        public string Registrierung_mail { get; set; }

        /// <summary>
        /// Name des Vermittlers
        /// </summary>
        public string Vermittler_name { get; set; }

        /// <summary>
        /// E-Mail des Vermittlers
        /// </summary>
        public string Vermittler_mail { get; set; }

        /// <summary>
        /// Telefon des Vermittlers
        /// </summary>
        public string Vermittler_fon { get; set; }

        /// <summary>
        /// Freischaltstatus als Text
        /// </summary>
        public string Freischaltstatus { get; set; }
    }
}
