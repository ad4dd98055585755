using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Bildet aus den erfassten Ausgaben eines Falls die Vorbelegung der Ausgaben für die
    /// Finanzanalyse (Norm).
    /// </summary>
    public static class AusgabenHelper
    {
        /// <summary>
        /// Rechnet jede aktive Ausgabe im Jahr der Ausgabenliste auf den Monat um und ordnet sie
        /// dem Kunden, dem Partner oder dem Haushalt gemeinsam zu.
        /// </summary>
        public static FinanzAnalyseNorm_ErgebnisseAusgaben SetzeAusgaben(Fall fall)
        {
            var ergebnis = new FinanzAnalyseNorm_ErgebnisseAusgaben();
            foreach (Ausgabe ausgabe in fall.Ausgaben.Liste)
            {
                if (!ausgabe.Aktiv)
                    continue;
                double monatlich = ausgabe.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(fall.Ausgaben.Jahr) / 12.0;
                ergebnis.Summe += monatlich;
                switch (ausgabe.Zuordnung)
                {
                    case eZuordnung.Kunde:
                        ergebnis.Kunde += monatlich;
                        break;
                    case eZuordnung.Partner:
                        ergebnis.Partner += monatlich;
                        break;
                    default:
                        ergebnis.Gemeinsam += monatlich;
                        break;
                }
            }
            return ergebnis;
        }
    }
}
