/*
 * Contract data of a capital investment, adding payments, value estimates, maturity values with
 * two alternatives, return class, payment dates and a norm purpose to the IVertrag3P_VI fields.
 * Value members are nullable, so missing data stays distinct from zero.
 */
using System;
using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.Daten3P.VI
{
    public interface IKapitalanlage3P_VI : IVertrag3P_VI
    {
        double? Einzahlung { get; set; }
        eWertangabe3P_VI? Wertangabe { get; set; }
        double? AktuellerWert { get; set; }
        DateTime? AktuellerWertDatum { get; set; }
        double? WertZumAblauf { get; set; }
        double? WertZumAblaufAlternative1 { get; set; }
        double? WertZumAblaufAlternative2 { get; set; }
        eFinanzAnalyseRenditeKlasse3P_VI? RenditeKlasse { get; set; }
        DateTime? Einzahlungsbeginn { get; set; }
        DateTime? Einzahlungsende { get; set; }
        DateTime? Auszahlungsbeginn { get; set; }
        DateTime? Auszahlungsende { get; set; }
        FinanzAnalyseNormverwendungszweck3P_VI FinanzAnalyseNormZuordnung { get; set; }
        string ToString();
    }
}
