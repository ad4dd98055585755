using System;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Instandhaltung der selbstgenutzten Immobilien (RF 33): Der Sollwert ist die
    /// Instandhaltungsrücklage nach dem Alter des Gebäudes seit Bau oder letzter Sanierung
    /// (bis 10 Jahre 5 %, bis 20 Jahre 7,5 %, darüber 10 % des Gebäudewertes), der Istwert das
    /// Vermögen, das der Haushalt dem Verwendungszweck Instandhaltung zugeordnet hat.
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>Der Anteil des Gebäudewertes, der für die Instandhaltung zurückzulegen ist.</summary>
        internal static double InstandhaltungsSatz(int alterInJahren)
        {
            if (alterInJahren <= 10)
                return 0.05;
            if (alterInJahren <= 20)
                return 0.075;
            return 0.10;
        }

        private void setzeRF33_InstandhaltungImmobilien()
        {
            double soll = 0.0;
            foreach (Immobilie immobilie in fall.Immobilien.Liste)
            {
                if (!immobilie.Aktiv || !immobilie.isGebaeude() || immobilie.Eigentumsverhaeltnis != eEigentumsverhaeltnis.Eigentum || immobilie.AnteilEigennutzung == 0)
                    continue;
                int bezugsjahr = Math.Max(immobilie.Baujahr, immobilie.JahrDerLetztenSanierung);
                if (bezugsjahr <= 0)
                    continue;
                soll += immobilie.Gebaeudewert * InstandhaltungsSatz(fall.Prognosedatum.Year - bezugsjahr);
            }
            if (soll <= 0)
                return;

            double ist = ZweckgebundenesVermoegen(eVerwendungszweckNorm.Instandhaltung);
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF33_InstandhaltungImmobilien, eZuordnung.Haushalt);
            eintrag.Bedarf = soll;
            eintrag.VorhandeneLeistungen = ist;
            eintrag.SollWert = soll.toEuroStringOhneCents();
            eintrag.Ziel = "Instandhaltungsrücklage " + eintrag.SollWert;
            eintrag.IstWert = ist.toEuroStringOhneCents();
            eintrag.IstWertShort = eintrag.IstWert;
            eintrag.Zielerreichung = Math.Min(100.0, ist / soll * 100.0);
            if (ist < soll)
                eintrag.Luecke = (soll - ist).toEuroStringOhneCents();
            analyseEingaben.Liste.Add(eintrag);
        }

        /// <summary>
        /// Die Summe der Vermögenswerte (Betrag) und Vorsorgen (Rückkaufswert), die der Haushalt
        /// in der Finanzanalyse einem Verwendungszweck zugeordnet hat.
        /// </summary>
        private double ZweckgebundenesVermoegen(eVerwendungszweckNorm zweck)
        {
            double summe = 0.0;
            foreach (VermoegensWert wert in fall.Vermoegenswerte.Liste)
            {
                if (wert.Aktiv && wert.FinanzAnalyseNormZuordnung.Finanzthema == zweck)
                    summe += wert.Betrag ?? 0.0;
            }
            foreach (Vorsorge vorsorge in fall.Vorsorgen.Liste)
            {
                if (vorsorge.Berechnungsrelevant(berechnungsmodus) && vorsorge.FinanzAnalyseNormZuordnung.Finanzthema == zweck)
                    summe += vorsorge.Rueckkaufswert;
            }
            return summe;
        }
    }
}
