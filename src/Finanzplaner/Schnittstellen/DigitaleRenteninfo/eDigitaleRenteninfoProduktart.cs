/*
 * Holds the product type names as literal strings rather than enum members, so any match against
 * them compares the whole text exactly. Umlauts, § signs, German quotation marks and spacing all
 * count. The names fall into three groups: statutory and occupational schemes, a Basis-Rente
 * heading with its subtypes, and a Riester heading and other private provision, each with its own
 * subtypes.
 */
using Finanzplaner.Rechner;
using Finanzplaner.Allgemein;
using System.Xml.Serialization;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Schnittstellen.DigitaleRenteninfo
{
    /// <summary>
    /// Static and holding only constants, so it is never instantiated. Its const values are
    /// compiled into each caller, so changing a text only takes effect in code that is rebuilt.
    /// </summary>
    public static class eDigitaleRenteninfoProduktart
    {
        /// <summary>
        /// The entries from here through VersicherungsvereinAufGegenseitigkeit cover statutory,
        /// professional, civil servant and occupational schemes.
        /// </summary>
        public const string GesetzlicheRentenversicherung = "Gesetzliche Rentenversicherung";
        public const string AlterssicherungDerLandwirte = "Alterssicherung der Landwirte";
        public const string BerufsstaendischeVersorgung = "Berufsständische Versorgung";
        public const string Beamtenversorgung = "Beamtenversorgung";
        public const string Direktzusage = "Direktzusage";
        public const string Unterstuetzungskasse = "Unterstützungskasse";
        public const string Pensionsfonds = "Pensionsfonds";
        public const string Pensionskasse = "Pensionskasse";
        public const string ZusatzversorgungDesOeffentlichenDienstes = "Zusatzversorgung des öffentlichen Dienstes";
        public const string Direktversicherung = "Direktversicherung";
        public const string VersicherungsvereinAufGegenseitigkeit = "Pensions-Sicherungs-Verein Versicherungsverein auf Gegenseitigkeit";
        /// <summary>
        /// Heading text for the Basis-Rente group; the next five constants are its subtypes.
        /// </summary>
        public const string BasisRente = "Geförderte Altersvorsorge nach § 10 Absatz 1 Nr. 2 Satz 1 Buchstabe b EstG „Basis-Rente“";
        public const string KlassischeBasisRente = "Klassische Basis-Rente";
        public const string BasisRenteFondsIndexgebundenMitGarantieleistung = "Fonds- oder Indexgebundene Basis-Rente mit Garantieleistung";
        public const string BasisRenteFondsIndexgebundenOhneGarantieleistung = "Fonds- oder Indexgebundene Basis-Rente ohne Garantieleistung";
        public const string BasisRenteFondsSparplanMitGarantie = "Fonds-Sparplan mit Garantie (Basis-Rente)";
        public const string BasisRenteFondsSparplanOhneGarantie = "Fonds-Sparplan ohne Garantie (Basis-Rente)";
        /// <summary>
        /// Heading text for the Riester group; the next four constants are its subtypes.
        /// </summary>
        public const string GefoerderteAltersvorsorgeRiesterVertrag = "Geförderte Altersvorsorge nach § 10a i.V.m. / Abschnitt XI EstG „Riester-Verträge“";
        public const string KlassischeRiesterRente = "Klassische Riester-Rente";
        public const string RiesterRenteFondsIndexgebunden = "Fonds- oder Indexgebundene Riester-Rente";
        public const string RiesterFondsSparplan = "Riester-Fonds-Sparplan";
        public const string RiesterBankSparplan = "Riester-Bank-Sparplan";
        /// <summary>
        /// Heading text for other private provision, followed by its four subtypes.
        /// </summary>
        public const string SonstigePrivateAltersvorsorge = "sonstige private Altersvorsorge";
        public const string KlassischePrivateAltersvorsorge = "Klassische private Altersvorsorge";
        public const string PrivateAltersvorsorgeFondsIndexgebundenMitGarantieleistung = "Fonds- oder Indexgebundene private Altersvorsorge mit Garantieleistung";
        public const string PrivateAltersvorsorgeFondsIndexgebundenOhneGarantieleistung = "Fonds- oder Indexgebundene private Altersvorsorge ohne Garantieleistung";
        public const string Fondsparplan = "Fondsparplan";
    }
}
