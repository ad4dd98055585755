/*
 * Works out how much daily sickness cover a person needs and stores the figures and explanatory
 * texts in Ergebnis. Berechnen(modus) first fills Daten from the case for the person chosen by
 * Zuordnung; the parameterless Berechnen then reads only Daten and writes only Ergebnis, so Daten
 * can also be filled directly before calling it. Groups matching isAN or isGGF, plus the listed
 * extra groups, are calculated. With private health insurance the need is net pay plus
 * contributions; otherwise it is the gap between net pay and the statutory benefit after
 * social-insurance deductions. Other groups only receive a warning text.
 */
using System;

namespace Finanzplaner.Rechner;

internal sealed class KrankengeldRechner
{
    public KrankengeldRechnerDatenModel Daten = new();

    public KrankengeldRechnerErgebnis Ergebnis = new();

    /// <summary>
    /// Berechnen(modus) needs this, because Laden reads the person from it; after the parameterless
    /// constructor it stays null.
    /// </summary>
    private readonly Kundenverwaltung.Fall _fall;

    /// <summary>Person des Falls, für die Berechnen(modus) rechnet.</summary>
    public eZuordnung Zuordnung = eZuordnung.Kunde;

    public KrankengeldRechner()
    {
    }

    /// <summary>
    /// Rechner für eine Person des Falls (Zuordnung): Berechnen(modus) lädt deren Daten und rechnet.
    /// </summary>
    public KrankengeldRechner(Kundenverwaltung.Fall fall)
    {
        _fall = fall;
    }

    /// <summary>
    /// Lädt die Daten der Person (vorhandenes Krankentagegeld im Ist-Stand oder nach Vorschlägen)
    /// und rechnet.
    /// </summary>
    public void Berechnen(eBerechnungsmodus modus)
    {
        Daten.Laden(_fall, Zuordnung, modus);
        Berechnen();
    }

    /// <summary>
    /// Wie Berechnen(eBerechnungsmodus.IstStand); die Darstellung (ausführlich oder kurz) ändert
    /// die Rechnung nicht.
    /// </summary>
    public void Berechnen(bool darstellungAusfuehrlich)
    {
        Berechnen(eBerechnungsmodus.IstStand);
    }

    /// <summary>
    /// Rounds up to the next multiple of 5: an exact multiple is returned as is, and anything else
    /// is truncated and lifted to the multiple above. With 47.3 truncated to 47, 47 − 47 % 5 = 45,
    /// and adding 5 gives 50. The check runs on the untruncated value, so 45.5 ends on 50 rather
    /// than 45.
    /// </summary>
    private double AufVolleFuenfAufrunden(double wert)
    {
        if (wert % 5.0 == 0.0)
        {
            return wert;
        }

        wert = fpMath.Truncate(wert);
        return wert - wert % 5.0 + 5.0;
    }

    public void Berechnen()
    {
        // The forecast year selects the yearly contribution ceilings and rates from
        // Rechengroessen.
        var year = Daten.Prognosedatum.Year;
        var nettoGehalt = Daten.NettoGehalt;
        var bruttoGehalt = Daten.Bruttogehalt;
        // The existing daily cover is copied into Ergebnis, and all later steps read it from
        // there.
        Ergebnis.Vorhandenes_KTG = Daten.VorhandenesKrankentagegeld;
        Ergebnis.Clear();
        Ergebnis.BeschriftungNettoeinkommenPKV = "Nettoeinkommen";
        // Only these groups get a calculation; the two branches at the end differ only in the
        // warning text.
        if (BerufsgruppeConverter.isAN(Daten.Berufsgruppe) || Daten.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf || Daten.Berufsgruppe == eBerufsgruppe.Auszubildender || BerufsgruppeConverter.isGGF(Daten.Berufsgruppe))
        {
            Ergebnis.Berufswarnung = string.Empty;
            Ergebnis.ZeigeBerufswarnung = eVisibility.Collapsed;
            Ergebnis.ZeigeErgebnisse = eVisibility.Visible;
            // Privately insured path: no statutory sickness benefit enters, and the return at its
            // end skips the statutory calculation below.
            if (Daten.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Privat)
            {
                Ergebnis.Nettoeinkommen = nettoGehalt;
                Ergebnis.NettoeinkommenNachPKV = nettoGehalt - Daten.Krankenversicherung.PKV_GesamtBeitrag;
                Ergebnis.Beitrag_PKV = Daten.Krankenversicherung.PKV_GesamtBeitrag;
                Ergebnis.BeschriftungNettoeinkommenPKV = "Nettoeinkommen (nach Abzug der PKV)";
                double rvBemessung;
                if (BerufsgruppeConverter.isAN(Daten.Berufsgruppe) || Daten.Berufsgruppe == eBerufsgruppe.Auszubildender)
                {
                    // The RV basis is gross pay capped at one twelfth of the yearly ceiling. The
                    // contribution takes 80% of it at the full RV rate, a percentage, hence ×
                    // 0.01: a basis of 4000 at 18.6 gives 4000 × 0.8 × 0.186 = 595.20. Groups
                    // matching neither test leave Beitrag_RV unassigned here.
                    rvBemessung = Math.Min(bruttoGehalt, Rechengroessen.BBG_zur_SV(year, Daten.Bundesland) / 12.0);
                    Ergebnis.HinweisBeitrag_RV = "Der Beitrag zur RV wird auf Basis von 80% des sv-pflichtigen Bruttogehalts berechnet. Dies sind  " + rvBemessung.toEuroString();
                    Ergebnis.Beitrag_RV = rvBemessung * 0.8 * Rechengroessen.RV_Satz(year) * 0.01;
                }
                else if (BerufsgruppeConverter.isGGF(Daten.Berufsgruppe))
                {
                    Ergebnis.Beitrag_RV = 0.0;
                }

                // Subtracting and re-adding the PKV contribution means the need equals net pay
                // plus the RV contribution.
                Ergebnis.ZuVersichernderBedarf = Ergebnis.NettoeinkommenNachPKV + Ergebnis.Beitrag_PKV + Ergebnis.Beitrag_RV;
                Ergebnis.BeschriftungTaeglicherBedarf = "Täglicher Bedarf (" + (Ergebnis.ZuVersichernderBedarf / 30.0).toEuroString() + ") aufgerundet auf volle 5 €";
                // The monthly need is spread over 30 days and rounded up to 5: 3100 / 30 = 103.33
                // gives 105.
                Ergebnis.Taeglicher_Bedarf_Gerundet = AufVolleFuenfAufrunden(Ergebnis.ZuVersichernderBedarf / 30.0);
                Ergebnis.HinweisTaeglicherBedarf = "Der monatliche Bedarf von " + Ergebnis.ZuVersichernderBedarf.toEuroString() + " ergibt einen täglichen Bedarf von " + (Ergebnis.ZuVersichernderBedarf / 30.0).toEuroString() + ".\r\nAufgerundet auf volle 5 € ergibt sich das erforderliche Krankengeld zu " + Ergebnis.Taeglicher_Bedarf_Gerundet.toEuroString() + ".";
                // Monthly value of the rounded daily amount: 105 × 30 = 3150 in the example.
                Ergebnis.ZuVersichernderBedarfGerundet = Ergebnis.Taeglicher_Bedarf_Gerundet * 30.0;
                // Extra cover still to take out is the rounded daily need minus existing cover, at
                // least 0. It is rounded up again because the existing amount need not be a
                // multiple of 5: 105 − 42 = 63 gives 65.
                Ergebnis.Krankentagegeld = AufVolleFuenfAufrunden(Math.Max(Ergebnis.Taeglicher_Bedarf_Gerundet - Ergebnis.Vorhandenes_KTG, 0.0));
                // This gap uses the unrounded monthly need and 30 days of existing cover and is
                // never negative; the 72-week value is this gap times 18.
                Ergebnis.Nettoluecke_nach_Vorhandenem_KTG = Math.Max(Ergebnis.ZuVersichernderBedarf - 30.0 * Ergebnis.Vorhandenes_KTG, 0.0);
                Ergebnis.Nettoluecke72Wochen = Ergebnis.Nettoluecke_nach_Vorhandenem_KTG * 18.0;
                Ergebnis.HinweisGrundsaetzlicherAnspruchKTG = string.Empty;
                return;
            }

            var einmalzahlung = Daten.EinmalzahlungKTG;
            // Spreads the one-off payment over 12 months at the pay's net-to-gross ratio: net
            // 2000, gross 3000 and a one-off of 3600 give 2000 + 2000/3000 × 3600 / 12 = 2200.
            // With zero gross the ratio cannot be formed, so net pay is taken unchanged.
            if (bruttoGehalt != 0.0)
            {
                Ergebnis.KumuliertesNettoarbeitsentgelt = Math.Round(nettoGehalt + nettoGehalt / bruttoGehalt * einmalzahlung / 12.0);
            }
            else
            {
                Ergebnis.KumuliertesNettoarbeitsentgelt = nettoGehalt;
            }

            Ergebnis.Bruttoeinkommen_70_Prozent = bruttoGehalt * 0.7;
            Ergebnis.BBG_70_Prozent = Rechengroessen.BBG_zur_KV(year) / 12.0 * 0.7;
            Ergebnis.Nettoeinkommen_100_Prozent = nettoGehalt;
            Ergebnis.Nettoeinkommen_90_Prozent = nettoGehalt * 0.9;
            // The monthly entitlement is the smallest of 70% of gross, 70% of the monthly KV
            // ceiling and 90% of net. Gross 3000 and net 2000 give min(2100, ceiling share, 1800)
            // = 1800 when the ceiling share is higher.
            Ergebnis.Anspruch_auf_Krankentagegeld = Math.Min(Math.Min(Ergebnis.Bruttoeinkommen_70_Prozent, Ergebnis.BBG_70_Prozent), Ergebnis.Nettoeinkommen_90_Prozent);
            // Here the need is just net pay; the entitlement is subtracted from it further down.
            Ergebnis.ZuVersichernderBedarf = nettoGehalt;
            var svBemessung = Daten.SVPflichtigesBruttogehalt * 0.8;
            if (BerufsgruppeConverter.isAN(Daten.Berufsgruppe) || Daten.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf || Daten.Berufsgruppe == eBerufsgruppe.Auszubildender)
            {
                var rvSatz = Rechengroessen.RV_Satz(year);
                var alvSatz = Rechengroessen.ALV_Satz(year);
                var pvSatz = Rechengroessen.PV_Satz(Daten.Prognosedatum, Daten.Bundesland, Daten.Krankenversicherung.GKV_KinderlosAb23, eBeitragsanteil.AN);
                var bemessungsgrundlage = svBemessung;
                // From 2015 the contributions are taken on the entitlement instead of on 80% of
                // the SV-liable gross; the 2015 sentence added to the hint text below follows the
                // same switch.
                if (Daten.Prognosedatum.Year >= 2015)
                {
                    bemessungsgrundlage = Ergebnis.Anspruch_auf_Krankentagegeld;
                }

                // Dividing the percentage rate by 200 takes half of it as a fraction: an
                // entitlement of 1800 at 18.6 gives 1800 × 18.6 / 200 = 167.40. PV instead applies
                // the employee-share rate in full, on a basis capped at the monthly KV ceiling.
                Ergebnis.Beitrag_RV = bemessungsgrundlage * rvSatz / 200.0;
                Ergebnis.Beitrag_AV = bemessungsgrundlage * alvSatz / 200.0;
                Ergebnis.Beitrag_PV = Math.Min(bemessungsgrundlage, Rechengroessen.BBG_zur_KV(year) / 12.0) * pvSatz * 0.01;
                // The backslash makes % a literal character, so ToString does not multiply the
                // rate by 100.
                Ergebnis.AbzuegeText = "(RV: " + rvSatz.ToString("0.00\\%") + " + ALV: " + alvSatz.ToString("0.00\\%") + " + PV: " + pvSatz.ToString("0.00#\\%") + ")";
                Ergebnis.AbzuegeText += " = " + (rvSatz + alvSatz + pvSatz).ToString("0.00#\\%");
            }
            else if (BerufsgruppeConverter.isGGF(Daten.Berufsgruppe))
            {
                // For this group only PV is charged, on the full entitlement: the employee-share
                // rate when SteuerfreierArbeitgeberAnteil is set, otherwise the total rate.
                Ergebnis.Beitrag_PV = Daten.Krankenversicherung.SteuerfreierArbeitgeberAnteil ? Ergebnis.Anspruch_auf_Krankentagegeld * Rechengroessen.PV_Satz(Daten.Prognosedatum, Daten.Bundesland, Daten.Krankenversicherung.GKV_KinderlosAb23, eBeitragsanteil.AN) * 0.01 : Ergebnis.Anspruch_auf_Krankentagegeld * Rechengroessen.PV_Satz(Daten.Prognosedatum, Daten.Bundesland, Daten.Krankenversicherung.GKV_KinderlosAb23, eBeitragsanteil.Gesamt) * 0.01;
                Ergebnis.AbzuegeText = string.Empty;
            }

            Ergebnis.SVAbgaben = Ergebnis.Beitrag_RV + Ergebnis.Beitrag_PV + Ergebnis.Beitrag_AV;
            Ergebnis.SVAbgabenText = "Die SV-Abgaben setzten sich zusammen aus:\r\n\r\n";
            // Only contributions that are not zero get a line in the breakdown text.
            if (Ergebnis.Beitrag_RV != 0.0)
            {
                Ergebnis.SVAbgabenText += "Beitrag zur Rentenversicherung " + Ergebnis.Beitrag_RV.toEuroString() + " (Beitragssatz " + (Rechengroessen.RV_Satz(year) / 2.0).toProzentString() + ")\r\n";
                if (Ergebnis.HinweisBeitrag_RV != "")
                {
                    Ergebnis.SVAbgabenText += Ergebnis.HinweisBeitrag_RV + "\r\n";
                }
            }

            if (Ergebnis.Beitrag_AV != 0.0)
            {
                Ergebnis.SVAbgabenText += "Beitrag zur Arbeitslosenversicherung " + Ergebnis.Beitrag_AV.toEuroString() + " (Beitragssatz " + (Rechengroessen.ALV_Satz(year) / 2.0).toProzentString() + ")\r\n";
            }

            if (Ergebnis.Beitrag_PV != 0.0)
            {
                Ergebnis.SVAbgabenText += "Beitrag zur Pflegeversicherung " + Ergebnis.Beitrag_PV.toEuroString() + " (Beitragssatz " + Rechengroessen.PV_Satz(Daten.Prognosedatum, Daten.Bundesland, Daten.Krankenversicherung.GKV_KinderlosAb23, eBeitragsanteil.AN).ToString("0.00#") + " %)";
            }

            // This is the net benefit after deductions. The monthly gap is need minus that amount,
            // and a benefit above the need makes the gap negative.
            Ergebnis.Anspruch_nach_Abzuegen = Ergebnis.Anspruch_auf_Krankentagegeld - Ergebnis.SVAbgaben;
            Ergebnis.Nettoluecke = Ergebnis.ZuVersichernderBedarf - Ergebnis.Anspruch_nach_Abzuegen;
            Ergebnis.NettolueckeTaeglich = Ergebnis.Nettoluecke / 30.0;
            Ergebnis.BeschriftungTaeglicherBedarf = "Erforderliches Krankengeld (" + Ergebnis.NettolueckeTaeglich.toEuroString() + ") aufgerundet auf volle 5 €";
            // A negative daily gap is floored at 0 before rounding, so a surplus needs no cover.
            Ergebnis.Taeglicher_Bedarf_Gerundet = AufVolleFuenfAufrunden(Math.Max(Ergebnis.NettolueckeTaeglich, 0.0));
            Ergebnis.HinweisTaeglicherBedarf = "Der monatliche Bedarf beträgt " + Ergebnis.Nettoluecke.toEuroString() + " (" + Ergebnis.ZuVersichernderBedarf.toEuroString() + " - " + Ergebnis.Anspruch_nach_Abzuegen.toEuroString() + "). Dies sind täglich " + Ergebnis.NettolueckeTaeglich.toEuroString() + ".\r\nGerundet auf volle 5 Euro ergibt sich ein erforderliches Krankengeld von " + Ergebnis.Taeglicher_Bedarf_Gerundet.toEuroString() + ".";
            Ergebnis.Krankentagegeld = AufVolleFuenfAufrunden(Math.Max(Ergebnis.Taeglicher_Bedarf_Gerundet - Ergebnis.Vorhandenes_KTG, 0.0));
            // The remaining gap counts both the net statutory benefit and 30 days of existing
            // cover, floored at 0.
            Ergebnis.Nettoluecke_nach_Vorhandenem_KTG = Math.Max(Ergebnis.ZuVersichernderBedarf - (Ergebnis.Anspruch_nach_Abzuegen + 30.0 * Ergebnis.Vorhandenes_KTG), 0.0);
            Ergebnis.Nettoluecke72Wochen = Ergebnis.Nettoluecke_nach_Vorhandenem_KTG * 18.0;
            Ergebnis.HinweisGrundsaetzlicherAnspruchKTGShort = "Der Anspruch auf gesetzliches Krankengeld ist gem. § 47 SGB V auf 70% des\r\nkv-pflichtigen Bruttoeinkommens (" + Math.Min(Ergebnis.Bruttoeinkommen_70_Prozent, Ergebnis.BBG_70_Prozent).toEuroString() + ") bzw. 90% des Nettoeinkommens\r\n(Auszahlungsbetrags) (" + Ergebnis.Nettoeinkommen_90_Prozent.toEuroString() + ") beschränkt. Dies sind also " + Ergebnis.Anspruch_auf_Krankentagegeld.toEuroString() + " monatlich.";
            // The short text uses literal "\r\n" breaks, so this replacement turns them into
            // spaces only where Environment.NewLine is "\r\n".
            Ergebnis.HinweisGrundsaetzlicherAnspruchKTG = Ergebnis.HinweisGrundsaetzlicherAnspruchKTGShort.Replace(Environment.NewLine, " ") + "\r\n\r\nZur Ermittlung der sv-pflichtigen Abzüge sind 80% des sv-pflichtigen Bruttoeinkommens (" + (Daten.SVPflichtigesBruttogehalt * 0.8).toEuroString() + ") zu berücksichtigen (§ 192 Abs. 1 Nr. 2 SGB V, § 166 Abs. 1 Nr. 2 SGB VI, § 345 Nr. 5 SGB III).";
            if (Daten.Prognosedatum.Year >= 2015)
            {
                Ergebnis.HinweisGrundsaetzlicherAnspruchKTG += " Der Krankengeld-Empfänger zahlt dabei nur die Beitragsanteile bezogen auf das Brutto-Krankengeld. Die i.d.R. höhere Differenz zahlt die Krankenkasse (§ 347 Nr. 5 SGB III, § 170 Abs. 1 Nr. 2 a) SGB VI, § 59 Abs. 2 SGB XI).";
            }

            Ergebnis.HinweisGrundsaetzlicherAnspruchKTG += "\r\n\r\nNach Abzug von Rentenvers., Arbeitslosenvers. und Pflegevers. von " + Ergebnis.SVAbgaben.toEuroString() + " verbleiben monatlich " + Ergebnis.Anspruch_nach_Abzuegen.toEuroString() + " netto. Es ergibt sich eine monatliche Lücke von " + Ergebnis.Nettoluecke_nach_Vorhandenem_KTG.toEuroString() + ".";
        }
        else if (!BerufsgruppeConverter.isBeamter(Daten.Berufsgruppe) && Daten.Berufsgruppe != eBerufsgruppe.Keine && Daten.Berufsgruppe != eBerufsgruppe.Rentner && Daten.Berufsgruppe != eBerufsgruppe.Pensionaer)
        {
            Ergebnis.Clear();
            Ergebnis.ZeigeBerufswarnung = eVisibility.Visible;
            Ergebnis.ZeigeErgebnisse = eVisibility.Collapsed;
            Ergebnis.Berufswarnung = "Achtung für die Ausgewählte Berufsgruppe ist derzeit noch keine Berechnung des Krankengeldes möglich!";
        }
        else
        {
            Ergebnis.Clear();
            Ergebnis.ZeigeBerufswarnung = eVisibility.Visible;
            Ergebnis.ZeigeErgebnisse = eVisibility.Collapsed;
            Ergebnis.Berufswarnung = "Achtung für die Ausgewählte Berufsgruppe ist keine Berechnung des Krankengeldes möglich!";
        }
    }
}
