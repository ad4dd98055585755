/*
 * Copies the core's basic-pension inputs into a serializable web-service object: the value von,
 * one converted BasisRenteBeitragJahr for each source contribution, and five visibility flags
 * assigned unchanged.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse {
    [Serializable]
    public class BasisRenteEingaben {
        public int von;
        public List<BasisRenteBeitragJahr> Beitraege;
        public eVisibility ZeigeZuVersteurndesEinkommen;
        public eVisibility ZeigeSteuerSatz;
        public eVisibility ZeigeBEG;
        public eVisibility ZeigeAEG;
        public eVisibility ZeigeSoli;


        public BasisRenteEingaben() {
            Beitraege = new List<BasisRenteBeitragJahr>();
        }

        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.BasisRenteEingaben f) {
            von = f.von;
            if (Beitraege == null) { Beitraege = new List<BasisRenteBeitragJahr>(); }
            // Emptying Beitraege before the loop means repeated calls replace the contribution
            // list rather than grow it.
            Beitraege.Clear();
            foreach (var b in f.Beitraege) {
                var e = new BasisRenteBeitragJahr();
                e.fromFinanzplanerKern(b);
                Beitraege.Add(e);
            }
            ZeigeZuVersteurndesEinkommen = f.ZeigeZuVersteurndesEinkommen;
            ZeigeSteuerSatz = f.ZeigeSteuerSatz;
            ZeigeBEG = f.ZeigeBEG;
            ZeigeAEG = f.ZeigeAEG;
            ZeigeSoli = f.ZeigeSoli;
        }
    }
}
