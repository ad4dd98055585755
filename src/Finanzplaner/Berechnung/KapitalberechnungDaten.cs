/*
 * Holds the inputs and per-year results of a capital calculation as public fields, which callers
 * set directly or through helper methods. UebernehmeSteuern copies tax settings from a
 * SteuerEingaben according to its tax type, while SetzeFreistellung and SetzeWinkelelemente fill
 * related fields. HatSonderzahlungen reports whether any extra payment or withdrawal is set, and
 * per-year entries are kept in Jahre. Zuruecksetzen returns most fields to their starting values
 * so that one instance can serve another calculation, clearing the lists in place instead of
 * replacing them.
 */
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Rechner.TabellenRechner;

namespace Finanzplaner.Berechnung
{
    internal sealed class KapitalberechnungDaten
    {
        #region Fields

        public double AnlBasisAnteil;
        public double AnlZinsenAnteil;
        public double Kapital = 0;
        public double Beitrag = 0;
        /// <summary>
        /// Computed from the current calendar year when the object is created. Zuruecksetzen
        /// recomputes it the same way, and UebernehmeSteuern overwrites it for the two fund tax
        /// types.
        /// </summary>
        public double Basiszins = Rechengroessen.Basiszins(System.DateTime.Today.Year);
        /// <summary>
        /// Starts at 30 and is restored to 30 by Zuruecksetzen. UebernehmeSteuern replaces it only
        /// for the fund tax types.
        /// </summary>
        public double Teilfreistellung = 30;
        public double Dynamik = 0;
        public bool VorabpauschaleVerrechnen = true;
        public List<double> Renditen = new List<double>();
        /// <summary>
        /// SetzeFreistellung sets this field and FreistellungRest to the same non-negative value,
        /// and Zuruecksetzen leaves both unchanged.
        /// </summary>
        public int FreistellungAlt;
        public double Kosten = 0;
        public double WinkelelementA = 0;
        public double WinkelelementB = 0;
        public double AnzahlBasis = 0;
        public int Laufzeit;
        public List<double> Beitraege;
        public int FreistellungRest;
        public eSteuerart Steuerart;
        public double Steuersatz = 0;
        public double Steueranteil = 0;
        public double Sparerfreibetrag = 0;
        public double Zuzahlung = 0;
        public double ZuzahlungIntervall = 0;
        public double Entnahme = 0;
        public int EntnahmeJahre;
        public double Sonderzahlung1 = 0;
        public double Sonderzahlung2 = 0;
        public double Sonderzahlung3 = 0;
        public double Sonderzahlung4 = 0;
        public double Sonderzahlung5 = 0;
        public double Sonderzahlung6 = 0;
        public double Sonderzahlung7 = 0;
        public double Sonderzahlung8 = 0;
        public double Sonderzahlung9 = 0;
        public int Startjahr;
        public double Restwert = 0;
        /// <summary>
        /// Backing field of Jahre. Both constructors give it an empty list, but the public setter
        /// can replace that list.
        /// </summary>
        private List<KapitalberechnungJahr> mJahre;

        public eZahlungsweise Zahlungsweise = eZahlungsweise.Monat;
        public List<double> Zahlungen = new List<double>();

        #endregion

        #region Public Constructors

        public KapitalberechnungDaten()
        {
            Beitraege = new List<double>();
            // Capacity 100 reserves room in advance, but the list still starts empty.
            Jahre = new List<KapitalberechnungJahr>(100);
        }

        /// <summary>
        /// Creates Beitraege as the parameterless constructor does, so Zuruecksetzen can clear it.
        /// </summary>
        public KapitalberechnungDaten(double AnlBasisAnteil, double AnlZinsenAntei)
        {
            Beitraege = new List<double>();
            Jahre = new List<KapitalberechnungJahr>();
            this.AnlBasisAnteil = AnlBasisAnteil;
            AnlZinsenAnteil = AnlZinsenAntei;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true at the first source of extra money flow it finds. A Zuzahlung counts only
        /// together with a non-zero ZuzahlungIntervall, and an Entnahme only with non-zero
        /// EntnahmeJahre, so Zuzahlung 500 with ZuzahlungIntervall 0 and all other fields 0 gives
        /// false. Any non-zero Sonderzahlung1 to Sonderzahlung9, positive or negative, gives true.
        /// </summary>
        public bool HatSonderzahlungen()
        {
            if (Zuzahlung != 0 && ZuzahlungIntervall != 0)
            {
                return true;
            }
            else if (Entnahme != 0 && EntnahmeJahre != 0)
            {
                return true;
            }
            else if (Sonderzahlung1 != 0)
            {
                return true;
            }
            else if (Sonderzahlung2 != 0)
            {
                return true;
            }
            else if (Sonderzahlung3 != 0)
            {
                return true;
            }
            else if (Sonderzahlung4 != 0)
            {
                return true;
            }
            else if (Sonderzahlung5 != 0)
            {
                return true;
            }
            else if (Sonderzahlung6 != 0)
            {
                return true;
            }
            else if (Sonderzahlung7 != 0)
            {
                return true;
            }
            else if (Sonderzahlung8 != 0)
            {
                return true;
            }
            else if (Sonderzahlung9 != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public List<KapitalberechnungJahr> Jahre
        {
            get { return mJahre; }
            set { mJahre = value; }
        }
        ~KapitalberechnungDaten()
        {
            Beitraege = new List<double>();
            Jahre.Clear();
        }
        /// <summary>
        /// A negative input is clamped to zero, so SetzeFreistellung(-3) stores 0 in both fields. A
        /// positive value is stored unchanged in both.
        /// </summary>
        public void SetzeFreistellung(int AnFreistellAlt)
        {
            if (AnFreistellAlt < 0)
            {
                AnFreistellAlt = 0;
            }
            FreistellungAlt = AnFreistellAlt;
            FreistellungRest = AnFreistellAlt;
        }

        /// <summary>
        /// Steuerart and Sparerfreibetrag are copied for every tax type. The other fields change
        /// only in the branch for that type and otherwise keep their previous values. For
        /// Halbeinkuenfteverfahren and FondspoliceAb2018HEK only Steuersatz changes, so a
        /// Steueranteil from an earlier call stays; a type without a branch, such as Keine, changes
        /// nothing further.
        /// </summary>
        public void UebernehmeSteuern(SteuerEingaben SteuerTab)
        {
            Steuerart = SteuerTab.Steuern;
            Sparerfreibetrag = SteuerTab.Sparerfreibetrag;
            if (SteuerTab.Steuern == eSteuerart.Abgeltungssteuer)
            {
                Steueranteil = SteuerTab.Steueranteil;
                // Abgeltungssteuer and both fund types take the rate from the computed results,
                // while Normal, the Halbeinkuenfte types and Ertragsanteil take it from
                // Steuerbelastung.
                Steuersatz = SteuerTab.Ergebnisse.Abgeltungssteuersatz;
            }
            else if (SteuerTab.Steuern == eSteuerart.FondsbesteuerungAb2018Thesaurierend)
            {

                Steuersatz = SteuerTab.Ergebnisse.Abgeltungssteuersatz;
                Steueranteil = SteuerTab.Steueranteil;
                // Only the two fund types take Basiszins, Teilfreistellung and
                // VorabpauschaleVerrechnen from the input, and both fund branches copy the same
                // five fields.
                Basiszins = SteuerTab.Basiszins;
                Teilfreistellung = SteuerTab.Ergebnisse.Teilfreistellung;
                VorabpauschaleVerrechnen = SteuerTab.VorabpauschaleVerrechnen;
            }
            else if (SteuerTab.Steuern == eSteuerart.FondsbesteuerungAb2018Ausschuettend)
            {

                Steuersatz = SteuerTab.Ergebnisse.Abgeltungssteuersatz;
                Steueranteil = SteuerTab.Steueranteil;
                Basiszins = SteuerTab.Basiszins;
                Teilfreistellung = SteuerTab.Ergebnisse.Teilfreistellung;
                VorabpauschaleVerrechnen = SteuerTab.VorabpauschaleVerrechnen;
            }
            else if (SteuerTab.Steuern == eSteuerart.Normal)
            {
                Steuersatz = SteuerTab.Steuerbelastung;
                Steueranteil = SteuerTab.Steueranteil;
            }
            else if (SteuerTab.Steuern == eSteuerart.Halbeinkuenfteverfahren || SteuerTab.Steuern == eSteuerart.FondspoliceAb2018HEK)
            {
                Steuersatz = SteuerTab.Steuerbelastung;
            }
            else if (SteuerTab.Steuern == eSteuerart.Ertragsanteil)
            {
                // Here Steueranteil comes from the computed Ertragsanteil result, not from the
                // entered Steueranteil.
                Steueranteil = SteuerTab.Ergebnisse.Ertragsanteil;
                Steuersatz = SteuerTab.Steuerbelastung;
            }
        }

        public void SetzeWinkelelemente(double winkelelement_a, double winkelelement_b, int anzBasis)
        {
            WinkelelementA = winkelelement_a;
            WinkelelementB = winkelelement_b;
            AnzahlBasis = anzBasis;

        }

        #endregion

        /// <summary>
        /// Restores the values the field initializers give, with Steuerart set to Keine.
        /// FreistellungAlt, FreistellungRest, VorabpauschaleVerrechnen and Kosten are left as they
        /// are.
        /// </summary>
        public void Zuruecksetzen()
        {
            AnlBasisAnteil = 0;
            AnlZinsenAnteil = 0;
            Kapital = 0;
            Beitrag = 0;
            Basiszins = Rechengroessen.Basiszins(System.DateTime.Today.Year);
            Teilfreistellung = 30;
            Dynamik = 0;
            // The lists are cleared in place, so any other holder of the same list reference also
            // sees them emptied.
            Renditen.Clear();
            WinkelelementA = 0;
            WinkelelementB = 0;
            AnzahlBasis = 0;
            Laufzeit = 0;
            Beitraege.Clear();

            Zahlungsweise = eZahlungsweise.Monat;
            Zahlungen.Clear();

            Zuzahlung = 0;
            ZuzahlungIntervall = 0;
            Entnahme = 0;
            EntnahmeJahre = 0;
            Sonderzahlung3 = 0;
            Sonderzahlung1 = 0;
            Sonderzahlung2 = 0;
            Sonderzahlung4 = 0;
            Sonderzahlung5 = 0;
            Sonderzahlung6 = 0;
            Sonderzahlung7 = 0;
            Sonderzahlung8 = 0;
            Sonderzahlung9 = 0;
            Steuerart = eSteuerart.Keine;
            Steuersatz = 0;
            Steueranteil = 0;
            Sparerfreibetrag = 0;
            Startjahr = 0;
            Restwert = 0;
            Jahre.Clear();
        }
    }
}
