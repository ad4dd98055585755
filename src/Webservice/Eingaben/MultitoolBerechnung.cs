/*
 * Converts one calculation's inputs and results between this web-side class and
 * Finanzplaner.Rechner.MultitoolBerechnung. Toward the core, plain fields are written only when
 * forced or when they differ from kopie. The two Alter spans are rebuilt as new instances only
 * when their years or months changed. Praemien and SteuerEingaben are delegated to their own
 * converters with forcing switched off. Back from the core, every field is copied, and each nested
 * object is created if missing and then filled from f. Multitool runs both directions once per
 * entry.
 */
using System;

namespace Webservice.Eingaben
{
    [Serializable]
    public class MultitoolBerechnung
    {
        public string Beschreibung;
        public Finanzplaner.eBerechnungsTypMultitool BerechnungsTyp;
        public double Kaufkraft;
        public double Anfangskapital;
        public double KostenAufGebildetesKapital;
        public double Fixkosten;
        public double Abschlusskosten;
        public int AbschkusskostenDauer;
        public double AbschlusskostenEuro;
        public int AbschkusskostenEuroDauer;
        public double VerwaltungskostenAnfangskapital;
        public double VerwaltungskostenSparrate;
        public double TER;
        public double SonstigeKosten;
        public double EndKapital;
        public double Restkapital;
        public double Rendite;
        public Alter BerechnungsDauer;
        public Alter Einzahlungsdauer;
        public double Inflationsrate;
        public Praemien Praemien;
        public double Sparrate;
        public double SparrateDynamik;
        public int SparrateDynamikIntervall;
        public Finanzplaner.eZahlungsweise Zahlungsweise;
        public SteuerEingaben SteuerEingaben;
        public double KostenAufSparrate;
        public double KostenAufAnfangskapital;
        public bool SteuernBeruecksichtigen;
        public bool KostenBeruecksichtigen;

        public MultitoolBerechnung() { init(); }
        /// <summary>
        /// init creates both spans, Praemien and SteuerEingaben, so a new object converts without
        /// null children on this side; the Praemien constructor in turn creates an empty list.
        /// </summary>
        public void init()
        {
            BerechnungsDauer = new Alter();
            Einzahlungsdauer = new Alter();
            Praemien = new Praemien();
            SteuerEingaben = new SteuerEingaben();
        }

        /// <summary>
        /// kopie.BerechnungsDauer and kopie.Einzahlungsdauer must be non-null whenever the matching
        /// span here is set, because their Jahre and Monate are read directly. The force_overwrite
        /// flag covers only the direct number, flag, enum and string fields.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.MultitoolBerechnung f,Finanzplaner.Rechner.MultitoolBerechnung kopie, bool force_overwrite)
        {
			// Beschreibung is compared by string contents, and null versus empty counts as a
			// change.
			if (force_overwrite || kopie.Beschreibung != this.Beschreibung)
			{
				f.Beschreibung = this.Beschreibung;
			}
			if (force_overwrite || kopie.BerechnungsTyp != this.BerechnungsTyp)
			{
				f.BerechnungsTyp = this.BerechnungsTyp;
			}
			if (force_overwrite || kopie.Kaufkraft != this.Kaufkraft)
			{
				f.Kaufkraft = this.Kaufkraft;
			}
			if (force_overwrite || kopie.Anfangskapital != this.Anfangskapital)
			{
				f.Anfangskapital = this.Anfangskapital;
			}
			if (force_overwrite || kopie.KostenAufGebildetesKapital != this.KostenAufGebildetesKapital)
			{
				f.KostenAufGebildetesKapital = this.KostenAufGebildetesKapital;
			}
			if (force_overwrite || kopie.Fixkosten != this.Fixkosten)
			{
				f.Fixkosten = this.Fixkosten;
			}
			if (force_overwrite || kopie.Abschlusskosten != this.Abschlusskosten)
			{
				f.Abschlusskosten = this.Abschlusskosten;
			}
			if (force_overwrite || kopie.AbschkusskostenDauer != this.AbschkusskostenDauer)
			{
				f.AbschkusskostenDauer = this.AbschkusskostenDauer;
			}
			if (force_overwrite || kopie.AbschlusskostenEuro != this.AbschlusskostenEuro)
			{
				f.AbschlusskostenEuro = this.AbschlusskostenEuro;
			}
			if (force_overwrite || kopie.AbschkusskostenEuroDauer != this.AbschkusskostenEuroDauer)
			{
				f.AbschkusskostenEuroDauer = this.AbschkusskostenEuroDauer;
			}
			if (force_overwrite || kopie.VerwaltungskostenAnfangskapital != this.VerwaltungskostenAnfangskapital)
			{
				f.VerwaltungskostenAnfangskapital = this.VerwaltungskostenAnfangskapital;
			}
			if (force_overwrite || kopie.VerwaltungskostenSparrate != this.VerwaltungskostenSparrate)
			{
				f.VerwaltungskostenSparrate = this.VerwaltungskostenSparrate;
			}
			if (force_overwrite || kopie.TER != this.TER)
			{
				f.TER = this.TER;
			}
			if (force_overwrite || kopie.SonstigeKosten != this.SonstigeKosten)
			{
				f.SonstigeKosten = this.SonstigeKosten;
			}
			// The result fields are merged exactly like the inputs: if the value here equals
			// kopie, whatever f already holds is kept.
			if (force_overwrite || kopie.EndKapital != this.EndKapital)
			{
				f.EndKapital = this.EndKapital;
			}
			if (force_overwrite || kopie.Restkapital != this.Restkapital)
			{
				f.Restkapital = this.Restkapital;
			}
			if (force_overwrite || kopie.Rendite != this.Rendite)
			{
				f.Rendite = this.Rendite;
			}
			// A null target span becomes a default Alter first, so f.BerechnungsDauer is non-null
			// after this block in every branch.
			if (f.BerechnungsDauer == null)
			{
				f.BerechnungsDauer = new Finanzplaner.Alter();
			}
			if ( this.BerechnungsDauer != null)
			{
				// Example: kopie holds 10 years 0 months and this holds 10 years 3 months, so f
				// gets a new Alter(10, 3). With equal values no instance is made and f keeps its
				// current span, even when force_overwrite is true.
				if (this.BerechnungsDauer.Jahre != kopie.BerechnungsDauer.Jahre || this.BerechnungsDauer.Monate != kopie.BerechnungsDauer.Monate)
				{
					f.BerechnungsDauer = new Finanzplaner.Alter(this.BerechnungsDauer.Jahre, this.BerechnungsDauer.Monate);
				}
			}
			else
			{
				f.BerechnungsDauer = new Finanzplaner.Alter();
			}
			if (f.Einzahlungsdauer == null)
			{
				f.Einzahlungsdauer = new Finanzplaner.Alter();
			}
			if ( this.Einzahlungsdauer != null)
			{
				if (this.Einzahlungsdauer.Jahre != kopie.Einzahlungsdauer.Jahre || this.Einzahlungsdauer.Monate != kopie.Einzahlungsdauer.Monate)
				{
					f.Einzahlungsdauer = new Finanzplaner.Alter(this.Einzahlungsdauer.Jahre, this.Einzahlungsdauer.Monate);
				}
			}
			else
			{
				f.Einzahlungsdauer = new Finanzplaner.Alter();
			}
			if (force_overwrite || kopie.Inflationsrate != this.Inflationsrate)
			{
				f.Inflationsrate = this.Inflationsrate;
			}
			// The Praemien converter empties f.Praemien.Liste and rebuilds it from the list here
			// on every call, so premium rows are replaced as a whole rather than merged.
			if (f.Praemien == null)
			{
				f.Praemien = new Finanzplaner.Rechner.Praemien();
			}
			if ( this.Praemien != null)
			{
				this.Praemien.toFinanzplanerKern(f.Praemien,kopie.Praemien, false);
			}
			else
			{
				f.Praemien = new Finanzplaner.Rechner.Praemien();
			}
			if (force_overwrite || kopie.Sparrate != this.Sparrate)
			{
				f.Sparrate = this.Sparrate;
			}
			if (force_overwrite || kopie.SparrateDynamik != this.SparrateDynamik)
			{
				f.SparrateDynamik = this.SparrateDynamik;
			}
			if (force_overwrite || kopie.SparrateDynamikIntervall != this.SparrateDynamikIntervall)
			{
				f.SparrateDynamikIntervall = this.SparrateDynamikIntervall;
			}
			if (force_overwrite || kopie.Zahlungsweise != this.Zahlungsweise)
			{
				f.Zahlungsweise = this.Zahlungsweise;
			}
			// The target type is Finanzplaner.Rechner.TabellenRechner.SteuerEingaben. It is
			// created here when missing and otherwise filled through the web-side SteuerEingaben
			// converter.
			if (f.SteuerEingaben == null)
			{
				f.SteuerEingaben = new Finanzplaner.Rechner.TabellenRechner.SteuerEingaben();
			}
			if ( this.SteuerEingaben != null)
			{
				this.SteuerEingaben.toFinanzplanerKern(f.SteuerEingaben,kopie.SteuerEingaben, false);
			}
			else
			{
				f.SteuerEingaben = new Finanzplaner.Rechner.TabellenRechner.SteuerEingaben();
			}
			if (force_overwrite || kopie.KostenAufSparrate != this.KostenAufSparrate)
			{
				f.KostenAufSparrate = this.KostenAufSparrate;
			}
			if (force_overwrite || kopie.KostenAufAnfangskapital != this.KostenAufAnfangskapital)
			{
				f.KostenAufAnfangskapital = this.KostenAufAnfangskapital;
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
        /// Unconditional copy of all fields. f.Praemien and its Liste must be non-null, because the
        /// premium converter enumerates that list directly.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.MultitoolBerechnung f)
        {
			this.Beschreibung = f.Beschreibung;
			this.BerechnungsTyp = f.BerechnungsTyp;
			this.Kaufkraft = f.Kaufkraft;
			this.Anfangskapital = f.Anfangskapital;
			this.KostenAufGebildetesKapital = f.KostenAufGebildetesKapital;
			this.Fixkosten = f.Fixkosten;
			this.Abschlusskosten = f.Abschlusskosten;
			this.AbschkusskostenDauer = f.AbschkusskostenDauer;
			this.AbschlusskostenEuro = f.AbschlusskostenEuro;
			this.AbschkusskostenEuroDauer = f.AbschkusskostenEuroDauer;
			this.VerwaltungskostenAnfangskapital = f.VerwaltungskostenAnfangskapital;
			this.VerwaltungskostenSparrate = f.VerwaltungskostenSparrate;
			this.TER = f.TER;
			this.SonstigeKosten = f.SonstigeKosten;
			this.EndKapital = f.EndKapital;
			this.Restkapital = f.Restkapital;
			this.Rendite = f.Rendite;
			// Recreating a nulled child before delegating means every nested field here is
			// non-null after the call.
			if (this.BerechnungsDauer == null)
			{
				this.BerechnungsDauer = new Webservice.Eingaben.Alter();
			}
			this.BerechnungsDauer.fromFinanzplanerKern(f.BerechnungsDauer);
			if (this.Einzahlungsdauer == null)
			{
				this.Einzahlungsdauer = new Webservice.Eingaben.Alter();
			}
			this.Einzahlungsdauer.fromFinanzplanerKern(f.Einzahlungsdauer);
			this.Inflationsrate = f.Inflationsrate;
			if (this.Praemien == null)
			{
				this.Praemien = new Webservice.Eingaben.Praemien();
			}
			this.Praemien.fromFinanzplanerKern(f.Praemien);
			this.Sparrate = f.Sparrate;
			this.SparrateDynamik = f.SparrateDynamik;
			this.SparrateDynamikIntervall = f.SparrateDynamikIntervall;
			this.Zahlungsweise = f.Zahlungsweise;
			if (this.SteuerEingaben == null)
			{
				this.SteuerEingaben = new Webservice.Eingaben.SteuerEingaben();
			}
			this.SteuerEingaben.fromFinanzplanerKern(f.SteuerEingaben);
			this.KostenAufSparrate = f.KostenAufSparrate;
			this.KostenAufAnfangskapital = f.KostenAufAnfangskapital;
			this.SteuernBeruecksichtigen = f.SteuernBeruecksichtigen;
			this.KostenBeruecksichtigen = f.KostenBeruecksichtigen;                        
        }
    }
}
