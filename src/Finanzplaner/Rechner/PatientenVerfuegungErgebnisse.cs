/*
 * Holds twelve independent text values, each kept in a private field and exposed by a public
 * property that reads or writes it with no validation, conversion or link between values. Callers
 * create the object, assign whichever values they have, and read them back later. Nothing enforces
 * an order of assignment or that every value is set.
 */
namespace Finanzplaner.Rechner {
    public sealed class PatientenVerfuegungErgebnisse {
        /// <summary>
        /// Every backing field starts as null and stays null until its setter runs, so readers must
        /// handle null for any value never assigned.
        /// </summary>
        private string eingangsformel;
        private string exemplarischeSituationen;
        private string lebenserhaltendeMassnahmen;
        private string schmerzSymptombehandlung;
        private string wiederbelebung;
        private string kuenstlicheErnaehrung;
        private string kuenstlicheBeatmung;
        private string dialyse;
        private string antibiotika;
        private string blutBlutbestandteile;
        private string organspende;
        private string ortDerBehandlungBeistand;
        /// <summary>
        /// The constructor does nothing, so a new instance has every property null.
        /// </summary>
        public PatientenVerfuegungErgebnisse() {

        }
        /// <summary>
        /// The setter stores the value as given, so null or empty text is accepted and overwrites
        /// any earlier value.
        /// </summary>
        public string Eingangsformel {
            get => this.eingangsformel;
            set => this.eingangsformel = value;
        }

        /// <summary>
        /// The remaining properties follow the same pattern, each tied only to its own field.
        /// </summary>
        public string ExemplarischeSituationen { get => exemplarischeSituationen; set => exemplarischeSituationen = value; }
        public string LebenserhaltendeMassnahmen { get => lebenserhaltendeMassnahmen; set => lebenserhaltendeMassnahmen = value; }
        public string SchmerzSymptombehandlung { get => schmerzSymptombehandlung; set => schmerzSymptombehandlung = value; }
        public string Wiederbelebung { get => wiederbelebung; set => wiederbelebung = value; }
        public string KuenstlicheErnaehrung { get => kuenstlicheErnaehrung; set => kuenstlicheErnaehrung = value; }
        public string KuenstlicheBeatmung { get => kuenstlicheBeatmung; set => kuenstlicheBeatmung = value; }
        public string Dialyse { get => dialyse; set => dialyse = value; }
        public string Antibiotika { get => antibiotika; set => antibiotika = value; }
        public string BlutBlutbestandteile { get => blutBlutbestandteile; set => blutBlutbestandteile = value; }
        public string Organspende { get => organspende; set => organspende = value; }
        public string OrtDerBehandlungBeistand { get => ortDerBehandlungBeistand; set => ortDerBehandlungBeistand = value; }
    }
}
