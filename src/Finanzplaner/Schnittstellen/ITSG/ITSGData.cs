/*
 * Holds the data read from the ITSG resource: a list of KVErstattung entries and a single number,
 * both marked with XMLParser(0, 1).
 */
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;

using Finanzplaner.Allgemein;

namespace Finanzplaner.Schnittstellen.ITSG
{
    public class ITSGData : ViewModelBase
    {
        private FpList<KVErstattung> _liste = new FpList<KVErstattung>();
        private double _lalala;

        public ITSGData()
        {
            // Replaces the list created by the field initializer, so each new object ends up with
            // an empty list of its own.
            Liste = new FpList<KVErstattung>();
            lala = 23;
        }

        [XMLParser(0, 1)]
        public FpList<KVErstattung> Liste
        {
            get { return _liste; }
            set
            {
                if (value != _liste)
                {
                    _liste = value;
                }
            }
        }

        [XMLParser(0, 1)]
        public double lala
        {
            get { return _lalala; }
            set { _lalala = value; }
        }
    }
}
