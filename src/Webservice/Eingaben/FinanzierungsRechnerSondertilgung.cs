/*
 * Serializable web-service form of one special repayment, converted field by field to and from the
 * core FinanzierungsRechnerSondertilgung: toFinanzplanerKern writes only fields that differ from a
 * baseline kopie unless force_overwrite is set, and fromFinanzplanerKern copies all fields back.
 */
using Finanzplaner;
using Finanzplaner.Finanzierungsrechner;
using System;

namespace Webservice.Eingaben
{
    [Serializable]
    public class FinanzierungsRechnerSondertilgung
    {
        public FinanzierungsRechnerSondertilgung()
        {
            init();
        }
        public void init()
        {
        }
        public bool Aktiv;
        public string Beschreibung;
        public DateTime Datum;
        public bool IsTilgungszuschuss;
        public Finanzplaner.eZahlungsweise Zahlungsweise;
        public int AnzahlSondertilgungen;
        public double Betrag;
        /// <summary>
        /// Example: kopie.Betrag 500, f.Betrag 800: with Betrag here 500 nothing is written and f
        /// keeps 800; with 600 f gets 600. With force_overwrite true all seven fields are written.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerSondertilgung f, Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerSondertilgung kopie, bool force_overwrite)
        {
            if (force_overwrite || (kopie.Aktiv != this.Aktiv)) { f.Aktiv = this.Aktiv; }
            if (force_overwrite || (kopie.Beschreibung != this.Beschreibung)) { f.Beschreibung = this.Beschreibung; }
            if (force_overwrite || (kopie.Datum != this.Datum)) { f.Datum = this.Datum; }
            if (force_overwrite || (kopie.IsTilgungszuschuss != this.IsTilgungszuschuss)) { f.IsTilgungszuschuss = this.IsTilgungszuschuss; }
            if (force_overwrite || (kopie.Zahlungsweise != this.Zahlungsweise)) { f.Zahlungsweise = this.Zahlungsweise; }
            if (force_overwrite || (kopie.AnzahlSondertilgungen != this.AnzahlSondertilgungen)) { f.AnzahlSondertilgungen = this.AnzahlSondertilgungen; }
            if (force_overwrite || (kopie.Betrag != this.Betrag)) { f.Betrag = this.Betrag; }
        }
        /// <summary>
        /// Copies all seven fields from f unconditionally; f must be non-null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerSondertilgung f)
        {
            this.Aktiv = f.Aktiv;
            this.Beschreibung = f.Beschreibung;
            this.Datum = f.Datum;
            this.IsTilgungszuschuss = f.IsTilgungszuschuss;
            this.Zahlungsweise = f.Zahlungsweise;
            this.AnzahlSondertilgungen = f.AnzahlSondertilgungen;
            this.Betrag = f.Betrag;
        }
    }
}
