/*
 * Holds the result of AbschlussKrankenversicherungDaten.Erstelle as three settable properties,
 * with no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.RechnerOnline
{
    /// <summary>
    /// Ergebnis von <see cref="AbschlussKrankenversicherungDaten.Erstelle"/>: Hinweistext, die
    /// Namen der Zusatzversicherungen und ihre Einzelheiten.
    /// </summary>
    public class AbschlussKrankenversicherungDatenErgebnisse
    {
        public AbschlussKrankenversicherungDatenErgebnisse()
        {
        }

        public String Hinweis
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor creates neither list, so both stay null until a caller assigns them.
        /// </summary>
        public List<String> Zusatzversicherungen
        {
            get;
            set;
        }

        public List<AbschlussKrankenversicherungZusatzversicherung> MoeglicheZusatzversicherungen
        {
            get;
            set;
        }
    }
}
