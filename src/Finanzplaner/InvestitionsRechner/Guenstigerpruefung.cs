/*
 * Calculates one planning year of the Günstigerprüfung for a customer and, with a two-person
 * family status, a partner, all from one Fall. The constructor copies the personal data into
 * Eingaben and builds Einnahmen, Vorsorgen, Ausgaben and Kinder2 from the same Fall. Berechne then
 * sets the year's ceilings and rates, caps subsidised bAV contributions, sets the per-person
 * allowances and runs the year calculation. Every helper writes into one shared
 * GuenstigerpruefungErgebnisse and reads what earlier steps put there, so the order of calls
 * matters. For example, the basic-pension room needs the pension contributions from
 * BerechneSozialversicherung, and the monthly balances need the finished matrix sum row.
 */
using Finanzplaner.Kundenverwaltung;
using System;
using System.Collections.Generic;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Berechnungsmodus für die Steuerberechnung von Kunde und Partner innerhalb des Prozesses der Günstigerprüfung.
    /// </summary>
    /// <see cref="Finanzplaner.Kundenverwaltung.Steuerberechnung.IBerechneSteuer"/>
    public sealed partial class Guenstigerpruefung
    {
        /// <summary>
        /// The constructor fills family status, forecast date and personal data, but not Jahr or
        /// KapitalKontoJahresAnfang. Berechne reads both of those, so a caller sets them before the
        /// first run. The properties at the end of the class expose this field also as
        /// Einstellungen and KapitalKontoM.
        /// </summary>
        internal GuenstigerpruefungEingaben Eingaben; // neu für StandAlone-Version, um diese unabhängig von einer Kundenakte zu machen
        /// <summary>
        /// Built from the Fall. Berechne calls SetJahreswerte on it for the year.
        /// GetJahreseinkuenfte then supplies the per-person annual sums that the SV, tax and text
        /// steps all read.
        /// </summary>
        internal Einnahmen Einnahmen;
        /// <summary>
        /// Maxima_bestimmen and Guenstigerpruefung_Basisrente_und_Co write capped amounts back into
        /// the payment streams of these contracts. The objects therefore change with each run, and
        /// the employer amounts read back through GetJahresWert are the capped ones.
        /// </summary>
        internal Vorsorgen Vorsorgen;
        internal Ausgaben Ausgaben;
        internal Kundenverwaltung.Kinder Kinder2;
        private bool fWirkLog;
        /// <summary>
        /// In der Arbeitnehmeranwendung Guenstigerpruefung wird dies später auf die neue Arbeitnehmerregelung gesetzt
        /// </summary>
        public bool NeueRegelungAb2021=false;
        /// <summary>
        /// Besides the personal data, the case supplies the growth rates for the contribution
        /// ceilings and the reference value, the inflation rate and the desired purchasing power.
        /// It is read throughout the calculation, not only in the constructor.
        /// </summary>
        private Kundenverwaltung.Fall Fall;
        private A.GuenstigerpruefungBegleitobjekt begleitobjekt;
        private Steuerberechnung.Steuern Steuern = new Steuerberechnung.Steuern();

        /// <summary>
        /// Alte Schnittstelle zur Günstigerprüfung (V1)
        /// </summary>
        /// <param name="fall">Die einzustellenden Daten zur Günstigerprüfung</param>
        public Guenstigerpruefung(Kundenverwaltung.Fall fall)
        {
            Fall = fall;
            begleitobjekt = new A.GuenstigerpruefungBegleitobjekt();
            // Only family status, forecast date and the tax-table indexation are taken over.
            // Eingaben.Jahr is not set here.
            Eingaben = new GuenstigerpruefungEingaben() { Familienstand = Fall.Familienstand, Prognosedatum = Fall.Prognosedatum, Inflationierung_Steuertabelle = Fall.Inflationierung_Steuertabelle };
            Eingaben.Kunde.Geburtsdatum = Fall.Kunde.Geburtsdatum;
            Eingaben.Kunde.Bundesland = Fall.Kunde.Bundesland;
            Eingaben.Kunde.BundeslandFuerKirchensteuer = Fall.Kunde.BundeslandFuerKirchensteuer;
            Eingaben.Kunde.Kirchensteuerpflichtig = Fall.Kunde.Kirchensteuerpflichtig;
            Eingaben.Kunde.KirchensteuerKappung = Fall.Kunde.KirchensteuerKappung;
            // Partner data is copied only for a two-person family status, so Fall.Partner is not
            // read for a single person.
            if (FamilienstandConverter.is2Personen(Eingaben.Familienstand))
            {
                Eingaben.Partner.Geburtsdatum = Fall.Partner.Geburtsdatum;
                Eingaben.Partner.Bundesland = Fall.Partner.Bundesland;
                Eingaben.Partner.BundeslandFuerKirchensteuer = Fall.Partner.BundeslandFuerKirchensteuer;
                Eingaben.Partner.Kirchensteuerpflichtig = Fall.Partner.Kirchensteuerpflichtig;
                Eingaben.Partner.KirchensteuerKappung = Fall.Partner.KirchensteuerKappung;
            }

            // All four collections are created from the same Fall that was stored above, after
            // Eingaben has been filled.
            Einnahmen = new Einnahmen(Fall);

            Vorsorgen = new Vorsorgen(Fall);
            Ausgaben = new Ausgaben(Fall);
            Kinder2 = new Kundenverwaltung.Kinder(Fall);
        }

        /// <summary>
        /// Limits the tax- and SV-free contributions to Direktversicherung, Pensionsfonds and
        /// Pensionskasse per person for Eingaben.Jahr. It then totals the employer subsidies of all
        /// active bAV contracts. It needs results.BBG_SV_West, which Berechne sets before calling
        /// it.
        /// </summary>
        private void Maxima_bestimmen(GuenstigerpruefungErgebnisse results)
        {
            // From 2018 the free room is 8 % of the western SV ceiling, so a ceiling of 90,000
            // gives 7,200 per person. Before 2018 the room is 4 %, raised by a flat 1,800 for a
            // person without a 40b contract, so the same ceiling gives 3,600 or 5,400.
            if (Eingaben.Jahr >= 2018)
            {
                results.Kunde.MaximalBeitrag_Direktversicherung = results.BBG_SV_West * 0.08;
                if (Eingaben.AnzahlPersonen == 2) { results.Partner.MaximalBeitrag_Direktversicherung = results.BBG_SV_West * 0.08; }
            }
            else /* jahr < 2018 */
            {
                results.Kunde.MaximalBeitrag_Direktversicherung = results.BBG_SV_West * 0.04;
                if (Eingaben.AnzahlPersonen == 2) { results.Partner.MaximalBeitrag_Direktversicherung = results.BBG_SV_West * 0.04; }
                // Prüfung nach vorhandenen 40b-Zusagen
                // dafür müssen alle bAV-Verträge im Fall nachsehen.
                results.Kunde.DV_nach_40b_vorhanden = false;
                // Both flags start false, and only active 40b contracts set them. A partner
                // contract counts only with two persons. The partner's budget is still raised for
                // a single person, but this method uses the partner budget only when there are two
                // persons.
                results.Partner.DV_nach_40b_vorhanden = false;
                foreach (Vorsorge vorsorge in Vorsorgen.Liste)
                {
                    if (vorsorge.Aktiv)
                    {
                        switch (vorsorge.Vorsorgeart)
                        {
                            case eVorsorgeart.DirektversicherungNach40B_AN_PSt:
                            case eVorsorgeart.DirektversicherungNach40B_AG_PSt:
                                switch (vorsorge.Zuordnung)
                                {
                                    case eZuordnung.Kunde: results.Kunde.DV_nach_40b_vorhanden = true; break;
                                    case eZuordnung.Partner:
                                        if (Eingaben.AnzahlPersonen == 2) results.Partner.DV_nach_40b_vorhanden = true;
                                        break;
                                }
                                break;
                        }
                    }
                }
                if (!results.Kunde.DV_nach_40b_vorhanden)
                {
                    results.Kunde.MaximalBeitrag_Direktversicherung = results.Kunde.MaximalBeitrag_Direktversicherung + 1800;
                }
                if (!results.Partner.DV_nach_40b_vorhanden)
                {
                    results.Partner.MaximalBeitrag_Direktversicherung = results.Partner.MaximalBeitrag_Direktversicherung + 1800;
                }
            }

            // Direktversicherung
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                if (vorsorge.Aktiv)
                {
                    // Contracts are handled in list order and all draw on one shared budget per
                    // person. An earlier contract can therefore use up the room and leave later
                    // ones capped to 0.
                    switch (vorsorge.Vorsorgeart)
                    {
                        case eVorsorgeart.DirektversicherungNach363:
                        case eVorsorgeart.Pensionsfonds:
                        case eVorsorgeart.Pensionskasse:
                            // With one person only customer contracts count. With two persons
                            // every contract counts, and one assigned to anyone other than the
                            // partner draws on the customer's budget.
                            if ((Eingaben.AnzahlPersonen != 1) || (vorsorge.Zuordnung == eZuordnung.Kunde))
                            {
                                double eigenerBeitrag = vorsorge.BeitragImJahr(Eingaben.Jahr);
                                double AGZuschuss = vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.BetraegeAG.GetJahresWert(Eingaben.Jahr);

                                GuenstigerpruefungErgebnisPerson maxima = results.Kunde;
                                if ((Eingaben.AnzahlPersonen == 2) && (vorsorge.Zuordnung == eZuordnung.Partner)) { maxima = results.Partner; }

                                // The employer subsidy is deducted before the own contribution, so
                                // it takes the room first. Example: budget 7,200, subsidy 3,000,
                                // own contribution 5,000. The subsidy leaves 4,200; the own
                                // contribution exceeds that, is written back as 4,200 for the
                                // year, and the budget falls to 0.
                                if (AGZuschuss > maxima.MaximalBeitrag_Direktversicherung)
                                {
                                    vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.BetraegeAG.SetzeJahreswert(Eingaben.Jahr, maxima.MaximalBeitrag_Direktversicherung, true);
                                    vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert = maxima.MaximalBeitrag_Direktversicherung;
                                    maxima.MaximalBeitrag_Direktversicherung = 0;
                                }
                                else
                                {
                                    maxima.MaximalBeitrag_Direktversicherung = maxima.MaximalBeitrag_Direktversicherung - AGZuschuss;
                                }

                                // Compared against the budget already reduced by this contract's
                                // subsidy.
                                if (eigenerBeitrag > maxima.MaximalBeitrag_Direktversicherung)
                                {
                                    vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.SetzeJahreswert(Eingaben.Jahr, maxima.MaximalBeitrag_Direktversicherung, true);
                                    vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert = maxima.MaximalBeitrag_Direktversicherung;
                                    maxima.MaximalBeitrag_Direktversicherung = 0;
                                }
                                else
                                {
                                    maxima.MaximalBeitrag_Direktversicherung = maxima.MaximalBeitrag_Direktversicherung - eigenerBeitrag;
                                }
                            }

                            break;
                    }
                }
            }

            // bAV/DV AG_Zuschüsse neu setzen

            results.Kunde.ErgebnisJahr.bAV_AG_Zuschuss = 0;
            // The per-person subsidy sums are reset here. results.AGZuschuss_bAV is only added to,
            // so it depends on the fresh result object that Berechne creates for each run.
            results.Partner.ErgebnisJahr.bAV_AG_Zuschuss = 0;
            foreach (Vorsorge v in Vorsorgen.Liste)
            {
                if (v.Aktiv)
                {
                    // Runs after the capping above, so the subsidies read here are the capped
                    // employer amounts for the year.
                    if (v.IsbAV())
                    {
                        double AGZuschuss = v.ZahlungsstromEinzahlungsphase.Ergebnis.BetraegeAG.GetJahresWert(Eingaben.Jahr);
                        results.AGZuschuss_bAV = results.AGZuschuss_bAV + AGZuschuss;
                        switch (v.Zuordnung)
                        {
                            case eZuordnung.Kunde: results.Kunde.ErgebnisJahr.bAV_AG_Zuschuss = results.Kunde.ErgebnisJahr.bAV_AG_Zuschuss + AGZuschuss; break;
                            case eZuordnung.Partner: results.Partner.ErgebnisJahr.bAV_AG_Zuschuss = results.Partner.ErgebnisJahr.bAV_AG_Zuschuss + AGZuschuss; break;
                        }
                    }
                }
            }
            // The joint total is customer plus partner only. Subsidies of contracts with any other
            // assignment are in AGZuschuss_bAV but not in this sum.
            results.ErgebnisJahr.bAV_AG_Zuschuss = results.Kunde.ErgebnisJahr.bAV_AG_Zuschuss + results.Partner.ErgebnisJahr.bAV_AG_Zuschuss;
        }

        /// <summary>
        /// Works out how much room is left per person for new basic-pension contributions and caps
        /// existing basic-pension contracts to it. It also builds the favoured pension expenses. It
        /// reads fiktiver_RV_Beitrag and Gesamtrentenversicherungsbeitrag, which is why
        /// BerechneSozialversicherung calls it only after computing them.
        /// </summary>
        private void Guenstigerpruefung_Basisrente_und_Co(GuenstigerpruefungErgebnisse results)
        {
            // Both locals stay 0, so subtracting or adding them below leaves the values unchanged.
            // Professional-scheme contributions are collected in the result objects inside the
            // loop instead.
            double BeitraegeVersorgungswerk_k = 0;
            double BeitraegeVersorgungswerk_p = 0;

            // Beitragssituation in den gesetzlichen Rentenversicherungen darstellen
            // zunächst die normale BBG RV
            results.Kunde.Gekuerzter_Hoechstbetrag = Rechengroessen.MaximalBeitragBasisRente(Eingaben.Jahr, Fall.BBGKnappschaftSteigerung) - results.Kunde.fiktiver_RV_Beitrag;
            if (Eingaben.AnzahlPersonen == 2)
            {
                results.Partner.Gekuerzter_Hoechstbetrag = Rechengroessen.MaximalBeitragBasisRente(Eingaben.Jahr, Fall.BBGKnappschaftSteigerung) - results.Partner.fiktiver_RV_Beitrag;
            }
            else
            {
                // For a single person the partner's reduced maximum is 0, so the joint reduced
                // maximum equals the customer's.
                results.Partner.Gekuerzter_Hoechstbetrag = 0;
            }
            results.Kunde.ErgebnisJahr.Maximaler_Beitrag_fuer_neue_Basis_Rente = results.Kunde.Gekuerzter_Hoechstbetrag - results.Kunde.Gesamtrentenversicherungsbeitrag - BeitraegeVersorgungswerk_k;
            results.ErgebnisJahr.Maximaler_Beitrag_fuer_neue_Basis_Rente = results.Kunde.ErgebnisJahr.Maximaler_Beitrag_fuer_neue_Basis_Rente;
            if (Eingaben.AnzahlPersonen == 2)
            {
                results.Partner.ErgebnisJahr.Maximaler_Beitrag_fuer_neue_Basis_Rente = results.Partner.Gekuerzter_Hoechstbetrag - results.Partner.Gesamtrentenversicherungsbeitrag - BeitraegeVersorgungswerk_p;
                // The joint room is the sum of both persons' room. Contracts are later capped
                // against whichever result GetErgebnisJahr picks.
                results.ErgebnisJahr.Maximaler_Beitrag_fuer_neue_Basis_Rente = results.ErgebnisJahr.Maximaler_Beitrag_fuer_neue_Basis_Rente + results.Partner.ErgebnisJahr.Maximaler_Beitrag_fuer_neue_Basis_Rente;
            }
            results.Gekuerzter_Hoechstbetrag = results.Kunde.Gekuerzter_Hoechstbetrag + results.Partner.Gekuerzter_Hoechstbetrag;
            results.Kunde.BeitraegeVersorgungswerk = BeitraegeVersorgungswerk_k; // macht nur Sinn, denn es ist i.d.R. immer nur eine Version aktiv.
            results.Kunde.Beitrag_BasisRente = 0;
            results.Partner.Beitrag_BasisRente = 0;
            results.Kunde.Summe_beguenstigte_Vorsorgeaufwendungen = results.Kunde.Gesamtrentenversicherungsbeitrag + BeitraegeVersorgungswerk_k;
            if (Eingaben.AnzahlPersonen == 2)
            {
                results.Partner.BeitraegeVersorgungswerk = BeitraegeVersorgungswerk_p; // macht nur Sinn, denn es ist i.d.R. immer nur eine Version aktiv.
                results.Partner.Summe_beguenstigte_Vorsorgeaufwendungen = results.Partner.Gesamtrentenversicherungsbeitrag + BeitraegeVersorgungswerk_p;
            }
            // Reset after the assignments above because the loop below accumulates
            // professional-scheme contributions into these fields.
            results.Kunde.BeitraegeVersorgungswerk = 0;
            results.Partner.BeitraegeVersorgungswerk = 0;
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                if (vorsorge.Aktiv)
                {
                    // Partner contracts are skipped entirely for a single person.
                    if ((Eingaben.AnzahlPersonen == 1) && (vorsorge.Zuordnung == eZuordnung.Partner))
                    {
                    }
                    else
                    {
                        // The caps below reduce this object's room in place. Contracts sharing the
                        // same result object compete for it in list order.
                        GuenstigerpruefungErgebnisJahr result = results.GetErgebnisJahr(Eingaben.Familienstand, vorsorge.Zuordnung); // deckt den Fall partnerschaftlich besteuert ab
                        switch (vorsorge.Vorsorgeart)
                        {
                            case eVorsorgeart.BasisRente:
                                // A contribution above the remaining room is written back into the
                                // contract's stream as that room, and the room drops to 0.
                                // Example: room 12,000 and contribution 15,000 leave 12,000 in the
                                // stream and room 0. Otherwise the room shrinks by the
                                // contribution.
                                if (vorsorge.BeitragImJahr(Eingaben.Jahr) > result.Maximaler_Beitrag_fuer_neue_Basis_Rente)
                                {
                                    vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.SetzeJahreswert(Eingaben.Jahr, result.Maximaler_Beitrag_fuer_neue_Basis_Rente, true);
                                    vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert = result.Maximaler_Beitrag_fuer_neue_Basis_Rente;
                                    result.Maximaler_Beitrag_fuer_neue_Basis_Rente = 0;
                                }
                                else
                                {
                                    result.Maximaler_Beitrag_fuer_neue_Basis_Rente = result.Maximaler_Beitrag_fuer_neue_Basis_Rente - vorsorge.BeitragImJahr(Eingaben.Jahr);
                                }
                                // Read again after the possible write-back. This value is what
                                // enters the person's basic-pension sum and favoured expenses.
                                double basisrente = vorsorge.BeitragImJahr(Eingaben.Jahr);
                                switch (vorsorge.Zuordnung)
                                {
                                    case eZuordnung.Kunde:
                                        results.Kunde.Beitrag_BasisRente = results.Kunde.Beitrag_BasisRente + basisrente;
                                        results.Kunde.Summe_beguenstigte_Vorsorgeaufwendungen = results.Kunde.Summe_beguenstigte_Vorsorgeaufwendungen + basisrente;
                                        break;
                                    case eZuordnung.Partner:
                                        results.Partner.Beitrag_BasisRente = results.Partner.Beitrag_BasisRente + basisrente;
                                        results.Partner.Summe_beguenstigte_Vorsorgeaufwendungen = results.Partner.Summe_beguenstigte_Vorsorgeaufwendungen + basisrente;
                                        break;
                                }
                                break;
                            // Contributions to these statutory schemes are never capped
                            // themselves. They use up room for basic-pension contracts that come
                            // later in the list, floored at 0, and count in full as favoured
                            // expenses.
                            case eVorsorgeart.LandwirtschaftlicheAlterskasse:
                            case eVorsorgeart.Kuenstlersozialkasse:
                            case eVorsorgeart.Seekasse:
                            case eVorsorgeart.Knappschaft:
                                double vorsorgebeitrag = vorsorge.BeitragImJahr(Eingaben.Jahr);
                                if (vorsorgebeitrag > result.Maximaler_Beitrag_fuer_neue_Basis_Rente)
                                {
                                    result.Maximaler_Beitrag_fuer_neue_Basis_Rente = 0;
                                }
                                else
                                {
                                    result.Maximaler_Beitrag_fuer_neue_Basis_Rente = result.Maximaler_Beitrag_fuer_neue_Basis_Rente - vorsorgebeitrag;
                                }
                                switch (vorsorge.Zuordnung)
                                {
                                    case eZuordnung.Kunde:
                                        results.Kunde.Summe_beguenstigte_Vorsorgeaufwendungen = results.Kunde.Summe_beguenstigte_Vorsorgeaufwendungen + vorsorgebeitrag;
                                        break;
                                    case eZuordnung.Partner:
                                        results.Partner.Summe_beguenstigte_Vorsorgeaufwendungen = results.Partner.Summe_beguenstigte_Vorsorgeaufwendungen + vorsorgebeitrag;
                                        break;
                                }
                                break;
                            // The own contribution and then the employer subsidy each reduce the
                            // room, floored at 0. Both together count as Versorgungswerk
                            // contributions and favoured expenses, and the subsidy is also added
                            // to RentenversicherungAG.
                            case eVorsorgeart.BerufsstaendigeVersorgung:
                                double EBeitrag = vorsorge.BeitragImJahr(Eingaben.Jahr);
                                double AGZuschuss = vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.BetraegeAG.GetJahresWert(Eingaben.Jahr);
                                if (EBeitrag > result.Maximaler_Beitrag_fuer_neue_Basis_Rente)
                                {
                                    result.Maximaler_Beitrag_fuer_neue_Basis_Rente = 0;
                                }
                                else
                                {
                                    result.Maximaler_Beitrag_fuer_neue_Basis_Rente = result.Maximaler_Beitrag_fuer_neue_Basis_Rente - EBeitrag;
                                }
                                if (AGZuschuss > result.Maximaler_Beitrag_fuer_neue_Basis_Rente)
                                {
                                    result.Maximaler_Beitrag_fuer_neue_Basis_Rente = 0;
                                }
                                else
                                {
                                    result.Maximaler_Beitrag_fuer_neue_Basis_Rente = result.Maximaler_Beitrag_fuer_neue_Basis_Rente - AGZuschuss;
                                }
                                switch (vorsorge.Zuordnung)
                                {
                                    case eZuordnung.Kunde:
                                        results.Kunde.BeitraegeVersorgungswerk = results.Kunde.BeitraegeVersorgungswerk + EBeitrag + AGZuschuss;
                                        results.Kunde.RentenversicherungAG = results.Kunde.RentenversicherungAG + AGZuschuss;
                                        results.Kunde.Summe_beguenstigte_Vorsorgeaufwendungen = results.Kunde.Summe_beguenstigte_Vorsorgeaufwendungen + EBeitrag + AGZuschuss;
                                        break;
                                    case eZuordnung.Partner:
                                        results.Partner.BeitraegeVersorgungswerk = results.Partner.BeitraegeVersorgungswerk + EBeitrag + AGZuschuss;
                                        results.Partner.RentenversicherungAG = results.Partner.RentenversicherungAG + AGZuschuss;
                                        results.Partner.Summe_beguenstigte_Vorsorgeaufwendungen = results.Partner.Summe_beguenstigte_Vorsorgeaufwendungen + EBeitrag + AGZuschuss;
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
            // Hier haben wir nun die Beiträge zu den Versorgungswerken o.ä. gespeichert und die Basisrentenbeträge abgezogen.
            // Nun noch die BBG_SV_Wert berechnen.
            double bbgSvWest = Rechengroessen.BBG_zur_SV(Eingaben.Jahr, eBundesland.NordrheinWestfalen, 0, 12); // Monatswert

            // Berechnung der Beiträge zur gesetzlichen Rente als TEXT
            Beitrag_Rentenversicherung_TEXT(eZuordnung.Kunde, results, bbgSvWest);
            // Called for the partner even with one person. Without self-employed RV income the
            // partner's note is simply empty.
            Beitrag_Rentenversicherung_TEXT(eZuordnung.Partner, results, bbgSvWest);
        }

        /// <summary>
        /// Rechnet das Jahr Eingaben.Jahr und gibt seine Ergebnisse zurück: bucht die Einnahmen des
        /// Jahres je Person, setzt die Rechengrößen des Jahres (Beitragsbemessungsgrenzen und
        /// Beitragssätze), begrenzt die geförderten bAV-Beiträge und rechnet dann das Jahr
        /// (BerechneJahr). Das Kapitalkonto beginnt mit Eingaben.KapitalKontoJahresAnfang;
        /// kapitalkontoBerechnen führt es durch die Monate, ueberschussInKapitalkonto legt die
        /// Monatsüberschüsse hinein.
        /// </summary>
        public GuenstigerpruefungErgebnisse Berechne(bool kapitalkontoBerechnen, bool ueberschussInKapitalkonto)
        {
            // A new result object per run, so sums that the helpers only add to start from scratch
            // each year.
            GuenstigerpruefungErgebnisse ergebnisse = new GuenstigerpruefungErgebnisse();
            int jahr = Eingaben.Jahr;
            ergebnisse.Jahr = jahr;
            // Zwei Personen bei einem Familienstand mit Partner, wie Fall.AnzahlPersonen (die
            // Aufrufer setzen den Familienstand, nicht immer auch die Personenzahl).
            Eingaben.AnzahlPersonen = FamilienstandConverter.is2Personen(Eingaben.Familienstand) ? 2 : 1;
            ergebnisse.AnzahlPersonen = Eingaben.AnzahlPersonen;
            ergebnisse.KapitalKontoJahresAnfang = Eingaben.KapitalKontoJahresAnfang;
            // Jahreswerte; nach dem letzten Tabellenjahr mit den Steigerungen des Falls.
            ergebnisse.BBG_SV_West = Rechengroessen.BBG_zur_SV(jahr, eBundesland.West, Fall.BBGSteigerung, 12);
            ergebnisse.BBG_SV_Ost = Rechengroessen.BBG_zur_SV(jahr, eBundesland.Ost, Fall.BBGSteigerung, 12);
            ergebnisse.BBG_SV_Kunde = Rechengroessen.BBG_zur_SV(jahr, Eingaben.Kunde.Bundesland, Fall.BBGSteigerung, 12);
            ergebnisse.BBG_SV_Partner = Eingaben.AnzahlPersonen == 2 ? Rechengroessen.BBG_zur_SV(jahr, Eingaben.Partner.Bundesland, Fall.BBGSteigerung, 12) : 0d;
            ergebnisse.BBG_KV = Rechengroessen.BBG_zur_KV(jahr, Fall.BBGSteigerungKV);
            ergebnisse.RV_Satz = Rechengroessen.RV_Satz(jahr);
            ergebnisse.AV_Satz = Rechengroessen.ALV_Satz(jahr);
            // Der ermäßigte allgemeine Beitragssatz (ohne Krankengeld), mit dem die Basisabsicherung der GKV zählt.
            ergebnisse.KV_DurchschnittsSatz = Rechengroessen.KV_Satz(jahr, false);

            // The order matters. Income values for the year must be set before any
            // GetJahreseinkuenfte call. The ceilings above must be set before Maxima_bestimmen,
            // and the per-person allowances before the year calculation reads them.
            Einnahmen.SetJahreswerte(jahr);
            Maxima_bestimmen(ergebnisse);
            SetzePersonenwerte(ergebnisse);
            // Receives the two flags unchanged; see the overloads below for how other callers map
            // theirs.
            BerechneJahr(ergebnisse, kapitalkontoBerechnen, ueberschussInKapitalkonto);
            return ergebnisse;
        }

        /// <summary>
        /// Ein eigener Hauptrechenlauf für das Jahr Eingaben.Jahr, wie <see cref="Berechne"/>.
        /// </summary>
        public GuenstigerpruefungErgebnisse HauptrechenlaufEigenerDurchlauf(bool kapitalkontoBerechnen, bool ueberschussInKapitalkonto)
        {
            return Berechne(kapitalkontoBerechnen, ueberschussInKapitalkonto);
        }

        /// <summary>
        /// Rechnet das Jahr Eingaben.Jahr wie <see cref="Berechne"/>. Ein Vergleichslauf über die
        /// Planungsjahre (isVergleich) führt das Kapitalkonto durch die Monate; die
        /// Monatsüberschüsse fließen hinein, außer im Lauf eines Vorschlags (isVorschlag).
        /// </summary>
        public GuenstigerpruefungErgebnisse BerechneJahr(bool isVorschlag, bool isVergleich)
        {
            // Maps the comparison flag to the capital account and the inverted proposal flag to
            // the surplus. Example: a proposal inside a comparison run, (true, true), becomes
            // Berechne(true, false), so the account is followed but monthly surpluses stay out of
            // it.
            return Berechne(isVergleich, !isVorschlag);
        }

        /// <summary>
        /// Übernimmt das Einkommen der Person aus ihren Gehaltsangaben in die Einnahmen (Einnahmen), wie
        /// es die Rechner nach SetzteDatenAusPerson brauchen: das monatliche Bruttogehalt mit der
        /// Dynamik der Gehaltsangaben vom Monat des Prognosedatums bis zum Monat vor dem
        /// Rentenbeginn der Person, in der Einnahmeart ihrer Berufsgruppe. Führen die Einnahmen
        /// schon ein aktives Gehalt dieser Art für die Person oder für gemeinsam (i. d. R. Beide),
        /// zählt jenes und es kommt nichts hinzu. Berufsgruppen ohne Gehalt (Selbständige,
        /// Rentner, …) und ein Bruttogehalt von 0 fügen nichts hinzu.
        /// </summary>
        internal void UebernehmeGehaltAusGehaltsangaben(eZuordnung zuordnung, eZuordnung gemeinsam)
        {
            // Returns without change when there is no person, no salary data, or a gross salary of
            // exactly 0.
            Erwachsener person = Fall.GetPersonFromZuordnung(zuordnung);
            if (person == null || person.Gehaltsangaben == null || person.Gehaltsangaben.Bruttogehalt == 0d)
                return;

            eEinnahmeart einnahmeart;
            // Only employee-like groups map to an income type; any other group returns without
            // adding anything.
            switch (person.Berufsgruppe)
            {
                case eBerufsgruppe.Angestellter:
                case eBerufsgruppe.AngestellterOeffentlichenDienst:
                case eBerufsgruppe.Arbeiter:
                    einnahmeart = eEinnahmeart.JahresbruttogehaltAN; break;
                case eBerufsgruppe.Arbeitnehmer_Kammerberuf: einnahmeart = eEinnahmeart.BruttoGehaltAN_Kammerberuf; break;
                case eBerufsgruppe.Beamter: einnahmeart = eEinnahmeart.Beamtenbezuege; break;
                case eBerufsgruppe.Soldat_auf_Zeit: einnahmeart = eEinnahmeart.Wehrsold; break;
                case eBerufsgruppe.Berufssoldat: einnahmeart = eEinnahmeart.BerufssoldatenGehalt; break;
                case eBerufsgruppe.Richter:
                case eBerufsgruppe.Staatsanwalt:
                    einnahmeart = eEinnahmeart.Richtersold; break;
                case eBerufsgruppe.Fremdgeschaeftsfuehrer: einnahmeart = eEinnahmeart.FremdgeschaeftsfuehrerGehalt; break;
                case eBerufsgruppe.Gesellschafter: einnahmeart = eEinnahmeart.JahrsbruttogehaltGGF; break;
                case eBerufsgruppe.Gesellschafter_mit_bAV: einnahmeart = eEinnahmeart.JahrsbruttogehaltGGFmitbAV; break;
                default: return;
            }

            foreach (Einnahme einnahme in Einnahmen.Liste)
            {
                // An existing active salary of the same type for this person or for the joint
                // assignment wins. Calling this repeatedly therefore adds no duplicate.
                if (einnahme.Aktiv && einnahme.Einnahmeart == einnahmeart && (einnahme.Zuordnung == zuordnung || einnahme.Zuordnung == gemeinsam))
                    return;
            }

            // Starts on the first of the forecast month. Example: a forecast date of 15 March 2025
            // and retirement on 1 August 2040 give 1 March 2025 to 1 July 2040. If retirement is
            // not after the start, start and end fall in the same month.
            DateTime beginn = new DateTime(Fall.Prognosedatum.Year, Fall.Prognosedatum.Month, 1);
            DateTime rentenbeginn = Rentenangaben.RentenbeginnZeitpunktFuerBerechnung(person.Rentenangaben);
            DateTime ende = rentenbeginn > beginn ? rentenbeginn.AddMonths(-1) : beginn;
            // The new entry pays the gross salary monthly, with the salary's growth rate and an
            // empty description, assigned to this person only.
            Einnahmen.Liste.Add(new Einnahme(Fall, string.Empty, zuordnung, person.Gehaltsangaben.Bruttogehalt, eZahlungsweise.Monat, person.Gehaltsangaben.Dynamik, beginn, ende, einnahmeart, eVerrentungBis.eigeneVorgabe));
        }

        /// <summary>
        /// Beschreibt den Rentenversicherungsbeitrag der Person aus rentenversicherungspflichtiger
        /// selbständiger Tätigkeit als Text (HinweisRVAnteilSelbstaendiger): der
        /// einkommensgerechte Beitrag auf das Monatseinkommen bis zur Beitragsbemessungsgrenze
        /// (bbgSvWestMonat), der halbe und der volle Regelbeitrag auf die monatliche Bezugsgröße,
        /// jeweils mit dem Beitragssatz des Jahres. Ohne solche Einkünfte bleibt der Text leer.
        /// </summary>
        private void Beitrag_Rentenversicherung_TEXT(eZuordnung zuordnung, GuenstigerpruefungErgebnisse results, double bbgSvWestMonat)
        {
            // Only the note text is built here. The contribution amounts used in the calculation
            // come from BerechneSozialversicherungPerson.
            GuenstigerpruefungErgebnisPerson person = zuordnung == eZuordnung.Kunde ? results.Kunde : results.Partner;
            GuenstigerpruefungEingabenPerson eingabenPerson = zuordnung == eZuordnung.Kunde ? Eingaben.Kunde : Eingaben.Partner;
            var jahreseinkuenfte = Einnahmen.GetJahreseinkuenfte(zuordnung);
            double rvSatz = Rechengroessen.RV_Satz(Eingaben.Jahr);
            double bezugsgroesse = Rechengroessen.Bezugsgroesse(Eingaben.Jahr, eingabenPerson.Bundesland, Fall.BezugsgroesseSteigerung);
            System.Collections.Generic.List<string> teile = new System.Collections.Generic.List<string>();
            if (jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVp != 0d)
            {
                // Example: 60,000 a year of self-employed income gives 5,000 a month, lowered to
                // the monthly ceiling if that is smaller.
                double monatseinkommen = Math.Min(jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVp / 12d, bbgSvWestMonat);
                teile.Add("einkommensgerecht " + monatseinkommen.toEuroString(eStringFormatZero.value, false) + " mtl. * " + rvSatz.toProzentString(true) + " (höchstens bis zur Beitragsbemessungsgrenze von " + bbgSvWestMonat.toEuroString(eStringFormatZero.value, false) + " mtl.)");
            }
            if (jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_halberRegelBeitrag != 0d)
            {
                // For the two regular-contribution kinds only whether the income is non-zero
                // matters; its amount is not used.
                teile.Add("halber Regelbeitrag " + (bezugsgroesse * 0.5).toEuroString(eStringFormatZero.value, false) + " mtl. * " + rvSatz.toProzentString(true));
            }
            if (jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_vollerRegelBeitrag != 0d)
            {
                teile.Add("Regelbeitrag " + bezugsgroesse.toEuroString(eStringFormatZero.value, false) + " mtl. * " + rvSatz.toProzentString(true));
            }
            // The parts are joined with semicolons. Without any of the three income kinds the note
            // is an empty string, not null.
            person.HinweisRVAnteilSelbstaendiger = teile.Count == 0 ? string.Empty : "Beitrag Rentenversicherung (selbständige Tätigkeit): " + string.Join("; ", teile);
        }

        /// <summary>
        /// Setzt vor der Jahresrechnung je Person, was die Teile lesen und nur der Fall kennt:
        /// den Rentenbeginn, die Werbungskosten mit dem Arbeitnehmer-Pauschbetrag, die
        /// Abschreibungen und nicht umlagefähigen Nebenkosten aus den Einnahmen, den
        /// Sonderausgaben-Pauschbetrag und die sv-pflichtigen Zahlungen an eine
        /// Zusatzversorgungskasse.
        /// </summary>
        private void SetzePersonenwerte(GuenstigerpruefungErgebnisse ergebnisse)
        {
            // The partner is set only for two persons. Otherwise the partner's values stay as the
            // new result object holds them.
            SetzePersonenwerte(ergebnisse.Kunde, Fall.Kunde, eZuordnung.Kunde);
            if (Eingaben.AnzahlPersonen == 2)
            {
                SetzePersonenwerte(ergebnisse.Partner, Fall.Partner, eZuordnung.Partner);
            }
        }

        private void SetzePersonenwerte(GuenstigerpruefungErgebnisPerson person, Erwachsener erwachsener, eZuordnung zuordnung)
        {
            var jahreseinkuenfte = Einnahmen.GetJahreseinkuenfte(zuordnung);
            // Without an adult the retirement date is left unchanged, but the income-based values
            // below are still set.
            if (erwachsener != null)
            {
                person.RentenbeginnZeitpunkt = Rentenangaben.RentenbeginnZeitpunktFuerBerechnung(erwachsener.Rentenangaben);
                person.RentenbeginnJahr = person.RentenbeginnZeitpunkt.Year;
            }
            double arbeitslohn = jahreseinkuenfte.BruttogehaltAN + jahreseinkuenfte.UebrigerArbeitslohn;
            person.ErgebnisJahr.Werbungskosten = jahreseinkuenfte.Werbungskosten;
            // The lump sum is granted only with wage income and only when actual expenses are
            // below it, and never above the wage. Example for 2023: wage 800 and expenses 100 give
            // 800. Wage 40,000 and expenses 2,000 give 0, because the actual expenses are then
            // higher.
            person.ErgebnisJahr.Arbeitnehmer_Pauschbetrag = arbeitslohn > 0d && jahreseinkuenfte.Werbungskosten < ArbeitnehmerPauschbetrag(Eingaben.Jahr) ? Math.Min(ArbeitnehmerPauschbetrag(Eingaben.Jahr), arbeitslohn) : 0d;
            person.ErgebnisJahr.Abschreibungen = jahreseinkuenfte.Abschreibung;
            person.ErgebnisJahr.NichtUmlagefaehigeNebenkosten = jahreseinkuenfte.Nichtumlagefaehige_Vermieterkosten;
            // A fixed special-expense lump sum of 36 for each person, whatever the year.
            person.ErgebnisJahr.Sonderausgaben_Pauschbetrag = 36d;
            person.ZVKSVPflichtig = jahreseinkuenfte.ZVKSVpflichtig;
        }

        /// <summary>
        /// Arbeitnehmer-Pauschbetrag (§ 9a Satz 1 Nr. 1 Buchstabe a EStG) im Jahr.
        /// </summary>
        private static double ArbeitnehmerPauschbetrag(int jahr)
        {
            // Checked from the newest year down. Before 2004 the amount is 1,044; from 2004 to
            // 2010 it is 920; from 2011 to 2021, 1,000; in 2022, 1,200; from 2023 on, 1,230.
            if (jahr >= 2023) return 1230d;
            if (jahr == 2022) return 1200d;
            if (jahr >= 2011) return 1000d;
            if (jahr >= 2004) return 920d;
            return 1044d;
        }

        /// <summary>
        /// Setzt die Summen einer Person, die die Jahresrechnung aus Einnahmen und Vorsorgen
        /// aufaddiert, auf 0.
        /// </summary>
        private void SetzeSummenZurueck(GuenstigerpruefungErgebnisPerson person)
        {
            // Only these five sums are reset. Every other person value keeps what earlier steps
            // wrote.
            person.summeRentenAuszahlung = 0d;
            person.summeHalbwaisenrente = 0d;
            person.summeNettoAuszahlung = 0d;
            person.GesetzlicheAltersrenteFreiwilligerBeitrag = 0d;
            person.BerufsstaendigeVersorgung = 0d;
        }

        /// <summary>
        /// Bestimmt vor den Kranken- und Pflegeversicherungsbeiträgen die beitragspflichtigen
        /// Einnahmen der Person: das rentenversicherungspflichtige und das
        /// arbeitslosenversicherungspflichtige Entgelt (jeweils bis zur Beitragsbemessungsgrenze,
        /// ohne den sv-frei umgewandelten bAV-Anteil) und den Arbeitslohn.
        /// </summary>
        private void SetzeSVPflichtigeEinkommen(GuenstigerpruefungErgebnisse ergebnis, GuenstigerpruefungErgebnisPerson ausgabenPerson, eZuordnung zuordnung)
        {
            var jahreseinkuenfte = Einnahmen.GetJahreseinkuenfte(zuordnung);
            // The partner's ceiling is 0 for a single person, so calling this for the partner then
            // yields 0 for both incomes.
            double bbg = zuordnung == eZuordnung.Kunde ? ergebnis.BBG_SV_Kunde : ergebnis.BBG_SV_Partner;
            // Salary converted to bAV free of social insurance is deducted, and SV-liable ZVK
            // payments are added. Example: gross 70,000, 3,000 converted and no other parts give
            // 67,000, below a 90,000 ceiling.
            double entgelt = jahreseinkuenfte.BruttogehaltAN + jahreseinkuenfte.WeitereSVpflichtigeEntgelte + jahreseinkuenfte.WeitereSVpflichtigeGehaelter + jahreseinkuenfte.SVpflichtigeSonderzahlungen + GetSvpflichtigesAusbildungsgehalt(zuordnung) + ausgabenPerson.ZVKSVPflichtig - ausgabenPerson.bAV_Anteil_SV_Anrechnungsfähig;
            // RV income adds RV-liable board pay. SV income adds employed chamber members and
            // AV-liable board pay. Both are clamped to between 0 and the person's ceiling, so a
            // large conversion cannot make them negative.
            ausgabenPerson.RV_pflichtiges_Einkommen = Math.Max(0d, Math.Min(entgelt + jahreseinkuenfte.BruttogehaltVorstandRVpflichtig, bbg));
            ausgabenPerson.SV_Pflichtiges_Einkommen = Math.Max(0d, Math.Min(entgelt + jahreseinkuenfte.BruttoGehalt_An_Kammerberuf + jahreseinkuenfte.BruttogehaltVorstandAVpflichtig, bbg));
            ausgabenPerson.Einkommen_Arbeitnehmer = jahreseinkuenfte.BruttogehaltAN + jahreseinkuenfte.UebrigerArbeitslohn;
        }

        /// <summary>
        /// Renten- und Arbeitslosenversicherung je Person (Arbeitnehmeranteil auf das
        /// rentenversicherungspflichtige Entgelt, voller Beitrag auf rentenversicherungspflichtige
        /// selbständige Einkünfte bzw. den Regelbeitrag), der fiktive Rentenversicherungsbeitrag
        /// für Arbeitslohn ohne eigene Beiträge (Kürzung des Höchstbetrags) und die Summe der
        /// Sozialversicherungsabgaben mit den Kranken-, Pflege- und Arbeitslosenversicherungsanteilen
        /// (AN_Anteil); danach die begünstigten Altersvorsorgeaufwendungen.
        /// </summary>
        private void BerechneSozialversicherung(GuenstigerpruefungErgebnisse ergebnisse)
        {
            // The partner is added only for two persons.
            double summe = BerechneSozialversicherungPerson(ergebnisse, ergebnisse.Kunde, eZuordnung.Kunde, ergebnisse.BBG_SV_Kunde);
            if (Eingaben.AnzahlPersonen == 2)
            {
                summe += BerechneSozialversicherungPerson(ergebnisse, ergebnisse.Partner, eZuordnung.Partner, ergebnisse.BBG_SV_Partner);
            }
            ergebnisse.Sozialversicherungsabgaben = summe;
            ergebnisse.ErgebnisJahr.Sozialversicherungsabgaben = summe;
            // The PKV subsidies of both persons are subtracted from the total.
            ergebnisse.SozialversicherungsabgabenInklPKVZuschuss = summe - ergebnisse.Kunde.ErgebnisJahr.PKV_Zuschuss - ergebnisse.Partner.ErgebnisJahr.PKV_Zuschuss;
            // Called last because the basic-pension room needs the notional and total pension
            // contributions computed just before.
            Guenstigerpruefung_Basisrente_und_Co(ergebnisse);
        }

        private double BerechneSozialversicherungPerson(GuenstigerpruefungErgebnisse ergebnisse, GuenstigerpruefungErgebnisPerson person, eZuordnung zuordnung, double bbg)
        {
            var jahreseinkuenfte = Einnahmen.GetJahreseinkuenfte(zuordnung);
            GuenstigerpruefungEingabenPerson eingabenPerson = zuordnung == eZuordnung.Kunde ? Eingaben.Kunde : Eingaben.Partner;
            // RV_Satz and AV_Satz are held in percent, so 18.6 becomes 0.186.
            double rvSatz = ergebnisse.RV_Satz * 0.01;
            // The monthly reference value is turned into a year by multiplying by 12.
            double bezugsgroesseJahr = Rechengroessen.Bezugsgroesse(Eingaben.Jahr, eingabenPerson.Bundesland, Fall.BezugsgroesseSteigerung) * 12d;
            // Self-employed RV income counts up to the person's ceiling. Half or the full annual
            // reference value is added when those income kinds are non-zero. Example: a monthly
            // reference value of 3,500 adds 21,000 for half and 42,000 for full.
            double selbststaendig = Math.Min(jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVp, bbg)
                + (jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_halberRegelBeitrag != 0d ? bezugsgroesseJahr * 0.5 : 0d)
                + (jahreseinkuenfte.Einkuenfte_aus_selbststaendiger_Taetigkeit_RVP_vollerRegelBeitrag != 0d ? bezugsgroesseJahr : 0d);

            // Employee and employer each pay half the rate on RV-liable income, while the
            // self-employed base is charged at the full rate to the person. Example: 50,000 at
            // 0.186 gives 4,650 each. Adding 10,000 of self-employed income adds 1,860 to the
            // person's share, so the total is 11,160.
            person.RentenversicherungAG = person.RV_pflichtiges_Einkommen * rvSatz * 0.5;
            person.Rentenversicherung = person.RV_pflichtiges_Einkommen * rvSatz * 0.5 + selbststaendig * rvSatz;
            person.Rentenversicherungsbeitrag = person.Rentenversicherung;
            person.Gesamtrentenversicherungsbeitrag = person.Rentenversicherung + person.RentenversicherungAG;
            person.ALV_Satz = ergebnisse.AV_Satz * 0.01;
            person.ALV_pflichtiges_Einkommen = person.SV_Pflichtiges_Einkommen;
            // Uses the SV income set in SetzeSVPflichtigeEinkommen, at half the rate.
            person.Arbeitslosenversicherung = person.ALV_pflichtiges_Einkommen * person.ALV_Satz * 0.5;

            // Arbeitslohn ohne eigene Rentenversicherungsbeiträge (Beamte, Soldaten, Richter,
            // Gesellschafter-Geschäftsführer, Vorstände) kürzt den Höchstbetrag um den Beitrag,
            // der auf ihn zu zahlen wäre.
            double ohneRV = jahreseinkuenfte.Beamtenbezuege + jahreseinkuenfte.Wehrsold + jahreseinkuenfte.BerufssoldatenGehalt + jahreseinkuenfte.Richtersold + jahreseinkuenfte.JahrsbruttogehaltGGF + jahreseinkuenfte.JahrsbruttogehaltGGFmitbAV + jahreseinkuenfte.BruttogehaltVorstandSVFrei + jahreseinkuenfte.BruttogehaltVorstandAVpflichtig;
            // Example: civil-servant pay of 60,000, a 90,000 ceiling and rate 0.186 give 11,160,
            // which Guenstigerpruefung_Basisrente_und_Co subtracts from the maximum.
            person.fiktiver_RV_Beitrag = Math.Min(ohneRV, bbg) * rvSatz;

            // AN_Anteil is not computed here; it is read as the health and care insurance step
            // left it. Only the pension share and AN_Anteil form the person's levies.
            double abgaben = person.Rentenversicherung + person.AN_Anteil;
            person.ErgebnisJahr.Sozialversicherungsabgaben = abgaben;
            // Zero amounts get no line in the levy list.
            if (person.Rentenversicherung != 0d)
            {
                ergebnisse.SozialversicherungsabgabenListe.Add(new GuenstigerpruefungErgebnisHilfsListe { Bezeichnung = "Rentenversicherung", Zuordnung = zuordnung, Betrag = person.Rentenversicherung });
            }
            if (person.AN_Anteil != 0d)
            {
                ergebnisse.SozialversicherungsabgabenListe.Add(new GuenstigerpruefungErgebnisHilfsListe { Bezeichnung = "Kranken-, Pflege- und Arbeitslosenversicherung", Zuordnung = zuordnung, Betrag = person.AN_Anteil });
            }
            return abgaben;
        }

        /// <summary>
        /// Steuerpflichtige Einkünfte der Person vor den nicht steuerpflichtigen Anteilen: die
        /// Summe aus allen Einkunftsarten ohne den steuerfrei umgewandelten bAV-Anteil, abzüglich
        /// Werbungskosten (mindestens des Arbeitnehmer-Pauschbetrags), Abschreibungen, nicht
        /// umlagefähiger Nebenkosten, Versorgungsfreibetrag und Pauschbetrag für
        /// Versorgungsbezüge. Ohne zweite Person bleiben die Einkünfte des Partners 0.
        /// </summary>
        private void BerechneSteuerpflichtigeEinkuenfte(eZuordnung zuordnung, GuenstigerpruefungErgebnisse ergebnisse)
        {
            GuenstigerpruefungErgebnisPerson person = zuordnung == eZuordnung.Kunde ? ergebnisse.Kunde : ergebnisse.Partner;
            GuenstigerpruefungErgebnisJahr jahr = person.ErgebnisJahr;
            // For a single person the partner's taxable income and bAV share are set to 0, and no
            // list line is added.
            if (zuordnung != eZuordnung.Kunde && Eingaben.AnzahlPersonen != 2)
            {
                jahr.SteuerplichtigeEinkuenfte = 0d;
                jahr.bAV_Anteil_Steuerlich_Anrechnungsfaehig = 0d;
                return;
            }
            jahr.bAV_Anteil_Steuerlich_Anrechnungsfaehig = person.bAV_Anteil_Steuerlich_Anrechnungsfaehig;
            // The lump sum is 0 whenever actual expenses reach it, so the larger of the two is
            // what gets deducted. Example: expenses 900 against a lump sum of 1,230 deduct 1,230.
            double werbungskosten = Math.Max(jahr.Werbungskosten, jahr.Arbeitnehmer_Pauschbetrag);
            // Every deduction is subtracted without a floor, so the result can be negative.
            jahr.SteuerplichtigeEinkuenfte = jahr.Summe_aus_allen_Einkunftsarten - jahr.bAV_Anteil_Steuerlich_Anrechnungsfaehig - werbungskosten - jahr.Abschreibungen - jahr.NichtUmlagefaehigeNebenkosten - jahr.Versorgungsfreibetrag - jahr.PauschbetragVersorgungsbezuege;
            ergebnisse.SteuerplichtigeEinkuenfteListe.Add(new GuenstigerpruefungErgebnisHilfsListe { Bezeichnung = "Steuerpflichtige Einkünfte", Zuordnung = zuordnung, Betrag = jahr.SteuerplichtigeEinkuenfte });
        }

        /// <summary>
        /// Ob die unmittelbar zulageberechtigte Person im Jahr selbst in einen Riester-Vertrag
        /// einzahlt; nur dann ist ihr Ehegatte mittelbar zulageberechtigt (§ 79 Satz 2 EStG).
        /// </summary>
        private bool ZahltSelbstInRiester(eZuordnung zuordnung, GuenstigerpruefungErgebnisse ergebnisse)
        {
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                // Only active private Riester contracts with a positive contribution in the year
                // count, and the first match ends the search.
                if (vorsorge.Aktiv && vorsorge.Vorsorgeart == eVorsorgeart.RiesterRentePrivat && vorsorge.Zuordnung == zuordnung && vorsorge.BeitragImJahr(Eingaben.Jahr) > 0d)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Monatsrechnung des Jahres: je Einnahme und je Rentenzahlung aus Vorsorgen eine Zeile der
        /// Netto-Monatsmatrix mit ihren Monatsbeträgen, dazu die Steuern und Sozialabgaben des
        /// Jahres (verteilt wie die Bruttozuflüsse, ohne Zuflüsse gleichmäßig) und die Ausgaben mit
        /// den Beiträgen der Vorsorgen. Daraus die Monatssalden mit und ohne Vorsorgen, die
        /// gewünschte Kaufkraft der Monate und je Zufluss das Detail mit seinem Nettowert (Steuern
        /// und Abgaben im Verhältnis seines Jahresbetrags).
        /// </summary>
        private void BerechneMonatsrechnung(GuenstigerpruefungErgebnisse ergebnisse)
        {
            int jahr = Eingaben.Jahr;
            // Lists are cleared and sum objects replaced, so running again on the same result does
            // not double any rows.
            ergebnisse.MonatsMatrixNetto.Clear();
            ergebnisse.MonatsMatrixNettoSumme = new GuenstigerpruefungMonatxMatrix();
            ergebnisse.ZDetails.Clear();
            ergebnisse.ZDetailsSumme = new GuenstigerpruefungZDetail();

            var zufluesse = new List<GuenstigerpruefungMonatxMatrix>();
            var details = new List<GuenstigerpruefungZDetail>();
            double[] ausVorsorgen = new double[12];
            foreach (Einnahme einnahme in Einnahmen.Liste)
            {
                // Skipped: inactive incomes, kinds that move no money, partner incomes for a
                // single person, and incomes with nothing in this year.
                if (!einnahme.Aktiv || !IstZufluss(einnahme.Einnahmeart) || (Eingaben.AnzahlPersonen == 1 && einnahme.Zuordnung == eZuordnung.Partner))
                    continue;
                double[] monate = Monatswerte(einnahme.Zahlungsstrom.Ergebnis.Betraege, jahr);
                if (Summe(monate) == 0d)
                    continue;
                zufluesse.Add(Zeile(einnahme.Beschreibung, einnahme.Zuordnung, monate));
                details.Add(new GuenstigerpruefungZDetail { Beschreibung = einnahme.Beschreibung, Zuordnung = einnahme.Zuordnung, Einnahmeart = einnahme.Einnahmeart, Zahlweise = einnahme.Zahlungsstrom.Zahlungsweise, Jahreswert = Summe(monate) });
            }
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                // Payout rows of pension contracts are also summed into ausVorsorgen, so the net
                // without pensions can be formed later.
                if (!vorsorge.Aktiv || !vorsorge.ZahlungsstromAuszahlungsphase.Aktiv || (Eingaben.AnzahlPersonen == 1 && vorsorge.Zuordnung == eZuordnung.Partner))
                    continue;
                double[] monate = Monatswerte(vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.Betraege, jahr);
                if (Summe(monate) == 0d)
                    continue;
                for (int monat = 0; monat < 12; monat++)
                    ausVorsorgen[monat] += monate[monat];
                zufluesse.Add(Zeile(vorsorge.Beschreibung, vorsorge.Zuordnung, monate));
                details.Add(new GuenstigerpruefungZDetail { Beschreibung = vorsorge.Beschreibung, Gesellschaft = vorsorge.Gesellschaft, Zuordnung = vorsorge.Zuordnung, Vorsorgeart = vorsorge.Vorsorgeart, Zahlweise = vorsorge.ZahlungsstromAuszahlungsphase.Zahlungsweise, Auszahlungsphase = true, Auszahlungsjahr = jahr, Jahreswert = Summe(monate) });
            }

            double[] brutto = new double[12];
            foreach (GuenstigerpruefungMonatxMatrix zeile in zufluesse)
                for (int monat = 0; monat < 12; monat++)
                    brutto[monat] += zeile.Monate[monat];
            double bruttoJahr = Summe(brutto);

            // Steuern und Abgaben des Jahres, abzüglich PKV-Zuschuss und Kindergeld.
            double steuern = ergebnisse.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist + ergebnisse.ErgebnisJahr.Abgeltungssteuer;
            // Kindergeld and the PKV subsidy reduce the levies, and the result is spread over the
            // months in proportion to gross inflows. Example: 12,000 of levies and 60,000 gross,
            // of which 6,000 fall in March, put 1,200 on March. With no gross at all, each month
            // gets 1,000.
            double abgabenJahr = steuern + ergebnisse.Sozialversicherungsabgaben - ergebnisse.ErgebnisJahr.PKV_Zuschuss - ergebnisse.ErgebnisJahr.KinderGeld;
            double[] abgaben = new double[12];
            for (int monat = 0; monat < 12; monat++)
                abgaben[monat] = bruttoJahr != 0d ? abgabenJahr * brutto[monat] / bruttoJahr : abgabenJahr / 12d;

            // Ausgaben und Beiträge der Vorsorgen, als Abflüsse negativ. Nur die Ausgaben gehen
            // als MonatsAusgaben in das Kapitalkonto; die Beiträge zahlt das laufende Netto.
            double[] ausgaben = new double[12];
            foreach (Ausgabe ausgabe in Ausgaben.Liste)
            {
                if (!ausgabe.Aktiv)
                    continue;
                double[] monate = Monatswerte(ausgabe.Zahlungsstrom.Ergebnis.Betraege, jahr);
                for (int monat = 0; monat < 12; monat++)
                    ausgaben[monat] -= monate[monat];
            }
            // Copied so that ausgaben keeps only the expenses for MonatsAusgaben, while abfluesse
            // also carries the contributions of every active contract.
            double[] abfluesse = (double[])ausgaben.Clone();
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                if (!vorsorge.Aktiv)
                    continue;
                double[] monate = Monatswerte(vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.Betraege, jahr);
                for (int monat = 0; monat < 12; monat++)
                    abfluesse[monat] -= monate[monat];
            }

            foreach (GuenstigerpruefungMonatxMatrix zeile in zufluesse)
            {
                ergebnisse.MonatsMatrixNetto.Add(zeile);
                ergebnisse.MonatsMatrixNettoSumme.AddWerte(zeile);
            }
            // Levies go into the matrix as negative values, so the sum row becomes a net balance.
            GuenstigerpruefungMonatxMatrix abgabenZeile = Zeile("Steuern und Sozialabgaben", eZuordnung.keine, Negativ(abgaben));
            ergebnisse.MonatsMatrixNetto.Add(abgabenZeile);
            ergebnisse.MonatsMatrixNettoSumme.AddWerte(abgabenZeile);
            GuenstigerpruefungMonatxMatrix ausgabenZeile = Zeile("Ausgaben und Beiträge", eZuordnung.keine, abfluesse);
            ergebnisse.MonatsMatrixNetto.Add(ausgabenZeile);
            ergebnisse.MonatsMatrixNettoSumme.AddWerte(ausgabenZeile);

            double[] kaufkraft = Monatswerte(Fall.Ergebnisse.GewuenschteKaufkraft, jahr);
            for (int monat = 0; monat < 12; monat++)
            {
                ergebnisse.MonatsAusgaben[monat] = ausgaben[monat];
                // Net without pensions is gross minus pension payouts minus levies, plus the
                // outflows, which are already negative.
                ergebnisse.MonatsNetto_ohne_Vorsorgen[monat] = brutto[monat] - ausVorsorgen[monat] - abgaben[monat] + abfluesse[monat];
                ergebnisse.GewuenschteKauftkraft[monat] = kaufkraft[monat];
            }
            ergebnisse.MonatsAusgabenSumme = Summe(ausgaben);
            ergebnisse.Kaufkraft_Inflationsbereinigt = Summe(kaufkraft);
            ergebnisse.MonatsGewuenschteKaufkraft = ergebnisse.Kaufkraft_Inflationsbereinigt / 12d;
            // Der monatliche Bedarf in den Monaten, in denen er besteht (im Jahr des Rentenbeginns
            // nur die Monate ab Rentenbeginn), 0 ohne Bedarf.
            int monateMitBedarf = Array.FindAll(kaufkraft, k => k != 0d).Length;
            ergebnisse.MonatsGewuenschteKaufkraft2 = monateMitBedarf > 0 ? ergebnisse.Kaufkraft_Inflationsbereinigt / monateMitBedarf : 0d;
            ergebnisse.SummeBruttoeinnahmenJahr = bruttoJahr;
            ergebnisse.SummeBruttoeinnahmenMonat = bruttoJahr / 12d;
            ergebnisse.MonatsBrutto = bruttoJahr / 12d;
            ergebnisse.MonatsSVBelastung = ergebnisse.Sozialversicherungsabgaben / 12d;
            ergebnisse.SummeSteuernJahr = steuern;
            ergebnisse.SummeSteuernMonat = steuern / 12d;

            foreach (GuenstigerpruefungZDetail detail in details)
            {
                // Each inflow carries its share of gross in taxes, SV and total levies. Example:
                // 15,000 of 60,000 gross with 12,000 levies gives 3,000 and a net of 12,000, or
                // 1,000 a month.
                double anteil = bruttoJahr != 0d ? detail.Jahreswert / bruttoJahr : 0d;
                detail.Monatswert = detail.Jahreswert / 12d;
                detail.Steuer = steuern * anteil;
                detail.SV = ergebnisse.Sozialversicherungsabgaben * anteil;
                detail.SteuerSV = abgabenJahr * anteil;
                detail.JahreswertNetto = detail.Jahreswert - detail.SteuerSV;
                detail.MonatswertNetto = detail.JahreswertNetto / 12d;
                ergebnisse.ZDetails.Add(detail);
                ergebnisse.ZDetailsSumme.Add(detail);
            }
            // Called once all rows are in the sum row, because the balances are read from it.
            AktualisiereMonatssalden(ergebnisse);
        }

        /// <summary>
        /// Bildet nach jeder neuen Zeile der Netto-Monatsmatrix die Monatssalden und die
        /// Jahressummen aus ihrer Summenzeile neu.
        /// </summary>
        private void AktualisiereMonatssalden(GuenstigerpruefungErgebnisse ergebnisse)
        {
            // The monthly net balances are copied from the matrix sum row, which already includes
            // levies and outflows.
            for (int monat = 0; monat < 12; monat++)
                ergebnisse.MonatsNettoSaldo[monat] = ergebnisse.MonatsMatrixNettoSumme.Monate[monat];
            ergebnisse.SummeNettoSaldoJahr = Summe(ergebnisse.MonatsNettoSaldo);
            ergebnisse.SummeNettoSaldoMonat = ergebnisse.SummeNettoSaldoJahr / 12d;
            ergebnisse.MonatsNetto = ergebnisse.SummeNettoSaldoMonat;
            // Example: a yearly balance of 30,000 is 2,500 a month; with a desired 2,000 the
            // monthly surplus is 500.
            ergebnisse.MonatsSaldo = ergebnisse.SummeNettoSaldoMonat - ergebnisse.MonatsGewuenschteKaufkraft;
            // Die Aufstellung des Jahres: Brutto ./. Steuern ./. SV = Nettoeinnahmen; was der
            // Netto-Saldo darüber hinaus enthält (Kindergeld, PKV-Zuschuss, Ausgaben, Beiträge,
            // Zinsen des Kapitalkontos), sind die weiteren Nettoeinnahmen/-ausgaben. Der Netto-Saldo
            // in heutiger Kaufkraft ist über die Jahre seit dem Prognosedatum abgezinst.
            ergebnisse.SummeNettoeinnahmenJahr = ergebnisse.SummeBruttoeinnahmenJahr - ergebnisse.SummeSteuernJahr - ergebnisse.Sozialversicherungsabgaben;
            ergebnisse.SummeNettoeinnahmenMonat = ergebnisse.SummeNettoeinnahmenJahr / 12d;
            ergebnisse.SummeNettoeinnahmenAusgabenJahr = ergebnisse.SummeNettoSaldoJahr - ergebnisse.SummeNettoeinnahmenJahr;
            ergebnisse.SummeNettoeinnahmenAusgabenMonat = ergebnisse.SummeNettoeinnahmenAusgabenJahr / 12d;
            double inflation = Fall == null ? 0d : Fall.Inflationsrate;
            // The exponent is never below 0, so years before the forecast year are not discounted.
            // Example: 2 % and five years after the forecast year divide by 1.02^5, about 1.104,
            // so 30,000 becomes about 27,170.
            double abzinsung = Math.Pow(1d + 0.01 * inflation, Math.Max(0, Eingaben.Jahr - Eingaben.Prognosedatum.Year));
            ergebnisse.SummeNettoeinnahmenNachInflationJahr = ergebnisse.SummeNettoSaldoJahr / abzinsung;
            ergebnisse.SummeNettoeinnahmenNachInflationMonat = ergebnisse.SummeNettoeinnahmenNachInflationJahr / 12d;
            ergebnisse.NettoeinnahmenNachInflationBeschreibung = "Netto-Saldo in heutiger Kaufkraft (Inflation " + inflation.toProzentString(true) + " p. a.)";
        }

        /// <summary>
        /// Einnahmearten, die Geld zufließen lassen; Kosten- und reine Rechenarten nicht.
        /// </summary>
        private static bool IstZufluss(eEinnahmeart art)
        {
            // The listed kinds return false; every other kind counts as an inflow.
            switch (art)
            {
                case eEinnahmeart.Werbungskosten:
                case eEinnahmeart.NichtUmlagefaehigeNebenkosten:
                case eEinnahmeart.AussergewoehnlicheBelastung:
                case eEinnahmeart.Abschreibung:
                case eEinnahmeart.Steuerpflichtig:
                case eEinnahmeart.SVpflichtig:
                case eEinnahmeart.EinkommensteuerAenderung:
                    return false;
                default:
                    return true;
            }
        }

        private static double[] Monatswerte(JahresWerte werte, int jahr)
        {
            double[] monate = new double[12];
            // A null stream or no entry for the year gives twelve zeros. Otherwise the twelve
            // month values are copied into a new array, so changes to the result leave the stream
            // untouched.
            JahresWert jahresWert = werte?.JahresBetraege.Find(j => j.Jahr == jahr);
            if (jahresWert != null)
                Array.Copy(jahresWert.Monate, monate, 12);
            return monate;
        }

        private static double Summe(double[] werte)
        {
            double summe = 0d;
            foreach (double wert in werte)
                summe += wert;
            return summe;
        }

        private static double[] Negativ(double[] werte)
        {
            double[] ergebnis = new double[12];
            // Expects twelve values and returns a new array with the signs flipped.
            for (int monat = 0; monat < 12; monat++)
                ergebnis[monat] = -werte[monat];
            return ergebnis;
        }

        private static GuenstigerpruefungMonatxMatrix Zeile(string beschriftung, eZuordnung zuordnung, double[] monate)
        {
            // A null label becomes empty, and the row's sum is computed once when it is built.
            GuenstigerpruefungMonatxMatrix zeile = new GuenstigerpruefungMonatxMatrix { Beschriftung = beschriftung ?? string.Empty, Zuordnung = zuordnung, Monate = monate };
            zeile.Summe = Summe(monate);
            return zeile;
        }

        #region Namen der Teile für dieselben Felder
        // Die Teile der Klasse und ihre Aufrufer führen die Felder unter weiteren Namen.

        internal GuenstigerpruefungEingaben Einstellungen { get => Eingaben; set => Eingaben = value; }
        /// <summary>
        /// All these properties read and write the same fields. Assigning through any name replaces
        /// the object for every other name as well.
        /// </summary>
        internal GuenstigerpruefungEingaben KapitalKontoM { get => Eingaben; set => Eingaben = value; }

        internal Einnahmen BruttoeinkuenfteM { get => Einnahmen; set => Einnahmen = value; }

        internal Vorsorgen VorsorgenM { get => Vorsorgen; set => Vorsorgen = value; }

        internal Ausgaben AusgabenM { get => Ausgaben; set => Ausgaben = value; }

        internal Kundenverwaltung.Kinder KinderM { get => Kinder2; set => Kinder2 = value; }
        /// <summary>
        /// Both Kinder and KinderM refer to Kinder2.
        /// </summary>
        internal Kundenverwaltung.Kinder Kinder { get => Kinder2; set => Kinder2 = value; }

        /// <summary>
        /// Das sozialversicherungspflichtige Ausbildungsgehalt der Person im Jahr (Einnahmen der
        /// Art Ausbildungsgehalt).
        /// </summary>
        private double GetSvpflichtigesAusbildungsgehalt(eZuordnung zuordnung)
        {
            // Reads the annual sum for the year that was last set on Einnahmen.
            return Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltAusbildung;
        }

        /// <summary>
        /// Berechnet für die Jahresberechnung die Abgaben einer Person: erst ihre
        /// beitragspflichtigen Einnahmen, dann die Kranken- und Pflegeversicherung.
        /// </summary>
        private void BerechneAbgabenPerson(GuenstigerpruefungEingaben eingaben, GuenstigerpruefungErgebnisse ergebnis, GuenstigerpruefungEingabenPerson eingabenPerson, GuenstigerpruefungErgebnisPerson ausgabenPerson, eZuordnung zuordnung)
        {
            // The SV-liable incomes are set first so they are in place when the health and care
            // insurance step runs.
            SetzeSVPflichtigeEinkommen(ergebnis, ausgabenPerson, zuordnung);
            BerechneAbgabenKrankenversicherung(eingaben, ergebnis, eingabenPerson, ausgabenPerson, zuordnung);
        }

        /// <summary>Riester-Zulagen und Sonderausgabenabzug je Jahr.</summary>
        private readonly RiesterAltRechner riesterRechner = new RiesterAltRechner();

        #endregion
    }
}
