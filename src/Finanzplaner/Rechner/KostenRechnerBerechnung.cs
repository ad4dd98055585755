using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Charts;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One of the three calculations of the cost calculator. It holds the calculation's inputs and results;
    /// the Anonymous flag is handed on to them.
    /// </summary>
    public sealed class KostenRechnerBerechnung : ViewModelBase, IDeepCopy<KostenRechnerBerechnung>
    {
        public KostenRechnerBerechnung()
        {
            _eingaben = new KostenRechnerEingaben();
            Ergebnisse = new KostenRechnerBerechnungErgebnisse();
        }

        private bool _anonymous = false;

        public bool Anonymous
        {
            get { return _anonymous; }
            set
            {
                if (_anonymous != value)
                {
                    _anonymous = value;
                    _eingaben.Anonymous = value;
                }
            }
        }

        private KostenRechnerEingaben _eingaben;

        [XMLParser(0, 1, "")]
        public KostenRechnerEingaben Eingaben
        {
            get { return _eingaben; }
            set
            {
                if (!ReferenceEquals(value, _eingaben))
                {
                    _eingaben = value;
                    OnPropertyChanged("Eingaben");
                }
            }
        }

        private KostenRechnerBerechnungErgebnisse _ergebnisse;

        /// <summary>
        /// The results of the last calculation; not saved with the case. Each calculation sets a
        /// new instance and raises the change, so the view's bindings to the results follow.
        /// </summary>
        public KostenRechnerBerechnungErgebnisse Ergebnisse
        {
            get { return _ergebnisse; }
            set
            {
                if (!ReferenceEquals(value, _ergebnisse))
                {
                    _ergebnisse = value;
                    OnPropertyChanged("Ergebnisse");
                }
            }
        }

        public void Clear()
        {
            _eingaben.Clear();
        }

        /// <summary>
        /// The payment rows of the results as capital-account inputs: deposits (contribution and
        /// fee, and the tax on the advance lump sum when it is not offset) and the final capital
        /// as the payout, in the same form as the capital-gains-tax calculator hands them over.
        /// </summary>
        public KapitalKontoRechnerEingaben CopyToKapitalkonto()
        {
            AGStErgebnis zahlungen = new AGStErgebnis { Zahlungen = Ergebnisse.Zahlungen };
            return zahlungen.CopyToKapitalkonto(_eingaben.SteuerEingaben.VorabpauschaleVerrechnen);
        }

        /// <summary>
        /// Calculates this calculation month by month and writes its results, and its columns
        /// (number 1, 2 or 3) of the yearly comparison table into <paramref name="gesamt"/>.
        /// Without a term the results stay empty.
        /// </summary>
        internal void Berechnen(KostenRechnerErgebnisse gesamt, int nummer)
        {
            KostenRechnerBerechnungErgebnisse r = Simuliere(_eingaben.Rendite, gesamt, nummer, true);
            if (r.Zahlungen.Count > 0)
            {
                KostenRechnerBerechnungErgebnisse ohneSteuern = Simuliere(_eingaben.Rendite, null, 0, false);
                r.RenditeNachKosten = ohneSteuern.RenditeNachSteuern;
                r.Effektivkosten = Math.Round(_eingaben.Rendite - r.RenditeNachKosten, 4);
            }
            r.SteuerListe = SteuerListe();
            Ergebnisse = r;
        }

        /// <summary>
        /// Sets the return before costs at which the contract value (after the yearly taxes, before the final tax) reaches the
        /// given maturity value, found by bisection between -50 % and 100 % (the value rises with
        /// the return), rounded to two decimals. Returns false and leaves the return unchanged when
        /// there is no term or the value cannot be reached in that range.
        /// </summary>
        public bool BererchneRendite(double ablaufleistung)
        {
            if (_eingaben.Laufzeit <= 0)
            {
                return false;
            }
            double unten = -50;
            double oben = 100;
            if (Simuliere(unten, null, 0, true).Vertragsguthaben > ablaufleistung || Simuliere(oben, null, 0, true).Vertragsguthaben < ablaufleistung)
            {
                return false;
            }
            for (int i = 0; i < 60; i++)
            {
                double mitte = (unten + oben) / 2;
                if (Simuliere(mitte, null, 0, true).Vertragsguthaben < ablaufleistung)
                {
                    unten = mitte;
                }
                else
                {
                    oben = mitte;
                }
            }
            _eingaben.Rendite = Math.Round((unten + oben) / 2, 2);
            return true;
        }

        #region Berechnung

        /// <summary>
        /// The tax kinds of a savings contract, as the tax window offers them.
        /// </summary>
        private static List<string> SteuerListe()
        {
            return new List<string>
            {
                SteuerartConverter.Convert(eSteuerart.Keine),
                SteuerartConverter.Convert(eSteuerart.Abgeltungssteuer),
                SteuerartConverter.Convert(eSteuerart.Halbeinkuenfteverfahren),
                SteuerartConverter.Convert(eSteuerart.Normal),
                SteuerartConverter.Convert(eSteuerart.VollsteuerpflichtigbAV),
                SteuerartConverter.Convert(eSteuerart.FondsbesteuerungAb2018Thesaurierend),
                SteuerartConverter.Convert(eSteuerart.FondsbesteuerungAb2018Ausschuettend),
                SteuerartConverter.Convert(eSteuerart.FondspoliceAb2018AgSt),
                SteuerartConverter.Convert(eSteuerart.FondspoliceAb2018HEK)
            };
        }

        /// <summary>
        /// Month by month over the term: the payment at the start of the month (one-off payment in
        /// the first month, the monthly contribution raised by Dynamik each year, the extra
        /// payments) less the costs on the payment, then the interest at the monthly rate
        /// equivalent to the yearly return, then the costs on the capital (gamma costs at the end
        /// of each year). Fees paid beside the contract are booked as Honorar. Taxes follow the tax
        /// inputs: current income and the advance lump sum at the end of each year, the gain at the
        /// end of the term.
        /// </summary>
        private KostenRechnerBerechnungErgebnisse Simuliere(double rendite, KostenRechnerErgebnisse gesamt, int nummer, bool mitSteuern)
        {
            KostenRechnerEingaben e = _eingaben;
            TabellenRechner.SteuerEingaben st = e.SteuerEingaben;
            KostenRechnerBerechnungErgebnisse r = new KostenRechnerBerechnungErgebnisse();
            int monate = Math.Max(0, e.Laufzeit) * 12;
            if (monate == 0)
            {
                return r;
            }

            double monatsrendite = Math.Pow(1 + rendite / 100, 1.0 / 12) - 1;
            double[] beitraege = new double[monate];
            for (int m = 0; m < monate; m++)
            {
                beitraege[m] = Beitrag(m);
            }
            // restBeitraege[m]: the payments still to come after month m.
            double[] restBeitraege = new double[monate];
            for (int m = monate - 2; m >= 0; m--)
            {
                restBeitraege[m] = restBeitraege[m + 1] + beitraege[m + 1];
            }
            double beitragssumme = restBeitraege[0] + beitraege[0];
            eSteuerart steuerart = mitSteuern ? st.Steuern : eSteuerart.Keine;

            double agSt = Rechengroessen.AbgeltungSteuerSatz(st.Bundesland, st.Kirchensteuerpflichtig, true);
            double tfs = TeilfreistellungConverter.GetWert(st.Fondsart) / 100;
            double anteil = st.Steueranteil / 100;
            double satz = st.Steuerbelastung / 100;

            var kostenJeArt = new Dictionary<string, double>();
            var zahlungenKunde = new List<double>();
            var kapitalJahre = new List<double>();
            var kapitalOhneJahre = new List<double>();
            double kapital = 0;
            double kapitalOhne = 0;
            double eingezahlt = 0;
            double honorarExtern = 0;
            double besteuert = 0;
            double vorabpauschalen = 0;
            double kapitalJahresanfang = 0;
            double basisertrag = 0;
            double einzahlungJahr = 0, zinsenJahr = 0, kostenJahr = 0, steuernJahr = 0, nettoJahr = 0;
            double freibetrag = st.Sparerfreibetrag;

            for (int m = 0; m < monate; m++)
            {
                int jahr = m / 12;
                int monat = m % 12;
                if (monat == 0)
                {
                    kapitalJahresanfang = kapital;
                    basisertrag = kapital * st.Basiszins / 100 * 0.7;
                    freibetrag = st.Sparerfreibetrag;
                }

                double beitrag = beitraege[m];
                double rate = m == 0 ? beitrag - e.Einmalanlage : beitrag;
                double einmal = m == 0 ? e.Einmalanlage : 0;

                double kostenEinzahlung = 0;
                double honorar = 0;
                double bonus = 0;
                foreach (KostenRechnerEingabenKosteneintrag k in Eintraege())
                {
                    int beginn, ende;
                    if (!Zeitraum(k, monate, out beginn, out ende) || m < beginn || m >= ende)
                    {
                        continue;
                    }
                    double p = k.BetragProzent / 100;
                    double euro = Faellig(k, m, beginn) ? (k.BetragEuro * Math.Pow(1 + k.Dynamik / 100, jahr) + k.Steigerung * jahr) : 0;
                    double anteilMonat = beitragssumme / (ende - beginn);
                    double betrag;
                    switch (k.Kostenart)
                    {
                        case eKostenArt.AusgabeaufschlagSparrate:
                        case eKostenArt.VerwaltungskostenAufSparrate:
                            betrag = AufZahlung(k, rate) + euro;
                            kostenEinzahlung += betrag;
                            break;
                        case eKostenArt.AusgabeaufschlagAnfangskapital:
                        case eKostenArt.VerwaltungskostenAnfangskapital:
                            betrag = AufZahlung(k, einmal);
                            kostenEinzahlung += betrag;
                            break;
                        case eKostenArt.AbschlusskostenInProzent:
                            betrag = anteilMonat * p;
                            kostenEinzahlung += betrag;
                            break;
                        case eKostenArt.AbschlusskostenInEuro:
                            betrag = k.BetragEuro / (ende - beginn);
                            kostenEinzahlung += betrag;
                            break;
                        case eKostenArt.HonorarInEuro:
                            betrag = euro;
                            honorar += betrag;
                            break;
                        case eKostenArt.HonorarInProzentSparleistung:
                            betrag = beitrag * p;
                            honorar += betrag;
                            break;
                        case eKostenArt.HonorarAufEinzahlung:
                            betrag = anteilMonat * p;
                            honorar += betrag;
                            break;
                        case eKostenArt.laufenderBonus:
                            bonus += rate * p;
                            continue;
                        default:
                            continue;
                    }
                    Buche(kostenJeArt, k, betrag);
                }

                kapital += beitrag - kostenEinzahlung + bonus;
                kapitalOhne += beitrag;
                eingezahlt += beitrag;
                basisertrag += (beitrag - kostenEinzahlung) * st.Basiszins / 100 * 0.7 * (12 - monat) / 12;
                double zinsen = kapital * monatsrendite;
                kapital += zinsen;
                kapitalOhne *= 1 + monatsrendite;

                double kostenKapital = 0;
                foreach (KostenRechnerEingabenKosteneintrag k in Eintraege())
                {
                    int beginn, ende;
                    if (!Zeitraum(k, monate, out beginn, out ende) || m < beginn || m >= ende)
                    {
                        continue;
                    }
                    double p = k.BetragProzent / 100;
                    double euro = Faellig(k, m, beginn) ? (k.BetragEuro * Math.Pow(1 + k.Dynamik / 100, jahr) + k.Steigerung * jahr) : 0;
                    double betrag;
                    switch (k.Kostenart)
                    {
                        case eKostenArt.AusgabeaufschlagSparrate:
                        case eKostenArt.VerwaltungskostenAufSparrate:
                        case eKostenArt.AusgabeaufschlagAnfangskapital:
                        case eKostenArt.VerwaltungskostenAnfangskapital:
                        case eKostenArt.AbschlusskostenInProzent:
                        case eKostenArt.AbschlusskostenInEuro:
                        case eKostenArt.HonorarInEuro:
                        case eKostenArt.HonorarInProzentSparleistung:
                        case eKostenArt.HonorarAufEinzahlung:
                        case eKostenArt.laufenderBonus:
                            continue;
                        case eKostenArt.einmaligerBonus:
                            if (m == beginn)
                            {
                                bonus += kapital * p;
                                kapital += kapital * p;
                            }
                            continue;
                        case eKostenArt.GammaKosten:
                            // Charged once a year, at the end of the year, on the capital built up.
                            betrag = (monat == 11 || m == monate - 1 ? kapital * p : 0) + euro;
                            break;
                        case eKostenArt.VerwaltungskostenAusstehendeBeitragssumme:
                            betrag = restBeitraege[m] * p / 12 + euro;
                            break;
                        case eKostenArt.AusgabeaufschlagUmschichtung:
                            // A switch at each due date of the entry: the load on the capital switched.
                            betrag = Faellig(k, m, beginn) ? kapital * p + euro : 0;
                            break;
                        case eKostenArt.HonorarInProzentExtern:
                            betrag = kapital * p / 12 + euro;
                            honorarExtern += betrag;
                            break;
                        default:
                            // Costs a year on the capital (TER, transaction and other costs, the
                            // internal fee) and fixed amounts at the entry's frequency.
                            betrag = kapital * p / 12 + euro;
                            break;
                    }
                    kostenKapital += betrag;
                    Buche(kostenJeArt, k, betrag);
                }
                kapital -= kostenKapital;

                KostenRechnerErgebnisseZahlung zeile = new KostenRechnerErgebnisseZahlung { Jahr = jahr, Monat = monat + 1, Beitrag = beitrag, Honorar = honorar, Kapital = kapital };
                r.Zahlungen.Add(zeile);
                zahlungenKunde.Add(beitrag + honorar);

                einzahlungJahr += beitrag;
                nettoJahr += beitrag - kostenEinzahlung;
                zinsenJahr += zinsen + bonus;
                kostenJahr += kostenEinzahlung + kostenKapital + honorar;
                r.Kosten += kostenEinzahlung + kostenKapital + honorar;

                if (monat == 11 || m == monate - 1)
                {
                    // Taxes of the year on current income and the advance lump sum.
                    double steuer = 0;
                    switch (steuerart)
                    {
                        case eSteuerart.Abgeltungssteuer:
                            steuer = AGStRechner.Abgeltungsteuer(Math.Max(0, zinsenJahr) * anteil, ref freibetrag, agSt);
                            besteuert += Math.Max(0, zinsenJahr) * anteil;
                            break;
                        case eSteuerart.Normal:
                            steuer = Math.Round(Math.Max(0, zinsenJahr) * anteil * satz, 2);
                            besteuert += Math.Max(0, zinsenJahr) * anteil;
                            break;
                        case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                            steuer = AGStRechner.Abgeltungsteuer(Math.Max(0, zinsenJahr) * anteil * (1 - tfs), ref freibetrag, agSt);
                            besteuert += Math.Max(0, zinsenJahr) * anteil;
                            break;
                        case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                            double wertzuwachs = kapital - kapitalJahresanfang - nettoJahr;
                            double vorab = Math.Max(0, Math.Min(basisertrag, wertzuwachs));
                            vorabpauschalen += vorab;
                            steuer = AGStRechner.Abgeltungsteuer(vorab * (1 - tfs), ref freibetrag, agSt);
                            if (!st.VorabpauschaleVerrechnen)
                            {
                                // Paid beside the contract; the capital stays whole.
                                zeile.SteuernVorabpauschale = steuer;
                                zahlungenKunde[zahlungenKunde.Count - 1] += steuer;
                                steuernJahr += steuer;
                                r.Steuern += steuer;
                                steuer = 0;
                            }
                            break;
                    }
                    kapital -= steuer;
                    zeile.Kapital = kapital;
                    steuernJahr += steuer;
                    r.Steuern += steuer;
                    kapitalJahre.Add(kapital);
                    kapitalOhneJahre.Add(kapitalOhne);

                    if (m < monate - 1)
                    {
                        Schreibe(gesamt, nummer, jahr, einzahlungJahr, zinsenJahr, kostenJahr, steuernJahr);
                        einzahlungJahr = zinsenJahr = kostenJahr = steuernJahr = nettoJahr = 0;
                    }
                }
            }

            // Tax on the gain at the end of the term; the gain is what the contract holds beyond
            // the payments, before the external fee taken from it, less what was taxed already.
            double gewinn = kapital + honorarExtern - eingezahlt;
            double steuerEnde = 0;
            switch (steuerart)
            {
                case eSteuerart.Abgeltungssteuer:
                    steuerEnde = AGStRechner.Abgeltungsteuer(gewinn - besteuert, ref freibetrag, agSt);
                    break;
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    steuerEnde = AGStRechner.Abgeltungsteuer((gewinn - besteuert) * (1 - tfs), ref freibetrag, agSt);
                    break;
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                    steuerEnde = AGStRechner.Abgeltungsteuer((gewinn - vorabpauschalen) * (1 - tfs), ref freibetrag, agSt);
                    break;
                case eSteuerart.FondspoliceAb2018AgSt:
                    steuerEnde = AGStRechner.Abgeltungsteuer(gewinn * 0.85, ref freibetrag, agSt);
                    break;
                case eSteuerart.Halbeinkuenfteverfahren:
                    steuerEnde = Math.Round(Math.Max(0, gewinn) * 0.5 * satz, 2);
                    break;
                case eSteuerart.FondspoliceAb2018HEK:
                    steuerEnde = Math.Round(Math.Max(0, gewinn) * 0.85 * 0.5 * satz, 2);
                    break;
                case eSteuerart.VollsteuerpflichtigbAV:
                    steuerEnde = Math.Round(Math.Max(0, kapital) * satz, 2);
                    break;
            }

            r.Vertragsguthaben = kapital;
            r.KapitalOhneKosten = kapitalOhne;
            r.Einzahlungen = eingezahlt;
            r.Steuern += steuerEnde;
            r.Auszahlung = kapital - steuerEnde;
            r.Zahlungen[r.Zahlungen.Count - 1].Kapital = r.Auszahlung;
            Schreibe(gesamt, nummer, monate / 12 - 1, einzahlungJahr, zinsenJahr, kostenJahr, steuernJahr + steuerEnde);

            r.RenditeNachSteuern = AGStRechner.Effektivzins(zahlungenKunde, r.Auszahlung);

            ErstelleDiagramme(r, kostenJeArt, kapitalJahre, kapitalOhneJahre);
            return r;
        }

        /// <summary>
        /// The payment of month <paramref name="m"/> of the term: the one-off payment in the first
        /// month, the monthly contribution raised by Dynamik every full year, and the extra payments
        /// of that year (counted from 0) and month (1 to 12).
        /// </summary>
        private double Beitrag(int m)
        {
            double beitrag = (m == 0 ? _eingaben.Einmalanlage : 0) + _eingaben.Sparrate * Math.Pow(1 + _eingaben.Dynamik / 100, m / 12);
            foreach (KostenRechnerEingabenWeitereZahlung z in _eingaben.WeitereZahlungen)
            {
                if (z.Jahr == m / 12 && z.Monat == m % 12 + 1)
                {
                    beitrag += z.Betrag;
                }
            }
            return beitrag;
        }

        /// <summary>The active cost and bonus entries.</summary>
        private IEnumerable<KostenRechnerEingabenKosteneintrag> Eintraege()
        {
            foreach (KostenRechnerEingabenKosteneintrag k in _eingaben.KostenStruktur.Kosten)
            {
                if (k.Aktiv) yield return k;
            }
            foreach (KostenRechnerEingabenKosteneintrag k in _eingaben.BonusZahlungen.Kosten)
            {
                if (k.Aktiv) yield return k;
            }
        }

        /// <summary>
        /// The months [beginn, ende) in which an entry applies: the whole term, or from von to bis
        /// counted from the start of the contract (a one-off entry in the month von). False when
        /// that period lies outside the term.
        /// </summary>
        private static bool Zeitraum(KostenRechnerEingabenKosteneintrag k, int monate, out int beginn, out int ende)
        {
            beginn = 0;
            ende = monate;
            if (!k.GesamteLaufzeit)
            {
                beginn = k.von != null ? k.von.MonateGesamt : 0;
                ende = k.Zahlweise == eZahlungsweise.Einmal || k.bis == null ? beginn + 1 : Math.Max(k.bis.MonateGesamt, beginn + 1);
                ende = Math.Min(ende, monate);
            }
            return beginn < ende;
        }

        /// <summary>
        /// Whether a euro amount of the entry falls due in month m: once at the start of its period,
        /// or every 1, 2, 3, 6 or 12 months from there by its frequency.
        /// </summary>
        private static bool Faellig(KostenRechnerEingabenKosteneintrag k, int m, int beginn)
        {
            int abstand;
            switch (k.Zahlweise)
            {
                case eZahlungsweise.Einmal: return m == beginn;
                case eZahlungsweise.ZweiMonate: abstand = 2; break;
                case eZahlungsweise.Quartal: abstand = 3; break;
                case eZahlungsweise.Halbjahr: abstand = 6; break;
                case eZahlungsweise.Jahr: abstand = 12; break;
                default: abstand = 1; break;
            }
            return (m - beginn) % abstand == 0;
        }

        /// <summary>
        /// A percentage cost on a payment: charged on it (100 € at 5 % costs 5 €) or contained in it
        /// (100 € at 5 % costs 100 € - 100 € / 1.05 = 4.76 €), as the entry says.
        /// </summary>
        private static double AufZahlung(KostenRechnerEingabenKosteneintrag k, double zahlung)
        {
            double p = k.BetragProzent / 100;
            return k.KostenVerechnung == eKostenPVerrechnung.EnthaltenIn ? zahlung - zahlung / (1 + p) : zahlung * p;
        }

        private static void Buche(Dictionary<string, double> kostenJeArt, KostenRechnerEingabenKosteneintrag k, double betrag)
        {
            if (betrag == 0)
            {
                return;
            }
            string name = KostenArtConverter.Convert(k.Kostenart);
            double summe;
            kostenJeArt.TryGetValue(name, out summe);
            kostenJeArt[name] = summe + betrag;
        }

        /// <summary>Adds the year's values to the column group of this calculation.</summary>
        private static void Schreibe(KostenRechnerErgebnisse gesamt, int nummer, int jahr, double einzahlung, double zinsen, double kosten, double steuern)
        {
            if (gesamt == null)
            {
                return;
            }
            while (gesamt.Jahre.Count <= jahr)
            {
                gesamt.Jahre.Add(new KostenRechnerErgebnisseJahr());
            }
            foreach (KostenRechnerErgebnisseJahr j in new[] { gesamt.Jahre[jahr], gesamt.JahreSumme })
            {
                switch (nummer)
                {
                    case 1: j.Einzahlung1 += einzahlung; j.Zinsen1 += zinsen; j.Kosten1 += kosten; j.Steuern1 += steuern; break;
                    case 2: j.Einzahlung2 += einzahlung; j.Zinsen2 += zinsen; j.Kosten2 += kosten; j.Steuern2 += steuern; break;
                    case 3: j.Einzahlung3 += einzahlung; j.Zinsen3 += zinsen; j.Kosten3 += kosten; j.Steuern3 += steuern; break;
                }
            }
        }

        /// <summary>
        /// The course of the capital with and without costs per year, the costs by kind and the
        /// split of the gain the return would bring without costs (costs, taxes, the customer's
        /// gain).
        /// </summary>
        private void ErstelleDiagramme(KostenRechnerBerechnungErgebnisse r, Dictionary<string, double> kostenJeArt, List<double> kapitalJahre, List<double> kapitalOhneJahre)
        {
            BarChartDescription verlauf = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            LineSequence mit = new LineSequence("Kapital mit Kosten", fpColors.Blue);
            LineSequence ohne = new LineSequence("Kapital ohne Kosten", fpColors.Green);
            for (int i = 0; i < kapitalJahre.Count; i++)
            {
                achse.Add((i + 1).ToString());
                mit.Add(Math.Round(kapitalJahre[i]));
                ohne.Add(Math.Round(kapitalOhneJahre[i]));
            }
            verlauf.Add(achse);
            verlauf.Add(mit);
            verlauf.Add(ohne);
            verlauf.RemoveEmptyStuff();
            verlauf.CalculateVerticalValuesList();
            verlauf.Headline = new ChartHeadline(_eingaben.Bezeichnung);
            r.ChartVerlauf = verlauf;

            r.PieAufteilungKosten = new PieChartDaten("Kostenaufteilung", _eingaben.Bezeichnung, "");
            foreach (KeyValuePair<string, double> art in kostenJeArt)
            {
                r.PieAufteilungKosten.AddElement(art.Key, Math.Round(art.Value, 2), fpColors.Orange);
            }

            r.PieAufteilungGewinne = new PieChartDaten("Gewinnaufteilung", _eingaben.Bezeichnung, "");
            double gewinn = r.Auszahlung - r.Einzahlungen;
            r.PieAufteilungGewinne.AddElement("Kosten", Math.Round(r.Kosten, 2), fpColors.Orange);
            r.PieAufteilungGewinne.AddElement("Steuern", Math.Round(r.Steuern, 2), fpColors.Red);
            if (gewinn > 0)
            {
                r.PieAufteilungGewinne.AddElement("Gewinn", Math.Round(gewinn, 2), fpColors.Green);
            }
        }

        #endregion Berechnung

        public KostenRechnerBerechnung DeepCopy()
        {
            KostenRechnerBerechnung copy = (KostenRechnerBerechnung)MemberwiseClone();
            copy.ClearEventHandlers();
            copy._eingaben = _eingaben.DeepCopy();
            copy.Ergebnisse = new KostenRechnerBerechnungErgebnisse();
            return copy;
        }
    }
}
