using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// The levies of the salary calculator (insolvency levy U3 and the health insurer's U1/U2): the
    /// employer's levies on the current payslip of the person the calculator is assigned to, as
    /// GehaltsrechnerKomplett computes them from the case's salary inputs, and the U3 rates of the
    /// years up to the forecast year (Rechengroessen.UmlageSatzU3), after the rules the screen shows
    /// (GehaltsrechnerUmlageTexte). The print object has no sections.
    /// </summary>
    internal sealed class InsolvenzgeldumlageReport : RechnerTabellenReport
    {
        private readonly Erwachsener person;
        private readonly GehaltsrechnerKomplettErgebnis ergebnis;

        internal InsolvenzgeldumlageReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Insolvenzgeldumlage")
        {
            person = customerCase.Zuordnungen.EinzelrechnerZuordnung == Assignment.Kunde ? customerCase.Kunde : customerCase.Partner;
            GehaltsrechnerKomplett rechner = new GehaltsrechnerKomplett(customerCase) { Eingabe = daten.Gehaltsrechner };
            rechner.Berechnen(false);
            ergebnis = rechner.Ergebnisse;
        }

        internal DWrapper Render(insolvenzgeldumlage_print_object po)
        {
            GehaltsrechnerErgebnisTeil ag = ergebnis.aktuelle_Abrechnung.ErgebnisseAG;
            List<double> widths = new List<double>() { 12.5, 4 };
            GehaltsrechnerUmlageTexte texte = new GehaltsrechnerUmlageTexte();
            Text(texte.Ueberschrift, string.Join(" ", texte.Aufbringung, texte.Bemessung, texte.Einzug, texte.Umlagesatz));
            Tabelle(PrintHelpers.getHeadlineFuer("Umlagen des Arbeitgebers", customerCase.Zuordnungen.EinzelrechnerZuordnung, customerCase), widths, new List<string[]>()
            {
                new[] { "Abrechnungsmonat", customerCase.Prognosedatum.ToString("MM/yyyy") },
                new[] { "Umlage U1 (" + person.Krankenversicherung.UmlageSatz1.toProzentString(true) + ")", ag.UmlageU1.toEuroString() },
                new[] { "Umlage U2 (" + person.Krankenversicherung.UmlageSatz2.toProzentString(true) + ")", ag.UmlageU2.toEuroString() },
                new[] { "Insolvenzgeldumlage U3 (" + ergebnis.UmlageSatzU3.toProzentString(true) + ")", ag.UmlageU3.toEuroString() },
            });

            List<string[]> saetze = new List<string[]>() { new[] { "Jahr", "Umlagesatz U3" } };
            for (int jahr = 2009; jahr <= customerCase.Prognosedatum.Year; jahr++)
                saetze.Add(new[] { jahr.ToString(), Rechengroessen.UmlageSatzU3(jahr).toProzentString(true) });
            Tabelle("Umlagesätze der Insolvenzgeldumlage", widths, saetze);

            return Abschliessen(false, false, customerCase.Zuordnungen.EinzelrechnerZuordnung);
        }
    }
}
