
/*
 * Builds the report section that lists the liability risks that do not apply to the current case.
 * GetBetroffeneWerteErstesBlatt reads currentCase (assets, customer, partner, children and real
 * estate) and sets one out flag per risk category. It also returns true if any of those flags is
 * true. BuildUnconsideredRisksReport calls it, uses only the out flags, and adds one row for every
 * flag that is false. It then picks a headline from MIRINIAUglifySettings and passes the rows to
 * DrawDetailsSection, whose double result it returns. hasPartner must be set before the call,
 * because it decides whether currentCase.Partner is read at all.
 */
namespace Finanzplaner.PDFGenerator
{
    using Finanzplaner.Ressourcen;
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Klasse zum Erstellen der Finanzanalyse Normalstrecke
    /// </summary>
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {

        /// <summary>
        /// Betroffene Werte der ersten Seite auslesen und hinzufügen
        /// </summary>
        /// <param name="KFZ_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <param name="Wasserfahrzeuge_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <param name="SonstigeLuftfahrzeuge_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <param name="SonstigeLandfahrzeuge_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <param name="Tierhaltung_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <param name="Jagdausuebung_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <param name="Ehrenamt_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <param name="HausUndGrundbesitz_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <param name="PVAnlage_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <param name="Oeltank_VorhandenOderBeantragt">Vorhanden oder beantragt?</param>
        /// <returns>Gibt zurück, ob mindestens eine der Versicherungen sinnvoll ist</returns>
        private bool GetBetroffeneWerteErstesBlatt(
            out bool KFZ_VorhandenOderBeantragt,
            out bool Wasserfahrzeuge_VorhandenOderBeantragt,
            out bool SonstigeLuftfahrzeuge_VorhandenOderBeantragt,
            out bool SonstigeLandfahrzeuge_VorhandenOderBeantragt,
            out bool Tierhaltung_VorhandenOderBeantragt,
            out bool Jagdausuebung_VorhandenOderBeantragt,
            out bool Ehrenamt_VorhandenOderBeantragt,
            out bool HausUndGrundbesitz_VorhandenOderBeantragt,
            out bool PVAnlage_VorhandenOderBeantragt,
            out bool Oeltank_VorhandenOderBeantragt)
        {
            // Starts as false and only ever flips to true, so the result is the OR of all ten
            // flags. A case with no matching assets, no hunting, no volunteer work and no
            // qualifying property returns false.
            bool ret = false;

            // Every flag is always assigned before any return, as the out parameters require. Each
            // asset check asks only whether any entry in the asset list is of the given kind.
            // The count does not matter, and an empty list yields false.
            KFZ_VorhandenOderBeantragt = currentCase.Vermoegenswerte.Liste.Any(WListeSuch => (WListeSuch.ArtVermoegenswert == eArtVermoegenswert.KFZ));
            // Every flag is followed by the same pattern, which raises the overall result without
            // ever resetting it. The order of the checks therefore does not change the return
            // value.
            if (KFZ_VorhandenOderBeantragt)
            {
                ret = true;
            }

            // Only the Wasserfahrzeug asset kind sets this flag. Other vehicle kinds are counted
            // by their own flags, so one asset can never set two vehicle flags.
            Wasserfahrzeuge_VorhandenOderBeantragt = currentCase.Vermoegenswerte.Liste.Any(WListeSuch => (WListeSuch.ArtVermoegenswert == eArtVermoegenswert.Wasserfahrzeug));
            if (Wasserfahrzeuge_VorhandenOderBeantragt)
            {
                ret = true;
            }

            SonstigeLuftfahrzeuge_VorhandenOderBeantragt = currentCase.Vermoegenswerte.Liste.Any(WListeSuch => (WListeSuch.ArtVermoegenswert == eArtVermoegenswert.Luftfahrzeug));
            if (SonstigeLuftfahrzeuge_VorhandenOderBeantragt)
            {
                ret = true;
            }

            SonstigeLandfahrzeuge_VorhandenOderBeantragt = currentCase.Vermoegenswerte.Liste.Any(WListeSuch => (WListeSuch.ArtVermoegenswert == eArtVermoegenswert.SonstigesLandfahrzeug));
            if (SonstigeLandfahrzeuge_VorhandenOderBeantragt)
            {
                ret = true;
            }

            // Only Pferd and Hund assets count as animal keeping. An asset list holding, for
            // example, one Hund entry sets this flag to true, while asset kinds not named here
            // leave it false.
            Tierhaltung_VorhandenOderBeantragt = currentCase.Vermoegenswerte.Liste.Any(WListeSuch => (WListeSuch.ArtVermoegenswert == eArtVermoegenswert.Pferd || WListeSuch.ArtVermoegenswert == eArtVermoegenswert.Hund));
            if (Tierhaltung_VorhandenOderBeantragt)
            {
                ret = true;
            }

            // Only eJaNeinUnbekannt.Ja counts, so Nein and Unbekannt both mean not present. The
            // partner is read only when hasPartner is true, and the short-circuit keeps Partner
            // from being touched otherwise. A single child with Ja is enough to set the flag.
            Jagdausuebung_VorhandenOderBeantragt = currentCase.Kunde.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.Ja || (hasPartner && currentCase.Partner.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.Ja) || currentCase.Kinder.Liste.Any(kind => (kind.JagdAusuebung == eJaNeinUnbekannt.Ja));
            if (Jagdausuebung_VorhandenOderBeantragt)
            {
                ret = true;
            }


            // Uses the same three sources as hunting, but each
            // HaftungsrisikoAusTaetigkeitUndEhrenamt object is null-checked before Ehrenamt is
            // read. A missing object counts as no volunteer work rather than causing an error.
            Ehrenamt_VorhandenOderBeantragt = (
                    (
                        currentCase.Kunde.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt != null &&
                        currentCase.Kunde.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.Ehrenamt == eJaNeinUnbekannt.Ja
                    )
                    ||
                    (
                        hasPartner && currentCase.Partner.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt != null &&
                        currentCase.Partner.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.Ehrenamt == eJaNeinUnbekannt.Ja
                    )
                    ||
                    currentCase.Kinder.Liste.Any(kind => (kind.HaftungsrisikoAusTaetigkeitUndEhrenamt != null && kind.HaftungsrisikoAusTaetigkeitUndEhrenamt.Ehrenamt == eJaNeinUnbekannt.Ja))
                );

            if (Ehrenamt_VorhandenOderBeantragt)
            {
                ret = true;
            }

            // Immobilien and its Liste are both null-checked, so a null or empty property list
            // gives false. Any property whose Objektart is not Mietwohnung sets the flag. For
            // example, one Mietwohnung plus one other property gives true, while only
            // Mietwohnungen give false.
            HausUndGrundbesitz_VorhandenOderBeantragt = (currentCase.Immobilien != null && currentCase.Immobilien.Liste != null && currentCase.Immobilien.Liste.Any(immobilie => (immobilie.Objektart != eImmobilieObjektart.Mietwohnung)));
            if (HausUndGrundbesitz_VorhandenOderBeantragt)
            {
                ret = true;
            }

            // True as soon as one property has Photovoltaikanlage set to Ja. Nein and Unbekannt do
            // not count, and the same null guards apply as for property ownership.
            PVAnlage_VorhandenOderBeantragt = (currentCase.Immobilien != null && currentCase.Immobilien.Liste != null && currentCase.Immobilien.Liste.Any(immobilie => (immobilie.Photovoltaikanlage == eJaNeinUnbekannt.Ja)));
            if (PVAnlage_VorhandenOderBeantragt)
            {
                ret = true;
            }

            // Whether a property has an oil tank is decided by its own Oeltankvorhanden method.
            // This check only asks whether any property answers true.
            Oeltank_VorhandenOderBeantragt = (currentCase.Immobilien != null && currentCase.Immobilien.Liste != null && currentCase.Immobilien.Liste.Any(immobilie => (immobilie.Oeltankvorhanden())));
            if (Oeltank_VorhandenOderBeantragt)
            {
                ret = true;
            }

            // The report builder ignores this value and works only with the individual flags.
            return ret;
        }


        /// <summary>
        /// Erste Seite zusammenfassen
        /// </summary>
        private double BuildUnconsideredRisksReport()
        {
            // Each row holds the risk label, a list of measure pairs (with and without measures)
            // and a cost sum. Every row added below gets an empty measure list and a cost of 0.
            List<(string betroffeneRisiken, List<(string massnahmen, string ohne_Massnahmen)>, double kostenSumme)> vorhandeneRisiken = new List<(string betroffeneRisiken, List<(string massnahmen, string ohne_Massnahmen)>, double kostenSumme)>();
            //D.h. wir FÜGEN NUR FÜR NICHT BETROFFENE WERTE EINE ZEILE EIN => Berücksichtigung der nicht betroffenen Risiken
            GetBetroffeneWerteErstesBlatt(
            out bool KFZ_VorhandenOderBeantragt,
            out bool Wasserfahrzeuge_VorhandenOderBeantragt,
            out bool SonstigeLuftfahrzeuge_VorhandenOderBeantragt,
            out bool SonstigeLandfahrzeuge_VorhandenOderBeantragt,
            out bool Tierhaltung_VorhandenOderBeantragt,
            out bool Jagdausuebung_VorhandenOderBeantragt,
            out bool Ehrenamt_VorhandenOderBeantragt,
            out bool HausUndGrundbesitz_VorhandenOderBeantragt,
            out bool PVAnlage_VorhandenOderBeantragt,
            out bool Oeltank_VorhandenOderBeantragt);


            //KFZ / Kraftrad sprich KFZ-Versicherung
            if (!KFZ_VorhandenOderBeantragt)
            {
                // A row is added only when the flag is false, so the section lists risks that were
                // not found in the case. The order of these Add calls fixes the row order in the
                // report. Jagdausübung is listed before Tierhaltung here, although the flags are
                // computed the other way round.
                vorhandeneRisiken.Add(("KFZ / Kraftrad", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }
            //Wasserfahrzeug => Außenbordmotor 
            if (!Wasserfahrzeuge_VorhandenOderBeantragt)
            {
                vorhandeneRisiken.Add(("Wasserfahrzeuge", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }
            //Sonstiges Luftfahrzeug => Flugzeug
            if (!SonstigeLuftfahrzeuge_VorhandenOderBeantragt)
            {
                vorhandeneRisiken.Add(("Luftfahrzeuge", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }
            //Sonstiges Landfahrzeug z.B. Boot auf Anhänger...
            if (!SonstigeLandfahrzeuge_VorhandenOderBeantragt)
            {
                vorhandeneRisiken.Add(("Sonstiges Landfahrzeug", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }
            //Jagdausübung
            if (!Jagdausuebung_VorhandenOderBeantragt)
            {
                vorhandeneRisiken.Add(("Jagdausübung", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }
            //Tierhaltung
            if (!Tierhaltung_VorhandenOderBeantragt)
            {
                vorhandeneRisiken.Add(("Tierhaltung", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }
            //Ehrenamt
            if (!Ehrenamt_VorhandenOderBeantragt)
            {
                vorhandeneRisiken.Add(("Ehrenamt", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }
            //Haus- und Grundbesitz
            if (!HausUndGrundbesitz_VorhandenOderBeantragt)
            {
                // Property ownership ignores rented flats. A case whose only properties are
                // Mietwohnungen therefore still gets this row.
                vorhandeneRisiken.Add(("Haus- und Grundbesitz", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }
            //Photovoltaik-Anlage
            if (!PVAnlage_VorhandenOderBeantragt)
            {
                vorhandeneRisiken.Add(("Photovoltaik-Anlage", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }
            //Öltank
            if (!Oeltank_VorhandenOderBeantragt)
            {
                vorhandeneRisiken.Add(("Öltank", new List<(string massnahmen, string ohne_Massnahmen)>(), 0));
            }

            // The setting switches between a personally addressed headline and a neutral one. The
            // intro text passed below stays the same either way.
            string headline = (MIRINIAUglifySettings.PersoenlicheAnredeInTitel) ? "Ihre nicht berücksichtigten Haftungsrisiken" : "Nicht berücksichtigte Haftungsrisiken";


            // If every flag is true, no row was added and an empty list is passed on. The double
            // returned by DrawDetailsSection is handed straight back to the caller.
            return DrawDetailsSection(headline, $"Die folgenden Haftungsrisiken wurden von Ihnen nicht ausgewählt. Bitte prüfen Sie die Liste.", vorhandeneRisiken, "Ý", false, false, "Gesamtwert");
        }
    }
}
