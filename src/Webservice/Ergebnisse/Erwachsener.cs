/*
 * Builds a serializable copy of an Erwachsener from the Finanzplaner core object. The constructor
 * allocates every nested part. fromFinanzplanerKern then copies VisibilityBeamter, Ergebnisse and
 * GeburtsdatumFuerBerechnung directly and hands each nested part to that part's own
 * fromFinanzplanerKern. A nested part is reused when present and created only when null, so the
 * method can run on a fresh instance or on one filled by an earlier call.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Erwachsener
    {
        public Finanzplaner.eVisibility VisibilityBeamter;
        /// <summary>
        /// Ergebnisse uses the Finanzplaner type itself rather than a Webservice.Ergebnisse
        /// counterpart, so it is assigned directly instead of being mapped.
        /// </summary>
        public Finanzplaner.Kundenverwaltung.ErwachsenerErgebnisse Ergebnisse;
        public Zusatzangaben Zusatzangaben;
        public LVRechnerEingaben LVRechnerEingaben;
        public Gehaltsangaben Gehaltsangaben;
        public SVAngaben SVAngaben;
        public KV Krankenversicherung;
        public KV KrankenversicherungImRuhestand;
        public Riesterangaben Riesterangaben;
        public VersorgungsstatusEingaben VersorgungsstatusEingaben;
        public Rentenangaben Rentenangaben;

        public DateTime GeburtsdatumFuerBerechnung;

        #region Methoden

        /// <summary>
        /// Creates every nested object up front so that a new instance has no null parts.
        /// VisibilityBeamter, Ergebnisse and GeburtsdatumFuerBerechnung stay at their defaults
        /// until fromFinanzplanerKern runs.
        /// </summary>
        public Erwachsener()
        {
            Zusatzangaben = new Zusatzangaben();
            LVRechnerEingaben = new LVRechnerEingaben();
            Gehaltsangaben = new Gehaltsangaben();
            SVAngaben = new SVAngaben();
            Krankenversicherung = new KV();
            KrankenversicherungImRuhestand = new KV();
            Riesterangaben = new Riesterangaben();
            VersorgungsstatusEingaben = new VersorgungsstatusEingaben();
            Rentenangaben = new Rentenangaben();
        }

        /// <summary>
        /// f must not be null, because its members are read directly. Krankenversicherung and
        /// KrankenversicherungImRuhestand are both KV instances, each filled from its own source
        /// member. If a nested mapper throws, the fields handled before it are already overwritten.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Erwachsener f)
        {
            this.VisibilityBeamter = f.VisibilityBeamter;
            this.Ergebnisse = f.Ergebnisse;
            // Each null guard recreates a part that was set to null after construction, so the
            // mapping call on the next line never runs on null.
            if (Zusatzangaben == null) Zusatzangaben = new Zusatzangaben();
            Zusatzangaben.fromFinanzplanerKern(f.Zusatzangaben);
            if (LVRechnerEingaben == null) LVRechnerEingaben = new LVRechnerEingaben();
            LVRechnerEingaben.fromFinanzplanerKern(f.LVRechnerEingaben);
            if (Gehaltsangaben == null) Gehaltsangaben = new Gehaltsangaben();
            Gehaltsangaben.fromFinanzplanerKern(f.Gehaltsangaben);
            if (SVAngaben == null) SVAngaben = new SVAngaben();
            SVAngaben.fromFinanzplanerKern(f.SVAngaben);
            if (Krankenversicherung == null) Krankenversicherung = new KV();
            Krankenversicherung.fromFinanzplanerKern(f.Krankenversicherung);
            if (KrankenversicherungImRuhestand == null) KrankenversicherungImRuhestand = new KV();
            KrankenversicherungImRuhestand.fromFinanzplanerKern(f.KrankenversicherungImRuhestand);
            if (Riesterangaben == null) Riesterangaben = new Riesterangaben();
            Riesterangaben.fromFinanzplanerKern(f.Riesterangaben);
            if (VersorgungsstatusEingaben == null) VersorgungsstatusEingaben = new VersorgungsstatusEingaben();
            VersorgungsstatusEingaben.fromFinanzplanerKern(f.VersorgungsstatusEingaben);
            if (Rentenangaben == null) Rentenangaben = new Rentenangaben();
            Rentenangaben.fromFinanzplanerKern(f.Rentenangaben);
            GeburtsdatumFuerBerechnung = f.GeburtsdatumFuerBerechnung;
        }

        #endregion
    }
}
