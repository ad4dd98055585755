/*
 * Prints the pension-value table, the average increases and the notice from a Rentenwerte instance
 * created with the report. No calculation method is called; Render reads the instance's list,
 * labels and averages directly. Each part is printed only if its option is set, and Abschliessen
 * closes the document.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// Ausdruck der Rentenwerte (RentenwerteViewModel): die Tabelle der Rentenwerte West und Ost je
    /// Jahr, die durchschnittlichen Steigerungen und der Hinweis, wie die Ansicht sie zeigt.
    /// </summary>
    internal sealed class RentenwerteReport : RechnerTabellenReport
    {
        /// <summary>
        /// Created without case data, so every figure printed comes from this instance rather than
        /// from the case.
        /// </summary>
        private readonly Rentenwerte rechner = new Rentenwerte();

        internal RentenwerteReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "Rentenwerte")
        {
        }

        internal DWrapper Render(rentenwerte_print_object po)
        {
            // Adds one row per entry of ListeRentenwerte, in three columns of 4.0. The last
            // argument, which carries the ∑ row in PkvGkvReport, is null here.
            if (po.is_option_set(rentenwerte_print_object._print_rentenwerte_str))
                Jahrestabelle(rechner.BeschriftungChart, new[] { 4.0, 4.0, 4.0 }, new[] { "Jahr", "Rentenwert West", "Rentenwert Ost" },
                    rechner.ListeRentenwerte.Select(r => new[] { r.Jahr.ToString(), r.RentenwertWest.toEuroString(), r.RentenwertOst.toEuroString() }).ToList(), null);
            // Six rows, each pairing a label with the West and Ost average that share its suffix.
            // The widths 8.5 + 4.0 + 4.0 add up to 16.5.
            if (po.is_option_set(rentenwerte_print_object._print_steigerung_str))
                Tabelle(rentenwerte_print_object._print_steigerung_str, new[] { 8.5, 4.0, 4.0 }, new List<string[]>
                {
                    new[] { "", "West", "Ost" },
                    new[] { rechner.BeschriftungSteigerung1, rechner.DurchschnittlicheSteigerung1.toProzentString(), rechner.DurchschnittlicheSteigerungOst1.toProzentString() },
                    new[] { rechner.BeschriftungSteigerung3, rechner.DurchschnittlicheSteigerung3.toProzentString(), rechner.DurchschnittlicheSteigerungOst3.toProzentString() },
                    new[] { rechner.BeschriftungSteigerung5, rechner.DurchschnittlicheSteigerung5.toProzentString(), rechner.DurchschnittlicheSteigerungOst5.toProzentString() },
                    new[] { rechner.BeschriftungSteigerung10, rechner.DurchschnittlicheSteigerung10.toProzentString(), rechner.DurchschnittlicheSteigerungOst10.toProzentString() },
                    new[] { rechner.BeschriftungSteigerung15, rechner.DurchschnittlicheSteigerung15.toProzentString(), rechner.DurchschnittlicheSteigerungOst15.toProzentString() },
                    new[] { rechner.BeschriftungSteigerung20, rechner.DurchschnittlicheSteigerung20.toProzentString(), rechner.DurchschnittlicheSteigerungOst20.toProzentString() }
                }, true);
            if (po.is_option_set(rentenwerte_print_object._print_hinweis_str))
                Text(rentenwerte_print_object._print_hinweis_str, rechner.HinweisRentenwerte);
            return Abschliessen(po, "Rentenwerte");
        }
    }
}
