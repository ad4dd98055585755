using System;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// Eingaben einer Person für die Günstigerprüfung; unabhängig von einer Kundenakte, kann aber
    /// über SetzteDatenAusPerson aus einem Erwachsenen übernommen werden.
    /// </summary>
    public sealed class GuenstigerpruefungEingabenPerson
    {
        public DateTime Geburtsdatum;
        public eBerufsgruppe Berufsgruppe;
        public eBundesland Bundesland;
        public eBundesland BundeslandFuerKirchensteuer;
        public bool Kirchensteuerpflichtig;
        public bool KirchensteuerKappung;
        public KV Krankenversicherung;

        /// <summary>
        /// Alter, bis zu dem gerechnet wird.
        /// </summary>
        public Alter Lebenserwartung;

        /// <summary>
        /// Rentenversicherungspflichtiges Einkommen des Vorjahres (Mindesteigenbeitrag Riester).
        /// </summary>
        public double RV_pflichtiges_Einkommen_Vorjahr;

        public GuenstigerpruefungEingabenPerson()
        {
            Krankenversicherung = new KV();
            Lebenserwartung = new Alter(120);
        }

        /// <summary>
        /// Übernimmt die steuer- und versicherungsrelevanten Angaben der Person.
        /// </summary>
        public void SetzteDatenAusPerson(Erwachsener person)
        {
            Geburtsdatum = person.Geburtsdatum;
            Berufsgruppe = person.Berufsgruppe;
            Bundesland = person.Bundesland;
            BundeslandFuerKirchensteuer = person.BundeslandFuerKirchensteuer;
            Kirchensteuerpflichtig = person.Kirchensteuerpflichtig;
            KirchensteuerKappung = person.KirchensteuerKappung;
            Krankenversicherung = person.Krankenversicherung;
            Lebenserwartung = person.Rentenangaben.Berechnung_bis;
            RV_pflichtiges_Einkommen_Vorjahr = person.Riesterangaben.RV_pflichtigesEinkommenvorjahr;
        }
    }
}
