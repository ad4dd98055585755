/*
 * Estimates a statutory old-age or disability pension from a monthly net income.
 * BruttogehaltAusNetto runs a salary calculation aimed at the net amount and reads back the gross
 * salary. FalleinstellungenAnpassen writes that gross salary and the inputs into a fresh Fall, and
 * ErwerbsminderungsRente or Rentenberechnung then compute on that simulated case. Both steps
 * assume Berufsgruppe Arbeiter, a GKV rate of 14.0 plus 1.3 and a tax-free employer share, and
 * RentenschaetzerEingaben carries the inputs.
 */
using System;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    ///     Rentenschätzung für GRV und EM
    /// </summary>
    public sealed class Rentenschaetzer
    {
        public Rentenschaetzer()
        {
        }

        /// <summary>
        /// Schätzt die Höhe der Erwerbsminderungsrente für den Eingabefall
        /// </summary>
        /// <returns>Höhe</returns>
        public double SchaetzeEMRente(RentenschaetzerEingaben eingaben)
        {
            // Each estimate builds its own simulated case, and the class holds no fields, so calls
            // share no state.
            double bruttogehalt = BruttogehaltAusNetto(eingaben);
            Fall simulationsfall = new Fall(true);
            FalleinstellungenAnpassen(simulationsfall, eingaben, bruttogehalt);
            ErwerbsminderungsRente em = new ErwerbsminderungsRente(simulationsfall);
            em.Berechnen(false, false, false, eBerechnungsmodus.IstStand);
            // Only the Rente of the halbeEW result is returned.
            return em.Ergebnis.halbeEW.Rente;
        }

        /// <summary>
        /// Schätzt die Höhe der regulären gesetzlichen Rente für den Eingabefall
        /// </summary>
        /// <returns>Höhe</returns>
        public double SchaetzeGRVRente(RentenschaetzerEingaben eingaben)
        {
            double bruttogehalt = BruttogehaltAusNetto(eingaben);
            Fall simulationsfall = new Fall(true);
            FalleinstellungenAnpassen(simulationsfall, eingaben, bruttogehalt);
            Rentenberechnung rente = new Rentenberechnung(simulationsfall);
            rente.Berechnen(
                false,
                -1,
                true,
                true,
                eBerechnungsmodus.IstStand);
            return rente.Ergebnis.AltersRente;
        }

        /// <summary>
        /// Simuliert die Berechnung des Bruttogehalts,
        /// da die Rentenberechnung immer nur vom Bruttogehalt ausgehen
        /// kann.
        /// </summary>
        /// <returns>Brutto-Monatsgehalt</returns>
        internal double BruttogehaltAusNetto(RentenschaetzerEingaben eingaben)
        {
            // The insurance settings here are the same as in FalleinstellungenAnpassen, so the
            // gross salary found here fits the assumptions the pension calculation later uses.
            A.GehaltsrechnungIntern brutto = new A.GehaltsrechnungIntern();

            brutto.hrf.Berufsgruppe = eBerufsgruppe.Arbeiter;
            brutto.hrf.Abrechnungsdatum = eingaben.Prognosedatum;
            brutto.hrf.Geburtsdatum = eingaben.Geburtsdatum;
            brutto.hrf.Bundesland = eingaben.Bundesland;
            brutto.hrf.Steuerklasse = PrognosezeitpunktAuswahl.SrSechsSechs;
            brutto.hrf.Krankenversicherung.Versicherungstyp = eingaben.Krankenversicherung;
            brutto.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil = true;
            brutto.hrf.Krankenversicherung.GKV_Beitragssatz = 14.0;
            brutto.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent = 1.3;
            // BruttoZuNettoZiel receives the net target, and the gross salary is read from hrf
            // only after that call.
            brutto.BruttoZuNettoZiel(eingaben.Nettoeinkommen);

            return brutto.hrf.Bruttogehalt;
        }

        /// <summary>
        /// Überträgt die durch den Nutzer eingegebenen Parameter
        /// in den Simulationsfall.
        /// </summary>
        internal void FalleinstellungenAnpassen(Fall simulierFall, RentenschaetzerEingaben eingaben, double bruttogehalt)
        {
            // Only the client of the simulated case is set; the partner stays as the Fall
            // constructor left it.
            simulierFall.Prognosedatum = eingaben.Prognosedatum;

            simulierFall.Kunde.Geburtsdatum = eingaben.Geburtsdatum;
            simulierFall.Kunde.Berufsgruppe = eBerufsgruppe.Arbeiter;
            simulierFall.Kunde.Krankenversicherung.Versicherungstyp = eingaben.Krankenversicherung;
            simulierFall.Kunde.Krankenversicherung.GKV_Beitragssatz = 14.0;
            simulierFall.Kunde.Krankenversicherung.GKV_ZusatzbeitragProzent = 1.3;
            simulierFall.Kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil = true;
            simulierFall.Kunde.Bundesland = eingaben.Bundesland;

            simulierFall.Kunde.Gehaltsangaben.Bruttogehalt = bruttogehalt;
        }
    }

    /// <summary>
    /// Enthält alle Eingabewerte für die Rentenschätzung
    /// </summary>
    public sealed class RentenschaetzerEingaben
    {
        #region Enthaltene Eingabefelder

        /// <summary>
        /// Datum der Prognose des Rentenansprüches
        /// </summary>
        public DateTime Prognosedatum;

        /// <summary>
        /// Geburtsdatum
        /// </summary>
        public DateTime Geburtsdatum;

        /// <summary>
        /// monatliches Nettoeinkommen
        /// </summary>
        public double Nettoeinkommen;

        /// <summary>
        /// Krankenversicherungsstand
        /// </summary>
        public eKrankenversicherung Krankenversicherung;

        /// <summary>
        /// Bundesland
        /// </summary>
        public eBundesland Bundesland;
        #endregion

        public RentenschaetzerEingaben()
        {
        }

        /// <summary>
        /// Ermittelt anhang der Eingabewerte, die auf dem entsprechenden Screen
        /// angezeigten Eingabewerte
        /// </summary>
        public void SetzeNettoeinkommenFromFall(Fall fall, Erwachsener person, eZuordnung zuordnung)
        {
            // The net income comes from the client's analysis inputs, or for any other zuordnung
            // from the partner's, while person is read only for the Berufsgruppe check and is not
            // tied to zuordnung here. Compulsorily insured freelancers and self-employed people
            // with no net employment income fall back to net business income; a nonzero income is
            // kept.
            Nettoeinkommen = (zuordnung == eZuordnung.Kunde) ? fall.FinanzanalyseNormEingaben.Kunde.Nettoerwerbseinkommen : fall.FinanzanalyseNormEingaben.Partner.Nettoerwerbseinkommen;
            if (person.Berufsgruppe == eBerufsgruppe.Freiberufler_RVPflichtig
                || person.Berufsgruppe == eBerufsgruppe.Selbstaendiger_RVPflichtig
                )
            {
                if (Nettoeinkommen == 0)
                {
                    Nettoeinkommen = (zuordnung == eZuordnung.Kunde) ? fall.FinanzanalyseNormEingaben.Kunde.NettovermoegenseinkommenBetrieb : fall.FinanzanalyseNormEingaben.Partner.NettovermoegenseinkommenBetrieb;
                }
            }
        }
	}
}
