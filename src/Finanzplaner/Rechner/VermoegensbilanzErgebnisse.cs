/*
 * Holds the results of a private balance sheet for a client, a partner and both together, as plain
 * containers that compute none of their stored figures. VermoegensbilanzDetails pairs each asset
 * and debt category with one total entry and a list of single items, and adds free Aktiva and
 * Passiva lists and three stored totals. VermoegensbilanzErgebnisse owns three such sheets plus
 * the display texts. Nothing in these classes fills the entries, lists or totals; callers set them
 * and read ZeigeNichtBilanzierbarePositionen to decide whether the off-balance section appears.
 * Clear on the outer class empties all three sheets in place, so the same objects can be filled
 * again.
 */
using System.Collections.Generic;
using System.Web;
using System.Windows;
using static Finanzplaner.Constants;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Balance sheet of one person or of the household: each category keeps a total entry plus a
    /// list of its single items, and the three totals at the end are stored values that nothing in
    /// this class computes.
    /// </summary>
    public sealed class VermoegensbilanzDetails : ViewModel.ViewModelBase
    {
        /// <summary>
        /// Items kept outside the balance sheet. They only control the visibility in
        /// ZeigeNichtBilanzierbarePositionen and are cleared together with everything else.
        /// </summary>
        private PrivatBilanzEintrag nichtBilanzierbareVermoegenswerte = new PrivatBilanzEintrag();
        /// <summary>
        /// The list created here is replaced by another empty one in the constructor, through the
        /// public property, before any caller can reach it.
        /// </summary>
        private List<PrivatBilanzEintrag> nichtBilanzierbareVermoegenswerteListe = new List<PrivatBilanzEintrag>();
        /// <summary>
        /// The WertInEuro of this entry is the second of the two values
        /// ZeigeNichtBilanzierbarePositionen tests.
        /// </summary>
        private PrivatBilanzEintrag nichtBilanzierbareDarlehen = new PrivatBilanzEintrag();
        private List<PrivatBilanzEintrag> nichtBilanzierbareDarlehenListe = new List<PrivatBilanzEintrag>();
        /// <summary>
        /// These lists sit beside the per-category lists; nothing here adds to them or keeps them
        /// in step with the category entries, so their content is whatever the filling code put
        /// there.
        /// </summary>
        private List<PrivatBilanzEintrag> aktivaListe = new List<PrivatBilanzEintrag>();
        private List<PrivatBilanzEintrag> passivaListe = new List<PrivatBilanzEintrag>();
        /// <summary>
        /// The three totals are independent stored doubles: setting one changes neither of the
        /// others, and no code here checks that they agree with each other or with the category
        /// entries.
        /// </summary>
        private double bruttoVermoegen = 0.0;
        private double summeDerVerbindlichkeiten = 0.0;
        private double nettovermoegen = 0.0;


        /// <summary>
        /// Asset categories. Each total entry and its list are public fields, so callers may
        /// replace them; Clear then works on whatever instance is current.
        /// </summary>
        public PrivatBilanzEintrag Barvermoegen = new PrivatBilanzEintrag();
        /// <summary>
        /// Because these are fields rather than properties, a caller can assign a new list or null
        /// directly; Clear then empties whatever instance is current, and a null here makes Clear
        /// throw NullReferenceException.
        /// </summary>
        public List<PrivatBilanzEintrag> BarvermoegenListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag Kapitalanlagen = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> KapitalanlagenListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag LebensRentenversicherungen = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> LebensRentenversicherungenListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag Wertpapiervermoegen = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> WertpapiervermoegenListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag Immobilienvermoegen = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> ImmobilienvermoegenListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag ImmobilienvermoegenEigengenutzt = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> ImmobilienvermoegenEigengenutztListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag ImmobilienvermoegenFremdgenutzt = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> ImmobilienvermoegenFremdgenutztListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag Bausparvermoegen = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> BausparvermoegenListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag SonstigeVermoegenswerte = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> SonstigeVermoegenswerteListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag Beteiligungen = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> BeteiligungenListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag Fahrzeuge = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> FahrzeugeListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag Sonstiges = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> SonstigesListe = new List<PrivatBilanzEintrag>();

    
        


        /// <summary>
        /// Debt categories, laid out the same way as the asset categories.
        /// </summary>
        public PrivatBilanzEintrag DispositionsKredite = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> DispositionsKrediteListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag KonsumentenKredite = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> KonsumentenKrediteListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag ImmobilienDarlehenEigengenutzt = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> ImmobilienDarlehenEigengenutztListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag ImmobilienDarlehenFremdgenutzt = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> ImmobilienDarlehenFremdgenutztListe = new List<PrivatBilanzEintrag>();

        public PrivatBilanzEintrag SonstigeDarlehen = new PrivatBilanzEintrag();
        public List<PrivatBilanzEintrag> SonstigeDarlehenListe = new List<PrivatBilanzEintrag>();

        /// <summary>
        /// Assigns every entry and list again after the field initialisers, so each new instance
        /// starts with its own empty objects.
        /// </summary>
        public VermoegensbilanzDetails()
        {
            // The order here differs from the field order, with Bausparvermoegen after Fahrzeuge;
            // this has no effect because each assignment touches only its own field.
            Barvermoegen = new PrivatBilanzEintrag();
            BarvermoegenListe = new List<PrivatBilanzEintrag>();

            Kapitalanlagen = new PrivatBilanzEintrag();
            KapitalanlagenListe = new List<PrivatBilanzEintrag>();

            LebensRentenversicherungen = new PrivatBilanzEintrag();
            LebensRentenversicherungenListe = new List<PrivatBilanzEintrag>();

            Wertpapiervermoegen = new PrivatBilanzEintrag();
            WertpapiervermoegenListe = new List<PrivatBilanzEintrag>();

            Immobilienvermoegen = new PrivatBilanzEintrag();
            ImmobilienvermoegenListe = new List<PrivatBilanzEintrag>();

            ImmobilienvermoegenEigengenutzt = new PrivatBilanzEintrag();
            ImmobilienvermoegenEigengenutztListe = new List<PrivatBilanzEintrag>();

            ImmobilienvermoegenFremdgenutzt = new PrivatBilanzEintrag();
            ImmobilienvermoegenFremdgenutztListe = new List<PrivatBilanzEintrag>();

            SonstigeVermoegenswerte = new PrivatBilanzEintrag();
            SonstigeVermoegenswerteListe = new List<PrivatBilanzEintrag>();

            Beteiligungen = new PrivatBilanzEintrag();
            BeteiligungenListe = new List<PrivatBilanzEintrag>();

            Fahrzeuge = new PrivatBilanzEintrag();
            FahrzeugeListe = new List<PrivatBilanzEintrag>();

            Bausparvermoegen = new PrivatBilanzEintrag();
            BausparvermoegenListe = new List<PrivatBilanzEintrag>();

            Sonstiges = new PrivatBilanzEintrag();
            SonstigesListe = new List<PrivatBilanzEintrag>();

            ImmobilienDarlehenEigengenutzt = new PrivatBilanzEintrag();
            ImmobilienDarlehenEigengenutztListe = new List<PrivatBilanzEintrag>();

            ImmobilienDarlehenFremdgenutzt = new PrivatBilanzEintrag();
            ImmobilienDarlehenFremdgenutztListe = new List<PrivatBilanzEintrag>();

            SonstigeDarlehen = new PrivatBilanzEintrag();
            SonstigeDarlehenListe = new List<PrivatBilanzEintrag>();

            // The off-balance entries go through the public properties, whose setters store the
            // value into the private backing fields declared above.
            NichtBilanzierbareVermoegenswerte = new PrivatBilanzEintrag();
            NichtBilanzierbareVermoegenswerteListe = new List<PrivatBilanzEintrag>();

            DispositionsKredite = new PrivatBilanzEintrag();
            DispositionsKrediteListe = new List<PrivatBilanzEintrag>();

            KonsumentenKredite = new PrivatBilanzEintrag();
            KonsumentenKrediteListe = new List<PrivatBilanzEintrag>();

            NichtBilanzierbareDarlehen = new PrivatBilanzEintrag();
            NichtBilanzierbareDarlehenListe = new List<PrivatBilanzEintrag>();

            // AktivaListe and PassivaListe start empty and are filled only from outside this
            // class.
            AktivaListe = new List<PrivatBilanzEintrag>();
            PassivaListe = new List<PrivatBilanzEintrag>();
        }


        /// <summary>
        /// Plain pass-through properties: the getter returns the stored reference itself, so adding
        /// to NichtBilanzierbareVermoegenswerteListe changes this object's list directly, and the
        /// setter accepts null without a check.
        /// </summary>
        public PrivatBilanzEintrag NichtBilanzierbareVermoegenswerte { get => nichtBilanzierbareVermoegenswerte; set => nichtBilanzierbareVermoegenswerte = value; }
        public List<PrivatBilanzEintrag> NichtBilanzierbareVermoegenswerteListe { get => nichtBilanzierbareVermoegenswerteListe; set => nichtBilanzierbareVermoegenswerteListe = value; }

        public PrivatBilanzEintrag NichtBilanzierbareDarlehen { get => nichtBilanzierbareDarlehen; set => nichtBilanzierbareDarlehen = value; }
        public List<PrivatBilanzEintrag> NichtBilanzierbareDarlehenListe { get => nichtBilanzierbareDarlehenListe; set => nichtBilanzierbareDarlehenListe = value; }

        public List<PrivatBilanzEintrag> AktivaListe { get => aktivaListe; set => aktivaListe = value; }
        public List<PrivatBilanzEintrag> PassivaListe { get => passivaListe; set => passivaListe = value; }

        /// <summary>
        /// The setters accept any double, negatives and NaN included, and store it unchanged.
        /// </summary>
        public double BruttoVermoegen { get => bruttoVermoegen; set => bruttoVermoegen = value; }
        public double SummeDerVerbindlichkeiten { get => summeDerVerbindlichkeiten; set => summeDerVerbindlichkeiten = value; }
        public double Nettovermoegen { get => nettovermoegen; set => nettovermoegen = value; }




        /// <summary>
        /// Computed on every read, never stored. Any nonzero value shows the section, negative
        /// values included; only exactly 0.0 on both sides collapses it.
        /// </summary>
        public eVisibility ZeigeNichtBilanzierbarePositionen
        {
            get
            {
                // The comparison is exact. -0.0 equals 0.0 and so collapses the section, while a
                // leftover such as 0.0000001 or NaN counts as nonzero and shows it. With assets
                // 0.0 and debts 2500.0 the result is Visible. The debt entry is read only when the
                // asset value is 0.0, so only then must it be non-null.
                if ((NichtBilanzierbareVermoegenswerte.WertInEuro != 0.0) || (NichtBilanzierbareDarlehen.WertInEuro != 0.0))
                {
                    return eVisibility.Visible;
                }
                else
                {
                    return eVisibility.Collapsed;
                }
            }
        }



        /// <summary>
        /// Empties entries and lists in place rather than replacing them, so views or callers
        /// holding a reference see the emptied objects. The three totals go back to 0.0, because
        /// new double() is 0.0.
        /// </summary>
        public void Clear()
        {
            // Each category clears its total entry before its list, and the entry's own Clear
            // decides what is reset inside it. If any field or property holds null, that call
            // throws and every category after it keeps its old content.
            Barvermoegen.Clear();
            BarvermoegenListe.Clear();

            Kapitalanlagen.Clear();
            KapitalanlagenListe.Clear();

            LebensRentenversicherungen.Clear();
            LebensRentenversicherungenListe.Clear();

            Wertpapiervermoegen.Clear();
            WertpapiervermoegenListe.Clear();

            Immobilienvermoegen.Clear();
            ImmobilienvermoegenListe.Clear();

            ImmobilienvermoegenEigengenutzt.Clear();
            ImmobilienvermoegenEigengenutztListe.Clear();

            ImmobilienvermoegenFremdgenutzt.Clear();
            ImmobilienvermoegenFremdgenutztListe.Clear();

            Bausparvermoegen.Clear();
            BausparvermoegenListe.Clear();

            SonstigeVermoegenswerte.Clear();
            SonstigeVermoegenswerteListe.Clear();

            Beteiligungen.Clear();
            BeteiligungenListe.Clear();

            Fahrzeuge.Clear();
            FahrzeugeListe.Clear();

            Sonstiges.Clear();
            SonstigesListe.Clear();

            //Schulden
            KonsumentenKredite.Clear();
            KonsumentenKrediteListe.Clear();
            
            SonstigeDarlehen.Clear();
            SonstigeDarlehenListe.Clear();

            // This asset entry is cleared inside the debt block; the position does not matter,
            // since each call touches only its own object.
            NichtBilanzierbareVermoegenswerte.Clear();
            NichtBilanzierbareVermoegenswerteListe.Clear();

            DispositionsKredite.Clear();
            DispositionsKrediteListe.Clear();

            
            ImmobilienDarlehenEigengenutzt.Clear();
            ImmobilienDarlehenEigengenutztListe.Clear();
            
            ImmobilienDarlehenFremdgenutzt.Clear();
            ImmobilienDarlehenFremdgenutztListe.Clear();

           

            NichtBilanzierbareDarlehen.Clear();
            NichtBilanzierbareDarlehenListe.Clear();

            AktivaListe.Clear();
            PassivaListe.Clear();
            // Assigning through the properties writes the backing fields. After this method,
            // ZeigeNichtBilanzierbarePositionen depends only on what the entries' Clear leaves in
            // WertInEuro.
            BruttoVermoegen = new double();
            SummeDerVerbindlichkeiten = new double();
            Nettovermoegen = new double();
        }
    }


    /// <summary>
    /// Results for client, partner and both together, plus labels and notes for display.
    /// </summary>
    public sealed class VermoegensbilanzErgebnisse : ViewModel.ViewModelBase
    {
        /// <summary>
        /// The three sheets get public setters, so a caller may replace one or point two properties
        /// at the same instance; Clear then resets that shared instance twice, which leaves it
        /// empty all the same.
        /// </summary>
        private VermoegensbilanzDetails kunde;
        private VermoegensbilanzDetails partner;
        private VermoegensbilanzDetails beide;
        /// <summary>
        /// These labels start as null, because neither the constructor nor Clear assigns them.
        /// </summary>
        private string beschriftungSummeAktiva;
        private string beschriftungSummePassiva;
        /// <summary>
        /// The note texts start as null, and zeigeHinweis2 starts at the zero value of eVisibility,
        /// until a caller sets them.
        /// </summary>
        private string hinweis;
        private string hinweis2;
        private eVisibility zeigeHinweis2;

        /// <summary>
        /// Three separate instances, so filling or clearing one never touches the others.
        /// </summary>
        public VermoegensbilanzErgebnisse()
        {
            // The three constructors share no state, so the order of creation does not matter.
            Beide = new VermoegensbilanzDetails();
            Kunde = new VermoegensbilanzDetails();
            Partner = new VermoegensbilanzDetails();
        }

        public VermoegensbilanzDetails Kunde { get => kunde; set => kunde = value; }
        public VermoegensbilanzDetails Partner { get => partner; set => partner = value; }
        public VermoegensbilanzDetails Beide { get => beide; set => beide = value; }
        /// <summary>
        /// All setters here only store the value.
        /// </summary>
        public string BeschriftungSummeAktiva { get => beschriftungSummeAktiva; set => beschriftungSummeAktiva = value; }
        public string BeschriftungSummePassiva { get => beschriftungSummePassiva; set => beschriftungSummePassiva = value; }
        public string Hinweis { get => hinweis; set => hinweis = value; }
        public string Hinweis2 { get => hinweis2; set => hinweis2 = value; }
        public eVisibility ZeigeHinweis2 { get => zeigeHinweis2; set => zeigeHinweis2 = value; }

        /// <summary>
        /// Resets the three balance sheets only; the labels, Hinweis, Hinweis2 and ZeigeHinweis2
        /// keep their values.
        /// </summary>
        public void Clear()
        {
            // Each sheet must be non-null here. If clearing Kunde throws, Partner and Beide keep
            // their previous content.
            Kunde.Clear();
            Partner.Clear();
            Beide.Clear();
        }
    }
}
