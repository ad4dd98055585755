/*
 * Checks how the full salary calculator moves the single bAV inputs of older files into the first
 * new bAV plan, and how it adjusts the print dialog to the plans that exist. The move happens only
 * while the first plan is still empty, and it clears the old fields afterwards, so repeated calls
 * cannot overwrite later edits. The print dialog hides and unchecks the sections of plans that
 * were not entered.
 */
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The salary calculator's handling of older files' bAV inputs and of the print dialog.
    /// </summary>
    public class GehaltsrechnerTests
    {
        [Fact]
        public void OlderFileBavInputsMoveIntoTheFirstNewPlanOnlyOnce()
        {
            var fall = new Fall(false);
            bAVAngaben b = fall.Kunde.bAVAngaben;
            b.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.Direktversicherung;
            b.bAV_ANAnteil = 100;
            b.bAV_AGAnteil = 50;
            b.bAV_VWL_Umschichten = true;
            var rechner = new GehaltsrechnerKomplett(fall);

            // The first call moves the old inputs. The edit to 120 then stands for a change made
            // in the new plan.
            rechner.CopybavAngaben(fall.Kunde);
            b.neuebAV1.bAV_ANAnteil = 120;
            // The second call must not copy the old 100 back over the 120, because the first call
            // left the old fields empty.
            rechner.CopybavAngaben(fall.Kunde);

            Assert.Equal(eDurchfuehrungsweg_bAV.Direktversicherung, b.neuebAV1.Durchfuehrungsweg);
            Assert.Equal(120, b.neuebAV1.bAV_ANAnteil);
            Assert.Equal(50, b.neuebAV1.bAV_AGAnteil);
            // The old flag true becomes JA_Komplett in the new plan.
            Assert.Equal(eVWLUmschichtung.JA_Komplett, b.neuebAV1.bAV_VWL_Umschichten);
            // After the move the old path reads keiner, which is what keeps a later call from
            // moving the inputs again.
            Assert.Equal(eDurchfuehrungsweg_bAV.keiner, b.Durchfuehrungsweg);
        }

        [Fact]
        public void OlderFileBavInputsLeaveAPlanAlreadyChosenAlone()
        {
            var fall = new Fall(false);
            bAVAngaben b = fall.Kunde.bAVAngaben;
            b.neuebAV1.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.Pensionskasse;
            b.neuebAV1.bAV_ANAnteil = 80;
            b.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.Direktversicherung;
            b.bAV_ANAnteil = 100;

            // The first new plan already has a path, so the old Direktversicherung inputs are not
            // copied into it.
            new GehaltsrechnerKomplett(fall).CopybavAngaben(fall.Kunde);

            Assert.Equal(eDurchfuehrungsweg_bAV.Pensionskasse, b.neuebAV1.Durchfuehrungsweg);
            Assert.Equal(80, b.neuebAV1.bAV_ANAnteil);
        }

        [Fact]
        public void PrintDialogHidesAndUnchecksSectionsTheCalculationHasNoContentFor()
        {
            var fall = new Fall(false);
            fall.Kunde.bAVAngaben.neuebAV1.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.Direktversicherung;
            var zweiteBav = new print_args_entry("Nach neuen bAVs", true);
            var ersteBav = new print_args_entry("Nach neuer bAV", true);
            var po = new print_object();
            po.PrintArgsList = new List<print_args_entry>
            {
                new print_args_entry("Rentenhochrechnung neue bAV", true),
                new print_args_entry("Lohn-/Gehaltszettel", true, new List<print_args_entry> { ersteBav, zweiteBav })
            };

            // Only the first new plan is entered: its payslip subsection stays visible and
            // selected, while the one for a second plan is hidden and unchecked.
            new GehaltsrechnerKomplett(fall).ModifyPrintObject(po);

            Assert.True(po.PrintArgsList[0].Show);
            Assert.True(ersteBav.Show);
            Assert.True(ersteBav.selected);
            Assert.False(zweiteBav.Show);
            Assert.False(zweiteBav.selected);
        }
    }
}
