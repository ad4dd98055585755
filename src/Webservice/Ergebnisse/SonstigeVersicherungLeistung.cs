/*
 * Bundles the benefit data of one other-insurance contract: a result block, the insured persons,
 * and one benefit object for each coverage kind, twelve in all, from Haftpflicht to Todesfall. The
 * constructor creates every part. fromFinanzplanerKern walks the parts in declaration order,
 * recreates any part that was set to null, and delegates the copy to that part's own
 * fromFinanzplanerKern. Every part is filled on each call, whatever kind of contract f describes.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class SonstigeVersicherungLeistung
    {
        public SonstigeVersicherungLeistungErgebnisse Ergebnisse;
        public VersichertePersonen VersichertePersonen;

        /// <summary>
        /// There is one field for each coverage kind, and all of them exist at once, not just the
        /// one the contract uses. A freshly built instance therefore serializes with all twelve
        /// benefit objects present.
        /// </summary>
        public LeistungenHaftpflicht Haftpflicht;
        public LeistungenInvaliditaet Invaliditaet;
        public LeistungenDreadDisease DreadDisease;
        public LeistungenPflege Pflege;
        public LeistungenEUBU EUBU;
        public LeistungenKrankenversicherung KV;
        public LeistungenWohgebaeude Wohngebaeude;
        public LeistungenHausrat Hausrat;
        public LeistungenGrundfaehigkeit Grundfaehigkeit;
        public LeistungenRechtsschutz Rechtsschutz;
        public UnfallVersicherungVertrag Unfall;
        public LeistungenTodesfall Todesfall;

        public SonstigeVersicherungLeistung()
        {
            this.Ergebnisse = new SonstigeVersicherungLeistungErgebnisse();
            this.VersichertePersonen = new VersichertePersonen();
            this.Haftpflicht = new LeistungenHaftpflicht();
            this.Invaliditaet = new LeistungenInvaliditaet();
            this.DreadDisease = new LeistungenDreadDisease();
            this.Pflege = new LeistungenPflege();
            this.EUBU = new LeistungenEUBU();
            this.KV = new LeistungenKrankenversicherung();
            this.Wohngebaeude = new LeistungenWohgebaeude();
            this.Hausrat = new LeistungenHausrat();
            this.Grundfaehigkeit = new LeistungenGrundfaehigkeit();
            this.Rechtsschutz = new LeistungenRechtsschutz();
            this.Unfall = new UnfallVersicherungVertrag();
            this.Todesfall = new LeistungenTodesfall();
        }

        /// <summary>
        /// If one part throws, for example because f.Pflege is null, the parts before it hold new
        /// data and the parts after it keep their old values.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.SonstigeVersicherungLeistung f)
        {
            // The null check only covers a part that a caller set to null. An existing part is
            // reused and overwritten in place, so references to it held elsewhere see the new
            // values.
            if (this.Ergebnisse == null)
            {
                this.Ergebnisse = new SonstigeVersicherungLeistungErgebnisse();
            }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (this.VersichertePersonen == null)
            {
                this.VersichertePersonen = new VersichertePersonen();
            }
            this.VersichertePersonen.fromFinanzplanerKern(f.VersichertePersonen);
            if (this.Haftpflicht == null)
            {
                this.Haftpflicht = new LeistungenHaftpflicht();
            }
            this.Haftpflicht.fromFinanzplanerKern(f.Haftpflicht);
            if (this.Invaliditaet == null)
            {
                this.Invaliditaet = new LeistungenInvaliditaet();
            }
            this.Invaliditaet.fromFinanzplanerKern(f.Invaliditaet);
            if (this.DreadDisease == null)
            {
                this.DreadDisease = new LeistungenDreadDisease();
            }
            this.DreadDisease.fromFinanzplanerKern(f.DreadDisease);
            if (this.Pflege == null)
            {
                this.Pflege = new LeistungenPflege();
            }
            this.Pflege.fromFinanzplanerKern(f.Pflege);
            if (this.EUBU == null)
            {
                this.EUBU = new LeistungenEUBU();
            }
            this.EUBU.fromFinanzplanerKern(f.EUBU);
            if (this.KV == null)
            {
                this.KV = new LeistungenKrankenversicherung();
            }
            this.KV.fromFinanzplanerKern(f.KV);
            if (this.Wohngebaeude == null)
            {
                this.Wohngebaeude = new LeistungenWohgebaeude();
            }
            this.Wohngebaeude.fromFinanzplanerKern(f.Wohngebaeude);
            if (this.Hausrat == null)
            {
                this.Hausrat = new LeistungenHausrat();
            }
            this.Hausrat.fromFinanzplanerKern(f.Hausrat);
            if (this.Grundfaehigkeit == null)
            {
                this.Grundfaehigkeit = new LeistungenGrundfaehigkeit();
            }
            this.Grundfaehigkeit.fromFinanzplanerKern(f.Grundfaehigkeit);
            if (this.Rechtsschutz == null)
            {
                this.Rechtsschutz = new LeistungenRechtsschutz();
            }
            this.Rechtsschutz.fromFinanzplanerKern(f.Rechtsschutz);
            if (this.Unfall == null)
            {
                this.Unfall = new UnfallVersicherungVertrag();
            }
            // Unfall uses UnfallVersicherungVertrag rather than a Leistungen type, but goes
            // through the same recreate-then-copy step.
            this.Unfall.fromFinanzplanerKern(f.Unfall);
            if (this.Todesfall == null)
            {
                this.Todesfall = new LeistungenTodesfall();
            }
            this.Todesfall.fromFinanzplanerKern(f.Todesfall);
        }
    }
}
