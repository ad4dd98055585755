/*
 * Holds one calculator entry for a topic: a flag for whether it is the user's own calculator, the
 * calculator text and a link, each marked for XML serialization through XMLParser. Only Rechner
 * raises a change notification, and DeepCopy builds a new instance through the public setters.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;


namespace Finanzplaner.Rechner
{
    public sealed class BeratungsManagerRechner : ViewModelBase
    {
        private bool _EigenerRechner = false;
        [XMLParser(0, 1)]
        public bool EigenerRechner
        {
            get
            {
                return _EigenerRechner;
            }
            set
            {
                _EigenerRechner = value;
            }
        }
        private string _Rechner = string.Empty;
        [XMLParser]
        public string Rechner
        {
            get
            {
                return _Rechner;
            }
            set
            {
                if (value != _Rechner)
                {
                    _Rechner = value;
                    OnPropertyChanged("Rechner");
                }
            }
        }
        private string _Link;
        [XMLParser]
        public string Link
        {
            get { return _Link; }
            set { _Link = value; }
        }
        /// <summary>
        /// Copies the three values into a fresh instance; strings are immutable, so the copy shares
        /// nothing that can change under the original.
        /// </summary>
        public BeratungsManagerRechner DeepCopy()
        {
            return new BeratungsManagerRechner()
            {
                EigenerRechner = EigenerRechner,
                Rechner = Rechner,
                Link = Link
            };
        }
    }
}
