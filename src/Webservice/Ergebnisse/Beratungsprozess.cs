/*
 * Serializable consultation-process result whose conversion from the core Beratungsprozess accepts
 * the object but sets no state.
 */
using System;
using Finanzplaner.Kundenverwaltung;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Beratungsprozess
    {
        public Beratungsprozess()
        {
        }
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Beratungsprozess f)
        {
        }
    }
}
