using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Riester calculator over the years of a case: from the forecast year to the year before each
    /// person's Riester pension starts, the allowances, the own contribution and the tax saving of
    /// every year (each year through RiesterAltRechner, with the taxable income of the forecast
    /// year from the Günstigerprüfung), their sum, the evaluation of the forecast year and the
    /// estimated capital, pension and break-even per person.
    /// A married couple is calculated together (joint assessment); otherwise each person on their
    /// own. The given amount for "vorgegebener Eigenbeitrag" or "vorgegebene Sparleistung" is the
    /// contract's contribution (Riesterangaben.MindestBeitragderVersicherung). The pension is paid
    /// out until the age of 85.
    /// </summary>
    public sealed class RiesterMelreVo
    {
        /// <summary>Age up to which the capital is paid out as a monthly pension.</summary>
        private const int AuszahlungBisAlter = 85;

        private readonly Fall _fall;

        public RiesterMelreVoErgebnis Ergebnis { get; private set; } = new RiesterMelreVoErgebnis();

        public RiesterMelreVo(Fall fall)
        {
            _fall = fall;
        }

        public void Berechnen()
        {
            Ergebnis = new RiesterMelreVoErgebnis();
            int startJahr = _fall.Prognosedatum.Year;
            bool zweiPersonen = FamilienstandConverter.is2Personen(_fall.Familienstand);
            bool zusammen = zweiPersonen && FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(_fall.Familienstand);
            bool kunde = zweiPersonen || _fall.Zuordnungen.EinzelrechnerZuordnung != eZuordnung.Partner;
            bool partner = zweiPersonen || _fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Partner;
            Ergebnis.KVisibility = kunde ? eVisibility.Visible : eVisibility.Hidden;
            Ergebnis.EPVisibility = partner ? eVisibility.Visible : eVisibility.Hidden;

            GuenstigerpruefungErgebnisse gp = _fall.Ergebnisse.GetGpErgebnisse();
            DateTime beginnKunde = Rentenbeginn(_fall.Kunde);
            DateTime beginnPartner = Rentenbeginn(_fall.Partner);
            int endeKunde = kunde ? beginnKunde.Year - 1 : startJahr - 1;
            int endePartner = partner ? beginnPartner.Year - 1 : startJahr - 1;

            // The account: one row per year up to the last contribution year of either person.
            int letztesJahr = Math.Max(endeKunde, endePartner);
            for (int jahr = startJahr; jahr <= letztesJahr; jahr++)
            {
                RiesterMelreVoErgebnisDetail detail = new RiesterMelreVoErgebnisDetail { Jahr = jahr, Zeitpunkt = jahr.ToString() };
                if (zusammen)
                {
                    RiesterAltRechner r = Jahresrechnung(jahr, gp, kunde ? _fall.Kunde.Riesterangaben.Beitragsvorgabe : (eRiesterEigenbeitragsErmittlung?)null,
                        partner ? _fall.Partner.Riesterangaben.Beitragsvorgabe : (eRiesterEigenbeitragsErmittlung?)null, startJahr, endeKunde, endePartner);
                    Uebernehme(detail.Kunde, r.Ergebnis.Kunde);
                    Uebernehme(detail.Partner, r.Ergebnis.Partner);
                    // The tax saving of the joint assessment is split in proportion to the own contributions.
                    double eigen = r.Ergebnis.Kunde.Eigenbeitrag + r.Ergebnis.Partner.Eigenbeitrag;
                    detail.Kunde.Steuerersparnis = eigen == 0 ? 0 : r.Ergebnis.Steuerersparnis * r.Ergebnis.Kunde.Eigenbeitrag / eigen;
                    detail.Partner.Steuerersparnis = r.Ergebnis.Steuerersparnis - detail.Kunde.Steuerersparnis;
                }
                else
                {
                    if (kunde)
                    {
                        RiesterAltRechner r = Jahresrechnung(jahr, gp, _fall.Kunde.Riesterangaben.Beitragsvorgabe, null, startJahr, endeKunde, endePartner);
                        Uebernehme(detail.Kunde, r.Ergebnis.Kunde);
                        detail.Kunde.Steuerersparnis = r.Ergebnis.Steuerersparnis;
                    }
                    if (partner)
                    {
                        RiesterAltRechner r = Jahresrechnung(jahr, gp, null, _fall.Partner.Riesterangaben.Beitragsvorgabe, startJahr, endeKunde, endePartner);
                        Uebernehme(detail.Partner, r.Ergebnis.Partner);
                        detail.Partner.Steuerersparnis = r.Ergebnis.Steuerersparnis;
                    }
                }
                detail.Summe.Add(detail.Kunde);
                detail.Summe.Add(detail.Partner);
                Ergebnis.AuswahlJahre.Add(detail);
                Ergebnis.AuswahlJahreSumme.Kunde.Add(detail.Kunde);
                Ergebnis.AuswahlJahreSumme.Partner.Add(detail.Partner);
                Ergebnis.AuswahlJahreSumme.Summe.Add(detail.Summe);
            }
            BildeKompakt();

            if (kunde)
                BerechnePerson(_fall.Kunde, Ergebnis.Kunde, eZuordnung.Kunde, beginnKunde, startJahr, gp, p => p.Kunde);
            if (partner)
                BerechnePerson(_fall.Partner, Ergebnis.Partner, eZuordnung.Partner, beginnPartner, startJahr, gp, p => p.Partner);

            RiesterMelreVoErgebnisDetailPerson summe = Ergebnis.AuswahlJahreSumme.Summe;
            Ergebnis.HinweisFoerderung = "Die Förderquote ist der Anteil von Zulagen und Steuerersparnis an der Sparleistung. Über den Zeitraum von "
                + (Ergebnis.AuswahlJahre.Count > 0 ? Ergebnis.AuswahlJahre[0].Jahr + " bis " + Ergebnis.AuswahlJahre[Ergebnis.AuswahlJahre.Count - 1].Jahr : startJahr.ToString())
                + " beträgt sie " + summe.Foerderquote.toProzentString() + ": " + (summe.Zulagen + summe.Steuerersparnis).toEuroString()
                + " Förderung bei einer Sparleistung von " + summe.Sparleistung.toEuroString() + ".";
        }

        /// <summary>
        /// First month of the person's Riester pension: the month after the age set in the Riester
        /// data is reached, else the desired pension start of the pension data, else the month
        /// after the 67th birthday. It is written to the person's Riester results.
        /// </summary>
        private static DateTime Rentenbeginn(Erwachsener person)
        {
            DateTime geburt = person.GeburtsdatumFuerBerechnung;
            DateTime beginn;
            if (person.Riesterangaben.Rentenbeginn != null && person.Riesterangaben.Rentenbeginn.MonateGesamt > 0)
                beginn = new DateTime(geburt.Year, geburt.Month, 1).AddMonths(person.Riesterangaben.Rentenbeginn.MonateGesamt + 1);
            else if (person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt > geburt)
                beginn = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
            else
                beginn = new DateTime(geburt.Year, geburt.Month, 1).AddMonths(67 * 12 + 1);
            person.Riesterangaben.Ergebnisse.RentenbeginnZeitpunkt = beginn;
            return beginn;
        }

        /// <summary>
        /// One year through RiesterAltRechner. A person whose mode is null takes no part; the other
        /// pays from the year their contract begins (Beginnjahr, at the earliest the forecast year)
        /// to their last contribution year. The tax saving is measured on the taxable income of the
        /// forecast year: the couple's for a married couple, else the person's own.
        /// </summary>
        private RiesterAltRechner Jahresrechnung(int jahr, GuenstigerpruefungErgebnisse gp, eRiesterEigenbeitragsErmittlung? kunde,
            eRiesterEigenbeitragsErmittlung? partner, int startJahr, int endeKunde, int endePartner, double? beitragKunde = null, double? beitragPartner = null)
        {
            RiesterAltRechner r = new RiesterAltRechner();
            r.Kinder = _fall.Kinder.DeepCopy();
            r.Kinder.Fall = _fall;
            RiesterEingaben e = r.Eingaben;
            e.Jahr = jahr;
            e.Mindesteigenbeitrag = 60d;
            e.Foerderquote = eFoerderquote.Sparleistung;
            bool zusammen = kunde.HasValue && partner.HasValue;
            e.AnzahlPersonen = 2;
            e.Zusammenveranlagung = zusammen;
            e.Familienstand = zusammen ? _fall.Familienstand : eFamilienstand.eheaehnlicheGemeinschaft;
            e.Zuordnung = zusammen ? eZuordnung.Beide : kunde.HasValue ? eZuordnung.Kunde : eZuordnung.Partner;
            Erwachsener steuerperson = kunde.HasValue ? _fall.Kunde : _fall.Partner;
            e.Kirchensteuerpflichtig = steuerperson.Kirchensteuerpflichtig;
            e.Bundesland = steuerperson.BundeslandFuerKirchensteuer;
            if (gp != null)
            {
                GuenstigerpruefungErgebnisJahr ej = zusammen || _fall.AnzahlPersonen == 1 ? gp.ErgebnisJahr : kunde.HasValue ? gp.Kunde.ErgebnisJahr : gp.Partner.ErgebnisJahr;
                if (ej != null)
                {
                    e.Einkommen = ej.Einkommen;
                    e.Einkommensersatzleistungen = ej.Einkommensersatzleistungen;
                    e.AusserordentlicheEinkuenfte = ej.AusserordentlicheEinkuenfte;
                }
            }
            if (kunde.HasValue)
                SetzePerson(e.Kunde, _fall.Kunde, kunde.Value, startJahr, endeKunde, beitragKunde);
            if (partner.HasValue)
                SetzePerson(e.Partner, _fall.Partner, partner.Value, startJahr, endePartner, beitragPartner);
            r.Berechnen(true, e.Zuordnung);
            return r;
        }

        private static void SetzePerson(RiesterPersonEingaben pe, Erwachsener person, eRiesterEigenbeitragsErmittlung ermittlung, int startJahr, int ende, double? beitrag)
        {
            Riesterangaben ra = person.Riesterangaben;
            pe.Geburtsdatum = person.GeburtsdatumFuerBerechnung;
            pe.Pflichtversichert = ra.UnmittelbarZulagenberechtigt;
            pe.Steuerpflichtig = true;
            pe.StartJahr = Math.Max(ra.Beginnjahr, startJahr);
            pe.EndJahr = ende;
            pe.Berufseinsteiger = ra.Berufseinsteigerbonus_Beruecksichtigen;
            pe.Ermittlung = ermittlung;
            pe.Beitrag = beitrag ?? ra.MindestBeitragderVersicherung;
            pe.VorjahresEinkommen = ra.RV_pflichtigesEinkommenvorjahr;
        }

        private static void Uebernehme(RiesterMelreVoErgebnisDetailPerson ziel, RiesterErgebnisPerson quelle)
        {
            ziel.Sparleistung = quelle.Sparleistung;
            ziel.Eigenbeitrag = quelle.Eigenbeitrag;
            ziel.Grundzulage = quelle.Grundzulage;
            ziel.Kinderzulage = quelle.Kinderzulage;
        }

        /// <summary>Joins consecutive years with the same figures into one row "von - bis".</summary>
        private void BildeKompakt()
        {
            RiesterMelreVoErgebnisDetail laufend = null;
            int von = 0;
            foreach (RiesterMelreVoErgebnisDetail d in Ergebnis.AuswahlJahre)
            {
                if (laufend != null && laufend.Kunde.GleicheWerte(d.Kunde) && laufend.Partner.GleicheWerte(d.Partner))
                {
                    laufend.Zeitpunkt = von + " - " + d.Jahr;
                    continue;
                }
                von = d.Jahr;
                laufend = new RiesterMelreVoErgebnisDetail { Jahr = d.Jahr, Zeitpunkt = d.Jahr.ToString(), Kunde = d.Kunde, Partner = d.Partner, Summe = d.Summe };
                Ergebnis.AuswahlJahreKompakt.Add(laufend);
            }
        }

        /// <summary>
        /// The person's evaluation of the forecast year and the estimate of capital, pension and
        /// break-even from the person's rows of the account.
        /// </summary>
        private void BerechnePerson(Erwachsener person, RiesterMelreVoErgebnisPerson erg, eZuordnung zuordnung, DateTime beginn, int startJahr,
            GuenstigerpruefungErgebnisse gp, Func<RiesterMelreVoErgebnisDetail, RiesterMelreVoErgebnisDetailPerson> wahl)
        {
            Riesterangaben ra = person.Riesterangaben;
            bool istKunde = zuordnung == eZuordnung.Kunde;
            Func<eRiesterEigenbeitragsErmittlung, double?, RiesterErgebnisPerson> auswertung = (modus, beitrag) =>
            {
                RiesterAltRechner r = istKunde
                    ? Jahresrechnung(startJahr, gp, modus, null, startJahr, startJahr, startJahr, beitrag, null)
                    : Jahresrechnung(startJahr, gp, null, modus, startJahr, startJahr, startJahr, null, beitrag);
                return istKunde ? r.Ergebnis.Kunde : r.Ergebnis.Partner;
            };

            // Existing contracts: the active Riester provisions of the person in the forecast year.
            double bestehend = 0;
            foreach (Vorsorge v in _fall.Vorsorgen.Liste)
                if (v.Aktiv && v.Vorsorgeart == eVorsorgeart.RiesterRentePrivat && v.Zuordnung == zuordnung)
                    bestehend += v.BeitragImJahr(startJahr);
            if (bestehend > 0)
                Setze(erg.AuswertungBestehenderVertrag, auswertung(eRiesterEigenbeitragsErmittlung.vorgegebener_Eigenbeitrag, bestehend));
            Setze(erg.AuswertungMindesteigenBeitrag, auswertung(eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage, null));
            RiesterMelreVoAuswertung max = new RiesterMelreVoAuswertung();
            Setze(max, auswertung(eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung, null));
            erg.AuswertungFehlenderMindesteigenBeitrag.Eigenbeitrag = Math.Max(0, erg.AuswertungMindesteigenBeitrag.Eigenbeitrag - erg.AuswertungBestehenderVertrag.Eigenbeitrag);
            erg.AuswertungFehlenderMindesteigenBeitrag.SparLeistung = Math.Max(0, erg.AuswertungMindesteigenBeitrag.SparLeistung - erg.AuswertungBestehenderVertrag.SparLeistung);
            erg.AuswertungFehlenderMindesteigenBeitrag.Zulagen = Math.Max(0, erg.AuswertungMindesteigenBeitrag.Zulagen - erg.AuswertungBestehenderVertrag.Zulagen);
            erg.AuswertungMoeglicherMaximalbeitrag.Eigenbeitrag = Math.Max(0, max.Eigenbeitrag - erg.AuswertungBestehenderVertrag.Eigenbeitrag);
            erg.AuswertungMoeglicherMaximalbeitrag.SparLeistung = Math.Max(0, max.SparLeistung - erg.AuswertungBestehenderVertrag.SparLeistung);
            erg.AuswertungMoeglicherMaximalbeitrag.Zulagen = Math.Max(0, max.Zulagen - erg.AuswertungBestehenderVertrag.Zulagen);

            // Capital at the pension start: each year's saving paid at the start of the year and
            // grown at the saving phase's return until the pension begins.
            double rendite = ra.RenditeAnsparphase / 100.0;
            double kapital = 0;
            double nettoaufwand = 0;
            foreach (RiesterMelreVoErgebnisDetail d in Ergebnis.AuswahlJahre)
            {
                RiesterMelreVoErgebnisDetailPerson p = wahl(d);
                double jahre = (beginn - new DateTime(d.Jahr, 1, 1)).TotalDays / 365.25;
                kapital += p.Sparleistung * Math.Pow(1 + rendite, Math.Max(0, jahre));
                nettoaufwand += p.Nettoaufwand;
            }
            erg.Sparleistung = Ergebnis.AuswahlJahre.Count > 0 ? wahl(Ergebnis.AuswahlJahre[0]).Sparleistung : 0;
            erg.GeschaetzteAblaufleistung = kapital;
            erg.AnteilEinmalauszahlung = kapital * ra.AnteilAuszahlungEinmalig / 100.0;

            // Monthly pension paid in advance from the rest of the capital until the age of 85.
            DateTime ende = new DateTime(person.GeburtsdatumFuerBerechnung.Year, person.GeburtsdatumFuerBerechnung.Month, 1).AddMonths(AuszahlungBisAlter * 12 + 1);
            int monate = Math.Max(1, (ende.Year - beginn.Year) * 12 + ende.Month - beginn.Month);
            double rest = kapital - erg.AnteilEinmalauszahlung;
            double i = Math.Pow(1 + ra.RenditeAuszahlungsphase / 100.0, 1.0 / 12.0) - 1;
            erg.GeschaetzteRente = i == 0 ? rest / monate : rest * i / (1 - Math.Pow(1 + i, -monate)) / (1 + i);
            double steuer = ra.SteuersatzRentenphase;
            erg.GeschaetzteNettoRente = erg.GeschaetzteRente * (1 - steuer);

            // Break-even: the months of net pension (after the lump sum, net of tax) that pay back
            // the net cost of all years.
            double offen = nettoaufwand - erg.AnteilEinmalauszahlung * (1 - steuer);
            if (erg.GeschaetzteNettoRente > 0 && nettoaufwand > 0)
            {
                int m = offen <= 0 ? 0 : (int)Math.Ceiling(offen / erg.GeschaetzteNettoRente);
                erg.BreakEvenDauer = new AlterErgebnis(m / 12, m % 12);
                erg.BreakEvenAlter = AlterErgebnis.Erstelle(person.GeburtsdatumFuerBerechnung, beginn.AddMonths(m));
                erg.BreakEvenSichtbar = eVisibility.Visible;
            }
        }

        private static void Setze(RiesterMelreVoAuswertung ziel, RiesterErgebnisPerson quelle)
        {
            ziel.Eigenbeitrag = quelle.Eigenbeitrag;
            ziel.Zulagen = quelle.ZulageGesamt;
            ziel.SparLeistung = quelle.Sparleistung;
        }
    }
}
