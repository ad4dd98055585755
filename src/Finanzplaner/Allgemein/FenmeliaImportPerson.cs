using System;
using System.Collections.Generic;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Eine Zeile der Fenmelia-Personenakte (Stammdaten) mit den Verträgen, die ihre Kundennummer
    /// tragen. Die Werte bleiben Text; person_to_fall wandelt sie um.
    /// </summary>
    public sealed class FenmeliaImportPerson
    {
        public String Kundennummer;
        public String Anrede;
        public String Name;
        public String Vorname;
        public String Geburtsdatum;
        public String Straße_Hausnummer;
        public String PLZ;
        public String Ort;
        public String Ortsteil;
        public String Familienstand;
        public String Telefon;
        public String EMail;
        public String Berufsgruppe;
        public String Taetigkeit;
        public String Bundesland;
        public String Jahreseinkommen_Brutto;
        public List<FenmeliaImportVertrag> Vertraege = new List<FenmeliaImportVertrag>();
    }
}
