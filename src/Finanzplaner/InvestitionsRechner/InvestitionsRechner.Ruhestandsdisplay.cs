/*
 * Turns the yearly planning results into the retirement display. It decides whether guided
 * advisory is shown, fixes a monthly timeline and builds a fictitious capital account from the
 * yearly net figures. From copies of that stream it solves the required capital, the saving rate,
 * the target lump sum and the desired-rate outcomes, and writes them into the result object, the
 * yearly rows and the explanation texts. BerechneDisplay sets the date fields m_beginnPrognose,
 * m_ruhestandsbeginn, m_berechnungsende and m_berechnungsendeFruehestes before
 * ErstelleKapitalkonto reads them, so that order must hold. VervollstaendigeErgebnis then fills
 * the display owner and the balance list, and SetTTTMonatswerteNetto separately groups yearly
 * inflow details by provision source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Finanzplaner;
using Finanzplaner.Allgemein;
using ExcelDataReader;
using static eVisibilityHelper;

namespace Finanzplaner.InvestitionsRechner
{
    public sealed partial class InvestitionsRechner

    {
        /// <summary>
        /// Eg receives every result. gre_lst holds one row per planning year, indexed by year minus
        /// Ergebnis.ErstesJahr, and its rows are both read (net balance, monthly capital-account
        /// values) and written (capital-account columns). Ausgaben goes unchanged to
        /// ErstelleKapitalkonto, and eps goes unchanged to both BestimmeAnfangskapital calls.
        /// gre_lst must not be empty, and the yearly display loop needs an entry for every year
        /// from Ergebnis.ErstesJahr to Ergebnis.LetztesJahr.
        /// </summary>
        private void BerechneDisplay(Ausgaben Ausgaben, double eps, ErgebnisRuhestandsplanung Eg, List<GuenstigerpruefungErgebnisse> gre_lst)
        {
            // The stopwatch is created inactive, so the Start, Stop and WriteDebug calls below
            // only take effect if IsActive is switched on.
            MultiStopWatch mstw = new MultiStopWatch("") { IsActive = false };
            mstw.Start("Start Berechne Display");
            if (Fall.Kunde.Geburtsdatum.IsNotMinValue())
            {
                if (Fall.Kunde.Rentenangaben.GewuenschterRentenbeginn.Jahre > 0)
                {
                    if (Fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand >0)
                    {
                        if (Fall.Inflationsrate > 0)
                        {
                            if (Fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase > 0)
                            {
                                if (Fall.EingabenRuhestandsplanung.EntnahmeDynamik > 0)
                                {
                                    if (Fall.EingabenRuhestandsplanung.RenditeSparrate > 0)
                                    {
                                        // Guided advisory is hidden only when every required input
                                        // is set: birth date, retirement start, desired purchasing
                                        // power, inflation, the three rates, and for two persons
                                        // the partner's dates and share. Any missing or
                                        // non-positive value shows it.
                                        if (Fall.AnzahlPersonen == 1)
                                        {
                                            // For a single person the partner's dates and share
                                            // are not looked at, so missing partner data cannot
                                            // make guided advisory visible here.
                                            Eg.ZeigeGefuehrteBeratung = eVisibility.Collapsed;
                                        }
                                        else
                                        {
                                            if (Fall.Partner.Geburtsdatum.IsNotMinValue())
                                            {
                                                if (Fall.Partner.Rentenangaben.GewuenschterRentenbeginn.Jahre > 0)
                                                {
                                                    if (Fall.Partner.Rentenangaben.Berechnung_bis.Jahre > 0)
                                                    {
                                                        if (Fall.EingabenRuhestandsplanung.AnteilgewunschteKaufkraftPartner > 0)
                                                        {
                                                            Eg.ZeigeGefuehrteBeratung = eVisibility.Collapsed;
                                                        }
                                                        else
                                                        {
                                                            Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                                                    }
                                                }
                                                else
                                                {
                                                    Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                                                }
                                            }
                                            else
                                            {
                                                Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                                    }
                                }
                                else
                                {
                                    Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                                }
                            }
                            else
                            {
                                Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                            }
                        }
                        else
                        {
                            Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                        }
                    }
                    else
                    {
                        Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                    }
                }
                else
                {
                    Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
                }
            }
            else
            {
                Eg.ZeigeGefuehrteBeratung = eVisibility.Visible;
            }
            // The options caption is the display-mode label followed by a line break and a tax
            // line, for example the converted label and then "Steuern berücksichtigen: Ja" when
            // taxes are switched on.
            Eg.BeschriftungOptionen = DarstellungRuhestandsdisplayConverter.Convert(m_fall.EingabenRuhestandsplanung.SwitchValue);
            Eg.BeschriftungOptionen += "\r\nSteuern berücksichtigen: ";
            if (m_fall.EingabenRuhestandsplanung.SteuernBeruecksichtigen)
            {
                Eg.BeschriftungOptionen += "Ja";
            }
            else
            {
                Eg.BeschriftungOptionen += "Nein";
            }
            // The capital-account input area follows ZeigeRuhestandsdisplayErgebnisse directly:
            // Visible when it is set, Collapsed otherwise.
            if (m_fall.EingabenRuhestandsplanung.ZeigeRuhestandsdisplayErgebnisse)
            {
                Eg.ZeigeKapitalkontoEingaben = eVisibility.Visible;
            }
            else
            {
                Eg.ZeigeKapitalkontoEingaben = eVisibility.Collapsed;
            }
            mstw.Start("Zeitpunkte setzen");
            // Every schedule below starts on the first of the forecast month, not at retirement
            // start, so all accounts share one monthly grid beginning at m_beginnPrognose.
            m_beginnPrognose = new Finanzplaner.Allgemein.Date(m_fall.Prognosedatum.Year, m_fall.Prognosedatum.Month, 1); //Alle Berechnungen beginnen beim Prognosedatum anstatt beim Ruhestandsbeginn
            // Only year and month of the client's desired retirement start are taken over. This
            // value is the boundary that splits every payment stream below into a saving part
            // (dates before it) and a payout part (dates from it on).
            m_ruhestandsbeginn = new Finanzplaner.Allgemein.Date(m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month);
            // m_berechnungsende is the exclusive upper bound of the stream built in
            // ErstelleKapitalkonto. It is also the fallback end of withdrawals when no depletion
            // month is found.
            m_berechnungsende = new Finanzplaner.Allgemein.Date(m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month);
            // m_berechnungsendeFruehestes is the end handed to BestimmeEntnahme for the coverage
            // factor. For two persons it becomes the earlier of both calculation ends.
            m_berechnungsendeFruehestes = new Finanzplaner.Allgemein.Date(m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month, 1);
            // For two persons, m_ruhestandsbeginn moves to the earlier retirement start that is not before m_beginnPrognose,
            // m_berechnungsende to the later calculation end, and m_berechnungsendeFruehestes to the earlier calculation end.
            if (m_fall.AnzahlPersonen == 2)
            {

                // Example: client start 07.2042, partner start 03.2040, forecast 01.2025. The
                // partner's 03.2040 is earlier and not before the forecast month, so
                // m_ruhestandsbeginn becomes 03.2040.
                if (new Finanzplaner.Allgemein.Date(m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month) < this.m_ruhestandsbeginn)
                {
                    //Rentenbeginntermin des Partners wird ausgewählt
                    var partnerRentenbeginn = new Finanzplaner.Allgemein.Date(m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month);
                    // The partner's earlier start is taken only if it is not already before m_beginnPrognose,
                    // so m_ruhestandsbeginn is never moved into the past by this step.
                    if (partnerRentenbeginn >= m_beginnPrognose)
                    {
                        this.m_ruhestandsbeginn = partnerRentenbeginn.Clone();
                    }
                }
                // If the client's start lies before the forecast date but the partner's lies
                // later, the partner's start becomes m_ruhestandsbeginn. This keeps the partner's still-open
                // start in the calculation.
                if(m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt < m_fall.Prognosedatum)
                {
                    // Example: client start 04.2022, partner start 10.2033, forecast 01.2025. The
                    // client's start is already past and earlier than the partner's, so
                    // m_ruhestandsbeginn becomes 10.2033, even if the first step left it
                    // elsewhere.
                    if (m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt < m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                    {
                        //Beim Kunden ist es in Ordnung, wenn der Rentenbeginntermin in der Vergangenheit liegt => der andoch offene Rentenbeginn des Partners muss dennoch mitgerechnet werden
                        var rentenbeginn = new Finanzplaner.Allgemein.Date(m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month);
                        this.m_ruhestandsbeginn = rentenbeginn.Clone();
                    }                    
                }
                // This is the mirror case. Example: partner start 05.2020, client start 09.2031,
                // forecast 01.2025. The first step does not take 05.2020 because it lies before
                // m_beginnPrognose, and this step sets m_ruhestandsbeginn to 09.2031. These two
                // checks run after the first one and can overwrite its choice.
                if(m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt < m_fall.Prognosedatum)
                {
                    if (m_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt < m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                    {
                        //analog zum Kunden
                        var rentenbeginn = new Finanzplaner.Allgemein.Date(m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, m_fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month);
                        this.m_ruhestandsbeginn = rentenbeginn.Clone();
                    }
                }


                // Only year and month are compared. Example: client end 12.2058, partner end
                // 06.2063 give m_berechnungsende 06.2063, so the stream runs as long as either
                // person is planned for.
                if (new Finanzplaner.Allgemein.Date(m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month) > m_berechnungsende)
                {
                    //Berechnung bis des Partners wird ausgewählt
                    this.m_berechnungsende = new Finanzplaner.Allgemein.Date(m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month);
                }
                // m_berechnungsendeFruehestes is compared with day 1 on both sides, so only year and month decide which
                // end is earlier.
                if (new Finanzplaner.Allgemein.Date(m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month, 1) < new Finanzplaner.Allgemein.Date(m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, m_fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month, 1))
                {
                    // With the same ends, 06.2063 is not before 12.2058, so
                    // m_berechnungsendeFruehestes stays at the client's 12.2058.
                    this.m_berechnungsendeFruehestes = new Finanzplaner.Allgemein.Date(m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, m_fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month, 1);
                }
            }
            mstw.Start("Kaufkraft hochrechnen");
            // Purchasing power is compounded yearly with inflation over the saving years. Example:
            // 2000 at 2 % over 20 years gives 2000 * 1.02^20 ≈ 2971.89.
            Eg.GewuenschteKaufkraft = m_fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand * Math.Pow((1 + (0.01 * m_fall.Inflationsrate)), Ergebnis.DauerAnsparphase.Jahre);
            // GewuensterRentenbeginnZeitpunkt is m_ruhestandsbeginn as a DateTime on day 1. For
            // two persons it therefore carries the combined start chosen above. The explanation
            // texts format it as "MM.yyyy".
            Eg.GewuensterRentenbeginnZeitpunkt = new DateTime(m_ruhestandsbeginn.Year, m_ruhestandsbeginn.Month, 1);
            
            // The partner figure is today's purchasing power times the share in percent, without
            // inflation. Example: 2000 at 70 gives 1400.
            Eg.GewuenschteKaufkraftPartner = m_fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand * m_fall.EingabenRuhestandsplanung.AnteilgewunschteKaufkraftPartner * 0.01;

            // The year index is capped at the last entry of gre_lst, so a retirement year beyond
            // the list uses the last year's net balance. A start before the first year uses entry
            // 0. gre_lst must not be empty.
            if (m_ruhestandsbeginn.Year - Ergebnis.ErstesJahr >= 0)
            {
                // Example with ErstesJahr 2025 and m_ruhestandsbeginn in 2040: the index is 15. If
                // gre_lst holds only 12 rows, the index is capped to 11, the last year.
                int BisJahrIndex = m_ruhestandsbeginn.Year - Ergebnis.ErstesJahr;
                if (BisJahrIndex >= gre_lst.Count)
                {
                    BisJahrIndex = gre_lst.Count - 1;
                }
                // The yearly net balance is divided by 12 to get a monthly amount, which the next
                // step compares with the monthly purchasing power.
                Eg.AnpruecheGRV_etc = gre_lst[BisJahrIndex].SummeNettoSaldoJahr / 12;
            }
            else
            {
                // This branch is reached only when the retirement year lies before
                // Ergebnis.ErstesJahr, so the first year's net balance is used.
                if (m_ruhestandsbeginn.Year < Ergebnis.ErstesJahr)
                {
                    Eg.AnpruecheGRV_etc = gre_lst[0].SummeNettoSaldoJahr / 12;
                }
            }
            // Nettoluecke is the monthly gap: the inflated purchasing power minus the monthly net
            // income at retirement start. Example: 2971.89 - 2000 = 971.89. A negative value means
            // net income already exceeds the need.
            Eg.Nettoluecke = Eg.GewuenschteKaufkraft - Eg.AnpruecheGRV_etc;
            if (m_fall.EingabenRuhestandsplanung.SteuernBeruecksichtigen)
            {
                // The rate from AbgeltungSteuerSatz is multiplied by 100 so that toProzentString
                // receives a percent figure. The rate depends on the client's federal state and
                // church-tax liability.
                double abgeltungsteuerSatz = Rechengroessen.AbgeltungSteuerSatz(m_fall.Kunde.Bundesland, m_fall.Kunde.Kirchensteuerpflichtig, true) *100;
                // The verbatim literal runs across two source lines, so the hint text contains
                // that line break. Indenting the continuation line would put leading spaces into
                // the displayed text.
                Eg.HinweisSteuern = @"Es wird Abgeltungssteuer mit " + Extensions.toProzentString(abgeltungsteuerSatz,true) + @" und 100 % steuerpflichtigen Anteil am Ertrag
über die Gesamtlaufzeit unterstellt. Der Sparerfreibetrag bleibt unberücksichtigt.";
            }
            else
            {
                Eg.HinweisSteuern = "Es wird keine Steuer berücksichtigt.";
            }
            // kkZahlungstrom is the common source that the accumulation, gap, and withdrawal
            // accounts below copy from. It must be built before any of them.
            Eg.kkZahlungstrom = ErstelleKapitalkonto(gre_lst, true, Ausgaben);
            Finanzplaner.Rechner.KapitalkontoEingabenSteuerKostenInt ks = new Finanzplaner.Rechner.KapitalkontoEingabenSteuerKostenInt();
            // ks is a single object that is reused. It is cleared and refilled with the matching
            // tax settings before every calculation that takes it, so settings from one phase
            // never leak into the next.
            UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase, ks);
            // kkZahlungstrom is computed with the payout return and the payout-phase tax settings.
            // ErstelleKapitalkonto created its entries with abPrognosedatum true, so they start at
            // m_beginnPrognose and stop before m_berechnungsende.
            Eg.kkZahlungstrom.Berechnen(m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase, ks);
            mstw.Start("vorhandene Einmalanlage");
            // Every Eg account in this method is emptied before it is refilled. Running the
            // display again on the same Eg therefore does not stack old entries onto new ones.
            Eg.kkVorhandeneEinmalanlage.Leeren();
            // The existing lump sum is booked at m_beginnPrognose. The zero entries then fill every month up to
            // m_ruhestandsbeginn, so interest runs month by month until retirement start.
            Eg.kkVorhandeneEinmalanlage.AddZahlung(this.m_beginnPrognose, m_fall.EingabenRuhestandsplanung.GetEinmalanlage);  //Anfangszahlung
            {
                // The loop starts at m_beginnPrognose itself, so that month gets a zero entry
                // beside the opening payment. When m_ruhestandsbeginn is not after
                // m_beginnPrognose, no zero entries are added and only the opening payment
                // remains.
                Finanzplaner.Allgemein.Date datum = m_beginnPrognose;
                for (; datum < m_ruhestandsbeginn; datum = datum.AddMonths(1))
                {
                    Eg.kkVorhandeneEinmalanlage.AddZahlung(datum, 0);
                }
            }
            Eg.kkVorhandeneEinmalanlage.Sortieren();
            ks.Clear();
            UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernEinmalanlage, ks);
            // Einmalanlage_zum_Ruhestandsbeginn is the Kapital of this result. It is computed with
            // the lump-sum return and the lump-sum tax settings loaded into ks just before.
            Eg.Einmalanlage_zum_Ruhestandsbeginn = Eg.kkVorhandeneEinmalanlage.Berechnen(m_fall.EingabenRuhestandsplanung.RenditeEinmalanlage, ks).Kapital;
            mstw.Start("Kapitalkonto in der Ansparphase");
            Eg.kkAnsparphase.Leeren();
            {
                // This is the same zero grid as for the lump sum. The accumulation account thus
                // has a row for every month from m_beginnPrognose up to the month before
                // m_ruhestandsbeginn, even when the copied stream has no flow in that month.
                Finanzplaner.Allgemein.Date datum = this.m_beginnPrognose;
                for (; datum < m_ruhestandsbeginn; datum = datum.AddMonths(1))
                {
                    Eg.kkAnsparphase.AddZahlung(datum, 0);
                }
            }
            // Only flows before m_ruhestandsbeginn with a non-zero amount go into the accumulation account. Flows
            // from m_ruhestandsbeginn on belong to the payout accounts below.
            for (int i = 0; i < Eg.kkZahlungstrom._zahlungen.Count; i++)
            {
                if (Eg.kkZahlungstrom._zahlungen[i].Datum<m_ruhestandsbeginn)
                {
                    if (Eg.kkZahlungstrom._zahlungen[i].Betrag != 0) // nur echte Zahlungsbewegungen in die Ansparphase reintun, Leerläufe ohne Bewegung weglassen!
                    {
                        Eg.kkAnsparphase._zahlungen.Add(Eg.kkZahlungstrom._zahlungen[i].Clone());
                    }
                }
            }
            Eg.kkAnsparphase.Sortieren();
            // The capital-account value in the month of m_ruhestandsbeginn is read from the yearly row at month
            // index m_ruhestandsbeginn.Month - 1 (January is 0). The year index is capped the same way as above.
            if (m_ruhestandsbeginn.Year - Ergebnis.ErstesJahr >= 0)
            {
                // dtmae is the month before m_ruhestandsbeginn. Its value is read only when that month still lies
                // within the years covered by gre_lst.
                Finanzplaner.Allgemein.Date dtmae = m_ruhestandsbeginn.AddMonths(-1);
                int BisJahrIndex = m_ruhestandsbeginn.Year - Ergebnis.ErstesJahr;
                if (BisJahrIndex >= gre_lst.Count)
                {
                    BisJahrIndex = gre_lst.Count - 1;
                }
                // Example: ErstesJahr 2025 and m_ruhestandsbeginn 03.2040 read row 15, month index
                // 2 (March). This figure is the liquid balance at retirement start before the lump
                // sum is taken off.
                Eg.Nettoeinkuenfte_zum_Rentenbeginn = gre_lst[BisJahrIndex].MonatsKapitalKonto[m_ruhestandsbeginn.Month - 1];
                if (dtmae.Year >= Ergebnis.ErstesJahr)
                {
                    // Example: m_ruhestandsbeginn 01.2040 gives dtmae 12.2039, which is read from
                    // row 14, index 11. Nettoeinkuenfte_vor_Rentenbeginn keeps this raw value: no
                    // lump sum is subtracted and no floor is applied.
                    Eg.Nettoeinkuenfte_vor_Rentenbeginn = gre_lst[dtmae.Year - Ergebnis.ErstesJahr].MonatsKapitalKonto[dtmae.Month - 1];
                }
                // The lump sum is subtracted so it is not counted twice, since it is shown
                // separately. The result is floored at 0.
                Eg.Nettoeinkuenfte_zum_Rentenbeginn = (Eg.Nettoeinkuenfte_zum_Rentenbeginn) - Eg.Einmalanlage_zum_Ruhestandsbeginn;
                // Example: an account value of 25000 and a lump sum of 30000 give -5000, which is
                // floored to 0.
                if ((Eg.Nettoeinkuenfte_zum_Rentenbeginn) < 0)
                {
                    Eg.Nettoeinkuenfte_zum_Rentenbeginn = 0;
                }
            }
            else
            {
                // A retirement start before the first planning year means no liquid assets are
                // counted at retirement start.
                Eg.Nettoeinkuenfte_zum_Rentenbeginn = 0;
            }
            mstw.Start("Deckungslücke Ruhestand");
            Eg.kkDeckungslueckeTotal.Leeren();
            
            // The total gap is filled from the same stream as the accumulation account but takes
            // the opposite date range. Each entry of kkZahlungstrom therefore ends up in at most
            // one of the two accounts.
            for (int i = 0; i < Eg.kkZahlungstrom._zahlungen.Count; i++)
            {
                if (Eg.kkZahlungstrom._zahlungen[i].Datum >= m_ruhestandsbeginn)
                {
                    // Only outflows and zero amounts from m_ruhestandsbeginn on form the total gap, so the
                    // capital it requires ignores income.
                    if (Eg.kkZahlungstrom._zahlungen[i].Betrag <= 0)
                    {
                        Eg.kkDeckungslueckeTotal._zahlungen.Add(Eg.kkZahlungstrom._zahlungen[i].Clone());
                    }
                }
            }
            Eg.kkDeckungslueckeTotal.Sortieren();
            // This removes duplicates that occur when a loan annuity and a monthly income entry
            // fall on the same date with the same amount. The list must be sorted by ascending
            // date: the inner loop stops at the first earlier date. After RemoveAt(i) the break is
            // required, because index i no longer refers to the same entry.
            for (int i = Eg.kkDeckungslueckeTotal._zahlungen.Count - 1; i > 0; i--)
            {
                for (int j = i - 1; j >= 0; j--)
                {
                    if (Eg.kkDeckungslueckeTotal._zahlungen[i].Datum == Eg.kkDeckungslueckeTotal._zahlungen[j].Datum)
                    {
                        if (Eg.kkDeckungslueckeTotal._zahlungen[i].Betrag == Eg.kkDeckungslueckeTotal._zahlungen[j].Betrag)
                        {
                            if (Eg.kkDeckungslueckeTotal._zahlungen[i].Bemerkung == "Annuität Darlehen" || Eg.kkDeckungslueckeTotal._zahlungen[i].Bemerkung == "Einnahmen pro Monat")
                            {
                                if (Eg.kkDeckungslueckeTotal._zahlungen[j].Bemerkung == "Annuität Darlehen" || Eg.kkDeckungslueckeTotal._zahlungen[j].Bemerkung == "Einnahmen pro Monat")
                                {
                                    // Example: two entries on 05.2041, both -500, one marked
                                    // "Annuität Darlehen" and one "Einnahmen pro Monat". The one
                                    // further down the list is removed and the inner loop ends.
                                    Eg.kkDeckungslueckeTotal._zahlungen.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In an ascending list every entry below i has the same or an earlier
                        // date. The first non-matching date is therefore earlier, and it ends the
                        // scan.
                        if (Eg.kkDeckungslueckeTotal._zahlungen[i].Datum > Eg.kkDeckungslueckeTotal._zahlungen[j].Datum)
                        {
                            break;
                        }
                    }
                }
            }
            ks.Clear();
            UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase, ks);
            // VerrentungskapitalGesamt is the capital needed at m_ruhestandsbeginn for the total gap alone,
            // without crediting any income after retirement start.
            Eg.VerrentungskapitalGesamt = Eg.kkDeckungslueckeTotal.BestimmeAnfangskapital(m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase, eps, ks);
            Eg.kkDeckungsluecke.Leeren();
            // kapitalVorRuhestand stays 0 whenever the month before m_ruhestandsbeginn cannot be
            // read under the checks below.
            double kapitalVorRuhestand = 0;
            // This fetches the capital-account value of the month before m_ruhestandsbeginn. For January it is
            // December (index 11) of the previous year. The checks use > 0, so when that month
            // lies in the first year of gre_lst the opening value stays 0.
            if (m_ruhestandsbeginn.Month == 1)
            {
                if (m_ruhestandsbeginn.Year - Ergebnis.ErstesJahr - 1 > 0)
                {
                    // Example with ErstesJahr 2025: m_ruhestandsbeginn 01.2040 reads row 14, index
                    // 11, which is December 2039.
                    kapitalVorRuhestand = gre_lst[m_ruhestandsbeginn.Year - Ergebnis.ErstesJahr - 1].MonatsKapitalKonto[11];
                }
            }
            else
            {
                if (m_ruhestandsbeginn.Year - Ergebnis.ErstesJahr > 0)
                {
                    // Month - 2 selects the previous month within the same year. Example:
                    // m_ruhestandsbeginn 03.2040 with ErstesJahr 2025 reads row 15, index 1
                    // (February 2040).
                    kapitalVorRuhestand = gre_lst[m_ruhestandsbeginn.Year - Ergebnis.ErstesJahr].MonatsKapitalKonto[m_ruhestandsbeginn.Month - 2];
                }
            }
            // This opening entry on m_ruhestandsbeginn carries the previous month's liquid balance
            // into the gap account. BestimmeAnfangskapital then works with that balance already on
            // hand.
            Eg.kkDeckungsluecke._zahlungen.Add(new Finanzplaner.Rechner.KapitalKontoZahlung(m_ruhestandsbeginn, kapitalVorRuhestand));

            // Unlike the total gap, this account keeps income after m_ruhestandsbeginn and leaves out loan
            // annuities. ErforderlichesVerrentungskapital is therefore the net remaining need.
            foreach (Finanzplaner.Rechner.KapitalKontoZahlung item in Eg.kkZahlungstrom._zahlungen)
            {
                if (item.Datum >= m_ruhestandsbeginn)
                {
                    // Loan annuities are left out here, while the total gap keeps them. Income
                    // entries are kept whatever their sign.
                    if (item.Bemerkung != "Annuität Darlehen")
                    {
                        Eg.kkDeckungsluecke._zahlungen.Add(item.Clone());
                    }
                }

            }
            ks.Clear();
            UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase, ks);
            // ErforderlichesVerrentungskapital uses the same return, eps and payout-phase settings
            // as VerrentungskapitalGesamt. The two figures therefore differ only by the entries
            // each account holds.
            Eg.ErforderlichesVerrentungskapital = Eg.kkDeckungsluecke.BestimmeAnfangskapital(m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase, eps, ks);
            // The text starts with a comma, so it reads as a continuation. It carries the
            // retirement year and the required capital, formatted as a euro amount.
            string tmp_string = ", soll bis zum Jahr " + m_ruhestandsbeginn.Year + " ein Zielsparkapital von " + Extensions.toEuroString( Eg.ErforderlichesVerrentungskapital, eStringFormatZero.value, false) + " erwirtschaften.";
            Eg.WunschsparrateBeschriftung = tmp_string;
            // Present value of future net payments = total need - remaining need - liquid assets -
            // lump sum - accumulation value. Example: 500000 - 300000 - 20000 - 30000 - 10000 =
            // 140000.
            Eg.VorhandeneBarwerte = Eg.VerrentungskapitalGesamt - Eg.ErforderlichesVerrentungskapital - Eg.Nettoeinkuenfte_zum_Rentenbeginn - Eg.Einmalanlage_zum_Ruhestandsbeginn - Eg.Wert_kkAnsparphase;
            // Capital on hand at retirement start counts only the accumulation value and the
            // liquid assets. The lump sum is reported separately as
            // Einmalanlage_zum_Ruhestandsbeginn.
            Eg.VorhandenesKapitalZumRuhestandsbeginn = Eg.Wert_kkAnsparphase + Eg.Nettoeinkuenfte_zum_Rentenbeginn;
            // The amount to be saved adds the lump sum back, because
            // ErforderlichesVerrentungskapital was computed after the lump sum was deducted.
            Eg.AnzusparendesVerrentungskapital = Eg.ErforderlichesVerrentungskapital + Eg.Einmalanlage_zum_Ruhestandsbeginn;
            mstw.Start("Sparrate bestimmen");
            Eg.kkSparrate.Leeren();
            // The rate schedule runs monthly from m_beginnPrognose up to the month before m_ruhestandsbeginn, with a nominal
            // amount of 0.01. A closing entry sits at m_ruhestandsbeginn. ErforderlicheZielsparrate takes the
            // value BestimmeRate returns for the target capital.
            Eg.kkSparrate.AddZahlungen(m_beginnPrognose, m_ruhestandsbeginn.AddMonths(-1), 0.01, 0, 1, eZahlungsweise.Monat, "Rate");
            Eg.kkSparrate.AddZahlung(m_ruhestandsbeginn, 0.01, "Rentenbeginn");
            Eg.kkSparrate.Sortieren();
            ks.Clear();
            UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernZielsparrate, ks);
            // The target handed to BestimmeRate is ErforderlichesVerrentungskapital, not
            // AnzusparendesVerrentungskapital, so the lump sum is not part of what the rate has to
            // build. At this point ks holds the target-rate tax settings.
            Eg.ErforderlicheZielsparrate = Eg.kkSparrate.BestimmeRate(m_fall.EingabenRuhestandsplanung.RenditeSparrate, m_fall.EingabenRuhestandsplanung.GetAnsparDynamik, m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall, Eg.ErforderlichesVerrentungskapital, ks);
            Eg.kkSparrateOhneDynamik.Leeren();
            // The rate without increases is computed only when both the increase and its interval
            // are non-zero. Otherwise it is 0, and the explanation text further down omits it.
            if ((m_fall.EingabenRuhestandsplanung.GetAnsparDynamik != 0) && (m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall != 0))
            {
                Eg.ZeigeSparrateOhneDynamik = eVisibility.Visible;
                Eg.kkSparrateOhneDynamik.AddZahlungen(m_beginnPrognose, m_ruhestandsbeginn.AddMonths(-1), 0.01, 0, 1, eZahlungsweise.Monat, "Rate");
                Eg.kkSparrateOhneDynamik.AddZahlung(m_ruhestandsbeginn, 0.01, "Rentenbeginn");
                Eg.kkSparrateOhneDynamik.Sortieren();
                // ks still holds the target-rate settings loaded before the first BestimmeRate
                // call, so it is not cleared here. Increase and interval are passed as 0 to get a
                // flat rate against the same target.
                Eg.ErforderlicheZielsparrateOhneDynamik = Eg.kkSparrateOhneDynamik.BestimmeRate(m_fall.EingabenRuhestandsplanung.RenditeSparrate, 0, 0, Eg.ErforderlichesVerrentungskapital, ks);
            }
            else
            {
                // The explanation text at the end checks for this 0 and then leaves out the
                // flat-rate sentence.
                Eg.ErforderlicheZielsparrateOhneDynamik = 0;
                Eg.ZeigeSparrateOhneDynamik = eVisibility.Collapsed;
            }
            // The year in this text comes from m_fall.Ergebnisse.Rentenbeginnzeitpunkt, not from
            // m_ruhestandsbeginn. The sentence is completed by the branches below and the closing
            // period.
            Eg.HinweisBarwerte =  "Der vorhandene Nettobarwert zum Ruhestandbeginn resultiert aus allen zukünftigen Zahlungen ab dem Rentenbeginn in "+m_fall.Ergebnisse.Rentenbeginnzeitpunkt.Year+". Es handelt sich um den Barwert der Nettozahlungen. Er resultiert aus der Differenz des erforderlichen Gesamt-Kapitalbedarfs von " + Extensions.toEuroString(Eg.VerrentungskapitalGesamt, eStringFormatZero.value, false) + " abzüglich des verbleibenden Kapitalbedarfs von " + Extensions.toEuroString(Eg.ErforderlichesVerrentungskapital, eStringFormatZero.value, false);
            // Amounts of 10 or less in liquid assets are treated as absent and not mentioned. For
            // the lump sum on its own, any positive amount is mentioned.
            if (Eg.Nettoeinkuenfte_zum_Rentenbeginn > 10 && Eg.Einmalanlage_zum_Ruhestandsbeginn > 10)
            {
                // Example: liquid assets of 20000 and a lump sum of 30000 both exceed 10, so both
                // are named in one clause. Liquid assets of 8 with a lump sum of 30000 fall
                // through to the lump-sum-only clause.
                Eg.HinweisBarwerte += ", sowie " + Extensions.toEuroString(Eg.Nettoeinkuenfte_zum_Rentenbeginn, eStringFormatZero.value, false) + " aus liquidem Vermögen zum Ruhestandsbeginn und " + Extensions.toEuroString(Eg.Einmalanlage_zum_Ruhestandsbeginn, eStringFormatZero.value, false) + " aus dem Ablauf einer Einmalanlage";
            }
            else
            {
                if (Eg.Nettoeinkuenfte_zum_Rentenbeginn > 10)
                {
                    Eg.HinweisBarwerte += ", sowie " + Extensions.toEuroString(Eg.Nettoeinkuenfte_zum_Rentenbeginn, eStringFormatZero.value, false) + " aus liquidem Vermögen zum Ruhestandsbeginn";
                }
                else
                {
                    if (Eg.Einmalanlage_zum_Ruhestandsbeginn > 0)
                    {
                        Eg.HinweisBarwerte += ", sowie " + Extensions.toEuroString(Eg.Einmalanlage_zum_Ruhestandsbeginn, eStringFormatZero.value, false) + " aus dem Ablauf einer Einmalanlage";
                    }
                }
            }
            Eg.HinweisBarwerte += ".";
            // Double spaces from the concatenation are reduced before the text is wrapped to width
            // 80.
            Eg.HinweisBarwerte = Eg.HinweisBarwerte.Replace("  ", " ").FormatTextBreite(80);
            // HinweisEinmalanlage shows the entered lump sum from GetEinmalanlage, not the value
            // it reaches at retirement start.
            Eg.HinweisEinmalanlage = "Ablaufleistung aus Einmalanlage zum Ruhestandsbeginn:  " + Extensions.toEuroString(m_fall.EingabenRuhestandsplanung.GetEinmalanlage, eStringFormatZero.value, false);
            // This HTML text is assembled in three parts. This base carries the capital need,
            // saving rate and saving duration. An increase clause follows only when both increase
            // and interval are non-zero. The return and the closing paragraph tag come last.
            Eg.HinweisKapitalBedarf = "<p>Kapitalbedarf (erforderlicher Rentenbarwert) zum Ruhestandsbeginn: " + Extensions.toEuroString(Eg.ErforderlichesVerrentungskapital, eStringFormatZero.value, false) + "</p><p>Dieser Wert ergibt sich aus einer monatlichen Sparrate von " + Extensions.toEuroString(Eg.ErforderlicheZielsparrate, eStringFormatZero.value, false) + " in " + m_fall.Ergebnisse.DauerAnsparphase.ToString(AlterFormate.JahrenundMonaten);
            if ((m_fall.EingabenRuhestandsplanung.GetAnsparDynamik != 0) && (m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall != 0))
            {

                Eg.HinweisKapitalBedarf += "mit einer Dynamik von " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.GetAnsparDynamik, true) + " alle " + m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall + " Jahre ";
            }
            Eg.HinweisKapitalBedarf += "und einer Rendite von " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.RenditeSparrate, true) + ".</p>";
            // The liquid-assets text repeats Nettoeinkuenfte_zum_Rentenbeginn, which already has
            // the lump sum taken off and is floored at 0. It names the payout return as the
            // interest rate up to retirement start.
            Eg.HinweisLiquidesVermoegen = "<p>Kapitalkonto (Liquides Vermögen) zum Ruhestandsbeginn in " + m_fall.Ergebnisse.Rentenbeginnzeitpunkt.Year + ": " + Extensions.toEuroString(Eg.Nettoeinkuenfte_zum_Rentenbeginn, eStringFormatZero.value, false) + "</p><p>Das Kapitalkonto (Liquides Vermögen) resultiert aus allen Nettozahlungen, die vor oder im Monat des Ruhestandsbeginns in " + m_fall.Ergebnisse.Rentenbeginnzeitpunkt.Year + " erfolgen. Dies können vorzeitig ausgezahlte Vorsorgen (z. B. Kapitallebensversicherungen) sein, die mit einem Zinssatz von " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase, true) + " p. a. bis zum Ruhestandsbeginn angelegt sind. Der Wert des Kapitalkontos kann der Monatstabelle im Jahr " + m_fall.Ergebnisse.Rentenbeginnzeitpunkt.Year + " in der Zeile 'Wert Kapitalkonto (Liquides Vermögen)' entnommen werden.</p>";
            mstw.Start("Werte Display setzen");

            {
                // The yearly rows are filled by phase. Years before retirement get the
                // accumulation values. The retirement year gets the starting capital. Later years
                // get the account values, which are written only when the payout return is
                // positive.
                int jahr = Ergebnis.ErstesJahr;
                while (jahr <= Ergebnis.LetztesJahr)
                {
                    // Rows are split by Ergebnis.RentenbeginnJahr. Earlier years, the retirement
                    // year itself and later years each get a different set of columns.
                    if (jahr < Ergebnis.RentenbeginnJahr)
                    {
                        // With a saving return of 0 or less, rows before retirement are not
                        // written here and keep the values they already held.
                        if (m_fall.EingabenRuhestandsplanung.RenditeSparrate > 0)
                        {
                            // Accumulation-phase flows are included only if the total stays
                            // positive. Otherwise the row shows the saving rate plus the lump sum
                            // alone.
                            if ((Eg.kkSparrate.Kontostand(jahr, true) + Eg.kkAnsparphase.Kontostand(jahr, true) + Eg.kkVorhandeneEinmalanlage.Kontostand(jahr, true)) > 0)
                            {
                                // Example: rate account 40000, accumulation account -5000 and lump
                                // sum 30000 give 65000. That is positive, so all three are summed.
                                // With an accumulation account of -80000 the sum would be -10000,
                                // and the row shows 70000 instead.
                                gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto_Ansparphase = Eg.kkSparrate.Kontostand(jahr, true) + Eg.kkAnsparphase.Kontostand(jahr, true) + Eg.kkVorhandeneEinmalanlage.Kontostand(jahr, true);
                            }
                            else
                            {
                                gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto_Ansparphase = Eg.kkSparrate.Kontostand(jahr, true) + Eg.kkVorhandeneEinmalanlage.Kontostand(jahr, true);
                            }
                            // KapitalKonto_Ansparphase2 leaves out the saving-rate account, so it
                            // shows what the existing flows and the lump sum reach without new
                            // saving. Unlike the column above, it is not checked for sign.
                            gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto_Ansparphase2 = Eg.kkAnsparphase.Kontostand(jahr, true) + Eg.kkVorhandeneEinmalanlage.Kontostand(jahr, true);
                        }
                    }
                    else if (jahr == Ergebnis.RentenbeginnJahr)
                    {
                        // In the retirement year, the required capital is the gap-account value
                        // plus all capital already on hand (lump sum, accumulation value, liquid
                        // assets).
                        gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto_Ansparphase = Eg.kkDeckungsluecke.Kontostand(jahr, true) + Eg.Einmalanlage_zum_Ruhestandsbeginn + Eg.Wert_kkAnsparphase + Eg.Nettoeinkuenfte_zum_Rentenbeginn;
                        gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto_Ansparphase2 = Eg.Einmalanlage_zum_Ruhestandsbeginn + Eg.Wert_kkAnsparphase + Eg.Nettoeinkuenfte_zum_Rentenbeginn;
                        gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto = Eg.kkDeckungsluecke.Kontostand(jahr, true) + Eg.Einmalanlage_zum_Ruhestandsbeginn + Eg.Wert_kkAnsparphase + Eg.Nettoeinkuenfte_zum_Rentenbeginn;
                        // KapitalKonto_Soll follows the total gap account and KapitalKonto_Ist the
                        // capital already on hand. The retirement-year row therefore sets the need
                        // against the holdings.
                        gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto_Soll = Eg.kkDeckungslueckeTotal.Kontostand(jahr, true);
                        gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto_Ist = Eg.Einmalanlage_zum_Ruhestandsbeginn + Eg.Wert_kkAnsparphase + Eg.Nettoeinkuenfte_zum_Rentenbeginn;
                    }
                    else
                    {
                        // After the retirement year, the gap and total-gap columns are written
                        // only with a positive payout return. Otherwise those columns keep their
                        // earlier values, while KapitalKonto_Ist is still updated.
                        if (m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase > 0)
                        {
                            gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto = Eg.kkDeckungsluecke.Kontostand(jahr, false);
                            gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto_Soll = Eg.kkDeckungslueckeTotal.Kontostand(jahr, false);
                        }
                        // KapitalKonto_Ist takes the row's own KapitalKontoJahresEnde.
                        gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKonto_Ist = gre_lst[jahr - Ergebnis.ErstesJahr].KapitalKontoJahresEnde;
                    }
                    jahr++;
                }
                mstw.Start("Zeileinmalanlage");
                Eg.kkZielEinmalanlage.Leeren();
                // The target lump sum is booked on the first of the forecast month with a nominal
                // amount of 0.01. Zero entries up to m_ruhestandsbeginn let it earn interest until retirement.
                Eg.kkZielEinmalanlage.AddZahlung(new Finanzplaner.Allgemein.Date(m_fall.Prognosedatum.Year, m_fall.Prognosedatum.Month, 1), 0.01);
                for (Finanzplaner.Allgemein.Date datum = m_beginnPrognose.Clone(); datum < m_ruhestandsbeginn; datum = datum.AddMonths(1))
                {
                    Eg.kkZielEinmalanlage.AddZahlung(datum, 0);
                }
                Eg.kkZielEinmalanlage.Sortieren();
                ks.Clear();
                UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernZieleinmalanlage, ks);
                // With no remaining capital need, the target lump sum is 0 and no calculation is
                // run.
                if (Eg.ErforderlichesVerrentungskapital > 0)
                {
                    // The target here is ErforderlichesVerrentungskapital plus the lump sum at
                    // retirement, the same amount as AnzusparendesVerrentungskapital. It is solved
                    // with the target-lump-sum return and tax settings. Example: 300000 + 30000 =
                    // 330000 must be reached by a single payment booked at the forecast month.
                    Eg.ZielEinmalanlage = Eg.kkZielEinmalanlage.BestimmeEinmalzahlung(m_fall.EingabenRuhestandsplanung.RenditeZieleinmalanlage, Eg.ErforderlichesVerrentungskapital + Eg.Einmalanlage_zum_Ruhestandsbeginn, ks);
                }
                else
                {
                    Eg.ZielEinmalanlage = 0;
                }
                Eg.kkZielEinmalanlage.Endkapital();
                mstw.Start("Wunschsparrate");
                Eg.kkWunschsparrateErreichesKapital.Leeren();
                // Unlike the solved schedules, this one carries the real desired rate with its own
                // increase and interval. It runs from m_beginnPrognose to the month before
                // m_ruhestandsbeginn.
                Eg.kkWunschsparrateErreichesKapital.AddZahlungen(m_beginnPrognose, m_ruhestandsbeginn.AddMonths(-1), m_fall.EingabenRuhestandsplanung.Wunschsparrate, m_fall.EingabenRuhestandsplanung.WunschsparrateDynamik, m_fall.EingabenRuhestandsplanung.WunschsparrateDynamikIntervall, eZahlungsweise.Monat, "Wunschsparrate");
                Eg.kkWunschsparrateErreichesKapital.AddZahlung(m_ruhestandsbeginn, 0.01, "Ruhestandsbeginn");
                Eg.kkWunschsparrateErreichesKapital.Sortieren();
                ks.Clear();
                UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernZielsparrate, ks);
                // The reached capital is the Kapital of the Berechnen result, computed with the
                // saving return and the target-rate taxes. It feeds the duration, annuity and
                // coverage factors below.
                Eg.Wunschsparrate_ErreichtesVerrentungskapital = Eg.kkWunschsparrateErreichesKapital.Berechnen(m_fall.EingabenRuhestandsplanung.RenditeSparrate, ks).Kapital;
                // ErstesJahr/January marks "no depletion month found". The check after the search
                // replaces it with m_berechnungsende.
                Finanzplaner.Allgemein.Date entnahmeEnde = new Finanzplaner.Allgemein.Date(Ergebnis.ErstesJahr, 1);
                // kkMoeglicheEntnahmeDauer is emptied even when the factor is off, so a disabled
                // factor leaves no stale entries behind.
                Eg.kkMoeglicheEntnahmeDauer.Leeren();
                // This works out how long the capital reached with the desired rate lasts. Any
                // liquid balance from the month before m_ruhestandsbeginn and the reached capital are booked at
                // m_ruhestandsbeginn, followed by all flows from m_ruhestandsbeginn on.
                if (m_fall.EingabenRuhestandsplanung.FaktorEntnahmeAktiv)
                {
                    if (Eg.Nettoeinkuenfte_vor_Rentenbeginn != 0)
                    {
                        // The amount booked is Nettoeinkuenfte_vor_Rentenbeginn, the raw
                        // capital-account value of the month before retirement start. A value of
                        // zero adds no entry.
                        Eg.kkMoeglicheEntnahmeDauer.AddZahlung(m_ruhestandsbeginn, Eg.Nettoeinkuenfte_vor_Rentenbeginn);
                    }
                    // The reached capital is booked without the lump sum or the accumulation
                    // value.
                    Eg.kkMoeglicheEntnahmeDauer.AddZahlung(m_ruhestandsbeginn, Eg.Wunschsparrate_ErreichtesVerrentungskapital);
                    for (int i = 0; i < Eg.kkZahlungstrom._zahlungen.Count; i++)
                    {
                        if (Eg.kkZahlungstrom._zahlungen[i].Datum >= m_ruhestandsbeginn)
                        {
                            // All flows from m_ruhestandsbeginn on are copied, including income
                            // and loan annuities, unlike in the two gap accounts.
                            Eg.kkMoeglicheEntnahmeDauer._zahlungen.Add(Eg.kkZahlungstrom._zahlungen[i].Clone());
                        }
                    }
                    Eg.kkMoeglicheEntnahmeDauer.Sortieren();

                    ks.Clear();
                    UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase, ks);
                    // Berechnen runs over the account with the payout return. The loop below then
                    // reads Kapital and SummeZinsen from each entry.
                    A.KapitalkontoErgebnis entnahmeErgebnis = Eg.kkMoeglicheEntnahmeDauer.Berechnen(m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase, ks);
                    for (int i = 0; i < Eg.kkMoeglicheEntnahmeDauer._zahlungen.Count; i++)
                    {
                        // The first month after m_ruhestandsbeginn in which capital plus interest turns negative
                        // is the end of withdrawals. A negative balance in the month of m_ruhestandsbeginn itself
                        // is ignored.
                        if (Eg.kkMoeglicheEntnahmeDauer._zahlungen[i].Kapital + Eg.kkMoeglicheEntnahmeDauer._zahlungen[i].SummeZinsen < 0)
                        {
                            if (Eg.kkMoeglicheEntnahmeDauer._zahlungen[i].Datum != m_ruhestandsbeginn)
                            {
                                // Example: if capital plus interest first turns negative on
                                // 08.2058, entnahmeEnde becomes 08.2058 and the search stops.
                                entnahmeEnde = Eg.kkMoeglicheEntnahmeDauer._zahlungen[i].Datum.Clone();
                                break;
                            }
                        }
                    }
                    if (entnahmeEnde == new Finanzplaner.Allgemein.Date(Ergebnis.ErstesJahr, 1))
                    {
                        // Example: with no negative month and m_berechnungsende 06.2063,
                        // entnahmeEnde becomes 06.2063. The texts then put "mehr als" before the
                        // duration if capital is left over.
                        entnahmeEnde = m_berechnungsende.Clone();
                    }
                    // The duration is the month difference between entnahmeEnde and m_ruhestandsbeginn. Example:
                    // m_ruhestandsbeginn 03.2040 and end 07.2055 give 15*12 + 4 = 184 months, which is 15 years
                    // and 4 months.
                    int months = entnahmeEnde.Year * 12 + entnahmeEnde.Month - m_ruhestandsbeginn.Year * 12 - m_ruhestandsbeginn.Month;
                    // Alter takes the whole years and the remaining months, for example 184 months
                    // become 15 years and 4 months.
                    Alter a = new Alter(months / 12, months % 12);
                    // A positive final capital means the money outlasts the plan. The texts then
                    // say "mehr als" before the duration.
                    double restBetrag = 0;
                    // The account holds at least the reached-capital entry booked at
                    // m_ruhestandsbeginn, so restBetrag is the Kapital after its last entry.
                    if (Eg.kkMoeglicheEntnahmeDauer._zahlungen.Count > 0)
                    {
                        restBetrag = Eg.kkMoeglicheEntnahmeDauer._zahlungen[Eg.kkMoeglicheEntnahmeDauer._zahlungen.Count - 1].Kapital;
                    }
                    Eg.WunschsparrateDauerToolTipText = "Mit Ihrer Wunschsparrate von mtl. " + Extensions.toEuroString(m_fall.EingabenRuhestandsplanung.Wunschsparrate, eStringFormatZero.value, false) + " ";
                    // The increase appears in the tooltip only when both increase and interval are
                    // positive. It is shown in parentheses with its percent and interval.
                    if (m_fall.EingabenRuhestandsplanung.WunschsparrateDynamik > 0)
                    {
                        if (m_fall.EingabenRuhestandsplanung.WunschsparrateDynamikIntervall > 0)
                        {
                            Eg.WunschsparrateDauerToolTipText +=  "(" + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.WunschsparrateDynamik, true) + " alle " + m_fall.EingabenRuhestandsplanung.WunschsparrateDynamikIntervall + " Jahre ) ";
                        }
                    }
                    Eg.WunschsparrateDauerToolTipText += "erreichen Sie ein Verrentungskapital in Höhe von " + Extensions.toEuroString(Eg.Wunschsparrate_ErreichtesVerrentungskapital, eStringFormatZero.value, false)+ ".\r\nDie Entnahme kann aufgrund des Verrentungskapitals für eine Dauer von ";
                    // A restBetrag of 0 or less means the capital is used up, and the duration is
                    // given without "mehr als".
                    if (restBetrag <= 0)
                    {
                        Eg.WunschsparrateDauerToolTipText += a.ToShortString();
                    }
                    else
                    {
                        Eg.WunschsparrateDauerToolTipText += "mehr als " + a.ToShortString();
                    }
                    // The end shown is m_ruhestandsbeginn moved by a.MonateGesamt, formatted as
                    // month and four-digit year. Example: 03.2040 with 184 months gives 07.2055.
                    Eg.WunschsparrateDauerToolTipText += " (bis " + m_ruhestandsbeginn.AddMonths(a.MonateGesamt).Month.ToString("00") + "." + m_ruhestandsbeginn.AddMonths(a.MonateGesamt).Year.ToString("0000") + ")  ab Rentenbeginn getätigt werden.\r\nDas Kapitalkonto ist danach verbraucht.";
                    // Inside this branch FaktorEntnahmeAktiv is set, so SetzeVisibility is applied
                    // to a true value.
                    Eg.FazitFaktorEntnahmeDauer.Sichtbar = m_fall.EingabenRuhestandsplanung.FaktorEntnahmeAktiv.SetzeVisibility();
                    Eg.FazitFaktorEntnahmeDauer.Text1 = "Mit Ihrer Wunschsparrate und der Ansparrendite von " + m_fall.EingabenRuhestandsplanung.RenditeSparrate.ToString("0.00") + " % kann die Entnahme ab " + m_ruhestandsbeginn.Month.ToString("00") + "." + m_ruhestandsbeginn.Year.ToString("0000") + " für eine";
                    if (restBetrag <= 0)
                    {
                        Eg.FazitFaktorEntnahmeDauer.Text2 = "Dauer von " + a.ToShortString();
                        Eg.FazitFaktorEntnahmeDauer.Text1Short = "Ihre Entnahme/Rente ist möglich für";
                    }
                    else
                    {
                        Eg.FazitFaktorEntnahmeDauer.Text2 = "Dauer von mehr als " + a.ToShortString();
                        Eg.FazitFaktorEntnahmeDauer.Text1Short = "Ihre Entnahme/Rente ist möglich für mehr als";
                    }
                    Eg.FazitFaktorEntnahmeDauer.Text3 = "getätigt werden.";
                    // Text2Short carries only the duration. When capital is left over, Text1Short
                    // already ends in "mehr als".
                    Eg.FazitFaktorEntnahmeDauer.Text2Short = a.ToShortString();
                    // The yearly desired-rate values are filled only when the capital is actually
                    // used up and the desired-rate inputs are shown. Otherwise all rows are 0 and
                    // the year is set to -1000, meaning none.
                    if ((m_fall.EingabenRuhestandsplanung.FaktorEntnahmeAktiv) && (this.m_fall.EingabenRuhestandsplanung.Wunschsparrate > 0) && (restBetrag <= 0) && (m_fall.EingabenRuhestandsplanung.ZeigeWunschsparrateEingaben))
                    {
                        // Rows before the retirement year are 0, since the desired-rate capital is
                        // booked only from retirement start.
                        for (int i = Ergebnis.ErstesJahr; i <= Ergebnis.LetztesJahr; i++)
                        {
                            if (i < Ergebnis.RentenbeginnJahr)
                            {
                                gre_lst[i - Ergebnis.ErstesJahr].KapitalKonto_Wunschsparrate = 0;
                            }
                            else if (i == Ergebnis.RentenbeginnJahr)
                            {
                                // In the retirement year the row shows the reached capital plus
                                // everything already on hand. These are the same holdings added in
                                // the retirement-year row of the display loop.
                                gre_lst[i - Ergebnis.ErstesJahr].KapitalKonto_Wunschsparrate = Eg.Wunschsparrate_ErreichtesVerrentungskapital + Eg.Einmalanlage_zum_Ruhestandsbeginn + Eg.Wert_kkAnsparphase + Eg.Nettoeinkuenfte_zum_Rentenbeginn;
                            }
                            else
                            {
                                // Later years take the balance of kkMoeglicheEntnahmeDauer for
                                // that year.
                                gre_lst[i - Ergebnis.ErstesJahr].KapitalKonto_Wunschsparrate = Eg.kkMoeglicheEntnahmeDauer.Kontostand(i, true);
                            }
                        }
                        // The year in which withdrawals end, for example 2058 for 08.2058.
                        Eg.WunschsparrateFazitFaktorEntnahmeBisJahr = entnahmeEnde.Year;
                    }
                    else
                    {
                        for (int i = Ergebnis.ErstesJahr; i <= Ergebnis.LetztesJahr; i++)
                        {
                            gre_lst[i - Ergebnis.ErstesJahr].KapitalKonto_Wunschsparrate = 0;
                        }
                        Eg.WunschsparrateFazitFaktorEntnahmeBisJahr = -1000;
                    }
                }
                else
                {
                    for (int i = Ergebnis.ErstesJahr; i <= Ergebnis.LetztesJahr; i++)
                    {
                        gre_lst[i - Ergebnis.ErstesJahr].KapitalKonto_Wunschsparrate = 0;
                    }
                    Eg.WunschsparrateFazitFaktorEntnahmeBisJahr = -1000;
                    // With the factor off, its texts are cleared through Reset and all
                    // desired-rate rows are 0.
                    Eg.FazitFaktorEntnahmeDauer.Reset();
                }
                // FaktorRenteAktiv does not depend on FaktorEntnahmeAktiv. Both read
                // Wunschsparrate_ErreichtesVerrentungskapital, which is computed before either.
                if (m_fall.EingabenRuhestandsplanung.FaktorRenteAktiv)
                {
                    Eg.FazitFaktorRente.Sichtbar = eVisibility.Visible;
                    A.KapitalberechnungEingaben rentenParameter = new A.KapitalberechnungEingaben();
                    // The annuity rests on the reached capital alone. Liquid assets, the lump sum
                    // and the accumulation value are not added here.
                    rentenParameter.Anfangskapital = Eg.Wunschsparrate_ErreichtesVerrentungskapital;
                    rentenParameter.Rendite = m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase;
                    rentenParameter.Dynamik = m_fall.EingabenRuhestandsplanung.EntnahmeDynamik;
                    // Withdrawals rise once a year by EntnahmeDynamik and are paid monthly.
                    rentenParameter.DynamikIntervall = 1;
                    rentenParameter.Zahlungsweise = eZahlungsweise.Monat;
                    // The annuity runs over the whole withdrawal phase in months, with monthly
                    // payments and the payout return and withdrawal increase taken from the
                    // inputs.
                    rentenParameter.SetzeMonate(Ergebnis.DauerEntnahmephase.MonateGesamt);
                    // res is the first monthly withdrawal the capital supports. The same figure
                    // goes into the short texts, the long texts and the tooltip.
                    double res = global::A.Kapitalberechnung.MoeglicheEntnahme(rentenParameter, true);
                    Eg.FazitFaktorRente.Text1Short = "Ihre Rente/Entnahme kann beginnen mit";
                    Eg.FazitFaktorRente.Text2Short = Extensions.toEuroString(res, eStringFormatZero.value, false);
                    Eg.FazitFaktorRente.Text1 = "Ihre Rente /Entnahme kann mit";
                    Eg.FazitFaktorRente.Text2 = Extensions.toEuroString(res, eStringFormatZero.value, false);
                    Eg.FazitFaktorRente.Text3 = "beginnen.";
                    Eg.FazitFaktorRente.ToolTipText = "<p>Es wird ein Verrentungskapital von " + Extensions.toEuroString(Eg.Wunschsparrate_ErreichtesVerrentungskapital, eStringFormatZero.value, false) + " erreicht. Diesem Kapital kann eine monatliche Rente von " + Extensions.toEuroString(res, eStringFormatZero.value, false) + " über einen Zeitraum von " + Ergebnis.DauerEntnahmephase.ToShortString(true) + " entnommen werden.</p>";
                }
                else
                {
                    Eg.FazitFaktorRente.Reset();
                }
                Eg.kkWunschsparrateDauer.Leeren();
                // The duration factor counts from the forecast date, not from m_ruhestandsbeginn.
                // It looks for the month in which the desired rate reaches
                // ErforderlichesVerrentungskapital.
                if (m_fall.EingabenRuhestandsplanung.FaktorZeitAktiv)
                {
                    // With no capital need, nothing needs to be saved, so the duration calculation
                    // is skipped.
                    if (Eg.ErforderlichesVerrentungskapital == 0)
                    {
                        // Only a required capital of exactly 0 takes this branch.
                        Eg.FazitFaktorZeit.Text1 = "nicht erforderlich!";
                        Eg.FazitFaktorZeit.Text2 = "";
                        Eg.FazitFaktorZeit.Text3 = "";
                        Eg.FazitFaktorZeit.Text1Short = "nicht erforderlich!";
                        Eg.FazitFaktorZeit.Text2Short = "";
                    }
                    else
                    {
                        // Upper bound on the number of months: capital / rate + 1, capped at 1200
                        // (100 years). Example: 240000 / 1000 + 1 = 241. A desired rate of 0 gives
                        // infinity, which the cap also limits to 1200.
                        double max = Eg.ErforderlichesVerrentungskapital / m_fall.EingabenRuhestandsplanung.Wunschsparrate + 1;
                        if ((max > 1200))
                        {
                            max = 1200;
                        }
                        // This overload takes a start DateTime and a payment count: (int)max
                        // monthly deposits of the desired rate with its increase, starting at
                        // m_beginnPrognose. The cast truncates, for example 241.7 becomes 241.
                        Eg.kkWunschsparrateDauer.AddZahlungen(m_beginnPrognose.toDateTime(), (int)max, m_fall.EingabenRuhestandsplanung.Wunschsparrate, eZahlungsweise.Monat, true, eZahlungstyp.Einzahlung, this.m_fall.EingabenRuhestandsplanung.WunschsparrateDynamik, m_fall.EingabenRuhestandsplanung.WunschsparrateDynamikIntervall, "", DateTime.MaxValue, 0);
                        Eg.kkWunschsparrateDauer.Sortieren();
                        ks.Clear();
                        UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernZielsparrate, ks);
                        Eg.kkWunschsparrateDauer.Berechnen(m_fall.EingabenRuhestandsplanung.RenditeSparrate, ks);
                        // zielmonat starts at the forecast month. With no entries it stays there,
                        // the saving duration becomes 0 months, and the result is reported as not
                        // reachable.
                        Finanzplaner.Allgemein.Date zielmonat = new Finanzplaner.Allgemein.Date(m_fall.Prognosedatum.Year, m_fall.Prognosedatum.Month);
                        // count tallies the months scanned without reaching the target. It reaches
                        // 1200 only when the list has 1200 entries and none qualifies.
                        int count = 0;
                        for (int i = 0; i < Eg.kkWunschsparrateDauer._zahlungen.Count; ++i)
                        {
                            // zielmonat ends at the first month in which capital plus interest reaches
                            // the target. If the target is never reached, it ends at the last
                            // month and count equals the number of entries.
                            if (Eg.kkWunschsparrateDauer._zahlungen[i].Kapital + Eg.kkWunschsparrateDauer._zahlungen[i].SummeZinsen >= Eg.ErforderlichesVerrentungskapital)
                            {
                                // Example: a target of 240000 first reached on 09.2041 sets
                                // zielmonat to 09.2041 and ends the scan.
                                zielmonat = Eg.kkWunschsparrateDauer._zahlungen[i].Datum.Clone();
                                break;
                            }
                            else
                            {
                                // zielmonat follows every missed month, so without a hit it ends
                                // on the last entry's date.
                                zielmonat = Eg.kkWunschsparrateDauer._zahlungen[i].Datum.Clone();
                                ++count;
                            }
                        }
                        // months is the saving duration from the forecast date. Adding the
                        // client's current age in months gives the age when the target is reached.
                        int months = zielmonat.Year * 12 + zielmonat.Month - m_fall.Prognosedatum.Year * 12 - m_fall.Prognosedatum.Month;
                        // Example: forecast 06.2025 and zielmonat 09.2041 give 16*12 + 3 = 195
                        // months of saving. A client aged 40 years and 2 months (482 months) then
                        // gives 677 months, which is 56 years and 5 months.
                        int spardauerMonate = months;
                        months += m_fall.Kunde.Ergebnisse.Alter.MonateGesamt;
                        Alter a = new Alter(months / 12, months % 12);
                        // zieldatum is the forecast date moved by the saving months and keeps the
                        // forecast date's day. It equals Prognosedatum exactly when the saving
                        // duration is 0.
                        DateTime zieldatum = m_fall.Prognosedatum.AddMonths(spardauerMonate);
                        // A result on the forecast date itself, or 1200 months without reaching
                        // the target, is reported as not reachable within 100 years.
                        if (zieldatum == m_fall.Prognosedatum || count == 1200)
                        {
                            // The wording "in den nächsten 100 Jahren" matches the 1200-month cap
                            // on the schedule.
                            Eg.FazitFaktorZeit.Text1 = "Mit Ihrer Wunschsparrate und der Ansparrendite von " + m_fall.EingabenRuhestandsplanung.RenditeSparrate.ToString("0.00") + " % kann das genannte Zielsparkapital in den nächsten 100 Jahren";
                            Eg.FazitFaktorZeit.Text2 = "nicht";
                            Eg.FazitFaktorZeit.Text3 = "erreicht werden!";
                            Eg.FazitFaktorZeit.Text1Short = "Die Anspardauer beträgt mehr als 100 Jahre!";
                            Eg.FazitFaktorZeit.Text2Short = "";
                        }
                        else if (zieldatum < m_fall.Ergebnisse.Rentenbeginnzeitpunkt)
                        {
                            // A target reached before m_fall.Ergebnisse.Rentenbeginnzeitpunkt is
                            // worded as "bereits erreicht". On or after that date, the last branch
                            // words it as "erst erreicht".
                            Eg.FazitFaktorZeit.Text1 = "Mit Ihrer Wunschsparrate und der Ansparrendite von " + m_fall.EingabenRuhestandsplanung.RenditeSparrate.ToString("0.00") + " % ist das genannte Zielsparkapital mit";
                            Eg.FazitFaktorZeit.Text2 = "Alter " + a.ToShortString();
                            Eg.FazitFaktorZeit.Text3 = "des Kunden (in " + zieldatum.ToString("MM.yyyy") + ") erreicht.";
                            Eg.FazitFaktorZeit.Text1Short = "Ihr Zielsparkapital ist bereits erreicht mit";
                            Eg.FazitFaktorZeit.Text2Short = a.ToShortString();
                        }
                        else
                        {
                            Eg.FazitFaktorZeit.Text1 = "Mit Ihrer Wunschsparrate und der Ansparrendite von " + m_fall.EingabenRuhestandsplanung.RenditeSparrate.ToString("0.00") + " % ist das genannte Zielsparkapital mit";
                            Eg.FazitFaktorZeit.Text2 = "Alter " + a.ToShortString();
                            Eg.FazitFaktorZeit.Text3 = "des Kunden (in " + zieldatum.ToString("MM.yyyy") + ") erreicht.";
                            Eg.FazitFaktorZeit.Text1Short = "Ihr Zielsparkapital ist erst erreicht mit Alter";
                            Eg.FazitFaktorZeit.Text2Short = a.ToShortString();
                        }
                    }
                    // Visibility is set after either branch, including the "nicht erforderlich!"
                    // case.
                    Eg.FazitFaktorZeit.Sichtbar = m_fall.EingabenRuhestandsplanung.FaktorZeitAktiv.SetzeVisibility();
                }
                else
                {
                    Eg.FazitFaktorZeit.Reset();
                }
                Eg.kkMoeglicheEntnahme.Leeren();
                if (m_fall.EingabenRuhestandsplanung.FaktorVersorgungszielAktiv)
                {
                    // kkMoeglicheEntnahme receives the same entries as kkMoeglicheEntnahmeDauer.
                    // It is built separately, so this factor works even when the duration factor
                    // is off.
                    if (Eg.Nettoeinkuenfte_vor_Rentenbeginn != 0)
                    {
                        Eg.kkMoeglicheEntnahme.AddZahlung(m_ruhestandsbeginn, Eg.Nettoeinkuenfte_vor_Rentenbeginn);
                    }
                    Eg.kkMoeglicheEntnahme.AddZahlung(m_ruhestandsbeginn, Eg.Wunschsparrate_ErreichtesVerrentungskapital);
                    for (int i = 0; i < Eg.kkZahlungstrom._zahlungen.Count; i++)
                    {
                        if (Eg.kkZahlungstrom._zahlungen[i].Datum >= m_ruhestandsbeginn)
                        {
                            Eg.kkMoeglicheEntnahme._zahlungen.Add(Eg.kkZahlungstrom._zahlungen[i].Clone());
                        }
                    }
                    Eg.kkMoeglicheEntnahme.Sortieren();
                    ks.Clear();
                    UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase, ks);
                    // d is the monthly withdrawal the reached capital supports until m_berechnungsendeFruehestes, taking
                    // the partner share into account.
                    double d = Eg.kkMoeglicheEntnahme.BestimmeEntnahme(m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase, m_fall.EingabenRuhestandsplanung.EntnahmeDynamik, m_berechnungsendeFruehestes, m_fall.EingabenRuhestandsplanung.AnteilgewunschteKaufkraftPartner, ks);
                    Eg.FazitFaktorVersorgungsziel.Sichtbar = m_fall.EingabenRuhestandsplanung.FaktorVersorgungszielAktiv.SetzeVisibility();
                    // The coverage percentage is d divided by the inflated purchasing power times
                    // 100. Example: 1500 / 3000 * 100 = 50 %.
                    Eg.FazitFaktorVersorgungsziel.Text1Short = "Ihr Gesamtziel wird erreicht zu " + Extensions.toProzentString(d / Eg.GewuenschteKaufkraft * 100, true) + " = ";
                    // Text2Short shows only the amount, while Text1Short carries the percentage.
                    Eg.FazitFaktorVersorgungsziel.Text2Short = Extensions.toEuroString(d, eStringFormatZero.value, false);
                    Eg.FazitFaktorVersorgungsziel.Text1 = "Mit Ihrer Wunschsparrate und der Ansparrendite von " + m_fall.EingabenRuhestandsplanung.RenditeSparrate.ToString("0.00") + " % wird das Gesamtziel mit ";
                    Eg.FazitFaktorVersorgungsziel.Text2 = Extensions.toEuroString(d, eStringFormatZero.value, false) + "(zu " + Extensions.toProzentString(d / Eg.GewuenschteKaufkraft * 100, true) + ")";
                    Eg.FazitFaktorVersorgungsziel.Text3 = "erreicht.";
                    // The tooltip names GewuenschteKaufkraft, the purchasing power inflated to
                    // retirement start, as the base of the percentage.
                    Eg.FazitFaktorVersorgungsziel.ToolTipText = "<p>Mit Ihrer Wunschsparrate können Sie eine monatliche Entnahme von " + Extensions.toEuroString(d, eStringFormatZero.value, false) + " realisieren, die bis zum Ende der Planung reicht. Dies entspricht " + Extensions.toProzentString(d / Eg.GewuenschteKaufkraft * 100, true) + " der gewünschten monatlichen Kaufkaft im ersten Rentenjahr von " + Extensions.toEuroString(Eg.GewuenschteKaufkraft, eStringFormatZero.value, false) + ".</p>";
                }
                else
                {
                    Eg.FazitFaktorVersorgungsziel.Reset();
                }
                Eg.kkWunschsparrateDynamik.Leeren();
                if (m_fall.EingabenRuhestandsplanung.FaktorDynamikAktiv)
                {
                    // As in kkSparrate, this schedule carries a nominal 0.01 rate with no increase
                    // over the saving months.
                    Eg.kkWunschsparrateDynamik.AddZahlungen(m_beginnPrognose, m_ruhestandsbeginn.AddMonths(-1), 0.01, 0, 1, eZahlungsweise.Monat, "Rate");
                    // The closing entry here is 0, unlike the 0.01 used in the other rate
                    // schedules.
                    Eg.kkWunschsparrateDynamik.AddZahlung(m_ruhestandsbeginn, 0, "Ruhestandsbeginn");
                    Eg.kkWunschsparrateDynamik.Sortieren();
                    ks.Clear();
                    UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernZielsparrate, ks);
                    // BestimmeDynamik receives the desired rate as the fixed starting rate and
                    // ErforderlichesVerrentungskapital as the target. d is the yearly increase in
                    // percent, shown with two decimals.
                    double d = Eg.kkWunschsparrateDynamik.BestimmeDynamik(m_fall.EingabenRuhestandsplanung.Wunschsparrate, m_fall.EingabenRuhestandsplanung.RenditeSparrate, 1, Eg.ErforderlichesVerrentungskapital, ks);
                    Eg.FazitFaktorDynamik.Sichtbar = m_fall.EingabenRuhestandsplanung.FaktorDynamikAktiv.SetzeVisibility();
                    Eg.FazitFaktorDynamik.Text1 = "Mit Ihrer Wunschsparrate und der Ansparrendite von " + m_fall.EingabenRuhestandsplanung.RenditeSparrate.ToString("0.00") + " % können Sie das Zielsparkapital mit einer";
                    Eg.FazitFaktorDynamik.Text2 = "Anspardynamik von " + d.ToString("0.00") + " %";
                    Eg.FazitFaktorDynamik.Text3 = "p. a. erreichen.";
                    // A result of 0 or less appears in the short text as "nicht erforderlich!"
                    // instead of a percentage.
                    if (d > 0)
                    {
                        Eg.FazitFaktorDynamik.Text1Short = "Sie benötigen eine Anspardynamik p. a. von";
                        Eg.FazitFaktorDynamik.Text2Short = d.ToString("0.00") + " %";
                    }
                    else
                    {
                        Eg.FazitFaktorDynamik.Text1Short = "nicht erforderlich!";
                        Eg.FazitFaktorDynamik.Text2Short = "";
                    }
                }
                else
                {
                    Eg.FazitFaktorDynamik.Reset();
                }
                Eg.kkWunschsparrateBenoetigeRendite.Leeren();
                if (m_fall.EingabenRuhestandsplanung.FaktorRenditeAktiv)
                {
                    // This schedule carries the real desired rate with its increase and interval
                    // over the saving months.
                    Eg.kkWunschsparrateBenoetigeRendite.AddZahlungen(m_beginnPrognose, m_ruhestandsbeginn.AddMonths(-1), m_fall.EingabenRuhestandsplanung.Wunschsparrate, m_fall.EingabenRuhestandsplanung.WunschsparrateDynamik, m_fall.EingabenRuhestandsplanung.WunschsparrateDynamikIntervall, eZahlungsweise.Monat, "Wunschsparrate");
                    // The required capital is booked as an outflow at m_ruhestandsbeginn. d is then the return
                    // that balances the desired-rate payments against it.
                    Eg.kkWunschsparrateBenoetigeRendite.AddZahlung(m_ruhestandsbeginn, -Eg.ErforderlichesVerrentungskapital);
                    Eg.kkWunschsparrateBenoetigeRendite.Sortieren();
                    ks.Clear();
                    UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernZielsparrate, ks);
                    // BestimmeRendite takes no return argument. d is the return in percent, shown
                    // with two decimals, and 0 or less is worded "nicht erforderlich!".
                    double d = Eg.kkWunschsparrateBenoetigeRendite.BestimmeRendite(ks);
                    Eg.FazitFaktorRendite.Sichtbar = m_fall.EingabenRuhestandsplanung.FaktorRenditeAktiv.SetzeVisibility();
                    Eg.FazitFaktorRendite.Text1 = "Damit Sie Ihren Kapitalbedarf ab " + m_ruhestandsbeginn.Month.ToString("00") + "." + m_ruhestandsbeginn.Year.ToString("0000") + " decken können, benötigen Sie in der Ansparphase eine";
                    Eg.FazitFaktorRendite.Text2 = "persönliche Altersvorsorgerendite von " + d.ToString("0.00") + " %.";
                    if (d > 0)
                    {
                        Eg.FazitFaktorRendite.Text1Short = "Sie benötigen eine Anlagerendite von";
                        Eg.FazitFaktorRendite.Text2Short = d.ToString("0.00") + " %";
                    }
                    else
                    {
                        Eg.FazitFaktorRendite.Text1Short = "nicht erforderlich!";
                        Eg.FazitFaktorRendite.Text2Short = "";
                    }
                }
                else
                {
                    Eg.FazitFaktorRendite.Reset();
                }
                // vv_Verlust stays 0 when no delay is set. VerlustDurchAufschub and the daily loss
                // are then 0 as well.
                double vv_Verlust = 0;
                // The cost of delay is the final capital of the same saving rate started at m_beginnPrognose,
                // minus the final capital when started AufschubinMonaten later. Both run until
                // m_ruhestandsbeginn.
                if ((Fall.EingabenRuhestandsplanung.AufschubinMonaten > 0))
                {
                    //Berechnung ohne Aufschub
                    Eg.kkFrueherBeginn.Leeren();
                    // kkFrueherBeginn is reused for both runs and emptied in between, and ks is
                    // reloaded before each run.
                    Eg.kkFrueherBeginn.AddZahlungen(m_beginnPrognose, m_ruhestandsbeginn, Eg.ErforderlicheZielsparrate, Fall.EingabenRuhestandsplanung.GetAnsparDynamik, Fall.EingabenRuhestandsplanung.AnsparDynamikIntervall, eZahlungsweise.Monat, "");
                    Eg.kkFrueherBeginn.Sortieren();
                    ks.Clear();
                    UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernZielsparrate, ks);
                    double v1 = Eg.kkFrueherBeginn.Berechnen(m_fall.EingabenRuhestandsplanung.RenditeSparrate, ks).Kapital;
                    //Berechnung mit Aufschub
                    Eg.kkFrueherBeginn.Leeren();
                    // Example: a delay of 3 months moves the first rate from 04.2025 to 07.2025.
                    // Both runs end at m_ruhestandsbeginn, so v2 lacks three rates and their
                    // interest.
                    Eg.kkFrueherBeginn.AddZahlungen(m_beginnPrognose.AddMonths(Fall.EingabenRuhestandsplanung.AufschubinMonaten), m_ruhestandsbeginn, Eg.ErforderlicheZielsparrate, Fall.EingabenRuhestandsplanung.GetAnsparDynamik, Fall.EingabenRuhestandsplanung.AnsparDynamikIntervall, eZahlungsweise.Monat, "");
                    Eg.kkFrueherBeginn.Sortieren();
                    ks.Clear();
                    UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernZielsparrate, ks);
                    double v2 = Eg.kkFrueherBeginn.Berechnen(m_fall.EingabenRuhestandsplanung.RenditeSparrate, ks).Kapital;
                    // Example: v1 of 150000 and v2 of 144000 give a loss of 6000.
                    vv_Verlust = v1 - v2;
                }
                Eg.VerlustDurchAufschub = vv_Verlust;
                // The age and retirement age in this text are the client's, also for two persons.
                Eg.FazitFrueherBeginn1 = "Sie sind heute " + m_fall.Kunde.Ergebnisse.Alter?.ToString() + " alt." + "\r\nDas Ansparkapital von " + Extensions.toEuroString(Eg.ErforderlichesVerrentungskapital, eStringFormatZero.value, false) + " soll in " + Ergebnis.DauerAnsparphase.ToString(AlterFormate.JahrenundMonaten) + " bis zum Alter " + m_fall.Kunde.Rentenangaben.Rentenbeginn.ToString(AlterFormate.JahreundMonate) + ", angespart werden." + "\r\n";
                Eg.FazitFrueherBeginn2 = "Neben der Höhe Ihrer monatlichen Ansparrate (" + Extensions.toEuroString(Eg.ErforderlicheZielsparrate, eStringFormatZero.value, false) + ") und der zu Grunde liegenden Anlagerendite von " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.RenditeSparrate, true);
                if ((m_fall.EingabenRuhestandsplanung.GetAnsparDynamik != 0) && (m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall != 0))
                {
                    Eg.FazitFrueherBeginn2 += " mit einer Dynamik von " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.GetAnsparDynamik, true) + " alle " + m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall + " Jahre";
                }
                // The null-conditional call yields null when DauerAnsparphase is null, and string
                // concatenation turns that into an empty part of the text.
                Eg.FazitFrueherBeginn2 += ", ist die Anlagedauer (" + Ergebnis.DauerAnsparphase?.ToString() + ") von entscheidender Bedeutung.";
                // Monate and Einmonat only choose the wording. The daily figure reads the delay
                // field directly.
                int Monate = m_fall.EingabenRuhestandsplanung.AufschubinMonaten;
                bool Einmonat = Monate == 1;
                // The daily loss assumes 30-day months. Example: a loss of 3000 over 2 months is
                // 3000 / 60 = 50 per day. With no loss the value is 0.
                double VerlustProTag = vv_Verlust > 0 ? vv_Verlust / (30 * m_fall.EingabenRuhestandsplanung.AufschubinMonaten) : 0;
                Eg.VerlustDurchAufschubTaeglich = VerlustProTag;
                // One month gets the singular wording "nur einen Monat". Other counts show the
                // number with "Monate".
                Eg.FazitFrueherBeginn3 = "Das bedeutet, der Aufschub um " + (Einmonat ? "nur einen" : Monate.ToString()) +
                    (Einmonat ? " Monat" : " Monate") + " kostet Sie täglich " + Extensions.toEuroString(VerlustProTag, eStringFormatZero.value, false) + ".";
                Eg.kkFrueherBeginnSparrate.Leeren();
                // This rate schedule starts late by the delay and runs up to m_ruhestandsbeginn.
                // FrueherBeginnSparrate is the rate needed to still reach the same capital.
                Eg.kkFrueherBeginnSparrate.AddZahlungen(
                    m_beginnPrognose.AddMonths(m_fall.EingabenRuhestandsplanung.AufschubinMonaten),
                    m_ruhestandsbeginn,
                    0.01,
                    0,
                    1,
                    eZahlungsweise.Monat,
                    "Rate");
                Eg.kkFrueherBeginnSparrate.Sortieren();
                ks.Clear();
                UebernehmeSteuernUndKosten(m_fall.EingabenRuhestandsplanung.SteuernZielsparrate, ks);
                // This uses the same increase, interval and target as ErforderlicheZielsparrate,
                // but with a start shifted by the delay. With AufschubinMonaten 0, the schedule
                // starts at m_beginnPrognose.
                Eg.FrueherBeginnSparrate = Eg.kkFrueherBeginnSparrate.BestimmeRate(
                    m_fall.EingabenRuhestandsplanung.RenditeSparrate,
                    m_fall.EingabenRuhestandsplanung.GetAnsparDynamik,
                    m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall,
                    Eg.ErforderlichesVerrentungskapital,
                    ks);
                // Example: a required rate of 300 and a rate of 320 after the delay give "steigt
                // dann von 300 um 20 auf 320", with each amount in euro format.
                Eg.FazitFrueherBeginnSparrate = "Die benötigte Sparrate steigt dann von " + Extensions.toEuroString(Eg.ErforderlicheZielsparrate, eStringFormatZero.value, false) + " um " + Extensions.toEuroString(Eg.FrueherBeginnSparrate - Eg.ErforderlicheZielsparrate, eStringFormatZero.value, false) + " auf " + Extensions.toEuroString(Eg.FrueherBeginnSparrate, eStringFormatZero.value, false) + ".";
                mstw.Start("Früher Beginn");
                mstw.Start("Werte setzen");
                // AktuellesJahr defaults to the retirement year, but only when a retirement start
                // is set and no year has been chosen yet (value 0).
                if (m_fall.Kunde.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt != 0)
                {
                    // A year already chosen is kept across runs, and only 0 is replaced.
                    if (m_fall.EingabenRuhestandsplanung.AktuellesJahr == 0)
                    {
                        m_fall.EingabenRuhestandsplanung.AktuellesJahr = Ergebnis.RentenbeginnJahr;
                    }
                }
                // SetAktuellesJahr runs on every pass with the stored year, whether or not that
                // year was just defaulted.
                SetAktuellesJahr(m_fall.EingabenRuhestandsplanung.AktuellesJahr, true);
                // The text combines the entered purchasing power, the inflation rate and
                // GewuenschteKaufkraft as the inflated need at retirement start.
                Eg.ErklaerungGewuenschteKaufkraft = "Ein entscheidender Planungsparameter ist die gewünschte monatliche Kaufkraft, die ab dem Ruhestandsbeginn in " + Ergebnis.RentenbeginnJahr + " zur Verfügung stehen soll. Basierend auf der gewünschten monatlichen Kaufkraft von " + Extensions.toEuroString(m_fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand, eStringFormatZero.value, false) + " und einer Teuerungsrate von " + Extensions.toProzentString(m_fall.Inflationsrate, true) + " p. a. bis zum Ruhestandsbeginn ergibt sich ein Bedarf von " + Extensions.toEuroString(Eg.GewuenschteKaufkraft, eStringFormatZero.value, false) + ".";
                Eg.ErklaerungGewuenschteKaufkraft2 = "Dieser Bedarf wird in den Folgejahren des Ruhestandsbeginns mit einer Teuerungsrate von " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.EntnahmeDynamik, true) + " p. a. ab Ruhestandsbeginn hochgerechnet.";
                if (m_fall.AnzahlPersonen == 2)
                {
                    // The single-person sentence is added only for two persons whose last years
                    // differ and whose share is not 100. The period runs from the earlier last
                    // year to the later one.
                    if (Ergebnis.LetztesJahrKunde != Ergebnis.LetztesJahrPartner)
                    {
                        // A share of exactly 100 means the full purchasing power is kept for one
                        // person, so the sentence is left out.
                        if (m_fall.EingabenRuhestandsplanung.AnteilgewunschteKaufkraftPartner != 100)
                        {
                            Eg.ErklaerungGewuenschteKaufkraft2 += "\r\n\r\nFür den Zeitraum von ";
                            // Example: a client last year of 2055 and a partner last year of 2062
                            // give "von 2055 bis 2062".
                            if (Ergebnis.LetztesJahrPartner > Ergebnis.LetztesJahrKunde)
                            {
                                Eg.ErklaerungGewuenschteKaufkraft2 += Ergebnis.LetztesJahrKunde + " bis " + Ergebnis.LetztesJahrPartner + " ";
                            }
                            else
                            {
                                Eg.ErklaerungGewuenschteKaufkraft2 += Ergebnis.LetztesJahrPartner + " bis " + Ergebnis.LetztesJahrKunde + " ";
                            }
                            Eg.ErklaerungGewuenschteKaufkraft2 += "muss die Kaufkraft nur noch für eine Person zur Verfügung stehen. Da sich hierdurch Kosten wie z. B. die Lebenshaltung reduzieren wird für diesen Zeitraum nur noch " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.AnteilgewunschteKaufkraftPartner, true) + " der gewünschten Kaufkraft berücksichtigt.";
                        }
                    }
                }
                Eg.ErklaerungGewuenschteKaufkraft2 += " Einen genauen Verlauf zeigt die nachfolgende Grafik.";
                Eg.ErklaerungVersorgungsLuecke = "Die zur Verfügung stehenden Rentenleistungen werden aus den erfassten Versorgungen in den Schichten (1 bis 3) sowie ggf. vorhandener Bruttoeinkünfte nach Abzug von Steuern und Sozialabgaben ermittelt.";
                Eg.ErklaerungVersorgungsLuecke2 = "Die verbleibenden Nettoeinnahmen (nach Steuern und SV) werden gegen die zuvor ermittelte gewünschte Kaufkraft gerechnet und ergibt die Versorgungslücke. Die Grafik veranschaulicht die Entwicklung der Versorgungslücke Jahr für Jahr.";
                Eg.ErklaerungBedarf = "Um den jährlichen Bedarf decken zu können wird zum Ruhestandsbeginn in " + Ergebnis.RentenbeginnJahr + " ein Kapital (Rentenbarwert) von " + Extensions.toEuroString(Eg.VerrentungskapitalGesamt, eStringFormatZero.value, false) + " benötigt, das zu jährlich " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase, true) + " angelegt wird. Um die Kaufkraft Ihrer Entnahme während Ihres Ruhestandes möglichst zu erhalten, berücksichtigen wir nach Ihrem Wunsch eine jährlich um " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.EntnahmeDynamik, true) + " steigende Entnahme. ";
                // A Restkapital of 0 is worded as used up by BerechnungBisZeitpunkt. Any other
                // value is named as the remaining capital.
                if (m_fall.EingabenRuhestandsplanung.Restkapital == 0)
                {
                    Eg.ErklaerungBedarf += "Durch die Entnahme wird das Verrentungskapital bis " + Fall.Ergebnisse.BerechnungBisZeitpunkt.ToString("MM.yyyy") + " verzehrt.";
                }
                else
                {
                    Eg.ErklaerungBedarf += "Durch die Entnahme wird sich das Verrentungskapital bis " + Fall.Ergebnisse.BerechnungBisZeitpunkt.ToString("MM.yyyy") + " auf den Betrag von " + Extensions.toEuroString(m_fall.EingabenRuhestandsplanung.Restkapital, eStringFormatZero.value, false) + " (Restkapital) reduzieren.";
                }
                // The text is built only if liquid assets, accumulation value and present value
                // together are positive. ", sowie" joins the parts only when both kinds are
                // present.
                if ((Eg.Nettoeinkuenfte_zum_Rentenbeginn + Eg.Wert_kkAnsparphase + Eg.VorhandeneBarwerte) > 0)
                {
                    Eg.ErklaerungVorhandenesKapital = "Da Ihnen zum Ruhestandsbeginn ";
                    // If only liquid assets and accumulation value are positive, the present-value
                    // clause is skipped. If only the present value is positive, the text goes
                    // straight to "ein Nettobarwert".
                    if ((Eg.Nettoeinkuenfte_zum_Rentenbeginn + Eg.Wert_kkAnsparphase) > 0)
                    {
                        Eg.ErklaerungVorhandenesKapital += "bereits " + Extensions.toEuroString(Eg.Nettoeinkuenfte_zum_Rentenbeginn + Eg.Wert_kkAnsparphase, eStringFormatZero.value, false) + " aus anderen Quellen zur Verfügung stehen";
                        // ", sowie" is added only when a present-value clause follows.
                        if (Eg.VorhandeneBarwerte > 0)
                        {
                            Eg.ErklaerungVorhandenesKapital += ", sowie ";
                        }
                    }
                    if (Eg.VorhandeneBarwerte > 0)
                    {
                        Eg.ErklaerungVorhandenesKapital += "ein Nettobarwert von " + Extensions.toEuroString(Eg.VorhandeneBarwerte, eStringFormatZero.value, false) + " aus zukünftigen Zahlungen berücksichtigt wird";
                    }
                    // The reduced figure is VerrentungskapitalGesamt minus liquid assets,
                    // accumulation value and present value. Given how VorhandeneBarwerte is
                    // derived, it equals ErforderlichesVerrentungskapital plus the lump sum at
                    // retirement. Example: 500000 - 20000 - 10000 - 140000 = 330000 = 300000 +
                    // 30000.
                    Eg.ErklaerungVorhandenesKapital += ", vermindert sich Ihr erforderlicher Kapitalbedarf von " + Extensions.toEuroString(Eg.VerrentungskapitalGesamt, eStringFormatZero.value, false) + " auf " + Extensions.toEuroString(Eg.VerrentungskapitalGesamt - Eg.Nettoeinkuenfte_zum_Rentenbeginn - Eg.Wert_kkAnsparphase - Eg.VorhandeneBarwerte, eStringFormatZero.value, false) + ".";
                }
                else
                {
                    Eg.ErklaerungVorhandenesKapital = "Da keine Einkünfte zum Ruhestandsbeginn zur Verfügung stehen entfällt dieser Punkt.";
                }
                // Both sentences use the capital including the lump sum, the same figure as in the
                // reduced-need text. ZielEinmalanlage is the single payment solved for that
                // capital.
                Eg.ErklaerungErforderlicheEinmalanlage = "Um das erforderliche Verrentungskapital von " + Extensions.toEuroString(Eg.ErforderlichesVerrentungskapital + Eg.Einmalanlage_zum_Ruhestandsbeginn, eStringFormatZero.value, false) + " zu Ihrem Ruhestandsbeginn in " + Eg.GewuensterRentenbeginnZeitpunkt.ToString("MM.yyyy") + " verfügbar zu haben, müssten Sie für die kommenden " + m_fall.Ergebnisse.DauerAnsparphase?.ToString() + " ab heute " + Extensions.toEuroString(Eg.ZielEinmalanlage, eStringFormatZero.value, false) + " zu " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.RenditeZieleinmalanlage, true) + " dauerhaft anlegen. Dann wäre keine weitere Ansparung erforderlich." +
                    "\r\n\r\nSollte diese Anlagesumme zurzeit nicht zur Verfügung stehen, muss das benötigte Kapital von " + Extensions.toEuroString(Eg.ErforderlichesVerrentungskapital + Eg.Einmalanlage_zum_Ruhestandsbeginn, eStringFormatZero.value, false) + " innerhalb der nächsten " + m_fall.Ergebnisse.DauerAnsparphase?.ToString() + ", bis zum Beginn Ihres Ruhestandes in " + Eg.GewuensterRentenbeginnZeitpunkt.ToString("MM.yyyy") + " angespart werden.";
                // A required capital of 0 or less counts as over-provision, and this takes
                // priority over the existing lump-sum text.
                if (Eg.ErforderlichesVerrentungskapital <= 0)
                {
                    // Over-provision takes priority over an entered lump sum.
                    Eg.ErklaerungVorhandeneEinmalanlage = "Dieser Punkt entfällt, da eine Überversorgung vorliegt!";
                }
                else if (m_fall.EingabenRuhestandsplanung.GetEinmalanlage != 0)
                {
                    // This shows the entered lump sum and its gross return. It then shows how
                    // ErforderlichesVerrentungskapital plus the lump sum shrinks to
                    // ErforderlichesVerrentungskapital.
                    Eg.ErklaerungVorhandeneEinmalanlage = "Sie beabsichtigen heute " + Extensions.toEuroString(m_fall.EingabenRuhestandsplanung.GetEinmalanlage, eStringFormatZero.value, false) + " als Einmalanlage für Ihren Ruhestand langfristig anzulegen. Für die nächsten " + m_fall.Ergebnisse.DauerAnsparphase?.ToString() + " rechnen Sie mit einer Rendite von " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.RenditeEinmalanlage, true) + " brutto." +
                        "\r\n\r\nDas erforderliche Verrentungskapital von " + Extensions.toEuroString(Eg.ErforderlichesVerrentungskapital + Eg.Einmalanlage_zum_Ruhestandsbeginn, eStringFormatZero.value, false) + " vermindert sich unter Berücksichtigung des Betrages von " + Extensions.toEuroString(Eg.Einmalanlage_zum_Ruhestandsbeginn, eStringFormatZero.value, false) + " aus Ihrer Einmalanlage auf ein nunmehr erforderliches Verrentungskapital von " + Extensions.toEuroString(Eg.ErforderlichesVerrentungskapital, eStringFormatZero.value, false) + " zum Ruhestandsbeginn.";
                }
                else
                {
                    Eg.ErklaerungVorhandeneEinmalanlage = "Dieser Punkt entfällt, da Sie keine Einmalanlage gewählt haben!";
                }
                Eg.ErklaerungZielsparrate = "Ebenso können Sie das benötigte Verrentungskapital von " + Extensions.toEuroString(Eg.ErforderlichesVerrentungskapital, eStringFormatZero.value, false) + " zum Ruhestandsbeginn in " + Eg.GewuensterRentenbeginnZeitpunkt.ToString("MM.yyyy") + " mit einer monatlichen Rate ansparen. Bei einer angenommenen Rendite von " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.RenditeSparrate, true);

                // The increase wording appears only when both the interval and the rate are
                // positive.
                if (m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall > 0)
                {
                    if (m_fall.EingabenRuhestandsplanung.GetAnsparDynamik > 0)
                    {
                        // Example: interval 2 and increase 3 give " und einer 2-jährlichen
                        // Erhöhung der Sparrate um " followed by the formatted percent.
                        Eg.ErklaerungZielsparrate += " und einer " + m_fall.EingabenRuhestandsplanung.AnsparDynamikIntervall + "-jährlichen Erhöhung der Sparrate um " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.GetAnsparDynamik, true) + ",";
                    }
                }
                Eg.ErklaerungZielsparrate += " beträgt die monatliche Anfangsrate " + Extensions.toEuroString(Eg.ErforderlicheZielsparrate, eStringFormatZero.value, false) + ".";
                // The value is non-zero only when the flat rate was computed, that is when both
                // increase and interval are non-zero.
                if (Eg.ErforderlicheZielsparrateOhneDynamik != 0)
                {
                    Eg.ErklaerungZielsparrate += " Ohne die Dynamik wird eine konstante Sparrate von " + Extensions.toEuroString(Eg.ErforderlicheZielsparrateOhneDynamik, eStringFormatZero.value, false) + " benötigt.";
                }
                // The daily figure here is recomputed as VerlustDurchAufschub / (30 *
                // AufschubinMonaten), the same 30-day rule as VerlustProTag.
                Eg.TextFaktorZeit = "Das benötigte Verrentungskapital von " + Extensions.toEuroString(Eg.ErforderlichesVerrentungskapital, eStringFormatZero.value, false) + " soll in " + m_fall.Ergebnisse.DauerAnsparphase.ToString(AlterFormate.JahrenundMonaten) + " angespart werden. Wenn Sie den Beginn Ihres Sparens von " + Extensions.toEuroString(Eg.ErforderlicheZielsparrate, eStringFormatZero.value, false) + " nur um " + m_fall.EingabenRuhestandsplanung.AufschubinMonaten + " Monat(e) aufschieben, beträgt der entgangene Vermögenszuwachs " + Extensions.toEuroString(Eg.VerlustDurchAufschub, eStringFormatZero.value, false) + ". Das entspricht " + Extensions.toEuroString(Eg.VerlustDurchAufschub / (30 * m_fall.EingabenRuhestandsplanung.AufschubinMonaten), eStringFormatZero.value, false) + " täglich.";
                // Gross income is shown either in the "Versorgungssituation" view or when
                // explicitly switched on.
                if (m_fall.EingabenRuhestandsplanung.SwitchValue == eDarstellungRuhestandsdisplay.Versorgungssituation || m_fall.EingabenRuhestandsplanung.ZeigeBruttoEinkuenfteDisplay)
                {
                    Eg.ZeigeBruttoeinkuenfteDisplay = eVisibility.Visible;
                }
                else
                {
                    Eg.ZeigeBruttoeinkuenfteDisplay = eVisibility.Collapsed;
                }
                // This text goes to Ergebnis, not Eg. The verbatim literal keeps its blank lines
                // as paragraph breaks, and only the payout return is inserted.
                Ergebnis.HinweisKapitalkonto = @"Mittels des fiktiven Kapitalkontos wird das zum Ruhestandsbeginn erforderliche Verrentungskapital ermittelt, das erforderlich ist, um den gesamten Kapitalbedarf in der Ruhestandsphase zu finanzieren.

Bei der Gesamtbetrachtung der Einnahmen und Ausgaben werden alle positiven Einkünfte (nach Steuern und SV), sowie Ausgaben und Entnahmen, bzw. in der Ruhestandsphase der ermittelte Netto Bedarf (erforderliche monatliche Kaufkraft nach Inflation) auf dem fiktiven Kapitalkonto monatlich saldiert und fortgeschrieben. Sofern sich ein positiver Saldo errechnet, wird dieser mit " + Extensions.toProzentString(m_fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase, true) + @" verzinst. Habenzinsen werden dem Kapitalkonto am Ende eines Jahres gutgeschrieben. Die Versteuerung erfolgt nach (Auswahl gem. Optionen). Ein negativer Saldo, der i.d.R. dadurch entsteht, dass der vorgegebene Ruhestandsbedarf oder die Ausgaben größer sind als die gebuchten Einnahmen wird nicht negativ verzinst, da kein Kredit zur Ausfinanzierung des Bedarfs vorgesehen ist.

Auszahlungen/Einnahmen aus Versorgungsverträgen und Vermögensanlagen, die vor dem Ruhestandsbeginn zufließen, werden dem Kapitalkonto ebenfalls gutgeschrieben. Sind ab Ruhestandsbeginn die Einnahmen kleiner als die geplanten Entnahme/Ausgaben  und/oder die erforderliche monatliche Kaufkraft nach Inflation, so wird die verbleibende Differenz als Bedarf dem Kapitalkonto entnommen, solange hier ein positiver Saldo als Guthaben verfügbar ist.

Ist der Bedarf im Ruhestand größer als die erwarteten Einnahmen so baut sich auf dem fiktiven Kapitalkonto ein negativer Saldo auf. Dieser negative Saldo ergibt das erforderliche Verrentungskapital  welches der Barwert aller geplanten Entnahmen/Ausgaben bzw. der erforderlichen mtl. Kaufkraft ab Ruhestandsbeginn ist.";

                mstw.Stop();
                mstw.WriteDebug();
                // VervollstaendigeErgebnis runs last. It fills the balance list from
                // Ergebnis.Jahre, not from gre_lst.
                VervollstaendigeErgebnis();
            }
        }

        /// <summary>
        /// Baut den monatlichen Zahlungsstrom des fiktiven Kapitalkontos aus den Jahresergebnissen
        /// der Planung, je Monat vom Beginn bis zum Monat vor dem Berechnungsende (m_berechnungsende):
        /// vor dem Ruhestandsbeginn (m_ruhestandsbeginn) werden die Auszahlungen aus Vorsorgen, die über das
        /// Netto ohne Vorsorgen hinaus zufließen, gutgeschrieben und die Ausgaben/Entnahmen
        /// belastet; ab dem Ruhestandsbeginn wird das Netto nach Steuern und SV abzüglich der
        /// erforderlichen Kaufkraft gebucht ("Einnahmen pro Monat") und die Annuität der Darlehen
        /// als eigene Entnahme ("Annuität Darlehen"). Mit abPrognosedatum beginnt der Strom im
        /// Monat des Prognosedatums (m_beginnPrognose), sonst beim Ruhestandsbeginn.
        /// </summary>
        private Finanzplaner.Rechner.Kapitalkonto ErstelleKapitalkonto(List<GuenstigerpruefungErgebnisse> jahre, bool abPrognosedatum, Ausgaben ausgaben)
        {
            Finanzplaner.Rechner.Kapitalkonto konto = new Finanzplaner.Rechner.Kapitalkonto();
            // With abPrognosedatum false the stream begins at m_ruhestandsbeginn instead. The call
            // in BerechneDisplay passes true.
            Finanzplaner.Allgemein.Date beginn = abPrognosedatum ? m_beginnPrognose : m_ruhestandsbeginn;
            for (int index = 0; index < jahre.Count; index++)
            {
                GuenstigerpruefungErgebnisse jahresErgebnis = jahre[index];
                // Row index and year go together: row 0 is Ergebnis.ErstesJahr, so the list passed
                // in must start at that year.
                int jahr = Ergebnis.ErstesJahr + index;
                // ausgabenMonate collects, for each month of this year, the sum over all active
                // expenses.
                double[] ausgabenMonate = new double[12];
                if (ausgaben != null)
                {
                    foreach (Ausgabe ausgabe in ausgaben.Liste)
                    {
                        // An inactive expense, or one whose stream, result, amounts or year entry
                        // is missing, yields null here and adds nothing. Example: two active
                        // expenses with 100 and 50 in March give ausgabenMonate[2] = 150.
                        JahresWert wert = ausgabe.Aktiv ? ausgabe.Zahlungsstrom?.Ergebnis?.Betraege?.JahresBetraege.Find(j => j.Jahr == jahr) : null;
                        if (wert != null)
                        {
                            for (int monat = 0; monat < 12; monat++)
                            {
                                ausgabenMonate[monat] += wert.Monate[monat];
                            }
                        }
                    }
                }
                for (int monat = 0; monat < 12; monat++)
                {
                    Finanzplaner.Allgemein.Date datum = new Finanzplaner.Allgemein.Date(jahr, monat + 1);
                    // Example: beginn 04.2025 and m_berechnungsende 12.2065 book 04.2025 through
                    // 11.2065. The end month itself is excluded.
                    if (datum < beginn || datum >= m_berechnungsende)
                    {
                        continue;
                    }
                    // Before m_ruhestandsbeginn the purchasing-power need is not booked. Only
                    // surplus from provisions and the expenses move the account.
                    if (datum < m_ruhestandsbeginn)
                    {
                        // Example: MonatsNettoSaldo 2500 and MonatsNetto_ohne_Vorsorgen 2000
                        // credit 500. A difference of 0 or less books nothing.
                        double ueberschuss = jahresErgebnis.MonatsNettoSaldo[monat] - jahresErgebnis.MonatsNetto_ohne_Vorsorgen[monat];
                        if (ueberschuss > 0)
                        {
                            konto.AddZahlung(datum, ueberschuss, "Einnahmen pro Monat");
                        }
                        if (ausgabenMonate[monat] != 0)
                        {
                            // Expenses are booked as negative amounts and only when non-zero, for
                            // example 150 becomes -150.
                            konto.AddZahlung(datum, -ausgabenMonate[monat], "Ausgaben");
                        }
                    }
                    else
                    {
                        // From m_ruhestandsbeginn on, an entry is booked every month, even at 0.
                        // Example: net 2000 against purchasing power 2900 books -900. This is why
                        // zero amounts reach the total gap account.
                        konto.AddZahlung(datum, jahresErgebnis.MonatsNettoSaldo[monat] - jahresErgebnis.GewuenschteKauftkraft[monat], "Einnahmen pro Monat");
                        // The yearly loan annuity is spread evenly over the months, for example
                        // 6000 gives -500 per month. It is booked only when non-zero and only from
                        // m_ruhestandsbeginn on.
                        double annuitaet = jahresErgebnis.ErgebnisJahr.Annuitaet_Darlehen / 12;
                        if (annuitaet != 0)
                        {
                            konto.AddZahlung(datum, -annuitaet, "Annuität Darlehen");
                        }
                    }
                }
            }
            konto.Sortieren();
            return konto;
        }

        /// <summary>
        /// Vervollständigt das Ergebnis nach dem Ruhestandsdisplay: für wen es dargestellt wird
        /// (Zuordnung des Schichtenvergleichs) und die Saldenliste der Planungsjahre ohne
        /// Vorschläge.
        /// </summary>
        private void VervollstaendigeErgebnis()
        {
            // For a single person the comparison assignment is ignored and the client is used.
            eZuordnung zuordnung = m_fall.AnzahlPersonen == 2 ? m_fall.SchichtenvergleichEingaben.Zuordnung : eZuordnung.Kunde;
            Kundenverwaltung.Erwachsener person = zuordnung == eZuordnung.Partner ? m_fall.Partner : m_fall.Kunde;
            // Null first or last names count as empty, and Trim removes the joining space. With no
            // name at all, DarstellungFuer is empty and the expert text has no name part.
            string name = ((person.Vorname ?? string.Empty) + " " + (person.Nachname ?? string.Empty)).Trim();
            Ergebnis.DarstellungFuer2 = zuordnung;
            Ergebnis.DarstellungFuer = name.Length > 0 ? "für " + name : string.Empty;
            Ergebnis.DarstellungFuerExpertenansicht = (zuordnung == eZuordnung.Partner ? "für den Partner" : "für den Kunden") + (name.Length > 0 ? " " + name : string.Empty);
            FuelleSaldenListe(Ergebnis.Jahre);
        }

        /// <summary>
        /// Saldenliste der Ruhestandsplanung: je Planungsjahr eine Zeile mit den Jahreswerten
        /// (SaldenListe) und eine mit den Monatsdurchschnitten, Jahreswert / 12 (SaldenListeMonat),
        /// dazu Summe und Durchschnitt der Jahreswerte.
        /// </summary>
        private void FuelleSaldenListe(List<GuenstigerpruefungErgebnisse> jahre)
        {
            // Both lists are cleared, so repeated runs replace the rows instead of appending to
            // them.
            Ergebnis.SaldenListe.Clear();
            Ergebnis.SaldenListeMonat.Clear();
            // summe holds the running totals; its Jahr is never set.
            InvestionsRechnerSaldoJahr summe = new InvestionsRechnerSaldoJahr();
            for (int index = 0; index < jahre.Count; index++)
            {
                GuenstigerpruefungErgebnisse e = jahre[index];
                InvestionsRechnerSaldoJahr jahr = new InvestionsRechnerSaldoJahr
                {
                    Jahr = Ergebnis.ErstesJahr + index,
                    Brutto = e.SummeBruttoeinnahmenJahr,
                    Steuern = e.SummeSteuernJahr,
                    SVAbgaben = e.Sozialversicherungsabgaben,
                    Nettoausgaben = e.MonatsAusgabenSumme,
                    NettoEinnahmen = e.SummeNettoSaldoJahr,
                    GewuenschteKaufkraft = e.Kaufkraft_Inflationsbereinigt,
                    SubstanzEntnahme = e.SubstanzEntnahmeJahr,
                    DiffNachEntnahme = e.DifferenzNachSubstanzEntnahme,
                };
                Ergebnis.SaldenListe.Add(jahr);
                // The monthly row divides each yearly figure by 12, for example a Brutto of 36000
                // becomes 3000.
                Ergebnis.SaldenListeMonat.Add(new InvestionsRechnerSaldoJahr
                {
                    Jahr = jahr.Jahr,
                    Brutto = jahr.Brutto / 12,
                    Steuern = jahr.Steuern / 12,
                    SVAbgaben = jahr.SVAbgaben / 12,
                    Nettoausgaben = jahr.Nettoausgaben / 12,
                    NettoEinnahmen = jahr.NettoEinnahmen / 12,
                    GewuenschteKaufkraft = jahr.GewuenschteKaufkraft / 12,
                    SubstanzEntnahme = jahr.SubstanzEntnahme / 12,
                    DiffNachEntnahme = jahr.DiffNachEntnahme / 12,
                });
                summe.Brutto += jahr.Brutto;
                summe.Steuern += jahr.Steuern;
                summe.SVAbgaben += jahr.SVAbgaben;
                summe.Nettoausgaben += jahr.Nettoausgaben;
                summe.NettoEinnahmen += jahr.NettoEinnahmen;
                summe.GewuenschteKaufkraft += jahr.GewuenschteKaufkraft;
                summe.SubstanzEntnahme += jahr.SubstanzEntnahme;
                summe.DiffNachEntnahme += jahr.DiffNachEntnahme;
            }
            // Max(1, ...) keeps the division defined: with no years every average is 0 / 1 = 0.
            // Example: Brutto values of 30000, 36000 and 42000 sum to 108000 and average 36000.
            int anzahl = Math.Max(1, jahre.Count);
            Ergebnis.SummeSaldenListe = summe;
            Ergebnis.DurchschnittSaldenListe = new InvestionsRechnerSaldoJahr
            {
                Brutto = summe.Brutto / anzahl,
                Steuern = summe.Steuern / anzahl,
                SVAbgaben = summe.SVAbgaben / anzahl,
                Nettoausgaben = summe.Nettoausgaben / anzahl,
                NettoEinnahmen = summe.NettoEinnahmen / anzahl,
                GewuenschteKaufkraft = summe.GewuenschteKaufkraft / anzahl,
                SubstanzEntnahme = summe.SubstanzEntnahme / anzahl,
                DiffNachEntnahme = summe.DiffNachEntnahme / anzahl,
            };
        }

        /// <summary>
        /// Füllt in jedem Planungsjahr (ohne und nach den Vorschlägen) die Versorgungssituation:
        /// die monatlichen Nettowerte der Zuflüsse des Jahres (ø-Monatswert, Jahreswert / 12, nach
        /// Steuern und Sozialabgaben) je Versorgungsquelle und als Tooltip-Text ihre Aufschlüsselung
        /// nach Verträgen und Einkünften; eine Quelle ohne Zufluss bekommt keinen Text.
        /// </summary>
        /// <param name="verwendeMonatlicheKostenFuerNetAufwand">Der Ausdruck übergibt 0; die Werte
        /// sind dann die Monatsdurchschnitte der Details.</param>
        public void SetTTTMonatswerteNetto(int verwendeMonatlicheKostenFuerNetAufwand)
        {
            // The same grouping runs over both year lists, the planning years without suggestions
            // and those after the suggestions.
            foreach (List<GuenstigerpruefungErgebnisse> jahre in new[] { Ergebnis.Jahre, Ergebnis.JahreNachOptimierung })
            {
                foreach (GuenstigerpruefungErgebnisse jahr in jahre)
                {
                    // There are nine buckets, one for each index Versorgungsquelle can return, so
                    // every detail lands in exactly one bucket.
                    List<GuenstigerpruefungZDetail>[] quellen = new List<GuenstigerpruefungZDetail>[9];
                    for (int i = 0; i < quellen.Length; i++)
                    {
                        quellen[i] = new List<GuenstigerpruefungZDetail>();
                    }
                    foreach (GuenstigerpruefungZDetail detail in jahr.ZDetails)
                    {
                        quellen[Versorgungsquelle(detail)].Add(detail);
                    }
                    GuenstigerpruefungErgebnisseVersorgungssituation v = jahr.Versorgungssituation;
                    string ttt;
                    // A bucket with no details gives a sum of 0 and a null tooltip text.
                    v.SonstigeEinkuenfte = SummeNetto(quellen[0], "Sonstige Einkünfte", out ttt);
                    v.SonstigeEinkuenfteTTT = ttt;
                    v.GesetzlicheRenten = SummeNetto(quellen[1], "Gesetzliche Renten", out ttt);
                    v.GesetzlicheRentenTTT = ttt;
                    v.Basisrente = SummeNetto(quellen[2], "Basisrente", out ttt);
                    v.BasisrenteTTT = ttt;
                    v.betrieblichenAV = SummeNetto(quellen[3], "Betriebliche Altersversorgung", out ttt);
                    v.betrieblichenAVTTT = ttt;
                    v.RiesterRenten = SummeNetto(quellen[4], "Riester-Renten", out ttt);
                    v.RiesterRentenTTT = ttt;
                    v.privateRentenversicherungen = SummeNetto(quellen[5], "Private Rentenversicherungen", out ttt);
                    v.privateRentenversicherungenTTT = ttt;
                    v.Lebensversicherungen = SummeNetto(quellen[6], "Lebensversicherungen", out ttt);
                    v.LebensversicherungenTTT = ttt;
                    v.Fondspolicen = SummeNetto(quellen[7], "Fondspolicen", out ttt);
                    v.FondspolicenTTT = ttt;
                    v.Geldanlagen = SummeNetto(quellen[8], "Geldanlagen/Fonds", out ttt);
                    v.GeldanlagenTTT = ttt;
                }
            }
        }

        /// <summary>
        /// Die Versorgungsquelle eines Zuflusses in der Reihenfolge der Versorgungssituation:
        /// 0 sonstige Einkünfte (auch alle Einnahmen), 1 gesetzliche und vergleichbare Renten,
        /// 2 Basisrente, 3 bAV, 4 Riester, 5 private Rentenversicherung, 6 Lebensversicherung,
        /// 7 fondsgebundene Policen, 8 Geldanlagen.
        /// </summary>
        private static int Versorgungsquelle(GuenstigerpruefungZDetail detail)
        {
            eVorsorgeart art = detail.Vorsorgeart;
            // Anything outside the payout phase goes to bucket 0, whatever its provision type.
            if (!detail.Auszahlungsphase)
                return 0;
            // The checks run in this order and the first match wins, so a type caught by an
            // earlier test never reaches a later one.
            if (VorsorgeartConverter.isGesetzlicheAltersvorsorge(art))
                return 1;
            if (art == eVorsorgeart.BasisRente)
                return 2;
            if (VorsorgeartConverter.isBAV(art))
                return 3;
            if (art == eVorsorgeart.RiesterRentePrivat || art == eVorsorgeart.RiesterRenteBetrieblich)
                return 4;
            if (art == eVorsorgeart.PrivateRentenversicherung || art == eVorsorgeart.PrivateRentenversicherungKW)
                return 5;
            if (art == eVorsorgeart.LebensversicherungKapitalgebunden)
                return 6;
            if (art == eVorsorgeart.LebensversicherungFondsgebunden || art == eVorsorgeart.PrivateRentenversicherungFondsgebunden || art == eVorsorgeart.PrivateRentenversicherungFondsgebundenKW)
                return 7;
            if (VorsorgeartConverter.isGeldanlage(art) || art == eVorsorgeart.InvestmentAuszahlplan)
                return 8;
            // Types matched by none of the tests also fall back to bucket 0.
            return 0;
        }

        /// <summary>
        /// The method adds up MonatswertNetto over all details. Example: 300 and 150 give 450, and
        /// the tooltip begins with the label, the formatted 450 and " netto mtl.", followed by the
        /// helper's text for the details.
        /// </summary>
        private static double SummeNetto(List<GuenstigerpruefungZDetail> details, string bezeichnung, out string ttt)
        {
            double summe = 0;
            foreach (GuenstigerpruefungZDetail detail in details)
            {
                summe += detail.MonatswertNetto;
            }
            // Empty details give a null tooltip, so a source without inflow shows no text.
            ttt = details.Count == 0 ? null : bezeichnung + ": " + summe.toEuroString() + " netto mtl." + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(details);
            return summe;
        }
    }
}
