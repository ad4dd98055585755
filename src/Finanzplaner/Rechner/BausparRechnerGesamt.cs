/*
 * Compares three building-savings contracts side by side. Berechnen first runs each contract's
 * full calculation, then searches the break-even loan rate of contracts 2 and 3 against contract
 * 1's loan term, and finally writes a summary text. The Clone methods copy one contract's inputs
 * into the other two as separate copies. DeepCopy duplicates the whole comparison without sharing
 * any inputs.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class BausparRechnerGesamt : ViewModelBase
    {
        /// <summary>
        /// Clear leaves the notes untouched.
        /// </summary>
        private string notizen = string.Empty;

        public BausparRechnerGesamt()
        {
            this.Ergebnisse = new BausparRechnerGesamtErgebnisse();
            this.Berechnung1 = new BausparRechner();
            this.Berechnung2 = new BausparRechner();
            this.Berechnung3 = new BausparRechner();
        }

        /// <summary>
        /// Not marked with XMLParser, unlike the three contracts and Notizen. Berechnen fills its
        /// Fazit.
        /// </summary>
        public BausparRechnerGesamtErgebnisse Ergebnisse { get; set; }
        [XMLParser(0, 1)]
        public BausparRechner Berechnung1
        {
            get { return this.berechnung1; }
            set
            {
                if (value != this.berechnung1)
                {
                    this.berechnung1 = value;
                    this.OnPropertyChanged("Berechnung1");
                }
            }
        }
        private BausparRechner berechnung1;

        [XMLParser(0, 1)]
        public BausparRechner Berechnung2
        {
            get { return this.berechnung2; }
            set
            {
                if (value != this.berechnung2)
                {
                    this.berechnung2 = value;
                    this.OnPropertyChanged("Berechnung2");
                }
            }
        }
        private BausparRechner berechnung2;

        [XMLParser(0, 1)]
        public BausparRechner Berechnung3
        {
            get { return this.berechnung3; }
            set
            {
                if (value != this.berechnung3)
                {
                    this.berechnung3 = value;
                    this.OnPropertyChanged("Berechnung3");
                }
            }
        }
        private BausparRechner berechnung3;

        /// <summary>
        /// The copy gets its own Ergebnisse and three BausparRechner with copies of the inputs, so
        /// editing or calculating one leaves the other unchanged. Its results are empty until its
        /// own Berechnen.
        /// </summary>
        public BausparRechnerGesamt DeepCopy()
        {
            BausparRechnerGesamt kopie =
                (BausparRechnerGesamt)this.MemberwiseClone();

            kopie.ClearEventHandlers();
            kopie.Ergebnisse = new BausparRechnerGesamtErgebnisse();
            kopie.Berechnung1 = new BausparRechner { Eingaben = this.Berechnung1.Eingaben.DeepCopy() };
            kopie.Berechnung2 = new BausparRechner { Eingaben = this.Berechnung2.Eingaben.DeepCopy() };
            kopie.Berechnung3 = new BausparRechner { Eingaben = this.Berechnung3.Eingaben.DeepCopy() };
            kopie.RemoveEventHandlers();
            return kopie;
        }

        /// <summary>
        /// The order matters. Each contract needs its own Berechnen before BerechneBreakEvenZins,
        /// and contract 1 must be calculated before its AnzahlDarlehensRaten can serve as the
        /// target term.
        /// </summary>
        public void Berechnen ()
        {
            this.Berechnung1.Berechnen();
            this.Berechnung2.Berechnen();
            this.Berechnung3.Berechnen();

            this.Berechnung2.BerechneBreakEvenZins(this.Berechnung1.Ergebnisse.AnzahlDarlehensRaten);
            this.Berechnung3.BerechneBreakEvenZins(this.Berechnung1.Ergebnisse.AnzahlDarlehensRaten);

            // Only contract 2's break-even rate appears in the text; contract 3's rate stays in
            // its own Ergebnisse.
            this.Ergebnisse.Fazit = "Der Breakeven Zins gibt an, wie hoch der Sollzinssatz bei einem alternativen Bauspardarlehen sein darf, " +
                "damit die Laufzeit des Darlehens (" + this.Berechnung1.Ergebnisse.AnzahlDarlehensRaten + " Monate) maximal so hoch " +
                "ist, wie beim Referenzvertrag. In diesem Beispiel dürfte hierfür z. B. der Sollzins für den 2. Vertrag maximal " +
                this.Berechnung2.Ergebnisse.BreakEvenZins.ToString("0.00") + "% betragen.";
        }

        /// <summary>
        /// Resets only the three contracts' inputs. Notizen and all results remain.
        /// </summary>
        public void Clear ( )
        {
            this.Berechnung1.Clear();
            this.Berechnung2.Clear();
            this.Berechnung3.Clear();
        }

        /// <summary>
        /// Each target gets its own copy, so later edits to the source do not reach it. The
        /// targets' results stay as they are until the next Berechnen.
        /// </summary>
        public void CloneBerechnung1()
        {
            this.Berechnung2.Eingaben = this.Berechnung1.Eingaben.DeepCopy();
            this.Berechnung3.Eingaben = this.Berechnung1.Eingaben.DeepCopy();
        }

        public void CloneBerechnung2()
        {
            this.Berechnung1.Eingaben = this.Berechnung2.Eingaben.DeepCopy();
            this.Berechnung3.Eingaben = this.Berechnung2.Eingaben.DeepCopy();
        }

        public void CloneBerechnung3()
        {
            this.Berechnung1.Eingaben = this.Berechnung3.Eingaben.DeepCopy();
            this.Berechnung2.Eingaben = this.Berechnung3.Eingaben.DeepCopy();
        }
        [XMLParser(0, 1)]
        public string Notizen
        {
            get { return this.notizen; }
            set
            {
                if (value != this.notizen)
                {
                    this.notizen = value;
                    this.OnPropertyChanged("Notizen");
                }
            }
        }
    }
}
