/*
 * Holds a NeueSonstigeVersicherungen container, which the constructor allocates so that it is
 * never null on a new instance.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class VersorgungsstatusEingaben
    {
        #region Felder

        public SonstigeVersicherungen NeueSonstigeVersicherungen;

        #endregion

        #region Methoden

        public VersorgungsstatusEingaben()
        {
            NeueSonstigeVersicherungen = new SonstigeVersicherungen();
        }

        /// <summary>
        /// Makes sure NeueSonstigeVersicherungen exists, creating it only when null. An existing
        /// instance is kept as it is.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.VersorgungsstatusEingaben f)
        {
            if (NeueSonstigeVersicherungen == null) NeueSonstigeVersicherungen = new SonstigeVersicherungen();
        }

        #endregion
    }
}
