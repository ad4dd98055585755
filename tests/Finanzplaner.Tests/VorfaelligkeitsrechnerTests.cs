/*
 * Checks that Vorfaelligkeitsrechner refuses to compute when the fixed-interest period ends before
 * the repayment date. It expects an error text, zero compensation and no year rows.
 */
using System;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class VorfaelligkeitsrechnerTests
    {
        [Fact]
        public void AbloesungNachDemEndeDerSollzinsbindungWirdNichtGerechnet()
        {
            var rechner = new Vorfaelligkeitsrechner();
            rechner.Eingaben.SetzeBeispiel();
            // Starts from the sample inputs and moves only the end of the binding, to one month
            // before the repayment date.
            rechner.Eingaben.EndeDerSollzinsbindung = rechner.Eingaben.TerminDerAbloesung.AddMonths(-1);

            rechner.Berechnen();

            Assert.False(string.IsNullOrEmpty(rechner.Ergebnis.FehlerEndeDerSollzinsbindung));
            Assert.Equal(0, rechner.Ergebnis.Vorfaelligkeitsentschaedigung);
            Assert.Empty(rechner.Ergebnis.Jahre);
        }
    }
}
