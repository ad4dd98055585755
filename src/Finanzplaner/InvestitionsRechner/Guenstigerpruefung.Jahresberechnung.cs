/*
 * Computes one projection year of a household's income, tax and liquidity for the Kunde and, where
 * present, a Partner, and writes the results into a GuenstigerpruefungErgebnisse object. It first
 * sets the year values of contracts and expenses, then sums pensions and company-pension
 * contributions, works out social insurance and taxable income, and runs the comparison of
 * Vorsorgeaufwendungen. Income tax follows, either as one joint chain on the shared Steuern object
 * or per person through BerechneEinkommensteuerEinzeln, and after it the Riester caps and
 * allowances on the reused riesterRechner. It ends with the monthly statement, the capital account
 * and the net and difference figures. The capital account balance passes from one call to the next
 * through Eingaben.KapitalKontoJahresAnfang.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.InvestitionsRechner
{
    public sealed partial class Guenstigerpruefung
    {
        /// <summary>
        /// Computes one projection year, reading the year from Eingaben.Jahr. Besides ergebnisse it
        /// writes Eingaben.KapitalKontoJahresAnfang and the current values of all active contracts and
        /// expenses. For Riester contracts over the cap it also rewrites the stored yearly amount.
        /// Some result fields, such as the extraordinary burden, single-parent relief and loan
        /// interest, are set only on some branches. Values already in ergebnisse stay wherever
        /// those branches are not taken.
        /// </summary>
        private void BerechneJahr(GuenstigerpruefungErgebnisse ergebnisse, bool kapitalkontoBerechnen, bool ueberschussInKapitalkonto)
        {
            // Aktuelle Jahreswerte der Vorsorgen und Ausgaben setzen
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                // Every later section of this method reads aktuellerWert from these payment
                // streams, so this loop comes first. It sets those values for active contracts
                // only. Inactive contracts keep whatever an earlier call left there.
                if (vorsorge.Aktiv)
                {
                    // The contribution stream gets its values through SetzeAktuelleWerte with the
                    // year. The payout stream instead gets aktuellerWert by a direct year lookup
                    // in its Betraege table.
                    vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.SetzeAktuelleWerte(Eingaben.Jahr);
                    vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.aktuellerWert = vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr);
                }
            }

            foreach (Ausgabe ausgabe in Ausgaben.Liste)
            {
                if (ausgabe.Aktiv)
                {
                    // Expenses get the same direct year lookup, again only when they are active.
                    ausgabe.Zahlungsstrom.Ergebnis.aktuellerWert = ausgabe.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr);
                }
            }

            // These six local accumulators hold, for each person, the funded company-pension
            // contributions, the employer part and the commitment-type contributions. They feed
            // only the 4 % rule below and start at zero on every call.
            double bavBeitragKunde = 0d;
            double bavZusageKunde = 0d;
            double bavBeitragAGKunde = 0d;
            double bavBeitragPartner = 0d;
            double bavZusagePartner = 0d;
            double bavBeitragAGPartner = 0d;

            // The person results are reused across years, and the loops below add to them with +=.
            // This reset therefore has to run before any accumulation.
            SetzeSummenZurueck(ergebnisse.Kunde);
            SetzeSummenZurueck(ergebnisse.Partner);

            // Renten- und Nettoauszahlungen aus Einnahmen
            foreach (Einnahme einnahme in Einnahmen.Liste)
            {
                // Statutory disability, reduced-earning-capacity and survivor pensions count
                // toward the assigned person's summeRentenAuszahlung. An income assigned to
                // neither Kunde nor Partner adds to no sum here.
                if (einnahme.Einnahmeart == eEinnahmeart.GesetzlicheBerufsunfähigkeitsrente || einnahme.Einnahmeart == eEinnahmeart.GesetzlicheErwerbsminderungsrente || einnahme.Einnahmeart == eEinnahmeart.GesetzlicheHinterbliebenenrente)
                {
                    if (einnahme.Zuordnung == eZuordnung.Kunde)
                    {
                        ergebnisse.Kunde.summeRentenAuszahlung += einnahme.Zahlungsstrom.Ergebnis.aktuellerWert;
                    }
                    else if (einnahme.Zuordnung == eZuordnung.Partner)
                    {
                        ergebnisse.Partner.summeRentenAuszahlung += einnahme.Zahlungsstrom.Ergebnis.aktuellerWert;
                    }
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.GesetzlicheHalbwaisenrente)
                {
                    // A half-orphan pension is added twice, to the general pension sum and to
                    // summeHalbwaisenrente. Its own total is therefore part of
                    // summeRentenAuszahlung, not in addition to it.
                    if (einnahme.Zuordnung == eZuordnung.Kunde)
                    {
                        ergebnisse.Kunde.summeRentenAuszahlung += einnahme.Zahlungsstrom.Ergebnis.aktuellerWert;
                        ergebnisse.Kunde.summeHalbwaisenrente += einnahme.Zahlungsstrom.Ergebnis.aktuellerWert;
                    }
                    else if (einnahme.Zuordnung == eZuordnung.Partner)
                    {
                        ergebnisse.Partner.summeRentenAuszahlung += einnahme.Zahlungsstrom.Ergebnis.aktuellerWert;
                        ergebnisse.Partner.summeHalbwaisenrente += einnahme.Zahlungsstrom.Ergebnis.aktuellerWert;
                    }
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.Nettoeinkuenfte)
                {
                    // Net incomes go only to summeNettoAuszahlung. Their year value is taken out
                    // of the taxable income again further down.
                    if (einnahme.Zuordnung == eZuordnung.Kunde)
                    {
                        ergebnisse.Kunde.summeNettoAuszahlung += einnahme.Zahlungsstrom.Ergebnis.aktuellerWert;
                    }
                    else if (einnahme.Zuordnung == eZuordnung.Partner)
                    {
                        ergebnisse.Partner.summeNettoAuszahlung += einnahme.Zahlungsstrom.Ergebnis.aktuellerWert;
                    }
                }
            }

            // bAV-Beiträge und gesetzliche Renten aus Vorsorgen
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                if (!vorsorge.Aktiv)
                    continue;

                // For these five kinds of funded company pension, the employee contribution and
                // the employer part are summed apart, because the 4 % correction below needs both.
                if (vorsorge.Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || vorsorge.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AN_PSt || vorsorge.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AG_PSt || vorsorge.Vorsorgeart == eVorsorgeart.Pensionskasse || vorsorge.Vorsorgeart == eVorsorgeart.Pensionsfonds)
                {
                    if (vorsorge.Zuordnung == eZuordnung.Kunde)
                    {
                        bavBeitragKunde += vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert;
                        bavBeitragAGKunde += vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWertAG;
                    }
                    else if (vorsorge.Zuordnung == eZuordnung.Partner)
                    {
                        bavBeitragPartner += vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert;
                        bavBeitragAGPartner += vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWertAG;
                    }
                }
                else if (vorsorge.Vorsorgeart == eVorsorgeart.Pensionszusage || vorsorge.Vorsorgeart == eVorsorgeart.Direktzusage || vorsorge.Vorsorgeart == eVorsorgeart.UKasse)
                {
                    // Pension promises, direct commitments and support funds add only the employee
                    // value. No employer part is read for them, and they get their own 4 % cap
                    // below.
                    if (vorsorge.Zuordnung == eZuordnung.Kunde)
                    {
                        bavZusageKunde += vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert;
                    }
                    else if (vorsorge.Zuordnung == eZuordnung.Partner)
                    {
                        bavZusagePartner += vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert;
                    }
                }
                else if ((vorsorge.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente || vorsorge.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente_alt || vorsorge.Vorsorgeart == eVorsorgeart.Knappschaft || vorsorge.Vorsorgeart == eVorsorgeart.Kuenstlersozialkasse || vorsorge.Vorsorgeart == eVorsorgeart.Seekasse || vorsorge.Vorsorgeart == eVorsorgeart.LandwirtschaftlicheAlterskasse)
                    && vorsorge.ZahlungsstromAuszahlungsphase.Aktiv)
                {
                    // Statutory pensions and comparable funds add to the pension sum only while
                    // their payout stream is active. During contribution years this branch adds
                    // nothing for them.
                    if (vorsorge.Zuordnung == eZuordnung.Kunde)
                    {
                        ergebnisse.Kunde.summeRentenAuszahlung += vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.aktuellerWert;
                    }
                    else if (vorsorge.Zuordnung == eZuordnung.Partner)
                    {
                        ergebnisse.Partner.summeRentenAuszahlung += vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.aktuellerWert;
                    }
                }
                else if (vorsorge.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrenteFreiwilligerBeitrag)
                {
                    // Voluntary contributions to the statutory pension record both sides: the
                    // payout goes into the pension sum and the contribution into its own field.
                    // Unlike the branch above, the payout stream's Aktiv flag is not tested here.
                    if (vorsorge.Zuordnung == eZuordnung.Kunde)
                    {
                        ergebnisse.Kunde.summeRentenAuszahlung += vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.aktuellerWert;
                        ergebnisse.Kunde.GesetzlicheAltersrenteFreiwilligerBeitrag += vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert;
                    }
                    else if (vorsorge.Zuordnung == eZuordnung.Partner)
                    {
                        ergebnisse.Partner.GesetzlicheAltersrenteFreiwilligerBeitrag += vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert;
                        ergebnisse.Partner.summeRentenAuszahlung += vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.aktuellerWert;
                    }
                }
                else if (vorsorge.Vorsorgeart == eVorsorgeart.BerufsstaendigeVersorgung || vorsorge.Vorsorgeart == eVorsorgeart.BerufsstaendigeVersorgung_alt)
                {
                    // BerufsstaendigeVersorgung is assigned, not added. With several such
                    // contracts for one person, the last one in list order decides the value.
                    if (vorsorge.Zuordnung == eZuordnung.Kunde)
                    {
                        ergebnisse.Kunde.BerufsstaendigeVersorgung = vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.aktuellerWert;
                    }
                    else if (vorsorge.Zuordnung == eZuordnung.Partner)
                    {
                        ergebnisse.Partner.BerufsstaendigeVersorgung = vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.aktuellerWert;
                    }
                }
            }

            // Anrechnungsfähige bAV-Anteile (4 % der BBG)
            ergebnisse.Kunde.bAV_Anteil_SV_Anrechnungsfähig = Math.Min(bavBeitragKunde, ergebnisse.BBG_SV_Kunde * 0.04) + Math.Min(bavZusageKunde, ergebnisse.BBG_SV_Kunde * 0.04);
            // The social-insurance share caps the funded contributions and the commitment
            // contributions at 4 % of BBG_SV each and adds the two. The correction applies when
            // own plus employer contributions reach the 4 % line, there is an employer part, and
            // the person is none of GGF, freelancer, self-employed, civil servant, pensioner or
            // BU/EM recipient. The amount above 4 % is then subtracted. Example: a BBG of 90,000
            // gives 3,600; 3,000 own plus 1,000 employer gives 3,000 minus 400 = 2,600.
            if (bavBeitragKunde + bavBeitragAGKunde >= ergebnisse.BBG_SV_Kunde * 0.04 && bavBeitragAGKunde > 0d
                && !BerufsgruppeConverter.isGGF(Eingaben.Kunde.Berufsgruppe) && Eingaben.Kunde.Berufsgruppe != eBerufsgruppe.Freiberufler && Eingaben.Kunde.Berufsgruppe != eBerufsgruppe.Selbstaendiger
                && !BerufsgruppeConverter.isBeamter(Eingaben.Kunde.Berufsgruppe) && Eingaben.Kunde.Berufsgruppe != eBerufsgruppe.Rentner && Eingaben.Kunde.Berufsgruppe != eBerufsgruppe.BezieherEinerBUEM_Rente)
            {
                ergebnisse.Kunde.bAV_Anteil_SV_Anrechnungsfähig -= bavBeitragKunde + bavBeitragAGKunde - ergebnisse.BBG_SV_Kunde * 0.04;
            }
            // For tax, the full employee and commitment contributions count, with no 4 % cap and
            // no employer part.
            ergebnisse.Kunde.bAV_Anteil_Steuerlich_Anrechnungsfaehig = bavBeitragKunde + bavZusageKunde;

            // In a one-person household the Partner's bAV shares are not written here and keep
            // their earlier values.
            if (Eingaben.AnzahlPersonen == 2)
            {
                ergebnisse.Partner.bAV_Anteil_SV_Anrechnungsfähig = Math.Min(bavBeitragPartner, ergebnisse.BBG_SV_Partner * 0.04) + Math.Min(bavZusagePartner, ergebnisse.BBG_SV_Partner * 0.04);
                if (bavBeitragPartner + bavBeitragAGPartner >= ergebnisse.BBG_SV_Partner * 0.04 && bavBeitragAGPartner > 0d
                    && !BerufsgruppeConverter.isGGF(Eingaben.Partner.Berufsgruppe) && Eingaben.Partner.Berufsgruppe != eBerufsgruppe.Freiberufler && !BerufsgruppeConverter.isBeamter(Eingaben.Partner.Berufsgruppe)
                    && Eingaben.Partner.Berufsgruppe != eBerufsgruppe.Selbstaendiger && Eingaben.Partner.Berufsgruppe != eBerufsgruppe.Rentner && Eingaben.Partner.Berufsgruppe != eBerufsgruppe.BezieherEinerBUEM_Rente)
                {
                    ergebnisse.Partner.bAV_Anteil_SV_Anrechnungsfähig -= bavBeitragPartner + bavBeitragAGPartner - ergebnisse.BBG_SV_Partner * 0.04;
                }
                ergebnisse.Partner.bAV_Anteil_Steuerlich_Anrechnungsfaehig = bavBeitragPartner + bavZusagePartner;
            }

            // 120tel-Regelung bei Kapitalauszahlungen und Abfindungen
            ergebnisse.Kunde.beitrag120telRegelung = 0d;
            ergebnisse.Partner.beitrag120telRegelung = 0d;
            // Both 120th totals are zeroed just above, because this loop adds with +=. Only single
            // payouts (Zahlungsweise Einmal) of active contracts are looked at.
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                if (!vorsorge.Aktiv || vorsorge.ZahlungsstromAuszahlungsphase.Zahlungsweise != eZahlungsweise.Einmal)
                    continue;

                // In C#, && binds tighter than ||. A company pension (IsbAV) therefore always
                // qualifies. A life policy with capital option (ISLVmitKW) qualifies only when its
                // assigned person has health insurance type Freiwillig.
                if (vorsorge.IsbAV() || vorsorge.ISLVmitKW() && (vorsorge.Zuordnung == eZuordnung.Kunde && Eingaben.Kunde.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig || vorsorge.Zuordnung == eZuordnung.Partner && Eingaben.Partner.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig))
                {
                    DateTime beginn = vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet;
                    // The lump sum is spread over 120 months from the computed payout start. This
                    // year is in the window when it lies between the start year and the year
                    // reached 120 months later.
                    if (Eingaben.Jahr >= beginn.Year && Eingaben.Jahr <= beginn.AddMonths(120).Year)
                    {
                        // Each month takes one 120th, multiplied by the months of this year that
                        // fall in the window. Example: 120,000 paid out in October 2020 gives
                        // 1,000 a month. 2020 counts 13 − 10 = 3 months (3,000), 2030 counts 10
                        // (10,000), and every year in between counts 12 (12,000).
                        double beitrag = vorsorge.ZahlungsstromAuszahlungsphase.Betrag / 120d;
                        if (Eingaben.Jahr == beginn.Year)
                        {
                            beitrag *= 13d - beginn.Month;
                        }
                        else if (Eingaben.Jahr == beginn.AddMonths(120).Year)
                        {
                            beitrag *= beginn.Month;
                        }
                        else
                        {
                            beitrag *= 12d;
                        }

                        // A payout assigned to neither person adds nothing.
                        if (vorsorge.Zuordnung == eZuordnung.Kunde)
                        {
                            ergebnisse.Kunde.beitrag120telRegelung += beitrag;
                        }
                        else if (vorsorge.Zuordnung == eZuordnung.Partner)
                        {
                            ergebnisse.Partner.beitrag120telRegelung += beitrag;
                        }
                    }
                }
                else if (vorsorge.Vorsorgeart == eVorsorgeart.Abfindung)
                {
                    // A severance payment uses its own duration, AbfindungDauerFGKV.MonateGesamt
                    // from the contract results, in place of the fixed 120 months.
                    DateTime beginn = vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet;
                    if (Eingaben.Jahr >= beginn.Year && Eingaben.Jahr <= beginn.AddMonths(vorsorge.Ergebnisse.AbfindungDauerFGKV.MonateGesamt).Year)
                    {
                        int monate = 12;
                        if (beginn.Year == Eingaben.Jahr)
                        {
                            // The start year counts the months from the start month through
                            // December, so a start in October gives 3. The year reached after
                            // MonateGesamt months counts up to that month, and every other year
                            // counts 12.
                            monate = 13 - beginn.Month;
                        }
                        else if (beginn.AddMonths(vorsorge.Ergebnisse.AbfindungDauerFGKV.MonateGesamt).Year == Eingaben.Jahr)
                        {
                            monate = beginn.AddMonths(vorsorge.Ergebnisse.AbfindungDauerFGKV.MonateGesamt).Month;
                        }

                        // AbfindungAnteilFGKV is read as a percentage of LetztesBruttogehalt,
                        // taken once for each month counted. Example: 5 with 3 months and a salary
                        // of 4,000 gives 0.05 × 3 × 4,000 = 600.
                        double beitrag = vorsorge.Ergebnisse.AbfindungAnteilFGKV * 0.01 * monate * vorsorge.LetztesBruttogehalt;
                        if (vorsorge.Zuordnung == eZuordnung.Kunde)
                        {
                            ergebnisse.Kunde.beitrag120telRegelung += beitrag;
                        }
                        else if (vorsorge.Zuordnung == eZuordnung.Partner)
                        {
                            ergebnisse.Partner.beitrag120telRegelung += beitrag;
                        }
                    }
                }
            }

            // The contract loop further down fills these four totals with +=, so they are zeroed
            // here first for both persons.
            ergebnisse.Kunde.BeitraegeLV_ohne_Kapitalwahlrecht = 0d;
            ergebnisse.Kunde.BeitraegeLV_mit_Kapitalwahlrecht = 0d;
            ergebnisse.Kunde.BeitraegeLAK = 0d;
            ergebnisse.Kunde.Beitraege_sonstige_Vorsorgeaufwendungen = 0d;
            ergebnisse.Partner.BeitraegeLV_ohne_Kapitalwahlrecht = 0d;
            ergebnisse.Partner.BeitraegeLV_mit_Kapitalwahlrecht = 0d;
            ergebnisse.Partner.BeitraegeLAK = 0d;
            ergebnisse.Partner.Beitraege_sonstige_Vorsorgeaufwendungen = 0d;

            // Wage-replacement benefits and extraordinary income come from each person's yearly
            // income record. The tax runs later receive them as inputs separate from Einkommen.
            // The household values are the plain sums of both persons.
            ergebnisse.Kunde.ErgebnisJahr.Einkommensersatzleistungen = Einnahmen.GetJahreseinkuenfte(eZuordnung.Kunde).Einkommensersatzleistungen_ALG;
            ergebnisse.Kunde.ErgebnisJahr.AusserordentlicheEinkuenfte = Einnahmen.GetJahreseinkuenfte(eZuordnung.Kunde).AbfindungAusserordentlichEinkuenfte;
            ergebnisse.Partner.ErgebnisJahr.Einkommensersatzleistungen = Einnahmen.GetJahreseinkuenfte(eZuordnung.Partner).Einkommensersatzleistungen_ALG;
            ergebnisse.Partner.ErgebnisJahr.AusserordentlicheEinkuenfte = Einnahmen.GetJahreseinkuenfte(eZuordnung.Partner).AbfindungAusserordentlichEinkuenfte;
            ergebnisse.ErgebnisJahr.Einkommensersatzleistungen = ergebnisse.Kunde.ErgebnisJahr.Einkommensersatzleistungen + ergebnisse.Partner.ErgebnisJahr.Einkommensersatzleistungen;
            ergebnisse.ErgebnisJahr.AusserordentlicheEinkuenfte = ergebnisse.Kunde.ErgebnisJahr.AusserordentlicheEinkuenfte + ergebnisse.Partner.ErgebnisJahr.AusserordentlicheEinkuenfte;

            // Deductions are computed for the Kunde always and for the Partner only in a
            // two-person household. The household totals below still add both, so in a one-person
            // case the Partner adds whatever its fields hold.
            BerechneAbgabenPerson(Eingaben, ergebnisse, Eingaben.Kunde, ergebnisse.Kunde, eZuordnung.Kunde);
            if (Eingaben.AnzahlPersonen == 2)
            {
                BerechneAbgabenPerson(Eingaben, ergebnisse, Eingaben.Partner, ergebnisse.Partner, eZuordnung.Partner);
            }

            ergebnisse.ErgebnisJahr.Arbeitnehmer_Pauschbetrag = ergebnisse.Kunde.ErgebnisJahr.Arbeitnehmer_Pauschbetrag + ergebnisse.Partner.ErgebnisJahr.Arbeitnehmer_Pauschbetrag;
            ergebnisse.ErgebnisJahr.Werbungskosten = ergebnisse.Kunde.ErgebnisJahr.Werbungskosten + ergebnisse.Partner.ErgebnisJahr.Werbungskosten;
            ergebnisse.ErgebnisJahr.Abschreibungen = ergebnisse.Kunde.ErgebnisJahr.Abschreibungen + ergebnisse.Partner.ErgebnisJahr.Abschreibungen;
            ergebnisse.ErgebnisJahr.NichtUmlagefaehigeNebenkosten = ergebnisse.Kunde.ErgebnisJahr.NichtUmlagefaehigeNebenkosten + ergebnisse.Partner.ErgebnisJahr.NichtUmlagefaehigeNebenkosten;
            ergebnisse.ErgebnisJahr.PKV_Zuschuss = ergebnisse.Kunde.ErgebnisJahr.PKV_Zuschuss + ergebnisse.Partner.ErgebnisJahr.PKV_Zuschuss;
            ergebnisse.ErgebnisJahr.Sonderausgaben_Pauschbetrag = ergebnisse.Kunde.ErgebnisJahr.Sonderausgaben_Pauschbetrag + ergebnisse.Partner.ErgebnisJahr.Sonderausgaben_Pauschbetrag;

            // The list is emptied before BerechneSozialversicherung so that entries from an
            // earlier year do not stay in it.
            ergebnisse.SozialversicherungsabgabenListe.Clear();
            BerechneSozialversicherung(ergebnisse);

            // Summe aus allen Einkunftsarten
            ergebnisse.Kunde.ErgebnisJahr.Summe_aus_allen_Einkunftsarten = Einnahmen.mJahreseinkuenfteKunde.Zeitmonate + Einnahmen.mJahreseinkuenfteKunde.WeitereSteuerpflichtigeZufluesse;
            // The Kunde's sum starts from Zeitmonate plus further taxable inflows and replaces any
            // earlier value. The Partner's sum is set this way only with two persons.
            if (Eingaben.AnzahlPersonen == 2)
            {
                ergebnisse.Partner.ErgebnisJahr.Summe_aus_allen_Einkunftsarten = Einnahmen.mJahreseinkuenftePartner.Zeitmonate + Einnahmen.mJahreseinkuenftePartner.WeitereSteuerpflichtigeZufluesse;
            }

            // Payouts of active pension contracts are added on top, read for this year directly
            // from Betraege. A contract with no Betraege table (null) is skipped.
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                if (!vorsorge.Aktiv || !vorsorge.ZahlungsstromAuszahlungsphase.Aktiv || vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.Betraege == null)
                    continue;
                // In a one-person household only the Kunde's contracts count. Otherwise anything
                // not assigned to the Kunde is added to the Partner.
                if (Eingaben.AnzahlPersonen == 1 && vorsorge.Zuordnung != eZuordnung.Kunde)
                    continue;

                GuenstigerpruefungErgebnisJahr ergebnisJahr = vorsorge.Zuordnung == eZuordnung.Kunde ? ergebnisse.Kunde.ErgebnisJahr : ergebnisse.Partner.ErgebnisJahr;
                ergebnisJahr.Summe_aus_allen_Einkunftsarten += vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr);
            }

            // The variant without net incomes is taken before the clamp below, so it can be
            // negative. Example: a sum of 5,000 with net incomes of 8,000 gives −3,000 here, while
            // the sum itself stays 5,000.
            ergebnisse.Kunde.ErgebnisJahr.Summe_aus_allen_Einkunftsarten_ohne_Nettoeinkuenfte = ergebnisse.Kunde.ErgebnisJahr.Summe_aus_allen_Einkunftsarten - Einnahmen.mJahreseinkuenfteKunde.Nettoeinkuenfte;
            ergebnisse.Partner.ErgebnisJahr.Summe_aus_allen_Einkunftsarten_ohne_Nettoeinkuenfte = ergebnisse.Partner.ErgebnisJahr.Summe_aus_allen_Einkunftsarten - Einnahmen.mJahreseinkuenftePartner.Nettoeinkuenfte;
            // Only after that are negative sums raised to 0, so the household total never includes
            // a negative person sum.
            if (ergebnisse.Kunde.ErgebnisJahr.Summe_aus_allen_Einkunftsarten < 0d)
            {
                ergebnisse.Kunde.ErgebnisJahr.Summe_aus_allen_Einkunftsarten = 0d;
            }
            if (ergebnisse.Partner.ErgebnisJahr.Summe_aus_allen_Einkunftsarten < 0d)
            {
                ergebnisse.Partner.ErgebnisJahr.Summe_aus_allen_Einkunftsarten = 0d;
            }
            ergebnisse.ErgebnisJahr.Summe_aus_allen_Einkunftsarten = ergebnisse.Kunde.ErgebnisJahr.Summe_aus_allen_Einkunftsarten + ergebnisse.Partner.ErgebnisJahr.Summe_aus_allen_Einkunftsarten;

            // Altersentlastungsbetrag
            ergebnisse.Kunde.ErgebnisJahr.AltersEntlastungsbetrag = Rechengroessen.AltersEntlastungsbetrag(Einnahmen.mJahreseinkuenfteKunde.BruttogehaltAN + Einnahmen.mJahreseinkuenfteKunde.UebrigerArbeitslohn + Einnahmen.mJahreseinkuenfteKunde.EinkuenfteSelbststaendigGesamt + Einnahmen.mJahreseinkuenfteKunde.MietKapitalLandForstEinkuenfte, Eingaben.Jahr, Eingaben.Kunde.Geburtsdatum);
            // The Altersentlastungsbetrag base is wages, other wage income, self-employment
            // income, and rental, capital, agricultural and forestry income. It is passed with the
            // year and the person's birth date. The Partner's value is set only with two persons.
            if (Eingaben.AnzahlPersonen == 2)
            {
                ergebnisse.Partner.ErgebnisJahr.AltersEntlastungsbetrag = Rechengroessen.AltersEntlastungsbetrag(Einnahmen.mJahreseinkuenftePartner.BruttogehaltAN + Einnahmen.mJahreseinkuenftePartner.UebrigerArbeitslohn + Einnahmen.mJahreseinkuenftePartner.EinkuenfteSelbststaendigGesamt + Einnahmen.mJahreseinkuenftePartner.MietKapitalLandForstEinkuenfte, Eingaben.Jahr, Eingaben.Partner.Geburtsdatum);
            }
            ergebnisse.ErgebnisJahr.AltersEntlastungsbetrag = ergebnisse.Kunde.ErgebnisJahr.AltersEntlastungsbetrag + ergebnisse.Partner.ErgebnisJahr.AltersEntlastungsbetrag;

            // Versorgungsfreibetrag
            int versorgungsbeginnKunde = 0;
            double versorgungsbezuegeKunde = 0d;
            int versorgungsbeginnPartner = 0;
            double versorgungsbezuegePartner = 0d;
            // Versorgungsbezüge come only from civil-servant pensions, support funds, direct
            // commitments and pension promises whose payout runs in this year. Per person, the
            // earliest start year is passed on, and the amounts are Betrag × 12 summed over
            // contracts. Example: 1,500 starting 2030 and 500 starting 2032 give 24,000 with start
            // year 2030.
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                if (!vorsorge.Aktiv || !vorsorge.ZahlungsstromAuszahlungsphase.Aktiv)
                    continue;
                if (vorsorge.Vorsorgeart != eVorsorgeart.Beamtenpension && vorsorge.Vorsorgeart != eVorsorgeart.UKasse && vorsorge.Vorsorgeart != eVorsorgeart.Direktzusage && vorsorge.Vorsorgeart != eVorsorgeart.Pensionszusage)
                    continue;

                DateTime beginn = vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet;
                // The year has to lie between the computed start year and end year of the payout;
                // contracts outside that span are skipped.
                if (Eingaben.Jahr < beginn.Year || Eingaben.Jahr > vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.EndZeitpunktErrechnet.Year)
                    continue;

                if (vorsorge.Zuordnung == eZuordnung.Kunde)
                {
                    // 0 marks that no start year has been found yet. After that, only an earlier
                    // year replaces the stored one.
                    if (versorgungsbeginnKunde == 0 || beginn.Year < versorgungsbeginnKunde)
                    {
                        versorgungsbeginnKunde = beginn.Year;
                    }
                    versorgungsbezuegeKunde += vorsorge.ZahlungsstromAuszahlungsphase.Betrag * 12d;
                }
                else if (vorsorge.Zuordnung == eZuordnung.Partner)
                {
                    if (versorgungsbeginnPartner == 0 || beginn.Year < versorgungsbeginnPartner)
                    {
                        versorgungsbeginnPartner = beginn.Year;
                    }
                    versorgungsbezuegePartner += vorsorge.ZahlungsstromAuszahlungsphase.Betrag * 12d;
                }
            }

            // Any Versorgungsbezüge switch on both the Freibetrag and the flat 102. Without them,
            // both are set to 0, so values from an earlier year do not remain.
            if (versorgungsbezuegeKunde != 0d)
            {
                ergebnisse.Kunde.ErgebnisJahr.Versorgungsfreibetrag = Rechengroessen.VersorgungsFreibetragNeu(versorgungsbezuegeKunde, versorgungsbeginnKunde);
                ergebnisse.Kunde.ErgebnisJahr.PauschbetragVersorgungsbezuege = 102d;
            }
            else
            {
                ergebnisse.Kunde.ErgebnisJahr.Versorgungsfreibetrag = 0d;
                ergebnisse.Kunde.ErgebnisJahr.PauschbetragVersorgungsbezuege = 0d;
            }
            if (versorgungsbezuegePartner != 0d)
            {
                ergebnisse.Partner.ErgebnisJahr.Versorgungsfreibetrag = Rechengroessen.VersorgungsFreibetragNeu(versorgungsbezuegePartner, versorgungsbeginnPartner);
                ergebnisse.Partner.ErgebnisJahr.PauschbetragVersorgungsbezuege = 102d;
            }
            else
            {
                ergebnisse.Partner.ErgebnisJahr.Versorgungsfreibetrag = 0d;
                ergebnisse.Partner.ErgebnisJahr.PauschbetragVersorgungsbezuege = 0d;
            }
            ergebnisse.ErgebnisJahr.Versorgungsfreibetrag = ergebnisse.Kunde.ErgebnisJahr.Versorgungsfreibetrag + ergebnisse.Partner.ErgebnisJahr.Versorgungsfreibetrag;
            ergebnisse.ErgebnisJahr.PauschbetragVersorgungsbezuege = ergebnisse.Kunde.ErgebnisJahr.PauschbetragVersorgungsbezuege + ergebnisse.Partner.ErgebnisJahr.PauschbetragVersorgungsbezuege;

            // Entlastungsbetrag für Alleinerziehende
            int anzahlKinder = Fall.Kinder.AnzahlKinderMitKindergeldanspruch(Eingaben.Jahr, 12);
            // The single-parent relief goes to the Kunde only. It needs a marital status that is
            // not a two-person one and at least one child with a Kindergeld claim, counted for 12
            // months of this year.
            if (!FamilienstandConverter.is2Personen(Eingaben.Familienstand) && anzahlKinder > 0)
            {
                ergebnisse.Kunde.ErgebnisJahr.EntlastungsbetragfuerAlleinerziehende = Rechengroessen.EntlastungsbetragAlleinerziehende(Eingaben.Jahr, anzahlKinder);
            }
            ergebnisse.ErgebnisJahr.EntlastungsbetragfuerAlleinerziehende = ergebnisse.Kunde.ErgebnisJahr.EntlastungsbetragfuerAlleinerziehende + ergebnisse.Partner.ErgebnisJahr.EntlastungsbetragfuerAlleinerziehende;

            // The taxable-income list is rebuilt for this year. Both persons are computed, even in
            // a one-person household.
            ergebnisse.SteuerplichtigeEinkuenfteListe.Clear();
            BerechneSteuerpflichtigeEinkuenfte(eZuordnung.Kunde, ergebnisse);
            BerechneSteuerpflichtigeEinkuenfte(eZuordnung.Partner, ergebnisse);
            ergebnisse.ErgebnisJahr.bAV_Anteil_Steuerlich_Anrechnungsfaehig = ergebnisse.Kunde.ErgebnisJahr.bAV_Anteil_Steuerlich_Anrechnungsfaehig + ergebnisse.Partner.ErgebnisJahr.bAV_Anteil_Steuerlich_Anrechnungsfaehig;

            // Nicht oder nur anteilig steuerpflichtige Einnahmen abziehen
            foreach (Einnahme einnahme in Einnahmen.Liste)
            {
                // Inactive incomes and incomes with a Betrag of 0 are skipped. Every other income
                // below reduces the person's taxable income by its non-taxable part, using this
                // year's value from Betraege.
                if (!einnahme.Aktiv || einnahme.Zahlungsstrom.Betrag == 0d)
                    continue;

                // Any income not assigned to the Kunde is booked with the Partner.
                GuenstigerpruefungErgebnisPerson person = einnahme.Zuordnung == eZuordnung.Kunde ? ergebnisse.Kunde : ergebnisse.Partner;
                // Net incomes and private survivor pensions are treated as fully tax-free here, so
                // their whole year value is removed.
                if (einnahme.Einnahmeart == eEinnahmeart.Nettoeinkuenfte || einnahme.Einnahmeart == eEinnahmeart.PrivateHinterbliebnenRente)
                {
                    person.ErgebnisJahr.SteuerplichtigeEinkuenfte -= einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr);
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.GesetzlicheHalbwaisenrente)
                {
                    // The half-orphan pension is removed in full as well, although it was counted
                    // in the pension sum above.
                    person.ErgebnisJahr.SteuerplichtigeEinkuenfte -= einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr);
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.Ausgleichszahlung_P187_SGV_VI)
                {
                    // The equalisation payment stays taxable. It records a share of 50 and is
                    // moved into the person's AusserordentlicheEinkuenfte, which the tax runs
                    // receive apart from Einkommen. Nothing is subtracted from the taxable income.
                    einnahme.Ergebnisse.SteuerplichtigerAnteil = 50d;
                    person.ErgebnisJahr.AusserordentlicheEinkuenfte += einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr);
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.GesetzlicheErwerbsminderungsrente || einnahme.Einnahmeart == eEinnahmeart.GesetzlicheBerufsunfähigkeitsrente || einnahme.Einnahmeart == eEinnahmeart.BerufsunfaehigkeitsrenteSchicht1 || einnahme.Einnahmeart == eEinnahmeart.GesetzlicheHinterbliebenenrente || einnahme.Einnahmeart == eEinnahmeart.Dienstunfaehigkeitsrente)
                {
                    // These statutory and service-incapacity pensions keep a taxable share fixed
                    // by the year the payout started, and the rest is removed. Example: 12,000 a
                    // year with a share of 80 removes 12,000 × 20 × 0.01 = 2,400.
                    double anteil = Rechengroessen.Besteuerungsanteil(einnahme.Zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet.Year);
                    einnahme.Ergebnisse.SteuerplichtigerAnteil = anteil;
                    person.ErgebnisJahr.SteuerplichtigeEinkuenfte -= einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr) * (100d - anteil) * 0.01;
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.BerufsunfaehigkeitsrenteSchicht3 || einnahme.Einnahmeart == eEinnahmeart.Erwerbsunfaehigkeitsrente || einnahme.Einnahmeart == eEinnahmeart.Grundfähigkeitsrente)
                {
                    // Private disability and similar time-limited pensions use the Ertragsanteil
                    // for a limited life annuity. It is looked up by the full years between the
                    // computed payout start and end, as returned by AlterErgebnis.Erstelle.
                    int anteil = Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(AlterErgebnis.Erstelle(einnahme.Zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet, einnahme.Zahlungsstrom.Ergebnis.EndZeitpunktErrechnet, true).Jahre);
                    einnahme.Ergebnisse.SteuerplichtigerAnteil = anteil;
                    person.ErgebnisJahr.SteuerplichtigeEinkuenfte -= einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr) * (100d - anteil) * 0.01;
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.Verletztenrente || einnahme.Einnahmeart == eEinnahmeart.gesetzlichesPflegetagegeld || einnahme.Einnahmeart == eEinnahmeart.Pflegesachleistungen || einnahme.Einnahmeart == eEinnahmeart.privatePflegeversicherung)
                {
                    // Accident and care benefits count as wholly tax-free. Their full year value
                    // is removed and a share of 0 is recorded.
                    person.ErgebnisJahr.SteuerplichtigeEinkuenfte -= einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr);
                    einnahme.Ergebnisse.SteuerplichtigerAnteil = 0d;
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.privateUnfallrente)
                {
                    // The share depends on the person's age in whole years at payout start. The
                    // years computed here are tax years from 2005 on, so the Ertragsanteil table
                    // in force since 2005 applies, as for the lifelong kind.
                    int anteil = Rechengroessen.ErtragsanteilAb2005(einnahme.Zahlungsstrom.Ergebnis.BeginnAlter.Jahre);
                    einnahme.Ergebnisse.SteuerplichtigerAnteil = anteil;
                    person.ErgebnisJahr.SteuerplichtigeEinkuenfte -= einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr) * (100d - anteil) * 0.01;
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.privateUnfallrenteLebenslang)
                {
                    // The same table and the same age at payout start as for the time-limited
                    // accident pension above.
                    int anteil = Rechengroessen.ErtragsanteilAb2005(einnahme.Zahlungsstrom.Ergebnis.BeginnAlter.Jahre);
                    einnahme.Ergebnisse.SteuerplichtigerAnteil = anteil;
                    person.ErgebnisJahr.SteuerplichtigeEinkuenfte -= einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr) * (100d - anteil) * 0.01;
                }
                else if (einnahme.Einnahmeart == eEinnahmeart.Einkuenfte_aus_Gewerbebetrieb)
                {
                    // Business income uses the taxable share entered on the income itself and
                    // copies it into the income's results.
                    double anteil = einnahme.SteuerplichtigerAnteil;
                    einnahme.Ergebnisse.SteuerplichtigerAnteil = anteil;
                    person.ErgebnisJahr.SteuerplichtigeEinkuenfte -= einnahme.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr) * (100d - anteil) * 0.01;
                }
            }

            // The auxiliary computation works on ergebnisse as filled so far, so it must run after
            // the taxable incomes were reduced above. It also receives the contracts, the case and
            // the inputs.
            A.GuenstigerpruefungEinkuenfte hilfsrechnung = new A.GuenstigerpruefungEinkuenfte();
            hilfsrechnung.BerechneGesamtbetragDerEinkuenfte(ergebnisse, Vorsorgen, Fall, Eingaben);

            // Negative taxable incomes are clamped to 0 only after the auxiliary computation,
            // which may therefore see negative values.
            if (ergebnisse.Kunde.ErgebnisJahr.SteuerplichtigeEinkuenfte < 0d)
            {
                ergebnisse.Kunde.ErgebnisJahr.SteuerplichtigeEinkuenfte = 0d;
            }
            if (ergebnisse.Partner.ErgebnisJahr.SteuerplichtigeEinkuenfte < 0d)
            {
                ergebnisse.Partner.ErgebnisJahr.SteuerplichtigeEinkuenfte = 0d;
            }

            // Darlehen: abzugsfähige Zinsen und Annuität
            if (Fall.Darlehen.Liste.Count > 0 && Fall.Darlehen.Ergebnisse.Zahlungsjahre.Count > 0)
            {
                // The loan schedule is searched for this year's entry. The index stays −1 when the
                // year is outside the schedule, and then no loan value is written.
                int jahresIndex = -1;
                for (int index = 0; index < Fall.Darlehen.Ergebnisse.Zahlungsjahre.Count; index++)
                {
                    if (Eingaben.Jahr == Fall.Darlehen.Ergebnisse.Zahlungsjahre[index].Jahr)
                    {
                        jahresIndex = index;
                        break;
                    }
                }

                if (jahresIndex != -1)
                {
                    // Loan values are booked with the Kunde only. A zero amount leaves its field
                    // untouched, and a disagio is added on top of the deductible interest.
                    // Example: 3,000 deductible interest and 500 disagio give 3,500.
                    var zahlungsjahr = Fall.Darlehen.Ergebnisse.Zahlungsjahre[jahresIndex];
                    if (zahlungsjahr.ZinsenAbzugsfaehig != 0d)
                    {
                        ergebnisse.Kunde.ErgebnisJahr.steuerlichabzugsfaeigeZinsen = zahlungsjahr.ZinsenAbzugsfaehig;
                    }
                    if (zahlungsjahr.Disagio != 0d)
                    {
                        ergebnisse.Kunde.ErgebnisJahr.steuerlichabzugsfaeigeZinsen += zahlungsjahr.Disagio;
                    }
                    if (zahlungsjahr.JahresWert != 0d)
                    {
                        ergebnisse.Kunde.ErgebnisJahr.Annuitaet_Darlehen = zahlungsjahr.JahresWert;
                    }
                }
            }

            // The household totals are built after the clamp, so the taxable-income total contains
            // no negative person values.
            ergebnisse.ErgebnisJahr.steuerlichabzugsfaeigeZinsen = ergebnisse.Kunde.ErgebnisJahr.steuerlichabzugsfaeigeZinsen + ergebnisse.Partner.ErgebnisJahr.steuerlichabzugsfaeigeZinsen;
            ergebnisse.ErgebnisJahr.Annuitaet_Darlehen = ergebnisse.Kunde.ErgebnisJahr.Annuitaet_Darlehen + ergebnisse.Partner.ErgebnisJahr.Annuitaet_Darlehen;
            ergebnisse.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte = ergebnisse.Kunde.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte + ergebnisse.Partner.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte;
            ergebnisse.ErgebnisJahr.SteuerplichtigeEinkuenfte = ergebnisse.Kunde.ErgebnisJahr.SteuerplichtigeEinkuenfte + ergebnisse.Partner.ErgebnisJahr.SteuerplichtigeEinkuenfte;

            // Außergewöhnliche Belastungen
            double belastungKunde = Einnahmen.GetJahreseinkuenfte(eZuordnung.Kunde).Sonderausgabe;
            double belastungPartner = Einnahmen.GetJahreseinkuenfte(eZuordnung.Partner).Sonderausgabe;
            // For the extraordinary burden, ZumutbareBelastung gives a percentage of the
            // Gesamtbetrag der Einkünfte, and only the amount above that share counts. Example: a
            // Gesamtbetrag of 50,000 at 5 % gives 2,500, so a burden of 4,000 leaves 1,500 and
            // records 5.
            if (belastungKunde > 0d)
            {
                double zumutbarProzent = Rechengroessen.ZumutbareBelastung(ergebnisse.Kunde.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte, Eingaben.Familienstand, Fall.Kinder.AnzahlAktiveKinder);
                double zumutbar = zumutbarProzent * 0.01 * ergebnisse.Kunde.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte;
                if (belastungKunde > zumutbar)
                {
                    ergebnisse.Kunde.ErgebnisJahr.AussergewoehnlicheBelastung = belastungKunde - zumutbar;
                    ergebnisse.Kunde.ErgebnisJahr.AussergewoehnlicheBelastungZumutbar = zumutbarProzent;
                }
            }
            // The Partner is checked against Fall.AnzahlPersonen. The household figure then
            // compares the sum of both burdens with the household Gesamtbetrag, using the same
            // marital status and number of active children.
            if (Fall.AnzahlPersonen > 1 && belastungPartner > 0d)
            {
                double zumutbarProzent = Rechengroessen.ZumutbareBelastung(ergebnisse.Partner.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte, Eingaben.Familienstand, Fall.Kinder.AnzahlAktiveKinder);
                double zumutbar = zumutbarProzent * 0.01 * ergebnisse.Partner.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte;
                if (belastungPartner > zumutbar)
                {
                    ergebnisse.Partner.ErgebnisJahr.AussergewoehnlicheBelastung = belastungPartner - zumutbar;
                    ergebnisse.Partner.ErgebnisJahr.AussergewoehnlicheBelastungZumutbar = zumutbarProzent;
                }
            }
            if (belastungKunde + belastungPartner > 0d)
            {
                double zumutbarProzent = Rechengroessen.ZumutbareBelastung(ergebnisse.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte, Eingaben.Familienstand, Fall.Kinder.AnzahlAktiveKinder);
                double zumutbar = zumutbarProzent * 0.01 * ergebnisse.ErgebnisJahr.Gesamtbetrag_der_Einkuenfte;
                if (belastungKunde + belastungPartner > zumutbar)
                {
                    ergebnisse.ErgebnisJahr.AussergewoehnlicheBelastung = belastungKunde + belastungPartner - zumutbar;
                    ergebnisse.ErgebnisJahr.AussergewoehnlicheBelastungZumutbar = zumutbarProzent;
                }
            }

            // The disability lump sums come from the degree of disability and the blind flag. The
            // Partner's is set only when Fall has more than one person.
            ergebnisse.Kunde.ErgebnisJahr.PauschbetragFuerMenschenMitBehinderungen = Rechengroessen.PauschbetraegeFuerMenschenMitBehinderungen(Fall.Kunde.GradDerBehinderung, Fall.Kunde.BlindOderTaubblind);
            if (Fall.AnzahlPersonen > 1)
            {
                ergebnisse.Partner.ErgebnisJahr.PauschbetragFuerMenschenMitBehinderungen = Rechengroessen.PauschbetraegeFuerMenschenMitBehinderungen(Fall.Partner.GradDerBehinderung, Fall.Partner.BlindOderTaubblind);
            }
            ergebnisse.ErgebnisJahr.PauschbetragFuerMenschenMitBehinderungen = ergebnisse.Kunde.ErgebnisJahr.PauschbetragFuerMenschenMitBehinderungen + ergebnisse.Partner.ErgebnisJahr.PauschbetragFuerMenschenMitBehinderungen;

            // Beiträge zu Lebensversicherungen und Alterskassen
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                // Only active contracts with a nonzero current contribution, as set at the top of
                // this method, are sorted into the groups below.
                if (!vorsorge.Aktiv)
                    continue;
                if (Eingaben.AnzahlPersonen == 1 && vorsorge.Zuordnung != eZuordnung.Kunde)
                    continue;

                double beitrag = vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert;
                if (beitrag == 0d)
                    continue;

                // The Kunde is the default. The Partner is used only in a two-person household for
                // contracts assigned to the Partner.
                GuenstigerpruefungErgebnisPerson person = ergebnisse.Kunde;
                if (Eingaben.AnzahlPersonen == 2 && vorsorge.Zuordnung == eZuordnung.Partner)
                {
                    person = ergebnisse.Partner;
                }

                // Contracts whose contribution phase began before 2005 fall into the older
                // life-insurance groups. Pension policies without capital option go here, and
                // endowment policies and pension policies with capital option go to the next
                // branch. Because of continue, each contract lands in at most one group.
                if ((vorsorge.Vorsorgeart == eVorsorgeart.PrivateRentenversicherung || vorsorge.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungFondsgebunden)
                    && vorsorge.ZahlungsstromEinzahlungsphase.GetBeginnZeitpunktErrechnet.Year < 2005)
                {
                    person.BeitraegeLV_ohne_Kapitalwahlrecht += beitrag;
                    continue;
                }

                if ((vorsorge.Vorsorgeart == eVorsorgeart.LebensversicherungKapitalgebunden || vorsorge.Vorsorgeart == eVorsorgeart.LebensversicherungFondsgebunden || vorsorge.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungFondsgebundenKW || vorsorge.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW)
                    && vorsorge.ZahlungsstromEinzahlungsphase.GetBeginnZeitpunktErrechnet.Year < 2005)
                {
                    person.BeitraegeLV_mit_Kapitalwahlrecht += beitrag;
                    continue;
                }

                // Agricultural, seafarers', miners' and artists' funds go to BeitraegeLAK whatever
                // their start year.
                if (vorsorge.Vorsorgeart == eVorsorgeart.LandwirtschaftlicheAlterskasse || vorsorge.Vorsorgeart == eVorsorgeart.Seekasse || vorsorge.Vorsorgeart == eVorsorgeart.Knappschaft || vorsorge.Vorsorgeart == eVorsorgeart.Kuenstlersozialkasse)
                {
                    person.BeitraegeLAK += beitrag;
                }
            }

            // Other Vorsorgeaufwendungen are the entered amount plus the pre-2005 policies without
            // capital option. Those with capital option stay only in their own field.
            ergebnisse.Kunde.Beitraege_sonstige_Vorsorgeaufwendungen = Fall.Kunde.SVAngaben.SonstigeVorsorgeaufwendungen + ergebnisse.Kunde.BeitraegeLV_ohne_Kapitalwahlrecht;
            ergebnisse.Partner.Beitraege_sonstige_Vorsorgeaufwendungen = Fall.Partner.SVAngaben.SonstigeVorsorgeaufwendungen + ergebnisse.Partner.BeitraegeLV_ohne_Kapitalwahlrecht;

            // Günstigerprüfung der Vorsorgeaufwendungen
            GuenstigerpruefungEingabenIntern eingabenKunde = new GuenstigerpruefungEingabenIntern(ergebnisse.Kunde, Eingaben.Jahr, false);
            GuenstigerpruefungEingabenIntern eingabenPartner = new GuenstigerpruefungEingabenIntern(ergebnisse.Partner, Eingaben.Jahr, false);
            GuenstigerpruefungEingabenIntern eingabenGesamt;
            // Married or registered partners are compared together: the two input sets are
            // combined with +, and the year, the married flag and the household extraordinary
            // burden are set on the result. Otherwise the Kunde's set serves as the household set.
            if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(Eingaben.Familienstand))
            {
                eingabenGesamt = eingabenKunde + eingabenPartner;
                eingabenGesamt.Jahr = Eingaben.Jahr;
                eingabenGesamt.Verheiratet = true;
                eingabenGesamt.AussergewoehnlicheBelastungen = ergebnisse.ErgebnisJahr.AussergewoehnlicheBelastung;
            }
            else
            {
                eingabenGesamt = eingabenKunde;
            }

            // The per-person comparisons run only with two persons. The household comparison
            // always runs and fills ergebnisse.GPDetails, which the joint tax chain reads.
            if (Eingaben.AnzahlPersonen == 2)
            {
                Finanzplaner.Rechner.GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneGuenstigerpruefungVorsorgeaufwendungen(eingabenKunde, ergebnisse.Kunde.GPDetails, Eingaben.Jahr);
                Finanzplaner.Rechner.GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneGuenstigerpruefungVorsorgeaufwendungen(eingabenPartner, ergebnisse.Partner.GPDetails, Eingaben.Jahr);
            }
            Finanzplaner.Rechner.GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneGuenstigerpruefungVorsorgeaufwendungen(eingabenGesamt, ergebnisse.GPDetails, Eingaben.Jahr);

            // The household's deviation in taxable income is applied only in years before pension
            // start. In a non-marital partnership each person also gets their own deviation, up to
            // their own desired pension start.
            if (Fall.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommen != 0d && Eingaben.Jahr < Fall.Ergebnisse.Rentenbeginnzeitpunkt.Year)
            {
                ergebnisse.GPDetails.UebertrageEinkommensabweichung(Fall.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommen);
            }
            if (Eingaben.Familienstand == eFamilienstand.eheaehnlicheGemeinschaft)
            {
                if (Fall.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommenKunde != 0d && Eingaben.Jahr < Fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year)
                {
                    ergebnisse.Kunde.GPDetails.UebertrageEinkommensabweichung(Fall.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommenKunde);
                }
                if (Fall.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommenPartner != 0d && Eingaben.Jahr < Fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year)
                {
                    ergebnisse.Partner.GPDetails.UebertrageEinkommensabweichung(Fall.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommenPartner);
                }
            }

            // The deductible maximum and the resulting Einkommen come from the household
            // comparison. With two persons the same is done per person and stored both on the
            // person and in its year result.
            HoechtsBeitragErgebnis hoechstbetrag = Finanzplaner.Rechner.GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneHoechtsBeitrag(ergebnisse.GPDetails);
            ergebnisse.ErgebnisJahr.Einkommen = hoechstbetrag.Einkommen;
            ergebnisse.ErgebnisJahr.Abziehbarer_Hoechstbetrag = hoechstbetrag.Abziehbarer_Hoechstbetrag;
            if (Eingaben.AnzahlPersonen == 2)
            {
                hoechstbetrag = Finanzplaner.Rechner.GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneHoechtsBeitrag(ergebnisse.Kunde.GPDetails);
                ergebnisse.Kunde.ErgebnisJahr.Einkommen = hoechstbetrag.Einkommen;
                ergebnisse.Kunde.Abziehbarer_Hoechstbetrag = hoechstbetrag.Abziehbarer_Hoechstbetrag;
                ergebnisse.Kunde.ErgebnisJahr.Abziehbarer_Hoechstbetrag = hoechstbetrag.Abziehbarer_Hoechstbetrag;
                hoechstbetrag = Finanzplaner.Rechner.GuenstigerpruefungVorsorgeaufwendungenHelper.BerechneHoechtsBeitrag(ergebnisse.Partner.GPDetails);
                ergebnisse.Partner.ErgebnisJahr.Einkommen = hoechstbetrag.Einkommen;
                ergebnisse.Partner.Abziehbarer_Hoechstbetrag = hoechstbetrag.Abziehbarer_Hoechstbetrag;
                ergebnisse.Partner.ErgebnisJahr.Abziehbarer_Hoechstbetrag = hoechstbetrag.Abziehbarer_Hoechstbetrag;
            }

            // Einkommensteuer
            if (Eingaben.Familienstand != eFamilienstand.eheaehnlicheGemeinschaft)
            {
                // From here on Steuern is used for a chain of runs on the same inputs. Each Berechnen
                // reads the current Eingaben, and later runs change only Einkommen or
                // NeueRegelungAb2021. All other inputs set here stay in force for every run.
                Steuern.Eingaben.Jahr = Eingaben.Jahr;
                // The Splitting table needs two persons and a year not after either person's
                // Berechnung_bis year; otherwise the Grundtabelle is used. Example: end years 2050
                // and 2045 give Splitting through 2045 and Grundtabelle from 2046.
                if (Eingaben.AnzahlPersonen == 1)
                {
                    Steuern.Eingaben.Steuertabelle = eSteuerTabelle.Grundtabelle;
                }
                else if (Eingaben.Jahr <= Fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year && Eingaben.Jahr <= Fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year)
                {
                    Steuern.Eingaben.Steuertabelle = eSteuerTabelle.Splittingtabelle;
                }
                else
                {
                    Steuern.Eingaben.Steuertabelle = eSteuerTabelle.Grundtabelle;
                }

                // Church tax and federal state are taken from the Kunde alone. The child allowance
                // is requested for both persons (eZuordnung.Beide).
                Steuern.Eingaben.Kirchensteuerpflichtig = Eingaben.Kunde.Kirchensteuerpflichtig;
                Steuern.Eingaben.KirchensteuerKappung = Eingaben.Kunde.KirchensteuerKappung;
                Steuern.Eingaben.Bundesland = Eingaben.Kunde.BundeslandFuerKirchensteuer;
                Steuern.Eingaben.KinderFreibetrag = Kinder.GetKinderFreibetrag(-1, eZuordnung.Beide);
                // The first run uses the old-law Einkommen and serves as the baseline for the
                // first saving below.
                Steuern.Eingaben.Einkommen = ergebnisse.GPDetails.Ergebnis_AltesRecht.Einkommen;
                Steuern.Eingaben.Einkommensersatzleistungen = ergebnisse.ErgebnisJahr.Einkommensersatzleistungen;
                Steuern.Eingaben.AusserordentlicheEinkuenfte = ergebnisse.ErgebnisJahr.AusserordentlicheEinkuenfte;
                Steuern.Eingaben.NeueRegelungAb2021 = NeueRegelungAb2021;
                // The inflated tax table is used only when BerechneInflationierteSteuertabelle is
                // set; otherwise 0 selects today's tariff.
                if (Eingaben.BerechneInflationierteSteuertabelle)
                {
                    Steuern.Eingaben.Inflationierung_Steuertabelle = Eingaben.Inflationierung_Steuertabelle;
                }
                else
                {
                    Steuern.Eingaben.Inflationierung_Steuertabelle = 0d;
                }

                // These inputs are copied into ergebnisse so the tax basis can be shown with the
                // year.
                ergebnisse.Kinderfreibetrag = Kinder.GetKinderFreibetrag(-1, eZuordnung.Beide);
                ergebnisse.VerheiratetSteuern = Steuern.Eingaben.Steuertabelle == eSteuerTabelle.Splittingtabelle;
                ergebnisse.InflationierungSteuertabelle = Steuern.Eingaben.Inflationierung_Steuertabelle;

                // The baseline total and its tax without Soli (ESt plus KiSt) are kept for the
                // first comparison.
                Steuern.Berechnen();
                double steuerGesamt = Steuern.Ergebnisse.EstGesamt;
                double steuerOhneSoli = Steuern.Ergebnisse.ESt + Steuern.Ergebnisse.KiSt;

                // From 2007 the lower Einkommen of new law and JStG2007 is used; before 2007 only
                // new law applies. The saving from existing Vorsorgeaufwendungen is baseline tax
                // minus this tax, or 0 when not positive. Example: tax on 40,000 minus tax on
                // 38,000.
                if (Eingaben.Jahr >= 2007)
                {
                    Steuern.Eingaben.Einkommen = Math.Min(ergebnisse.GPDetails.Ergebnis_NeuesRecht.Einkommen, ergebnisse.GPDetails.Ergebnis_JStG2007.Einkommen);
                }
                else
                {
                    Steuern.Eingaben.Einkommen = ergebnisse.GPDetails.Ergebnis_NeuesRecht.Einkommen;
                }
                Steuern.Eingaben.Jahr = Eingaben.Jahr;
                Steuern.Berechnen();
                if (steuerGesamt - Steuern.Ergebnisse.EstGesamt > 0d)
                {
                    ergebnisse.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen = steuerGesamt - Steuern.Ergebnisse.EstGesamt;
                    ergebnisse.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_VorsorgeaufwendungenOhneSoli = steuerOhneSoli - Steuern.Ergebnisse.ESt - Steuern.Ergebnisse.KiSt;
                }
                else
                {
                    ergebnisse.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen = 0d;
                    ergebnisse.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_VorsorgeaufwendungenOhneSoli = 0d;
                }

                // The new-law result becomes the next baseline. The BEG saving is measured on top
                // of it and counts only from 2010.
                steuerGesamt = Steuern.Ergebnisse.EstGesamt;
                steuerOhneSoli = Steuern.Ergebnisse.ESt + Steuern.Ergebnisse.KiSt;
                Steuern.Eingaben.Einkommen = ergebnisse.GPDetails.Ergebnis_BEG.Einkommen;
                Steuern.Berechnen();
                if (steuerGesamt - Steuern.Ergebnisse.EstGesamt > 0d && Eingaben.Jahr >= 2010)
                {
                    ergebnisse.ErgebnisJahr.Steuerersparnis_aus_BEG = steuerGesamt - Steuern.Ergebnisse.EstGesamt;
                    ergebnisse.ErgebnisJahr.Steuerersparnis_aus_BEGOhneSoli = steuerOhneSoli - Steuern.Ergebnisse.ESt - Steuern.Ergebnisse.KiSt;
                }
                else
                {
                    ergebnisse.ErgebnisJahr.Steuerersparnis_aus_BEG = 0d;
                    ergebnisse.ErgebnisJahr.Steuerersparnis_aus_BEGOhneSoli = 0d;
                }

                // From here the runs use the household Einkommen produced by the
                // deductible-maximum step.
                Steuern.Eingaben.Einkommen = ergebnisse.ErgebnisJahr.Einkommen;
                Steuern.Berechnen();
                // The same Einkommen is taxed once without and once with NeueRegelungAb2021. From
                // 2021 the positive difference is stored as the Soli saving.
                Steuern.Eingaben.NeueRegelungAb2021 = false;
                Steuern.Berechnen();
                steuerGesamt = Steuern.Ergebnisse.EstGesamt;
                Steuern.Eingaben.NeueRegelungAb2021 = true;
                Steuern.Berechnen();
                if (steuerGesamt - Steuern.Ergebnisse.EstGesamt > 0d && Eingaben.Jahr >= 2021)
                {
                    ergebnisse.ErgebnisJahr.Steuerersparnis_Soli = steuerGesamt - Steuern.Ergebnisse.EstGesamt;
                }
                else
                {
                    ergebnisse.ErgebnisJahr.Steuerersparnis_Soli = 0d;
                }

                // The final run, with the flag on, supplies all values copied below.
                // CheckGrenzSteuerSatz is called after that run and before the copy.
                Steuern.Eingaben.NeueRegelungAb2021 = true;
                Steuern.Berechnen();
                Steuern.CheckGrenzSteuerSatz();

                ergebnisse.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist = Steuern.Ergebnisse.EstGesamt;
                ergebnisse.ErgebnisJahr.ESt = Steuern.Ergebnisse.ESt;
                ergebnisse.ErgebnisJahr.ESt5telR = Steuern.Ergebnisse.ESt5telR;
                ergebnisse.ErgebnisJahr.SteuerTabelle = Steuern.Ergebnisse.Steuertabelle;
                ergebnisse.ErgebnisJahr.KiSt = Steuern.Ergebnisse.KiSt;
                ergebnisse.ErgebnisJahr.Soli = Steuern.Ergebnisse.Soli;
                ergebnisse.ErgebnisJahr.Durchschnittssteuersatz = Steuern.Ergebnisse.Durchschnittssteuersatz;
                ergebnisse.ErgebnisJahr.KinderGeld = Steuern.Ergebnisse.Kindergeld;
                ergebnisse.ErgebnisJahr.Grenzsteuersatz = Steuern.Ergebnisse.Grenzsteuersatz;
                ergebnisse.ErgebnisJahr.ErgebnisGPKindergeldText = Steuern.Ergebnisse.ErgebnisGPText;
                ergebnisse.ErgebnisJahr.RueckzahlungKindergeld = Steuern.Ergebnisse.RueckzahlungKindergeld;
                // zu_versteuerndes_Einkommen starts from Einkommen. When the run reports a
                // Kindergeld repayment, the child allowance in euro is deducted and Kindergeld is
                // shown as 0; otherwise the allowance is shown as 0.
                ergebnisse.ErgebnisJahr.zu_versteuerndes_Einkommen = ergebnisse.ErgebnisJahr.Einkommen;
                if (ergebnisse.ErgebnisJahr.RueckzahlungKindergeld)
                {
                    ergebnisse.ErgebnisJahr.KinderFreibetragInEuro = Steuern.Ergebnisse.KinderFreibetragInEuro;
                    ergebnisse.ErgebnisJahr.zu_versteuerndes_Einkommen -= ergebnisse.ErgebnisJahr.KinderFreibetragInEuro;
                    ergebnisse.ErgebnisJahr.KinderGeld = 0d;
                }
                else
                {
                    ergebnisse.ErgebnisJahr.KinderFreibetragInEuro = 0d;
                }
            }
            else
            {
                // Non-marital partners are taxed one at a time with the Grundtabelle, and the
                // household tax is the sum of the two results.
                BerechneEinkommensteuerEinzeln(ergebnisse.Kunde, eZuordnung.Kunde);
                BerechneEinkommensteuerEinzeln(ergebnisse.Partner, eZuordnung.Partner);
                ergebnisse.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist = ergebnisse.Kunde.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist + ergebnisse.Partner.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist;
            }

            // Riester: Höchstbeiträge
            ergebnisse.Kunde.MaximalBeitrag_Riesterrente = 2100d;
            ergebnisse.Partner.MaximalBeitrag_Riesterrente = 2100d;
            // Each person starts with a cap of 2,100. A single person keeps it only when directly
            // entitled. When both or neither partner is directly entitled, both caps stay
            // unchanged.
            if (Eingaben.AnzahlPersonen == 1)
            {
                ergebnisse.Partner.MaximalBeitrag_Riesterrente = 0d;
                if (!Fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt)
                {
                    ergebnisse.Kunde.MaximalBeitrag_Riesterrente = 0d;
                }
            }
            else if (Fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt && !Fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt)
            {
                // When only one partner is directly entitled, the other keeps a cap only if ZahltSelbstInRiester
                // returns true for the entitled one.
                if (!ZahltSelbstInRiester(eZuordnung.Kunde, ergebnisse))
                {
                    ergebnisse.Partner.MaximalBeitrag_Riesterrente = 0d;
                }
            }
            else if (!Fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt && Fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt)
            {
                if (!ZahltSelbstInRiester(eZuordnung.Partner, ergebnisse))
                {
                    ergebnisse.Kunde.MaximalBeitrag_Riesterrente = 0d;
                }
            }

            // These hold the capped Riester contributions actually counted for each person this
            // year.
            double riesterKunde = 0d;
            double riesterPartner = 0d;
            // When both caps are 0, no contract is looked at, the two sums stay 0, and the
            // no-Riester branch further down runs.
            if (ergebnisse.Kunde.MaximalBeitrag_Riesterrente + ergebnisse.Partner.MaximalBeitrag_Riesterrente > 0d)
            {
                foreach (Vorsorge vorsorge in Vorsorgen.Liste)
                {
                    if (!vorsorge.Aktiv || vorsorge.Vorsorgeart != eVorsorgeart.RiesterRentePrivat)
                        continue;

                    // The contribution comes from BeitragImJahr, not from aktuellerWert.
                    double beitrag = vorsorge.BeitragImJahr(Eingaben.Jahr);
                    if (beitrag == 0d)
                        continue;

                    if (vorsorge.Zuordnung == eZuordnung.Kunde)
                    {
                        // Each contract draws down the person's remaining cap in list order. A
                        // larger contribution is cut to the rest, and the cut value is written
                        // back into its stream for this year and into aktuellerWert. Example:
                        // 1,500 then 1,000 against 2,100 keep 1,500 and cut the second to 600.
                        if (beitrag > ergebnisse.Kunde.MaximalBeitrag_Riesterrente)
                        {
                            beitrag = ergebnisse.Kunde.MaximalBeitrag_Riesterrente;
                            vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.SetzeJahreswert(Eingaben.Jahr, beitrag, true);
                            vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert = beitrag;
                        }
                        riesterKunde += beitrag;
                        ergebnisse.Kunde.MaximalBeitrag_Riesterrente -= beitrag;
                    }
                    else if (vorsorge.Zuordnung == eZuordnung.Partner)
                    {
                        if (beitrag > ergebnisse.Partner.MaximalBeitrag_Riesterrente)
                        {
                            beitrag = ergebnisse.Partner.MaximalBeitrag_Riesterrente;
                            vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.SetzeJahreswert(Eingaben.Jahr, beitrag, true);
                            vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.aktuellerWert = beitrag;
                        }
                        riesterPartner += beitrag;
                        ergebnisse.Partner.MaximalBeitrag_Riesterrente -= beitrag;
                    }
                }
            }
            // These capped sums are provisional; the Riester runs below can replace them with the
            // Sparleistung from the calculator.
            ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente = riesterKunde;
            ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente = riesterPartner;

            // Riester: Zulagen und Sonderausgabenabzug
            if (riesterKunde > 0d || (Eingaben.AnzahlPersonen == 2 && riesterPartner > 0d))
            {
                // riesterRechner is reused: the case, the children and the year are loaded before
                // every run, and person inputs are overwritten field by field.
                riesterRechner.UebernehmeFall(Fall);
                riesterRechner.Kinder = Kinder;
                riesterRechner.Eingaben.Jahr = Eingaben.Jahr;
                // A minimum own contribution of 60 is passed, as in the joint branch.
                riesterRechner.Eingaben.Mindesteigenbeitrag = 60d;
                riesterRechner.Eingaben.InflationierungSteuertabelle = Eingaben.Inflationierung_Steuertabelle;
                // In a non-marital partnership each person with a contribution gets a separate run
                // on their own Einkommen, without joint assessment. The household figures are then
                // summed from both runs.
                if (Eingaben.Familienstand == eFamilienstand.eheaehnlicheGemeinschaft)
                {
                    riesterRechner.Eingaben.Zusammenveranlagung = false;
                    if (riesterKunde > 0d)
                    {
                        riesterRechner.Eingaben.Zuordnung = eZuordnung.Kunde;
                        riesterRechner.Eingaben.Bundesland = Eingaben.Kunde.BundeslandFuerKirchensteuer;
                        riesterRechner.Eingaben.Kirchensteuerpflichtig = Eingaben.Kunde.Kirchensteuerpflichtig;
                        riesterRechner.Eingaben.Einkommen = ergebnisse.Kunde.ErgebnisJahr.Einkommen;
                        riesterRechner.Eingaben.Einkommensersatzleistungen = ergebnisse.Kunde.ErgebnisJahr.Einkommensersatzleistungen;
                        riesterRechner.Eingaben.AusserordentlicheEinkuenfte = ergebnisse.Kunde.ErgebnisJahr.AusserordentlicheEinkuenfte;
                        riesterRechner.Eingaben.Kunde.VorjahresEinkommen = Eingaben.Kunde.RV_pflichtiges_Einkommen_Vorjahr;
                        riesterRechner.Eingaben.Kunde.Ermittlung = Eingaben.VorgabeBestehenderRiesterVertraege;
                        riesterRechner.Eingaben.Kunde.Pflichtversichert = Fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt;
                        // The career-starter bonus is considered only in the forecast year; every
                        // later year passes false.
                        if (Eingaben.Prognosedatum.Year == Eingaben.Jahr)
                        {
                            riesterRechner.Eingaben.Kunde.Berufseinsteiger = Fall.Kunde.Riesterangaben.Berufseinsteigerbonus_Beruecksichtigen;
                        }
                        else
                        {
                            riesterRechner.Eingaben.Kunde.Berufseinsteiger = false;
                        }
                        riesterRechner.Eingaben.Kunde.Beitrag = riesterKunde;
                        riesterRechner.Eingaben.Kunde.Steuerpflichtig = true;
                        riesterRechner.Eingaben.Kunde.StartJahr = Eingaben.Jahr;
                        // Start and end year mark a span of one year, from this year up to the
                        // next.
                        riesterRechner.Eingaben.Kunde.EndJahr = Eingaben.Jahr + 1;
                        riesterRechner.Berechnen(true, eZuordnung.Kunde);

                        // After the run, the person's Riester contribution is the Sparleistung
                        // returned by the calculator.
                        if (ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente < riesterRechner.Ergebnis.Kunde.Sparleistung)
                        {
                            ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente = riesterRechner.Ergebnis.Kunde.Sparleistung;
                        }
                        ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente = riesterRechner.Ergebnis.Kunde.Sparleistung;
                        ergebnisse.Kunde.ErgebnisJahr.SteuerersparnisDurchZulagen = riesterRechner.Ergebnis.SteuerersparnisAusSonderausgabe;
                        ergebnisse.Kunde.ErgebnisJahr.AbzugBeiEinkommensteuer = riesterRechner.Ergebnis.AbzugBeiEinkommensteuer;
                        // The contribution is shown as deductible only when the run reports a
                        // deduction in income tax; otherwise 0.
                        if (ergebnisse.Kunde.ErgebnisJahr.AbzugBeiEinkommensteuer)
                        {
                            ergebnisse.Kunde.ErgebnisJahr.Beitrag_RiesterrenteAbzugsfaehig = ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente;
                        }
                        else
                        {
                            ergebnisse.Kunde.ErgebnisJahr.Beitrag_RiesterrenteAbzugsfaehig = 0d;
                        }
                        // In this branch the person's tax values come from the Riester run and
                        // replace those of BerechneEinkommensteuerEinzeln. The total is rebuilt as
                        // ESt plus Soli plus KiSt.
                        ergebnisse.Kunde.ErgebnisJahr.ESt = riesterRechner.Ergebnis.Einkommensteuer;
                        ergebnisse.Kunde.ErgebnisJahr.ESt5telR = riesterRechner.Ergebnis.Einkommensteuer5telR;
                        ergebnisse.Kunde.ErgebnisJahr.SteuerTabelle = riesterRechner.Ergebnis.SteuerTabelle;
                        ergebnisse.Kunde.ErgebnisJahr.Soli = riesterRechner.Ergebnis.Soli;
                        ergebnisse.Kunde.ErgebnisJahr.KiSt = riesterRechner.Ergebnis.KiSt;
                        ergebnisse.Kunde.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist = ergebnisse.Kunde.ErgebnisJahr.ESt + ergebnisse.Kunde.ErgebnisJahr.Soli + ergebnisse.Kunde.ErgebnisJahr.KiSt;
                        ergebnisse.Kunde.ErgebnisJahr.Durchschnittssteuersatz = riesterRechner.Ergebnis.Durchschnittssteuersatz;
                        // The person's allowances are the basic allowance plus the child
                        // allowance.
                        ergebnisse.Kunde.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG = riesterRechner.Ergebnis.Kunde.Grundzulage + riesterRechner.Ergebnis.Kunde.Kinderzulage;
                        ergebnisse.Kunde.Grundzulage_Riester = riesterRechner.Ergebnis.Kunde.Grundzulage;
                        ergebnisse.Kunde.Kinderzulage_Riester = riesterRechner.Ergebnis.Kunde.Kinderzulage;
                        ergebnisse.Kunde.ErgebnisJahr.KinderGeld = riesterRechner.Ergebnis.Kindergeld;
                        ergebnisse.Kunde.ErgebnisJahr.Grenzsteuersatz = riesterRechner.Ergebnis.Grenzsteuersatz;
                        ergebnisse.Kunde.ErgebnisJahr.Einkommen = riesterRechner.Ergebnis.Einkommen;
                        ergebnisse.Kunde.RueckzahlungKindergeld = riesterRechner.Ergebnis.RueckzahlungKindergeld;
                        ergebnisse.Kunde.ErgebnisJahr.KinderFreibetragInEuro = riesterRechner.Ergebnis.KinderFreibetragInEuro;
                        ergebnisse.Kunde.ErgebnisJahr.zu_versteuerndes_Einkommen = riesterRechner.Ergebnis.Einkommen;
                        ergebnisse.Kunde.ErgebnisJahr.ErgebnisGPKindergeldText = riesterRechner.Ergebnis.ErgebnisGPKindergeldText;
                        // The same Kindergeld switch as in the tax path: a repayment means the
                        // allowance is deducted and Kindergeld is shown as 0.
                        if (ergebnisse.Kunde.RueckzahlungKindergeld)
                        {
                            ergebnisse.Kunde.ErgebnisJahr.KinderFreibetragInEuro = riesterRechner.Ergebnis.KinderFreibetragInEuro;
                            ergebnisse.Kunde.ErgebnisJahr.zu_versteuerndes_Einkommen -= ergebnisse.Kunde.ErgebnisJahr.KinderFreibetragInEuro;
                            ergebnisse.Kunde.ErgebnisJahr.KinderGeld = 0d;
                        }
                        else
                        {
                            ergebnisse.Kunde.ErgebnisJahr.KinderFreibetragInEuro = 0d;
                        }
                        ergebnisse.Kunde.ErgebnisJahr.ZeigeGPRiester = eVisibility.Visible;
                    }
                    else
                    {
                        // A person without a Riester contribution gets the Riester fields zeroed
                        // and the Riester display hidden.
                        ergebnisse.Kunde.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG = 0d;
                        ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente = 0d;
                        ergebnisse.Kunde.ErgebnisJahr.ZeigeGPRiester = eVisibility.Collapsed;
                        ergebnisse.Kunde.Grundzulage_Riester = 0d;
                        ergebnisse.Kunde.Kinderzulage_Riester = 0d;
                    }

                    // The Partner run repeats the Kunde steps with the Partner's data on the same
                    // calculator object.
                    if (riesterPartner > 0d)
                    {
                        riesterRechner.Eingaben.Zuordnung = eZuordnung.Partner;
                        riesterRechner.Eingaben.Bundesland = Eingaben.Partner.BundeslandFuerKirchensteuer;
                        riesterRechner.Eingaben.Kirchensteuerpflichtig = Eingaben.Partner.Kirchensteuerpflichtig;
                        riesterRechner.Eingaben.Einkommen = ergebnisse.Partner.ErgebnisJahr.Einkommen;
                        riesterRechner.Eingaben.Einkommensersatzleistungen = ergebnisse.Partner.ErgebnisJahr.Einkommensersatzleistungen;
                        riesterRechner.Eingaben.AusserordentlicheEinkuenfte = ergebnisse.Partner.ErgebnisJahr.AusserordentlicheEinkuenfte;
                        riesterRechner.Eingaben.Partner.VorjahresEinkommen = Eingaben.Partner.RV_pflichtiges_Einkommen_Vorjahr;
                        riesterRechner.Eingaben.Partner.Ermittlung = Eingaben.VorgabeBestehenderRiesterVertraege;
                        riesterRechner.Eingaben.Partner.Pflichtversichert = Fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt;
                        if (Eingaben.Prognosedatum.Year == Eingaben.Jahr)
                        {
                            riesterRechner.Eingaben.Partner.Berufseinsteiger = Fall.Partner.Riesterangaben.Berufseinsteigerbonus_Beruecksichtigen;
                        }
                        else
                        {
                            riesterRechner.Eingaben.Partner.Berufseinsteiger = false;
                        }
                        riesterRechner.Eingaben.Partner.Beitrag = riesterPartner;
                        riesterRechner.Eingaben.Partner.Steuerpflichtig = true;
                        riesterRechner.Eingaben.Partner.StartJahr = Eingaben.Jahr;
                        riesterRechner.Eingaben.Partner.EndJahr = Eingaben.Jahr + 1;
                        riesterRechner.Berechnen(true, eZuordnung.Partner);

                        if (ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente < riesterRechner.Ergebnis.Partner.Sparleistung)
                        {
                            ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente = riesterRechner.Ergebnis.Partner.Sparleistung;
                        }
                        ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente = riesterRechner.Ergebnis.Partner.Sparleistung;
                        ergebnisse.Partner.ErgebnisJahr.SteuerersparnisDurchZulagen = riesterRechner.Ergebnis.SteuerersparnisAusSonderausgabe;
                        ergebnisse.Partner.ErgebnisJahr.AbzugBeiEinkommensteuer = riesterRechner.Ergebnis.AbzugBeiEinkommensteuer;
                        if (ergebnisse.Partner.ErgebnisJahr.AbzugBeiEinkommensteuer)
                        {
                            ergebnisse.Partner.ErgebnisJahr.Beitrag_RiesterrenteAbzugsfaehig = ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente;
                        }
                        else
                        {
                            ergebnisse.Partner.ErgebnisJahr.Beitrag_RiesterrenteAbzugsfaehig = 0d;
                        }
                        ergebnisse.Partner.ErgebnisJahr.ESt = riesterRechner.Ergebnis.Einkommensteuer;
                        ergebnisse.Partner.ErgebnisJahr.ESt5telR = riesterRechner.Ergebnis.Einkommensteuer5telR;
                        ergebnisse.Partner.ErgebnisJahr.SteuerTabelle = riesterRechner.Ergebnis.SteuerTabelle;
                        ergebnisse.Partner.ErgebnisJahr.Soli = riesterRechner.Ergebnis.Soli;
                        ergebnisse.Partner.ErgebnisJahr.KiSt = riesterRechner.Ergebnis.KiSt;
                        ergebnisse.Partner.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist = ergebnisse.Partner.ErgebnisJahr.ESt + ergebnisse.Partner.ErgebnisJahr.Soli + ergebnisse.Partner.ErgebnisJahr.KiSt;
                        ergebnisse.Partner.ErgebnisJahr.Durchschnittssteuersatz = riesterRechner.Ergebnis.Durchschnittssteuersatz;
                        ergebnisse.Partner.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG = riesterRechner.Ergebnis.Partner.Grundzulage + riesterRechner.Ergebnis.Partner.Kinderzulage;
                        ergebnisse.Partner.Grundzulage_Riester = riesterRechner.Ergebnis.Partner.Grundzulage;
                        ergebnisse.Partner.Kinderzulage_Riester = riesterRechner.Ergebnis.Partner.Kinderzulage;
                        ergebnisse.Partner.ErgebnisJahr.KinderGeld = riesterRechner.Ergebnis.Kindergeld;
                        ergebnisse.Partner.ErgebnisJahr.Grenzsteuersatz = riesterRechner.Ergebnis.Grenzsteuersatz;
                        ergebnisse.Partner.ErgebnisJahr.Einkommen = riesterRechner.Ergebnis.Einkommen;
                        ergebnisse.Partner.RueckzahlungKindergeld = riesterRechner.Ergebnis.RueckzahlungKindergeld;
                        ergebnisse.Partner.ErgebnisJahr.KinderFreibetragInEuro = riesterRechner.Ergebnis.KinderFreibetragInEuro;
                        ergebnisse.Partner.ErgebnisJahr.zu_versteuerndes_Einkommen = riesterRechner.Ergebnis.Einkommen;
                        ergebnisse.Partner.ErgebnisJahr.ErgebnisGPKindergeldText = riesterRechner.Ergebnis.ErgebnisGPKindergeldText;
                        if (ergebnisse.Partner.RueckzahlungKindergeld)
                        {
                            ergebnisse.Partner.ErgebnisJahr.KinderFreibetragInEuro = riesterRechner.Ergebnis.KinderFreibetragInEuro;
                            ergebnisse.Partner.ErgebnisJahr.zu_versteuerndes_Einkommen -= ergebnisse.Partner.ErgebnisJahr.KinderFreibetragInEuro;
                            ergebnisse.Partner.ErgebnisJahr.KinderGeld = 0d;
                        }
                        else
                        {
                            ergebnisse.Partner.ErgebnisJahr.KinderFreibetragInEuro = 0d;
                        }
                        ergebnisse.Partner.ErgebnisJahr.ZeigeGPRiester = eVisibility.Visible;
                    }
                    else
                    {
                        ergebnisse.Partner.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG = 0d;
                        ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente = 0d;
                        ergebnisse.Partner.ErgebnisJahr.ZeigeGPRiester = eVisibility.Collapsed;
                        ergebnisse.Partner.Grundzulage_Riester = 0d;
                        ergebnisse.Partner.Kinderzulage_Riester = 0d;
                    }

                    // The household totals are the sums of the two separate runs.
                    ergebnisse.ErgebnisJahr.Beitrag_Riesterrente = ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente + ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente;
                    ergebnisse.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG = ergebnisse.Kunde.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG + ergebnisse.Partner.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG;
                    ergebnisse.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist = ergebnisse.Kunde.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist + ergebnisse.Partner.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist;
                }
                else
                {
                    // All other cases use one joint run on the household income. A person without
                    // a Riester contribution gets zero inputs and Steuerpflichtig false.
                    riesterRechner.Eingaben.Jahr = Eingaben.Jahr;
                    riesterRechner.Eingaben.Mindesteigenbeitrag = 60d;
                    // Joint assessment is chosen from Fall.Familienstand. Church tax and federal
                    // state come from the Kunde, and the income values from the household year
                    // result.
                    riesterRechner.Eingaben.Zusammenveranlagung = FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(Fall.Familienstand);
                    riesterRechner.Eingaben.Bundesland = Eingaben.Kunde.BundeslandFuerKirchensteuer;
                    riesterRechner.Eingaben.Kirchensteuerpflichtig = Eingaben.Kunde.Kirchensteuerpflichtig;
                    riesterRechner.Eingaben.Einkommen = ergebnisse.ErgebnisJahr.Einkommen;
                    riesterRechner.Eingaben.Einkommensersatzleistungen = ergebnisse.ErgebnisJahr.Einkommensersatzleistungen;
                    riesterRechner.Eingaben.AusserordentlicheEinkuenfte = ergebnisse.ErgebnisJahr.AusserordentlicheEinkuenfte;

                    // A person with a contribution is passed as taxable with prior-year income and
                    // entitlement. The other person gets zero inputs.
                    if (riesterKunde > 0d)
                    {
                        riesterRechner.Eingaben.Kunde.VorjahresEinkommen = Eingaben.Kunde.RV_pflichtiges_Einkommen_Vorjahr;
                        riesterRechner.Eingaben.Kunde.Ermittlung = Eingaben.VorgabeBestehenderRiesterVertraege;
                        riesterRechner.Eingaben.Kunde.Pflichtversichert = Fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt;
                        if (Eingaben.Prognosedatum.Year == Eingaben.Jahr)
                        {
                            riesterRechner.Eingaben.Kunde.Berufseinsteiger = Fall.Kunde.Riesterangaben.Berufseinsteigerbonus_Beruecksichtigen;
                        }
                        else
                        {
                            riesterRechner.Eingaben.Kunde.Berufseinsteiger = false;
                        }
                        riesterRechner.Eingaben.Kunde.Beitrag = riesterKunde;
                        riesterRechner.Eingaben.Kunde.Steuerpflichtig = true;
                        riesterRechner.Eingaben.Kunde.StartJahr = Eingaben.Jahr;
                        riesterRechner.Eingaben.Kunde.EndJahr = Eingaben.Jahr + 1;
                    }
                    else
                    {
                        riesterRechner.Eingaben.Kunde.Steuerpflichtig = false;
                        riesterRechner.Eingaben.Kunde.VorjahresEinkommen = 0d;
                        riesterRechner.Eingaben.Kunde.Ermittlung = Eingaben.VorgabeBestehenderRiesterVertraege;
                        riesterRechner.Eingaben.Kunde.Pflichtversichert = false;
                        riesterRechner.Eingaben.Kunde.Berufseinsteiger = false;
                        riesterRechner.Eingaben.Kunde.Beitrag = riesterKunde;
                        // Start and end year 0 mark that the Kunde has no contribution span in
                        // this joint run.
                        riesterRechner.Eingaben.Kunde.StartJahr = 0;
                        riesterRechner.Eingaben.Kunde.EndJahr = 0;
                    }

                    if (Eingaben.AnzahlPersonen == 2 && riesterPartner > 0d)
                    {
                        riesterRechner.Eingaben.Partner.Steuerpflichtig = true;
                        riesterRechner.Eingaben.Partner.VorjahresEinkommen = Eingaben.Partner.RV_pflichtiges_Einkommen_Vorjahr;
                        riesterRechner.Eingaben.Partner.Ermittlung = Eingaben.VorgabeBestehenderRiesterVertraege;
                        riesterRechner.Eingaben.Partner.Pflichtversichert = Fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt;
                        if (Eingaben.Prognosedatum.Year == Eingaben.Jahr)
                        {
                            riesterRechner.Eingaben.Partner.Berufseinsteiger = Fall.Partner.Riesterangaben.Berufseinsteigerbonus_Beruecksichtigen;
                        }
                        else
                        {
                            riesterRechner.Eingaben.Partner.Berufseinsteiger = false;
                        }
                        riesterRechner.Eingaben.Partner.Beitrag = riesterPartner;
                        riesterRechner.Eingaben.Partner.StartJahr = Eingaben.Jahr;
                        riesterRechner.Eingaben.Partner.EndJahr = Eingaben.Jahr + 1;
                    }
                    else
                    {
                        riesterRechner.Eingaben.Partner.Steuerpflichtig = false;
                        riesterRechner.Eingaben.Partner.VorjahresEinkommen = 0d;
                        riesterRechner.Eingaben.Partner.Berufseinsteiger = false;
                        riesterRechner.Eingaben.Partner.Beitrag = 0d;
                        riesterRechner.Eingaben.Partner.StartJahr = 0;
                        riesterRechner.Eingaben.Partner.EndJahr = 0;
                    }

                    // One run covers both persons. Its result holds separate Kunde and Partner
                    // parts plus common tax values.
                    riesterRechner.Berechnen(true, eZuordnung.Beide);

                    // A stored contribution is raised to the Sparleistung when that is larger; a
                    // larger stored value is kept.
                    if (ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente < riesterRechner.Ergebnis.Kunde.Sparleistung)
                    {
                        ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente = riesterRechner.Ergebnis.Kunde.Sparleistung;
                    }
                    if (ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente < riesterRechner.Ergebnis.Partner.Sparleistung)
                    {
                        ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente = riesterRechner.Ergebnis.Partner.Sparleistung;
                    }
                    // For married or registered partners where exactly one is directly entitled, a
                    // combined contribution above 2,160 sets both stored values to the
                    // Sparleistung, even a smaller one. Example: 2,100 plus 100 is 2,200 and
                    // triggers this.
                    if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(Eingaben.Familienstand)
                        && (Fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt && !Fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt || !Fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt && Fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt)
                        && ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente + ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente > 2160d)
                    {
                        ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente = riesterRechner.Ergebnis.Kunde.Sparleistung;
                        ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente = riesterRechner.Ergebnis.Partner.Sparleistung;
                    }

                    // The household contribution is always the sum of both Sparleistungen,
                    // whatever the person values above hold.
                    ergebnisse.ErgebnisJahr.Beitrag_Riesterrente = riesterRechner.Ergebnis.Kunde.Sparleistung + riesterRechner.Ergebnis.Partner.Sparleistung;
                    ergebnisse.ErgebnisJahr.SteuerersparnisDurchZulagen = riesterRechner.Ergebnis.SteuerersparnisAusSonderausgabe;
                    ergebnisse.ErgebnisJahr.AbzugBeiEinkommensteuer = riesterRechner.Ergebnis.AbzugBeiEinkommensteuer;
                    if (ergebnisse.ErgebnisJahr.AbzugBeiEinkommensteuer)
                    {
                        ergebnisse.ErgebnisJahr.Beitrag_RiesterrenteAbzugsfaehig = ergebnisse.ErgebnisJahr.Beitrag_Riesterrente;
                    }
                    else
                    {
                        ergebnisse.ErgebnisJahr.Beitrag_RiesterrenteAbzugsfaehig = 0d;
                    }
                    ergebnisse.ErgebnisJahr.ESt = riesterRechner.Ergebnis.Einkommensteuer;
                    ergebnisse.ErgebnisJahr.ESt5telR = riesterRechner.Ergebnis.Einkommensteuer5telR;
                    ergebnisse.ErgebnisJahr.SteuerTabelle = riesterRechner.Ergebnis.SteuerTabelle;
                    ergebnisse.ErgebnisJahr.Soli = riesterRechner.Ergebnis.Soli;
                    ergebnisse.ErgebnisJahr.KiSt = riesterRechner.Ergebnis.KiSt;
                    // The total tax is rebuilt from the three parts returned by the joint Riester
                    // run.
                    ergebnisse.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist = ergebnisse.ErgebnisJahr.ESt + ergebnisse.ErgebnisJahr.Soli + ergebnisse.ErgebnisJahr.KiSt;
                    ergebnisse.ErgebnisJahr.Durchschnittssteuersatz = riesterRechner.Ergebnis.Durchschnittssteuersatz;
                    // The household allowances are the basic and child allowances of both persons.
                    ergebnisse.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG = riesterRechner.Ergebnis.Kunde.Grundzulage + riesterRechner.Ergebnis.Kunde.Kinderzulage + riesterRechner.Ergebnis.Partner.Grundzulage + riesterRechner.Ergebnis.Partner.Kinderzulage;
                    ergebnisse.Kunde.Grundzulage_Riester = riesterRechner.Ergebnis.Kunde.Grundzulage;
                    ergebnisse.Kunde.Kinderzulage_Riester = riesterRechner.Ergebnis.Kunde.Kinderzulage;
                    ergebnisse.Partner.Grundzulage_Riester = riesterRechner.Ergebnis.Partner.Grundzulage;
                    ergebnisse.Partner.Kinderzulage_Riester = riesterRechner.Ergebnis.Partner.Kinderzulage;
                    ergebnisse.ErgebnisJahr.KinderGeld = riesterRechner.Ergebnis.Kindergeld;
                    ergebnisse.ErgebnisJahr.Grenzsteuersatz = riesterRechner.Ergebnis.Grenzsteuersatz;
                    ergebnisse.ErgebnisJahr.Einkommen = riesterRechner.Ergebnis.Einkommen;
                    ergebnisse.ErgebnisJahr.RueckzahlungKindergeld = riesterRechner.Ergebnis.RueckzahlungKindergeld;
                    ergebnisse.ErgebnisJahr.KinderFreibetragInEuro = riesterRechner.Ergebnis.KinderFreibetragInEuro;
                    ergebnisse.ErgebnisJahr.zu_versteuerndes_Einkommen = riesterRechner.Ergebnis.Einkommen;
                    ergebnisse.ErgebnisJahr.ErgebnisGPKindergeldText = riesterRechner.Ergebnis.ErgebnisGPKindergeldText;
                    if (ergebnisse.ErgebnisJahr.RueckzahlungKindergeld)
                    {
                        ergebnisse.ErgebnisJahr.KinderFreibetragInEuro = riesterRechner.Ergebnis.KinderFreibetragInEuro;
                        ergebnisse.ErgebnisJahr.zu_versteuerndes_Einkommen -= ergebnisse.ErgebnisJahr.KinderFreibetragInEuro;
                        ergebnisse.ErgebnisJahr.KinderGeld = 0d;
                    }
                    else
                    {
                        ergebnisse.ErgebnisJahr.KinderFreibetragInEuro = 0d;
                    }
                    // The joint run shows the Riester section at household level. The person-level
                    // visibility flags are not changed here.
                    ergebnisse.ErgebnisJahr.ZeigeGPRiester = eVisibility.Visible;
                }
            }
            else
            {
                // Without any Riester contribution, all allowance and contribution fields are
                // zeroed for the household and both persons and the sections are hidden, so no
                // earlier year's values remain.
                ergebnisse.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG = 0d;
                ergebnisse.ErgebnisJahr.Beitrag_Riesterrente = 0d;
                ergebnisse.ErgebnisJahr.ZeigeGPRiester = eVisibility.Collapsed;
                ergebnisse.Kunde.Grundzulage_Riester = 0d;
                ergebnisse.Kunde.Kinderzulage_Riester = 0d;
                ergebnisse.Partner.Grundzulage_Riester = 0d;
                ergebnisse.Partner.Kinderzulage_Riester = 0d;
                ergebnisse.Kunde.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG = 0d;
                ergebnisse.Kunde.ErgebnisJahr.Beitrag_Riesterrente = 0d;
                ergebnisse.Kunde.ErgebnisJahr.ZeigeGPRiester = eVisibility.Collapsed;
                ergebnisse.Partner.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG = 0d;
                ergebnisse.Partner.ErgebnisJahr.Beitrag_Riesterrente = 0d;
                ergebnisse.Partner.ErgebnisJahr.ZeigeGPRiester = eVisibility.Collapsed;
            }

            // Hinweistext zur Steuerberechnung
            if (!fWirkLog)
            {
                // Hint entries are built only when fWirkLog is false; otherwise the previous text
                // stays. Entries are joined with CRLF.
                List<string> hinweise = new List<string>();
                // The table named in the text follows the marital status.
                if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(Eingaben.Familienstand))
                {
                    hinweise.Add("- Splittingtabelle");
                }
                else
                {
                    hinweise.Add("- Grundtabelle");
                }
                // A rate of 0 is described as today's tariff. Any other rate is shown as a yearly
                // percentage.
                if (Eingaben.Inflationierung_Steuertabelle == 0d)
                {
                    hinweise.Add("- heutiger Steuertarif");
                }
                else
                {
                    hinweise.Add("- inflationierte Steuertabelle (" + Extensions.toProzentString(Eingaben.Inflationierung_Steuertabelle, true) + " p. a.)");
                }
                // For a church-tax payer, the federal state is named through BundeslandConverter.
                if (Eingaben.Kunde.Kirchensteuerpflichtig)
                {
                    hinweise.Add("- kirchensteuerpflichtig (" + BundeslandConverter.Convert(Eingaben.Kunde.BundeslandFuerKirchensteuer) + ")");
                }
                else
                {
                    hinweise.Add("- nicht kirchensteuerpflichtig");
                }
                if (Kinder.GetKinderFreibetrag(-1, eZuordnung.Beide) > 0d)
                {
                    // The child allowance is requested for both persons and printed with one
                    // decimal place (format 0.0).
                    hinweise.Add("- Kinderfreibetrag = " + Kinder.GetKinderFreibetrag(-1, eZuordnung.Beide).ToString("0.0"));
                }
                // The § 32b and § 34 lines appear only for nonzero amounts and are formatted as
                // euro strings.
                if (ergebnisse.ErgebnisJahr.Einkommensersatzleistungen != 0d)
                {
                    hinweise.Add("- Einkommensersatzleistungen (§ 32b EStG): " + Extensions.toEuroString(ergebnisse.ErgebnisJahr.Einkommensersatzleistungen, eStringFormatZero.value, false));
                }
                if (ergebnisse.ErgebnisJahr.AusserordentlicheEinkuenfte != 0d)
                {
                    hinweise.Add("- Außerordentliche Einkünfte (§ 34 EStG): " + Extensions.toEuroString(ergebnisse.ErgebnisJahr.AusserordentlicheEinkuenfte, eStringFormatZero.value, false));
                }
                ergebnisse.ErgebnisJahr.HinweisSteuerBerechnung = string.Join("\r\n", hinweise);
            }

            // Pauschal mit 20 % versteuerte Einkünfte
            ergebnisse.Pauschal_Steuerpflichtig_20Prozent = Einnahmen.GetJahreseinkuenfte(eZuordnung.Kunde).PauschalversteuertSVfrei + Einnahmen.GetJahreseinkuenfte(eZuordnung.Kunde).Pauschalversteuer20Prozent_SVpflichtig + Einnahmen.GetJahreseinkuenfte(eZuordnung.Partner).PauschalversteuertSVfrei + Einnahmen.GetJahreseinkuenfte(eZuordnung.Partner).Pauschalversteuer20Prozent_SVpflichtig;
            // Flat-taxed income of both persons, SV-free and SV-liable, is taxed at 20 %. Soli is
            // added, and church tax too when the Kunde pays it, all onto the household tax parts.
            // Example: 1,000 gives 200 tax plus 200 × Soli rate × 0.01.
            if (ergebnisse.Pauschal_Steuerpflichtig_20Prozent != 0d)
            {
                double pauschalsteuer = ergebnisse.Pauschal_Steuerpflichtig_20Prozent * 0.2;
                ergebnisse.ErgebnisJahr.ESt += pauschalsteuer;
                ergebnisse.ErgebnisJahr.Soli += pauschalsteuer * Rechengroessen.Solidaritaetszuschlag(Eingaben.Jahr) * 0.01;
                if (Eingaben.Kunde.Kirchensteuerpflichtig)
                {
                    ergebnisse.ErgebnisJahr.KiSt += pauschalsteuer * Rechengroessen.KirchensteuerSatz(true, Eingaben.Kunde.BundeslandFuerKirchensteuer) * 0.01;
                }
            }

            // Mini-job pay of both persons, with and without pension insurance, is kept apart and
            // added to net income at the end.
            ergebnisse.MinijobberGehalt = Einnahmen.mJahreseinkuenfteKunde.Minijobgehalt + Einnahmen.mJahreseinkuenfteKunde.Minijobgehalt_RV_Pflichtig + Einnahmen.mJahreseinkuenftePartner.Minijobgehalt + Einnahmen.mJahreseinkuenftePartner.Minijobgehalt_RV_Pflichtig;
            // BerechneMonatsrechnung comes before the capital account section, which reads
            // MonatsNettoSaldo, GewuenschteKauftkraft and MonatsAusgaben.
            BerechneMonatsrechnung(ergebnisse);

            // Both accumulators are zeroed because the capital-account sections add to them with
            // +=.
            ergebnisse.ZinsenAusLiquidesVermoegen = 0d;
            ergebnisse.AbgeltungssteuerKapitalKonto = 0d;
            // The year's outgoings are the capped Riester contribution, the expense total, and the
            // contributions of the savings and pension kinds listed in the loop below.
            ergebnisse.SummeAusgaben = ergebnisse.ErgebnisJahr.Beitrag_Riesterrente + Ausgaben.SummeAusgaben;
            foreach (Vorsorge vorsorge in Vorsorgen.Liste)
            {
                if (vorsorge.Vorsorgeart == eVorsorgeart.BasisRente
                    || vorsorge.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AN_PSt
                    || vorsorge.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AG_PSt
                    || vorsorge.Vorsorgeart == eVorsorgeart.DirektversicherungNach363
                    || vorsorge.Vorsorgeart == eVorsorgeart.Direktzusage
                    || vorsorge.Vorsorgeart == eVorsorgeart.Pensionsfonds
                    || vorsorge.Vorsorgeart == eVorsorgeart.Pensionskasse
                    || vorsorge.Vorsorgeart == eVorsorgeart.UKasse
                    || vorsorge.Vorsorgeart == eVorsorgeart.Pensionszusage
                    || vorsorge.Vorsorgeart == eVorsorgeart.BerufsstaendigeVersorgung
                    || vorsorge.Vorsorgeart == eVorsorgeart.LebensversicherungKapitalgebunden
                    || vorsorge.Vorsorgeart == eVorsorgeart.LebensversicherungFondsgebunden
                    || vorsorge.Vorsorgeart == eVorsorgeart.InvestmentAuszahlplan
                    || vorsorge.Vorsorgeart == eVorsorgeart.Aktien
                    || vorsorge.Vorsorgeart == eVorsorgeart.Aktienfonds
                    || vorsorge.Vorsorgeart == eVorsorgeart.PrivateRentenversicherung
                    || vorsorge.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungFondsgebunden
                    || vorsorge.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW
                    || vorsorge.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungFondsgebundenKW
                    || vorsorge.Vorsorgeart == eVorsorgeart.Vermoegensverwaltung
                    || vorsorge.Vorsorgeart == eVorsorgeart.Wertpapierdepot
                    || vorsorge.Vorsorgeart == eVorsorgeart.Bausparvertrag
                    || vorsorge.Vorsorgeart == eVorsorgeart.Sonstiges)
                {
                    ergebnisse.SummeAusgaben += vorsorge.BeitragImJahr(Eingaben.Jahr);
                }
            }
            ergebnisse.Summe_Ausgaben_ohne_Benoetigte_Kaufkraft = Ausgaben.SummeGesamt;

            // Kapitalkonto (liquides Vermögen)
            if (kapitalkontoBerechnen)
            {
                if (Fall.EingabenRuhestandsplanung.KapitalkontoAbStichtag | ueberschussInKapitalkonto || Eingaben.KapitalKontoJahresAnfang != 0d || ergebnisse.MonatsAusgabenSumme != 0d || Eingaben.Jahr >= Fall.Ergebnisse.Rentenbeginnzeitpunkt.Year)
                {
                    // Ansparphase
                    if (Eingaben.Jahr <= Fall.Ergebnisse.Rentenbeginnzeitpunkt.AddMonths(-1).Year)
                    {
                        // The saving phase covers every year up to the one holding the month
                        // before pension start. Example: a July 2040 start gives saving months 1
                        // to 6 in 2040 and payout from month 7. A January 2040 start ends saving
                        // in 2039.
                        bool ueberschussVorhanden = false;
                        for (int monat = 0; monat < 12; monat++)
                        {
                            // A surplus exists when some month has a nonzero saldo that is larger
                            // than the saldo without Vorsorgen.
                            if (ergebnisse.MonatsNettoSaldo[monat] != 0d && ergebnisse.MonatsNetto_ohne_Vorsorgen[monat] < ergebnisse.MonatsNettoSaldo[monat])
                            {
                                ueberschussVorhanden = true;
                                break;
                            }
                        }

                        // Without a surplus or one of the other triggers, the saving-phase account
                        // is skipped and the carried balance stays as it is.
                        if (ueberschussVorhanden || Fall.EingabenRuhestandsplanung.KapitalkontoAbStichtag || Eingaben.KapitalKontoJahresAnfang != 0d || ergebnisse.MonatsAusgabenSumme != 0d)
                        {
                            double zinsen = 0d;
                            double steuern = 0d;
                            // Starts from the balance carried in Eingaben from the previous year's end.
                            // Years therefore have to be computed in ascending order.
                            double kontostand = Eingaben.KapitalKontoJahresAnfang;
                            // In the forecast year the account starts at the forecast month. In
                            // the pension-start year it stops at the month before the start.
                            int ersterMonat = 1;
                            if (Eingaben.Jahr == Eingaben.Prognosedatum.Year)
                            {
                                ersterMonat = Eingaben.Prognosedatum.Month;
                            }
                            int letzterMonat = 12;
                            if (Eingaben.Jahr == Fall.Ergebnisse.Rentenbeginnzeitpunkt.Year)
                            {
                                letzterMonat = Fall.Ergebnisse.Rentenbeginnzeitpunkt.AddMonths(-1).Month;
                            }

                            // With the Stichtag option, each month adds its full saldo minus the
                            // desired purchasing power. Interest is 1/1200 of the yearly rate on
                            // each positive month-end balance. Example: 12,000 at 3 gives 30 for
                            // that month.
                            if (Fall.EingabenRuhestandsplanung.KapitalkontoAbStichtag)
                            {
                                for (int monat = ersterMonat; monat <= letzterMonat; monat++)
                                {
                                    kontostand += ergebnisse.MonatsNettoSaldo[monat - 1] - ergebnisse.GewuenschteKauftkraft[monat - 1];
                                    ergebnisse.MonatsKapitalKonto[monat - 1] = kontostand;
                                    if (kontostand * Fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase / 1200d > 0d)
                                    {
                                        zinsen += kontostand * Fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase / 1200d;
                                    }
                                }
                            }
                            else
                            {
                                // Without the option, only the monthly surplus over the saldo
                                // without Vorsorgen (when surplus transfer is on) and the month's
                                // MonatsAusgaben flow into the balance.
                                for (int monat = ersterMonat; monat <= letzterMonat; monat++)
                                {
                                    if (ergebnisse.MonatsNettoSaldo[monat - 1] > ergebnisse.MonatsNetto_ohne_Vorsorgen[monat - 1] & ueberschussInKapitalkonto)
                                    {
                                        kontostand += ergebnisse.MonatsNettoSaldo[monat - 1] - ergebnisse.MonatsNetto_ohne_Vorsorgen[monat - 1];
                                    }
                                    if (ergebnisse.MonatsAusgaben[monat - 1] != 0d)
                                    {
                                        kontostand += ergebnisse.MonatsAusgaben[monat - 1];
                                    }
                                    ergebnisse.MonatsKapitalKonto[monat - 1] = kontostand;
                                    if (kontostand * Fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase / 1200d > 0d)
                                    {
                                        zinsen += kontostand * Fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase / 1200d;
                                    }
                                }
                            }

                            // Saving-phase interest is taxed only for Abgeltungssteuer. Interest
                            // minus the saver's allowance is multiplied by the AbgeltungSteuerSatz
                            // result and rounded to cents, with a floor of 0. Example: 1,500
                            // interest and a 1,000 allowance tax 500.
                            if (Fall.EingabenRuhestandsplanung.SteuernBeruecksichtigen && Fall.EingabenRuhestandsplanung.SteuernZielsparrate.Steuerart == eSteuerart.Abgeltungssteuer)
                            {
                                steuern = Math.Round((zinsen - Fall.EingabenRuhestandsplanung.SteuernZielsparrate.Sparerpauschbetrag) * Rechengroessen.AbgeltungSteuerSatz(Fall.Kunde.Bundesland, Eingaben.Kunde.Kirchensteuerpflichtig, true), 2);
                                if (steuern < 0d)
                                {
                                    steuern = 0d;
                                }
                                if (steuern != 0d)
                                {
                                    // Tax and interest each become one row of the net matrix. The
                                    // row is booked in the last month of the range and added to
                                    // the matrix sum.
                                    GuenstigerpruefungMonatxMatrix steuerZeile = new GuenstigerpruefungMonatxMatrix() { Beschriftung = "Steuern auf Zinsen aus Kapitalkonto (Liquidem Vermögen)", SteuernZinsenKapitalkonto = true, Summe = -steuern };
                                    steuerZeile.setzeMonat(letzterMonat, -steuern);
                                    ergebnisse.MonatsMatrixNetto.Add(steuerZeile);
                                    ergebnisse.MonatsMatrixNettoSumme.AddWerte(steuerZeile);
                                    ergebnisse.AbgeltungssteuerKapitalKonto += steuern;
                                }
                            }

                            if (zinsen != 0d)
                            {
                                // Interest is rounded to cents only here, after the tax above was
                                // computed from the unrounded sum.
                                zinsen = Math.Round(zinsen, 2);
                                GuenstigerpruefungMonatxMatrix zinsZeile = new GuenstigerpruefungMonatxMatrix() { Beschriftung = "Zinsen aus Kapitalkonto (Liquidem Vermögen)", SteuernZinsenKapitalkonto = true, Summe = zinsen };
                                zinsZeile.setzeMonat(letzterMonat, zinsen);
                                ergebnisse.MonatsMatrixNetto.Add(zinsZeile);
                                ergebnisse.MonatsMatrixNettoSumme.AddWerte(zinsZeile);
                                ergebnisse.ZinsenAusLiquidesVermoegen += zinsen;
                            }

                            // Interest and tax are added to the balance only after all monthly
                            // balances were written, so only the last month shows them. The end
                            // balance is written back to Eingaben as the start balance of the next
                            // year.
                            AktualisiereMonatssalden(ergebnisse);
                            kontostand += zinsen;
                            kontostand -= steuern;
                            ergebnisse.MonatsKapitalKonto[letzterMonat - 1] = kontostand;
                            ergebnisse.KapitalKontoJahresEnde = kontostand;
                            Eingaben.KapitalKontoJahresAnfang = kontostand;
                        }
                    }

                    // Einmalanlage: Ablaufleistung zum Rentenbeginn
                    if (Fall.EingabenRuhestandsplanung.GetEinmalanlage > 0d && Eingaben.Jahr == Fall.Ergebnisse.Rentenbeginnzeitpunkt.Year)
                    {
                        // A single deposit on the first of the forecast month is projected to the
                        // first of the pension-start month. Zero payments for each month in
                        // between give the Kapitalkonto a monthly grid, which is then sorted.
                        Finanzplaner.Rechner.Kapitalkonto kapitalkonto = new Finanzplaner.Rechner.Kapitalkonto();
                        Finanzplaner.Allgemein.Date anlagedatum = new Finanzplaner.Allgemein.Date(Eingaben.Prognosedatum.Year, Eingaben.Prognosedatum.Month, 1);
                        Finanzplaner.Allgemein.Date auszahlungsdatum = new Finanzplaner.Allgemein.Date(Fall.Ergebnisse.Rentenbeginnzeitpunkt.Year, Fall.Ergebnisse.Rentenbeginnzeitpunkt.Month, 1);
                        kapitalkonto.AddZahlung(anlagedatum, Fall.EingabenRuhestandsplanung.GetEinmalanlage);
                        for (Finanzplaner.Allgemein.Date monat = anlagedatum; monat < auszahlungsdatum; monat = monat.AddMonths(1))
                        {
                            kapitalkonto.AddZahlung(monat, 0d);
                        }
                        kapitalkonto.Sortieren();

                        Finanzplaner.Rechner.KapitalkontoEingabenSteuerKostenInt steuerKosten = new Finanzplaner.Rechner.KapitalkontoEingabenSteuerKostenInt();
                        // Rate, taxable share and allowance are set only when taxes are
                        // considered. The Abgeltungssteuer rate is multiplied by 100, while Normal
                        // takes the entered SteuerSatz. Steuerart and costs are set either way.
                        if (Fall.EingabenRuhestandsplanung.SteuernBeruecksichtigen)
                        {
                            steuerKosten.Steuerart = Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.Steuerart;
                            if (steuerKosten.Steuerart == eSteuerart.Abgeltungssteuer)
                            {
                                steuerKosten.Steuersatz = Rechengroessen.AbgeltungSteuerSatz(Fall.Kunde.Bundesland, Eingaben.Kunde.Kirchensteuerpflichtig, true) * 100d;
                                steuerKosten.SteuerpflichtigerAnteil = Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.SteuerpflichtigerAnteil;
                                steuerKosten.Sparerpauschbetrag = Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.Sparerpauschbetrag;
                            }
                            else if (steuerKosten.Steuerart == eSteuerart.Normal)
                            {
                                steuerKosten.Steuersatz = Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.SteuerSatz;
                                steuerKosten.SteuerpflichtigerAnteil = Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.SteuerpflichtigerAnteil;
                                steuerKosten.Sparerpauschbetrag = Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.Sparerpauschbetrag;
                            }
                        }
                        steuerKosten.Steuerart = Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.Steuerart;
                        steuerKosten.LaufendeKosten = Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.KostenAufKapital;
                        steuerKosten.StueckKosten = Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.Stueckkosten;

                        // The projected capital, rounded to cents, counts as household income in
                        // the pension-start year and appears as one row in the start month.
                        double ablaufleistung = kapitalkonto.Berechnen(Fall.EingabenRuhestandsplanung.RenditeEinmalanlage, steuerKosten).Kapital;
                        ablaufleistung = Math.Round(ablaufleistung, 2);
                        ergebnisse.ErgebnisJahr.Summe_aus_allen_Einkunftsarten += ablaufleistung;
                        ergebnisse.AblaufleistungAusEinmalanlage = ablaufleistung;

                        GuenstigerpruefungMonatxMatrix ablaufZeile = new GuenstigerpruefungMonatxMatrix() { Beschriftung = "Ablaufleistung aus Einmalanlage " + Extensions.toEuroString(Fall.EingabenRuhestandsplanung.GetEinmalanlage, eStringFormatZero.value, false), Zuordnung = eZuordnung.keine };
                        ablaufZeile.setzeMonat(Fall.Ergebnisse.Rentenbeginnzeitpunkt.Month, ablaufleistung);
                        ablaufZeile.Summe = ablaufleistung;
                        ergebnisse.MonatsMatrixNetto.Add(ablaufZeile);
                        ergebnisse.MonatsMatrixNettoSumme.AddWerte(ablaufZeile);
                        // AktualisiereMonatssalden is called after the row was added to the
                        // matrix.
                        AktualisiereMonatssalden(ergebnisse);
                    }

                    // Auszahlungsphase
                    if (Eingaben.Jahr >= Fall.Ergebnisse.Rentenbeginnzeitpunkt.Year)
                    {
                        // In the pension-start year this balance is the end balance the saving
                        // months above wrote into Eingaben. In later years it is the previous
                        // year's end balance.
                        double zinsen = 0d;
                        double steuern = 0d;
                        double kontostand = Eingaben.KapitalKontoJahresAnfang;
                        // In the pension-start year the first month is the start month. In the
                        // year of BerechnungBisZeitpunkt the last is the month before it. Example:
                        // calculating until March 2060 ends at month 2.
                        int ersterMonat = 1;
                        if (Eingaben.Jahr == Fall.Ergebnisse.Rentenbeginnzeitpunkt.Year)
                        {
                            ersterMonat = Fall.Ergebnisse.Rentenbeginnzeitpunkt.Month;
                        }
                        int letzterMonat = 12;
                        if (Eingaben.Jahr == Fall.Ergebnisse.BerechnungBisZeitpunkt.Year)
                        {
                            letzterMonat = Fall.Ergebnisse.BerechnungBisZeitpunkt.AddMonths(-1).Month;
                        }

                        // Each month adds the saldo minus the desired purchasing power, so a
                        // shortfall lowers the balance. Only positive balances earn interest at
                        // 1/1200 of the yearly rate.
                        for (int monat = ersterMonat; monat <= letzterMonat; monat++)
                        {
                            kontostand += ergebnisse.MonatsNettoSaldo[monat - 1] - ergebnisse.GewuenschteKauftkraft[monat - 1];
                            ergebnisse.MonatsKapitalKonto[monat - 1] = kontostand;
                            double monatsZins = kontostand * Fall.EingabenRuhestandsplanung.RenditeAuszahlungsphase / 1200d;
                            if (monatsZins > 0d)
                            {
                                zinsen += monatsZins;
                            }
                        }

                        // With Abgeltungssteuer the rate comes from AbgeltungSteuerSatz; with
                        // Normal the entered rate and taxable share are percentages; other kinds
                        // leave 0. Example for Normal: 1,500 interest, a 1,000 allowance, rate 30
                        // and share 50 give 500 × 0.30 × 0.50 = 75.
                        if (Fall.EingabenRuhestandsplanung.SteuernBeruecksichtigen)
                        {
                            steuern = 0d;
                            if (Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase.Steuerart == eSteuerart.Abgeltungssteuer)
                            {
                                steuern = Math.Round((zinsen - Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase.Sparerpauschbetrag) * Rechengroessen.AbgeltungSteuerSatz(Eingaben.Kunde.Bundesland, Eingaben.Kunde.Kirchensteuerpflichtig, true), 2);
                            }
                            else if (Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase.Steuerart == eSteuerart.Normal)
                            {
                                steuern = Math.Round((zinsen - Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase.Sparerpauschbetrag) * Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase.SteuerSatz * 0.01 * Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase.SteuerpflichtigerAnteil * 0.01, 2);
                            }
                            if (steuern < 0d)
                            {
                                steuern = 0d;
                            }
                            if (steuern != 0d)
                            {
                                GuenstigerpruefungMonatxMatrix steuerZeile = new GuenstigerpruefungMonatxMatrix() { Beschriftung = "Steuern auf Zinsen aus Kapitalkonto (Liquidem Vermögen)", SteuernZinsenKapitalkonto = true, Summe = -steuern };
                                steuerZeile.setzeMonat(letzterMonat, -steuern);
                                ergebnisse.MonatsMatrixNetto.Add(steuerZeile);
                                ergebnisse.MonatsMatrixNettoSumme.AddWerte(steuerZeile);
                                ergebnisse.AbgeltungssteuerKapitalKonto += steuern;
                            }
                        }

                        if (zinsen != 0d)
                        {
                            zinsen = Math.Round(zinsen, 2);
                            GuenstigerpruefungMonatxMatrix zinsZeile = new GuenstigerpruefungMonatxMatrix() { Beschriftung = "Zinsen aus Kapitalkonto (Liquidem Vermögen)", SteuernZinsenKapitalkonto = true, Summe = zinsen };
                            zinsZeile.setzeMonat(letzterMonat, zinsen);
                            ergebnisse.MonatsMatrixNetto.Add(zinsZeile);
                            ergebnisse.MonatsMatrixNettoSumme.AddWerte(zinsZeile);
                            ergebnisse.ZinsenAusLiquidesVermoegen += zinsen;
                        }

                        // The monthly balances are refreshed only when an interest or tax row was
                        // added.
                        if (zinsen != 0d || steuern != 0d)
                        {
                            AktualisiereMonatssalden(ergebnisse);
                        }

                        // The last month's balance is rebuilt from the month before it, or from
                        // the opening balance when the range ends in month 1. It adds that month's
                        // saldo minus purchasing power, read after AktualisiereMonatssalden. The
                        // result becomes the year-end balance and the next year's opening balance.
                        if (letzterMonat > 1)
                        {
                            kontostand = ergebnisse.MonatsKapitalKonto[letzterMonat - 2];
                        }
                        else
                        {
                            kontostand = Eingaben.KapitalKontoJahresAnfang;
                        }
                        kontostand += ergebnisse.MonatsNettoSaldo[letzterMonat - 1] - ergebnisse.GewuenschteKauftkraft[letzterMonat - 1];
                        ergebnisse.MonatsKapitalKonto[letzterMonat - 1] = kontostand;
                        ergebnisse.KapitalKontoJahresEnde = kontostand;
                        Eingaben.KapitalKontoJahresAnfang = kontostand;
                    }
                }
            }

            // Nettoeinkünfte und Differenzen
            ergebnisse.ErgebnisJahr.Abgeltungssteuer = ergebnisse.Kunde.ErgebnisJahr.Abgeltungssteuer + ergebnisse.Partner.ErgebnisJahr.Abgeltungssteuer;
            // Net income is the sum of all incomes minus social insurance, income tax and
            // Abgeltungssteuer, plus the PKV subsidy and Kindergeld. Mini-job pay is added in the
            // next line.
            ergebnisse.NettoEinkuenfte = ergebnisse.ErgebnisJahr.Summe_aus_allen_Einkunftsarten - ergebnisse.Sozialversicherungsabgaben - ergebnisse.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist + ergebnisse.ErgebnisJahr.PKV_Zuschuss + ergebnisse.ErgebnisJahr.KinderGeld - ergebnisse.ErgebnisJahr.Abgeltungssteuer;
            ergebnisse.NettoEinkuenfteInklMinijob = ergebnisse.NettoEinkuenfte + ergebnisse.MinijobberGehalt;
            ergebnisse.NettoEinkuenfteInklMinijobMonatlich = Math.Round(ergebnisse.NettoEinkuenfteInklMinijob / 12d, 2);
            // Net after expenses also adds other income from Ausgaben, capital-account interest,
            // Riester allowances and wage-replacement benefits. It subtracts outgoings,
            // capital-account tax and the loan annuity.
            ergebnisse.Netto_nach_Ausgaben = ergebnisse.NettoEinkuenfte + ergebnisse.MinijobberGehalt - ergebnisse.SummeAusgaben + Ausgaben.SummeEinnahmen - ergebnisse.AbgeltungssteuerKapitalKonto;
            ergebnisse.Netto_nach_Ausgaben += ergebnisse.ZinsenAusLiquidesVermoegen;
            ergebnisse.Netto_nach_Ausgaben += ergebnisse.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG;
            ergebnisse.Netto_nach_Ausgaben -= ergebnisse.ErgebnisJahr.Annuitaet_Darlehen;
            ergebnisse.Netto_nach_Ausgaben += ergebnisse.ErgebnisJahr.Einkommensersatzleistungen;

            // The yearly difference is the sum over all twelve months of saldo minus desired
            // purchasing power.
            double differenz = 0d;
            for (int monat = 0; monat < 12; monat++)
            {
                differenz += ergebnisse.MonatsNettoSaldo[monat] - ergebnisse.GewuenschteKauftkraft[monat];
            }
            ergebnisse.Differenz = differenz;

            // In the pension-start year only months with a purchasing-power target count, so
            // months before the start do not enter DifferenzFuerRente.
            if (Eingaben.Jahr == Fall.Ergebnisse.Rentenbeginnzeitpunkt.Year)
            {
                ergebnisse.DifferenzFuerRente = 0d;
                for (int monat = 0; monat < 12; monat++)
                {
                    if (ergebnisse.GewuenschteKauftkraft[monat] != 0d)
                    {
                        ergebnisse.DifferenzFuerRente += ergebnisse.MonatsNettoSaldo[monat] - ergebnisse.GewuenschteKauftkraft[monat];
                    }
                }
            }
            else
            {
                ergebnisse.DifferenzFuerRente = ergebnisse.Differenz;
            }

            // With no deficit there is no withdrawal. With a deficit and a positive
            // ergebnisse.KapitalKontoJahresAnfang, which this method does not set, the whole
            // deficit is taken when the year ends non-negative, otherwise the opening balance.
            // Example: a 6,000 deficit gives 6,000, or 500 a month.
            ergebnisse.SubstanzEntnahmeJahr = 0d;
            if (ergebnisse.Differenz >= 0d)
            {
                ergebnisse.DifferenzNachSubstanzEntnahme = ergebnisse.Differenz;
            }
            else if (ergebnisse.KapitalKontoJahresAnfang > 0d)
            {
                if (ergebnisse.KapitalKontoJahresEnde >= 0d)
                {
                    ergebnisse.SubstanzEntnahmeJahr = Math.Abs(ergebnisse.Differenz);
                    ergebnisse.DifferenzNachSubstanzEntnahme = 0d;
                }
                else
                {
                    ergebnisse.SubstanzEntnahmeJahr = ergebnisse.KapitalKontoJahresAnfang;
                    ergebnisse.DifferenzNachSubstanzEntnahme = 0d;
                }
            }
            else
            {
                ergebnisse.DifferenzNachSubstanzEntnahme = ergebnisse.Differenz;
            }
            ergebnisse.SubstanzEntnahmeMonat = Math.Round(ergebnisse.SubstanzEntnahmeJahr / 12d, 2);
            // The year review shows the withdrawal row only for a year that takes from the capital account.
            ergebnisse.ZeigeSubstanzEntnahme = ergebnisse.SubstanzEntnahmeJahr != 0d ? eVisibility.Visible : eVisibility.Collapsed;

            // The monthly differences are written only when an inflation-adjusted purchasing power
            // is set; otherwise the array keeps its values.
            if (ergebnisse.Kaufkraft_Inflationsbereinigt != 0d)
            {
                for (int monat = 0; monat < 12; monat++)
                {
                    ergebnisse.DifferenzMonate[monat] = ergebnisse.MonatsNettoSaldo[monat] - ergebnisse.GewuenschteKauftkraft[monat];
                }
            }
        }

        /// <summary>
        /// Runs the income-tax chain for one person of a non-marital partnership on the shared
        /// Steuern object, using the Grundtabelle and that person's church-tax data, child
        /// allowance and comparison incomes. As in the joint path, it measures the savings from
        /// existing Vorsorgeaufwendungen, from BEG and from the Soli rule. It then copies the final
        /// run's tax parts and Kindergeld result into the person's year result.
        /// </summary>
        private void BerechneEinkommensteuerEinzeln(GuenstigerpruefungErgebnisPerson person, eZuordnung zuordnung)
        {
            // The Kunde's or Partner's master data, chosen by the zuordnung argument.
            var stammdaten = zuordnung == eZuordnung.Kunde ? Eingaben.Kunde : Eingaben.Partner;

            Steuern.Eingaben.Steuertabelle = eSteuerTabelle.Grundtabelle;
            Steuern.Eingaben.Jahr = Eingaben.Jahr;
            Steuern.Eingaben.Kirchensteuerpflichtig = stammdaten.Kirchensteuerpflichtig;
            Steuern.Eingaben.KirchensteuerKappung = stammdaten.KirchensteuerKappung;
            Steuern.Eingaben.Bundesland = stammdaten.BundeslandFuerKirchensteuer;
            // The child allowance is requested for this person's assignment, where the joint path
            // asks for both persons.
            Steuern.Eingaben.KinderFreibetrag = Kinder.GetKinderFreibetrag(-1, zuordnung);
            Steuern.Eingaben.Einkommen = person.GPDetails.Ergebnis_AltesRecht.Einkommen;
            Steuern.Eingaben.Einkommensersatzleistungen = person.ErgebnisJahr.Einkommensersatzleistungen;
            Steuern.Eingaben.AusserordentlicheEinkuenfte = person.ErgebnisJahr.AusserordentlicheEinkuenfte;
            Steuern.Eingaben.NeueRegelungAb2021 = NeueRegelungAb2021;
            // Unlike the joint path, the inflated table here needs both the flag and a nonzero
            // rate.
            if (Eingaben.BerechneInflationierteSteuertabelle && Eingaben.Inflationierung_Steuertabelle != 0d)
            {
                Steuern.Eingaben.Inflationierung_Steuertabelle = Eingaben.Inflationierung_Steuertabelle;
            }
            else
            {
                Steuern.Eingaben.Inflationierung_Steuertabelle = 0d;
            }

            // Baseline run on the old-law Einkommen. Its total and its tax without Soli are kept
            // for the first saving.
            Steuern.Berechnen();
            double steuerGesamt = Steuern.Ergebnisse.EstGesamt;
            double steuerOhneSoli = Steuern.Ergebnisse.ESt + Steuern.Ergebnisse.KiSt;

            // The same rule as the joint path: from 2007 the lower of new law and JStG2007, and
            // the saving counts only when positive.
            if (Eingaben.Jahr >= 2007)
            {
                Steuern.Eingaben.Einkommen = Math.Min(person.GPDetails.Ergebnis_NeuesRecht.Einkommen, person.GPDetails.Ergebnis_JStG2007.Einkommen);
            }
            else
            {
                Steuern.Eingaben.Einkommen = person.GPDetails.Ergebnis_NeuesRecht.Einkommen;
            }
            Steuern.Berechnen();
            if (steuerGesamt - Steuern.Ergebnisse.EstGesamt > 0d)
            {
                person.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen = steuerGesamt - Steuern.Ergebnisse.EstGesamt;
                person.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_VorsorgeaufwendungenOhneSoli = steuerOhneSoli - Steuern.Ergebnisse.ESt - Steuern.Ergebnisse.KiSt;
            }
            else
            {
                person.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen = 0d;
                person.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_VorsorgeaufwendungenOhneSoli = 0d;
            }

            // The new-law run becomes the baseline for the BEG saving, which counts from 2010 on.
            steuerGesamt = Steuern.Ergebnisse.EstGesamt;
            steuerOhneSoli = Steuern.Ergebnisse.ESt + Steuern.Ergebnisse.KiSt;
            Steuern.Eingaben.Einkommen = person.GPDetails.Ergebnis_BEG.Einkommen;
            Steuern.Berechnen();
            if (steuerGesamt - Steuern.Ergebnisse.EstGesamt > 0d && Eingaben.Jahr >= 2010)
            {
                person.ErgebnisJahr.Steuerersparnis_aus_BEG = steuerGesamt - Steuern.Ergebnisse.EstGesamt;
                person.ErgebnisJahr.Steuerersparnis_aus_BEGOhneSoli = steuerOhneSoli - Steuern.Ergebnisse.ESt - Steuern.Ergebnisse.KiSt;
            }
            else
            {
                person.ErgebnisJahr.Steuerersparnis_aus_BEG = 0d;
                person.ErgebnisJahr.Steuerersparnis_aus_BEGOhneSoli = 0d;
            }

            // Runs once with the flag off and once with it on, on the person's Einkommen as in the
            // joint path. From 2021 the difference is the Soli saving. The flag stays on for the
            // final run.
            Steuern.Eingaben.Einkommen = person.ErgebnisJahr.Einkommen;
            Steuern.Eingaben.NeueRegelungAb2021 = false;
            Steuern.Berechnen();
            steuerGesamt = Steuern.Ergebnisse.EstGesamt;
            Steuern.Eingaben.NeueRegelungAb2021 = true;
            Steuern.Berechnen();
            if (steuerGesamt - Steuern.Ergebnisse.EstGesamt > 0d && Eingaben.Jahr >= 2021)
            {
                person.ErgebnisJahr.Steuerersparnis_Soli = steuerGesamt - Steuern.Ergebnisse.EstGesamt;
            }
            else
            {
                person.ErgebnisJahr.Steuerersparnis_Soli = 0d;
            }

            // Final run with the flag still on from the step above; its results are copied into
            // the person's year result.
            Steuern.Eingaben.Einkommen = person.ErgebnisJahr.Einkommen;
            Steuern.Berechnen();

            person.ErgebnisJahr.ESt = Steuern.Ergebnisse.ESt;
            person.ErgebnisJahr.ESt5telR = Steuern.Ergebnisse.ESt5telR;
            person.ErgebnisJahr.SteuerTabelle = Steuern.Ergebnisse.Steuertabelle;
            person.ErgebnisJahr.Soli = Steuern.Ergebnisse.Soli;
            person.ErgebnisJahr.KiSt = Steuern.Ergebnisse.KiSt;
            person.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist = Steuern.Ergebnisse.EstGesamt;
            person.ErgebnisJahr.KinderGeld = Steuern.Ergebnisse.Kindergeld;
            person.ErgebnisJahr.RueckzahlungKindergeld = Steuern.Ergebnisse.RueckzahlungKindergeld;
            // The same Kindergeld switch as in the joint path: on a repayment the allowance in
            // euro is deducted and Kindergeld is shown as 0.
            person.ErgebnisJahr.zu_versteuerndes_Einkommen = person.ErgebnisJahr.Einkommen;
            person.ErgebnisJahr.ErgebnisGPKindergeldText = Steuern.Ergebnisse.ErgebnisGPText;
            if (person.ErgebnisJahr.RueckzahlungKindergeld)
            {
                person.ErgebnisJahr.KinderFreibetragInEuro = Steuern.Ergebnisse.KinderFreibetragInEuro;
                person.ErgebnisJahr.zu_versteuerndes_Einkommen -= person.ErgebnisJahr.KinderFreibetragInEuro;
                person.ErgebnisJahr.KinderGeld = 0d;
            }
            else
            {
                person.ErgebnisJahr.KinderFreibetragInEuro = 0d;
            }
        }
    }
}
