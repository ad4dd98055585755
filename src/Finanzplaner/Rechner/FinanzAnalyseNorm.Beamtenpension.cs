using System;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Das Näherungsverfahren für die Pension eines Beamten, für den keine Beamtenpension erfasst
    /// ist (Istwert der Altersvorsorge): der Versorgungssatz aus der Dienstzeit bis zum gewünschten
    /// Ruhestandsbeginn nach BeamtVG (PensionsHelper, 1,79375 % je Dienstjahr), mindestens 35 %,
    /// höchstens 71,75 %, auf das monatliche Bruttogehalt als ruhegehaltsfähige Dienstbezüge.
    /// Unter 5 Jahren Dienstzeit besteht kein Anspruch.
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        private double BeamtenpensionNaeherungsverfahren(Erwachsener person)
        {
            PensionsHelperErgebnis pension = PensionsHelper.Berechnen(person, fall.Prognosedatum, ePensiontyp.Ruhegehalt);
            if (pension.DauerDienstzeit.Jahre < 5)
                return 0.0;
            double versorgungssatz = Math.Min(BeamtenPension.HoechstVersorgungssatz, Math.Max(BeamtenPension.MindestVersorgungssatz, pension.Versorgungssatz));
            return person.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt / 12.0 * versorgungssatz / 100.0;
        }
    }
}
