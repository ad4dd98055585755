/*
 * Holds the user's inputs for a house and landowner liability comparison and keeps a companion
 * flag object in step with the chosen risk type. Every input property carries MMXMLParser(0, 1)
 * and has a default, so a fresh instance is complete before any value is read in. The constructor
 * creates Ergebnisse first. Changing risikoart then rewrites the six visibility flags on it, so at
 * most one of them stays true.
 */
using Finanzplaner.Allgemein;
using GarviTra.HausUndGrundbesitzerhaftpflicht.Enums;

namespace GarviTra.HausUndGrundbesitzerhaftpflicht
{
    public class HausUndGrundbesitzerhaftpflichtEingaben : Input
    {
        /// <summary>
        /// Written by the risikoart setter on every real change, so it must not be null at that
        /// point; the constructor assigns it before any setter can run.
        /// </summary>
        public HausUndGrundbesitzerhaftpflichtEingabenUI Ergebnisse { get; set; }

        [MMXMLParser(0, 1)]
        public eeigentumsart eigentumsart { get; set; } = eeigentumsart.Alleineigentum;

        /// <summary>
        /// Numeric-looking inputs are kept as strings. The ones down to mstrasse default to "0",
        /// while anzetw, flaeche and garagen default to an empty string, so readers must handle
        /// both forms.
        /// </summary>
        [MMXMLParser(0, 1)]
        public string bruttomiete { get; set; } = "0";

        [MMXMLParser(0, 1)]
        public string gewerbeflaeche { get; set; } = "0";

        [MMXMLParser(0, 1)]
        public string wes { get; set; } = "0";

        [MMXMLParser(0, 1)]
        public string anzgeweh { get; set; } = "0";

        [MMXMLParser(0, 1)]
        public string anzefh { get; set; } = "0";

        [MMXMLParser(0, 1)]
        public string mstrasse { get; set; } = "0";

        [MMXMLParser(0, 1)]
        public string anzetw { get; set; } = "";

        [MMXMLParser(0, 1)]
        public string flaeche { get; set; } = "";

        [MMXMLParser(0, 1)]
        public string garagen { get; set; } = "";

        [MMXMLParser(0, 1)]
        public eleerstand leerstand { get; set; } = eleerstand.nein;

        [MMXMLParser(0, 1)]
        public elaufzeit laufzeit { get; set; } = elaufzeit.NUMBER_1;

        [MMXMLParser(0, 1)]
        public eschaeden5 schaeden5 { get; set; } = eschaeden5._MINUS_;

        [MMXMLParser(0, 1)]
        public string telefonberatung { get; set; } = "";

        [MMXMLParser(0, 1)]
        public string fehlendeadresse { get; set; } = "";

        [MMXMLParser(0, 1)]
        public string subheader_kombirabatt { get; set; } = "";

        [MMXMLParser(0, 1)]
        public string kombirabatt_infotext { get; set; } = "";

        [MMXMLParser(0, 1)]
        public eJaNeinOptional kombirabatte { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrPHV { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrTIE { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrHUG { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrOEL { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrWG { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrWGGLS { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrHR { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrHRGLS { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrUNF { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1)]
        public eJaNeinOptional KrRS { get; set; } = eJaNeinOptional.Nein;




        /// <summary>
        /// Creating Ergebnisse here is what lets risikoart be assigned right after construction
        /// without touching a null reference.
        /// </summary>
        public HausUndGrundbesitzerhaftpflichtEingaben()
        {
            Ergebnisse = new HausUndGrundbesitzerhaftpflichtEingabenUI();

        }

        /// <summary>
        /// The default Mehrfamilienhaus matches the UI object's initial ZeigeMehrfamilienHaus =
        /// true, so a new instance is consistent even though the setter never runs for this initial
        /// value.
        /// </summary>
        private erisikoart _risikoart = erisikoart.Mehrfamilienhaus;
        [MMXMLParser(0, 1)]
        public erisikoart risikoart
        {
            get { return _risikoart; }
            set
            {
                // Assigning the current value again is a no-op and leaves the flags as they are,
                // including any flags changed directly on Ergebnisse.
                if (value != _risikoart)
                {
                    _risikoart = value;
                    // All six flags are cleared before one is set, so only the new type stays
                    // visible. For example, switching from Mehrfamilienhaus to Gewerbefl_ae_che
                    // clears ZeigeMehrfamilienHaus and then sets ZeigeGewerbefleache. A value
                    // outside these six leaves every flag false.
                    Ergebnisse.ZeigeMehrfamilienHaus = false;
                    Ergebnisse.ZeigeGewerbefleache = false;
                    Ergebnisse.ZeigeVermietetsEinfamilienHaus = false;
                    Ergebnisse.ZeigeVermieteteEigenstumswohnung = false;
                    Ergebnisse.ZeigeUnbebautesGrundstueck = false;
                    Ergebnisse.ZeigeGaragengrunedstueck = false;
                    if (value == erisikoart.Mehrfamilienhaus)
                        Ergebnisse.ZeigeMehrfamilienHaus = true;
                    if (value == erisikoart.Gewerbefl_ae_che)
                        Ergebnisse.ZeigeGewerbefleache = true;
                    if (value == erisikoart.vermietetes_SPACE_Einfamilienhaus)
                        Ergebnisse.ZeigeVermietetsEinfamilienHaus = true;
                    if (value == erisikoart.vermietete_SPACE_Eigentumswohnung)
                        Ergebnisse.ZeigeVermieteteEigenstumswohnung = true;
                    if (value == erisikoart.unbebautes_SPACE_Grundst_ue_ck)
                        Ergebnisse.ZeigeUnbebautesGrundstueck = true;
                    if (value == erisikoart.Garagen_SPACE_Grundst_ue_ck)
                        Ergebnisse.ZeigeGaragengrunedstueck = true;
                }
            }
        }
    }

}
