/*
 * Holds customer requirement settings for five coverage areas. For each area,
 * BedarfsvorgabeDetails records whether a deviating requirement applies and how it is expressed:
 * as an amount, as a percentage of net, as a percentage of gross, or otherwise as 80% of net.
 * BedarfBestimmen writes the resulting requirement into a separate results object, and GetText
 * builds a summary from it. The flag and mode setters also switch visibility values in the
 * results, so a bound view shows the matching inputs. Bedarfsvorgaben bundles five such detail
 * objects and re-raises their change notifications as its own.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Per-area settings; computed values live in Ergebnisse and change only when BedarfBestimmen
    /// is called, not when a setting changes.
    /// </summary>
    public class BedarfsvorgabeDetails : ViewModelBase, IDeepCopy<BedarfsvorgabeDetails>
    {
        private BedarfsvorgabeDetailsErgebnisse _ergebnisse;
        public BedarfsvorgabeDetailsErgebnisse Ergebnisse
        {
            get { return _ergebnisse; }
            set { _ergebnisse = value; }
        }

        public BedarfsvorgabeDetails()
        {
            // Creating the results here keeps the setters below, which write visibility into
            // Ergebnisse, from meeting a null.
            Ergebnisse = new BedarfsvorgabeDetailsErgebnisse();
        }

        [XMLParser()]
        public bool AbweichendeVersorgung
        {
            get => _abweichendeVorgabe;
            set
            {

                // Skipping equal values prevents redundant change notifications and visibility
                // updates.
                if (value == _abweichendeVorgabe) return;

                _abweichendeVorgabe = value;

                OnPropertyChanged(nameof(AbweichendeVersorgung));

                // The field starts false and ZeigeEingaben starts Collapsed, so flag and
                // visibility agree until the first change.
                Ergebnisse.ZeigeEingaben = _abweichendeVorgabe ? eVisibility.Visible : eVisibility.Collapsed;
            }
        }

        private bool _abweichendeVorgabe = false;

        /// <summary>
        /// Example with netto 2000 and brutto 3000: with no deviation the result is 2000 and 100.
        /// AlsBetrag with Nettobedarf 1500 gives 1500 and 75. inProzent with 60 gives 1200 and 60.
        /// inProzentVomBrutto with 60 gives 1800 and 60. Any other mode gives 1600 and 80.
        /// </summary>
        public void BedarfBestimmen(double netto, double brutto)
        {
            if (!_abweichendeVorgabe)
            {
                Ergebnisse.Bedarf = netto;
                Ergebnisse.WertInProzent = 100;
            }
            else
            {
                if (_vorgabeAls == eVorgabeNettobedarf.AlsBetrag)
                {
                    Ergebnisse.Bedarf = _nettobedarf;
                    // The zero check avoids a double division that would yield infinity or NaN.
                    // Rounding keeps two decimals, for example 1000 of 3000 gives 33.33.
                    if (netto != 0) Ergebnisse.WertInProzent = Math.Round(_nettobedarf / netto * 100, 2); else Ergebnisse.WertInProzent = 0;
                }
                else if (_vorgabeAls == eVorgabeNettobedarf.inProzent)
                {
                    // The factor 0.01 turns the stored percentage into a fraction of net.
                    Ergebnisse.Bedarf = netto * _vorgabeInProzent * 0.01;
                    Ergebnisse.WertInProzent = _vorgabeInProzent;

                }
                else if (_vorgabeAls == eVorgabeNettobedarf.inProzentVomBrutto)
                {
                    Ergebnisse.Bedarf = brutto * _vorgabeInProzent * 0.01;
                    Ergebnisse.WertInProzent = _vorgabeInProzent;

                }
                else
                {
                    // Every mode not matched above falls back to a fixed 80% of net.
                    Ergebnisse.Bedarf = netto * 0.8;
                    Ergebnisse.WertInProzent = 80;
                }
            }
        }

        [XMLParser()]
        public eVorgabeNettobedarf VorgabeAls
        {
            get => _vorgabeAls;
            set
            {
                if (value == _vorgabeAls) return;

                _vorgabeAls = value;
                OnPropertyChanged(nameof(VorgabeAls));

                // Only AlsBetrag shows the euro input, and both percentage modes show the percent
                // input. Any other mode hides both, since its value is fixed.
                if (_vorgabeAls == eVorgabeNettobedarf.AlsBetrag)
                {
                    Ergebnisse.ZeigeEingabeEuro = eVisibility.Visible;
                    Ergebnisse.ZeigeEingabeProzent = eVisibility.Collapsed;
                }
                else if (_vorgabeAls == eVorgabeNettobedarf.inProzent || _vorgabeAls == eVorgabeNettobedarf.inProzentVomBrutto)
                {
                    Ergebnisse.ZeigeEingabeEuro = eVisibility.Collapsed;
                    Ergebnisse.ZeigeEingabeProzent = eVisibility.Visible;
                }
                else
                {
                    Ergebnisse.ZeigeEingabeEuro = eVisibility.Collapsed;
                    Ergebnisse.ZeigeEingabeProzent = eVisibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// The default mode matches the Nettobedarf input that the AlsBetrag branch uses.
        /// </summary>
        private eVorgabeNettobedarf _vorgabeAls = eVorgabeNettobedarf.AlsBetrag;

        [XMLParser()]
        public double Nettobedarf
        {
            get => _nettobedarf;
            set
            {
                // The value is passed by reference to MinMaxHelper.CheckMinMax with the limit
                // 50000. The comparison and the stored value use the value as it stands after that
                // call.
                MinMaxHelper.CheckMinMax(ref value, 50000);

                if (value == _nettobedarf) return;

                _nettobedarf = value;

                OnPropertyChanged(nameof(Nettobedarf));
            }
        }

        private double _nettobedarf = 0.0;

        [XMLParser()]
        public double VorgabeInProzent
        {
            get => _vorgabeInProzent;
            set
            {
                // As with Nettobedarf, the value goes through CheckMinMax, here with the limit
                // 100, before it is compared and stored.
                MinMaxHelper.CheckMinMax(ref value, 100);

                if (value == _vorgabeInProzent) return;

                _vorgabeInProzent = value;

                OnPropertyChanged(nameof(VorgabeInProzent));
            }
        }

        /// <summary>
        /// A default of 100 means a percentage mode starts at the full base amount until a value is
        /// entered.
        /// </summary>
        public double _vorgabeInProzent = 100;

        /// <summary>
        /// Copies backing fields directly, so no change notifications fire and the visibility logic
        /// in the setters is not re-run. The visibility state comes from the copied results
        /// instead.
        /// </summary>
        public BedarfsvorgabeDetails DeepCopy()
        {
            BedarfsvorgabeDetails retVal = new BedarfsvorgabeDetails();

            retVal._abweichendeVorgabe = _abweichendeVorgabe;
            retVal._nettobedarf = _nettobedarf;
            retVal._vorgabeInProzent = _vorgabeInProzent;
            retVal._vorgabeAls = _vorgabeAls;

            retVal.Ergebnisse = Ergebnisse.DeepCopy();

            return retVal;
        }

        /// <summary>
        /// Returns an empty string when no deviation is set. In the amount mode, the shown
        /// percentage and the euro values of the percentage modes come from the last
        /// BedarfBestimmen call, so calling it first keeps the text current.
        /// </summary>
        public string GetText()
        {
            if (!_abweichendeVorgabe)
            {
                return "";
            }
            else
            {
                if (_vorgabeAls == eVorgabeNettobedarf.AlsBetrag)
                {
                    return "abweichender Bedarf (in €): " + Extensions.toEuroString(_nettobedarf, eStringFormatZero.value, false) + " (" + Extensions.toProzentString(Ergebnisse.WertInProzent, true) + ")";
                }
                else if (_vorgabeAls == eVorgabeNettobedarf.inProzent)
                {
                    return "abweichender Bedarf (in % v. Netto): " + Extensions.toEuroString(Ergebnisse.Bedarf, eStringFormatZero.value, false) + " (" + Extensions.toProzentString(_vorgabeInProzent, true) + ")";
                }
                else if (_vorgabeAls == eVorgabeNettobedarf.inProzentVomBrutto)
                {
                    return "abweichender Bedarf (in % v. Brutto): " + Extensions.toEuroString(Ergebnisse.Bedarf, eStringFormatZero.value, false) + " (" + Extensions.toProzentString(_vorgabeInProzent, true) + ")";
                }
                else
                {
                    // This branch matches the 80% fallback in BedarfBestimmen, so the percentage
                    // is written as a fixed text.
                    return "abweichender Bedarf gem. DIN-Norm (80% v. Netto): " + Extensions.toEuroString(Ergebnisse.Bedarf, eStringFormatZero.value, false) + " (80 %)";
                }
            }
        }

    }

    /// <summary>
    /// View-facing results: the computed requirement, its percentage and three visibility values
    /// that drive which inputs are shown.
    /// </summary>
    public class BedarfsvorgabeDetailsErgebnisse : ViewModelBase
    {
        private double _bedarf;
        public double Bedarf
        {
            get => _bedarf; set
            {
                if (value == _bedarf) return;

                _bedarf = value;
                OnPropertyChanged(nameof(Bedarf));
            }
        }

        /// <summary>
        /// The backing field name differs from the property name, and DeepCopy copies this field.
        /// </summary>
        private double _istInProzent;
        public double WertInProzent
        {
            get => _istInProzent; 
            set
            {
                if (value == _istInProzent) return;

                _istInProzent = value;
                OnPropertyChanged(nameof(WertInProzent));
            }
        }

        private eVisibility _zeigeEingaben = eVisibility.Collapsed;
        public eVisibility ZeigeEingaben
        {
            get => _zeigeEingaben;
            set
            {
                if (value == _zeigeEingaben) return;

                _zeigeEingaben = value;
                OnPropertyChanged(nameof(ZeigeEingaben));
            }
        }
  
        /// <summary>
        /// Unlike the other visibility fields, this one has no initializer and starts at the enum's
        /// default value.
        /// </summary>
        private eVisibility _zeigeEingabeEuro;
        public eVisibility ZeigeEingabeEuro
        {
            get => _zeigeEingabeEuro;
            set
            {
                if (value == _zeigeEingabeEuro) return;

                _zeigeEingabeEuro = value;
                OnPropertyChanged(nameof(ZeigeEingabeEuro));
            }
        }

        private eVisibility _zeigeEingabeProzent = eVisibility.Collapsed;
        public eVisibility ZeigeEingabeProzent
        {
            get => _zeigeEingabeProzent;
            set
            {
                if (value == _zeigeEingabeProzent) return;

                _zeigeEingabeProzent = value;
                OnPropertyChanged(nameof(ZeigeEingabeProzent));
            }
        }

        public BedarfsvorgabeDetailsErgebnisse()
        {
        }

        /// <summary>
        /// Copies fields without raising PropertyChanged, which is enough because the copy has no
        /// listeners yet.
        /// </summary>
        public BedarfsvorgabeDetailsErgebnisse DeepCopy()
        {
            BedarfsvorgabeDetailsErgebnisse retVal = new BedarfsvorgabeDetailsErgebnisse();

            retVal._zeigeEingabeEuro = _zeigeEingabeEuro;
            retVal._zeigeEingabeProzent = _zeigeEingabeProzent;
            retVal._zeigeEingaben = _zeigeEingaben;
            retVal._bedarf = _bedarf;
            retVal._istInProzent = _istInProzent;

            return retVal;
        }
    }

    /// <summary>
    /// Groups the detail settings for five coverage areas and forwards their change notifications
    /// to its own listeners.
    /// </summary>
    public class Bedarfsvorgaben : ViewModelBase
    {
        private BedarfsvorgabeDetails _krankentagegeld;

        [XMLParser()]
        public BedarfsvorgabeDetails Krankentagegeld
        {
            get { return _krankentagegeld; }
            set {
                if (value == _krankentagegeld) return;

                _krankentagegeld = value;

                // Forwards each change of the assigned detail object under the same property name.
                // A listener therefore sees, for example, Nettobedarf without knowing which area
                // raised it.
                value.PropertyChanged += (s, e) => { OnPropertyChanged(e.PropertyName); };
            }
        }

        private BedarfsvorgabeDetails _buem;

        [XMLParser()]
        public BedarfsvorgabeDetails BUEM
        {
            get { return _buem; }
            set {
                if (value == _buem) return;

                _buem = value;

                value.PropertyChanged += (s, e) => { OnPropertyChanged(e.PropertyName); };
            }
        }

        private BedarfsvorgabeDetails _unfall;

        [XMLParser()]
        public BedarfsvorgabeDetails Unfall
        {
            get { return _unfall; }
            set {

                if (value == _unfall) return;

                _unfall = value;

                value.PropertyChanged += (s, e) => { OnPropertyChanged(e.PropertyName); };
            }
        }

        private BedarfsvorgabeDetails _rente;

        [XMLParser()]
        public BedarfsvorgabeDetails Rente
        {
            get { return _rente; }
            set {

                if (value == _rente) return;

                _rente = value;

                value.PropertyChanged += (s, e) => { OnPropertyChanged(e.PropertyName); };
            }
        }

        private BedarfsvorgabeDetails _hinterbliebnenversorgung;

        [XMLParser()]
        public BedarfsvorgabeDetails Hinterbliebnenversorgung
        {
            get { return _hinterbliebnenversorgung; }
            set {

                if (value == _hinterbliebnenversorgung) return;

                _hinterbliebnenversorgung = value;

                value.PropertyChanged += (s, e) => { OnPropertyChanged(e.PropertyName); };
            }
        }

        /// <summary>
        /// The areas are assigned through the setters, so each default detail object gets its
        /// forwarding handler.
        /// </summary>
        public Bedarfsvorgaben()
        {
            Krankentagegeld = new BedarfsvorgabeDetails();
            BUEM = new BedarfsvorgabeDetails();
            Unfall = new BedarfsvorgabeDetails();
            Rente = new BedarfsvorgabeDetails();
            Hinterbliebnenversorgung = new BedarfsvorgabeDetails();
        }

        public Bedarfsvorgaben DeepCopy()
        {
            // The object initializer runs the constructor first, which creates five default
            // details. The setters then replace them with the copies and attach forwarding to
            // those copies.
            return new Bedarfsvorgaben { Krankentagegeld = Krankentagegeld.DeepCopy(), BUEM = BUEM.DeepCopy(), Unfall = Unfall.DeepCopy(), Rente = Rente.DeepCopy(), Hinterbliebnenversorgung = Hinterbliebnenversorgung.DeepCopy() };
        }


    }
}
