/*
 * Converts a set of twenty-two financial goals between this three-part data shape and the core
 * Ziele model, in both directions. Each goal is held as a ZielDetails3P_VI property and is paired
 * by name with the ZielDetails property of the same name on Ziele. Both conversions build a list
 * of these pairs and walk it once, copying Aktiv, Bemerkungen, Kaufpreis, Rang and Zeitpunkt for
 * each goal. ConvertToKern merges into an existing Ziele and writes only values that are set,
 * while ConvertFromKern rebuilds every goal on this instance from Ziele and returns the instance
 * itself.
 */
namespace Finanzplaner.Daten3P.VI
{
    using Finanzplaner.Daten3P.VI.Konverter;
    using Finanzplaner.Kundenverwaltung;
    using System.Collections.Generic;

    /// <summary>
    /// Implements the simple to-core and from-core converter interfaces for Ziele. One instance is
    /// both the source that ConvertToKern reads and the object that ConvertFromKern fills and
    /// returns, so calling ConvertFromKern overwrites whatever goals the instance held before.
    /// </summary>
    public sealed class Ziele3P_VI : ISimpleConvertibleToKern<Ziele>, ISimpleConvertibleFromKern<Ziele, Ziele3P_VI>
    {

        /// <summary>
        /// Backing fields, one per goal, each null until it is set through its property or replaced
        /// by ConvertFromKern. Adding a goal means adding a field, a property, an entry in both
        /// pair lists and a line in the reset block of ConvertFromKern, with the same name on both
        /// sides.
        /// </summary>
        private ZielDetails3P_VI lebensstandardRuhestand;
        private ZielDetails3P_VI einkommenssicherungKrankheitUnfall;
        private ZielDetails3P_VI einkommenssicherungPflege;
        private ZielDetails3P_VI vorzeitigerRentenbeginn;
        private ZielDetails3P_VI ausnutzungSteuerlicherVorteile;
        private ZielDetails3P_VI absicherungFamilieImTodesfall;
        private ZielDetails3P_VI vorausschauendePlanungErbfolge;
        private ZielDetails3P_VI vorsorgeKinderAusbildung;
        private ZielDetails3P_VI kapitalanlage;
        private ZielDetails3P_VI entschuldungEigengenutzeImmobilie;
        private ZielDetails3P_VI absicherungSachVermoegenswerte;
        private ZielDetails3P_VI wohnenimEigenheim;
        private ZielDetails3P_VI staaatlicheFoerderungen;
        private ZielDetails3P_VI inflationsschutzKapital;
        private ZielDetails3P_VI versorgungslueckeImAlterSchliessen;
        private ZielDetails3P_VI immobilieAlsAltersvorsorge;
        private ZielDetails3P_VI betrieblicheAltersvorsorge;
        private ZielDetails3P_VI vermoegenAufbauen;
        private ZielDetails3P_VI vermoegenStrukturieren;
        private ZielDetails3P_VI finanzielleUnabhaengigkeit;
        private ZielDetails3P_VI einkommenssicherungBUEM;
        private ZielDetails3P_VI sonstigesZiel;

        /// <summary>
        /// Every goal property carries Fall3PProp, with DatenTyp naming the detail type and NameGUI
        /// giving the text for the goal. The property itself passes straight through to its field
        /// with no checks.
        /// </summary>
        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Ruhestand geniesen")]
        public ZielDetails3P_VI LebensstandardRuhestand { get => lebensstandardRuhestand; set => lebensstandardRuhestand = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Im Krankheitsfall gut versorgt sein")]
        public ZielDetails3P_VI EinkommenssicherungKrankheitUnfall { get => einkommenssicherungKrankheitUnfall; set => einkommenssicherungKrankheitUnfall = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Im Pflegefallfall gut versorgt sein")]
        public ZielDetails3P_VI EinkommenssicherungPflege { get => einkommenssicherungPflege; set => einkommenssicherungPflege = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Vorzeitig in Rente gehen")]
        public ZielDetails3P_VI VorzeitigerRentenbeginn { get => vorzeitigerRentenbeginn; set => vorzeitigerRentenbeginn = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Ausnutzung steuerlicher Vorteile")]
        public ZielDetails3P_VI AusnutzungSteuerlicherVorteile { get => ausnutzungSteuerlicherVorteile; set => ausnutzungSteuerlicherVorteile = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Absicherung Ihrer Famile im Todesfall")]
        public ZielDetails3P_VI AbsicherungFamilieImTodesfall { get => absicherungFamilieImTodesfall; set => absicherungFamilieImTodesfall = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Vorausschauende Planung der Erbfolge")]
        public ZielDetails3P_VI VorausschauendePlanungErbfolge { get => vorausschauendePlanungErbfolge; set => vorausschauendePlanungErbfolge = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Vorsorge für die Kinder (Ausbildung, Aussteuer, …)")]
        public ZielDetails3P_VI VorsorgeKinderAusbildung { get => vorsorgeKinderAusbildung; set => vorsorgeKinderAusbildung = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Ihr Kapital richtig anlegen")]
        public ZielDetails3P_VI Kapitalanlage { get => kapitalanlage; set => kapitalanlage = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Entschuldung der eigengenutzten Immobilie")]
        public ZielDetails3P_VI EntschuldungEigengenutzeImmobilie { get => entschuldungEigengenutzeImmobilie; set => entschuldungEigengenutzeImmobilie = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Absicherung von Sachvermögenswerten")]
        public ZielDetails3P_VI AbsicherungSachVermoegenswerte { get => absicherungSachVermoegenswerte; set => absicherungSachVermoegenswerte = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Wohnen in den eigenen vier Wänden")]
        public ZielDetails3P_VI WohnenimEigenheim { get => wohnenimEigenheim; set => wohnenimEigenheim = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Staatliche Förderungen")]
        public ZielDetails3P_VI StaaatlicheFoerderungen { get => staaatlicheFoerderungen; set => staaatlicheFoerderungen = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Ihr Kapital vor Inflation schützen")]
        public ZielDetails3P_VI InflationsschutzKapital { get => inflationsschutzKapital; set => inflationsschutzKapital = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Versorgungslücken im Alter schließen")]
        public ZielDetails3P_VI VersorgungslueckeImAlterSchliessen { get => versorgungslueckeImAlterSchliessen; set => versorgungslueckeImAlterSchliessen = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Immobilie als Altersvorsorge")]
        public ZielDetails3P_VI ImmobilieAlsAltersvorsorge { get => immobilieAlsAltersvorsorge; set => immobilieAlsAltersvorsorge = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Betriebliche Altersvorsorge")]
        public ZielDetails3P_VI BetrieblicheAltersvorsorge { get => betrieblicheAltersvorsorge; set => betrieblicheAltersvorsorge = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Vermögen aufbauen")]
        public ZielDetails3P_VI VermoegenAufbauen { get => vermoegenAufbauen; set => vermoegenAufbauen = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Ihr Vermögen strukturieren")]
        public ZielDetails3P_VI VermoegenStrukturieren { get => vermoegenStrukturieren; set => vermoegenStrukturieren = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Finanzielle Unabhängigkeit")]
        public ZielDetails3P_VI FinanzielleUnabhaengigkeit { get => finanzielleUnabhaengigkeit; set => finanzielleUnabhaengigkeit = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Absicherung bei Berufsunfähigkeit / Erwerbsminderung")]
        public ZielDetails3P_VI EinkommenssicherungBUEM { get => einkommenssicherungBUEM; set => einkommenssicherungBUEM = value; }

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Sonstiges Ziel(e)")]
        public ZielDetails3P_VI SonstigesZiel { get => sonstigesZiel; set => sonstigesZiel = value; }

        /// <summary>
        /// Nullable, so an absent rate stays distinct from a rate of zero.
        /// </summary>
        private double? monatlicheRateFuerZiele;

        [Fall3PProp(DatenTyp = "ZielDetails3P_VI", NameGUI = "Lebensstandard im Ruhestand")]
        public double? MonatlicheRateFuerZiele { get => monatlicheRateFuerZiele; set => monatlicheRateFuerZiele = value; }


        /// <summary>
        /// Merges this instance into the given Ziele in place. There is no return value, so the
        /// caller sees the result only through the object it passed in.
        /// </summary>
        public void ConvertToKern(Ziele ziele)
        {
            if (ziele == null)
            {
                ziele = new Ziele();
            }

            // Each entry holds the local goal, the core goal as read at this moment, and a setter.
            // The setter is needed because Ziel is only a copy of the reference inside the tuple,
            // so assigning a new ZielDetails to it would not reach the property on ziele.
            var paare = new List<(ZielDetails3P_VI Quelle, ZielDetails Ziel, System.Action<ZielDetails> Setzen)>()
            {
                (LebensstandardRuhestand, ziele.LebensstandardRuhestand, z => ziele.LebensstandardRuhestand = z),
                 (EinkommenssicherungKrankheitUnfall, ziele.EinkommenssicherungKrankheitUnfall, z => ziele.EinkommenssicherungKrankheitUnfall = z),
                 (EinkommenssicherungPflege, ziele.EinkommenssicherungPflege, z => ziele.EinkommenssicherungPflege = z),
                 (VorzeitigerRentenbeginn, ziele.VorzeitigerRentenbeginn, z => ziele.VorzeitigerRentenbeginn = z),
                 (AusnutzungSteuerlicherVorteile, ziele.AusnutzungSteuerlicherVorteile, z => ziele.AusnutzungSteuerlicherVorteile = z),
                 (AbsicherungFamilieImTodesfall, ziele.AbsicherungFamilieImTodesfall, z => ziele.AbsicherungFamilieImTodesfall = z),
                 (VorausschauendePlanungErbfolge, ziele.VorausschauendePlanungErbfolge, z => ziele.VorausschauendePlanungErbfolge = z),
                 (VorsorgeKinderAusbildung, ziele.VorsorgeKinderAusbildung, z => ziele.VorsorgeKinderAusbildung = z),
                 (Kapitalanlage, ziele.Kapitalanlage, z => ziele.Kapitalanlage = z),
                 (EntschuldungEigengenutzeImmobilie, ziele.EntschuldungEigengenutzeImmobilie, z => ziele.EntschuldungEigengenutzeImmobilie = z),
                 (AbsicherungSachVermoegenswerte, ziele.AbsicherungSachVermoegenswerte, z => ziele.AbsicherungSachVermoegenswerte = z),
                 (WohnenimEigenheim, ziele.WohnenimEigenheim, z => ziele.WohnenimEigenheim = z),
                 (StaaatlicheFoerderungen, ziele.StaaatlicheFoerderungen, z => ziele.StaaatlicheFoerderungen = z),
                 (InflationsschutzKapital, ziele.InflationsschutzKapital, z => ziele.InflationsschutzKapital = z),
                 (VersorgungslueckeImAlterSchliessen, ziele.VersorgungslueckeImAlterSchliessen, z => ziele.VersorgungslueckeImAlterSchliessen = z),
                 (ImmobilieAlsAltersvorsorge, ziele.ImmobilieAlsAltersvorsorge, z => ziele.ImmobilieAlsAltersvorsorge = z),
                 (BetrieblicheAltersvorsorge, ziele.BetrieblicheAltersvorsorge, z => ziele.BetrieblicheAltersvorsorge = z),
                 (VermoegenAufbauen, ziele.VermoegenAufbauen, z => ziele.VermoegenAufbauen = z),
                 (VermoegenStrukturieren, ziele.VermoegenStrukturieren, z => ziele.VermoegenStrukturieren = z),
                 (FinanzielleUnabhaengigkeit, ziele.FinanzielleUnabhaengigkeit, z => ziele.FinanzielleUnabhaengigkeit = z),
                 (EinkommenssicherungBUEM, ziele.EinkommenssicherungBUEM, z => ziele.EinkommenssicherungBUEM = z),
                 (SonstigesZiel, ziele.SonstigesZiel, z => ziele.SonstigesZiel = z)
            };

            // Walks the pairs in list order and handles each goal on its own, so a missing goal
            // does not affect the others.
            for (int i = 0; i < paare.Count; i++)
            {
                var paar = paare[i];

                // A null local goal leaves the core goal untouched, whether or not the core goal
                // exists; nothing is cleared.
                if (paar.Quelle != null)
                {
                    var ziel = paar.Ziel;

                    // A core goal that does not exist yet is created and attached through the
                    // setter before any value is copied, so the later writes land on the object
                    // that ziele actually holds.
                    if (ziel == null)
                    {
                        ziel = new ZielDetails();
                        paar.Setzen(ziel);
                    }

                    // Each value is copied only when the local value is set, which gives merge
                    // behaviour. With local Kaufpreis null and core Kaufpreis 250000, the core
                    // keeps 250000, while a local Rang of 2 overwrites a core Rang of 5 with 2.
                    if (paar.Quelle.Aktiv != null)
                    {
                        ziel.Aktiv = paar.Quelle.Aktiv.Value;
                    }

                    // Bemerkungen follows the same rule: a null comment keeps the existing one,
                    // but an empty string is not null and replaces it.
                    if (paar.Quelle.Bemerkungen != null)
                    {
                        ziel.Bemerkungen = paar.Quelle.Bemerkungen;
                    }

                    if (paar.Quelle.Kaufpreis != null)
                    {
                        ziel.Kaufpreis = paar.Quelle.Kaufpreis.Value;
                    }
                    if (paar.Quelle.Rang != null)
                    {
                        ziel.Rang = paar.Quelle.Rang.Value;
                    }

                    // Zeitpunkt is the last value copied. A local goal whose values are all null
                    // still causes an empty core goal to be created above, because creation
                    // depends only on the local goal existing.
                    if (paar.Quelle.Zeitpunkt != null)
                    {
                        ziel.Zeitpunkt = paar.Quelle.Zeitpunkt.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Fills this instance from the core Ziele and returns this same instance, not a new
        /// object. A null argument returns null and leaves the instance as it was.
        /// </summary>
        public Ziele3P_VI ConvertFromKern(Ziele ziele)
        {
            if (ziele == null)
            {
                return null;
            }
            // Every goal is first replaced by a fresh, empty detail object, so nothing from the
            // earlier state survives. This must happen before the pair list is built, because the
            // list captures the property values at that moment; if the list were built first, it
            // would hold the old objects or nulls.
            LebensstandardRuhestand = new ZielDetails3P_VI();
            EinkommenssicherungKrankheitUnfall = new ZielDetails3P_VI();
            EinkommenssicherungPflege = new ZielDetails3P_VI();
            VorzeitigerRentenbeginn = new ZielDetails3P_VI();
            AusnutzungSteuerlicherVorteile = new ZielDetails3P_VI();
            AbsicherungFamilieImTodesfall = new ZielDetails3P_VI();
            VorausschauendePlanungErbfolge = new ZielDetails3P_VI();
            VorsorgeKinderAusbildung = new ZielDetails3P_VI();
            Kapitalanlage = new ZielDetails3P_VI();
            EntschuldungEigengenutzeImmobilie = new ZielDetails3P_VI();
            AbsicherungSachVermoegenswerte = new ZielDetails3P_VI();
            WohnenimEigenheim = new ZielDetails3P_VI();
            StaaatlicheFoerderungen = new ZielDetails3P_VI();
            InflationsschutzKapital = new ZielDetails3P_VI();
            VersorgungslueckeImAlterSchliessen = new ZielDetails3P_VI();
            ImmobilieAlsAltersvorsorge = new ZielDetails3P_VI();
            BetrieblicheAltersvorsorge = new ZielDetails3P_VI();
            VermoegenAufbauen = new ZielDetails3P_VI();
            VermoegenStrukturieren = new ZielDetails3P_VI();
            FinanzielleUnabhaengigkeit = new ZielDetails3P_VI();
            EinkommenssicherungBUEM = new ZielDetails3P_VI();
            SonstigesZiel = new ZielDetails3P_VI();

            // Pairs the fresh local goals with the core goals. No setter is needed here, because
            // the local objects are already attached to this instance's properties and are changed
            // in place.
            var paare = new List<(ZielDetails3P_VI Quelle, ZielDetails Ziel)>()
            {
                (LebensstandardRuhestand, ziele.LebensstandardRuhestand),
                 (EinkommenssicherungKrankheitUnfall, ziele.EinkommenssicherungKrankheitUnfall),
                 (EinkommenssicherungPflege, ziele.EinkommenssicherungPflege),
                 (VorzeitigerRentenbeginn, ziele.VorzeitigerRentenbeginn),
                 (AusnutzungSteuerlicherVorteile, ziele.AusnutzungSteuerlicherVorteile),
                 (AbsicherungFamilieImTodesfall, ziele.AbsicherungFamilieImTodesfall),
                 (VorausschauendePlanungErbfolge, ziele.VorausschauendePlanungErbfolge),
                 (VorsorgeKinderAusbildung, ziele.VorsorgeKinderAusbildung),
                 (Kapitalanlage, ziele.Kapitalanlage),
                 (EntschuldungEigengenutzeImmobilie, ziele.EntschuldungEigengenutzeImmobilie),
                 (AbsicherungSachVermoegenswerte, ziele.AbsicherungSachVermoegenswerte),
                 (WohnenimEigenheim, ziele.WohnenimEigenheim),
                 (StaaatlicheFoerderungen, ziele.StaaatlicheFoerderungen),
                 (InflationsschutzKapital, ziele.InflationsschutzKapital),
                 (VersorgungslueckeImAlterSchliessen, ziele.VersorgungslueckeImAlterSchliessen),
                 (ImmobilieAlsAltersvorsorge, ziele.ImmobilieAlsAltersvorsorge),
                 (BetrieblicheAltersvorsorge, ziele.BetrieblicheAltersvorsorge),
                 (VermoegenAufbauen, ziele.VermoegenAufbauen),
                 (VermoegenStrukturieren, ziele.VermoegenStrukturieren),
                 (FinanzielleUnabhaengigkeit, ziele.FinanzielleUnabhaengigkeit),
                 (EinkommenssicherungBUEM, ziele.EinkommenssicherungBUEM),
                 (SonstigesZiel, ziele.SonstigesZiel)
            };

            for (int i = 0; i < paare.Count; i++)
            {
                var paar = paare[i];

                // A null core goal leaves its local goal as the empty object created above, so
                // every goal property is non-null after a call with a non-null argument.
                if (paar.Ziel != null)
                {
                    var ziel = paar.Quelle;

                    if (ziel == null)
                    {
                        ziel = new ZielDetails3P_VI();
                    }

                    // Unlike ConvertToKern, all five values are copied unconditionally. A core
                    // Bemerkungen of null becomes null here, and a core Rang of 3 becomes Rang 3,
                    // so these values on the local goal match the core goal exactly.
                    ziel.Aktiv = paar.Ziel.Aktiv;
                    ziel.Bemerkungen = paar.Ziel.Bemerkungen;
                    ziel.Kaufpreis = paar.Ziel.Kaufpreis;
                    ziel.Rang = paar.Ziel.Rang;
                    ziel.Zeitpunkt = paar.Ziel.Zeitpunkt;
                }
            }

            // Returning this lets the call be chained, and a caller already holding this instance
            // sees the filled goals without using the return value.
            return this;
        }
    }
}
