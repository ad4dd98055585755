using System;
using System.Linq;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Vermögensbilanz des Haushalts und das Startkapital für die Ausbildung der Kinder
    /// (RF 37). Der Sollwert je Kind ist das Fünffache des monatlichen Nettogesamteinkommens,
    /// höchstens der BAföG-Höchstsatz für zehn Semester (so beschreibt ihn der Infotext des
    /// Themas in FinanzAnalyseNormTexte: 2018 = 44.100 €); der Istwert ist das Vermögen, das der
    /// Haushalt dem Verwendungszweck "Kapital für Ausbildung der Kinder" zugeordnet hat, zu
    /// gleichen Teilen auf die Kinder verteilt.
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>BAföG-Höchstsatz mal zehn Semester, wie ihn der Infotext zu RF 37 für 2018 nennt.</summary>
        internal const double StartkapitalAusbildungHoechstbetrag = 44100.0;

        /// <summary>Der Sollwert des Startkapitals je Kind aus dem monatlichen Nettogesamteinkommen.</summary>
        internal static double StartkapitalAusbildungSoll(double monatlichesNettoeinkommen)
        {
            return Math.Min(5.0 * Math.Max(0.0, monatlichesNettoeinkommen), StartkapitalAusbildungHoechstbetrag);
        }

        /// <summary>
        /// Die Vermögensbilanz des Haushalts zum Prognosedatum; RF 19 und der Ausdruck lesen sie.
        /// </summary>
        private void Erstelle_Bilanz()
        {
            var bilanz = new Vermoegensbilanz(fall);
            bilanz.Erstellen(fall.Prognosedatum, 0.0);
            Ergebnisse.Vermoegensbilanz = bilanz.Ergebnisse;
        }

        private void setzeRF37_SchaffungStartkapital()
        {
            int anzahl = fall.Kinder.Liste.Count(k => k.Aktiv);
            if (anzahl == 0)
                return;
            double soll = StartkapitalAusbildungSoll(Ergebnisse.SummeNettoeinkommen);
            double ist = ZweckgebundenesVermoegen(eVerwendungszweckNorm.Kapital_fuer_Ausbildung_der_Kinder) / anzahl;
            SetzeKinderEintraege(eFinanzthemaNorm.RF37_SchaffungStartkapitalAusbildung, (kind, eintrag) =>
            {
                eintrag.Bedarf = soll;
                eintrag.VorhandeneLeistungen = ist;
                eintrag.SollWert = soll.toEuroStringOhneCents();
                eintrag.Ziel = "Startkapital für die Ausbildung " + eintrag.SollWert;
                eintrag.ZielShort = eintrag.SollWert;
                eintrag.IstWert = ist.toEuroStringOhneCents();
                eintrag.IstWertShort = eintrag.IstWert;
                if (soll <= 0)
                {
                    eintrag.Zielerreichung = -1.0;
                    return true;
                }
                eintrag.Zielerreichung = Math.Min(100.0, ist / soll * 100.0);
                if (ist < soll)
                    eintrag.Luecke = (soll - ist).toEuroStringOhneCents();
                return true;
            });
        }
    }
}
