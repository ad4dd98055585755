/*
 * Holds the balance-sheet figures for one person or for the combined view: for each asset and
 * liability category a summary row plus a list of its single rows, the assembled asset and
 * liability lists, and the running sums. The constructor creates every row and list, so
 * ResetSummen can zero and empty them without null checks before the next summation fills them
 * again. Under the DataContract attribute only the members marked DataMember take part in
 * data-contract serialization: the two combined lists, the list of positions outside the balance
 * and the two totals.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    [DataContract]
    public sealed class PrivatBilanzErgebnisseDetails
    {
        /// <summary>
        /// Each category pairs a summary row with a list of its single positions; Eigenkapital has
        /// only the summary row.
        /// </summary>
        public PrivatBilanzEintrag Barvermoegen;
        public List<PrivatBilanzEintrag> BarvermoegenListe;
        public PrivatBilanzEintrag Kapitalanlagen;
        public List<PrivatBilanzEintrag> KapitalanlagenListe;
        public PrivatBilanzEintrag Immobilien;
        public List<PrivatBilanzEintrag> ImmobilienListe;
        public PrivatBilanzEintrag SonstigeVermoegenswerte;
        public List<PrivatBilanzEintrag> SonstigeVermoegenswerteListe;
        public PrivatBilanzEintrag Eigenkapital;
        public PrivatBilanzEintrag DispositionsKredite;
        public List<PrivatBilanzEintrag> DispositionsKrediteListe;
        public PrivatBilanzEintrag KonsumentenKredite;
        public List<PrivatBilanzEintrag> KonsumentenKrediteListe;
        public PrivatBilanzEintrag ImmobilienDarlehenEigengenutzt;
        public List<PrivatBilanzEintrag> ImmobilienDarlehenEigengenutztListe;
        public PrivatBilanzEintrag ImmobilienDarlehenFremdgenutzt;
        public List<PrivatBilanzEintrag> ImmobilienDarlehenFremdgenutztListe;
        public PrivatBilanzEintrag SonstigeDarlehen;
        public List<PrivatBilanzEintrag> SonstigeDarlehenListe;
        /// <summary>
        /// Positions outside the balance; their list is the only category list marked for
        /// serialization.
        /// </summary>
        public PrivatBilanzEintrag NichtBilanzierbareVermoegenswerte;
        [DataMember]
        public List<PrivatBilanzEintrag> NichtBilanzierbareVermoegenswerteListe;
        /// <summary>
        /// Explanatory text for the positions outside the balance; ResetSummen leaves it unchanged.
        /// </summary>
        private string _NichtBilanzierbareVermoegenswerteText;
        /// <summary>
        /// Assembled rows for the asset and the liability side; both are created in the constructor
        /// and emptied by ResetSummen.
        /// </summary>
        private FpList<PrivatBilanzEintrag> _AktivaListe;
        private FpList<PrivatBilanzEintrag> _PassivaListe;
        private double _SummeLiquiditaet;
        private double _SummeImmobilien;

        /// <summary>
        /// Split of the real-estate sum into own use and third-party use; ResetSummen zeros both
        /// with the other category sums.
        /// </summary>
        public double SummeImmobilienEigengenutzt;
        public double SummeImmobilienFremdgenutzt;

        private double _SummeBeteiligung;
        private double _SummeVersicherungen;
        private double _SummeSonstigeVermoegenswerte;
        private double _SummeVerbindlichkeiten;
        private double _SummeEigenkapital;
        /// <summary>
        /// Backing fields of SummeAktiva and SummePassiva, the two totals marked for serialization.
        /// </summary>
        private double _SumeAktiva;
        private double _SummeePassiva;

        /// <summary>
        /// Every summary row and list is created here because ResetSummen calls Clear on each of
        /// them directly. Any replacement assigned through the AktivaListe or PassivaListe setters
        /// must therefore also be non-null.
        /// </summary>
        public PrivatBilanzErgebnisseDetails()
        {
            AktivaListe = new FpList<PrivatBilanzEintrag>();
            PassivaListe = new FpList<PrivatBilanzEintrag>();

            Barvermoegen = new PrivatBilanzEintrag();
            BarvermoegenListe = new List<PrivatBilanzEintrag>();
            Kapitalanlagen = new PrivatBilanzEintrag();
            KapitalanlagenListe = new List<PrivatBilanzEintrag>();
            Immobilien = new PrivatBilanzEintrag();
            ImmobilienListe = new List<PrivatBilanzEintrag>();
            SonstigeVermoegenswerte = new PrivatBilanzEintrag();
            SonstigeVermoegenswerteListe = new List<PrivatBilanzEintrag>();
            Eigenkapital = new PrivatBilanzEintrag();
            DispositionsKredite = new PrivatBilanzEintrag();
            DispositionsKrediteListe = new List<PrivatBilanzEintrag>();
            KonsumentenKredite = new PrivatBilanzEintrag();
            KonsumentenKrediteListe = new List<PrivatBilanzEintrag>();
            ImmobilienDarlehenEigengenutzt = new PrivatBilanzEintrag();
            ImmobilienDarlehenEigengenutztListe = new List<PrivatBilanzEintrag>();
            ImmobilienDarlehenFremdgenutzt = new PrivatBilanzEintrag();
            ImmobilienDarlehenFremdgenutztListe = new List<PrivatBilanzEintrag>();
            SonstigeDarlehen = new PrivatBilanzEintrag();
            SonstigeDarlehenListe = new List<PrivatBilanzEintrag>();
            NichtBilanzierbareVermoegenswerte = new PrivatBilanzEintrag();
            NichtBilanzierbareVermoegenswerteListe = new List<PrivatBilanzEintrag>();
        }

        public string NichtBilanzierbareVermoegenswerteText
        {
            get { return _NichtBilanzierbareVermoegenswerteText; }
            set { _NichtBilanzierbareVermoegenswerteText = value; }
        }

        [DataMember]
        public FpList<PrivatBilanzEintrag> AktivaListe
        {
            get { return _AktivaListe; }
            set { _AktivaListe = value; }
        }
        [DataMember]
        public FpList<PrivatBilanzEintrag> PassivaListe
        {
            get { return _PassivaListe; }
            set { _PassivaListe = value; }
        }

        public double SummeLiquiditaet
        {
            get { return _SummeLiquiditaet; }
            set { _SummeLiquiditaet = value; }
        }

        public double SummeImmobilien
        {
            get { return _SummeImmobilien; }
            set { _SummeImmobilien = value; }
        }

        public double SummeBeteiligung
        {
            get { return _SummeBeteiligung; }
            set { _SummeBeteiligung = value; }
        }

        public double SummeVersicherungen
        {
            get { return _SummeVersicherungen; }
            set { _SummeVersicherungen = value; }
        }

        public double SummeSonstigeVermoegenswerte
        {
            get { return _SummeSonstigeVermoegenswerte; }
            set { _SummeSonstigeVermoegenswerte = value; }
        }

        public double SummeVerbindlichkeiten
        {
            get { return _SummeVerbindlichkeiten; }
            set { _SummeVerbindlichkeiten = value; }
        }

        public double SummeEigenkapital
        {
            get { return _SummeEigenkapital; }
            set { _SummeEigenkapital = value; }
        }
        [DataMember]
        public double SummeAktiva
        {
            get { return _SumeAktiva; }
            set { _SumeAktiva = value; }
        }
        [DataMember]
        public double SummePassiva
        {
            get { return _SummeePassiva; }
            set { _SummeePassiva = value; }
        }

        //widerruft alle Summierungen
        internal void ResetSummen()
        {
            // Totals first, then the combined lists, then the category sums, then each summary row
            // and list. No step depends on another, because each one touches only its own member.
            this.SummeAktiva = 0;
            SummePassiva = 0;

            AktivaListe.Clear();
            PassivaListe.Clear();

            SummeLiquiditaet = 0;
            SummeBeteiligung = 0;
            SummeImmobilien = 0;
            SummeImmobilienEigengenutzt = 0;
            SummeImmobilienFremdgenutzt = 0;
            SummeSonstigeVermoegenswerte = 0;
            SummeVerbindlichkeiten = 0;
            SummeVersicherungen = 0;

            // Clear on a summary row zeros only its euro and percent values, so the labels and
            // colors of these rows carry over to the next summation, while the category lists are
            // emptied completely.
            Barvermoegen.Clear();
            BarvermoegenListe.Clear();
            Kapitalanlagen.Clear();
            KapitalanlagenListe.Clear();
            Immobilien.Clear();
            ImmobilienListe.Clear();
            SonstigeVermoegenswerte.Clear();
            SonstigeVermoegenswerteListe.Clear();
            Eigenkapital.Clear();
            DispositionsKredite.Clear();
            DispositionsKrediteListe.Clear();
            KonsumentenKredite.Clear();
            KonsumentenKrediteListe.Clear();
            ImmobilienDarlehenEigengenutzt.Clear();
            ImmobilienDarlehenEigengenutztListe.Clear();
            ImmobilienDarlehenFremdgenutzt.Clear();
            ImmobilienDarlehenFremdgenutztListe.Clear();
            SonstigeDarlehen.Clear();
            SonstigeDarlehenListe.Clear();
            Eigenkapital.Clear();

            // With this last pair, Clear has been called on every list in this block.
            NichtBilanzierbareVermoegenswerte.Clear();
            NichtBilanzierbareVermoegenswerteListe.Clear();
        }
    }
}
