
namespace Finanzplaner {
    /// <summary>
    /// Resolves partner process numbers to the known partner firms used elsewhere in the program.
    /// This is a fixed lookup with no state.
    /// </summary>
    public sealed class KnownCompaniesConverter {

        /// <summary>
        /// Existierende Company Codes und Daten:
        /// Velsavik: 371
        /// 
        /// Die Bayrische: 86346
        /// 
        /// 00-FGFinanzcenter-GmbH: 81218
        /// 
        /// 00-Bonnfinanz-Aktiengesellschaft: 80444
        /// 
        /// 00-EVRENEX-OHG: 80256
        /// 
        /// 00-ALBATROS-AG: 83512
        /// 
        /// 00-globalfinanz-ag: 81743
        /// 
        /// 00-FORMAXX-GMBH: 83230
        ///
        /// 00-ERGO-DIREKT-AKTIENGESELLSCHAFT: 80503
        /// </summary>
        /// <param name="PNR">Bekannte Company Prozess Nummern und deren Company</param>
        /// <returns>Bekannte Company enum zum Process Code</returns>
        public static eKnownCompanies GetCompanyByPNR(int PNR) {
            // Each number maps to exactly one company. Any number not listed here, including zero
            // and negative values, falls through to Undefined. When adding a partner, add both the
            // enum member and a branch here.
            if(PNR == 371) {
                return eKnownCompanies.FP24;
            }else if(PNR == 86346) {
                return eKnownCompanies.DieBayrische;
            }else if(PNR == 81218) {
                return eKnownCompanies.FGFinanz;
            }else if(PNR == 80444) {
                return eKnownCompanies.Bonnfinanz;
            }else if (PNR == 80256) {
                return eKnownCompanies.Evrenex;
            }else if (PNR == 83512) {
                return eKnownCompanies.Albatros;
            }else if (PNR == 81743) {
                return eKnownCompanies.Globalfinanz;
            }else if (PNR == 83230) {
                return eKnownCompanies.Formaxx;
            }else if (PNR == 80503) {
                return eKnownCompanies.Ergo;
            } else {
                // Undefined is the only result for unknown numbers, so callers must treat it as
                // "no special partner" and not as an error.
                return eKnownCompanies.Undefined;
            }
        }
    }
}
