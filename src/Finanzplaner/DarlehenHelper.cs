using System;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// Loans of a case as the Finanzanalyse reads them.
    /// </summary>
    public static class DarlehenHelper
    {
        /// <summary>
        /// The monthly rates of a person's active property loans on let property that are repaid
        /// by the person's desired pension start: in retirement they no longer reduce the rental
        /// income. A loan counts for a let property when its property is not fully used by the
        /// owners (or when it names no property of the case).
        /// </summary>
        public static double GetWegfallImmodarelehenImRuhestand(Fall fall, eZuordnung zuordnung)
        {
            Erwachsener person = fall.GetPersonFromZuordnung(zuordnung);
            DateTime rentenbeginn = Rentenangaben.RentenbeginnZeitpunktFuerBerechnung(person.Rentenangaben);
            double summe = 0;
            foreach (Finanzierungsrechner.Finanzierungsrechner darlehen in fall.Darlehen.Liste)
            {
                var eingaben = darlehen.Eingaben;
                if (!eingaben.Aktiv || eingaben.Zuordnung != zuordnung || darlehen.DarlehenTyp != eDarlehenTyp.ImmobilienDarlehen)
                    continue;
                Immobilie immobilie = null;
                foreach (Immobilie i in fall.Immobilien.Liste)
                {
                    if (!string.IsNullOrEmpty(eingaben.ImmobilienFP24ID) && i.FP24ID == eingaben.ImmobilienFP24ID)
                        immobilie = i;
                }
                if (immobilie != null && immobilie.AnteilEigennutzung >= 100)
                    continue;
                DateTime tilgung = darlehen.Ergebnis.Datum_Darlehnstilgung;
                if (tilgung == DateTime.MinValue || tilgung > rentenbeginn)
                    continue;
                summe += eingaben.Annuitaet * ZahlungsweiseHelper.ZahlungenImJahr(eingaben.Zahlungsweise_Annuitaet) / 12.0;
            }
            return summe;
        }
    }
}
