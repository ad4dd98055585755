using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnisse der Firmenberechnung (GehaltsrechnerAG.Berechnen): AG-Zuschüsse, SV- und
    /// Steuerersparnisse je Mitarbeitergruppe, pro Jahr und über den Betrachtungszeitraum, dazu
    /// die Texte und das Diagramm. Berechnen setzt bei jedem Lauf alle Werte neu.
    /// </summary>
    public sealed class GehaltsrechnerAGErgebnisse : ViewModelBase
    {
        /// <summary>AG-Zuschüsse p. a. der Gruppe unter der BBG zur KV</summary>
        public double Gruppe1SummeAgZuschuss { get; set; }
        /// <summary>AG-Zuschüsse der Gruppe unter der BBG zur KV über den Betrachtungszeitraum</summary>
        public double Gruppe1SummeAgZuschussDauer { get; set; }
        /// <summary>AG-Zuschüsse p. a. der Gruppe zwischen BBG zur KV und BBG zur RV</summary>
        public double Gruppe2SummeAgZuschuss { get; set; }
        public double Gruppe2SummeAgZuschussDauer { get; set; }
        /// <summary>AG-Zuschüsse p. a. der Gruppe über der BBG zur RV</summary>
        public double Gruppe3SummeAgZuschuss { get; set; }
        public double Gruppe3SummeAgZuschussDauer { get; set; }
        /// <summary>SV-Ersparnis des AG p. a. für die Gruppe unter der BBG zur KV</summary>
        public double Ersparnis_AN_unter_BBG_KV { get; set; }
        public double Ersparnis_AN_unter_BBG_KV_Gesamt { get; set; }
        /// <summary>SV-Ersparnis des AG p. a. für die Gruppe zwischen BBG zur KV und BBG zur RV</summary>
        public double Ersparnis_AN_unter_BBG_RV { get; set; }
        public double Ersparnis_AN_unter_BBG_RV_Gesamt { get; set; }
        /// <summary>SV-Ersparnis p. a. beider Gruppen</summary>
        public double ErsparnisGesamt { get; set; }
        /// <summary>SV-Ersparnis beider Gruppen über den Betrachtungszeitraum</summary>
        public double ErsparnisGesamtDauer { get; set; }
        /// <summary>AG-Zuschüsse p. a. aller Gruppen</summary>
        public double SummeAGZuschuesse { get; set; }
        /// <summary>AG-Zuschüsse aller Gruppen über den Betrachtungszeitraum</summary>
        public double SummeAGZuschuesseGeamt { get; set; }
        /// <summary>Höchster monatlicher Beitrag (4 % der BBG zur RV zzgl. 150 €)</summary>
        public double MaxAGBeitrag { get; set; }
        /// <summary>Gewerbesteuerersparnis p. a. aus den AG-Zuschüssen</summary>
        public double GewerbesteuerErsparnis { get; set; }
        /// <summary>Körperschaftsteuerersparnis p. a. (nur Kapitalgesellschaften)</summary>
        public double KoerperschaftssteuerErsparnis { get; set; }
        /// <summary>AG-Zuschüsse p. a. abzüglich der Steuerersparnisse</summary>
        public double AGNettoAufwand { get; set; }
        /// <summary>Steuerersparnisse über den Betrachtungszeitraum</summary>
        public double Steuerersparnisse { get; set; }
        public string GewerbesteuerersparnisText { get; set; } = string.Empty;
        public string SteuerersparnisseText { get; set; } = string.Empty;
        public string Beschriftung_AN_Unter_BBG_KV { get; set; } = string.Empty;
        public string Beschriftung_AN_Unter_BBG_RV { get; set; } = string.Empty;
        public string Beschriftung_AN_Ueber_BBG_RV { get; set; } = string.Empty;
        public string BeschriftungDauer { get; set; } = string.Empty;
        public string BeschriftungAGZuschuss { get; set; } = string.Empty;
        public string HinweisAG { get; set; } = string.Empty;
        /// <summary>Zusammensetzung der SV-Ersparnis der Gruppe unter der BBG zur KV</summary>
        public string HinweisBerechnung1 { get; set; } = string.Empty;
        /// <summary>Zusammensetzung der SV-Ersparnis der Gruppe zwischen BBG zur KV und BBG zur RV</summary>
        public string HinweisBerechnung2 { get; set; } = string.Empty;
        /// <summary>Fazit als HTML (Nettobelastung oder Nettoüberschuss über den Betrachtungszeitraum)</summary>
        public string Fazit { get; set; } = string.Empty;
        /// <summary>Diagramm AG-Zuschüsse gegen SV- und Steuerersparnisse</summary>
        public BarChartDescription Diagramm { get; set; }
    }
}
