/*
 * Mirrors one pay component between a serializable transfer object and the core
 * Finanzplaner.Rechner.LohnOptimierung through fourteen public fields. toFinanzplanerKern pushes
 * local values into the core and writes a field only where it differs from the reference snapshot
 * kopie. fromFinanzplanerKern pulls all fourteen back unconditionally. Both methods list the same
 * fields in the same order, so a field added to only one of them is lost in the other direction.
 */
using Finanzplaner;
using Finanzplaner.Rechner;
using System;

namespace Webservice.Eingaben
{
    /// <summary>
    /// Transfer copy of one pay component (Finanzplaner.Rechner.LohnOptimierung), field by field.
    /// IDs and the computed Ergebnisse stay in the core object.
    /// </summary>
    [Serializable()]
    public class LohnOptimierung
    {
        public bool Aktiv;
        public string Beschreibung;
        public bool AusBrutto;
        public bool Sachbezug;
        public double Betrag;
        public double Betrag2;
        public int Menge;
        public int Entfernung;
        public bool AGUebernimmtSV;
        public eMonat Monat;
        public eOptimierungSteuervorschrift Steuervorschrift;
        public bool Geldkarte;
        public double Kosten;
        public double KostenEuro;

        /// <summary>
        /// Writes to f only the fields that differ from kopie, or every field when force_overwrite
        /// is set (kopie is then not read).
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.LohnOptimierung f, Finanzplaner.Rechner.LohnOptimierung kopie, bool force_overwrite)
        {
            // Without force_overwrite every condition reads kopie, so kopie must be non-null in
            // that case.
            if (force_overwrite || kopie.Aktiv != Aktiv) { f.Aktiv = Aktiv; }
            // String != compares content, so null and an empty string count as different and the
            // value is written.
            if (force_overwrite || kopie.Beschreibung != Beschreibung) { f.Beschreibung = Beschreibung; }
            if (force_overwrite || kopie.AusBrutto != AusBrutto) { f.AusBrutto = AusBrutto; }
            if (force_overwrite || kopie.Sachbezug != Sachbezug) { f.Sachbezug = Sachbezug; }
            // A value equal to kopie's leaves f as it is. Example: kopie.Betrag 100, Betrag 100
            // and f.Betrag 120 keeps 120, while Betrag 150 writes 150. Doubles compare exactly, so
            // a NaN is unequal to everything and is always written.
            if (force_overwrite || kopie.Betrag != Betrag) { f.Betrag = Betrag; }
            if (force_overwrite || kopie.Betrag2 != Betrag2) { f.Betrag2 = Betrag2; }
            if (force_overwrite || kopie.Menge != Menge) { f.Menge = Menge; }
            if (force_overwrite || kopie.Entfernung != Entfernung) { f.Entfernung = Entfernung; }
            if (force_overwrite || kopie.AGUebernimmtSV != AGUebernimmtSV) { f.AGUebernimmtSV = AGUebernimmtSV; }
            if (force_overwrite || kopie.Monat != Monat) { f.Monat = Monat; }
            if (force_overwrite || kopie.Steuervorschrift != Steuervorschrift) { f.Steuervorschrift = Steuervorschrift; }
            if (force_overwrite || kopie.Geldkarte != Geldkarte) { f.Geldkarte = Geldkarte; }
            if (force_overwrite || kopie.Kosten != Kosten) { f.Kosten = Kosten; }
            if (force_overwrite || kopie.KostenEuro != KostenEuro) { f.KostenEuro = KostenEuro; }
        }

        /// <summary>Copies every field from f without comparing. f must be non-null.</summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.LohnOptimierung f)
        {
            this.Aktiv = f.Aktiv;
            this.Beschreibung = f.Beschreibung;
            this.AusBrutto = f.AusBrutto;
            this.Sachbezug = f.Sachbezug;
            this.Betrag = f.Betrag;
            this.Betrag2 = f.Betrag2;
            this.Menge = f.Menge;
            this.Entfernung = f.Entfernung;
            this.AGUebernimmtSV = f.AGUebernimmtSV;
            this.Monat = f.Monat;
            this.Steuervorschrift = f.Steuervorschrift;
            this.Geldkarte = f.Geldkarte;
            this.Kosten = f.Kosten;
            this.KostenEuro = f.KostenEuro;
        }
    }
}
