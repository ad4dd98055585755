/*
 * Holds the three free texts of one advice record (reason, customer need and advice given) as
 * change-notifying properties that the XML parser reads and writes. Each setter stores and
 * notifies only when the new string differs by content. DeepCopy builds a fresh instance straight
 * from the fields, so no change events fire and the copy starts with no subscribers; sharing the
 * strings is enough because strings are immutable.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.Common
{
    /// <summary>
    /// Eine Beratungsdokumentation des Falls: Anlass der Beratung, Bedarf des Kunden und der
    /// erteilte Rat, wie sie in die Vorlage der Beratungsdokumentation eingesetzt werden.
    /// </summary>
    public sealed class Beratungsdokumentation : ViewModelBase, IDeepCopy<Beratungsdokumentation>
    {
        private string _Beratungsanlass = String.Empty;
        private string _Kundenbedarf = String.Empty;
        private string _Rat = String.Empty;

        [XMLParser()]
        public string Beratungsanlass
        {
            get { return _Beratungsanlass; }
            set
            {
                // String != compares by content, so assigning an equal text raises no notification
                // and leaves the field as it is.
                if (value != _Beratungsanlass)
                {
                    _Beratungsanlass = value;
                    OnPropertyChanged(nameof(Beratungsanlass));
                }
            }
        }

        [XMLParser()]
        public string Kundenbedarf
        {
            get { return _Kundenbedarf; }
            set
            {
                if (value != _Kundenbedarf)
                {
                    _Kundenbedarf = value;
                    OnPropertyChanged(nameof(Kundenbedarf));
                }
            }
        }

        [XMLParser()]
        public string Rat
        {
            get { return _Rat; }
            set
            {
                if (value != _Rat)
                {
                    _Rat = value;
                    OnPropertyChanged(nameof(Rat));
                }
            }
        }

        public Beratungsdokumentation DeepCopy()
        {
            return new Beratungsdokumentation()
            {
                _Beratungsanlass = _Beratungsanlass,
                _Kundenbedarf = _Kundenbedarf,
                _Rat = _Rat
            };
        }
    }
}
