/*
 * Holds one payment input line (amount, payment mode, start and end date, percentage growth) and
 * recalculates the installment count and totals whenever an input changes. Each input setter
 * stores the value, calls Berechnen, then raises its change notification. Berechnen writes its
 * figures into the shared Ergebnisse object and may itself go back through the Bis, Dynamik and
 * Raten setters, so one change can set off nested recalculations that stop once the values no
 * longer change. Raten also works in reverse: setting it moves Bis to fit the count. Zahlungsweise
 * and Dynamik additionally refresh the enable flags on Ergebnisse.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class LVCheckEingabenZahlungDetail : ViewModelBaseAskDelete
    {
        /// <summary>
        /// Created in the constructor because Berechnen, SetVisibility, the Zahlungsweise setter
        /// and the Betrag setter write into it without checking; assigning null through Ergebnisse
        /// makes those calls throw.
        /// </summary>
        LVCheckEingabenZahlungDetailErgebnis _ergebnisse;

        public LVCheckEingabenZahlungDetail()
        {
            Ergebnisse = new LVCheckEingabenZahlungDetailErgebnis();
        }

        public LVCheckEingabenZahlungDetailErgebnis Ergebnisse
        {
            get
            {
                return _ergebnisse;
            }
            set
            {
                _ergebnisse = value;
            }
        }

        /// <summary>
        /// Public field: writing it directly skips the recalculation and notification that the
        /// Aktiv property performs.
        /// </summary>
        public bool _Aktiv = true;

        [XMLParser()]
        public bool Aktiv
        {
            get
            {
                return _Aktiv;
            }
            set
            {
                if (value != _Aktiv)
                {
                    _Aktiv = value;
                    // Recalculates before notifying, so listeners of Aktiv already see the updated
                    // Raten and totals.
                    Berechnen();
                    OnPropertyChanged("Aktiv");
                }
            }
        }

        string _Beschreibung = "";

        [XMLParser()]
        public string Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                if (value != _Beschreibung)
                {
                    _Beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        /// <summary>
        /// Derives Raten, ZahlungenGesamt and LetzterWertNachDynamik from the current fields. It
        /// counts whole months between Von and Bis and turns them into an installment count for the
        /// payment mode. It then sums the installments, raising the amount by Dynamik percent each
        /// time 12 × DynamikIntervall months of payments have passed.
        /// </summary>
        public void Berechnen()
        {
            // A one-off payment has no period and no growth. Assigning through the properties
            // re-enters Berechnen when Bis or Dynamik actually change, and that nested run sees
            // the same values, so it ends there.
            if (_Zahlungsweise == eZahlungsweise.Einmal)
            {
                Bis = _Von;
                Dynamik = 0;
            }

            if (_Aktiv)
            {
                // Calendar-month difference with days ignored: Von in March and Bis in October of
                // the following year give 12 + 7 = 19.
                int months = (_Bis.Year - _Von.Year) * 12 + _Bis.Month - _Von.Month;
                // An end before the start is treated as a one-month span, which gives two monthly
                // installments.
                if (months < 0)
                {
                    months = 1;
                }

                // Months per installment, taken from ZahlungsweiseConverter. Only the growth loop
                // uses it, and the monthly case overrides it with 1.
                int Diff = ZahlungsweiseConverter.ConvertToMonate(_Zahlungsweise);

                // A final month that ends on an earlier day than the start day is not complete, so
                // it is dropped. For example, Von on the 15th and Bis on the 10th five months
                // later give 5 − 1 = 4 months, which is five monthly installments. The count stays
                // when Bis is the last day of its month or that month is shorter than Von's day,
                // as with Von on the 31st and Bis on the 30th of a 30-day month.
                if (_Bis.Day < _Von.Day)
                {
                    if ((DateTime.DaysInMonth(_Bis.Year, _Bis.Month) < _Von.Day) || (DateTime.DaysInMonth(_Bis.Year, _Bis.Month) == _Bis.Day))
                    {
                        // 25.08. - 31.10.
                        // ?28.02 - 31.10
                    }
                    else
                    {
                        months--;
                    }
                }

                // Both ends count, hence the + 1. Integer division drops a partial period: 7
                // months paid quarterly give 7 / 3 + 1 = 3 installments. Raten is assigned through
                // its setter, which moves Bis when the count changes. An unlisted mode leaves
                // Raten as it was.
                switch (_Zahlungsweise)
                {
                    case eZahlungsweise.Einmal:
                        Raten = 1;
                        break;
                    case eZahlungsweise.Monat:
                        Diff = 1;
                        Raten = months + 1;
                        break;
                    case eZahlungsweise.Quartal:
                        Raten = months / 3 + 1;
                        break;
                    case eZahlungsweise.Halbjahr:
                        Raten = months / 6 + 1;
                        break;
                    case eZahlungsweise.Jahr:
                        Raten = months / 12 + 1;
                        break;
                    case eZahlungsweise.Zweijahr:
                        Raten = months / 24 + 1;
                        break;
                    case eZahlungsweise.Dreijahr:
                        Raten = months / 36 + 1;
                        break;
                    default:
                        break;
                }

                if (_Zahlungsweise == eZahlungsweise.Einmal)
                {
                    Ergebnisse.ZahlungenGesamt = _Betrag;
                    Ergebnisse.LetzterWertNachDynamik = _Betrag;
                    return;
                }

                // Without growth, every installment is the same Betrag.
                if (_Dynamik == 0)
                {
                    Ergebnisse.ZahlungenGesamt = Raten * _Betrag;
                    Ergebnisse.LetzterWertNachDynamik = _Betrag;
                    return;
                }

                // Counter holds the months covered by the payments made so far; LastWert is the
                // current installment amount.
                int Counter = 0;
                double LastWert = _Betrag;
                double WertGesamt = 0;
                // i = 1 wegen [beiden Seiten inklusive]
                for (int i = 1; i <= Raten; i++)
                {
                    WertGesamt += LastWert;

                    Counter += Diff;

                    // Example, monthly: Betrag 100, Dynamik 5, DynamikIntervall 1, 24
                    // installments. After the 12th payment Counter is 12, so the amount rises to
                    // 105. At the 24th, Counter is 24, but it is the last installment, so there is
                    // no rise. Total 12 × 100 + 12 × 105 = 2460, last value 105.
                    if (_Dynamik > 0 && _DynamikIntervall > 0 && Counter != 0)
                    {
                        if ((Counter % (12 * _DynamikIntervall)) == 0)
                        {
                            if (i != Raten)
                            {
                                LastWert *= (1 + (_Dynamik * 0.01));
                            }
                        }
                    }
                }
                Ergebnisse.ZahlungenGesamt = WertGesamt;
                Ergebnisse.LetzterWertNachDynamik = LastWert;
            }
            else
            {
                // An inactive line counts as zero installments and a zero total;
                // LetzterWertNachDynamik keeps its previous value.
                Raten = 0;
                Ergebnisse.ZahlungenGesamt = 0;
            }
        }

        int _Raten = 1;

        [XMLParser()]
        public int Raten
        {
            get
            {
                return _Raten;
            }
            set
            {
                if (value != _Raten)
                {
                    // For a recurring, active line, a new count moves Bis to Von plus count ×
                    // months-per-installment − 1 months. The Bis setter then runs Berechnen, which
                    // recomputes Raten from the new end date, and _Raten is stored only after that
                    // nested run. One-off and inactive lines keep Bis.
                    if (_Zahlungsweise != eZahlungsweise.Einmal)
                    {
                        if (_Aktiv)
                        {
                            int diff = ZahlungsweiseConverter.ConvertToMonate(_Zahlungsweise);
                            Bis = _Von.AddMonths((value * diff) - 1);
                        }
                    }

                    _Raten = value;
                    OnPropertyChanged("Raten");
                }
            }
        }

        /// <summary>
        /// The growth-interval input is enabled only for recurring payments with a non-zero
        /// Dynamik.
        /// </summary>
        private void SetVisibility()
        {
            if (_Zahlungsweise == eZahlungsweise.Einmal)
            {
                Ergebnisse.DynamikIntervallEnabled = false;
                return;
            }

            if (_Dynamik != 0)
            {
                Ergebnisse.DynamikIntervallEnabled = true;
            }
            else
            {
                Ergebnisse.DynamikIntervallEnabled = false;
            }
        }

        eZahlungsweise _Zahlungsweise = eZahlungsweise.Monat;

        [XMLParser()]
        public eZahlungsweise Zahlungsweise
        {
            get
            {
                return _Zahlungsweise;
            }
            set
            {
                // Runs before the change check, so choosing one-off again still disables Bis and
                // snaps it to Von. That Bis assignment recalculates while the old mode is still
                // stored.
                if (value == eZahlungsweise.Einmal)
                {
                    Ergebnisse.BisEnabled = false;
                    Bis = _Von;
                }
                else
                {
                    Ergebnisse.BisEnabled = true;
                }

                if (value != _Zahlungsweise)
                {
                    _Zahlungsweise = value;
                    Berechnen();
                    OnPropertyChanged("Zahlungsweise");

                    // Called after Berechnen, which may have zeroed Dynamik for a one-off payment.
                    SetVisibility();
                }
            }
        }

        double _Betrag = 0;

        [XMLParser()]
        public double Betrag
        {
            get
            {
                return _Betrag;
            }
            set
            {
                if (value != _Betrag)
                {
                    _Betrag = value;
                    // BetragDM on Ergebnisse mirrors Betrag scaled by the fixed factor 1.95583,
                    // and it is updated only here.
                    Ergebnisse.BetragDM = _Betrag * 1.95583;
                    Berechnen();
                    OnPropertyChanged("Betrag");
                }
            }
        }

        double _Dynamik = 0;

        [XMLParser()]
        public double Dynamik
        {
            get
            {
                return _Dynamik;
            }
            set
            {
                if (value != _Dynamik)
                {
                    _Dynamik = value;
                    Berechnen();
                    OnPropertyChanged("Dynamik");

                    SetVisibility();
                }
            }
        }

        int _DynamikIntervall = 1;

        [XMLParser()]
        public int DynamikIntervall
        {
            get
            {
                return _DynamikIntervall;
            }
            set
            {
                if (value != _DynamikIntervall)
                {
                    _DynamikIntervall = value;
                    Berechnen();
                    OnPropertyChanged("DynamikIntervall");
                }
            }
        }

        /// <summary>
        /// Von and Bis both start at DateTime.MinValue, giving a zero-month span until they are
        /// set.
        /// </summary>
        DateTime _Von = DateTime.MinValue;

        [XMLParser()]
        public DateTime Von
        {
            get
            {
                return _Von;
            }
            set
            {
                if (value != _Von)
                {
                    _Von = value;
                    Berechnen();
                    OnPropertyChanged("Von");
                }
            }
        }

        /// <summary>
        /// Display text built on each read. No setter here raises a notification for Intervall, so
        /// bound views refresh it only when they read it again.
        /// </summary>
        public string Intervall
        {
            get
            {
                if (_Zahlungsweise == eZahlungsweise.Einmal)
                {
                    return _Von.ToShortDateString();
                }
                else
                {
                    return _Von.ToShortDateString() + " - " + _Bis.ToShortDateString();
                }
            }
        }

        DateTime _Bis = DateTime.MinValue;

        [XMLParser()]
        public DateTime Bis
        {
            get
            {
                return _Bis;
            }
            set
            {
                if (value != _Bis)
                {
                    _Bis = value;
                    Berechnen();
                    OnPropertyChanged("Bis");
                }
            }
        }
    }
}
