/*
 * Holds values only: every member is a public auto-property with no logic, and only
 * AlterPartnerZumTodesZeitpunkt and AlterPartnerZumTodesZeitpunkt2 start with an instance. Every
 * other reference-typed member, including all VersorgungsstatusErgebnisDetail risks, the texts and
 * both diagrams, is null until something assigns it. The value-typed members start at their
 * defaults.
 */
using System;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Result of the pension status (Versorgungsstatus): the benefits per risk (sickness,
    /// disability, care, accident, old age, death) before and after new contracts, the display
    /// switches and texts of the view and the diagram data. Webservice.Ergebnisse
    /// .VersorgungsstatusErgebnis mirrors it field by field.
    /// </summary>
    public sealed class VersorgungsstatusErgebnis
    {
        /// <summary>
        /// The eVisibility members only switch parts of the view; each is independent, and nothing
        /// here keeps pairs such as ZeigePflegeStufen and ZeigePflegegrade mutually exclusive.
        /// </summary>
        public eVisibility ZeigeTabelle1 { get; set; }
        public eVisibility ZeigeTabelle2 { get; set; }
        public eVisibility ZeigePflegeStufen { get; set; }
        public eVisibility ZeigePflegegrade { get; set; }
        public eVisibility ZeigeHinterbliebenenRenteErgebnisEingabe { get; set; }
        /// <summary>
        /// The Beschriftung, Hinweis and Text strings are display texts; when unset they are null
        /// rather than empty.
        /// </summary>
        public string BeschriftungPflegeLeistungen { get; set; }
        public string BeschriftungPflegeDauer { get; set; }
        public string AusgabeTM { get; set; }
        public Kundenverwaltung.KrankenTageGelder KrankenTageGelder { get; set; }
        /// <summary>
        /// The five stationary values and the five ambulant values below form one value per level,
        /// numbered 1 to 5 by their suffix.
        /// </summary>
        public double LeistungStationaerPG1 { get; set; }
        public double LeistungStationaerPG2 { get; set; }
        public double LeistungStationaerPG3 { get; set; }
        public double LeistungStationaerPG4 { get; set; }
        public double LeistungStationaerPG5 { get; set; }
        public double LeistungAmbulantPG1 { get; set; }
        public double LeistungAmbulantPG2 { get; set; }
        public double LeistungAmbulantPG3 { get; set; }
        public double LeistungAmbulantPG4 { get; set; }
        public double LeistungAmbulantPG5 { get; set; }
        /// <summary>
        /// NettoNachKV is paired with its switch ZeigeNettoNachKV; the number keeps its value even
        /// when the switch hides it.
        /// </summary>
        public double NettoNachKV { get; set; }
        public eVisibility ZeigeNettoNachKV { get; set; }
        public eVisibility ZeigeKTGEingabe { get; set; }
        public eVisibility ZeigeDU { get; set; }
        public eVisibility ZeigeEUBU { get; set; }
        public double Invaliditaetsgrundsummen { get; set; }
        public double UnfallversicherungenBerufUnfallRente { get; set; }
        public double UnfallversicherungenFreizeitUnfallRente { get; set; }
        public double UnfallversicherungenBerufRente { get; set; }
        public double UnfallversicherungenFreizeitRente { get; set; }
        /// <summary>
        /// Both years default to 0 when unset, so a consumer cannot tell an unset year from a
        /// computed one by type alone.
        /// </summary>
        public int RentenBeginnJahr { get; set; }
        public int LetztesJahr { get; set; }
        public string BeschriftungBerufsunfall { get; set; }
        public string HinweisInflation { get; set; }
        public string HinweisMAximalesRisiko { get; set; }
        public string HinweisMAximalesRisikoTTT { get; set; }
        public string Risikohinweis { get; set; }
        public string LeistungenPflegeStationaerText { get; set; }
        public string LeistungenPflegeAmbulantText { get; set; }
        public eVisibility ZeigeVergleich { get; set; }
        public eVisibility ZeigeBerufsgruppeWarnung { get; set; }
        public string Berufswarnung { get; set; }
        public eVisibility ZeigeHinweiseBeamter { get; set; }
        public eVisibility ZeigeHinweiseSonstige { get; set; }
        public eVisibility ZeigeUnfallEingaben { get; set; }
        public eVisibility ZeigePflegeEingaben { get; set; }
        public eVisibility ZeigeBUEingaben { get; set; }
        public eVisibility ZeigeGrundfaehigkeitEingaben { get; set; }
        public eVisibility ZeigeAltersrenteEingaben { get; set; }
        public eVisibility ZeigeEW { get; set; }
        public eVisibility ZeigeBU { get; set; }
        public eVisibility ZeigeAltersrenteErgebnisEingabe { get; set; }
        public eVisibility ZeigeUebersichtDetails { get; set; }
        public eVisibility ZeigeUebersichtZusammenfassung { get; set; }
        public eVisibility ZeigeErwerbsminderungsrenteErgebnisEingabe { get; set; }
        public string HinweisBeamter { get; set; }
        public string HinweisBeamter2 { get; set; }
        public string HinweisBeamter3 { get; set; }
        public string HinweisBeamter4 { get; set; }
        public double NettoHeute { get; set; }
        public double NettoPartnerHeute { get; set; }
        public double BruttoHeute { get; set; }
        public double AbgabenHeute { get; set; }
        /// <summary>
        /// SpaltenAnzahl, RechnerLeft and the two column widths are layout numbers for the view,
        /// not results of the risk calculation.
        /// </summary>
        public int SpaltenAnzahl { get; set; }
        public double RechnerLeft { get; set; }
        public double Spaltenbreite { get; set; }
        public double Spaltenbreite2 { get; set; }
        public double Lebensarbeitseinkommen { get; set; }
        public double Todesfallleistungen { get; set; }
        public double RentenausTodesfallleistungen { get; set; }
        public string RentenausTodesfallleistungenTTT { get; set; }
        /// <summary>
        /// When never assigned, this holds DateTime.MinValue, the default of the struct.
        /// </summary>
        public DateTime TodesZeitpunkt { get; set; }
        public string BeschriftungAlterBeiTodPartner { get; set; }
        /// <summary>
        /// The initializer gives a non-null AlterErgebnis, so reading the partner's age works even
        /// before it is filled; assigning null removes that guarantee.
        /// </summary>
        public AlterErgebnis AlterPartnerZumTodesZeitpunkt { get; set; } = new AlterErgebnis();
        public AlterErgebnis AlterPartnerZumTodesZeitpunkt2 { get; set; } = new AlterErgebnis();
        /// <summary>
        /// Each VersorgungsstatusErgebnisDetail holds one risk; all of them start as null, so a
        /// consumer must check each one before reading its values.
        /// </summary>
        public VersorgungsstatusErgebnisDetail KTG { get; set; }
        public VersorgungsstatusErgebnisDetail EWR_Voll { get; set; }
        public VersorgungsstatusErgebnisDetail EWR_Halb { get; set; }
        public VersorgungsstatusErgebnisDetail BU { get; set; }
        public VersorgungsstatusErgebnisDetail BUohneAnspruch { get; set; }
        public VersorgungsstatusErgebnisDetail Grundfaehigkeit { get; set; }
        public VersorgungsstatusErgebnisDetail DreadDisease { get; set; }
        public VersorgungsstatusErgebnisDetail PflegeStationaer { get; set; }
        public VersorgungsstatusErgebnisDetail PflegeAmbulant { get; set; }
        public VersorgungsstatusErgebnisDetail Rente { get; set; }
        public VersorgungsstatusErgebnisDetail WitwenR { get; set; }
        public VersorgungsstatusErgebnisDetail BerufsUnfall { get; set; }
        /// <summary>
        /// The Neu variants of the accident details sit beside their originals, matching the split
        /// between the status before and after new contracts that the two diagrams show.
        /// </summary>
        public VersorgungsstatusErgebnisDetail BerufsUnfallNeu { get; set; }
        public VersorgungsstatusErgebnisDetail FreizeitUnfall { get; set; }
        public VersorgungsstatusErgebnisDetail FreizeitUnfallNeu { get; set; }

        /// <summary>
        /// Bars of the status before the new contracts (one group per risk).
        /// </summary>
        public BarChartDescription DiagrammDaten { get; set; }

        /// <summary>
        /// Bars of the status including the new contracts.
        /// </summary>
        public BarChartDescription DiagrammDatenNeu { get; set; }
    }
}
