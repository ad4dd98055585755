/*
 * Holds one SonstigeVersicherung entry: an ID, a Listtyp, a result object, an Einzahlung of type
 * Zahlungsstrom and its Leistungen. The constructor allocates the three nested objects.
 * fromFinanzplanerKern copies ID and Listtyp and fills each nested object through that object's
 * own mapper.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class SonstigeVersicherung
    {
        public int ID;
        public Finanzplaner.VersicherungItemTyp Listtyp;
        public string Vertragstyp;
        public int ListIndex;
        public SonstigeVersicherungErgebnis Ergebnisse;
        public Zahlungsstrom Einzahlung;
        public SonstigeVersicherungLeistung Leistungen;

        #region Methoden

        public SonstigeVersicherung()
        {
            Ergebnisse = new SonstigeVersicherungErgebnis();
            Einzahlung = new Zahlungsstrom();
            Leistungen = new SonstigeVersicherungLeistung();
        }

        /// <summary>
        /// f must not be null. Each nested object is reused when present and created only when
        /// null, so an instance can be mapped again without being rebuilt.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.SonstigeVersicherung f)
        {
            ID = f.ID;
            Listtyp = f.Listtyp;
            if (Ergebnisse == null) Ergebnisse = new SonstigeVersicherungErgebnis();
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (Einzahlung == null) Einzahlung = new Zahlungsstrom();
            Einzahlung.fromFinanzplanerKern(f.Einzahlung);
            if (Leistungen == null) Leistungen = new SonstigeVersicherungLeistung();
            Leistungen.fromFinanzplanerKern(f.Leistungen);
        }

        #endregion
    }
}
