/*
 * Builds the liability, savings-goal and asset pages of the financial-analysis PDF. Each
 * Build…Report method turns current case data into a list of (heading, label/value rows, amount)
 * sections. It passes that list, with a title and subtitle, to DrawDetailsSection and returns that
 * call's result. The liability report uses the flags from GetBetroffeneWerteErstesBlatt and
 * hasPartner to decide which persons each risk affects, and omits a risk when its person list ends
 * up empty. The asset reports add one section per investment, pension, property or other asset,
 * with its current value as the amount; the cash report writes 0 into a missing current value
 * first.
 */
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Kundenverwaltung;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.PDFGenerator
{
    sealed public partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        #region Haftung
        /// <summary>
        /// Assembles one section per liability risk, always starting with private liability, and
        /// draws them. Every section here carries 0 as its amount, so the risks are listed rather
        /// than valued.
        /// </summary>
        double BuildLiabilityReport()
        {
            List<(string, List<(string, string)>, double)> sections = new List<(string, List<(string, string)>, double)>();

            // Each out flag gates one optional block below; a false flag skips that risk entirely,
            // whatever the case data holds.
            var Rohdaten = GetBetroffeneWerteErstesBlatt(out bool hasVehicles, out bool hasWatercraft, out bool hasAircraft, out bool hasOtherLandVehicles, out bool hasAnimals, out bool hasHunting, out bool hasVolunteering, out bool hasRealEstate, out bool hasPhotovoltaic, out bool hasOilTank);

            // The client is always covered; the partner is added only when hasPartner is set.
            var betroffenePersonen = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde };
            if (hasPartner)
            { betroffenePersonen.Add(ePerson3P_VI.Partner); }
            // kindIndex advances for every child, including those without a birth date, so that
            // Kind1 + kindIndex stays aligned with the child's position in Case3P.Kinder.
            int kindIndex = 0;
            foreach (var kind in Case3P.Kinder)
            {
                if (kind.Geburtsdatum != null)
                {
                    // A child is listed only while younger than seven. A child who turned six is
                    // included. On the seventh birthday, birth date plus seven years falls at
                    // midnight, which is no longer later than DateTime.Now, so that child is left
                    // out.
                    if (((DateTime)kind.Geburtsdatum).AddYears(7) > DateTime.Now)
                    {
                        betroffenePersonen.Add(ePerson3P_VI.Kind1 + kindIndex);
                    }
                }
                ++kindIndex;
            }
            sections.Add(("Privathaftpflicht", new List<(string, string)>() { ("Betroffene Personen", PersonNamesOf(betroffenePersonen)) }, 0));

            #region KFZ
            if (hasVehicles)
            {
                // PersonsForAssetType can yield Partner entries even when the case has no partner.
                // These are removed so the holder list names only existing persons. An empty
                // result drops the whole section.
                var vehicleOwners = PersonsForAssetType(eArtVermoegenswert.KFZ);
                if (hasPartner == false)
                { vehicleOwners.RemoveAll(e => e == ePerson3P_VI.Partner); }
                if (vehicleOwners.Count > 0)
                {
                    sections.Add(("KFZ / Krafträder", new List<(string, string)>() { ("Halter", PersonNamesOf(vehicleOwners)) }, 0));
                }
            }
            #endregion
            #region Wasserfahrzeug
            if (hasWatercraft)
            {
                // Same holder filtering as for motor vehicles, applied to watercraft.
                var watercraftOwners = PersonsForAssetType(eArtVermoegenswert.Wasserfahrzeug);
                if (hasPartner == false)
                { watercraftOwners.RemoveAll(e => e == ePerson3P_VI.Partner); }
                if (watercraftOwners.Count > 0)
                {
                    sections.Add(("Wasserfahrzeuge", new List<(string, string)>() { ("Halter", PersonNamesOf(watercraftOwners)) }, 0));
                }
            }
            #endregion
            #region Luftfahrzeug
            if (hasAircraft)
            {
                // Same holder filtering as for motor vehicles, applied to aircraft.
                var aircraftOwners = PersonsForAssetType(eArtVermoegenswert.Luftfahrzeug);
                if (hasPartner == false)
                { aircraftOwners.RemoveAll(e => e == ePerson3P_VI.Partner); }
                if (aircraftOwners.Count > 0)
                {
                    sections.Add(("Luftfahrzeuge", new List<(string, string)>() { ("Halter", PersonNamesOf(aircraftOwners)) }, 0));
                }
            }
            #endregion
            #region Sonstiges Landfahrzeug
            if (hasOtherLandVehicles)
            {
                // Same holder filtering as for motor vehicles, applied to other land vehicles.
                var landVehicleOwners = PersonsForAssetType(eArtVermoegenswert.SonstigesLandfahrzeug);
                if (hasPartner == false)
                { landVehicleOwners.RemoveAll(e => e == ePerson3P_VI.Partner); }
                if (landVehicleOwners.Count > 0)
                {
                    sections.Add(("Sonstige Landfahrzeuge", new List<(string, string)>() { ("Halter", PersonNamesOf(landVehicleOwners)) }, 0));
                }
            }
            #endregion
            #region Jagdausübung
            if (hasHunting)
            {
                var hunters = new List<ePerson3P_VI>();
                // Adults count as hunters only for an explicit Ja; Nein and unknown are both
                // excluded.
                if (currentCase.Kunde.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.Ja)
                { hunters.Add(ePerson3P_VI.Kunde); }
                // hasPartner is checked first, so currentCase.Partner is read only when a partner
                // exists.
                if (hasPartner && currentCase.Partner.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.Ja)
                { hunters.Add(ePerson3P_VI.Partner); }
                for (int i = 0; i < Case3P.Kinder.Count; ++i)
                {
                    var kind = Case3P.Kinder[i];
                    // A child's hunting flag is a nullable bool; null is treated like false and
                    // the child is skipped.
                    if (kind.JagdAusuebung != null)
                    {
                        if ((bool)kind.JagdAusuebung)
                        { AddChildPerson(i, hunters); }
                    }
                }
                if (hunters.Count > 0)
                {
                    sections.Add(("Jagdausübung", new List<(string, string)>() { ("Ausübende Personen", PersonNamesOf(hunters)) }, 0));
                }
            }
            #endregion
            #region Tierhaltung
            if (hasAnimals)
            {
                // Horse and dog owners go into one list. Each AddRange appends without merging, so
                // a person who keeps both kinds of animal appears once per kind.
                var animalOwners = PersonsForAssetType(eArtVermoegenswert.Pferd);
                animalOwners.AddRange(PersonsForAssetType(eArtVermoegenswert.Hund));
                if (hasPartner == false)
                { animalOwners.RemoveAll(e => e == ePerson3P_VI.Partner); }
                if (animalOwners.Count > 0)
                {
                    sections.Add(("Tierhaltung", new List<(string, string)>() { ("Besitzer", PersonNamesOf(animalOwners)) }, 0));
                }
            }
            #endregion
            #region Ehrenamt
            if (hasVolunteering)
            {
                var volunteers = new List<ePerson3P_VI>();
                if (hasPartner == false)
                { volunteers.RemoveAll(e => e == ePerson3P_VI.Partner); }
                // For adults, a filled-in liability-risk entry from activities and volunteering is
                // enough to list them; the Ehrenamt flag itself is read only for children.
                if (currentCase.Kunde.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.isAusgefuellt())
                { volunteers.Add(ePerson3P_VI.Kunde); }
                if (hasPartner)
                {
                    if (currentCase.Partner.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.isAusgefuellt())
                    { volunteers.Add(ePerson3P_VI.Partner); }
                }
                for (int i = 0; i < Case3P.Kinder.Count; i++)
                {
                    var kind = Case3P.Kinder[i];
                    // A child is listed only when Ehrenamt is explicitly true; null or false skips
                    // the child.
                    if (kind.HaftungsrisikoAusTaetigkeitUndEhrenamt.Ehrenamt != null)
                    {
                        if ((bool)kind.HaftungsrisikoAusTaetigkeitUndEhrenamt.Ehrenamt)
                        { AddChildPerson(i, volunteers); }
                    }
                }
                if (volunteers.Count > 0)
                {
                    sections.Add(("Ehrenamt", new List<(string, string)>() { ("Ausübende Personen", PersonNamesOf(volunteers)) }, 0));
                }
            }
            #endregion
            #region Haus- und Grundbesitz
            // Rented properties are listed with one row each. The row label is the type and
            // location, and the row value is the area, construction year and market value. The
            // owners list is used only to decide whether the section is shown.
            if (hasRealEstate)
            {
                var owners = new List<ePerson3P_VI>();
                if (currentCase.Immobilien.Liste.Any(e => e.isVermietet))
                    owners.Add(ePerson3P_VI.Kunde);
                if (hasPartner)
                {
                    // The partner is added on the same condition as the client, so with a partner
                    // present both are added or neither.
                    if (currentCase.Immobilien.Liste.Any(e => e.isVermietet))
                        owners.Add(ePerson3P_VI.Partner);
                }

                if (owners.Count > 0)
                {
                    var immobs = currentCase.Immobilien.Liste.Where(e => e.isVermietet).ToList();
                    if (immobs.Count > 0)
                    {
                        var rows = new List<(string, string)>();
                        foreach (var immobilie in immobs)
                        {
                            // Row label from DescribePropertyType, row value from
                            // DescribeProperty.
                            rows.Add((DescribePropertyType(immobilie), DescribeProperty(immobilie)));
                        }
                        sections.Add(("Haus- und Grundbesitz", rows, 0));
                    }
                }
            }
            #endregion
            #region Photovoltaik-Anlage
            // Same structure as the rented-property block, filtered on properties that have a
            // photovoltaic system.
            if (hasPhotovoltaic)
            {
                var pvOwners = new List<ePerson3P_VI>();
                if (currentCase.Immobilien.Liste.Any(e => e.hatPhotovoltaikanlage))
                    pvOwners.Add(ePerson3P_VI.Kunde);
                if (hasPartner)
                {
                    if (currentCase.Immobilien.Liste.Any(e => e.hatPhotovoltaikanlage))
                        pvOwners.Add(ePerson3P_VI.Partner);
                }

                if (pvOwners.Count > 0)
                {
                    var immobs = currentCase.Immobilien.Liste.Where(e => e.hatPhotovoltaikanlage).ToList();
                    if (immobs.Count > 0)
                    {
                        var rows = new List<(string, string)>();
                        foreach (var immobilie in immobs)
                        {
                            rows.Add((DescribePropertyType(immobilie), DescribeProperty(immobilie)));
                        }
                        sections.Add(("Photovoltaik-Anlage", rows, 0));
                    }
                }
            }
            #endregion
            #region Oeltank
            // Same structure as the rented-property block, filtered on properties with a fixed oil
            // tank.
            if (hasOilTank)
            {
                var tankOwners = new List<ePerson3P_VI>();
                if (currentCase.Immobilien.Liste.Any(e => e.hatFestgelegenenÖltank))
                    tankOwners.Add(ePerson3P_VI.Kunde);
                if (hasPartner)
                {
                    if (currentCase.Immobilien.Liste.Any(e => e.hatFestgelegenenÖltank))
                        tankOwners.Add(ePerson3P_VI.Partner);
                }

                if (tankOwners.Count > 0)
                {
                    var immobs = currentCase.Immobilien.Liste.Where(e => e.hatFestgelegenenÖltank).ToList();
                    if (immobs.Count > 0)
                    {
                        var rows = new List<(string, string)>();
                        foreach (var immobilie in immobs)
                        {
                            rows.Add((DescribePropertyType(immobilie), DescribeProperty(immobilie)));
                        }
                        sections.Add(("Öltank", rows, 0));
                    }
                }
            }
            #endregion


            // Only a true PersoenlicheAnredeInTitel setting selects the personal "Ihre …" title;
            // every other value gives the neutral one.
            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel == true ? "Ihre Haftungsrisiken" : "Haftungsrisiken";
            // The liability report passes its own subtitle and "Gesamtwert" as the total label.
            // The two false flags match most other reports in this class.
            double total = DrawDetailsSection(title, "Die folgenden Haftungsrisiken wurden von Ihnen ausgewählt.", sections, "Ý", false, false, "Gesamtwert");
            return total;
        }

        /// <summary>
        /// Produces "&lt;area&gt; m², [Baujahr &lt;year&gt;, ]&lt;market value&gt;". The area is
        /// the summed Wohnflaeche of all flats, so two flats of 60 and 45 give "105 m², ". A
        /// Baujahr of 0 is taken as not entered and left out. The value text comes from
        /// toEuroString.
        /// </summary>
        string DescribeProperty(Immobilie immobilie)
        {
            string text = "";
            var area = immobilie.Wohnungen.Sum(e => e.Wohnflaeche);
            text += area.ToString() + " m², ";
            if (immobilie.Baujahr != 0)
            { text += "Baujahr " + immobilie.Baujahr.ToString() + ", "; }
            text += immobilie.Verkehrswert.toEuroString();
            return text;
        }

        /// <summary>
        /// Appends " in " plus the postcode/place text only when both PLZ and Ort are non-blank. If
        /// either is missing, only the converted property type is returned.
        /// </summary>
        string DescribePropertyType(Immobilie immobilie)
        {
            string text = "";
            if (string.IsNullOrWhiteSpace(immobilie.Anschrift.PLZ) == false && string.IsNullOrWhiteSpace(immobilie.Anschrift.Ort) == false)
            {
                // The blank checks look at PLZ and Ort, but the printed location text is taken
                // from Anschrift.Ergebnisse.PLZOrt.
                text += ImmobilieObjektartConverter.Convert(immobilie.Objektart) + " in " + immobilie.Anschrift.Ergebnisse.PLZOrt;
            }
            else
            {
                text += ImmobilieObjektartConverter.Convert(immobilie.Objektart);
            }
            return text;
        }

        #endregion
        #region Sparziele
        /// <summary>
        /// Adds one section per savings goal, in Case3P.Sparziele order, each with amount 0.
        /// </summary>
        double BuildSavingsGoalsReport()
        {
            List<(string, List<(string, string)>, double)> sections = new List<(string, List<(string, string)>, double)>();

            var geldanlagen = GetFilteredGeldanlagenWithPartner();
            foreach (var sparziel in Case3P.Sparziele)
            {
                var rows = SavingsGoalRows(sparziel);
                // Inserted at index 0 so the assigned person is always the first row above the
                // goal's own rows.
                rows.Insert(0, ("Person", PersonNameOf(sparziel.Zuordnung)));
                // A goal without a description gets an empty heading rather than null.
                sections.Add((sparziel.Beschreibung ?? "", rows, 0));
            }

            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel == true ? "Ihre Sparziele" : "Sparziele";
            double total = DrawDetailsSection(title, "Sparziele", sections, "Ú", false, false, "Gesamtwert");
            return total;
        }
        #endregion
        #region Barvermögen
        /// <summary>
        /// Adds one section per filtered money investment, with its current value as the section
        /// amount.
        /// </summary>
        double BuildCashAssetsReport()
        {
            List<(string, List<(string, string)>, double)> sections = new List<(string, List<(string, string)>, double)>();

            var geldanlagen = GetFilteredGeldanlagenWithPartner();
            foreach (var geldanlage in geldanlagen)
            {
                // Investment types that have no matching pension category map to Sonstige before
                // being turned into display text. A null display text becomes an empty heading.
                string art = VorsorgeartConverter.Convert(geldanlage.ArtDerGeldanlage.ToVorsorgeart(eVorsorgeart.Sonstige));
                if (geldanlage.AktuellerWert == null)
                {
                    // The null value is written back into the investment object itself as 0. The
                    // explicit double cast below needs a value, and this ensures the amount is 0
                    // instead of missing.
                    geldanlage.AktuellerWert = 0;
                }
                sections.Add((art ?? "", MoneyInvestmentRows(geldanlage), (double)geldanlage.AktuellerWert));
            }

            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel == true ? "Ihr Barvermögen" : "Barvermögen";
            double total = DrawDetailsSection(title, "Vermögenswerte", sections, "Ú", false, false, "Gesamtwert");
            return total;
        }
        #endregion
        #region Wertpapierdepot
        /// <summary>
        /// Lists active money investments using the shorter summary rows instead of the full
        /// investment rows used for cash assets.
        /// </summary>
        double BuildSecuritiesDepotReport()
        {
            List<(string, List<(string, string)>, double)> sections = new List<(string, List<(string, string)>, double)>();

            var depots = GetActiveGeldanlagen();
            foreach (var depot in depots)
            {
                string art = VorsorgeartConverter.Convert(depot.ArtDerGeldanlage.ToVorsorgeart(eVorsorgeart.Sonstige));
                // The current value is cast to double directly, so each listed depot is expected
                // to carry a value.
                sections.Add((art ?? "", MoneyInvestmentSummaryRows(depot), (double)depot.AktuellerWert));
            }

            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel == true ? "Ihre Wertpapierdepots" : "Wertpapierdepots";
            double total = DrawDetailsSection(title, "Vermögenswerte", sections, "Õ", false, false, "Gesamtwert");
            return total;
        }
        #endregion
        #region Lebens- und Rentenversicherungen
        /// <summary>
        /// One section per pension contract, with its current value as the amount and Sonstige as
        /// the fallback category.
        /// </summary>
        double BuildLifeInsuranceReport()
        {
            List<(string, List<(string, string)>, double)> sections = new List<(string, List<(string, string)>, double)>();

            var altersvorsorgen = GetAltersvorsorgen();
            foreach (var altersvorsorge in altersvorsorgen)
            {
                string art = VorsorgeartConverter.Convert(altersvorsorge.ArtDerAltersvorsorge.ToVorsorgeart(eVorsorgeart.Sonstige));
                sections.Add((art ?? "", PensionRows(altersvorsorge), (double)altersvorsorge.AktuellerWert));
            }

            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel == true ? "Ihre Lebens- & Rentenversicherungen" : "Lebens- & Rentenversicherungen";
            // This is the only report in this class that passes true as the second flag to
            // DrawDetailsSection.
            double total = DrawDetailsSection(title, "Vermögenswerte", sections, "Ý", false, true, "Gesamtwert");
            return total;
        }
        #endregion
        #region Immobilien
        /// <summary>
        /// One section per property, with its market value as the amount and details from
        /// ErstelleImmobilienDetails.
        /// </summary>
        double BuildRealEstateReport()
        {
            List<(string, List<(string, string)>, double)> sections = new List<(string, List<(string, string)>, double)>();

            var immobilien = GetImmobilien();
            foreach (var immobilie in immobilien)
            {
                // The stored property type is first mapped to eImmobilieObjektart, with unknown
                // values falling back to Sonstiges, and then turned into display text.
                string art = ImmobilieObjektartConverter.Convert(ImmobilieObjektart3pConverter.ToImmobilieObjektart(immobilie.Objektart, eImmobilieObjektart.Sonstiges));
                var details = ErstelleImmobilienDetails(immobilie);
                sections.Add((art ?? "", details, (double)immobilie.Verkehrswert));
            }

            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel == true ? "Ihre Immobilien" : "Immobilien";
            double total = DrawDetailsSection(title, "Vermögenswerte", sections, "Ï", false, false, "Gesamtwert");
            return total;
        }
        #endregion

        #region Sonstiges
        /// <summary>
        /// One section per other asset, with its Betrag as the amount and a heading from its asset
        /// type.
        /// </summary>
        double BuildAssetsReport()
        {
            var sections = new List<(string, List<(string, string)>, double)>();
            var assets = GetAssets();
            foreach (var asset in assets)
            {
                string art = ArtVermoegenswertConverter.Convert(asset.ArtVermoegenswert);
                sections.Add((art ?? "", AssetRows(asset), (double)asset.Betrag));
            }

            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel == true ? "Ihre Vermögenswerte" : "Vermögenswerte";
            // The subtitle names art, jewellery and precious metals, but every item returned by
            // GetAssets is listed here.
            double total = DrawDetailsSection(title, "Vermögenswerte Kunst sowie Schmuck & Edelmetalle", sections, "Û", false, false, "Gesamtwert");
            return total;
        }
        #endregion
    }
}
