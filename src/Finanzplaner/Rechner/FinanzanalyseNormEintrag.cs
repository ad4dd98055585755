using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Finanzthema der Finanzanalyse (Norm) für eine Person oder den Haushalt: Soll- und
    /// Istwert, Zielerreichung in Prozent (-1 = nicht bewertbar) und der Status nach DIN 77230.
    /// Einträge werden nach Rangfolge (RF-Nummer) und innerhalb eines Themas nach Person sortiert.
    /// </summary>
    public sealed class FinanzanalyseNormEintrag : ViewModelBase, IComparable<FinanzanalyseNormEintrag>
    {
        public FinanzanalyseNormEintrag()
        {
            Ergebnisse = new FinanzanalyseNormEintragErgebnis();
            ZeigeLeistungHinzufuegen = eVisibility.Collapsed;
            ZeigeTarifAufruf = eVisibility.Collapsed;
            ZeigeRechnenModul = eVisibility.Collapsed;
        }

        public FinanzanalyseNormEintragErgebnis Ergebnisse { get; set; }

        /// <summary>Das Finanzthema als Aufzählungswert.</summary>
        [XMLParser(0, 1, "")]
        public eFinanzthemaNorm FinanzThemaNorm { get; set; }
        /// <summary>Der Name des Finanzthemas, wie FinanzthemaNormConverter.Convert ihn liefert.</summary>
        [XMLParser(0, 1, "")]
        public string FinanzThema { get; set; }
        public string FinanzThemaHTML { get; set; }
        /// <summary>Die RF-Nummer des Themas (1 bis 42); sie bestimmt die Reihenfolge.</summary>
        [XMLParser(0, 1, "")]
        public int Rangfolge { get; set; }
        /// <summary>Laufende Nummer des Themas nach dem Gruppieren.</summary>
        public int Position { get; set; }
        [XMLParser(0, 1, "")]
        public eZuordnung Zuordnung { get; set; }
        /// <summary>Sortierung innerhalb eines Themas: Kunde, Partner, Kinder, Haushalt.</summary>
        public int ZuordnungSort { get; set; }
        /// <summary>FP24ID des Ziels, aus dem ein individueller Eintrag (RF 38, RF 42) stammt.</summary>
        [XMLParser(0, 1, "")]
        public string ListFP24ID { get; set; }
        [XMLParser(0, 1, "")]
        public eFinanzthemaStatus Status { get; set; }
        /// <summary>Das Thema liegt außerhalb der gewählten Bedarfsfelder (nicht betrachtet, möglicherweise relevant).</summary>
        public bool MoeglicherweiseRelevant { get; set; }
        /// <summary>Das Thema wurde betrachtet, ist für den Haushalt aber nicht relevant.</summary>
        public bool BetrachtetNichtRelevant { get; set; }
        public bool RelevantInBedarfsstufe2 { get; set; }
        public int Bedarfsstufe { get; set; }
        public string BedarfsstufeText { get; set; }
        public bool Bedarfsstufe_CHANGED { get; set; }
        public bool FinanzThema_CHANGED { get; set; }
        public string FilterThema { get; set; }
        public VersicherungenFilterObject GetFilterObject { get; set; }
        public string TTT { get; set; }
        public eVisibility ZeigeLeistungHinzufuegen { get; set; }
        public eVisibility ZeigeTarifAufruf { get; set; }
        public eVisibility ZeigeRechnenModul { get; set; }
        public string Person { get; set; }
        public string Empfehlungstext { get; set; }
        public string EmpfehlungstextHTML { get; set; }
        public string BeschreibungRisiko { get; set; }
        public string PersonInklRisiko { get; set; }
        public string Ziel { get; set; }
        public string ZielShort { get; set; }
        public string ZielHTML { get; set; }
        public string SollWert { get; set; }
        public string IstWert { get; set; }
        public string IstWertShort { get; set; }
        public string IstWertHTML { get; set; }
        public string IstWertTTT { get; set; }
        /// <summary>Summe der vorhandenen Leistungen (Istwert als Zahl).</summary>
        public double VorhandeneLeistungen { get; set; }
        /// <summary>Der Bedarf (Sollwert als Zahl).</summary>
        public double Bedarf { get; set; }
        /// <summary>Zweite und weitere Zeile eines Themas.</summary>
        public bool IsDetail { get; set; }
        /// <summary>Mittlere Zielerreichung aller Einträge desselben Themas.</summary>
        public double Score { get; set; }
        /// <summary>Zielerreichung in Prozent (0 bis 100), -1 wenn sie nicht bewertet werden kann.</summary>
        public double Zielerreichung { get; set; }
        public string Luecke { get; set; }
        public string LueckeHTML { get; set; }

        /// <summary>
        /// Nach Rangfolge, dann nach Person (ZuordnungSort), dann nach dem Ziel.
        /// </summary>
        public int CompareTo(FinanzanalyseNormEintrag other)
        {
            if (other == null)
                return 1;
            int c = Rangfolge.CompareTo(other.Rangfolge);
            if (c != 0)
                return c;
            c = ZuordnungSort.CompareTo(other.ZuordnungSort);
            if (c != 0)
                return c;
            return string.Compare(Ziel, other.Ziel, StringComparison.Ordinal);
        }
    }
}
