/*
 * Builds an asset-structure analysis for one client case. Berechnen walks the case's provisions,
 * properties and other asset values and adds each usable item to a result list. It also adds the
 * item's value to four asset-class totals, then stores three cumulative class snapshots: liquid,
 * plus insurance, plus pensions. From the last snapshot it derives an ideal split and a verdict
 * text. Pension items get no list entry; Berechnung values each one by writing its monthly payouts
 * into a capital account and discounting the result. Items whose result colour has a red channel
 * of 255 are left out and raise a warning instead, and CreateCharts separately builds two line
 * charts from lists already held in Ergebnis.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Allgemein.Bundeshalt;
using Finanzplaner.Barwertrechnung;

namespace Finanzplaner.VSA
{
    /// <summary>
    /// Holds one case together with its input and result objects; callers run Berechnen to fill
    /// Ergebnis and CreateCharts to build the charts.
    /// </summary>
    public sealed class VSA
    {
        /// <summary>
        /// Inputs read by Berechnen for the budget year and the two debt interest figures.
        /// </summary>
        private VSAEingaben eingaben;

        /// <summary>
        /// Berechnen clears and refills this object in place rather than replacing it, so any
        /// holder of the same instance sees the new values.
        /// </summary>
        private VSAErgebnis ergebnis;

        /// <summary>
        /// The case whose lists are read; Berechnen also writes IsOn and the pension results back
        /// into its provisions.
        /// </summary>
        private Kundenverwaltung.Fall fall;

        /// <summary>
        /// Starts with fresh input and result objects; nothing is computed until Berechnen is
        /// called.
        /// </summary>
        public VSA(Kundenverwaltung.Fall fall)
        {
            this.fall = fall;
            this.Eingaben = new VSAEingaben();
            this.Ergebnis = new VSAErgebnis();
        }

        public VSAEingaben Eingaben
        {
            get => this.eingaben;
            set => this.eingaben = value;
        }

        public VSAErgebnis Ergebnis
        {
            get => this.ergebnis;
            set => this.ergebnis = value;
        }

        /// <summary>
        /// An entry of the asset lists: the counted value and the four class shares (given in
        /// percent) as fractions.
        /// </summary>
        private static VSAEintrag Eintrag(string art, string beschreibung, eZuordnung zuordnung, double wert, double nominal, double produktiv, double rohstoffe, double intrinsisch)
        {
            // Example: a nominal share given as 25 is stored as 0.25.
            return new VSAEintrag
            {
                Vorsorge = art,
                Beschreibung = beschreibung,
                Zuordnung = zuordnung,
                Wert = wert,
                AnteilNominel = nominal * 0.01,
                AnteilProduktiv = produktiv * 0.01,
                AnteilRohstoff = rohstoffe * 0.01,
                AnteilIntrinsich = intrinsisch * 0.01
            };
        }

        public void Berechnen()
        {
            // With a single person the VSA assignment is forced to Kunde. The filters below then
            // count the client's items in full and halve items assigned to Beide.
            if (this.fall.AnzahlPersonen == 1)
            {
                this.fall.Zuordnungen.VSA = eZuordnung.Kunde;
            }

            foreach (var vorsorge in this.fall.Vorsorgen.Liste)
            {
                // IsOn is true for every item when the VSA assignment is Beide, otherwise only
                // when the item's assignment equals it. An item assigned Beide is therefore off
                // for a Kunde or Partner view. The loops below test Aktiv and their own assignment
                // rules, not IsOn.
                vorsorge.IsOn = (this.fall.Zuordnungen.VSA == eZuordnung.Beide || ((this.fall.Zuordnungen.VSA == eZuordnung.Kunde) && (vorsorge.Zuordnung == eZuordnung.Kunde)) || ((this.fall.Zuordnungen.VSA == eZuordnung.Partner) && (vorsorge.Zuordnung == eZuordnung.Partner)));
            }

            // These accumulators are never reset between the liquid, insurance and pension
            // sections, so each later snapshot includes every earlier section.
            double gesamt = 0.0;
            double nominalkapital = 0.0;
            double produktivkapital = 0.0;
            double rohstoffe = 0.0;
            double intrinsischeWerte = 0.0;
            int anzahl = 0;
            // Warnings are hidden and both lists emptied first, so repeated calls do not pile up
            // entries.
            this.Ergebnis.ShowVermoegenWarning = eVisibility.Collapsed;
            this.Ergebnis.ShowVersicherungsWarning = eVisibility.Collapsed;
            this.Ergebnis.ListeLiquidesvermoegen.Clear();
            this.Ergebnis.ListeVersicherungsvermoegen.Clear();
            foreach (var vorsorge in this.fall.Vorsorgen.Liste)
            {
                // Only active provisions whose type counts as liquid enter this section.
                if (vorsorge.Aktiv && VorsorgeartConverter.IsLqiuide(vorsorge.Vorsorgeart))
                {
                    // A red channel of 255 in the item's result colour shows the asset warning and
                    // skips the item entirely: no list entry, no value.
                    if (vorsorge.Ergebnisse.Farbe.R == 255)
                    {
                        this.Ergebnis.ShowVermoegenWarning = eVisibility.Visible;
                    }
                    else if (this.fall.Zuordnungen.VSA == eZuordnung.Beide || this.fall.Zuordnungen.VSA == vorsorge.Zuordnung)
                    {
                        // Full value is counted when the VSA view is Beide or matches the item's
                        // owner. Each class adds Rueckkaufswert times its percentage / 100, e.g.
                        // 10000 with 30% nominal adds 3000 to nominalkapital.
                        ++anzahl;
                        this.Ergebnis.ListeLiquidesvermoegen.Add(Eintrag(VorsorgeartConverter.Convert(vorsorge.Vorsorgeart), vorsorge.Beschreibung, vorsorge.Zuordnung, vorsorge.Rueckkaufswert, vorsorge.Anteil_Nominalkapital_Prozent, vorsorge.Anteil_Produktivkapital_Prozent, vorsorge.Anteil_Rohstoffe_Prozent, vorsorge.Anteil_intrinsische_Werte_Prozent));
                        gesamt += vorsorge.Rueckkaufswert;
                        nominalkapital += vorsorge.Rueckkaufswert * vorsorge.Anteil_Nominalkapital_Prozent * 0.01;
                        produktivkapital += vorsorge.Rueckkaufswert * vorsorge.Anteil_Produktivkapital_Prozent * 0.01;
                        rohstoffe += vorsorge.Rueckkaufswert * vorsorge.Anteil_Rohstoffe_Prozent * 0.01;
                        intrinsischeWerte += vorsorge.Rueckkaufswert * vorsorge.Anteil_intrinsische_Werte_Prozent * 0.01;
                    }
                    else if (vorsorge.Zuordnung == eZuordnung.Beide)
                    {
                        if (this.fall.Zuordnungen.VSA == eZuordnung.Beide)
                        {
                            ++anzahl;
                            this.Ergebnis.ListeLiquidesvermoegen.Add(Eintrag(VorsorgeartConverter.Convert(vorsorge.Vorsorgeart), vorsorge.Beschreibung, vorsorge.Zuordnung, vorsorge.Rueckkaufswert, vorsorge.Anteil_Nominalkapital_Prozent, vorsorge.Anteil_Produktivkapital_Prozent, vorsorge.Anteil_Rohstoffe_Prozent, vorsorge.Anteil_intrinsische_Werte_Prozent));
                            gesamt += vorsorge.Rueckkaufswert;
                            nominalkapital += vorsorge.Rueckkaufswert * vorsorge.Anteil_Nominalkapital_Prozent * 0.01;
                            produktivkapital += vorsorge.Rueckkaufswert * vorsorge.Anteil_Produktivkapital_Prozent * 0.01;
                            rohstoffe += vorsorge.Rueckkaufswert * vorsorge.Anteil_Rohstoffe_Prozent * 0.01;
                            intrinsischeWerte += vorsorge.Rueckkaufswert * vorsorge.Anteil_intrinsische_Werte_Prozent * 0.01;
                        }
                        else
                        {
                            // An item shared by both people in a one-person view counts at half
                            // value, both in the list and in the sums. Example: 10000 with 30%
                            // nominal lists 5000 and adds 1500 to nominalkapital.
                            ++anzahl;
                            this.Ergebnis.ListeLiquidesvermoegen.Add(Eintrag(VorsorgeartConverter.Convert(vorsorge.Vorsorgeart), vorsorge.Beschreibung, vorsorge.Zuordnung, vorsorge.Rueckkaufswert * 0.5, vorsorge.Anteil_Nominalkapital_Prozent, vorsorge.Anteil_Produktivkapital_Prozent, vorsorge.Anteil_Rohstoffe_Prozent, vorsorge.Anteil_intrinsische_Werte_Prozent));
                            gesamt += vorsorge.Rueckkaufswert * 0.5;
                            nominalkapital += vorsorge.Rueckkaufswert * vorsorge.Anteil_Nominalkapital_Prozent * 0.01 * 0.5;
                            produktivkapital += vorsorge.Rueckkaufswert * vorsorge.Anteil_Produktivkapital_Prozent * 0.01 * 0.5;
                            rohstoffe += vorsorge.Rueckkaufswert * vorsorge.Anteil_Rohstoffe_Prozent * 0.01 * 0.5;
                            intrinsischeWerte += vorsorge.Rueckkaufswert * vorsorge.Anteil_intrinsische_Werte_Prozent * 0.01 * 0.5;
                        }
                    }
                }
            }
            // Properties are listed under the fixed label "Immobilie" and valued by Verkehrswert.
            foreach (Immobilie immobilie in this.fall.Immobilien.Liste)
            {
                if (immobilie.Aktiv)
                {
                    if (immobilie.Ergebnisse.Farbe.R == 255)
                    {
                        this.Ergebnis.ShowVermoegenWarning = eVisibility.Visible;
                    }
                    else if (this.fall.Zuordnungen.VSA == eZuordnung.Beide || this.fall.Zuordnungen.VSA == immobilie.Zuordnung)
                    {
                        gesamt += immobilie.Verkehrswert;
                        ++anzahl;
                        this.Ergebnis.ListeLiquidesvermoegen.Add(Eintrag("Immobilie", immobilie.Beschreibung, immobilie.Zuordnung, immobilie.Verkehrswert, immobilie.Anteil_Nominalkapital_Prozent, immobilie.Anteil_Produktivkapital_Prozent, immobilie.Anteil_Rohstoffe_Prozent, immobilie.Anteil_intrinsische_Werte_Prozent));
                        nominalkapital += immobilie.Verkehrswert * immobilie.Anteil_Nominalkapital_Prozent * 0.01;
                        produktivkapital += immobilie.Verkehrswert * immobilie.Anteil_Produktivkapital_Prozent * 0.01;
                        rohstoffe += immobilie.Verkehrswert * immobilie.Anteil_Rohstoffe_Prozent * 0.01;
                        intrinsischeWerte += immobilie.Verkehrswert * immobilie.Anteil_intrinsische_Werte_Prozent * 0.01;
                    }
                    else if (this.fall.Zuordnungen.VSA != eZuordnung.Beide && immobilie.Zuordnung == eZuordnung.Beide)
                    {
                        // Shared property in a one-person view: the list entry and the four class
                        // sums use half the Verkehrswert.
                        gesamt += immobilie.Rueckkaufswert * 0.5;
                        ++anzahl;
                        this.Ergebnis.ListeLiquidesvermoegen.Add(Eintrag("Immobilie", immobilie.Beschreibung, immobilie.Zuordnung, immobilie.Verkehrswert * 0.5, immobilie.Anteil_Nominalkapital_Prozent, immobilie.Anteil_Produktivkapital_Prozent, immobilie.Anteil_Rohstoffe_Prozent, immobilie.Anteil_intrinsische_Werte_Prozent));
                        nominalkapital += immobilie.Verkehrswert * 0.5 * immobilie.Anteil_Nominalkapital_Prozent * 0.01;
                        produktivkapital += immobilie.Verkehrswert * 0.5 * immobilie.Anteil_Produktivkapital_Prozent * 0.01;
                        rohstoffe += immobilie.Verkehrswert * 0.5 * immobilie.Anteil_Rohstoffe_Prozent * 0.01;
                        intrinsischeWerte += immobilie.Verkehrswert * 0.5 * immobilie.Anteil_intrinsische_Werte_Prozent * 0.01;
                    }
                }
            }
            // Other asset values follow the same full/half rules, labelled through
            // ArtVermoegenswertConverter and valued by Rueckkaufswert.
            foreach (VermoegensWert vermoegensWert in this.fall.Vermoegenswerte.Liste)
            {
                if (vermoegensWert.Aktiv)
                {
                    if (vermoegensWert.Ergebnisse.Farbe.R == 255)
                    {
                        this.Ergebnis.ShowVermoegenWarning = eVisibility.Visible;
                    }
                    else if (this.fall.Zuordnungen.VSA == eZuordnung.Beide || this.fall.Zuordnungen.VSA == vermoegensWert.Zuordnung)
                    {
                        gesamt += vermoegensWert.Rueckkaufswert;
                        ++anzahl;
                        this.Ergebnis.ListeLiquidesvermoegen.Add(Eintrag(ArtVermoegenswertConverter.Convert(vermoegensWert.ArtVermoegenswert), vermoegensWert.Beschreibung, vermoegensWert.Zuordnung, vermoegensWert.Rueckkaufswert, vermoegensWert.Anteil_Nominalkapital_Prozent, vermoegensWert.Anteil_Produktivkapital_Prozent, vermoegensWert.Anteil_Rohstoffe_Prozent, vermoegensWert.Anteil_intrinsische_Werte_Prozent));
                        nominalkapital += vermoegensWert.Rueckkaufswert * vermoegensWert.Anteil_Nominalkapital_Prozent * 0.01;
                        produktivkapital += vermoegensWert.Rueckkaufswert * vermoegensWert.Anteil_Produktivkapital_Prozent * 0.01;
                        rohstoffe += vermoegensWert.Rueckkaufswert * vermoegensWert.Anteil_Rohstoffe_Prozent * 0.01;
                        intrinsischeWerte += vermoegensWert.Rueckkaufswert * vermoegensWert.Anteil_intrinsische_Werte_Prozent * 0.01;
                    }
                    else if (this.fall.Zuordnungen.VSA != eZuordnung.Beide && vermoegensWert.Zuordnung == eZuordnung.Beide)
                    {
                        gesamt += vermoegensWert.Rueckkaufswert * 0.5;
                        ++anzahl;
                        this.Ergebnis.ListeLiquidesvermoegen.Add(Eintrag(ArtVermoegenswertConverter.Convert(vermoegensWert.ArtVermoegenswert), vermoegensWert.Beschreibung, vermoegensWert.Zuordnung, vermoegensWert.Rueckkaufswert * 0.5, vermoegensWert.Anteil_Nominalkapital_Prozent, vermoegensWert.Anteil_Produktivkapital_Prozent, vermoegensWert.Anteil_Rohstoffe_Prozent, vermoegensWert.Anteil_intrinsische_Werte_Prozent));
                        nominalkapital += vermoegensWert.Rueckkaufswert * 0.5 * vermoegensWert.Anteil_Nominalkapital_Prozent * 0.01;
                        produktivkapital += vermoegensWert.Rueckkaufswert * 0.5 * vermoegensWert.Anteil_Produktivkapital_Prozent * 0.01;
                        rohstoffe += vermoegensWert.Rueckkaufswert * 0.5 * vermoegensWert.Anteil_Rohstoffe_Prozent * 0.01;
                        intrinsischeWerte += vermoegensWert.Rueckkaufswert * 0.5 * vermoegensWert.Anteil_intrinsische_Werte_Prozent * 0.01;
                    }
                }
            }
            // The label counts entries from all three loops above; anzahl is then reset so the
            // next label counts only its own section.
            this.Ergebnis.Beschriftung1 = "Vermögenspositionen nach heutigem Wert, abzügl. Fremdmittel (" + ToNumber(anzahl) + ")";
            anzahl = 0;
            // First snapshot: liquid assets, properties and asset values only.
            this.Ergebnis.Vermoegensaufteilung_Liquide.Anteil_Nominalkapital = nominalkapital;
            this.Ergebnis.Vermoegensaufteilung_Liquide.Anteil_Produktivkapital = produktivkapital;
            this.Ergebnis.Vermoegensaufteilung_Liquide.Anteil_Rohstoffe = rohstoffe;
            this.Ergebnis.Vermoegensaufteilung_Liquide.Anteil_intrinsische_Werte = intrinsischeWerte;
            foreach (var vorsorge in this.fall.Vorsorgen.Liste)
            {
                // Insurance provisions have no halving branch. An item assigned Beide is counted
                // only when the VSA view is also Beide.
                if (vorsorge.Aktiv && VorsorgeartConverter.IsVersicherung(vorsorge.Vorsorgeart))
                {
                    if (vorsorge.Ergebnisse.Farbe.R == 255)
                    {
                        // Insurance items with a red result colour set their own warning, separate
                        // from the asset warning.
                        this.Ergebnis.ShowVersicherungsWarning = eVisibility.Visible;
                    }
                    else if (this.fall.Zuordnungen.VSA == eZuordnung.Beide || this.fall.Zuordnungen.VSA == vorsorge.Zuordnung)
                    {
                        gesamt += vorsorge.Rueckkaufswert;
                        ++anzahl;
                        this.Ergebnis.ListeVersicherungsvermoegen.Add(Eintrag(VorsorgeartConverter.Convert(vorsorge.Vorsorgeart), vorsorge.Beschreibung, vorsorge.Zuordnung, vorsorge.Rueckkaufswert, vorsorge.Anteil_Nominalkapital_Prozent, vorsorge.Anteil_Produktivkapital_Prozent, vorsorge.Anteil_Rohstoffe_Prozent, vorsorge.Anteil_intrinsische_Werte_Prozent));
                        nominalkapital += vorsorge.Rueckkaufswert * vorsorge.Anteil_Nominalkapital_Prozent * 0.01;
                        produktivkapital += vorsorge.Rueckkaufswert * vorsorge.Anteil_Produktivkapital_Prozent * 0.01;
                        rohstoffe += vorsorge.Rueckkaufswert * vorsorge.Anteil_Rohstoffe_Prozent * 0.01;
                        intrinsischeWerte += vorsorge.Rueckkaufswert * vorsorge.Anteil_intrinsische_Werte_Prozent * 0.01;
                    }
                }
            }
            this.Ergebnis.Beschriftung2 = "Versicherungsvermögen (Deckungskapital) nach heutigem Wert (" + ToNumber(anzahl) + ")";
            anzahl = 0;
            // Second snapshot: the first one plus insurance values.
            this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_Nominalkapital = nominalkapital;
            this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_Produktivkapital = produktivkapital;
            this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_Rohstoffe = rohstoffe;
            this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_intrinsische_Werte = intrinsischeWerte;
            foreach (var vorsorge in this.fall.Vorsorgen.Liste)
            {
                if (vorsorge.Aktiv && VorsorgeartConverter.IsRente(vorsorge.Vorsorgeart))
                {
                    // Berechnung runs for every active pension before the assignment test, so
                    // pensions outside the view also get their results rewritten. Only the Barwert
                    // is added here, and no list entry is made.
                    this.Berechnung(vorsorge);
                    if (this.fall.Zuordnungen.VSA == eZuordnung.Beide || this.fall.Zuordnungen.VSA == vorsorge.Zuordnung)
                    {
                        gesamt += vorsorge.Ergebnisse.Barwert;
                        ++anzahl;
                        nominalkapital += vorsorge.Ergebnisse.Barwert * vorsorge.Anteil_Nominalkapital_Prozent * 0.01;
                        produktivkapital += vorsorge.Ergebnisse.Barwert * vorsorge.Anteil_Produktivkapital_Prozent * 0.01;
                        rohstoffe += vorsorge.Ergebnisse.Barwert * vorsorge.Anteil_Rohstoffe_Prozent * 0.01;
                        intrinsischeWerte += vorsorge.Ergebnisse.Barwert * vorsorge.Anteil_intrinsische_Werte_Prozent * 0.01;
                    }
                }
            }
            // Third snapshot, covering all sections; its Gesamtvermoegen drives the ideal split
            // below.
            this.Ergebnis.Beschriftung3 = "Laufende oder zukünftige Renteneinnahmen (" + ToNumber(anzahl) + ")";
            this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Nominalkapital = nominalkapital;
            this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Produktivkapital = produktivkapital;
            this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Rohstoffe = rohstoffe;
            this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_intrinsische_Werte = intrinsischeWerte;
            double gesamtvermoegen = this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Gesamtvermoegen;
            // The ideal split uses 0.4999 for nominal and 0.1667 for each other class. Example:
            // 300000 gives 149970 nominal and 50010 for each of the other three.
            this.Ergebnis.Vermoegensaufteilung_Ideal.Anteil_Nominalkapital = gesamtvermoegen * 0.4999;
            this.Ergebnis.Vermoegensaufteilung_Ideal.Anteil_intrinsische_Werte = gesamtvermoegen * 0.1667;
            this.Ergebnis.Vermoegensaufteilung_Ideal.Anteil_Produktivkapital = gesamtvermoegen * 0.1667;
            this.Ergebnis.Vermoegensaufteilung_Ideal.Anteil_Rohstoffe = gesamtvermoegen * 0.1667;
            // The verdict uses the final nominal percentage rounded to two decimals. Exactly 50.00
            // gives the balanced text, above gives the nominal-heavy text, and below (e.g. 49.994
            // rounding to 49.99) gives the real-asset text.
            if (Math.Round(this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Nominalkapital_Prozent, 2) == 50.0)
            {
                this.Ergebnis.Fazit = "Der Vergleich Ihrer tatsächlichen Vermögensaufteilung mit der Vermögensaufteilung unter völliger wirtschaftlicher und politischer Unsicherheit (50% Sachwerte / 50% Geldwerte) zeigt eine pozentual gleichgewichtige Vermögensverteilung. Es gilt zu prüfen, ob innerhalb der Vermögensklassen eine Optimierung vorgenommen werden kann.";
            }
            else if (Math.Round(this.Ergebnis.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Nominalkapital_Prozent, 2) > 50.0)
            {
                this.Ergebnis.Fazit = "Der Vergleich Ihrer tatsächlichen Vermögensaufteilung mit der Vermögensaufteilung unter völliger wirtschaftlicher und politischer Unsicherheit (50% Sachwerte / 50% Geldwerte) zeigt ein prozentuales Ungleichgewicht zu Gunsten der Geldwerte (nominale Zahlungsversprechen).  Es gilt nun zu prüfen, ob eine Umschichtung von nominalen Geldwerten in reale Sachwerte oder Neuanlagen in realen Sachwerten sinnvoll sind.";
            }
            else
            {
                this.Ergebnis.Fazit = "Der Vergleich Ihrer tatsächlichen Vermögensaufteilung mit der Vermögensaufteilung unter völliger wirtschaftlicher und politischer Unsicherheit (50% Sachwerte / 50% Geldwerte) zeigt ein prozentuales Ungleichgewicht zu Gunsten der realen Sachwerte. Es gilt zu prüfen, ob innerhalb der Vermögensklassen eine Optimierung vorgenommen werden kann.";
            }
            // The selected year enum is converted to a number, and the budget chart for that year
            // comes from Bundeshaushalt.
            int jahr = JahrConverter.toInt(this.Eingaben.JahrAusgabenstruktur);
            this.Ergebnis.AusgabenStruktur = Bundeshaushalt.GetChart(jahr);
            // Several years have a fixed interest text, and a following range computes it from
            // budget data. For any other year Staatsverschuldung8 keeps whatever value it had.
            if (jahr == 2010)
            {
                this.Ergebnis.Texte.Staatsverschuldung8 = "Allein 2010 muss die Bundesregierung ca. 40 Mrd. Euro für Zinsen ausgeben! Das sind 12,1% des Gesamthaushaltes und mittlerweile der zweitgrößte Ausgabeposten; 1950 waren es nur 2,7%.";
            }
            else if (jahr == 2011)
            {
                this.Ergebnis.Texte.Staatsverschuldung8 = "Allein 2011 muss die Bundesregierung ca. 40 Mrd. Euro für Zinsen ausgeben! Das sind 12,2% des Gesamthaushaltes und mittlerweile der zweitgrößte Ausgabeposten; 1950 waren es nur 2,7%.";
            }
            else if (jahr == 2012)
            {
                this.Ergebnis.Texte.Staatsverschuldung8 = "Allein 2012 muss die Bundesregierung ca. 40 Mrd. Euro für Zinsen ausgeben! Das sind 12,5% des Gesamthaushaltes und mittlerweile der zweitgrößte Ausgabeposten; 1950 waren es nur 2,7%.";
            }
            else if (jahr == 2013)
            {
                this.Ergebnis.Texte.Staatsverschuldung8 = "Allein 2013 muss die Bundesregierung ca. 40 Mrd. Euro für Zinsen ausgeben! Das sind 12,5% des Gesamthaushaltes und mittlerweile der zweitgrößte Ausgabeposten; 1950 waren es nur 2,7%.";
            }
            else if (jahr == 2014)
            {
                this.Ergebnis.Texte.Staatsverschuldung8 = "Allein 2014 muss die Bundesregierung ca. 30 Mrd. Euro für Zinsen ausgeben! Das sind 10,3% des Gesamthaushaltes und mittlerweile der zweitgrößte Ausgabeposten; 1950 waren es nur 2,7%.";
            }
            else if (jahr == 2015)
            {
                this.Ergebnis.Texte.Staatsverschuldung8 = "Allein 2015 muss die Bundesregierung ca. 26,7 Mrd. Euro für Zinsen ausgeben! Das sind 8,9% des Gesamthaushaltes und mittlerweile der zweitgrößte Ausgabeposten; 1950 waren es nur 2,7%.";
            }
            else if (jahr == 2016)
            {
                this.Ergebnis.Texte.Staatsverschuldung8 = "Allein 2016 muss die Bundesregierung ca. 25,2 Mrd. Euro für Zinsen ausgeben! Das sind 7,9% des Gesamthaushaltes und mittlerweile der zweitgrößte Ausgabeposten; 1950 waren es nur 2,7%.";
            }
            else if (jahr == 2017)
            {
                this.Ergebnis.Texte.Staatsverschuldung8 = "Allein 2017 muss die Bundesregierung ca. 19,9 Mrd. Euro für Zinsen ausgeben! Das sind 6,0% des Gesamthaushaltes und mittlerweile der zweitgrößte Ausgabeposten; 1950 waren es nur 2,7%.";
            }
            else if (jahr > 2017 && jahr < 2025)
            {
                // The share is Bundesschuld / Summe * 100, e.g. 20 of 400 gives 5.0, both printed
                // with one decimal.
                var haushalt = Bundeshaushalt.GetHaushalt(jahr);
                this.Ergebnis.Texte.Staatsverschuldung8 = "Allein " + jahr.ToString() + " muss die Bundesregierung ca. " + haushalt.Bundesschuld.ToString("0.0") + " Mrd. Euro für Zinsen ausgeben! Das sind " + (haushalt.Bundesschuld / haushalt.Summe * 100.0).ToString("0.0") + "% des Gesamthaushaltes und mittlerweile der zweitgrößte Ausgabeposten; 1950 waren es nur 2,7%.";
            }
            // The figure for the prognosis year is divided by 1000 and printed with thousand
            // separators and no decimals.
            double staatsverschuldung = Rechengroessen.Staatsverschuldung(this.fall.Prognosedatum.Year) / 1000.0;
            this.Ergebnis.Texte.Staatsverschuldung9 = "Per 30.06." + this.fall.Prognosedatum.Year.ToString("0000") + " beträgt die Gesamtverschuldung von Bund, Ländern und Gemeinden bereits rund " + staatsverschuldung.ToString("#,##0") + " Mrd. €. Demnach liegt der Verschuldungsgrad je deutschem Bundesbürger bei durchschnittlich mehr als 25.000.- €. Da wir Bürger der Staat sind, stellen wir uns zu Recht die Frage, wie z .B. eine vierköpfige Familie ihren Anteil an der Gesamtverschuldung von Bund, Ländern und Gemeinden von mehr als 100.000.- € bewältigen kann. ";
            // Example: 1920 at 2.5% gives 48, and new debt of 40 at 2.5% gives a Zinszuwachs of 40
            // * 0.025 * 1000 = 1000.
            this.Ergebnis.ErhoehungStaatsverschuldung = Eingaben.Staatsverschuldung * Eingaben.Zinssatz * 0.01;
            this.Ergebnis.Zinszuwachs = Eingaben.Neuverschuldung * Eingaben.ZinssatzNeuverschuldung * 0.01 * 1000.0;
        }

        /// <summary>
        /// Returns the singular form only for exactly one; every other count, including 0, uses the
        /// plural form.
        /// </summary>
        private string ToNumber(int n)
        {
            if (n == 1)
            {
                return "1 Eintrag";
            }

            return string.Format("{0:0} Einträge", n);
        }

        /// <summary>
        /// Values one pension provision and writes Aufschub_in_Jahren, Bezugsdauer_in_Jahren,
        /// Barwert_Bei_Rentenbeginn and Barwert into its Ergebnisse.
        /// </summary>
        private void Berechnung(Vorsorge vo)
        {
            // Begin and end ages default to the owner's pension data and the case's calculation
            // horizon.
            Erwachsener person = this.fall.GetPersonFromZuordnung(vo.Zuordnung);
            AlterErgebnis bisAlter = Kundenverwaltung.Rentenangaben.BerechnungBisFuerBerechnung(this.fall, vo.Zuordnung);
            AlterErgebnis beginnAlter = Kundenverwaltung.Rentenangaben.RentenbeginnFuerBerechnung(person.Rentenangaben);
            // A begin or end time set in the payout stream replaces the matching default age.
            if (vo.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt.IsNotMinValue())
            {
                beginnAlter = vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnAlter.DeepCopy();
            }
            if (vo.ZahlungsstromAuszahlungsphase.EndZeitpunkt.IsNotMinValue())
            {
                bisAlter = vo.ZahlungsstromAuszahlungsphase.Ergebnis.EndAlter.DeepCopy();
            }
            // Zeit
            vo.Ergebnisse.Aufschub_in_Jahren = beginnAlter.Jahre - person.Ergebnisse.Alter.Jahre;
            vo.Ergebnisse.Bezugsdauer_in_Jahren = bisAlter.Jahre - beginnAlter.Jahre;
            // Berechnung (für den Barwert nutzen wir einen Kapitalkontenrechner)
            Kapitalkonto kapitalkonto = new Kapitalkonto();
            // The payment grid runs month by month between the computed stream begin and end; days
            // are dropped.
            Finanzplaner.Allgemein.Date start = new Finanzplaner.Allgemein.Date(vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.Year, vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.Month);
            Finanzplaner.Allgemein.Date end   = new Finanzplaner.Allgemein.Date(vo.ZahlungsstromAuszahlungsphase.Ergebnis.EndZeitpunktErrechnet.Year,   vo.ZahlungsstromAuszahlungsphase.Ergebnis.EndZeitpunktErrechnet.Month);
            // Month from which survivor scaling applies: the owner's calculation horizon.
            Finanzplaner.Allgemein.Date hinterbliebenenBeginn = new Finanzplaner.Allgemein.Date(person.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, person.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month);
            // For married or partnered cases with an inheritable share, the end can be pushed out.
            // This happens when the other spouse's horizon is later than the owner's. The new end
            // is either that spouse's desired pension start plus Rentengarantiezeit years
            // (vorgabe), or one month before that spouse's horizon.
            if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(this.fall.Familienstand))
            {
                if (vo.VererbbarerAnteil > 0.0)
                {
                    // A year-one start value means no extension applies unless a branch below sets
                    // a later date.
                    Finanzplaner.Allgemein.Date garantieEnde = new Finanzplaner.Allgemein.Date(1, 1, 1);
                    if (this.fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt > this.fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt)
                    {
                        if (vo.Zuordnung == eZuordnung.Partner)
                        {
                            if (vo.RentengarantiezeitVorgabe == eRentengarantiezeitVorgabe.vorgabe)
                            {
                                var zeitpunkt = this.fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                                garantieEnde = Finanzplaner.Allgemein.Date.ToDate(zeitpunkt.AddYears(vo.Rentengarantiezeit));
                            }
                            else
                            {
                                var zeitpunkt = this.fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
                                garantieEnde = Finanzplaner.Allgemein.Date.ToDate(zeitpunkt.AddMonths(-1));
                            }
                        }
                    }
                    else if (this.fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt > this.fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt && vo.Zuordnung == eZuordnung.Kunde)
                    {
                        if (vo.RentengarantiezeitVorgabe == eRentengarantiezeitVorgabe.vorgabe)
                        {
                            var zeitpunkt = this.fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                            garantieEnde = Finanzplaner.Allgemein.Date.ToDate(zeitpunkt.AddYears(vo.Rentengarantiezeit));
                        }
                        else
                        {
                            var zeitpunkt = this.fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
                            garantieEnde = Finanzplaner.Allgemein.Date.ToDate(zeitpunkt.AddMonths(-1));
                        }
                    }
                    if (garantieEnde > end)
                    {
                        end = garantieEnde.Clone();
                    }
                }
            }
            // Payouts are recorded as negative amounts. monat counts payments so the yearly
            // increase can be timed.
            double betrag = -vo.ZahlungsstromAuszahlungsphase.Betrag;
            int monat = 1;
            // One payment per month, from start up to but not including end.
            while (start < end)
            {
                kapitalkonto.AddMonthlyData(start, betrag);
                start = start.AddMonths(1);
                ++monat;
                // Dynamik
                if (monat % 12 == 0)
                {
                    if (vo.ZahlungsstromAuszahlungsphase.Dynamik != 0.0)
                    {
                        betrag = Math.Round(betrag * (1.0 + vo.ZahlungsstromAuszahlungsphase.Dynamik * 0.01), 2);
                    }
                }
                // Hinterbliebenenrente
                if (start == hinterbliebenenBeginn)
                {
                    betrag = Math.Round(betrag * vo.VererbbarerAnteil * 0.01, 2);
                }
            }
            // The recorded stream, together with vo.Diskontsatz, is passed to
            // BestimmeAnfangskapital; the result is the value at pension start.
            vo.Ergebnisse.Barwert_Bei_Rentenbeginn = kapitalkonto.BestimmeAnfangskapital(vo.Diskontsatz, 0.0, new KapitalkontoEingabenSteuerKostenInt());
            if (vo.Ergebnisse.Aufschub_in_Jahren > 0)
            {
                // A deferred pension is discounted yearly back to today. Example: 100000 at 3%
                // over 5 years gives about 86261.
                vo.Ergebnisse.Barwert = vo.Ergebnisse.Barwert_Bei_Rentenbeginn / Math.Pow(1 + vo.Diskontsatz * 0.01, vo.Ergebnisse.Aufschub_in_Jahren);
            }
            else
            {
                // A running pension is valued directly by BarwertRechner over the remaining years
                // times 12. Example: Bezugsdauer 20 and Aufschub -3 give 204 months of the
                // unscaled Betrag.
                vo.Ergebnisse.Barwert = BarwertRechner.Berechnung(new BarwertzahlungsstromRente()
                {
                    Laufzeit_in_Monaten = (vo.Ergebnisse.Bezugsdauer_in_Jahren + vo.Ergebnisse.Aufschub_in_Jahren) * 12,
                    Zahlungsdauer_in_Monaten = (vo.Ergebnisse.Bezugsdauer_in_Jahren + vo.Ergebnisse.Aufschub_in_Jahren) * 12,
                    Rentenbetrag = vo.ZahlungsstromAuszahlungsphase.Betrag,
                    Diskontsatz = vo.Diskontsatz
                });
            }
        }

        /// <summary>
        /// Runs apart from Berechnen; the charts show the Defizite and Kaufkraft lists as they are
        /// in Ergebnis at call time.
        /// </summary>
        public void CreateCharts()
        {
            this.Ergebnis.ChartStaatsverschuldung = this.Chart_Staatsverschuldung();
            this.Ergebnis.ChartInflation = this.Chart_Inflation();
        }

        /// <summary>
        /// Builds one line chart point per deficit, with a tooltip showing year and value, and
        /// labels the x axis by year.
        /// </summary>
        private BarChartDescription Chart_Staatsverschuldung()
        {
            var barChartDescription = new BarChartDescription()
            {
                Headline = new ChartHeadline("Staatsverschuldung in Mrd. Euro"),
                ChartType = eChartType.LineChart,
                Quelle = "Quelle: Deutsche Bundesbank, Statistisches Bundesamt"
            };
            var xAxisTextSequence = new XAxisTextSequence();
            var barSequence = new BarSequence("Jahr", FinanzplanerWPF.Common.Hilfsklassen.fpColors.Red);
            foreach (Deficit deficit in this.Ergebnis.Defizite)
            {
                barSequence.Add(deficit.Value, "", string.Format("Jahr {0} : {1} Mrd. €", deficit.Jahr, deficit.Value), true);
                xAxisTextSequence.Add(deficit.Jahr);
            }
            barChartDescription.Add(xAxisTextSequence);
            barChartDescription.Add(barSequence);
            // The vertical scale is computed last, after all sequences are added and
            // RemoveEmptyStuff has run.
            barChartDescription.RemoveEmptyStuff();
            barChartDescription.CalculateVerticalValuesList();
            return barChartDescription;
        }

        /// <summary>
        /// Same construction as the debt chart, but on a date axis, with plain entries and no
        /// source line.
        /// </summary>
        private BarChartDescription Chart_Inflation()
        {
            var barChartDescription = new BarChartDescription()
            {
                Headline = new ChartHeadline("Kaufkraft des € in %"),
                ChartType = eChartType.LineChart,
            };
            var xAxisDateSequence = new XAxisDateSequence();
            var barSequence = new BarSequence("Jahr", FinanzplanerWPF.Common.Hilfsklassen.fpColors.Red);
            foreach (Kaufkraft kaufkraft in this.Ergebnis.Kaufkraft)
            {
                barSequence.Add(new BarEntry(kaufkraft.Value));
                xAxisDateSequence.Add(kaufkraft.Jahr);
            }
            barChartDescription.Add(xAxisDateSequence);
            barChartDescription.Add(barSequence);
            barChartDescription.RemoveEmptyStuff();
            barChartDescription.CalculateVerticalValuesList();
            return barChartDescription;
        }
    }
}
