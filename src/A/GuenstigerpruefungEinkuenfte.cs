using Finanzplaner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;

namespace A
{
    /// <summary>
    /// Hilfsrechnung der Günstigerprüfung nach den Anteilen der Einnahmen: nimmt von den
    /// steuerpflichtigen Einkünften jeder Person den nicht steuerpflichtigen Teil ihrer
    /// Rentenzahlungen aus Vorsorgen und bildet den Gesamtbetrag der Einkünfte.
    /// </summary>
    internal sealed class GuenstigerpruefungEinkuenfte
    {
        /// <summary>
        /// Gesetzliche Renten, Alterskassen, Versorgungswerke und Basisrenten sind mit dem
        /// Besteuerungsanteil ihres Beginnjahres steuerpflichtig, private Rentenversicherungen und
        /// Direktversicherungen nach § 40b mit dem Ertragsanteil ihres Beginnalters; alle übrigen
        /// Zahlungen (bAV, Riester, Versorgungsbezüge) voll. Der Gesamtbetrag der Einkünfte ist
        /// die Summe der Einkünfte abzüglich Altersentlastungsbetrag und Entlastungsbetrag für
        /// Alleinerziehende.
        /// </summary>
        public void BerechneGesamtbetragDerEinkuenfte(GuenstigerpruefungErgebnisse ergebnisse, Vorsorgen vorsorgen, Fall fall, GuenstigerpruefungEingaben eingaben)
        {
            foreach (Vorsorge vorsorge in vorsorgen.Liste)
            {
                if (!vorsorge.Aktiv || !vorsorge.ZahlungsstromAuszahlungsphase.Aktiv || vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.Betraege == null)
                    continue;
                if (eingaben.AnzahlPersonen == 1 && vorsorge.Zuordnung != eZuordnung.Kunde)
                    continue;
                if (vorsorge.ZahlungsstromAuszahlungsphase.Zahlungsweise == eZahlungsweise.Einmal)
                    continue;

                double anteil;
                switch (vorsorge.Vorsorgeart)
                {
                    case eVorsorgeart.GesetzlicheAltersrente:
                    case eVorsorgeart.GesetzlicheAltersrente_alt:
                    case eVorsorgeart.GesetzlicheAltersrenteFreiwilligerBeitrag:
                    case eVorsorgeart.Knappschaft:
                    case eVorsorgeart.Kuenstlersozialkasse:
                    case eVorsorgeart.Seekasse:
                    case eVorsorgeart.LandwirtschaftlicheAlterskasse:
                    case eVorsorgeart.BerufsstaendigeVersorgung:
                    case eVorsorgeart.BerufsstaendigeVersorgung_alt:
                    case eVorsorgeart.BasisRente:
                        anteil = Rechengroessen.Besteuerungsanteil(vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.Year);
                        break;
                    case eVorsorgeart.PrivateRentenversicherung:
                    case eVorsorgeart.PrivateRentenversicherungFondsgebunden:
                    case eVorsorgeart.PrivateRentenversicherungKW:
                    case eVorsorgeart.PrivateRentenversicherungFondsgebundenKW:
                    case eVorsorgeart.DirektversicherungNach40B_AN_PSt:
                    case eVorsorgeart.DirektversicherungNach40B_AG_PSt:
                        anteil = Rechengroessen.ErtragsanteilAb2005(vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnAlter.Jahre);
                        break;
                    default:
                        continue;
                }

                GuenstigerpruefungErgebnisJahr ergebnisJahr = vorsorge.Zuordnung == eZuordnung.Kunde ? ergebnisse.Kunde.ErgebnisJahr : ergebnisse.Partner.ErgebnisJahr;
                ergebnisJahr.SteuerplichtigeEinkuenfte -= vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.Betraege.GetJahresWert(eingaben.Jahr) * (100d - anteil) * 0.01;
            }

            Gesamtbetrag(ergebnisse.Kunde.ErgebnisJahr);
            if (eingaben.AnzahlPersonen == 2)
            {
                Gesamtbetrag(ergebnisse.Partner.ErgebnisJahr);
            }
        }

        private static void Gesamtbetrag(GuenstigerpruefungErgebnisJahr ergebnisJahr)
        {
            double betrag = ergebnisJahr.SteuerplichtigeEinkuenfte - ergebnisJahr.AltersEntlastungsbetrag - ergebnisJahr.EntlastungsbetragfuerAlleinerziehende;
            ergebnisJahr.Gesamtbetrag_der_Einkuenfte = betrag > 0d ? betrag : 0d;
        }
    }
}
