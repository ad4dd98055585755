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
    /// The list of salary optimisations (Gehaltsoptimierungen, as childGehaltsoptimierungenViewModel
    /// shows it): each component with its wage-tax and social-insurance treatment and how its amount
    /// is entered, then the notice that goes with the list. The print object has no sections.
    /// </summary>
    internal sealed class GehaltsoptimierungReport : RechnerTabellenReport
    {
        private readonly Gehaltsoptimierungen optimierungen = new Gehaltsoptimierungen();

        internal GehaltsoptimierungReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Gehaltsoptimierungen")
        {
        }

        internal DWrapper Render(gehaltsoptimierung_print_object po)
        {
            List<string[]> rows = new List<string[]>() { new[] { "Baustein", "Lohnsteuer", "Sozialversicherung", "Betrag" } };
            rows.AddRange(optimierungen.Liste.Select(o => new[] { o.Bezeichnung, o.Lohnsteuer, o.Sozialversicherung, o.Betrag }));
            List<double> widths = new List<double>() { 5, 4, 3.5, 4 };
            Tabelle("Gehaltsoptimierungen", widths, rows, false, false);
            Text("Wichtiger Hinweis", optimierungen.WichtigerHinweis);

            return Abschliessen(false, false, Assignment.keine);
        }
    }
}
