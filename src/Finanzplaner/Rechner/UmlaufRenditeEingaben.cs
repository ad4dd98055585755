/*
 * Holds three bindable inputs, two flags and a guarantee level, whose setters notify only on an
 * actual change. Choosing any guarantee level other than keins also switches
 * EntwicklungHoechstrechnungszins on, so the two are linked in one direction.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class UmlaufRenditeEingaben : ViewModelBase
    {
        private bool _entwicklungHQuote;

        private bool _inflationsRateZeigen;

        private eGarantieNiveau _garantieNiveau;

        public UmlaufRenditeEingaben()
        {
        }

        /// <summary>
        /// Writes the new instance's private fields directly, so the GarantieNiveau rule does not
        /// run. The copy keeps the combination as it stands, including a level whose flag was
        /// switched off afterwards.
        /// </summary>
        public UmlaufRenditeEingaben DeepCopy()
        {
            var reineEingabeNeu = new UmlaufRenditeEingaben()
            {
                _entwicklungHQuote = _entwicklungHQuote,
                _inflationsRateZeigen = _inflationsRateZeigen,
                _garantieNiveau = _garantieNiveau
            };

            return reineEingabeNeu;
        }

        [XMLParser]
        public bool EntwicklungHoechstrechnungszins
        {
            get
            {
                return _entwicklungHQuote;
            }
            set
            {
                if (value != _entwicklungHQuote)
                {
                    _entwicklungHQuote = value;
                    OnPropertyChanged(nameof(EntwicklungHoechstrechnungszins));
                }
            }
        }

        [XMLParser]
        public bool InflationsrateZeigen
        {
            get
            {
                return _inflationsRateZeigen;
            }
            set
            {
                if (value != _inflationsRateZeigen)
                {
                    _inflationsRateZeigen = value;
                    OnPropertyChanged(nameof(InflationsrateZeigen));
                }
            }
        }

        [XMLParser]
        public eGarantieNiveau GarantieNiveau
        {
            get
            {
                return _garantieNiveau;
            }
            set
            {
                if (value != _garantieNiveau)
                {
                    _garantieNiveau = value;
                    // The public setter turns the flag on, so listeners hear about
                    // EntwicklungHoechstrechnungszins before GarantieNiveau. Setting the level
                    // back to keins leaves the flag on.
                    if (value != eGarantieNiveau.keins && !_entwicklungHQuote)
                    {
                        EntwicklungHoechstrechnungszins = true;
                    }

                    OnPropertyChanged(nameof(GarantieNiveau));
                }
            }
        }
    }
}
