/*
 * Holds one dated payment entry: an amount, a second amount (BetragAG), a percentage growth rate
 * with its interval in years, begin and end dates, a payment mode and an active flag. Each setter
 * clamps or normalizes its input, ignores unchanged values, calls RaiseCalculationNeeded and then
 * refreshes the derived values in Ergebnis: amount text, computed dates and the grown last value
 * from BerechneLetzterWert. Begin and end are kept in order by ExchangeBeginn. In the Monat mode,
 * UpdateErgebnisse ties the end to the begin and zeroes the growth rate.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    #region Klasse ZahlungsstromDetail
    public sealed class ZahlungsstromDetail : ViewModelBaseAskDelete, IDeepCopy<ZahlungsstromDetail>, IListElement
    {
        public ZahlungsstromDetail()
        {
            // Each new instance gets a fresh GUID string as FP24ID; CopyValues does not copy it,
            // but DeepCopy keeps it.
            FP24ID = Guid.NewGuid().ToString();

            // Ergebnis must exist before the date setters and UpdateErgebnisse run, because they
            // write into it.
            Ergebnis = new ZahlungsstromDetailErgebnisse();

            // new DateTime() equals DateTime.MinValue, which the fields already hold, so these
            // setters change nothing and ExchangeBeginn returns early.
            BeginnZeitpunkt = new DateTime();
            EndZeitpunkt = new DateTime();
            Zahlungsweise = eZahlungsweise.Monat;
            // The default mode is Monat, so this sets the end equal to the begin and disables the
            // end and growth inputs.
            UpdateErgebnisse();
        }

        #region prop
        public int ID { get; set; }

        public string FP24ID { get; set; }

        public String ExternalID { get; set; }

        public ZahlungsstromDetailErgebnisse Ergebnis { get; set; }
        #endregion


        public override bool IsEmpty()
        {
            // Only a zero amount counts as empty; BetragAG, dates and growth are ignored.
            if (_betrag == 0.0) { return true; }
            return false;
        }

        internal void SetzeAktiv(bool wert)
        {
            // Writes the field directly, with no RaiseCalculationNeeded and no change
            // notification.
            _aktiv = wert;
        }

        #region Eigenschaften_Welche_Berechnungen_Triggern
        [XMLParser(0, 1, "")]
        public bool Aktiv
        {
            get => _aktiv;
            set
            {
                if (value == _aktiv) { return; }
                _aktiv = value;

                OnPropertyChanged(nameof(Aktiv));
            }
        }

        [XMLParser(0, 1, "")]
        public eZahlungsweise Zahlungsweise
        {
            get => _zahlungsweise;
            set
            {
                if (value == _zahlungsweise) { return; }
                _zahlungsweise = value;

                // Hier vorher das Ende leeren, falls vorher ein Spaeter eingestellt wurde
                if (_zahlungsweise != eZahlungsweise.Monat && _beginnZeitpunkt.IsNotMinValue())
                {
                    if (_endZeitpunkt.IsNotMinValue() && _beginnZeitpunkt == _endZeitpunkt) // falls das Ende gesetzt ist
                    {
                        // und auf den Beginn gesetzt ist, wird es genullt
                        _endZeitpunkt = DateTime.MinValue;
                    }
                }
                RaiseCalculationNeeded();
                // UpdateErgebnisse runs before BerechneLetzterWert so that a growth rate zeroed in
                // Monat mode is already applied to the last value.
                UpdateErgebnisse();
                BerechneLetzterWert();
                OnPropertyChanged(""); // siehe OPC0
            }
        }
        private eZahlungsweise _zahlungsweise = eZahlungsweise.Monat;

        public void SetBetrag(double wert)
        {
            // Unlike the Betrag setter, this path does not clamp, does not call
            // RaiseCalculationNeeded and sends no change notification; it only refreshes the text
            // and the last value.
            if (wert == _betrag) { return; }
            _betrag = wert;

            if (_betragAG == 0)
            {
                Ergebnis.BetragText = _betrag.toEuroString(eStringFormatZero.value);
            }
            else
            {
                // With BetragAG set, the text reads "amount (BetragAG)", each formatted by
                // toEuroString.
                Ergebnis.BetragText = $"{_betrag.toEuroString(eStringFormatZero.value)} ({_betragAG.toEuroString(eStringFormatZero.value)})";
            }

            BerechneLetzterWert();
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Betrag
        {
            get => _betrag;
            set
            {
                const int _max = 20000000;
                // MinMaxHelper is given the bounds 20,000,000 and -20,000,000 for the amount.
                MinMaxHelper.CheckMinMax(ref value, _max, -_max);

                if (value == _betrag) { return; }
                _betrag = value;

                RaiseCalculationNeeded();

                if (_betragAG == 0)
                {
                    Ergebnis.BetragText = Betrag.toEuroString(eStringFormatZero.value);
                }
                else
                {
                    Ergebnis.BetragText = $"{Betrag.toEuroString(eStringFormatZero.value)} ({BetragAG.toEuroString(eStringFormatZero.value)})";
                }

                BerechneLetzterWert();

                OnPropertyChanged(""); // siehe OPC0
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double BetragAG
        {
            get => _betragAG;
            set
            {
                const int _max = 20000000;
                // Only an upper bound of 20,000,000 is passed here, unlike Betrag.
                MinMaxHelper.CheckMinMax(ref value, _max);

                if (value == _betragAG) { return; }
                _betragAG = value;

                RaiseCalculationNeeded();

                if (_betragAG == 0)
                {
                    Ergebnis.BetragText = Betrag.toEuroString(eStringFormatZero.value);
                }
                else
                {
                    Ergebnis.BetragText = $"{Betrag.toEuroString(eStringFormatZero.value)} ({BetragAG.toEuroString(eStringFormatZero.value)})";
                }

                // No BerechneLetzterWert here: the last value depends only on _betrag, not on
                // BetragAG.
                OnPropertyChanged(nameof(BetragAG));
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Dynamik
        {
            get => _dynamik;
            set
            {
                // The growth rate is a percentage per interval, given the bounds 20 and -20.
                MinMaxHelper.CheckMinMax(ref value, 20, -20);

                if (value == _dynamik) { return; }
                _dynamik = value;

                RaiseCalculationNeeded();

                BerechneLetzterWert();

                OnPropertyChanged(""); // siehe OPC0
            }
        }

        [XMLParser(0, 1, "")]
        public int DynamikIntervall
        {
            get => _dynamikIntervall;
            set
            {
                if (value == _dynamikIntervall) { return; }
                // No bounds are applied; a value of 0 makes BerechneLetzterWert skip growth
                // entirely.
                _dynamikIntervall = value;

                RaiseCalculationNeeded();

                BerechneLetzterWert();

                OnPropertyChanged(""); // siehe OPC0
            }
        }

        #region ExchangeBeginn()
        private void ExchangeBeginn()
        {
            // Dates in year 1900 or earlier, including MinValue and values clamped to 1900-01-01,
            // count as unset, so no swap happens until both are real dates.
            if (_beginnZeitpunkt.Year <= 1900 || _endZeitpunkt.Year <= 1900)
            {
                return; // ist noch nicht wieder voll gesetzt...
            }
            if (_beginnZeitpunkt > _endZeitpunkt)
            {
                DateTime store = _endZeitpunkt;
                // The swap goes through the setters so computed dates and notifications follow;
                // their nested ExchangeBeginn calls find begin <= end and stop.
                EndZeitpunkt = _beginnZeitpunkt;
                BeginnZeitpunkt = store;
            }
        }
        #endregion

        [XMLParser(0, 1, "")]
        public DateTime BeginnZeitpunkt
        {
            get => _beginnZeitpunkt;
            set
            {
                // Dates before 1900-01-01 are raised to it, except MinValue, which stays as
                // "unset"; dates after 2300-01-01 are cleared to MinValue.
                if (value < new DateTime(1900, 1, 1))
                {
                    if (value.IsNotMinValue())
                    {
                        value = new DateTime(1900, 1, 1);
                    }
                }
                else if (value > new DateTime(2300, 1, 1))
                {
                    value = DateTime.MinValue;
                }

                if (_taeglicheZahlung)
                {
                    // In daily mode the time of day is dropped and a change of day counts.
                    if (value.Month != _beginnZeitpunkt.Month || value.Year != _beginnZeitpunkt.Year || value.Day != _beginnZeitpunkt.Day)
                    {
                        DateTime set = new DateTime(value.Year, value.Month, value.Day);
                        Ergebnis.BeginnZeitpunktErrechnet = set;
                        _beginnZeitpunkt = set;

                        RaiseCalculationNeeded();

                        BerechneLetzterWert();

                        OnPropertyChanged(""); // siehe OPC0
                    }
                }
                else if (value.Month != _beginnZeitpunkt.Month || value.Year != _beginnZeitpunkt.Year)
                {
                    DateTime set = new DateTime(value.Year, value.Month, 1);
                    Ergebnis.BeginnZeitpunktErrechnet = set;
                    _beginnZeitpunkt = set;

                    RaiseCalculationNeeded();

                    BerechneLetzterWert();

                    OnPropertyChanged(""); // siehe OPC0
                }
                // Runs even when the date was unchanged, so an inverted pair is fixed on every
                // assignment.
                ExchangeBeginn();
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime EndZeitpunkt
        {
            get => _endZeitpunkt;
            set
            {
                // The end date has no lower clamp; only dates after 2300-01-01 are cleared to
                // MinValue.
                if (value > new DateTime(2300, 1, 1))
                {
                    value = DateTime.MinValue;
                }

                if (_taeglicheZahlung)
                {
                    if (value.Month != _endZeitpunkt.Month || value.Year != _endZeitpunkt.Year || value.Day != _endZeitpunkt.Day)
                    {
                        DateTime set = new DateTime(value.Year, value.Month, value.Day);
                        Ergebnis.EndZeitpunktErrechnet = set;
                        _endZeitpunkt = set;

                        RaiseCalculationNeeded();

                        BerechneLetzterWert();

                        OnPropertyChanged(""); // siehe OPC0
                    }
                }
                else if (value.Month != _endZeitpunkt.Month || value.Year != _endZeitpunkt.Year)
                {
                    DateTime set = new DateTime(value.Year, value.Month, 1);
                    Ergebnis.EndZeitpunktErrechnet = set;
                    _endZeitpunkt = set;

                    RaiseCalculationNeeded();

                    BerechneLetzterWert();

                    OnPropertyChanged(""); // siehe OPC0
                }
                ExchangeBeginn();
            }
        }
        #endregion

        #region resorted
        /// <summary>
        /// Copies the stored fields into an existing instance without setters, so no recalculation
        /// or notification is raised; ID, FP24ID and ExternalID are not copied, and Ergebnis is
        /// copied into the target's own Ergebnis object.
        /// </summary>
        public void CopyValues(ZahlungsstromDetail retval)
        {
            retval._aktiv = _aktiv;
            retval._beginnZeitpunkt = _beginnZeitpunkt;
            retval._betrag = _betrag;
            retval._betragAG = _betragAG;
            retval._dynamik = _dynamik;
            retval._endZeitpunkt = _endZeitpunkt;
            retval._dynamikIntervall = _dynamikIntervall;

            retval._taeglicheZahlung = _taeglicheZahlung;
            retval._zahlungsweise = _zahlungsweise;

            Ergebnis.CopyValues(retval.Ergebnis);
        }

        public ZahlungsstromDetail DeepCopy()
        {
            // MemberwiseClone would leave both instances sharing one Ergebnis, so it is replaced
            // by its own deep copy.
            var retval = this.MemberwiseClone() as ZahlungsstromDetail;

            retval.Ergebnis = Ergebnis.DeepCopy();

            return retval;
        }
        #endregion

        #region Berechnungsfunktionen

        public void BerechneLetzterWert()
        {
            // The check on _dynamikIntervall also keeps the divisor 12 * _dynamikIntervall from
            // being zero.
            if (_dynamik != 0 && _dynamikIntervall != 0)
            {
                int anzahlMonateDifferenz = Ergebnis.EndZeitpunktErrechnet.MonateGesamt() - Ergebnis.BeginnZeitpunktErrechnet.MonateGesamt();
                // The month difference is divided by whole intervals in integer division, so
                // partial intervals add no growth. Example: amount 100, rate 3, interval 1,
                // difference 30 months: 30 / 12 = 2, result 100 * 1.03^2 = 106.09.
                Ergebnis.letzterWert = _betrag * Math.Pow(1.0 + _dynamik * 0.01, anzahlMonateDifferenz / (12 * _dynamikIntervall));
            }
            else
            {
                Ergebnis.letzterWert = _betrag;
            }
        }

        public void UpdateErgebnisse()
        {
            // Monat mode forces growth off and end = begin, both in the fields and in the computed
            // results, and disables the end and growth inputs.
            if (_zahlungsweise == eZahlungsweise.Monat)
            {
                _dynamik = 0;
                _endZeitpunkt = BeginnZeitpunkt;

                Ergebnis.IsEndeEnabled = false;
                Ergebnis.IsDynamikEnabled = false;

                Ergebnis.EndZeitpunktErrechnet = Ergebnis.BeginnZeitpunktErrechnet;
                // This assigns the same AlterErgebnis object, so EndAlter and BeginnAlter share
                // one instance afterwards.
                Ergebnis.EndAlter = Ergebnis.BeginnAlter;
            }
            else
            {
                Ergebnis.IsEndeEnabled = true;
                Ergebnis.IsDynamikEnabled = true;
            }

            // The duration is rebuilt from the computed dates in both modes.
            Ergebnis.Dauer = AlterErgebnis.Erstelle(Ergebnis.BeginnZeitpunktErrechnet, Ergebnis.EndZeitpunktErrechnet, true);
        }
        #endregion

        #region Felder
        private double _betrag;

        private double _betragAG;

        private double _dynamik;

        /// <summary>
        /// Counted in years: BerechneLetzterWert uses 12 * _dynamikIntervall months per growth
        /// step.
        /// </summary>
        private int _dynamikIntervall = 1;

        private DateTime _beginnZeitpunkt = DateTime.MinValue;

        private DateTime _endZeitpunkt = DateTime.MinValue;

        /// <summary>
        /// in diesem Fall gibt es auch einen täglichen Zeitpunkt
        /// </summary>
        private bool _taeglicheZahlung;

        private bool _aktiv = true;
        #endregion
    }
    #endregion
}
