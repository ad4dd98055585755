/*
 * Holds the results of one calculator run as a sealed view model. It has two parallel result
 * objects, one for the fund investment and one for the fund policy, plus a text holder, two bar
 * chart descriptions, an error list, numeric figures, and visibility and enable flags for the
 * view. The constructor creates every object-typed member except the strings, so consumers can
 * read those objects right after construction without null checks. Every property passes straight
 * through to its backing field, with no validation or conversion, so a reader gets back exactly
 * what a caller wrote.
 */
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.ViewModel;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Sealed, so any added behaviour has to go into this class itself rather than into a subclass.
    /// </summary>
    public sealed class AGStErgebnisse : ViewModelBase
    {
        #region Konstruktor
        /// <summary>
        /// Creates the object-typed members so they are not null on a fresh instance. The
        /// value-typed members keep their defaults: doubles and ints start at 0, bools at false,
        /// eVisibility flags at the enum member with value 0, and strings at null until assigned.
        /// </summary>
        public AGStErgebnisse()
        {
            // Each comparison side gets its own instance, so filling Fondsanlage never changes
            // Fondspolice.
            Fondsanlage = new AGStErgebnis();
            Fondspolice = new AGStErgebnis();
            Texte = new AGStErgebnisseTexte();

            // Two independent chart descriptions are built, so DiagrammDaten and ChartVerlauf
            // share no data.
            DiagrammDaten = new BarChartDescription();
            ChartVerlauf = new BarChartDescription();

            // Starts empty rather than null, so callers can add or enumerate errors at once; an
            // empty list means no error was recorded.
            FehlerListe = new List<SidebarItemFehler>();
        }
        #endregion Konstruktor

        #region Kapseln

        #region Visibility in der Gui
        eVisibility zeigeUebergabeEKStRechner;
        public eVisibility ZeigeUebergabeEKStRechner
        {
            get => zeigeUebergabeEKStRechner;
            set => zeigeUebergabeEKStRechner = value;
        }

        #endregion Visibility in der Gui

        List<SidebarItemFehler> fehlerListe;
        /// <summary>
        /// The setter swaps in the whole list, whose reference may also be held elsewhere; after a
        /// null assignment, any Add or foreach on FehlerListe throws.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe
        {
            get => fehlerListe;
            set => fehlerListe = value;
        }
        double teilfreistellung;
        /// <summary>
        /// Stored exactly as given with no range check, so whoever writes it decides the scale
        /// used.
        /// </summary>
        public double Teilfreistellung
        {
            get => teilfreistellung;
            set => teilfreistellung = value;
        }
        string beschriftungWertzuwachs;
        public string BeschriftungWertzuwachs
        {
            get => beschriftungWertzuwachs;
            set => beschriftungWertzuwachs = value;
        }
        double anteilWertzuwachs;
        public double AnteilWertzuwachs
        {
            get => anteilWertzuwachs;
            set => anteilWertzuwachs = value;
        }
        eVisibility zeigeAufteilungDividende;
        public eVisibility ZeigeAufteilungDividende
        {
            get => zeigeAufteilungDividende;
            set => zeigeAufteilungDividende = value;
        }
        eVisibility zeigeVorabpauschaleVerrechnen;
        public eVisibility ZeigeVorabpauschaleVerrechnen
        {
            get => zeigeVorabpauschaleVerrechnen;
            set => zeigeVorabpauschaleVerrechnen = value;
        }
        BarChartDescription diagrammDaten;
        public BarChartDescription DiagrammDaten
        {
            get => diagrammDaten;
            set => diagrammDaten = value;
        }
        BarChartDescription chartVerlauf;
        public BarChartDescription ChartVerlauf
        {
            get => chartVerlauf;
            set => chartVerlauf = value;
        }
        eVisibility zeigeSteuernFondspolice;
        public eVisibility ZeigeSteuernFondspolice
        {
            get => zeigeSteuernFondspolice;
            set => zeigeSteuernFondspolice = value;
        }
        int anlagedauer;
        /// <summary>
        /// Anlagedauer and Anlage_bis_Jahr are stored separately and not kept in step here; a
        /// caller changing one must update the other itself.
        /// </summary>
        public int Anlagedauer
        {
            get => anlagedauer;
            set => anlagedauer = value;
        }
        int anlage_bis_jahr;
        public int Anlage_bis_Jahr
        {
            get => anlage_bis_jahr;
            set => anlage_bis_jahr = value;
        }
        string rechnerTitel;
        public string RechnerTitel
        {
            get => rechnerTitel;
            set => rechnerTitel = value;
        }
        double grenzsteuersatz;
        /// <summary>
        /// Kept as written; negative or out-of-range values are not rejected.
        /// </summary>
        public double Grenzsteuersatz
        {
            get => grenzsteuersatz;
            set => grenzsteuersatz = value;
        }
        AGStErgebnis fondsanlage;
        /// <summary>
        /// The constructor sets a new instance, but the setter accepts null, after which reading
        /// members through Fondsanlage throws.
        /// </summary>
        public AGStErgebnis Fondsanlage
        {
            get => fondsanlage;
            set => fondsanlage = value;
        }
        AGStErgebnis fondspolice;
        public AGStErgebnis Fondspolice
        {
            get => fondspolice;
            set => fondspolice = value;
        }
        AGStErgebnisseTexte texte;
        public AGStErgebnisseTexte Texte
        {
            get => texte;
            set => texte = value;
        }

        #endregion Kapseln

        #region Visibility
        eVisibility zeige_zvE_Ergebnis;
        public eVisibility Zeige_zvE_Ergebnis
        {
            get => zeige_zvE_Ergebnis;
            set => zeige_zvE_Ergebnis = value;
        }
        eVisibility zeige_zvE_Eingaben;
        public eVisibility Zeige_zvE_Eingaben
        {
            get => zeige_zvE_Eingaben;
            set => zeige_zvE_Eingaben = value;
        }
        eVisibility zeige_Steuereingaben;
        public eVisibility Zeige_Steuereingaben
        {
            get => zeige_Steuereingaben;
            set => zeige_Steuereingaben = value;
        }
        eVisibility zeigeSparrate;
        public eVisibility ZeigeSparrate
        {
            get => zeigeSparrate;
            set => zeigeSparrate= value;
        }
        eVisibility zeigeEinmalanlage;
        public eVisibility ZeigeEinmalanlage
        {
            get => zeigeEinmalanlage;
            set => zeigeEinmalanlage = value;
        }
        eVisibility zeigeFazitSystemvergleich;
        public eVisibility ZeigeFazitSystemvergleich
        {
            get => zeigeFazitSystemvergleich;
            set => zeigeFazitSystemvergleich = value;
        }
        string beschriftungFondsanlageNach2008;
        /// <summary>
        /// Null until a caller assigns a label.
        /// </summary>
        public string BeschriftungFondsanlageNach2008
        {
            get => beschriftungFondsanlageNach2008;
            set => beschriftungFondsanlageNach2008 = value;
        }
        bool spalte2Enabled;
        /// <summary>
        /// Both column flags start false, so the second and third columns stay disabled until a
        /// caller enables them.
        /// </summary>
        public bool Spalte2Enabled
        {
            get => spalte2Enabled;
            set => spalte2Enabled = value;
        }
        bool spalte3Enabled;
        public bool Spalte3Enabled
        {
            get => spalte3Enabled;
            set => spalte3Enabled = value;
        }
        double _zuVersteuerndesEinkommen;
        /// <summary>
        /// The public property has a lower-case name, so bindings must use the exact spelling
        /// zuVersteuerndesEinkommen.
        /// </summary>
        public double zuVersteuerndesEinkommen
        {
            get => _zuVersteuerndesEinkommen;
            set => _zuVersteuerndesEinkommen = value;
        }
        #endregion Visibility
    }
}
