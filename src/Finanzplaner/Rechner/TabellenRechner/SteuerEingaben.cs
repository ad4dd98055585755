/*
 * Holds the tax inputs of a table calculation and keeps a SteuerErgebnisse object in step with
 * them. The setters of Steuern, Fondsart, Bundesland, Kirchensteuerpflichtig, Steuerbelastung,
 * Steueranteil, Sparerfreibetrag and AlterBeiRentenbeginn call
 * SicherstellenSichtbarkeitenZumSteuersatz. That method recomputes derived rates, chooses which
 * input group is visible and builds the short and long tax texts.
 * SteuerEingabenInObjektUebernehmen copies the inputs into a KapitalberechnungDaten for the
 * calculation, along with rates it recomputes itself. Ergebnisse must exist before any refreshing
 * setter runs, because the refresh writes into it without a null check.
 */
namespace Finanzplaner.Rechner.TabellenRechner
{
    using System;
    using System.Text;
    using Finanzplaner.Allgemein;

    public sealed class SteuerEingaben : Finanzplaner.ViewModel.ViewModelBase, IDeepCopy<SteuerEingaben>
    {
        private eSteuerart steuern;

        private double basiszins;

        private bool vorabpauschaleVerrechnen;

        private eTeilfreistellung fondsart;

        /// <summary>
        /// Defaults to NordrheinWestfalen, with church-tax liability on by default below. Both
        /// values feed Rechengroessen.AbgeltungSteuerSatz, so a new instance computes its flat-tax
        /// rate for that state with church tax until they are changed.
        /// </summary>
        private eBundesland bundesland = eBundesland.NordrheinWestfalen;

        private bool kirchensteuerpflichtig = true;

        private bool kirchensteuerKappung;

        private double steuerbelastung;

        /// <summary>
        /// Percentage share that is taxable. For the flat-tax and fund regimes, 100 minus this
        /// value becomes Ergebnisse.AnteilWertzuwachs, e.g. 30 gives 70. For
        /// FondsbesteuerungAb2018Ausschuettend it is shown as the dividend share.
        /// </summary>
        private double steueranteil;

        private double sparerfreibetrag;

        /// <summary>
        /// Read only for the Ertragsanteil regime, where its Jahre feed
        /// Rechengroessen.Ertragsanteil.
        /// </summary>
        private Alter alterBeiRentenbeginn;

        /// <summary>
        /// Output object written by the refresh and by SteuerEingabenInObjektUebernehmen; DeepCopy
        /// gives each copy its own instead of sharing this one.
        /// </summary>
        private SteuerErgebnisse ergebnisse;

        public SteuerEingaben()
        {
            // Goes through the setter, so the value passes its bounds check. That setter does not
            // refresh, which is why it can run before Ergebnisse exists.
            this.Basiszins = Rechengroessen.Basiszins(DateTime.Today.Year);
            // Must come before the age assignment below, because the AlterBeiRentenbeginn setter
            // calls the refresh, which writes into Ergebnisse.
            this.Ergebnisse = new SteuerErgebnisse();
            // New instances assume a pension start age of 67 years.
            this.AlterBeiRentenbeginn = new Alter(67);

            // Runs the refresh whether or not the age setter above detected a change, so flags and
            // texts are set for every fresh instance.
            this.SicherstellenSichtbarkeitenZumSteuersatz();
        }

        /// <summary>
        /// Ergebniswerte der Steuer.
        /// </summary>
        [XMLParser]
        public SteuerErgebnisse Ergebnisse
        {
            get { return this.ergebnisse; }

            // Plain replacement with no notification and no refresh. A new object keeps its own
            // flags and texts until the next refreshing setter runs.
            set { this.ergebnisse = value; }
        }

        /// <summary>
        /// Resets through the setters, so each value that actually changes raises its notification
        /// and, for refreshing properties, reruns the refresh. Bundesland, Kirchensteuerpflichtig,
        /// KirchensteuerKappung and AlterBeiRentenbeginn keep their values.
        /// </summary>
        public void Clear()
        {
            // Set first so the refreshes triggered by the following resets already run in the
            // Keine branch.
            this.Steuern = eSteuerart.Keine;
            this.Steuerbelastung = 0;
            this.Steueranteil = 0;
            this.Sparerfreibetrag = 0;
            this.Fondsart = eTeilfreistellung.Aktienfonds;
            // Re-reads the current year's Basiszins, as the constructor does.
            this.Basiszins = Rechengroessen.Basiszins(DateTime.Today.Year);
            this.VorabpauschaleVerrechnen = false;
        }

        /// <summary>
        /// Überprüft, ob die Eingaben leer sind.
        /// </summary>
        /// <returns>True, wenn die Eingaben leer sind.</returns>
        public override bool IsEmpty()
        {
            // Only the tax regime decides emptiness; rates, shares and allowances are ignored, so
            // Keine with Steuerbelastung 40 still counts as empty.
            return Steuern == eSteuerart.Keine;
        }

        /// <summary>
        /// Creates a deep copy of the current item.
        /// </summary>
        public SteuerEingaben DeepCopy()
        {
            // The constructor first applies the current year's Basiszins, a new Ergebnisse and an
            // age of 67. The fields are then written directly, bypassing the setters, so clamping
            // and change notifications do not run for the copy; the refresh runs once at the end.
            SteuerEingaben copy = new SteuerEingaben();
            copy.steuern = this.steuern;
            copy.fondsart = this.fondsart;
            copy.basiszins = this.basiszins;
            copy.vorabpauschaleVerrechnen = this.vorabpauschaleVerrechnen;
            copy.bundesland = this.bundesland;
            copy.kirchensteuerpflichtig = this.kirchensteuerpflichtig;
            copy.kirchensteuerKappung = this.kirchensteuerKappung;
            copy.steuerbelastung = this.steuerbelastung;
            copy.steueranteil = this.steueranteil;
            copy.sparerfreibetrag = this.sparerfreibetrag;
            // Copied through DeepCopy so that changing the copy's age cannot alter this instance's
            // Alter object.
            copy.alterBeiRentenbeginn = this.alterBeiRentenbeginn.DeepCopy();
            // Refills the copy's new Ergebnisse from the copied fields. Values held in this
            // instance's Ergebnisse are recomputed for the copy, not copied.
            copy.SicherstellenSichtbarkeitenZumSteuersatz();

            return copy;
        }

        /// <summary>
        /// Rebuilds Ergebnisse in three passes. First the regime picks the visible input group and
        /// refreshes the rates that group shows. Then Teilfreistellung and the Bundesland
        /// visibility are set for every regime. Last the short and long texts are built from
        /// Abgeltungssteuersatz, AnteilWertzuwachs and Ertragsanteil as the first pass just stored
        /// them, so the passes must keep this order.
        /// </summary>
        private void SicherstellenSichtbarkeitenZumSteuersatz()
        {
            // Each matched regime makes exactly one group Visible and collapses the rest; a regime
            // with no branch here leaves the flags as they were. Keine hides every group and
            // recomputes no rate.
            if (Steuern == eSteuerart.Keine)
            {
                this.Ergebnisse.ZeigeSteuerParameter = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeHalbeinkuenfteEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeAbgeltungssteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeSteuerErtragsanteil = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben2 = eVisibility.Collapsed;
            }
            else if (Steuern == eSteuerart.Abgeltungssteuer ||
                Steuern == eSteuerart.FondspoliceAb2018AgSt)
            {
                this.Ergebnisse.ZeigeSteuerParameter = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeHalbeinkuenfteEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeAbgeltungssteuerEingaben = eVisibility.Visible;
                this.Ergebnisse.ZeigeSteuerErtragsanteil = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben2 = eVisibility.Collapsed;
                // The rate from Rechengroessen.AbgeltungSteuerSatz is scaled by 100 so that it
                // reads as a percentage in the texts, which append '%'.
                Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(Bundesland, Kirchensteuerpflichtig, true) * 100;
                // Complement of the taxable share, e.g. Steueranteil 30 gives 70.
                this.Ergebnisse.AnteilWertzuwachs = 100 - this.steueranteil;
            }
            else if (Steuern == eSteuerart.Ertragsanteil)
            {
                this.Ergebnisse.ZeigeSteuerParameter = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeHalbeinkuenfteEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeAbgeltungssteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeSteuerErtragsanteil = eVisibility.Visible;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben2 = eVisibility.Collapsed;
                // Looked up from the whole years of the pension start age; the Ertragsanteil text
                // branch below prints this stored value.
                Ergebnisse.Ertragsanteil = Rechengroessen.Ertragsanteil(AlterBeiRentenbeginn.Jahre);
            }
            else if (Steuern == eSteuerart.Halbeinkuenfteverfahren ||
                Steuern == eSteuerart.FondspoliceAb2018HEK ||
                Steuern == eSteuerart.VollsteuerpflichtigbAV)
            {
                // The three regimes share one input group. No rate is derived here;
                // Steuerbelastung is used as entered.
                this.Ergebnisse.ZeigeSteuerParameter = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeHalbeinkuenfteEingaben = eVisibility.Visible;
                this.Ergebnisse.ZeigeAbgeltungssteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeSteuerErtragsanteil = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben2 = eVisibility.Collapsed;
            }
            else if (Steuern == eSteuerart.Normal)
            {
                // Normal is the only regime in this chain that shows this group.
                this.Ergebnisse.ZeigeSteuerParameter = eVisibility.Visible;
                this.Ergebnisse.ZeigeHalbeinkuenfteEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeAbgeltungssteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeSteuerErtragsanteil = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben2 = eVisibility.Collapsed;
            }
            else if (Steuern == eSteuerart.FondsbesteuerungAb2018Thesaurierend)
            {
                this.Ergebnisse.ZeigeSteuerParameter = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeHalbeinkuenfteEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeAbgeltungssteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeSteuerErtragsanteil = eVisibility.Collapsed;
                // The thesaurierend and ausschüttend fund regimes each have their own group,
                // ZeigeInvestmentSteuerEingaben and ZeigeInvestmentSteuerEingaben2.
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben = eVisibility.Visible;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben2 = eVisibility.Collapsed;
                Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(Bundesland, Kirchensteuerpflichtig, true) * 100;
                this.Ergebnisse.AnteilWertzuwachs = 100 - this.steueranteil;
            }
            else if (Steuern == eSteuerart.FondsbesteuerungAb2018Ausschuettend)
            {
                this.Ergebnisse.ZeigeSteuerParameter = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeHalbeinkuenfteEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeAbgeltungssteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeSteuerErtragsanteil = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben = eVisibility.Collapsed;
                this.Ergebnisse.ZeigeInvestmentSteuerEingaben2 = eVisibility.Visible;
                Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(Bundesland, Kirchensteuerpflichtig, true) * 100;
                this.Ergebnisse.AnteilWertzuwachs = 100 - this.steueranteil;

                // The split's label depends on the fund type: the two real estate fund types get
                // the rent-income label, and every other fund type gets the dividend label.
                if (Fondsart == eTeilfreistellung.ImmobilienfondsAusland || Fondsart == eTeilfreistellung.ImmobilienfondsInnland)
                {
                    Ergebnisse.BeschriftungWertzuwachs = "Anteil Mieterträge / Wertsteigerung";
                }
                else
                {
                    Ergebnisse.BeschriftungWertzuwachs = "Anteil Dividenen / Wertzuwachs";
                }
            }

            // Runs for every regime, Keine included, so Teilfreistellung follows Fondsart even
            // when no fund regime is chosen.
            this.Ergebnisse.Teilfreistellung = TeilfreistellungConverter.GetWert(this.fondsart);

            // Bundesland visibility depends only on church-tax liability, not on the regime.
            if (this.kirchensteuerpflichtig)
            {
                this.Ergebnisse.ZeigeBundesland = eVisibility.Visible;
            }
            else
            {
                this.Ergebnisse.ZeigeBundesland = eVisibility.Collapsed;
            }

            // Keine writes '-' into both texts, replacing any text left from an earlier regime.
            if (Steuern == eSteuerart.Keine)
            {
                Ergebnisse.SteuerText = "-";
                Ergebnisse.SteuerTextLang = "-";
            }
            else if (Steuern == eSteuerart.Abgeltungssteuer)
            {
                // Format '0' rounds the share to an integer, e.g. 30.4 prints as 30. Format
                // '0.00#' keeps two or three decimals, so 25 prints as 25.00 and 25.125 as 25.125.
                Ergebnisse.SteuerText = "l. stpfl. " + Steueranteil.ToString("0") + "%; " + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "% AgSt";
                string extLang = "Abgeltungssteuersatz (" + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "%, " + BundeslandConverter.Convert(this.bundesland) + ", KiSt: " + JaNeinConverter.Convert(this.kirchensteuerpflichtig) + ")";
                // Each share is appended only when non-zero. Steueranteil 100 leaves
                // AnteilWertzuwachs at 0, so only the income share is listed; Steueranteil 0 lists
                // only the growth share.
                if (Steueranteil > 0)
                {
                    extLang += ", stpfl. Anteil am Ertrag " + Steueranteil.ToString("0.##") + "%";
                }
                if (Ergebnisse.AnteilWertzuwachs > 0)
                {
                    extLang += ", stpfl. Anteil am Wertzuwachs " + Ergebnisse.AnteilWertzuwachs.ToString("0.##") + "%";
                }
                // A Sparerfreibetrag of 0 is left out of the long text.
                if (this.sparerfreibetrag != 0)
                {
                    extLang = extLang + ", Sparerfreibetrag: " + Sparerfreibetrag.toEuroStringOhneCents(false, false);
                }
                Ergebnisse.SteuerTextLang = extLang;
            }
            else if (Steuern == eSteuerart.Ertragsanteil)
            {
                // Uses the Ertragsanteil stored by the first pass, with two fixed decimals in the
                // short text and up to two in the long one.
                Ergebnisse.SteuerText = Ergebnisse.Ertragsanteil.ToString("0.00") + "% Ertragsanteil";
                string extLang = "Ertragsanteil: " + Ergebnisse.Ertragsanteil.ToString("0.##") + "% (Alter bei Rentenbeginn " + AlterBeiRentenbeginn.ToShortString(true) + ")";
                extLang += ", Grenzsteuersatz: " + steuerbelastung.toProzentString(true);

                Ergebnisse.SteuerTextLang = extLang;
            }
            else if (Steuern == eSteuerart.Halbeinkuenfteverfahren)
            {
                // Shows the entered Steuerbelastung; no rate is derived for this regime.
                Ergebnisse.SteuerText = Steuerbelastung.ToString("0.00") + "% Steuerbelastung";
                string extLang = "Halbeinkünfteverfahren; Grenzsteuersatz: " + steuerbelastung.ToString("0.##") + "%";

                Ergebnisse.SteuerTextLang = extLang;
            }
            else if (Steuern == eSteuerart.Normal)
            {
                // The short text joins the tax rate and the taxable share with a slash.
                Ergebnisse.SteuerText = steuerbelastung.toProzentString(true) + " / " + steueranteil.toProzentString(true);
                string extLang = "steuerpflichtiger Anteil: " + Steueranteil.ToString("0.##") + "%, ";
                extLang += "Steuerbelastung: " + Steuerbelastung.ToString("0.##") + "%";

                if (sparerfreibetrag != 0)
                {
                    extLang = extLang + ", Sparerfreibetrag: " + Sparerfreibetrag.toEuroStringOhneCents(false, false);
                }

                Ergebnisse.SteuerTextLang = extLang;
            }
            else if (Steuern == eSteuerart.FondspoliceAb2018HEK)
            {
                Ergebnisse.SteuerText = Steuerbelastung.ToString("0.00") + "% Steuerbelastung";
                string extLang = "Fondspolice mit HEK; Grenzsteuersatz: " + steuerbelastung.ToString("0.##") + "%";

                Ergebnisse.SteuerTextLang = extLang;
            }
            else if (Steuern == eSteuerart.FondspoliceAb2018AgSt)
            {
                // The 15 is fixed text here, while the fund regimes below print
                // Ergebnisse.Teilfreistellung derived from Fondsart.
                Ergebnisse.SteuerText = "15% TFS, l. stpfl. " + Steueranteil.ToString("0") + "%; " + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "% AgSt";
                string extLang = "Fondspolice mit ";
                extLang = extLang + "Abgeltungssteuer (" + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "%, " + BundeslandConverter.Convert(this.bundesland) + ", KiSt: " + JaNeinConverter.Convert(this.kirchensteuerpflichtig) + ")";
                extLang = extLang + ", l. stpfl. " + Steueranteil.ToString("0.##") + "%";
                extLang += ", Teilfreistellung 15%";
                if (this.sparerfreibetrag != 0)
                {
                    extLang = extLang + ", Sparerfreibetrag: " + Sparerfreibetrag.toEuroStringOhneCents(false, false);
                }
                Ergebnisse.SteuerTextLang = extLang;
            }
            else if (Steuern == eSteuerart.FondsbesteuerungAb2018Thesaurierend)
            {
                // Teilfreistellung is printed with the default ToString, e.g. 30 becomes '30%
                // TFS'.
                Ergebnisse.SteuerText = Ergebnisse.Teilfreistellung.ToString() + "% TFS, " + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "% AgSt";
                string extLang = "Fondsbesteuerung (thesaurierend): ";
                extLang = extLang + "Abgeltungssteuer (" + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "%, " + BundeslandConverter.Convert(this.bundesland) + ", KiSt: " + JaNeinConverter.Convert(this.kirchensteuerpflichtig) + "), ";
                extLang = extLang + Ergebnisse.Teilfreistellung.ToString() + "% TFS";
                // Basiszins is listed only when non-zero. Its setter does not refresh, so this
                // part changes only on the next refresh triggered by another setter.
                if (this.basiszins != 0)
                {
                    extLang = extLang + ", Basiszins: " + this.basiszins.toProzentString(true);
                }
                if (this.sparerfreibetrag != 0)
                {
                    extLang = extLang + ", Sparerfreibetrag: " + Sparerfreibetrag.toEuroStringOhneCents(false, false);
                }
                Ergebnisse.SteuerTextLang = extLang;
            }
            else if (Steuern == eSteuerart.FondsbesteuerungAb2018Ausschuettend)
            {
                Ergebnisse.SteuerText = Ergebnisse.Teilfreistellung.ToString() + "% TFS, " + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "% AgSt";
                string extLang = "Fondsbesteuerung (ausschüttend): ";
                extLang = extLang + "Abgeltungssteuer (" + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "%, " + BundeslandConverter.Convert(this.bundesland) + ", KiSt: " + JaNeinConverter.Convert(this.kirchensteuerpflichtig) + "), ";
                extLang = extLang + Ergebnisse.Teilfreistellung.ToString() + "% TFS";
                // Prints the share split computed in the first pass, e.g. Steueranteil 40 gives
                // '40% / 60%'.
                extLang = extLang + ", Anteil Dividenen / Wertzuwachs " + this.steueranteil.ToString("0.##") + "% / " + Ergebnisse.AnteilWertzuwachs.ToString("0.##") + "%";
                if (this.sparerfreibetrag != 0)
                {
                    extLang = extLang + ", Sparerfreibetrag: " + Sparerfreibetrag.toEuroStringOhneCents(false, false);
                }
                Ergebnisse.SteuerTextLang = extLang;
            }
        }

        /// <summary>
        /// Copies the inputs into the calculation data (KapitalberechnungDaten). Steuerart, Steueranteil and
        /// Sparerfreibetrag are written first as defaults, and the branches override them. Any
        /// regime without a branch, Keine included, is passed on as Keine with rate and share zero.
        /// </summary>
        internal void SteuerEingabenInObjektUebernehmen(Finanzplaner.Berechnung.KapitalberechnungDaten support)
        {
            support.Steuerart = this.steuern;
            support.Steueranteil = this.steueranteil;
            support.Sparerfreibetrag = this.sparerfreibetrag;

            // Recomputes the growth share and flat-tax rate into Ergebnisse before passing the
            // rate on. The rate handed to the calculation therefore comes from the current
            // Bundesland and church-tax flag, not from an earlier refresh.
            if (this.steuern == eSteuerart.Abgeltungssteuer || this.steuern == eSteuerart.FondspoliceAb2018AgSt)
            {
                this.Ergebnisse.AnteilWertzuwachs = 100 - this.steueranteil;
                this.Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(this.bundesland, this.kirchensteuerpflichtig, true) * 100;
                support.Steuersatz = this.Ergebnisse.Abgeltungssteuersatz;
            }
            else if (this.steuern == eSteuerart.Halbeinkuenfteverfahren || this.steuern == eSteuerart.FondspoliceAb2018HEK)
            {
                // The entered Steuerbelastung is passed on as the rate, and the default share
                // written above stays.
                support.Steuersatz = this.steuerbelastung;
            }
            else if (this.steuern == eSteuerart.VollsteuerpflichtigbAV)
            {
                support.Steuersatz = this.steuerbelastung;
            }
            else if (this.steuern == eSteuerart.Ertragsanteil)
            {
                // Replaces the entered Steueranteil with the age-based Ertragsanteil and also
                // stores that value in Ergebnisse.
                Ergebnisse.Ertragsanteil = Rechengroessen.Ertragsanteil(AlterBeiRentenbeginn.Jahre);
                support.Steueranteil = Ergebnisse.Ertragsanteil;
                support.Steuersatz = this.steuerbelastung;
            }
            else if (this.steuern == eSteuerart.Normal)
            {
                support.Steuersatz = this.steuerbelastung;
                support.Steueranteil = this.steueranteil;
            }
            else if (this.steuern == eSteuerart.FondsbesteuerungAb2018Thesaurierend)
            {
                // Accumulating funds pass a share of 100 regardless of the entered Steueranteil.
                // Only this branch hands on Basiszins and VorabpauschaleVerrechnen.
                support.Steueranteil = 100;
                Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(this.bundesland, this.kirchensteuerpflichtig, true) * 100;
                support.Steuersatz = this.Ergebnisse.Abgeltungssteuersatz;
                support.Basiszins = this.basiszins;
                Ergebnisse.Teilfreistellung = TeilfreistellungConverter.GetWert(this.fondsart);
                support.Teilfreistellung = this.Ergebnisse.Teilfreistellung;
                support.Sparerfreibetrag = this.sparerfreibetrag;
                support.VorabpauschaleVerrechnen = this.vorabpauschaleVerrechnen;
            }
            else if (this.steuern == eSteuerart.FondsbesteuerungAb2018Ausschuettend)
            {
                Ergebnisse.AnteilWertzuwachs = 100 - this.steueranteil;
                Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(this.bundesland, this.kirchensteuerpflichtig, true) * 100;
                support.Steuersatz = this.Ergebnisse.Abgeltungssteuersatz;
                // Distributing funds keep the entered Steueranteil from the defaults as their
                // share and get the Teilfreistellung derived from Fondsart; no Basiszins is
                // passed.
                Ergebnisse.Teilfreistellung = TeilfreistellungConverter.GetWert(this.fondsart);
                support.Teilfreistellung = this.Ergebnisse.Teilfreistellung;
                support.Sparerfreibetrag = this.sparerfreibetrag;
            }
            else
            {
                support.Steuerart = eSteuerart.Keine;
                support.Steuersatz = 0;
                support.Steueranteil = 0;
            }
        }

        /// <summary>
        /// Basiszins in Prozent
        /// </summary>
        [XMLParser]
        public double Basiszins
        {
            get
            {
                return this.basiszins;
            }

            set
            {
                // MinMaxHelper.CheckMinMax receives 20 and -20 and may change value by reference.
                // The comparison below uses the adjusted value, so an entry adjusted to the stored
                // value raises no notification.
                MinMaxHelper.CheckMinMax(ref value, 20, -20);

                if (value != this.basiszins)
                {
                    this.basiszins = value;
                    this.OnPropertyChanged("Basiszins");
                }
            }
        }

        /// <summary>
        /// Überprüft, ob die Vorabpauschale vollständig auf einen zu erwartenden Veräußerungsgewinn verrechnet werden soll.
        /// </summary>
        [XMLParser]
        public bool VorabpauschaleVerrechnen
        {
            get
            {
                return this.vorabpauschaleVerrechnen;
            }

            set
            {
                // Only stored and announced. SteuerEingabenInObjektUebernehmen passes it to the
                // calculation only for FondsbesteuerungAb2018Thesaurierend.
                if (value != this.vorabpauschaleVerrechnen)
                {
                    this.vorabpauschaleVerrechnen = value;
                    this.OnPropertyChanged("VorabpauschaleVerrechnen");
                }
            }
        }

        /// <summary>
        /// Der Fonds
        /// </summary>
        [XMLParser]
        public eTeilfreistellung Fondsart
        {
            get
            {
                return this.fondsart;
            }

            set
            {
                if (value != this.fondsart)
                {
                    this.fondsart = value;
                    this.OnPropertyChanged("Fondsart");
                    // Here the notification goes out before the refresh. In the Bundesland,
                    // Kirchensteuerpflichtig and numeric setters the refresh comes first.
                    this.SicherstellenSichtbarkeitenZumSteuersatz();
                }
            }
        }

        /// <summary>
        /// Das Bundesland
        /// </summary>
        [XMLParser]
        public eBundesland Bundesland
        {
            get
            {
                return this.bundesland;
            }

            set
            {
                if (value != this.bundesland)
                {
                    this.bundesland = value;
                    // Refreshes so the flat-tax rate and the texts follow the new state.
                    this.SicherstellenSichtbarkeitenZumSteuersatz();
                    this.OnPropertyChanged("Bundesland");
                }
            }
        }

        /// <summary>
        /// Die Kirchensteuerpflicht
        /// </summary>
        [XMLParser]
        public bool Kirchensteuerpflichtig
        {
            get
            {
                return this.kirchensteuerpflichtig;
            }

            set
            {
                if (value != this.kirchensteuerpflichtig)
                {
                    this.kirchensteuerpflichtig = value;
                    // Besides the rate, the refresh switches ZeigeBundesland from this flag.
                    this.SicherstellenSichtbarkeitenZumSteuersatz();
                    this.OnPropertyChanged("Kirchensteuerpflichtig");
                }
            }
        }

        [XMLParser]
        public bool KirchensteuerKappung
        {
            get
            {
                return this.kirchensteuerKappung;
            }

            set
            {
                if (value != this.kirchensteuerKappung)
                {
                    this.kirchensteuerKappung = value;
                    this.OnPropertyChanged("KirchensteuerKappung");
                }
            }
        }

        /// <summary>
        /// Steuerart
        /// </summary>
        [XMLParser]
        public eSteuerart Steuern
        {
            get
            {
                return this.steuern;
            }

            set
            {
                if (value != this.steuern)
                {
                    this.steuern = value;
                    this.OnPropertyChanged("Steuern");
                    // Changing the regime switches the visible input group and rebuilds both
                    // texts.
                    this.SicherstellenSichtbarkeitenZumSteuersatz();
                }
            }
        }

        /// <summary>
        /// Steuersatz
        /// </summary>
        [XMLParser]
        public double Steuerbelastung
        {
            get
            {
                return this.steuerbelastung;
            }

            set
            {
                // MinMaxHelper.CheckMinMax receives an upper bound of 100; the adjusted value is
                // what gets compared and stored.
                MinMaxHelper.CheckMinMax(ref value, 100);

                if (value != this.steuerbelastung)
                {
                    this.steuerbelastung = value;
                    this.SicherstellenSichtbarkeitenZumSteuersatz();
                    this.OnPropertyChanged("Steuerbelastung");
                }
            }
        }

        /// <summary>
        /// steuerpflichtiger Anteil
        /// </summary>
        [XMLParser]
        public double Steueranteil
        {
            get
            {
                return this.steueranteil;
            }

            set
            {
                // Same bound of 100. The refresh recomputes AnteilWertzuwachs as this value's
                // complement for the flat-tax and fund regimes.
                MinMaxHelper.CheckMinMax(ref value, 100);

                if (value != this.steueranteil)
                {
                    this.steueranteil = value;
                    this.SicherstellenSichtbarkeitenZumSteuersatz();
                    this.OnPropertyChanged("Steueranteil");
                }
            }
        }

        /// <summary>
        /// Sparerfreibetrag
        /// </summary>
        [XMLParser]
        public double Sparerfreibetrag
        {
            get
            {
                return this.sparerfreibetrag;
            }

            set
            {
                // Bound of 10000 is passed to the helper. The value is an amount, printed in euros
                // without cents in the long texts.
                MinMaxHelper.CheckMinMax(ref value, 10000);

                if (value != this.sparerfreibetrag)
                {
                    this.sparerfreibetrag = value;
                    this.SicherstellenSichtbarkeitenZumSteuersatz();
                    this.OnPropertyChanged("Sparerfreibetrag");
                }
            }
        }

        [XMLParser]
        public Alter AlterBeiRentenbeginn
        {
            get
            {
                return this.alterBeiRentenbeginn;
            }

            set
            {
                // A different object triggers the refresh so the Ertragsanteil and its text follow
                // the new age. Changes made inside the same Alter object do not pass through this
                // setter.
                if (value != this.alterBeiRentenbeginn)
                {
                    this.alterBeiRentenbeginn = value;
                    this.OnPropertyChanged("AlterBeiRentenbeginn");
                    this.SicherstellenSichtbarkeitenZumSteuersatz();
                }
            }
        }

        /// <summary>
        /// liefert den Steuertext
        /// </summary>
        public string GetSteuerText()
        {
            // Builds a description separate from Ergebnisse.SteuerText. Unlike the refresh it has
            // a branch for HalbeinkuenfteverfahrenAgST, and every regime without its own branch,
            // Normal and Abgeltungssteuer included, falls to the generic text at the end.
            if (Steuern == eSteuerart.Keine)
            {
                return "steuerfrei";
            }
            else if (Steuern == eSteuerart.HalbeinkuenfteverfahrenAgST)
            {
                return "Halbeinkünfteverfahren (AgSt.)";
            }
            else if (Steuern == eSteuerart.Halbeinkuenfteverfahren)
            {
                return "Halbeinkünfteverfahren (indiv. Steuersatz)";
            }
            else if (Steuern == eSteuerart.FondspoliceAb2018HEK)
            {
                return "Halbeinkünfteverfahren (indiv. Steuersatz); 15% Teilfreistellungs";
            }
            else if (Steuern == eSteuerart.Ertragsanteil)
            {
                return "Leibrente (Ertragsanteilsbesteuerung)";
            }
            else if (Steuern == eSteuerart.FondsbesteuerungAb2018Thesaurierend)
            {
                return "Fondsbesteuerung 2018 (thesaurierend)";
            }
            else if (Steuern == eSteuerart.FondsbesteuerungAb2018Ausschuettend)
            {
                return "Fondsbesteuerung 2018 (ausschüttend)";
            }
            else if (Steuern == eSteuerart.FondspoliceAb2018AgSt)
            {
                // Reads Ergebnisse.Abgeltungssteuersatz as last stored by the refresh or the
                // transfer method; it is not recomputed here. Format '0.#' keeps one decimal, so
                // 12.5 prints as 12.5 and 30 as 30.
                var text = "laufend. stpfl. " + steueranteil.ToString("0.#") + "%; " + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "%  AgSt; Teilfreistellung 15%";
                // The allowance is appended only when non-zero.
                if (this.sparerfreibetrag != 0)
                {
                    text = text + "; Freibetrag " + sparerfreibetrag.toEuroString(eStringFormatZero.value, false);
                }
                return text;
            }
            else
            {
                // Same text without the Teilfreistellung part, used for every remaining regime.
                var text = "laufend. stpfl. " + steueranteil.ToString("0.#") + "%; " + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "%  AgSt";
                if (this.sparerfreibetrag != 0)
                {
                    text = text + "; Freibetrag " + sparerfreibetrag.toEuroString(eStringFormatZero.value, false);
                }
                return text;
            }
        }
    }
}
