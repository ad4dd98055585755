/*
 * Bridges three MultitoolBerechnung entries and their shared settings between the web side and
 * Finanzplaner.Rechner.Multitool. Toward the core it creates missing target entries and merges
 * each entry through the entry's own toFinanzplanerKern. It copies the shared fields only when
 * forced or when they changed relative to kopie. Back from the core it copies the shared fields
 * and refreshes each entry from its counterpart.
 */
using System;

namespace Webservice.Eingaben
{
    [Serializable]
    public class Multitool
    {
        public MultitoolBerechnung Berechnung1;
        public MultitoolBerechnung Berechnung2;
        public MultitoolBerechnung Berechnung3;
        public string Notizen;
        public Finanzplaner.eBerechnungsTypMultitool BerechnungsTyp;
        public Finanzplaner.eAnzahl AnzahlBerechnungen;
        public bool SteuernBeruecksichtigen;
        public bool KostenBeruecksichtigen;

        public Multitool() { init(); }
        /// <summary>
        /// All three entries exist after construction, so both conversion methods always find an
        /// instance on this side.
        /// </summary>
        public void init()
        {
            Berechnung1 = new MultitoolBerechnung();
            Berechnung2 = new MultitoolBerechnung();
            Berechnung3 = new MultitoolBerechnung();
        }

        /// <summary>
        /// Each entry is merged with force_overwrite false, whatever the caller passed, so forcing
        /// only affects Notizen and the four settings after the entries. kopie.Berechnung1 to
        /// Berechnung3 must not be null while the matching entry here is set, because the entry
        /// compares its fields against them.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.Multitool f,Finanzplaner.Rechner.Multitool kopie, bool force_overwrite)
        {
			if (f.Berechnung1 == null)
			{
				f.Berechnung1 = new Finanzplaner.Rechner.MultitoolBerechnung();
			}
			// If this entry is null, the target entry is swapped for a new default one, and the
			// earlier target contents are dropped rather than kept.
			if ( this.Berechnung1 != null)
			{
				this.Berechnung1.toFinanzplanerKern(f.Berechnung1,kopie.Berechnung1, false);
			}
			else
			{
				f.Berechnung1 = new Finanzplaner.Rechner.MultitoolBerechnung();
			}
			if (f.Berechnung2 == null)
			{
				f.Berechnung2 = new Finanzplaner.Rechner.MultitoolBerechnung();
			}
			if ( this.Berechnung2 != null)
			{
				this.Berechnung2.toFinanzplanerKern(f.Berechnung2,kopie.Berechnung2, false);
			}
			else
			{
				f.Berechnung2 = new Finanzplaner.Rechner.MultitoolBerechnung();
			}
			if (f.Berechnung3 == null)
			{
				f.Berechnung3 = new Finanzplaner.Rechner.MultitoolBerechnung();
			}
			if ( this.Berechnung3 != null)
			{
				this.Berechnung3.toFinanzplanerKern(f.Berechnung3,kopie.Berechnung3, false);
			}
			else
			{
				f.Berechnung3 = new Finanzplaner.Rechner.MultitoolBerechnung();
			}
			if (force_overwrite || kopie.Notizen != this.Notizen)
			{
				f.Notizen = this.Notizen;
			}
			if (force_overwrite || kopie.BerechnungsTyp != this.BerechnungsTyp)
			{
				f.BerechnungsTyp = this.BerechnungsTyp;
			}
			if (force_overwrite || kopie.AnzahlBerechnungen != this.AnzahlBerechnungen)
			{
				f.AnzahlBerechnungen = this.AnzahlBerechnungen;
			}
			if (force_overwrite || kopie.SteuernBeruecksichtigen != this.SteuernBeruecksichtigen)
			{
				f.SteuernBeruecksichtigen = this.SteuernBeruecksichtigen;
			}
			if (force_overwrite || kopie.KostenBeruecksichtigen != this.KostenBeruecksichtigen)
			{
				f.KostenBeruecksichtigen = this.KostenBeruecksichtigen;
			}

        }

        /// <summary>
        /// Every entry of f is handed directly to the matching entry's fromFinanzplanerKern. An
        /// entry missing on this side is created first.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.Multitool f)
        {
			if (this.Berechnung1 == null)
			{
				this.Berechnung1 = new Webservice.Eingaben.MultitoolBerechnung();
			}
			this.Berechnung1.fromFinanzplanerKern(f.Berechnung1);
			if (this.Berechnung2 == null)
			{
				this.Berechnung2 = new Webservice.Eingaben.MultitoolBerechnung();
			}
			this.Berechnung2.fromFinanzplanerKern(f.Berechnung2);
			if (this.Berechnung3 == null)
			{
				this.Berechnung3 = new Webservice.Eingaben.MultitoolBerechnung();
			}
			this.Berechnung3.fromFinanzplanerKern(f.Berechnung3);
			this.Notizen = f.Notizen;
			this.BerechnungsTyp = f.BerechnungsTyp;
			this.AnzahlBerechnungen = f.AnzahlBerechnungen;
			this.SteuernBeruecksichtigen = f.SteuernBeruecksichtigen;
			this.KostenBeruecksichtigen = f.KostenBeruecksichtigen;

        }
    }
}
