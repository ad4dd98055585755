namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Findet zu einem versicherten Risiko einer Sachversicherung das Objekt des Falls: das
        /// Risiko nennt es über ObjectFP24ID.
        /// </summary>
        private sealed class InsuredRiskFilter
        {
            /// <summary>Das versicherte Risiko, dessen Objekt gesucht wird.</summary>
            public VersicherteRisikoEintrag Risk;

            internal bool MatchesRiskObjectImmobilie(Immobilie immobilie)
            {
                return immobilie.FP24ID == Risk.ObjectFP24ID;
            }

            internal bool MatchesRiskObjectAsset(VermoegensWert vermoegensWert)
            {
                return vermoegensWert.FP24ID == Risk.ObjectFP24ID;
            }
        }
    }
}
