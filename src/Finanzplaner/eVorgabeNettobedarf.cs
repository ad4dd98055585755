/*
 * Ways to set the net requirement: a fixed amount, a percentage of net or of gross income, or the
 * DIN norm of 80 percent of net.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVorgabeNettobedarf
    {
        [Finanzplaner.Allgemein.StringValue("als Betrag vorgeben")]
        AlsBetrag,
        [Finanzplaner.Allgemein.StringValue("in Prozent vom Netto")]
        inProzent,
        [Finanzplaner.Allgemein.StringValue("DIN-Norm (80% vom Netto)")]
        DINNorm80Prozent,
        [Finanzplaner.Allgemein.StringValue("in Prozent vom Brutto")]
        inProzentVomBrutto
    }
}
