/*
 * Groups the four Günstigerprüfung partial results (old law, new law, JStG2007, BEG) with the two
 * flags that control whether the last two are shown. It copies them from the core's
 * Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisDetails by delegating each part to
 * that part's own fromFinanzplanerKern.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class GuenstigerpruefungErgebnisDetails
    {
        public GuenstigerpruefungErgebnis_altes_Recht Ergebnis_AltesRecht;
        public GuenstigerpruefungErgebnis_neues_Recht Ergebnis_NeuesRecht;
        public GuenstigerpruefungErgebnis_JStG2007 Ergebnis_JStG2007;
        public GuenstigerpruefungErgebnis_BEG Ergebnis_BEG;
        public Finanzplaner.eVisibility ZeigeErgebnis_JStG2007;
        public Finanzplaner.eVisibility ZeigeErgebnis_BEG;

        /// <summary>
        /// Creating all four parts up front means a new instance never hands null parts to a
        /// serializer or to fromFinanzplanerKern.
        /// </summary>
        public GuenstigerpruefungErgebnisDetails() : base()
        {
            this.Ergebnis_AltesRecht = new GuenstigerpruefungErgebnis_altes_Recht();
            this.Ergebnis_NeuesRecht = new GuenstigerpruefungErgebnis_neues_Recht();
            this.Ergebnis_JStG2007 = new GuenstigerpruefungErgebnis_JStG2007();
            this.Ergebnis_BEG = new GuenstigerpruefungErgebnis_BEG();
        }


        /// <summary>
        /// Each part is re-created if a caller set the public field to null, then filled in place.
        /// The source parts in f must be non-null, since the nested mapping reads their fields
        /// directly.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisDetails f)
        {
            if(this.Ergebnis_AltesRecht == null)
            {
                this.Ergebnis_AltesRecht = new GuenstigerpruefungErgebnis_altes_Recht();
            }
            this.Ergebnis_AltesRecht.fromFinanzplanerKern(f.Ergebnis_AltesRecht);
            if (this.Ergebnis_NeuesRecht == null)
            {
                this.Ergebnis_NeuesRecht = new GuenstigerpruefungErgebnis_neues_Recht();
            }
            this.Ergebnis_NeuesRecht.fromFinanzplanerKern(f.Ergebnis_NeuesRecht);
            if (this.Ergebnis_JStG2007 == null)
            {
                this.Ergebnis_JStG2007 = new GuenstigerpruefungErgebnis_JStG2007();
            }
            this.Ergebnis_JStG2007.fromFinanzplanerKern(f.Ergebnis_JStG2007);
            if (this.Ergebnis_BEG == null)
            {
                this.Ergebnis_BEG = new GuenstigerpruefungErgebnis_BEG();
            }
            this.Ergebnis_BEG.fromFinanzplanerKern(f.Ergebnis_BEG);
            // The flags are copied last, so if a part mapping throws, the flags keep their
            // previous values.
            this.ZeigeErgebnis_JStG2007 = f.ZeigeErgebnis_JStG2007;
            this.ZeigeErgebnis_BEG = f.ZeigeErgebnis_BEG;
        }
    }
}
