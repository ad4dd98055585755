/*
 * Serializable webservice-side counterparts of the core cost-structure inputs, with conversion in
 * both directions. toFinanzplanerKern writes into the core object f. Unless force_overwrite is
 * true, it copies a value only when that value differs from the same value in the comparison
 * object kopie, so values already in f survive where nothing changed. fromFinanzplanerKern copies
 * every value back without comparing. A Kostenstruktur converts its entry list through each
 * entry's own methods, and each entry converts its two Alter objects, von and bis, along with its
 * scalars.
 */
namespace Webservice.Eingaben
{
    using System;
    using System.Collections.Generic;
    using Finanzplaner;

    using Finanzplaner.Rechner;

    [Serializable]
    public class KostenRechnerEingabenKostenstruktur
    {
        public string Beschreibung;

        public List<Webservice.Eingaben.KostenRechnerEingabenKosteneintrag> Kosten;

        public KostenRechnerEingabenKostenstruktur()
        {
            this.init();
        }

        /// <summary>
        /// Replaces Kosten with a new empty list, dropping any entries. The constructor calls it so
        /// a fresh instance never has a null list; Beschreibung stays null.
        /// </summary>
        public void init()
        {
            this.Kosten = new List<KostenRechnerEingabenKosteneintrag>();
        }

        public void toFinanzplanerKern(Finanzplaner.Rechner.KostenRechnerEingabenKostenstruktur f, Finanzplaner.Rechner.KostenRechnerEingabenKostenstruktur kopie, bool force_overwrite)
        {
            // Only the description follows the compare-with-kopie rule. kopie is read nowhere else
            // in this method, and when force_overwrite is true it is not read at all.
            if (force_overwrite || kopie.Beschreibung != this.Beschreibung)
            {
                f.Beschreibung = this.Beschreibung;
            }
            // The core list is created on demand, then always cleared and refilled, so entries are
            // replaced wholesale even when not forced. Three local entries give exactly three new
            // core entries in the same order, whatever f or kopie held.
            if (f.Kosten == null)
            {
                f.Kosten = new Finanzplaner.ViewModel.FpList<Finanzplaner.Rechner.KostenRechnerEingabenKosteneintrag>();
            }
            f.Kosten.Clear();
            // A null local list leaves the core list empty rather than untouched.
            if (this.Kosten != null)
            {
                for (int i = 0, loopTo = this.Kosten.Count - 1; i <= loopTo; i++)
                {
                    var t = new Finanzplaner.Rechner.KostenRechnerEingabenKosteneintrag();
                    // The fresh core object is passed as both f and kopie with force_overwrite
                    // true, so every scalar is copied. Because f and kopie are one object,
                    // creating a missing f.von or f.bis also supplies kopie's, and the ages are
                    // compared against whatever t already holds.
                    this.Kosten[i].toFinanzplanerKern(t, t, true);
                    f.Kosten.Add(t);
                }
            }
        }

        public void fromFinanzplanerKern(Finanzplaner.Rechner.KostenRechnerEingabenKostenstruktur f)
        {
            this.Beschreibung = f.Beschreibung;
            if (this.Kosten == null)
            {
                this.Kosten = new List<KostenRechnerEingabenKosteneintrag>();
            }
            this.Kosten.Clear();
            // f.Kosten must be non-null or the foreach throws. Local entries are rebuilt as new
            // objects rather than updated in place.
            foreach (var t in f.Kosten)
            {
                var n = new Webservice.Eingaben.KostenRechnerEingabenKosteneintrag();
                n.fromFinanzplanerKern(t);
                this.Kosten.Add(n);
            }
        }
    }

    [Serializable]
    public class KostenRechnerEingabenKosteneintrag
    {
        public bool Aktiv;

        public string Beschreibung;

        public Finanzplaner.eKostenArt Kostenart;

        public Finanzplaner.eKostenPVerrechnung KostenVerechnung;

        public Finanzplaner.eZahlungsweise Zahlweise;

        public double BetragEuro;

        public double BetragProzent;

        public double Dynamik;

        public double Steigerung;

        public bool GesamteLaufzeit;

        public Webservice.Eingaben.Alter von;

        public Webservice.Eingaben.Alter bis;

        public KostenRechnerEingabenKosteneintrag()
        {
            this.init();
        }

        /// <summary>
        /// Gives a new entry non-null von and bis; all other fields keep the language defaults.
        /// </summary>
        public void init()
        {
            this.von = new Alter();
            this.bis = new Alter();
        }

        public void toFinanzplanerKern(Finanzplaner.Rechner.KostenRechnerEingabenKosteneintrag f, Finanzplaner.Rechner.KostenRechnerEingabenKosteneintrag kopie, bool force_overwrite)
        {
            // Every scalar is written only when forced or when it differs from kopie; otherwise f
            // keeps its own value. Example: with kopie.BetragEuro 100 and this 100, an f holding
            // 120 stays at 120, while this 150 sets f to 150. Doubles compare exactly and strings
            // by value, so a null and an empty Beschreibung count as different.
            if (force_overwrite || kopie.Aktiv != this.Aktiv)
            {
                f.Aktiv = this.Aktiv;
            }
            if (force_overwrite || kopie.Beschreibung != this.Beschreibung)
            {
                f.Beschreibung = this.Beschreibung;
            }
            if (force_overwrite || kopie.Kostenart != this.Kostenart)
            {
                f.Kostenart = this.Kostenart;
            }
            if (force_overwrite || kopie.KostenVerechnung != this.KostenVerechnung)
            {
                f.KostenVerechnung = this.KostenVerechnung;
            }
            if (force_overwrite || kopie.Zahlweise != this.Zahlweise)
            {
                f.Zahlweise = this.Zahlweise;
            }
            if (force_overwrite || kopie.BetragEuro != this.BetragEuro)
            {
                f.BetragEuro = this.BetragEuro;
            }
            if (force_overwrite || kopie.BetragProzent != this.BetragProzent)
            {
                f.BetragProzent = this.BetragProzent;
            }
            if (force_overwrite || kopie.Dynamik != this.Dynamik)
            {
                f.Dynamik = this.Dynamik;
            }
            if (force_overwrite || kopie.Steigerung != this.Steigerung)
            {
                f.Steigerung = this.Steigerung;
            }
            if (force_overwrite || kopie.GesamteLaufzeit != this.GesamteLaufzeit)
            {
                f.GesamteLaufzeit = this.GesamteLaufzeit;
            }
            // The age range ignores force_overwrite. f.von is made non-null, then replaced by a
            // new Alter only when Jahre or Monate differ from kopie.von, which must be non-null
            // whenever this.von is. A null this.von resets f.von to a default Alter.
            if (f.von == null)
            {
                f.von = new Finanzplaner.Alter();
            }
            if (this.von != null)
            {
                if (this.von.Jahre != kopie.von.Jahre || this.von.Monate != kopie.von.Monate)
                {
                    f.von = new Finanzplaner.Alter(this.von.Jahre, this.von.Monate);
                }
            }
            else
            {
                f.von = new Finanzplaner.Alter();
            }
            // bis follows the same rules as von.
            if (f.bis == null)
            {
                f.bis = new Finanzplaner.Alter();
            }
            if (this.bis != null)
            {
                if (this.bis.Jahre != kopie.bis.Jahre || this.bis.Monate != kopie.bis.Monate)
                {
                    f.bis = new Finanzplaner.Alter(this.bis.Jahre, this.bis.Monate);
                }
            }
            else
            {
                f.bis = new Finanzplaner.Alter();
            }
        }

        /// <summary>
        /// Copies every value unconditionally. Existing von and bis objects are reused and filled
        /// from f.von and f.bis.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.KostenRechnerEingabenKosteneintrag f)
        {
            this.Aktiv = f.Aktiv;
            this.Beschreibung = f.Beschreibung;
            this.Kostenart = f.Kostenart;
            this.KostenVerechnung = f.KostenVerechnung;
            this.Zahlweise = f.Zahlweise;
            this.BetragEuro = f.BetragEuro;
            this.BetragProzent = f.BetragProzent;
            this.Dynamik = f.Dynamik;
            this.Steigerung = f.Steigerung;
            this.GesamteLaufzeit = f.GesamteLaufzeit;
            if (this.von == null)
            {
                this.von = new Webservice.Eingaben.Alter();
            }
            this.von.fromFinanzplanerKern(f.von);
            if (this.bis == null)
            {
                this.bis = new Webservice.Eingaben.Alter();
            }
            this.bis.fromFinanzplanerKern(f.bis);
        }
    }
}
