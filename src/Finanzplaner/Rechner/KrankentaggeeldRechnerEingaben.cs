/*
 * A plain input holder for a sick-pay calculation. Every member is an auto-property with no
 * validation or change notification. Values such as zero, negative amounts or a null
 * Krankenversicherung are stored exactly as assigned. The empty constructor leaves all properties
 * at their type defaults.
 */
using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.Rechner
{
    public sealed class KrankentaggeeldRechnerEingaben
    {
        public KrankentaggeeldRechnerEingaben()
        {
        }
        /// <summary>
        /// Erwartete Datum fuer den Eintritt des Krankentaggeldfalles
        /// </summary>
        public DateTime Prognosedatum
        {
            get;
            set;
        }
        public eBerufsgruppe Berufsgruppe
        {
            get;
            set;
        }
        public eBundesland Bundesland
        {
            get;
            set;
        }
        public double Bruttogehalt
        {
            get;
            set;
        }
        public double NettoGehalt
        {
            get;
            set;
        }
        public double SV_pflichtigesBruttogehalt
        {
            get;
            set;
        }
        public KVIntern Krankenversicherung
        {
            get;
            set;
        }
        public double VorhandenesKrankentagegeld
        {
            get;
            set;
        }
        public Boolean GesamtdarstellungKTG
        {
            get; 
            set;
        }
    }
}
