/*
 * Tests of the usage statistics. IncreasePrint takes a print object and a StatistikCounterDetail
 * and raises the counter for the calculator that the print object belongs to. GetListForCSVExport
 * lists all counters as tuples whose second item is the count. GetShortInfo and FillValues write
 * the counts to a stored line and read them back.
 */
using System.Linq;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The usage statistics kept in XmlData: prints counted per calculator and the month line
    /// they are stored in.
    /// </summary>
    public class StatistikCounterTests
    {
        [Fact]
        public void PrintCountsUnderItsCalculatorOnly()
        {
            var counter = new StatistikCounter(true);
            var detail = new StatistikCounterDetail();

            counter.IncreasePrint(new pfaendungsschutz_print_object(), detail);

            Assert.Equal(1, detail.Pfeandungsschutz);
            // The counts in the export sum to 1, so no other counter rose.
            Assert.Equal(1, detail.GetListForCSVExport().Sum(t => t.Item2));
        }

        [Fact]
        public void LVRVAnalyseAndRentenwertePrintsCountUnderTheirCalculators()
        {
            var counter = new StatistikCounter(true);
            var detail = new StatistikCounterDetail();

            counter.IncreasePrint(new lvrvanalyse_print_object(), detail);
            counter.IncreasePrint(new rentenwerte_print_object(), detail);

            // No counter of its own for the Rentenwerte: they count with the SV-Rechengrößen.
            Assert.Equal(1, detail.LVRVAnalyse);
            // The Rentenwerte print raised the SV-Rechengrößen counter.
            Assert.Equal(1, detail.SVRechengroessen);
        }

        [Fact]
        public void CountsSurviveTheStoredMonthLine()
        {
            var counter = new StatistikCounter(true);
            // Both details are created with the same arguments, so the stored line is read into a
            // matching detail.
            var detail = new StatistikCounterDetail(2026, 11);
            counter.IncreasePrint(new pfaendungsschutz_print_object(), detail);
            counter.IncreasePrint(new lebenserwartung_print_object(), detail);
            counter.IncreasePrint(new lebenserwartung_print_object(), detail);

            var geladen = new StatistikCounterDetail(2026, 11);
            // GetShortInfo writes the counts as a line, and FillValues parses that line into the
            // new detail.
            geladen.FillValues(detail.GetShortInfo());

            // Assert.Equal compares the two lists element by element, so every counter must keep
            // its name, order and count.
            Assert.Equal(detail.GetListForCSVExport(), geladen.GetListForCSVExport());
            // Two Lebenserwartung prints give a count of 2 after loading.
            Assert.Equal(2, geladen.Lebenserwartung);
        }
    }
}
