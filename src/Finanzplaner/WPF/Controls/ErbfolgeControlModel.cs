using System;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Was die Stammbaum-Darstellung (ErbfolgeDarstellungControl) zum Zeichnen und Bearbeiten
    /// braucht: die Personen und Beziehungen der Erbfolge-Eingaben, den Erblasser und die Aktionen
    /// des View-Models, die das Kontextmenü einer Person oder Beziehung auslöst.
    /// </summary>
    public sealed class ErbfolgeControlModel
    {
        public FpList<StammbaumPerson> Personen { get; set; }

        public FpList<StammbaumPersonBeziehung> Beziehungen { get; set; }

        public int ErblasserID { get; set; }

        public Action<StammbaumPerson> SetIsDeadAction { get; set; }

        public Action<StammbaumPerson> SetIsNotDeadAction { get; set; }

        public Action<StammbaumPerson> SetIsAusschlagendAction { get; set; }

        public Action<StammbaumPerson> SetIsNotAusschlagendAction { get; set; }

        /// <summary>Löscht die Beziehung von der ersten zur zweiten Person (IDs).</summary>
        public Action<int, int> DeleteBeziehnungAction { get; set; }

        public Action<StammbaumPerson> DeletePersonAction { get; set; }

        public Action<StammbaumPerson> ErblasserFestlegenAction { get; set; }

        /// <summary>
        /// Legt zur Person einen Verwandten der Art an (gemeinsam: mit dem Ehepartner; der letzte
        /// Wert kennzeichnet einen rekursiven Aufruf).
        /// </summary>
        public Action<StammbaumPerson, eVerwandschaftsverhaeltnisDetail, bool, bool> AddPersonAction { get; set; }
    }
}
