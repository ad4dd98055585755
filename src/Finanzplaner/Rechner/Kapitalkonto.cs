using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// A capital account of dated payments. It runs month-exactly: interest accrues on a positive
    /// balance (a negative balance is not charged interest) and is credited at each change of
    /// year and at the end of the payments, together with the running costs and the taxes on the
    /// interest. Payments are added with AddZahlung/AddMonthlyData, sorted with Sortieren, and the account is run
    /// with Berechnen(rendite, steuerKosten); the figures of the last run stay in the payments.
    /// </summary>
    public sealed class Kapitalkonto
    {
        /// <summary>
        /// The payments; kept sorted by date after Sortieren.
        /// </summary>
        public List<KapitalKontoZahlung> _zahlungen = new List<KapitalKontoZahlung>();

        /// <summary>
        /// Set by Sortieren; a caller that adds payments in date order may set it itself.
        /// </summary>
        public bool _sortiert;

        /// <summary>
        /// Sum of the deposits, kept by the caller.
        /// </summary>
        public double SummeEinzahlungen;

        private readonly Dictionary<int, double> _jahresanfang = new Dictionary<int, double>();
        private readonly Dictionary<int, double> _jahresende = new Dictionary<int, double>();

        /// <summary>
        /// Empties the account.
        /// </summary>
        public void Leeren()
        {
            _zahlungen.Clear();
            _sortiert = false;
            SummeEinzahlungen = 0.0;
            _jahresanfang.Clear();
            _jahresende.Clear();
        }

        /// <summary>
        /// Adds one payment (a zero amount only makes the account run through that month).
        /// </summary>
        public void AddZahlung(Date datum, double betrag)
        {
            AddZahlung(datum, betrag, string.Empty);
        }

        public void AddZahlung(Date datum, double betrag, string bemerkung)
        {
            _zahlungen.Add(new KapitalKontoZahlung(datum, betrag, bemerkung));
            _sortiert = false;
        }

        /// <summary>
        /// Adds a payment series from von to bis (both included) in the given payment mode. The
        /// amount rises by dynamik percent every intervall years after the first payment.
        /// </summary>
        public void AddZahlungen(Date von, Date bis, double betrag, double dynamik, int intervall, eZahlungsweise zahlungsweise, string bemerkung)
        {
            int abstand = MonateJePeriode(zahlungsweise);
            int monat = 0;
            for (Date datum = von.Clone(); datum <= bis; datum = datum.AddMonths(abstand))
            {
                int erhoehungen = (dynamik != 0.0 && intervall > 0) ? monat / 12 / intervall : 0;
                AddZahlung(datum, betrag * Math.Pow(1.0 + dynamik / 100.0, erhoehungen), bemerkung);
                monat += abstand;
                if (abstand == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Adds copies of the given payments.
        /// </summary>
        public void AddZahlungen(List<KapitalKontoZahlung> zahlungen)
        {
            foreach (KapitalKontoZahlung zahlung in zahlungen)
            {
                _zahlungen.Add(zahlung.Clone());
            }
            _sortiert = false;
        }

        /// <summary>
        /// Adds one monthly payment.
        /// </summary>
        public void AddMonthlyData(Date datum, double betrag)
        {
            AddZahlung(datum, betrag);
        }

        /// <summary>
        /// Sorts the payments by date (payments of the same date keep their order) and numbers
        /// them.
        /// </summary>
        public void Sortieren()
        {
            var sortiert = new List<KapitalKontoZahlung>(_zahlungen);
            for (int i = 0; i < sortiert.Count; i++)
            {
                sortiert[i].Nummer = i;
            }
            sortiert.Sort((a, b) => a.Datum < b.Datum ? -1 : (a.Datum > b.Datum ? 1 : a.Nummer.CompareTo(b.Nummer)));
            _zahlungen.Clear();
            _zahlungen.AddRange(sortiert);
            for (int i = 0; i < _zahlungen.Count; i++)
            {
                _zahlungen[i].Nummer = i + 1;
            }
            _sortiert = true;
        }

        /// <summary>
        /// Runs the account at the yearly return rendite (percent) with the given taxes and costs.
        /// </summary>
        public global::A.KapitalkontoErgebnis Berechnen(double rendite, KapitalkontoEingabenSteuerKostenInt steuerKosten)
        {
            return new global::A.KapitalkontoErgebnis { Kapital = Lauf(rendite, steuerKosten, 0.0, true) };
        }

        /// <summary>
        /// Balance of the last run at the end of the year (ende) or at its start, before the
        /// year's first payment. A year after the payments gives the final balance, a year before
        /// them 0.
        /// </summary>
        public double Kontostand(int jahr, bool ende)
        {
            Dictionary<int, double> werte = ende ? _jahresende : _jahresanfang;
            double wert;
            if (werte.TryGetValue(jahr, out wert))
            {
                return wert;
            }
            if (_zahlungen.Count > 0 && jahr > _zahlungen[_zahlungen.Count - 1].Datum.Year)
            {
                return _zahlungen[_zahlungen.Count - 1].Kapital;
            }
            double letzter = 0.0;
            foreach (KeyValuePair<int, double> eintrag in _jahresende)
            {
                if (eintrag.Key < jahr)
                {
                    letzter = eintrag.Value;
                }
            }
            return letzter;
        }

        /// <summary>
        /// Balance after the last payment of the last run (interest, costs and taxes credited), 0
        /// for an empty account or one not run yet.
        /// </summary>
        public double Endkapital()
        {
            return _zahlungen.Count > 0 ? _zahlungen[_zahlungen.Count - 1].Kapital : 0.0;
        }

        /// <summary>
        /// Capital needed at the date of the first payment so that the payments leave a balance
        /// of 0 at the end: the present value of the withdrawals less the deposits. eps is the
        /// accuracy in euro (0 for the default of one ten-thousandth of a cent).
        /// </summary>
        public double BestimmeAnfangskapital(double rendite, double eps, KapitalkontoEingabenSteuerKostenInt steuerKosten)
        {
            double genauigkeit = eps > 0.0 ? eps : 1e-6;
            double ergebnis = Loese(x => Lauf(rendite, steuerKosten, x, false), 0.0, genauigkeit);
            Lauf(rendite, steuerKosten, ergebnis, true);
            return ergebnis;
        }

        /// <summary>
        /// Rate needed for the payments marked "Rate" (entered with a placeholder amount) so that
        /// the account reaches zielkapital at the end. The rate rises by dynamik percent every
        /// intervall years after the first rate. The rates found stay in the account.
        /// </summary>
        public double BestimmeRate(double rendite, double dynamik, int intervall, double zielkapital, KapitalkontoEingabenSteuerKostenInt steuerKosten)
        {
            if (!_sortiert)
            {
                Sortieren();
            }
            var raten = _zahlungen.FindAll(z => z.Bemerkung == "Rate");
            if (raten.Count == 0)
            {
                return 0.0;
            }
            Date erste = raten[0].Datum;
            Func<double, double> lauf = x =>
            {
                foreach (KapitalKontoZahlung rate in raten)
                {
                    int monate = (rate.Datum.Year - erste.Year) * 12 + rate.Datum.Month - erste.Month;
                    int erhoehungen = (dynamik != 0.0 && intervall > 0) ? monate / 12 / intervall : 0;
                    rate.Betrag = x * Math.Pow(1.0 + dynamik / 100.0, erhoehungen);
                }
                return Lauf(rendite, steuerKosten, 0.0, false);
            };
            double ergebnis = Loese(lauf, zielkapital, 1e-6);
            lauf(ergebnis);
            Lauf(rendite, steuerKosten, 0.0, true);
            return ergebnis;
        }

        /// <summary>
        /// One-off payment at the date of the first payment (entered with a placeholder amount)
        /// needed to reach zielkapital at the end. The amount found stays in the account.
        /// </summary>
        public double BestimmeEinmalzahlung(double rendite, double zielkapital, KapitalkontoEingabenSteuerKostenInt steuerKosten)
        {
            if (!_sortiert)
            {
                Sortieren();
            }
            if (_zahlungen.Count == 0)
            {
                return 0.0;
            }
            KapitalKontoZahlung erste = _zahlungen[0];
            double ergebnis = Loese(x => { erste.Betrag = x; return Lauf(rendite, steuerKosten, 0.0, false); }, zielkapital, 1e-6);
            erste.Betrag = ergebnis;
            Lauf(rendite, steuerKosten, 0.0, true);
            return ergebnis;
        }

        /// <summary>
        /// Return p. a. in percent at which the account, with the given taxes and costs, ends at a
        /// balance of 0 (the deposits just pay for the withdrawals). The run at that return stays
        /// in the payments; 0 when no return between -99 % and 1000 % balances the account.
        /// </summary>
        public double BestimmeRendite(KapitalkontoEingabenSteuerKostenInt steuerKosten)
        {
            double ergebnis = Nullstelle(x => Lauf(x, steuerKosten, 0.0, false), -99.0, 1000.0);
            Lauf(ergebnis, steuerKosten, 0.0, true);
            return ergebnis;
        }

        /// <summary>
        /// Yearly increase in percent of the payments marked "Rate" (which start at the amount
        /// rate and rise every intervall years) that makes the account reach zielkapital at the
        /// end at the return rendite. The rates found stay in the account.
        /// </summary>
        public double BestimmeDynamik(double rate, double rendite, int intervall, double zielkapital, KapitalkontoEingabenSteuerKostenInt steuerKosten)
        {
            if (!_sortiert)
            {
                Sortieren();
            }
            var raten = _zahlungen.FindAll(z => z.Bemerkung == "Rate");
            if (raten.Count == 0 || intervall <= 0)
            {
                return 0.0;
            }
            Date erste = raten[0].Datum;
            Func<double, double> lauf = dynamik =>
            {
                foreach (KapitalKontoZahlung zahlung in raten)
                {
                    int monate = (zahlung.Datum.Year - erste.Year) * 12 + zahlung.Datum.Month - erste.Month;
                    zahlung.Betrag = rate * Math.Pow(1.0 + dynamik / 100.0, monate / 12 / intervall);
                }
                return Lauf(rendite, steuerKosten, 0.0, false) - zielkapital;
            };
            double ergebnis = Nullstelle(lauf, -99.0, 1000.0);
            lauf(ergebnis);
            Lauf(rendite, steuerKosten, 0.0, true);
            return ergebnis;
        }

        /// <summary>
        /// Bisection for a root of an increasing function between unten and oben; 0 when the
        /// function does not change its sign there.
        /// </summary>
        private static double Nullstelle(Func<double, double> f, double unten, double oben)
        {
            double wertUnten = f(unten);
            if (wertUnten * f(oben) > 0.0)
            {
                return 0.0;
            }
            for (int i = 0; i < 200 && oben - unten > 1e-10; i++)
            {
                double mitte = (unten + oben) / 2.0;
                double wertMitte = f(mitte);
                if (wertMitte * wertUnten > 0.0)
                {
                    unten = mitte;
                    wertUnten = wertMitte;
                }
                else
                {
                    oben = mitte;
                }
            }
            return (unten + oben) / 2.0;
        }

        /// <summary>
        /// Effective yearly rate in percent of the payments by the method of the EU consumer
        /// credit directive (PAngV): the rate at which the present values of all payments, each
        /// discounted over its days since the first payment / 365, add up to 0. The present values
        /// at that rate are written into the payments.
        /// </summary>
        public double BestimmeRenditeEU3042()
        {
            if (!_sortiert)
            {
                Sortieren();
            }
            if (_zahlungen.Count < 2)
            {
                return 0.0;
            }
            DateTime erste = _zahlungen[0].Datum.toDateTime();
            foreach (KapitalKontoZahlung zahlung in _zahlungen)
            {
                zahlung.TageEU3042 = (zahlung.Datum.toDateTime() - erste).Days / 365.0;
            }
            Func<double, double> barwert = x =>
            {
                double summe = 0.0;
                foreach (KapitalKontoZahlung zahlung in _zahlungen)
                {
                    summe += zahlung.Betrag * Math.Pow(1.0 + x, -zahlung.TageEU3042);
                }
                return summe;
            };
            double unten = -0.99;
            double oben = 10.0;
            double wertUnten = barwert(unten);
            if (wertUnten * barwert(oben) > 0.0)
            {
                return 0.0;
            }
            for (int i = 0; i < 200 && oben - unten > 1e-12; i++)
            {
                double mitte = (unten + oben) / 2.0;
                double wertMitte = barwert(mitte);
                if (wertMitte * wertUnten > 0.0)
                {
                    unten = mitte;
                    wertUnten = wertMitte;
                }
                else
                {
                    oben = mitte;
                }
            }
            double zins = (unten + oben) / 2.0;
            double summeBarwert = 0.0;
            foreach (KapitalKontoZahlung zahlung in _zahlungen)
            {
                zahlung.Barwert = zahlung.Betrag * Math.Pow(1.0 + zins, -zahlung.TageEU3042);
                summeBarwert += zahlung.Barwert;
                zahlung.SummeBarwert = summeBarwert;
            }
            return zins * 100.0;
        }

        private static int MonateJePeriode(eZahlungsweise zahlungsweise)
        {
            switch (zahlungsweise)
            {
                case eZahlungsweise.ZweiMonate:
                    return 2;
                case eZahlungsweise.Quartal:
                    return 3;
                case eZahlungsweise.Halbjahr:
                    return 6;
                case eZahlungsweise.Jahr:
                    return 12;
                case eZahlungsweise.Zweijahr:
                    return 24;
                case eZahlungsweise.Dreijahr:
                    return 36;
                case eZahlungsweise.Einmal:
                    return 0;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Secant search for x with f(x) = ziel; f is linear apart from the allowance and the
        /// interest-free negative balance, so a few steps suffice.
        /// </summary>
        private static double Loese(Func<double, double> f, double ziel, double genauigkeit)
        {
            double x0 = 0.0;
            double x1 = 1000.0;
            double f0 = f(x0) - ziel;
            double f1 = f(x1) - ziel;
            for (int i = 0; i < 100 && Math.Abs(f1) > genauigkeit; i++)
            {
                if (f1 == f0)
                {
                    break;
                }
                double x2 = x1 - f1 * (x1 - x0) / (f1 - f0);
                x0 = x1;
                f0 = f1;
                x1 = x2;
                f1 = f(x1) - ziel;
            }
            return x1;
        }

        /// <summary>
        /// Months (with the part of a month by day) from one date to another.
        /// </summary>
        private static double Monate(Date von, Date bis)
        {
            return (bis.Year - von.Year) * 12 + (bis.Month - von.Month) + (bis.Day - von.Day) / 30.0;
        }

        /// <summary>
        /// The run. anfangskapital is booked before the first payment. With schreiben the
        /// figures are written into the payments and the yearly balances are kept.
        /// </summary>
        private double Lauf(double rendite, KapitalkontoEingabenSteuerKostenInt steuerKosten, double anfangskapital, bool schreiben)
        {
            if (!_sortiert)
            {
                Sortieren();
            }
            if (schreiben)
            {
                _jahresanfang.Clear();
                _jahresende.Clear();
            }
            double kapital = anfangskapital;
            if (_zahlungen.Count == 0)
            {
                return kapital;
            }
            double zinsenOffen = 0.0;
            double kostenOffen = 0.0;
            double summeSteuern = 0.0;
            Date vorher = _zahlungen[0].Datum;
            Date erste = vorher;
            Date vorherigeZahlung = vorher;
            int jahr = vorher.Year;
            if (schreiben)
            {
                _jahresanfang[jahr] = kapital;
            }
            for (int i = 0; i < _zahlungen.Count; i++)
            {
                KapitalKontoZahlung zahlung = _zahlungen[i];
                double zinsen = 0.0;
                double kosten = 0.0;
                double steuern = 0.0;
                bool verrechnet = false;
                while (zahlung.Datum.Year > jahr)
                {
                    var jahreswechsel = new Date(jahr + 1, 1, 1);
                    Aufzinsen(ref zinsenOffen, ref kostenOffen, kapital, rendite, steuerKosten, Monate(vorher, jahreswechsel));
                    kapital += Verrechnen(ref zinsenOffen, ref kostenOffen, steuerKosten, ref zinsen, ref kosten, ref steuern);
                    verrechnet = true;
                    if (schreiben)
                    {
                        _jahresende[jahr] = kapital;
                        _jahresanfang[jahr + 1] = kapital;
                    }
                    vorher = jahreswechsel;
                    jahr++;
                }
                Aufzinsen(ref zinsenOffen, ref kostenOffen, kapital, rendite, steuerKosten, Monate(vorher, zahlung.Datum));
                vorher = zahlung.Datum;
                kapital += zahlung.Betrag;
                if (i == _zahlungen.Count - 1)
                {
                    kapital += Verrechnen(ref zinsenOffen, ref kostenOffen, steuerKosten, ref zinsen, ref kosten, ref steuern);
                    verrechnet = true;
                }
                summeSteuern += steuern;
                if (schreiben)
                {
                    zahlung.Jahr = zahlung.Datum.Year;
                    zahlung.Zinsen = zinsen;
                    zahlung.Kosten = kosten;
                    zahlung.Steuern = steuern;
                    zahlung.VerrechnungZinsen = verrechnet;
                    zahlung.Kapital = kapital;
                    zahlung.SummeZinsen = zinsenOffen;
                    zahlung.SummeSteuern = summeSteuern;
                    zahlung.Tage = (zahlung.Datum.toDateTime() - vorherigeZahlung.toDateTime()).Days;
                    zahlung.TageEU3042 = (zahlung.Datum.toDateTime() - erste.toDateTime()).Days / 365.0;
                    zahlung.Tage360 = (zahlung.Datum.Year - erste.Year) * 360 + (zahlung.Datum.Month - erste.Month) * 30 + (Math.Min(zahlung.Datum.Day, 30) - Math.Min(erste.Day, 30));
                    _jahresende[jahr] = kapital;
                }
                vorherigeZahlung = zahlung.Datum;
            }
            return kapital;
        }

        private static void Aufzinsen(ref double zinsenOffen, ref double kostenOffen, double kapital, double rendite, KapitalkontoEingabenSteuerKostenInt steuerKosten, double monate)
        {
            if (kapital > 0.0 && monate > 0.0)
            {
                zinsenOffen += kapital * rendite / 100.0 * monate / 12.0;
                kostenOffen += kapital * steuerKosten.LaufendeKosten / 100.0 * monate / 12.0;
            }
        }

        /// <summary>
        /// Credits the accrued interest less costs and taxes; returns the change of the balance.
        /// </summary>
        private static double Verrechnen(ref double zinsenOffen, ref double kostenOffen, KapitalkontoEingabenSteuerKostenInt steuerKosten, ref double zinsen, ref double kosten, ref double steuern)
        {
            double jahresZinsen = zinsenOffen;
            double jahresKosten = kostenOffen + steuerKosten.StueckKosten;
            double jahresSteuern = 0.0;
            double steuerbar = Math.Max(0.0, jahresZinsen - jahresKosten);
            switch (steuerKosten.Steuerart)
            {
                case eSteuerart.Abgeltungssteuer:
                case eSteuerart.Normal:
                    jahresSteuern = Math.Max(0.0, steuerbar * steuerKosten.SteuerpflichtigerAnteil / 100.0 - steuerKosten.Sparerpauschbetrag) * steuerKosten.Steuersatz / 100.0;
                    break;
                case eSteuerart.Vollsteuerpflichtig:
                case eSteuerart.VollsteuerpflichtigbAV:
                    jahresSteuern = Math.Max(0.0, steuerbar - steuerKosten.Sparerpauschbetrag) * steuerKosten.Steuersatz / 100.0;
                    break;
            }
            zinsenOffen = 0.0;
            kostenOffen = 0.0;
            zinsen += jahresZinsen;
            kosten += jahresKosten;
            steuern += jahresSteuern;
            return jahresZinsen - jahresKosten - jahresSteuern;
        }
    

        /// <summary>
        /// Adds a monthly (or other mode) payment series from von to bis (both included), as AddZahlungen
        /// with Date values. The amount rises by dynamik percent every intervall years after the first
        /// payment; from dynamikBis on it rises no further, and the first rise comes
        /// dynamikAufschub years later than intervall alone gives.
        /// </summary>
        public void AddZahlungen(DateTime von, DateTime bis, double betrag, double dynamik, int intervall, eZahlungsweise zahlungsweise, string bemerkung, DateTime dynamikBis, int dynamikAufschub)
        {
            int anzahl = zahlungsweise == eZahlungsweise.Einmal ? 1 : int.MaxValue;
            Reihe(new Date(von), new Date(bis), anzahl, betrag, zahlungsweise, dynamik, intervall, bemerkung, dynamikBis, dynamikAufschub);
        }

        /// <summary>
        /// Adds a payment series from von: anzahl payments, or with anzahlInMonaten the payments
        /// that fall into anzahl months, in the given mode. A payout (eZahlungstyp.Auszahlung or
        /// Ausgabe) is booked negative. Rises as AddZahlungen.
        /// </summary>
        public void AddZahlungen(DateTime von, int anzahl, double betrag, eZahlungsweise zahlungsweise, bool anzahlInMonaten, eZahlungstyp zahlungstyp, double dynamik, int intervall, string bemerkung, DateTime dynamikBis, int dynamikAufschub)
        {
            Date beginn = new Date(von);
            Date ende = new Date(DateTime.MaxValue);
            if (anzahlInMonaten)
            {
                ende = beginn.AddMonths(anzahl - 1);
                anzahl = int.MaxValue;
            }
            double vorzeichen = (zahlungstyp == eZahlungstyp.Auszahlung || zahlungstyp == eZahlungstyp.Ausgabe) ? -1.0 : 1.0;
            Reihe(beginn, ende, anzahl, vorzeichen * betrag, zahlungsweise, dynamik, intervall, bemerkung, dynamikBis, dynamikAufschub);
        }

        /// <summary>
        /// Monthly withdrawal, starting at the first payment and rising by dynamik percent a year,
        /// that the account at the return rendite pays until its last payment and ends at a
        /// balance of 0. From bis on (one of two persons' planning has ended) only anteilPartner
        /// percent of it is withdrawn. The withdrawals found stay in the account.
        /// </summary>
        public double BestimmeEntnahme(double rendite, double dynamik, Date bis, double anteilPartner, KapitalkontoEingabenSteuerKostenInt steuerKosten)
        {
            if (!_sortiert)
            {
                Sortieren();
            }
            if (_zahlungen.Count == 0)
            {
                return 0.0;
            }
            Date erste = _zahlungen[0].Datum;
            Date letzte = _zahlungen[_zahlungen.Count - 1].Datum;
            var entnahmen = new List<KapitalKontoZahlung>();
            for (Date datum = new Date(erste.Year, erste.Month, 1); datum <= letzte; datum = datum.AddMonths(1))
            {
                entnahmen.Add(new KapitalKontoZahlung(datum, 0.0, "Entnahme"));
            }
            _zahlungen.AddRange(entnahmen);
            Sortieren();
            Func<double, double> lauf = x =>
            {
                foreach (KapitalKontoZahlung entnahme in entnahmen)
                {
                    int monate = (entnahme.Datum.Year - erste.Year) * 12 + entnahme.Datum.Month - erste.Month;
                    double anteil = entnahme.Datum >= bis ? anteilPartner / 100.0 : 1.0;
                    entnahme.Betrag = -x * Math.Pow(1.0 + dynamik / 100.0, monate / 12) * anteil;
                }
                return Lauf(rendite, steuerKosten, 0.0, false);
            };
            double ergebnis = Loese(lauf, 0.0, 1e-6);
            lauf(ergebnis);
            Lauf(rendite, steuerKosten, 0.0, true);
            return ergebnis;
        }

        private void Reihe(Date von, Date bis, int anzahl, double betrag, eZahlungsweise zahlungsweise, double dynamik, int intervall, string bemerkung, DateTime dynamikBis, int dynamikAufschub)
        {
            int abstand = MonateJePeriode(zahlungsweise);
            Date letzteErhoehung = new Date(dynamikBis);
            double aktuell = betrag;
            int monat = 0;
            int zahl = 0;
            for (Date datum = von.Clone(); datum <= bis && zahl < anzahl; datum = datum.AddMonths(abstand))
            {
                int jahre = monat / 12 - dynamikAufschub;
                int erhoehungen = (dynamik != 0.0 && intervall > 0 && jahre > 0) ? jahre / intervall : 0;
                if (datum <= letzteErhoehung)
                {
                    aktuell = betrag * Math.Pow(1.0 + dynamik / 100.0, erhoehungen);
                }
                AddZahlung(datum, aktuell, bemerkung);
                zahl++;
                monat += abstand;
                if (abstand == 0)
                {
                    break;
                }
            }
        }
    }
}
