/*
 * Turns every pension-relevant source of one person into rows of monthly retirement income:
 * contracts, holdings, assets, estimated pensions, rental income and rent saving. Most sources
 * carry three scenario values in parallel: normal, lower and upper eRenditeSpannbreite. Each is
 * first projected as capital to the desired pension start with KapitalwertRechner. It is then
 * spread as a monthly amount up to the 90th birthday with ErmittleRente, using one inflation
 * figure shared by all calls. Each row gets its normal value in Wert and the other two in the
 * WertHochrechnungen text. The method reads the shared fields fall, berechnungsmodus and
 * analyseEingaben. The two estimated-pension steps depend on the rows already collected, because
 * they search those rows by label.
 */
#pragma warning disable 1591
using Finanzmathematik;
using Finanzplaner.Kundenverwaltung;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Finanzplaner.Rechner
{
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>
        /// Builds the rows of monthly retirement income for one person. The order is: Vorsorgen in
        /// list order, then Beteiligungen, then Vermögenswerte, then the estimated civil-servant
        /// and statutory pensions, then extra rental income, and finally the rent saving from owned
        /// property. An empty source list simply adds no rows.
        /// </summary>
        private List<FinanzAnalyseTableHelper> ErmittleEinzelVorsorgewerte(eZuordnung zuordnung, double versorgungAusImmobilien)
        {
            // Rows are only ever appended, never removed or reordered. The two label searches near
            // the end scan this list, so any row added before them can stop an estimated pension
            // from being added.
            var helpers = new List<FinanzAnalyseTableHelper>();
            // Every date compared below against contract dates is read through this person. That
            // includes the desired pension start and the birth date used for the age-90 horizon.
            var person = this.fall.GetPersonFromZuordnung(zuordnung);

            // The inflation forecast is taken once from the year of the forecast date and passed to every ErmittleRente
            // call, so all sources share it.
            var inflation = Rechengroessen.InflationPrognose(fall.Prognosedatum.Year);

            // Each item passes through a chain of checks: the statutory type list, then
            // Geldanlage, then LVRV, and in the else of LVRV the private and company type list. A
            // continue in an earlier stage ends the item's handling, so the order of these stages
            // decides which rules an item gets. An item that matches no stage adds no row.
            foreach (Vorsorge vo in fall.Vorsorgen.Liste)
            {
                // Items that are not relevant to the calculation are skipped before any type
                // check.
                if (!vo.Berechnungsrelevant(berechnungsmodus))
                    continue;

                // These are statutory and public-service pensions. They use the contract's own
                // payout figures, checked against the desired pension start.
                if (vo.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente ||
                    vo.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrenteFreiwilligerBeitrag ||
                    vo.Vorsorgeart == eVorsorgeart.BerufsstaendigeVersorgung ||
                    vo.Vorsorgeart == eVorsorgeart.Seekasse ||
                    vo.Vorsorgeart == eVorsorgeart.LandwirtschaftlicheAlterskasse ||
                    vo.Vorsorgeart == eVorsorgeart.ZusatzversorgungOeffentlicherDienst ||
                    vo.Vorsorgeart == eVorsorgeart.ZusatzversorgungOeffentlicherDienstNachgelagerteBesteuerung ||
                    vo.Vorsorgeart == eVorsorgeart.Beamtenpension)
                {
                    // This check reads the contract's own Zuordnung. The Geldanlage branch below
                    // reads FinanzAnalyseNormZuordnung.Zuordnung instead.
                    if (vo.Zuordnung == zuordnung)
                    {

                        // A payout starting exactly at the desired pension start is taken as it
                        // is, with no compounding.
                        if (vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet ==
                            person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                        {
                            // Betrag is the normal scenario, and HochrechnungAlternative1 and
                            // HochrechnungAlternative2 are the two alternatives. In the row below
                            // the first alternative is printed with the fixed text "bei 0 %" and
                            // the second with "bei 2%", whatever the helper did to them.
                            double vorsorgeWert = vo.ZahlungsstromAuszahlungsphase.Betrag;
                            double vorsorgeWert1 = vo.HochrechnungAlternative1;
                            double vorsorgeWert2 = vo.HochrechnungAlternative2;
                            // The three values are passed by ref. Everything after this call works
                            // on what the helper leaves in them, not on the raw contract fields.
                            FinanzAnalyseNormHochrechungHelper.GetWerteSpannbreiteAltersvorsorge(ref vorsorgeWert, ref vorsorgeWert1, ref vorsorgeWert2);
                            // Wert holds only the adjusted normal amount. The two alternatives
                            // appear only in the text and are not added to any total here.
                            helpers.Add(new FinanzAnalyseTableHelper
                            {
                                Beschriftung = VorsorgeartConverter.Convert(vo.Vorsorgeart),
                                Wertangabe = vo.Wertangabe,
                                Wert = vorsorgeWert,
                                WertHochrechnungen = "(" + vorsorgeWert1.toEuroStringOhneCents(false, false) + " bei 0 %, " +
                                                    vorsorgeWert2.toEuroStringOhneCents(false, false) + " bei 2%)",
                            });


                        }
                        else if (vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet < person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                        {
                            // Each branch loads the raw contract fields again and calls the helper
                            // on its own copies. So no branch sees values adjusted by another.
                            double vorsorgeWert = vo.ZahlungsstromAuszahlungsphase.Betrag;
                            double vorsorgeWert1 = vo.HochrechnungAlternative1;
                            double vorsorgeWert2 = vo.HochrechnungAlternative2;
                            FinanzAnalyseNormHochrechungHelper.GetWerteSpannbreiteAltersvorsorge(ref vorsorgeWert, ref vorsorgeWert1, ref vorsorgeWert2);

                            // n is the number of months the payout runs before the desired start.
                            // Those payments are compounded to a value at the start and then
                            // spread as an extra monthly amount up to age 90.
                            int n = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt() - vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.MonateGesamt();
                            // Only Rate and Zahlungsweise are set here. Rendite follows on the
                            // next line and the running time comes from SetLaufzeit(n).
                            // Anfangskapital is not assigned, so only the monthly payments before
                            // the desired start are compounded.
                            var kapitalwertStruct = new KapitalwertEingabe
                            {
                                Rate = vorsorgeWert,
                                Zahlungsweise = eZahlungsweise.Monat
                            };
                            // kapitalwertStruct is reused for all three scenarios. Only Rendite
                            // and Rate are changed between calls, so the running time from
                            // SetLaufzeit(n) applies to all three. Both Rendite and Rate must be
                            // set before each call, because each call reads the current state.
                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal);
                            kapitalwertStruct.SetLaufzeit(n);
                            double kapitalwert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                            // The lower scenario pairs vorsorgeWert1 with the untereSpannbreite
                            // rate. The upper one, two steps below, pairs vorsorgeWert2 with
                            // obereSpannbreite. Swapping a pairing would mix one scenario's
                            // payment with another's rate.
                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite);
                            kapitalwertStruct.Rate = vorsorgeWert1;
                            double kapitalwert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite);
                            kapitalwertStruct.Rate = vorsorgeWert2;
                            double kapitalwert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);


                            // This is the number of months from the desired pension start to the
                            // 90th birthday. For example, a start at 67 leaves 23 years, or 276
                            // months. A start at or after 90 gives zero or a negative count.
                            int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt();
                            // Each scenario's compounded capital is turned into a monthly amount
                            // over periode months, at the same spread rate it was compounded with,
                            // and with the shared inflation figure. renteWaehrendAusbildung is the
                            // normal-scenario result.
                            double renteWaehrendAusbildung = FinanzAnalyseNormHorechnungHelper.ErmittleRente(kapitalwert, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);
                            double renteWaehrendAusbildung1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(kapitalwert1, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);
                            double renteWaehrendAusbildung2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(kapitalwert2, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);


                            // The label starts with the plain converted type name, and the
                            // breakdown is appended after it. This keeps the StartsWith search for
                            // Beamtenpension and GesetzlicheAltersrente working on this row.
                            string bezeichnung = VorsorgeartConverter.Convert(vo.Vorsorgeart);
                            // The breakdown "(amount + extra)" is shown only when the compounded
                            // pre-start payments give a non-zero amount.
                            if (renteWaehrendAusbildung != 0)
                                bezeichnung = VorsorgeartConverter.Convert(vo.Vorsorgeart) + " (" +
                                          vorsorgeWert.toEuroString(eStringFormatZero.value, false) + " + " +
                                          renteWaehrendAusbildung.toEuroString(eStringFormatZero.value, false) + ")";


                            // Wert adds the direct payout and the annuity from the earlier
                            // payments. For example, a payout of 1200 and an annuity of 35 give
                            // 1235. The range text adds each alternative to its own scenario's
                            // annuity.
                            helpers.Add(new FinanzAnalyseTableHelper
                            {
                                Beschriftung = bezeichnung,
                                Wertangabe = vo.Wertangabe,
                                Wert = vorsorgeWert + renteWaehrendAusbildung,
                                WertHochrechnungen = "(" + (vorsorgeWert1 + renteWaehrendAusbildung1).toEuroStringOhneCents(false, false) + " bei 0 %, " +
                                                    (vorsorgeWert2 + renteWaehrendAusbildung2).toEuroStringOhneCents(false, false) + " bei 2 %)",
                            });

                        }
                        else if (vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet > person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                        {
                            // This case covers a payout that starts only after the desired pension
                            // start.
                            double vorsorgeWert = vo.ZahlungsstromAuszahlungsphase.Betrag;
                            double vorsorgeWert1 = vo.HochrechnungAlternative1;
                            double vorsorgeWert2 = vo.HochrechnungAlternative2;
                            FinanzAnalyseNormHochrechungHelper.GetWerteSpannbreiteAltersvorsorge(ref vorsorgeWert, ref vorsorgeWert1, ref vorsorgeWert2);
                            // Wert is 0, so the row adds nothing at the desired start. The later
                            // start date and amount appear only in the label. The range text lists
                            // three values, lower, normal and upper, where the other rows list
                            // two.
                            helpers.Add(new FinanzAnalyseTableHelper
                            {
                                Beschriftung = VorsorgeartConverter.Convert(vo.Vorsorgeart) + " (ab " +
                                               vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.ToShortDateString() + ": " +
                                               vorsorgeWert.toEuroString(eStringFormatZero.value, false) + ")",
                                Wertangabe = vo.Wertangabe,
                                Wert = 0,
                                WertHochrechnungen = "(ab " + vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.ToShortDateString() + ": " +
                                                    vorsorgeWert1.toEuroStringOhneCents(false, false) + ", " +
                                                    vorsorgeWert.toEuroStringOhneCents(false, false) + ", " +
                                                    vorsorgeWert2.toEuroStringOhneCents(false, false) + ")",
                            });
                        }
                        // This continue only runs for the person the item belongs to. A statutory
                        // item of the other person falls through to the isGeldanlage, isLVRV and
                        // type-list checks below.
                        continue;
                    }
                }

                // A Geldanlage is handled here only when it is assigned to Altersvorsorge for this
                // person. Any other Geldanlage goes on to the checks below.
                if (VorsorgeartConverter.isGeldanlage(vo.Vorsorgeart))
                {
                    // Purpose and person both come from FinanzAnalyseNormZuordnung here, not from
                    // vo.Zuordnung. A Geldanlage assigned to another purpose or person falls
                    // through to the LVRV check.
                    if (vo.FinanzAnalyseNormZuordnung.Finanzthema == eVerwendungszweckNorm.Altersvorsorge)
                    {
                        if (vo.FinanzAnalyseNormZuordnung.Zuordnung == zuordnung)
                        {
                            // Until the ErmittleRente step, these hold capital amounts, not
                            // monthly amounts: normal, lower and upper in that order.
                            double wert;
                            double wert1;
                            double wert2;

                            // When payout has already started by the desired pension start and a
                            // depot value exists, that value is used for all three scenarios, with
                            // no projection. Otherwise the value is projected from the surrender
                            // value plus monthly contributions up to the end of the contribution
                            // phase, at the contract's own Renditeklasse.
                            if ((vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet <= person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                             && (vo.ZahlungsstromAuszahlungsphase.DepotWert != 0))
                            {
                                // With a depot value, all three scenarios start from the same
                                // capital. The range then comes only from the different rates
                                // later passed to ErmittleRente.
                                wert = vo.ZahlungsstromAuszahlungsphase.DepotWert;
                                wert1 = vo.ZahlungsstromAuszahlungsphase.DepotWert;
                                wert2 = vo.ZahlungsstromAuszahlungsphase.DepotWert;
                            }
                            else
                            {

                                // periode1 counts the months from the forecast date to the end of
                                // the contribution phase. It is used as both Laufzeit and
                                // Zahlungsdauer, so contributions are paid for the whole
                                // projection. It is zero or negative when contributions ended
                                // before the forecast date.
                                int periode1 = vo.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet.MonateGesamt() - fall.Prognosedatum.MonateGesamt();
                                var kapitalwertStruct = new KapitalwertEingabe
                                {
                                    Anfangskapital = vo.Rueckkaufswert,
                                    Rate = vo.ZahlungsstromEinzahlungsphase.Betrag,
                                    Zahlungsweise = eZahlungsweise.Monat,
                                    Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(vo.RenditeklasseHochrechnung, eRenditeSpannbreite.normal),
                                    Laufzeit = periode1,
                                    Zahlungsdauer = periode1
                                };
                                // The first stage uses the contract's own
                                // RenditeklasseHochrechnung. Only the gap stage below switches to
                                // RenditeKlasse1.
                                wert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                                // Only Rendite changes between the three calls. Anfangskapital,
                                // Rate and the periods stay as set in the initializer.
                                kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(vo.RenditeklasseHochrechnung, eRenditeSpannbreite.untereSpannbreite);
                                wert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                                kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(vo.RenditeklasseHochrechnung, eRenditeSpannbreite.obereSpannbreite);
                                wert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);
                            }

                            // The gap stage runs only when contributions end before the desired
                            // start. It lets the capital grow without contributions until then.
                            // For example, contributions ending 24 months before the desired start
                            // give periode2 = 24.
                            if (vo.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet < person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                            {
                                int periode2 = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt() - vo.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet.MonateGesamt();
                                // This is a fresh input object, not the first stage's one. Rate is
                                // 0 so no further contributions are added in the gap.
                                var kapitalwertStruct = new KapitalwertEingabe
                                {
                                    Anfangskapital = wert,
                                    Rate = 0,
                                    Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal),
                                    Laufzeit = periode2,
                                    Zahlungsdauer = periode2
                                };
                                wert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                                // Each scenario's own stage-one capital is written in before its
                                // call, and the result replaces it. The normal value was already
                                // replaced above, so each call must take its capital from its own
                                // variable.
                                kapitalwertStruct.Anfangskapital = wert1;
                                kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite);
                                wert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                                kapitalwertStruct.Anfangskapital = wert2;
                                kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite);
                                wert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);
                            }



                            // Projected capital is spread as a monthly pension from the desired
                            // start up to the 90th birthday.
                            int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt();
                            // The normal pension comes from wert. rente1 comes from wert2 at the
                            // upper rate and rente2 from wert1 at the lower rate, so the suffixes
                            // swap between capital and pension. The range text prints rente2 first
                            // and then rente1, which gives lower and then upper.
                            double rente = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);
                            double rente1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert2, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);
                            double rente2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert1, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);

                            // A row is added only for a positive pension. A zero or negative
                            // projection leaves this contract out of the table entirely.
                            if (rente > 0)
                            {
                                helpers.Add(new FinanzAnalyseTableHelper
                                {
                                    Beschriftung = VorsorgeartConverter.Convert(vo.Vorsorgeart),
                                    Wertangabe = vo.Wertangabe,
                                    Wert = rente,
                                    WertHochrechnungen = "(" + rente2.toEuroStringOhneCents(false, false) + ", " + rente1.toEuroStringOhneCents(false, false) + ")",
                                });
                            }
                            // This continue runs whether or not a row was added. A matching
                            // Geldanlage is therefore never also handled by the LVRV or type-list
                            // branches.
                            continue;
                        }
                    }
                }

                // Non-LVRV items go to the else at the end of this if, the private and company
                // type list. An LVRV item dropped by a continue below never reaches that list.
                if (VorsorgeartConverter.isLVRV(vo.Vorsorgeart))
                {
                    // An LVRV contract is taken in two cases. The first is when it is assigned to
                    // Altersvorsorge for this person. The second is when its purpose is
                    // TilgungsanteilRentenversicherung and vo.Zuordnung, not the norm assignment,
                    // names this person.
                    if ((vo.FinanzAnalyseNormZuordnung.Finanzthema != eVerwendungszweckNorm.Altersvorsorge) ||
                        (vo.FinanzAnalyseNormZuordnung.Zuordnung != zuordnung))
                    {
                        // Any continue here drops the item completely, with no row.
                        if (vo.FinanzAnalyseNormZuordnung.Finanzthema != eVerwendungszweckNorm.TilgungsanteilRentenversicherung)
                            continue;
                        if (vo.Zuordnung != zuordnung)
                            continue;
                    }

                    // All three payout figures are zero, so the contract gives no payout data. The
                    // pension is derived from the contribution phase instead. Any non-zero figure
                    // uses the payout data and then branches by start date and payment mode.
                    if ((vo.ZahlungsstromAuszahlungsphase.Betrag == 0) &&
                        (vo.HochrechnungAlternative1 == 0) &&
                        (vo.HochrechnungAlternative2 == 0))
                    {
                        // The same two-stage projection as for a Geldanlage. The surrender value
                        // plus monthly contributions grow at the contract's Renditeklasse until
                        // contributions end.
                        int periode1 = vo.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet.MonateGesamt() - fall.Prognosedatum.MonateGesamt();
                        var kapitalwertStruct = new KapitalwertEingabe
                        {
                            Anfangskapital = vo.Rueckkaufswert,
                            Rate = vo.ZahlungsstromEinzahlungsphase.Betrag,
                            Zahlungsweise = eZahlungsweise.Monat,
                            Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(vo.RenditeklasseHochrechnung, eRenditeSpannbreite.normal),
                            Laufzeit = periode1,
                            Zahlungsdauer = periode1
                        };
                        // These are stage-one capitals for normal, lower and upper. They are
                        // overwritten in place when the gap stage runs.
                        double wert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                        kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(vo.RenditeklasseHochrechnung, eRenditeSpannbreite.untereSpannbreite);
                        double wert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                        kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(vo.RenditeklasseHochrechnung, eRenditeSpannbreite.obereSpannbreite);
                        double wert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                        // The gap stage reuses kapitalwertStruct and resets Anfangskapital, Rate,
                        // Rendite, Laufzeit and Zahlungsdauer. Zahlungsweise stays Monat from
                        // stage one. Rate is set to 0 so that contributions do not go on in the
                        // gap.
                        if (vo.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet < person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                        {
                            int periode3 = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt() - vo.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet.MonateGesamt();
                            kapitalwertStruct.Anfangskapital = wert;
                            kapitalwertStruct.Rate = 0;
                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal);
                            kapitalwertStruct.Laufzeit = periode3;
                            kapitalwertStruct.Zahlungsdauer = periode3;
                            wert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                            // After the normal call, only Anfangskapital and Rendite change. The
                            // zero rate and the gap periods carry over to the lower and upper
                            // calls.
                            kapitalwertStruct.Anfangskapital = wert1;
                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite);
                            wert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                            kapitalwertStruct.Anfangskapital = wert2;
                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite);
                            wert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);
                        }

                        // This period is one month longer than in every other branch. The annuity
                        // from projected LVRV capital is therefore spread over one more month than
                        // the same capital elsewhere.
                        int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt() + 1;

                        double rente = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);

                        // As in the Geldanlage branch, rente1 comes from the upper capital wert2
                        // and rente2 from the lower capital wert1.
                        double rente1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert2, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);
                        double rente2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert1, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);

                        // A zero or negative result adds no row. No continue is needed, because
                        // this if-else chain is the last step for the item.
                        if (rente > 0)
                        {
                            helpers.Add(new FinanzAnalyseTableHelper
                            {
                                Beschriftung = VorsorgeartConverter.Convert(vo.Vorsorgeart),
                                Wertangabe = vo.Wertangabe,
                                Wert = rente,
                                WertHochrechnungen = "(" + rente2.toEuroStringOhneCents(false, false) + ", " + rente1.toEuroStringOhneCents(false, false) + ")",
                            });
                        }
                    }
                    else if (vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet <= person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                    {
                        // This case covers a payout that has already begun by the desired pension
                        // start, or begins exactly then. The three amounts are adjusted by the
                        // helper before any compounding.
                        double auszahlungAbRentenbeginnWert = vo.ZahlungsstromAuszahlungsphase.Betrag;
                        double auszahlungAbRentenbeginnWert1 = vo.HochrechnungAlternative1;
                        double auszahlungAbRentenbeginnWert2 = vo.HochrechnungAlternative2;
                        FinanzAnalyseNormHochrechungHelper.GetWerteSpannbreiteAltersvorsorge(ref auszahlungAbRentenbeginnWert, ref auszahlungAbRentenbeginnWert1, ref auszahlungAbRentenbeginnWert2);
                        // n is the number of months the payout has already run at the desired
                        // start. It is 0 when both dates fall in the same month. For example, a
                        // payout that began two years before the desired start gives n = 24.
                        int n = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt() - vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.MonateGesamt();
                        // Only Zahlungsweise and Rendite are set at first. Anfangskapital and Rate
                        // are chosen per scenario below, because they depend on the payout's
                        // payment mode.
                        var kapitalwertStruct = new KapitalwertEingabe
                        {
                            Zahlungsweise = eZahlungsweise.Monat,
                            Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal)
                        };
                        // For monthly payouts, the monthly amount is compounded as a single
                        // starting capital with no rate. For any other payment mode, the amount is
                        // treated as a monthly rate over the n months before the desired start.
                        if (vo.ZahlungsstromAuszahlungsphase.Zahlungsweise == eZahlungsweise.Monat)
                        {
                            kapitalwertStruct.Anfangskapital = auszahlungAbRentenbeginnWert;
                            kapitalwertStruct.Rate = 0;
                        }
                        else
                        {
                            kapitalwertStruct.Anfangskapital = 0;
                            kapitalwertStruct.Rate = auszahlungAbRentenbeginnWert;

                        }
                        // SetLaufzeit(n) is called only once, after the normal scenario's inputs
                        // are set. The lower and upper calls change only the capital, the rate and
                        // Rendite, so they keep this running time.
                        kapitalwertStruct.SetLaufzeit(n);
                        double wert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                        // Both Anfangskapital and Rate are reassigned for every scenario. Nothing
                        // from the previous scenario's choice remains in kapitalwertStruct.
                        if (vo.ZahlungsstromAuszahlungsphase.Zahlungsweise == eZahlungsweise.Monat)
                        {
                            kapitalwertStruct.Anfangskapital = auszahlungAbRentenbeginnWert1;
                            kapitalwertStruct.Rate = 0;
                        }
                        else
                        {
                            kapitalwertStruct.Anfangskapital = 0;
                            kapitalwertStruct.Rate = auszahlungAbRentenbeginnWert1;

                        }
                        kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite);
                        double wert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);


                        // The upper scenario repeats the same mode choice, with
                        // auszahlungAbRentenbeginnWert2 and the obereSpannbreite rate.
                        if (vo.ZahlungsstromAuszahlungsphase.Zahlungsweise == eZahlungsweise.Monat)
                        {
                            kapitalwertStruct.Anfangskapital = auszahlungAbRentenbeginnWert2;
                            kapitalwertStruct.Rate = 0;
                        }
                        else
                        {
                            kapitalwertStruct.Anfangskapital = 0;
                            kapitalwertStruct.Rate = auszahlungAbRentenbeginnWert2;
                        }
                        kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite);
                        double wert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);


                        // The compounded amounts are spread from the desired start to the 90th
                        // birthday, like the other branches that start at the desired pension
                        // start.
                        int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt();
                        double rente = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);

                        double rente1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert2, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);
                        double rente2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert1, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);

                        // For monthly payouts the direct amount is zeroed here. Only the annuity
                        // from the compounded amount then enters Wert. For other modes, the direct
                        // amount plus that annuity are both counted.
                        if (vo.ZahlungsstromAuszahlungsphase.Zahlungsweise == eZahlungsweise.Monat)
                        {
                            auszahlungAbRentenbeginnWert = 0;
                            auszahlungAbRentenbeginnWert1 = 0;
                            auszahlungAbRentenbeginnWert2 = 0;
                        }

                        // Example: a quarterly payout of 500 with an annuity of 20 from the
                        // earlier payments gives Wert 520. For a monthly payout the 500 was zeroed
                        // above, so Wert is only the annuity.
                        helpers.Add(new FinanzAnalyseTableHelper
                        {
                            Beschriftung = VorsorgeartConverter.Convert(vo.Vorsorgeart),
                            Wertangabe = vo.Wertangabe,
                            Wert = auszahlungAbRentenbeginnWert + rente,
                            WertHochrechnungen = "(" + (auszahlungAbRentenbeginnWert1 + rente2).toEuroStringOhneCents(false, false) + ", " +
                                                    (auszahlungAbRentenbeginnWert2 + rente1).toEuroStringOhneCents(false, false) + ")",
                        });
                    }
                    else if (vo.ZahlungsstromAuszahlungsphase.Zahlungsweise == eZahlungsweise.Monat)
                    {
                        // This case covers a later monthly payout. The annuity period runs from
                        // the payout's own start to the 90th birthday, not from the desired start,
                        // so it is shorter than in the branches above.
                        double rentenwert = vo.ZahlungsstromAuszahlungsphase.Betrag;
                        double rentenwert1 = vo.HochrechnungAlternative1;
                        double rentenwert2 = vo.HochrechnungAlternative2;
                        FinanzAnalyseNormHochrechungHelper.GetWerteSpannbreiteAltersvorsorge(ref rentenwert, ref rentenwert1, ref rentenwert2);
                        int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.MonateGesamt();
                        double rente = FinanzAnalyseNormHorechnungHelper.ErmittleRente(rentenwert, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);
                        double rente1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(rentenwert2, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);
                        double rente2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(rentenwert1, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);

                        // Wert is 0, so this later income stays out of the total. The label shows
                        // the adjusted amount with the full date. The range shows the lower,
                        // normal and upper annuities with month and year.
                        helpers.Add(new FinanzAnalyseTableHelper
                        {
                            Beschriftung = VorsorgeartConverter.Convert(vo.Vorsorgeart) + " (ab " + vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.ToShortDateString() + ": " + rentenwert.toEuroString(eStringFormatZero.value, false) + ")",
                            Wertangabe = vo.Wertangabe,
                            Wert = 0,
                            WertHochrechnungen = "(ab " + vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.ToString("MM.yyyy") + ": " + rente2.toEuroStringOhneCents(false, false) + ", " +
                                                 rente.toEuroStringOhneCents(false, false) + ", " +
                                                 rente1.toEuroStringOhneCents(false, false) + ")",
                        });

                    }
                    else
                    {
                        // This case covers a later payout that is not monthly. No projection or
                        // annuity is made, and the three adjusted amounts are shown as they are.
                        double kapitalwertWert = vo.ZahlungsstromAuszahlungsphase.Betrag;
                        double kapitalwertWert1 = vo.HochrechnungAlternative1;
                        double kapitalwertWert2 = vo.HochrechnungAlternative2;
                        FinanzAnalyseNormHochrechungHelper.GetWerteSpannbreiteAltersvorsorge(ref kapitalwertWert, ref kapitalwertWert1, ref kapitalwertWert2);


                        // The label uses the desired pension start date, while the range text uses
                        // the payout's own computed start. Wert is 0.
                        helpers.Add(new FinanzAnalyseTableHelper
                        {
                            Beschriftung =
                                VorsorgeartConverter.Convert(vo.Vorsorgeart) + " ab " +person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.ToShortDateString(),
                            Wertangabe = vo.Wertangabe,
                            Wert = 0,
                            WertHochrechnungen = "(ab " + vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.ToString("MM.yyyy") + ": " + kapitalwertWert1.toEuroStringOhneCents(false, false) + ", " +
                                                 kapitalwertWert.toEuroStringOhneCents(false, false) + ", " +
                                                 kapitalwertWert2.toEuroStringOhneCents(false, false) + ")",
                        });
                    }
                }
                else
                {
                    // Only the listed private and company types go on. Any other type that reaches
                    // this point is dropped with no row.
                    if ((vo.Vorsorgeart != eVorsorgeart.BasisRente) &&
                       (vo.Vorsorgeart != eVorsorgeart.RiesterRentePrivat) &&
                       (vo.Vorsorgeart != eVorsorgeart.RiesterRenteBetrieblich) &&
                       (vo.Vorsorgeart != eVorsorgeart.DirektversicherungNach363) &&
                       (vo.Vorsorgeart != eVorsorgeart.DirektversicherungNach40B_AG_PSt) &&
                       (vo.Vorsorgeart != eVorsorgeart.DirektversicherungNach40B_AN_PSt) &&
                       (vo.Vorsorgeart != eVorsorgeart.Pensionsfonds) &&
                       (vo.Vorsorgeart != eVorsorgeart.Pensionskasse) &&
                       (vo.Vorsorgeart != eVorsorgeart.Pensionszusage) &&
                       (vo.Vorsorgeart != eVorsorgeart.UKasse) &&
                       (vo.Vorsorgeart != eVorsorgeart.Direktzusage) &&
                       (vo.Vorsorgeart != eVorsorgeart.FirmenrenteAbeitgeberfinanziert) &&
                       (vo.Vorsorgeart != eVorsorgeart.Sonstige))
                        continue;

                    // Unlike the LVRV branch, no norm purpose is checked here. Only the contract's
                    // own Zuordnung decides.
                    if (vo.Zuordnung != zuordnung)
                        continue;

                    // All three payout figures are zero, so the pension is derived from the
                    // contribution phase. The projection runs in two parts: up to the desired
                    // start at the contract's Renditeklasse, then through the rest at
                    // RenditeKlasse1.
                    if ((vo.ZahlungsstromAuszahlungsphase.Betrag == 0) &&
                        (vo.HochrechnungAlternative1 == 0) &&
                        (vo.HochrechnungAlternative2 == 0))
                    {
                        // The empty list is replaced at once by the phase-1 list on the next line.
                        var zahlungen = new List<double>();
                        // The phase-1 payments run up to the desired pension start. Their
                        // projected sum at the contract's Renditeklasse is the capital at the end
                        // of that phase.
                        zahlungen = FinanzAnalyseNormHorechnungHelper.FuelleWertePhase1(vo.ZahlungsstromEinzahlungsphase, person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt);
                        // The surrender value is added only to the first phase-1 payment, so it
                        // compounds over the whole phase. When the list is empty it is dropped,
                        // and the projection then starts from nothing.
                        if (vo.Rueckkaufswert != 0)
                        {
                            if (zahlungen.Count > 0)
                                zahlungen[0] += vo.Rueckkaufswert;
                        }

                        // periode is worked out before the projections, but only ErmittleRente
                        // uses it. It counts the months from the desired start to the 90th
                        // birthday.
                        int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt();

                        // In this branch suffix 1 is the upper scenario and suffix 2 the lower
                        // one. That is the opposite of wert1 and wert2 in the other branches.
                        double ablaufleistungVoraussichtlich = FinanzAnalyseNormHorechnungHelper.ErmittleAblaufleistung(zahlungen, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(vo.RenditeklasseHochrechnung, eRenditeSpannbreite.normal));
                        double ablaufleistung1Voraussichtlich = FinanzAnalyseNormHorechnungHelper.ErmittleAblaufleistung(zahlungen, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(vo.RenditeklasseHochrechnung, eRenditeSpannbreite.obereSpannbreite));
                        double ablaufleistung2Voraussichtlich = FinanzAnalyseNormHorechnungHelper.ErmittleAblaufleistung(zahlungen, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(vo.RenditeklasseHochrechnung, eRenditeSpannbreite.untereSpannbreite));

                        // The phase-2 list replaces the phase-1 list. Its slot 0 is overwritten
                        // below, so the first phase-2 payment is never used as delivered.
                        zahlungen = FinanzAnalyseNormHorechnungHelper.FuelleWertePhase2(vo.ZahlungsstromEinzahlungsphase, person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt);
                        // An empty phase-2 list leaves the phase-1 results unchanged. Those
                        // results are then turned straight into a pension.
                        if (zahlungen.Count > 0)
                        {
                            // Each scenario writes its own phase-1 result into slot 0 just before
                            // its own call. This lets the phase-1 capital keep growing at
                            // RenditeKlasse1 through phase 2. Moving a write after its call, or
                            // sharing one write, would feed one scenario's capital into another's
                            // projection.
                            zahlungen[0] = ablaufleistungVoraussichtlich;
                            ablaufleistungVoraussichtlich = FinanzAnalyseNormHorechnungHelper.ErmittleAblaufleistung(zahlungen, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal));
                            zahlungen[0] = ablaufleistung1Voraussichtlich;
                            ablaufleistung1Voraussichtlich = FinanzAnalyseNormHorechnungHelper.ErmittleAblaufleistung(zahlungen, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite));
                            zahlungen[0] = ablaufleistung2Voraussichtlich;
                            ablaufleistung2Voraussichtlich = FinanzAnalyseNormHorechnungHelper.ErmittleAblaufleistung(zahlungen, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite));
                        }
                        // Here rente1 comes from the upper and rente2 from the lower
                        // Ablaufleistung, with no swap. The range text prints rente2 first and
                        // then rente1, which is lower and then upper.
                        double rente = FinanzAnalyseNormHorechnungHelper.ErmittleRente(ablaufleistungVoraussichtlich, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);
                        double rente1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(ablaufleistung1Voraussichtlich, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);
                        double rente2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(ablaufleistung2Voraussichtlich, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);

                        // Unlike the Geldanlage and LVRV projections, this row is added whatever
                        // the sign or size of rente.
                        helpers.Add(new FinanzAnalyseTableHelper
                        {
                            Beschriftung = VorsorgeartConverter.Convert(vo.Vorsorgeart),
                            Wertangabe = vo.Wertangabe,
                            Wert = rente,
                            WertHochrechnungen = "(" + rente2.toEuroStringOhneCents(false, false) + ", " + rente1.toEuroStringOhneCents(false, false) + ")",
                        });
                    }
                    else if (vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet <= person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                    {
                        // This case covers a payout that has begun by the desired start or begins
                        // exactly then.
                        double auszahlungAbRentenbeginnWert = vo.ZahlungsstromAuszahlungsphase.Betrag;
                        double auszahlungAbRentenbeginnWert1 = vo.HochrechnungAlternative1;
                        double auszahlungAbRentenbeginnWert2 = vo.HochrechnungAlternative2;
                        FinanzAnalyseNormHochrechungHelper.GetWerteSpannbreiteAltersvorsorge(ref auszahlungAbRentenbeginnWert, ref auszahlungAbRentenbeginnWert1, ref auszahlungAbRentenbeginnWert2);
                        int n = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt() - vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.MonateGesamt();
                        // Unlike the LVRV branch, this keeps the contract's own payment mode and
                        // always passes the amount as a rate, never as starting capital.
                        var kapitalwertStruct = new KapitalwertEingabe
                        {
                            Anfangskapital = 0,
                            Rate = auszahlungAbRentenbeginnWert,
                            Zahlungsweise = vo.ZahlungsstromAuszahlungsphase.Zahlungsweise,
                            Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal)
                        };
                        // The running time from SetLaufzeit(n) carries over to the lower and upper
                        // calls. Those calls reset Anfangskapital to 0 and replace only Rate and
                        // Rendite.
                        kapitalwertStruct.SetLaufzeit(n);
                        double wert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                        kapitalwertStruct.Anfangskapital = 0;
                        kapitalwertStruct.Rate = auszahlungAbRentenbeginnWert1;
                        kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite);
                        double wert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                        kapitalwertStruct.Anfangskapital = 0;
                        kapitalwertStruct.Rate = auszahlungAbRentenbeginnWert2;
                        kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite);
                        double wert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                        // The annuity period runs from the desired start to the 90th birthday.
                        int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt();
                        double rente = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);
                        double rente1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert2, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);
                        double rente2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert1, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);

                        // The zeroing happens after the annuities are computed, so it affects only
                        // what Wert and the label show, not the compounding.
                        if (vo.ZahlungsstromAuszahlungsphase.Zahlungsweise == eZahlungsweise.Monat)
                        {
                            auszahlungAbRentenbeginnWert = 0;
                            auszahlungAbRentenbeginnWert1 = 0;
                            auszahlungAbRentenbeginnWert2 = 0;
                        }
                        // bz starts with the converted type name, so the prefix searches for
                        // statutory and civil-servant pensions still match this row after the
                        // breakdown is appended.
                        string bz = VorsorgeartConverter.Convert(vo.Vorsorgeart);
                        // The label breakdown is added only when payments before the pension start
                        // give a non-zero annuity.
                        if (rente != 0)
                        {
                            // The breakdown uses the values after the zeroing above. For a monthly
                            // payout, the first figure shown is therefore the zeroed amount and
                            // the second is the annuity.
                            bz += " (" + auszahlungAbRentenbeginnWert.toEuroStringOhneCents(false, false) + " + " + rente.toEuroStringOhneCents(false, false) + " aus Zahlungen vor Rentenbeginn)";
                        }

                        helpers.Add(new FinanzAnalyseTableHelper
                        {
                            Beschriftung = bz,
                            Wertangabe = vo.Wertangabe,
                            Wert = auszahlungAbRentenbeginnWert + rente,
                            WertHochrechnungen = "(" + (auszahlungAbRentenbeginnWert1 + rente2).toEuroStringOhneCents(false, false) + ", " + (auszahlungAbRentenbeginnWert2 + rente1).toEuroStringOhneCents(false, false) + ")",
                        });
                    }
                    else if (vo.ZahlungsstromAuszahlungsphase.Zahlungsweise == eZahlungsweise.Monat)
                    {
                        // This case covers a later monthly payout. As in the matching LVRV branch,
                        // the annuity period runs from the payout's own start to the 90th
                        // birthday.
                        double rentenwert = vo.ZahlungsstromAuszahlungsphase.Betrag;
                        double rentenwert1 = vo.HochrechnungAlternative1;
                        double rentenwert2 = vo.HochrechnungAlternative2;
                        FinanzAnalyseNormHochrechungHelper.GetWerteSpannbreiteAltersvorsorge(ref rentenwert, ref rentenwert1, ref rentenwert2);

                        int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.MonateGesamt();
                        double rente = FinanzAnalyseNormHorechnungHelper.ErmittleRente(rentenwert, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);
                        double rente1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(rentenwert2, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);
                        double rente2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(rentenwert1, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);

                        // Wert is 0. The label shows the normal annuity, while the range text
                        // shows the lower, normal and upper annuities with month and year.
                        helpers.Add(new FinanzAnalyseTableHelper
                        {
                            Beschriftung = VorsorgeartConverter.Convert(vo.Vorsorgeart) + " (ab " + vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.ToShortDateString() + ": " + rente.toEuroString(eStringFormatZero.value, false) + ")",
                            Wertangabe = vo.Wertangabe,
                            Wert = 0,
                            WertHochrechnungen = "(ab " + vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.ToString("MM.yyyy") + ": " + rente2.toEuroStringOhneCents(false, false) + ", " +
                                                 rente.toEuroStringOhneCents(false, false) + ", " +
                                                 rente1.toEuroStringOhneCents(false, false) + ")",
                        });
                    }
                    else
                    {
                        // This case covers a later payout that is not monthly. The adjusted
                        // amounts are shown without projection or annuity.
                        double rentenwert = vo.ZahlungsstromAuszahlungsphase.Betrag;
                        double rentenwert1 = vo.HochrechnungAlternative1;
                        double rentenwert2 = vo.HochrechnungAlternative2;
                        FinanzAnalyseNormHochrechungHelper.GetWerteSpannbreiteAltersvorsorge(ref rentenwert, ref rentenwert1, ref rentenwert2);

                        // The label date comes from ZahlungsstromAuszahlungsphase.BeginnZeitpunkt,
                        // and the range text date from Ergebnis.BeginnZeitpunktErrechnet.
                        helpers.Add(new FinanzAnalyseTableHelper
                        {
                            Beschriftung = VorsorgeartConverter.Convert(vo.Vorsorgeart) + " (ab " + vo.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt.ToShortDateString() + ": " + rentenwert.toEuroString(eStringFormatZero.value, false) + ")",
                            Wertangabe = vo.Wertangabe,
                            Wert = 0,
                            WertHochrechnungen = "(ab " + vo.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.ToString("MM.yyyy") + ": " + rentenwert1.toEuroStringOhneCents(false, false) + ", " +
                                                 rentenwert.toEuroStringOhneCents(false, false) + ", " +
                                                 rentenwert2.toEuroStringOhneCents(false, false) + ")",
                        });
                    }
                }
            }

            // Holdings are handled after all Vorsorgen, so their rows follow the contract rows in
            // the table.
            foreach (Beteiligung bt in this.fall.Beteiligungen.Liste)
            {
                // Inactive holdings are skipped.
                if (bt.Aktiv)
                {
                    // The two nested ifs skip an item only when the purpose is not Altersvorsorge
                    // and the assignment also differs. So an Altersvorsorge item is counted for
                    // every person, and a differently purposed item for this person is counted
                    // too.
                    if (bt.FinanzAnalyseNormZuordnung.Finanzthema != eVerwendungszweckNorm.Altersvorsorge)
                        if (bt.FinanzAnalyseNormZuordnung.Zuordnung != zuordnung)
                            continue;

                    // These start at 0 because only the projection branch assigns them. The
                    // exact-start branch adds its row without them.
                    double wert = 0;
                    double wert1 = 0;
                    double wert2 = 0;

                    // Distributions starting exactly at the desired pension start are taken as
                    // they are, with no range string. Any other start is projected like a
                    // Geldanlage, with bt.Wert as starting capital and bt.Beitraege as the monthly
                    // rate.
                    if (bt.Ausschuettungen.Ergebnis.BeginnZeitpunktErrechnet == person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                    {
                        // The distribution amount is used as it is. It gets no helper adjustment
                        // and no range text, so WertHochrechnungen is not set on this row.
                        double bet = bt.Ausschuettungen.Betrag;
                        helpers.Add(new FinanzAnalyseTableHelper
                        {
                            Beschriftung = BeteiligungsartConverter.Convert(bt.Beteiligungsart),
                            Wertangabe = bt.Wertangabe,
                            Wert = bet,
                        });
                    }
                    else
                    {
                        // As with a Geldanlage, an existing depot value at or before the desired
                        // start replaces the projection for all three scenarios.
                        if ((bt.Ausschuettungen.Ergebnis.BeginnZeitpunktErrechnet <= person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                        && (bt.Ausschuettungen.DepotWert != 0))
                        {
                            wert = bt.Ausschuettungen.DepotWert;
                            wert1 = bt.Ausschuettungen.DepotWert;
                            wert2 = bt.Ausschuettungen.DepotWert;
                        }
                        else
                        {

                            // This counts the months from the forecast date to the end of the
                            // contribution phase. If contributions end before the forecast date,
                            // it is zero or negative.
                            int periode1 = bt.Beitraege.Ergebnis.EndZeitpunktErrechnet.MonateGesamt() - fall.Prognosedatum.MonateGesamt();
                            // The holding's current value is the starting capital and its
                            // contribution amount is the monthly rate. Both grow at the holding's
                            // own RenditeklasseHochrechnung.
                            var kapitalwertStruct = new KapitalwertEingabe
                            {
                                Anfangskapital = bt.Wert,
                                Rate = bt.Beitraege.Betrag,
                                Zahlungsweise = eZahlungsweise.Monat,
                                Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(bt.RenditeklasseHochrechnung, eRenditeSpannbreite.normal),
                                Laufzeit = periode1,
                                Zahlungsdauer = periode1
                            };
                            wert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(bt.RenditeklasseHochrechnung, eRenditeSpannbreite.untereSpannbreite);
                            wert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(bt.RenditeklasseHochrechnung, eRenditeSpannbreite.obereSpannbreite);
                            wert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);
                        }

                        // The gap stage runs only when contributions end before the desired start.
                        // It grows each scenario's capital without contributions at
                        // RenditeKlasse1.
                        if (bt.Beitraege.Ergebnis.EndZeitpunktErrechnet < person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                        {
                            int periode2 = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt() - bt.Beitraege.Ergebnis.EndZeitpunktErrechnet.MonateGesamt();
                            var kapitalwertStruct = new KapitalwertEingabe
                            {
                                Anfangskapital = wert,
                                Rate = 0,
                                Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal),
                                Laufzeit = periode2,
                                Zahlungsdauer = periode2
                            };
                            wert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                            // Each scenario's stage-one capital is loaded before its own call and
                            // then replaced by the result.
                            kapitalwertStruct.Anfangskapital = wert1;
                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite);
                            wert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                            kapitalwertStruct.Anfangskapital = wert2;
                            kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite);
                            wert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);
                        }


                        // The capital is spread as a monthly amount from the desired start to the
                        // 90th birthday. rente1 takes the upper capital wert2 and rente2 the lower
                        // capital wert1.
                        int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt();
                        double rente = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);
                        double rente1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert2, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);
                        double rente2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert1, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);

                        // Only a positive normal pension adds a row. A zero or negative result
                        // leaves the holding out.
                        if (rente > 0)
                        {
                            helpers.Add(new FinanzAnalyseTableHelper
                            {
                                Beschriftung = BeteiligungsartConverter.Convert(bt.Beteiligungsart),
                                Wertangabe = bt.Wertangabe,
                                Wert = rente,
                                WertHochrechnungen = "(" + rente2.toEuroStringOhneCents(false, false) + ", " + rente1.toEuroStringOhneCents(false, false) + ")",
                            });
                        }
                    }
                }
            }


            // Assets come after holdings. Their value is grown as a single capital with no
            // contributions.
            foreach (VermoegensWert vw in this.fall.Vermoegenswerte.Liste)
            {
                // Inactive assets are skipped.
                if (vw.Aktiv)
                {
                    // The condition is an OR. An asset for Altersvorsorge is counted for every
                    // person, and an asset assigned to this person is counted whatever its
                    // purpose.
                    if (vw.FinanzAnalyseNormZuordnung.Finanzthema == eVerwendungszweckNorm.Altersvorsorge || vw.FinanzAnalyseNormZuordnung.Zuordnung == zuordnung)
                    {
                        // A null Betrag counts as 0 and is therefore skipped by the positive check
                        // below.
                        double wert = vw.Betrag ?? 0.0;
                        // Only positive amounts are projected and turned into a pension.
                        if (wert > 0)
                        {
                            // This counts the months from the forecast date to the desired start.
                            // If it is zero or negative, wert, wert1 and wert2 all stay at the
                            // entered amount.
                            int periode1 = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt() - fall.Prognosedatum.MonateGesamt();
                            double wert1 = wert;
                            double wert2 = wert;
                            if (periode1 > 0)
                            {
                                // No Rate or Zahlungsweise is set, so only the entered amount
                                // grows, at RenditeKlasse1.
                                var kapitalwertStruct = new KapitalwertEingabe
                                {
                                    Laufzeit = periode1,
                                    Zahlungsdauer = periode1,
                                    Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal),
                                    Anfangskapital = wert
                                };
                                // wert is overwritten here, but the lower and upper calls read
                                // Anfangskapital from kapitalwertStruct. That still holds the
                                // entered amount, so all three scenarios grow from the same start.
                                wert = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                                kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite);
                                wert1 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);

                                kapitalwertStruct.Rendite = FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite);
                                wert2 = KapitalwertRechner.CalculateKapitalwert(kapitalwertStruct, true);
                            }

                            int periode = person.Geburtsdatum.AddYears(90).MonateGesamt() - person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.MonateGesamt();
                            // With no months left before age 90, all three values stay capital
                            // amounts and are not turned into a monthly pension.
                            if (periode > 0)
                            {
                                // Here the suffixes match throughout. wert1 is lower and wert2 is
                                // upper, and the range text prints them in that order.
                                wert = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflation);
                                wert1 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert1, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflation);
                                wert2 = FinanzAnalyseNormHorechnungHelper.ErmittleRente(wert2, periode, FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflation);
                            }

                            // Only the normal value decides whether a row is added. The row is
                            // always marked as Vertrag.
                            if (wert != 0)
                            {
                                // The row always uses the desired pension start date in its label,
                                // even when no projection ran.
                                helpers.Add(new FinanzAnalyseTableHelper
                                {
                                    Beschriftung = "Rente aus Verkauf von " + ArtVermoegenswertConverter.Convert(vw.ArtVermoegenswert) + ", ab " + person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.ToShortDateString(),
                                    Wertangabe = eWertangabe.Vertrag,
                                    Wert = wert,
                                    WertHochrechnungen = "(" + wert1.toEuroStringOhneCents(false, false) + ", " + wert2.toEuroStringOhneCents(false, false) + ")",
                                });
                            }
                        }
                    }
                }
            }

            // The Beamtenpension row is found by its label prefix. Composed labels built above
            // still begin with the converted type name. The estimated rows below are added only
            // after this search.
            bool isBeamterMitPension = false;
            // The search stops at the first match. Only the start of the label counts, so a
            // breakdown appended after the type name does not hide a row.
            foreach (FinanzAnalyseTableHelper fa in helpers)
            {
                if (fa.Beschriftung.StartsWith(VorsorgeartConverter.Convert(eVorsorgeart.Beamtenpension)))
                {
                    isBeamterMitPension = true;
                    break;
                }
            }

            // The estimate is used only for a civil servant whose data produced no Beamtenpension
            // row, and it is added only when positive.
            if (BerufsgruppeConverter.isBeamter(person.Berufsgruppe) && !isBeamterMitPension)
            {
                // The estimate uses only the person and is added only when positive. A zero or
                // negative result leaves no civil-servant row at all.
                double renteBeamter = this.BeamtenpensionNaeherungsverfahren(person);
                if (renteBeamter > 0)
                {
                    helpers.Add(new FinanzAnalyseTableHelper
                    {
                        Beschriftung = "Beamtenpension (geschätzt nach Näherungsverfahren)",
                        Wertangabe = eWertangabe.Vertrag,
                        Wert = renteBeamter,
                    });
                }
            }

            bool isRenteGRV = false;
            // This search also sees the estimated pension row added just above, since it runs
            // after it.
            for (int i = 0; i < helpers.Count; i++)
            {
                if (helpers[i].Beschriftung.StartsWith(VorsorgeartConverter.Convert(eVorsorgeart.GesetzlicheAltersrente)))
                {
                    isRenteGRV = true;
                    break;
                }
            }
            
            // A statutory pension is estimated only for an employee with no statutory pension row.
            // Its inputs are the forecast date, birth date, federal state, insurance type and the
            // net income taken from the case. It is added only when positive.
            if (BerufsgruppeConverter.isAN(person.Berufsgruppe) && !isRenteGRV)
            {
                // Four inputs are set directly. The net income is set by the separate call below,
                // which needs the case, the person and the zuordnung.
                RentenschaetzerEingaben rse = new RentenschaetzerEingaben()
                {
                    Prognosedatum = fall.Prognosedatum,
                    Geburtsdatum = person.Geburtsdatum,
                    Bundesland = person.Bundesland,
                    Krankenversicherung = person.Krankenversicherung.Versicherungstyp,
                };
                // This must run before SchaetzeGRVRente, so that the estimate uses the net income
                // taken from the case.
                rse.SetzeNettoeinkommenFromFall(fall, person, zuordnung);
                Rentenschaetzer r = new Rentenschaetzer();
                // A new Rentenschaetzer is created for each call of this method and is not kept.
                var renteGRV = r.SchaetzeGRVRente(rse);

                if (renteGRV > 0)
                {
                    helpers.Add(new FinanzAnalyseTableHelper()
                    {
                        Beschriftung = "Gesetzliche Altersrente (geschätzt nach Näherungsverfahren)",
                        Wertangabe = eWertangabe.Vertrag,
                        Wert = renteGRV,
                    });
                }
            }

            // Any assignment other than Kunde reads the partner's rental income. This value comes
            // from analyseEingaben, while everything else in the method comes from fall.
            var nettoeinkommenVerpachtung = (zuordnung == eZuordnung.Kunde) ? analyseEingaben.Kunde.NettoeinkommenVermietungVerpachtung : analyseEingaben.Partner.NettoeinkommenVermietungVerpachtung;
            // A zero or negative rental income adds no row. In that case the loan deductions are
            // not read either.
            if (nettoeinkommenVerpachtung > 0)
            {
                // Loan payments that end in retirement are added on top of the rental income.
                double abzuege = DarlehenHelper.GetWegfallImmodarelehenImRuhestand(fall, zuordnung);
                // The formula text spells out the normal calculation below: income, rate, whole
                // years to pension start, and abzuege when positive. A maintainer changing the
                // calculation must change this text to match.
                string formel = nettoeinkommenVerpachtung.toEuroString(eStringFormatZero.value, false) + " x (1,0 + " + FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal).ToString() + " / 100) ^ " + person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.Jahre.ToString() + " - " + nettoeinkommenVerpachtung.toEuroString(eStringFormatZero.value, false);
                if (abzuege > 0)
                {
                    formel = formel + " + " + abzuege.toEuroString(eStringFormatZero.value, false);
                }
                // The rate is a percentage and only whole years are used. For example, 1000 at 2
                // over 10 years gives 1000 × 1.02^10 − 1000 = 218.99, plus abzuege.
                double wert = nettoeinkommenVerpachtung * Math.Pow(1.0 + FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal) / 100, person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.Jahre) - nettoeinkommenVerpachtung + abzuege;
                // The upper value uses the upper rate. The lower value shown as "bei 0 %" is fixed
                // at 0 and does not include abzuege.
                double wert1 = nettoeinkommenVerpachtung * Math.Pow(1.0 + FinanzAnalyseNormHochrechungHelper.RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite) / 100, person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.Jahre) - nettoeinkommenVerpachtung + abzuege;
                // This lower value is fixed at 0. It is printed first in the range text, before
                // the upper value.
                double wert2 = 0d;
                // Wertangabe is always Vertrag for this row, whatever the income's source.
                helpers.Add(new FinanzAnalyseTableHelper
                {
                    Beschriftung = "zusätzliche Mieteinkünfte (" + formel + ")",
                    Wert = wert,
                    WertHochrechnungen = "(" + wert2.toEuroStringOhneCents(false, false) + " bei 0 %, " + wert1.toEuroStringOhneCents(false, false) + " bei 2 %)",
                    Wertangabe = eWertangabe.Vertrag
                });
            }

            // One matching property is enough. The saving row is added once, however many owned
            // active Altersimmobilien exist.
            bool hasAltersimmo = false;
            // The loop does not stop at the first match. It only sets the flag, so the saving row
            // is added at most once.
            foreach (var immo in this.fall.Immobilien.Liste)
            {
                // A property counts only when it is active, owned, and marked Ja as
                // Altersimmobilie. Nein and Unbekannt do not count.
                if (immo.Aktiv && immo.Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
                {
                    if (immo.Altersimmobilie == eJaNeinUnbekannt.Ja)
                    {
                        hasAltersimmo = true;
                    }
                }
            }

            if (hasAltersimmo)
            {
                // The saving is 20 % of the value passed in, so 1500 gives 300. Both range figures
                // equal this value.
                double wert = versorgungAusImmobilien * 0.2;
                // Wert and both range figures are the same 20 % value, so this row shows no spread
                // between scenarios.
                helpers.Add(new FinanzAnalyseTableHelper
                {
                    Beschriftung = "Mietkostenersparnis (20 % von " + versorgungAusImmobilien.toEuroStringOhneCents(false, false) + ")",
                    Wert = wert,
                    Wertangabe = eWertangabe.Vertrag,
                    WertHochrechnungen = "(" + wert.toEuroStringOhneCents(false, false) + ", " + wert.toEuroStringOhneCents(false, false) + ")",
                });
            }
            // The list may be empty when no source applies.
            return helpers;
        }
    }
}
