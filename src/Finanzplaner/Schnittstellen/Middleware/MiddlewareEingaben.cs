/*
 * Builds a two-level input tree: a MiddlewareEingaben holds one SachversEingaben, which in turn
 * holds ten per-line input objects from the GarviTra namespaces. Every field is created by its
 * initializer, so a freshly built instance already has a complete tree of default inputs, and
 * callers can read any branch without building it first. The properties only hand out and replace
 * references without copying or validating, so editing a returned object changes the instance
 * itself.
 */
using GarviTra;
using GarviTra.Bauversicherung;
using GarviTra.HausUndGrundbesitzerhaftpflicht;
using GarviTra.Tierhalter;
using GarviTra.Wohngebaeude;

namespace Finanzplaner.Schnittstellen.Middleware
{
    /// <summary>
    /// Definition of the input model for the middleware model.
    /// The middleware model is used for interaction between different insurance calculator models and the "Finanzplaner". 
    /// </summary>
    public class MiddlewareEingaben : Input
    {
        #region Felder

        /// <summary>
        /// Created in the field initializer rather than in the constructor, so the nested object
        /// exists before any property is read.
        /// </summary>
        private SachversEingaben _SachversicherungsEingaben = new SachversEingaben();
        #endregion
        #region Konstruktoren

        /// <summary>
        /// Left empty because the field initializer already runs before this body.
        /// </summary>
        public MiddlewareEingaben ()
        {

        }
        #endregion
        #region Eigenschaften

        /// <summary>
        /// Carries the same MMXMLParser arguments as every nested property below, so the outer and
        /// inner levels are marked alike.
        /// </summary>
        [MMXMLParser(0, 1)]
        public SachversEingaben SachversicherungsEingaben
        {
            get { return this._SachversicherungsEingaben; }
            // Replaces the whole nested object; a null assigned here is stored as is and then
            // returned by the getter.
            set { this._SachversicherungsEingaben = value; }
        }
        #endregion

        /// <summary>
        /// Groups the ten sub-inputs under one object, so the outer model needs a single property
        /// to reach all of them.
        /// </summary>
        public class SachversEingaben : Input
        {
            #region Felder

            /// <summary>
            /// Types from namespaces that are not imported at the top are written with their full
            /// names, while the others rely on the using directives.
            /// </summary>
            private GarviTra.PHV.PHVEingaben _PHVEingaben = new GarviTra.PHV.PHVEingaben();
            private GarviTra.Rechtsschutz.RechtsschutzEingaben _RechtsschutzEingaben = new GarviTra.Rechtsschutz.RechtsschutzEingaben();
            private TierhalterEingaben _TierhalterEingaben = new TierhalterEingaben();
            private GarviTra.Hausrat.HausratEingaben _HausratEingaben = new GarviTra.Hausrat.HausratEingaben();
            private GarviTra.Unfall.UnfallEingaben _UnfallEingaben = new GarviTra.Unfall.UnfallEingaben();
            private WohngebaeudeEingaben _WohngebaeudeEingaben = new WohngebaeudeEingaben();
            private BauversicherungEingaben _BauversicherungEingaben = new BauversicherungEingaben();
            private HausUndGrundbesitzerhaftpflichtEingaben _HausUndGrundbesitzerhaftpflichtEingaben = new HausUndGrundbesitzerhaftpflichtEingaben();
            private GarviTra.Oeltankhaftpflicht.OeltankhaftpflichtEingaben _OeltankhaftpflichtEingaben = new GarviTra.Oeltankhaftpflicht.OeltankhaftpflichtEingaben();
            private GarviTra.Photovoltaik.PhotovoltaikEingaben _PhotovoltaikEingaben = new GarviTra.Photovoltaik.PhotovoltaikEingaben();

            #endregion

            #region Konstruktor

            /// <summary>
            /// Empty for the same reason as the outer constructor: all ten fields are filled by
            /// their initializers.
            /// </summary>
            public SachversEingaben()
            {

            }

            #endregion

            #region Eigenschaften

            [MMXMLParser(0, 1)]
            public GarviTra.PHV.PHVEingaben PHVEingaben
            {
                get { return _PHVEingaben; }
                // Like every setter here, this stores the reference without a null check, so one
                // assignment can leave a branch empty.
                set { _PHVEingaben = value; }
            }

            [MMXMLParser(0, 1)]
            public GarviTra.Rechtsschutz.RechtsschutzEingaben RechtsschutzEingaben
            {
                get { return _RechtsschutzEingaben; }
                set { _RechtsschutzEingaben = value; }
            }

            [MMXMLParser(0, 1)]
            public TierhalterEingaben TierhalterEingaben
            {
                get { return _TierhalterEingaben; }
                set { _TierhalterEingaben = value; }
            }

            [MMXMLParser(0, 1)]
            public GarviTra.Hausrat.HausratEingaben HausratEingaben
            {
                get { return _HausratEingaben; }
                set { _HausratEingaben = value; }
            }

            [MMXMLParser(0, 1)]
            public GarviTra.Unfall.UnfallEingaben UnfallEingaben
            {
                get { return _UnfallEingaben; }
                set { _UnfallEingaben = value; }
            }

            [MMXMLParser(0, 1)]
            public WohngebaeudeEingaben WohngebaeudeEingaben 
            { 
                get { return _WohngebaeudeEingaben; } 
                set {_WohngebaeudeEingaben = value; }
            }

            [MMXMLParser(0, 1)]
            public BauversicherungEingaben BauversicherungEingaben
            {
                get { return _BauversicherungEingaben; }
                set { _BauversicherungEingaben=value; }
            }

            [MMXMLParser(0, 1)]
            public HausUndGrundbesitzerhaftpflichtEingaben HausUndGrundbesitzerhaftpflichtEingaben
            {
                get { return _HausUndGrundbesitzerhaftpflichtEingaben; }
                set { _HausUndGrundbesitzerhaftpflichtEingaben = value; }
            }

            [MMXMLParser(0, 1)]
            public GarviTra.Oeltankhaftpflicht.OeltankhaftpflichtEingaben OeltankhaftpflichtEingaben
            {
                get { return _OeltankhaftpflichtEingaben; }
                set { _OeltankhaftpflichtEingaben = value; }
            }

            [MMXMLParser(0, 1)]
            public GarviTra.Photovoltaik.PhotovoltaikEingaben PhotovoltaikEingaben
            {
                get { return _PhotovoltaikEingaben; }
                // Read right after construction, this returns the default object from the field
                // initializer, not null.
                set { _PhotovoltaikEingaben = value; }
            }

            #endregion
        }
    }
}
