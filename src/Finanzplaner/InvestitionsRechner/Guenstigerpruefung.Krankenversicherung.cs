/*
 * Computes one person's yearly health, long-term care and unemployment insurance contributions for
 * the year in Eingaben.Jahr and writes them onto the GuenstigerpruefungErgebnisPerson passed in.
 * It first settles the effective insurance type and the tax-free employer-share flag from the
 * person's inputs, pension status and household. It then gathers income from this.Einnahmen and
 * this.Vorsorgen, keeping only active entries for the given person. One branch runs for the
 * resolved type: statutory compulsory, statutory voluntary, or private/Beihilfe, each split by the
 * employer-share flag. It reads values already on ausgabenPerson, such as summeRentenAuszahlung,
 * bAV_Anteil_SV_Anrechnungsfähig and SV_Pflichtiges_Einkommen, so those have to be filled before
 * the call.
 */
using Finanzplaner.Ressourcen;
using Finanzplaner.SharedEnums;
using System;

namespace Finanzplaner.InvestitionsRechner
{
    public sealed partial class Guenstigerpruefung
    {
        /// <summary>
        /// Works out the contributions for the person named by zuordnung and stores rates,
        /// assessable incomes, employee and employer shares and display flags on ausgabenPerson. A
        /// type that matches none of the three branches leaves the contribution fields as they
        /// were. The method also reads Eingaben, Fall and Einnahmen from the enclosing instance.
        /// Both the parameter eingaben and the member Eingaben are used for the year, so the caller
        /// has to keep them consistent.
        /// </summary>
        public void BerechneAbgabenKrankenversicherung(GuenstigerpruefungEingaben eingaben, GuenstigerpruefungErgebnisse ergebnis, GuenstigerpruefungEingabenPerson eingabenPerson, GuenstigerpruefungErgebnisPerson ausgabenPerson, eZuordnung zuordnung)
        {

            // Einmalige und Phasenweise Berechnung
            double Basis_KV = ergebnis.BBG_KV; // BBG_KV
            // The unemployment-insurance ceiling is chosen per person. The health ceiling Basis_KV
            // is the same for Kunde and Partner.
            double Basis_SV = zuordnung == eZuordnung.Kunde ? ergebnis.BBG_SV_Kunde : ergebnis.BBG_SV_Partner; // BBG_SV
            // Collects this person's Schicht2 disability pensions for the year. Only the
            // compulsory branch uses it, where it joins the bAV part that is capped separately.
            double btrInkl120RegelungBrutto = 0;


       
            //Ausbildungsgehalt
            int alterImJahr = eingaben.Jahr - eingabenPerson.Geburtsdatum.Year;
            // The trainee pay subject to social insurance. It is added to every wage-based sum
            // below.
            double ausbildungsgehalt = GetSvpflichtigesAusbildungsgehalt(zuordnung);

            // AV_Satz is a percentage, so it is turned into a fraction here. It is later
            // multiplied by 0.5 for the employee half.
            double av = ergebnis.AV_Satz * 0.01;

            // These start as the person's own inputs. The pensioner rule below and the
            // compulsory-to-voluntary switch after it may override them.
            eKrankenversicherung kv = eingabenPerson.Krankenversicherung.Versicherungstyp;
            bool steuerfreierArbeitgeberAnteil = eingabenPerson.Krankenversicherung.SteuerfreierArbeitgeberAnteil;



            // Only entries that are active and belong to this zuordnung count. Their annual value
            // is taken for Eingaben.Jahr.
            foreach (Einnahme ein in this.Einnahmen.Liste)
            {
                if (ein.Aktiv == false) continue;
                if (ein.Zuordnung != zuordnung) continue;
                if (ein.Einnahmeart == eEinnahmeart.BerufsunfaehigkeitsrenteSchicht2) { btrInkl120RegelungBrutto += ein.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr); }
            }

            // A pensioner in statutory insurance with no pension payout, no net payout and no
            // reduced-earning-capacity calculation gets no contribution of their own. In a
            // two-person household the type becomes family coverage, and otherwise it becomes
            // voluntary. In both cases the employer-share flag is cleared.
            if (eingabenPerson.Berufsgruppe == eBerufsgruppe.Rentner)
            {
                if (eingabenPerson.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Pflicht || eingabenPerson.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig)
                {
                    if (ausgabenPerson.summeRentenAuszahlung == 0 && ausgabenPerson.summeNettoAuszahlung == 0 && !Eingaben.ErwerbsminderungsRentenRechner)
                    {
                        // && binds the whole parenthesised OR group to AnzahlPersonen == 2. The
                        // two Freiwillig tests are checked whatever zuordnung is, so either person
                        // being voluntary is enough in a couple.
                        if (Fall.AnzahlPersonen == 2
                            && ((zuordnung == eZuordnung.Kunde && Eingaben.Kunde.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Pflicht)
                                || Eingaben.Kunde.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig
                                || (zuordnung == eZuordnung.Partner && Eingaben.Partner.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Pflicht)
                                || Eingaben.Partner.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig))
                        {
                            kv = eKrankenversicherung.FamilienMitversicherung;
                            steuerfreierArbeitgeberAnteil = false;
                        }
                        else
                        {
                            kv = eKrankenversicherung.Freiwillig;
                            steuerfreierArbeitgeberAnteil = false;
                        }
                    }
                }
            }

            // The type is stored here, before the compulsory-to-voluntary switch further down.
            // That later switch changes only the local kv and flag.
            ausgabenPerson.Versicherungstyp = kv;
            ausgabenPerson.SteuerfreierArbeitgeberAnteil = steuerfreierArbeitgeberAnteil;

            // Three contribution fractions come from the Rechengroessen percentages. The first is
            // the employee call with true. The second is the employer call. The third is the
            // employee call with false, which the full-rate and voluntary parts below use.
            double av_Anteil_KV_ZUSATZBEITRAGAN = Rechengroessen.KV_AN_Zusatzbeitrag(Eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, true, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag) * 0.01;
            double av_Anteil_KV_ZUSATZBEITRAG_AG = Rechengroessen.KV_AG_Zusatzbeitrag(Eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag) * 0.01;
            double av_Anteil_KV_ZUSATZBEITRAG_RENTNER = Rechengroessen.KV_AN_Zusatzbeitrag(Eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, false, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag) * 0.01;

            // Wage-type income that is subject to social insurance, plus ZVK, trainee pay and
            // pension payouts. The creditable bAV share and half-orphan pensions are taken off.
            // This sum only feeds the zero test that may switch a compulsory member to voluntary.
            double summeSV_Pflichtig = this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltAN + this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttoGehalt_An_Kammerberuf + this.Einnahmen.GetJahreseinkuenfte(zuordnung).WeitereSVpflichtigeEntgelte + this.Einnahmen.GetJahreseinkuenfte(zuordnung).WeitereSVpflichtigeGehaelter + this.Einnahmen.GetJahreseinkuenfte(zuordnung).SVpflichtigeSonderzahlungen + ausgabenPerson.ZVKSVPflichtig + ausbildungsgehalt + ausgabenPerson.summeRentenAuszahlung - ausgabenPerson.bAV_Anteil_SV_Anrechnungsfähig - ausgabenPerson.summeHalbwaisenrente;


            // Managing-director and board salaries count only when the tax-free employer share
            // applies. The test uses the person's input type, not the possibly overridden local
            // kv.
            if (steuerfreierArbeitgeberAnteil)
            {
                if (eingabenPerson.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Pflicht || eingabenPerson.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig)
                {
                    summeSV_Pflichtig += (this.Einnahmen.GetJahreseinkuenfte(zuordnung).JahrsbruttogehaltGGF + this.Einnahmen.GetJahreseinkuenfte(zuordnung).JahrsbruttogehaltGGFmitbAV + this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltVorstandNichtVollSVpflichtig);
                }
            }


            double summebAV_KV = 0;

            // The sum is capped at the health ceiling. Since summebAV_KV starts at 0, it stays 0
            // unless the remainder rule below sets it.
            if (summeSV_Pflichtig > Basis_KV)
            {
                summeSV_Pflichtig = Basis_KV;
                summebAV_KV = 0;
            }
            else
            {
                if (summeSV_Pflichtig + summebAV_KV > Basis_KV)
                {
                    summebAV_KV = Basis_KV - summeSV_Pflichtig;
                }
            }

            // Zeitmonate plus the yearly Vorsorgen total. In the zero test only whether this is
            // positive matters.
            double eTNR = this.Einnahmen.GetJahreseinkuenfte(zuordnung).Zeitmonate + this.Vorsorgen.JahresSumme(zuordnung);

            double nichtArbeitsentgelteOhneRentenOhnebAV_KV = 0;
            double nichtArbeitsentgelte = 0;
            // Earned income from employment. Only the private branch uses it, to tell whether
            // there is any employment at all.
            double basisinsolvenzgeldkranken = this.Einnahmen.GetJahreseinkuenfte(zuordnung).ArbeitsentgeltAusBeschaeftigung();

            foreach (Einnahme ein in this.Einnahmen.Liste)
            {
                if (ein.Aktiv == false) continue;
                if (ein.Zuordnung != zuordnung) continue;
                // Care allowances, statutory reduced-earning, disability and survivors' pensions
                // and accident pensions are summed at their current value.
                // Einkommensersatzleistungen are kept in a separate total.
                if (ein.Einnahmeart == eEinnahmeart.gesetzlichesPflegetagegeld || ein.Einnahmeart == eEinnahmeart.Pflegesachleistungen || ein.Einnahmeart == eEinnahmeart.GesetzlicheErwerbsminderungsrente || ein.Einnahmeart == eEinnahmeart.GesetzlicheBerufsunfähigkeitsrente || ein.Einnahmeart == eEinnahmeart.GesetzlicheHinterbliebenenrente || ein.Einnahmeart == eEinnahmeart.Verletztenrente) { nichtArbeitsentgelteOhneRentenOhnebAV_KV += ein.Zahlungsstrom.Ergebnis.aktuellerWert; }
                if (ein.Einnahmeart == eEinnahmeart.Einkommensersatzleistungen) { nichtArbeitsentgelte += ein.Zahlungsstrom.Ergebnis.aktuellerWert; }
            }

            foreach (Vorsorge vor in this.Vorsorgen.Liste)
            {
                if (vor.Aktiv == false) continue;
                if (vor.Zuordnung != zuordnung) continue;
                // Statutory old-age pensions and professional-scheme benefits add their
                // payout-phase annual value for the year to the same non-earnings total.
                if(vor.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente || vor.Vorsorgeart == eVorsorgeart.BerufsstaendigeVersorgung)
                {
                    nichtArbeitsentgelteOhneRentenOhnebAV_KV += vor.ZahlungsstromAuszahlungsphase.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr);
                }
            }


            // A compulsory member is treated as voluntary when there is no assessable income, no
            // bAV and no income-replacement benefit, Zeitmonate or Vorsorgen is positive, and
            // there is no non-earnings income. Neither Kunde nor Partner may have a net payout.
            // The flag is cleared as well, so the voluntary branch without employer share runs.
            if (kv == eKrankenversicherung.Pflicht && summeSV_Pflichtig == 0 && summebAV_KV == 0)
            {
                if (ausgabenPerson.ErgebnisJahr.Einkommensersatzleistungen == 0 && eTNR > 0 && nichtArbeitsentgelteOhneRentenOhnebAV_KV == 0 && ergebnis.Kunde.summeNettoAuszahlung == 0)
                {
                    if (ergebnis.Partner.summeNettoAuszahlung == 0 && nichtArbeitsentgelte == 0)
                    {
                        kv = eKrankenversicherung.Freiwillig;
                        steuerfreierArbeitgeberAnteil = false;
                    }
                }
            }


            if (kv == eKrankenversicherung.Pflicht)
            {
                // The bAV-type income, which is capped and relieved separately. It is made of bAV
                // without lump sums, the beitrag120telRegelung amount and the Schicht2 disability
                // pensions collected above.
                double summeSV_Pflichtig2 = Vorsorgen.SummebAVOhneEinmalauszahlung(zuordnung)  + ausgabenPerson.beitrag120telRegelung + btrInkl120RegelungBrutto;



                // Steuerfreier AG-Anteil 
                if (steuerfreierArbeitgeberAnteil)
                {

                    // Three KV fractions. Wage income pays half the base rate plus the employee
                    // add-on. The employer pays half plus its add-on. bAV income pays the full
                    // base rate plus the add-on fraction from the false call.
                    double avKVMitvolleRunden = eingabenPerson.Krankenversicherung.GKV_Beitragssatz * 0.01 * 0.5 + av_Anteil_KV_ZUSATZBEITRAGAN; 
                    double avKVAGvolleRunden = eingabenPerson.Krankenversicherung.GKV_Beitragssatz * 0.01 * 0.5 + av_Anteil_KV_ZUSATZBEITRAG_AG;
                    double avKVgesamtVolleRunden = eingabenPerson.Krankenversicherung.GKV_Beitragssatz * 0.01 + av_Anteil_KV_ZUSATZBEITRAG_RENTNER;
                    // The childless surcharge applies only when the flag is set and alterImJahr > 22.
                    double avAnteilPVMitVolleRunden = Rechengroessen.PV_Satz(new DateTime(eingaben.Jahr, 1, 1), eingabenPerson.Bundesland, eingabenPerson.Krankenversicherung.GKV_KinderlosAb23 && alterImJahr > 22, eBeitragsanteil.AN) * 0.01;
                    double avAnteilPVgesamtVolleRunden = Rechengroessen.PV_Satz(new DateTime(eingaben.Jahr, 1, 1), eingabenPerson.Bundesland, eingabenPerson.Krankenversicherung.GKV_KinderlosAb23 && alterImJahr > 22, eBeitragsanteil.Gesamt) * 0.01;

                    double kvDurchschnittsSatz = ergebnis.KV_DurchschnittsSatz;
                    ausgabenPerson.kvDurchschnittsSatz = kvDurchschnittsSatz;
                    // Stored as a percentage, unlike the fractions above.
                    ausgabenPerson.kvZusatzbeitrag = Rechengroessen.KV_AN_Zusatzbeitrag(eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, false, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag);

                    // beitragspflichteinnahmen bei voller Sozialversicherungspflicht
                    // Fal 1 (§ 240 SGB V)
                    ausgabenPerson.KV_Pflichtiges_Einkommen = this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltAN + this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttoGehalt_An_Kammerberuf + this.Einnahmen.GetJahreseinkuenfte(zuordnung).WeitereSVpflichtigeEntgelte + this.Einnahmen.GetJahreseinkuenfte(zuordnung).WeitereSVpflichtigeGehaelter + this.Einnahmen.GetJahreseinkuenfte(zuordnung).SVpflichtigeSonderzahlungen + Einnahmen.GetJahreseinkuenfte(zuordnung).JahrsbruttogehaltGGF + Einnahmen.GetJahreseinkuenfte(zuordnung).JahrsbruttogehaltGGFmitbAV + Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltVorstandNichtVollSVpflichtig + ausgabenPerson.ZVKSVPflichtig + ausbildungsgehalt + ausgabenPerson.summeRentenAuszahlung + ausgabenPerson.BerufsstaendigeVersorgung - ausgabenPerson.summeHalbwaisenrente;

                    // beitragspflichteinnahmen bei voller Sozialversicherungspflicht
                    // Fall 2 Kein Entgelt für Krankengeld beitragsfrei (beitragsfrei wegen bAV im Entgelt)
                    ausgabenPerson.KV_Pflichtiges_Einkommen -= ausgabenPerson.bAV_Anteil_SV_Anrechnungsfähig;

                    // Wages fill the ceiling first and bAV gets only what is left. With Basis_KV
                    // 60,000, wages 55,000 and bAV 8,000, the bAV part becomes 5,000. With wages
                    // 62,000, wages are cut to 60,000 and the bAV part to 0.
                    if (ausgabenPerson.KV_Pflichtiges_Einkommen > Basis_KV)
                    {
                        ausgabenPerson.KV_Pflichtiges_Einkommen = Basis_KV;
                        summeSV_Pflichtig2 = 0;
                    }
                    else if (ausgabenPerson.KV_Pflichtiges_Einkommen + summeSV_Pflichtig2 > Basis_KV)
                    {
                        summeSV_Pflichtig2 = Basis_KV - ausgabenPerson.KV_Pflichtiges_Einkommen;
                    }

                    // Two copies of the capped bAV part follow. Pflichtig3 is the KV base, which
                    // is reduced by an allowance. Pflichtig4 is the PV base, which is
                    // all-or-nothing.
                    double summeSV_Pflichtig3 = summeSV_Pflichtig2;
                    double summeSV_Pflichtig4 = summeSV_Pflichtig2;

                    if (summeSV_Pflichtig2 > 0)
                    {

                        // From 2020 the yearly limit is BagatellgrenzebAV times 12. If that is
                        // 1,800 and the bAV part is 3,000, the KV base becomes 1,200 and the PV
                        // base stays 3,000. A bAV part of 1,500 gives 0 for both. Before 2020, a
                        // bAV part under the limit sets all three to 0, and one at or above it
                        // keeps them whole.
                        if (Eingaben.Jahr >= 2020) // §226 Abs 2 SGB V
                        {
                            double minestbeitragbav = Rechengroessen.BagatellgrenzebAV(Eingaben.Jahr, Fall.BezugsgroesseSteigerung) * 12;
                            ausgabenPerson.GeringbeziehergrenzeBeruecksichtigt = true;

                            if (summeSV_Pflichtig3 > minestbeitragbav)  // PV429 max. vollem Satz 
                            {
                                summeSV_Pflichtig3 -= minestbeitragbav;
                            }
                            else
                            {
                                summeSV_Pflichtig3 = 0;
                            }

                            if (summeSV_Pflichtig4 < minestbeitragbav) // PV431 max. Mindestbeitrag
                            {
                                summeSV_Pflichtig4 = 0;
                            }
                        }
                        else
                        {
                            if (summeSV_Pflichtig2 < Rechengroessen.BagatellgrenzebAV(Eingaben.Jahr, Fall.BezugsgroesseSteigerung) * 12)
                            {
                                summeSV_Pflichtig2 = 0;
                                summeSV_Pflichtig3 = 0;
                                summeSV_Pflichtig4 = 0;
                                ausgabenPerson.GeringbeziehergrenzeBeruecksichtigt = true;
                            }
                        }
                    }

                    // Employee total: the employee KV and PV rates on wages, the full KV and PV
                    // rates on the two bAV bases, and half the unemployment rate on
                    // SV_Pflichtiges_Einkommen as it already stands on ausgabenPerson.
                    ausgabenPerson.AN_Anteil = ausgabenPerson.KV_Pflichtiges_Einkommen * avKVMitvolleRunden + summeSV_Pflichtig3 * avKVgesamtVolleRunden + ausgabenPerson.KV_Pflichtiges_Einkommen * avAnteilPVMitVolleRunden + summeSV_Pflichtig4 * avAnteilPVgesamtVolleRunden + ausgabenPerson.SV_Pflichtiges_Einkommen * av * 0.5;
                    // The basic-cover figure uses the average KV rate instead of the person's own
                    // base rate, with the same income split and PV terms.
                    ausgabenPerson.Summe_BasisAbsicherung = ausgabenPerson.KV_Pflichtiges_Einkommen * (kvDurchschnittsSatz * 0.5 + av_Anteil_KV_ZUSATZBEITRAGAN) + summeSV_Pflichtig3 * (kvDurchschnittsSatz + av_Anteil_KV_ZUSATZBEITRAGAN) + ausgabenPerson.KV_Pflichtiges_Einkommen * avAnteilPVMitVolleRunden + summeSV_Pflichtig4 * avAnteilPVgesamtVolleRunden;
                    ausgabenPerson.Krankenversicherung = ausgabenPerson.KV_Pflichtiges_Einkommen * avKVMitvolleRunden + summeSV_Pflichtig3 * avKVgesamtVolleRunden;
                    // Pensions without half-orphan pensions are moved from the employee PV rate to
                    // the full PV rate. With income 40,000 and pension 10,000, 30,000 is charged
                    // at the employee rate and the pension at the full rate, together with the PV
                    // bAV base.
                    ausgabenPerson.Pflegeversicherung = (ausgabenPerson.KV_Pflichtiges_Einkommen - ausgabenPerson.summeRentenAuszahlungOhneHalbwaisenRente) * avAnteilPVMitVolleRunden + (summeSV_Pflichtig4 + ausgabenPerson.summeRentenAuszahlungOhneHalbwaisenRente) * avAnteilPVgesamtVolleRunden;
     
                    ausgabenPerson.AGZuschussKV = ausgabenPerson.KV_Pflichtiges_Einkommen * avKVAGvolleRunden;
                    // The employer PV share is charged on income less pensions. The childless
                    // surcharge argument is always false here.
                    ausgabenPerson.AGZuschussPV = (ausgabenPerson.KV_Pflichtiges_Einkommen - ausgabenPerson.summeRentenAuszahlungOhneHalbwaisenRente) * Rechengroessen.PV_Satz(new DateTime(eingaben.Jahr, 1, 1), eingabenPerson.Bundesland, false, eBeitragsanteil.AG) * 0.01;

                    // GKV_Zusatzbeitrag is a monthly amount in euros, so it is multiplied by 12.
                    // Here it is added only when positive.
                    if (eingabenPerson.Krankenversicherung.GKV_Zusatzbeitrag > 0)
                    {
                        ausgabenPerson.Krankenversicherung += eingabenPerson.Krankenversicherung.GKV_Zusatzbeitrag * 12;
                    }

                    ausgabenPerson.KrankenversicherungAN = ausgabenPerson.Krankenversicherung;
                    ausgabenPerson.PflegeversicherungAN = ausgabenPerson.Pflegeversicherung;

                    // The bAV figure reported is the capped bAV part. For years before 2020 it is
                    // 0 when it fell under the limit.
                    ausgabenPerson.bavEinnahmen = summeSV_Pflichtig2;
                    ausgabenPerson.kv = avKVMitvolleRunden;
                    ausgabenPerson.kv_bAV = avKVgesamtVolleRunden;
                    ausgabenPerson.pv = avAnteilPVMitVolleRunden;
                    // The basic-leistungen figure charges the full capped bAV part, without the
                    // allowance, at the average rate plus the employee add-on.
                    ausgabenPerson.Summe_KV_BasisLeistungen = ausgabenPerson.KV_Pflichtiges_Einkommen * (kvDurchschnittsSatz * 0.5 + av_Anteil_KV_ZUSATZBEITRAGAN) + summeSV_Pflichtig2 * (kvDurchschnittsSatz + av_Anteil_KV_ZUSATZBEITRAGAN);
                    ausgabenPerson.Summe_KV_BasisPflege = (ausgabenPerson.KV_Pflichtiges_Einkommen + summeSV_Pflichtig2) * avAnteilPVMitVolleRunden;

 

                }
                else
                {
                    // Without the employer share the member pays everything: the full base rate
                    // plus both add-on fractions. bAV and beitrag120telRegelung go straight into
                    // the assessable income below, with no separate rate.
                    double avKVMitvolleRunden = eingabenPerson.Krankenversicherung.GKV_Beitragssatz * 0.01 + av_Anteil_KV_ZUSATZBEITRAGAN + av_Anteil_KV_ZUSATZBEITRAG_AG;

                    double avAnteilPVMitVolleRunden = Rechengroessen.PV_Satz(new DateTime(eingaben.Jahr, 1, 1), eingabenPerson.Bundesland, eingabenPerson.Krankenversicherung.GKV_KinderlosAb23 && alterImJahr > 22, eBeitragsanteil.Gesamt) * 0.01;

                    // Uses the general KV rate from Rechengroessen instead of the person's own
                    // GKV_Beitragssatz. This one is for the basic-leistungen figure only.
                    double Basisleistungen_in_Bezug_anzahl_Monate_KV = Rechengroessen.KV_Satz(eingaben.Jahr, false) + av_Anteil_KV_ZUSATZBEITRAGAN + av_Anteil_KV_ZUSATZBEITRAG_AG; // KV_Satz_Krankengeldberechtigt

                    double kvDurchschnittsSatz = ergebnis.KV_DurchschnittsSatz;
                    ausgabenPerson.kvDurchschnittsSatz = kvDurchschnittsSatz;
                    ausgabenPerson.kvZusatzbeitrag = Rechengroessen.KV_AN_Zusatzbeitrag(eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, false, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag);
                    ausgabenPerson.KV_Pflichtiges_Einkommen = this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltAN + this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttoGehalt_An_Kammerberuf + this.Einnahmen.GetJahreseinkuenfte(zuordnung).WeitereSVpflichtigeEntgelte + this.Einnahmen.GetJahreseinkuenfte(zuordnung).WeitereSVpflichtigeGehaelter
                        + ausgabenPerson.ZVKSVPflichtig + ausbildungsgehalt + ausgabenPerson.summeRentenAuszahlung - ausgabenPerson.summeHalbwaisenrente + ausgabenPerson.BerufsstaendigeVersorgung +
                        Vorsorgen.SummebAVOhneEinmalauszahlung(zuordnung) + ausgabenPerson.beitrag120telRegelung ;

                    // Fall bAV ist anrechnungsfähiges Einkommen
                    ausgabenPerson.KV_Pflichtiges_Einkommen -= ausgabenPerson.bAV_Anteil_SV_Anrechnungsfähig;

                    // The same ceiling split as in the branch above. Here the bAV part is already
                    // inside KV_Pflichtiges_Einkommen, so after the cap the split decides only the
                    // bavEinnahmen-related values and the flag.
                    if (ausgabenPerson.KV_Pflichtiges_Einkommen > Basis_KV)
                    {
                        ausgabenPerson.KV_Pflichtiges_Einkommen = Basis_KV;
                        summeSV_Pflichtig2 = 0;
                    }
                    else if (ausgabenPerson.KV_Pflichtiges_Einkommen + summeSV_Pflichtig2 > Basis_KV)
                    {
                        summeSV_Pflichtig2 = Basis_KV - ausgabenPerson.KV_Pflichtiges_Einkommen;
                    }

                    double summeSV_Pflichtig3 = summeSV_Pflichtig2;
                    double summeSV_Pflichtig4 = summeSV_Pflichtig2;

                    // The allowance test is repeated. Of its results, only
                    // GeringbeziehergrenzeBeruecksichtigt is stored on ausgabenPerson.
                    if (summeSV_Pflichtig2 > 0)
                    {
                        if (Eingaben.Jahr >= 2020) // §226 Abs 2 SGB V
                        {
                            double minestbeitragbav = Rechengroessen.BagatellgrenzebAV(Eingaben.Jahr, Fall.BezugsgroesseSteigerung) * 12;
                            ausgabenPerson.GeringbeziehergrenzeBeruecksichtigt = true;

                            if (summeSV_Pflichtig3 > minestbeitragbav)  // PV429 max. vollem Satz 
                            {
                                summeSV_Pflichtig3 -= minestbeitragbav;
                            }
                            else
                            {
                                summeSV_Pflichtig3 = 0;
                            }

                            if (summeSV_Pflichtig4 < minestbeitragbav) // PV431 max. Mindestbeitrag
                            {
                                summeSV_Pflichtig4 = 0;
                            }
                        }
                        else
                        {
                            if (summeSV_Pflichtig2 < Rechengroessen.BagatellgrenzebAV(Eingaben.Jahr, Fall.BezugsgroesseSteigerung) * 12)
                            {
                                summeSV_Pflichtig2 = 0;
                                summeSV_Pflichtig3 = 0;
                                summeSV_Pflichtig4 = 0;
                                ausgabenPerson.GeringbeziehergrenzeBeruecksichtigt = true;
                            }
                        }
                    }

                    // Full KV and PV rates on the capped income, plus half the unemployment rate
                    // on SV_Pflichtiges_Einkommen capped at Basis_SV. The employer shares are set
                    // to 0 below.
                    ausgabenPerson.AN_Anteil = ausgabenPerson.KV_Pflichtiges_Einkommen * avKVMitvolleRunden + ausgabenPerson.KV_Pflichtiges_Einkommen * avAnteilPVMitVolleRunden + Math.Min(ausgabenPerson.SV_Pflichtiges_Einkommen, Basis_SV) * av * 0.5;
                    ausgabenPerson.Summe_KV_BasisLeistungen = ausgabenPerson.KV_Pflichtiges_Einkommen * Basisleistungen_in_Bezug_anzahl_Monate_KV;
                    ausgabenPerson.Summe_KV_BasisPflege = ausgabenPerson.KV_Pflichtiges_Einkommen * avAnteilPVMitVolleRunden;
                    ausgabenPerson.Summe_BasisAbsicherung = ausgabenPerson.Summe_KV_BasisLeistungen + ausgabenPerson.Summe_KV_BasisPflege;

                    ausgabenPerson.Krankenversicherung = ausgabenPerson.KV_Pflichtiges_Einkommen * avKVMitvolleRunden;
                    ausgabenPerson.Pflegeversicherung = ausgabenPerson.KV_Pflichtiges_Einkommen * avAnteilPVMitVolleRunden;

        

                    // The monthly add-on amount is added times 12 with no sign check, unlike the
                    // branch above.
                    ausgabenPerson.Krankenversicherung += eingabenPerson.Krankenversicherung.GKV_Zusatzbeitrag * 12;

                    ausgabenPerson.AGZuschussKV = 0;
                    ausgabenPerson.AGZuschussPV = 0;

                    ausgabenPerson.KrankenversicherungAN = ausgabenPerson.Krankenversicherung;
                    ausgabenPerson.PflegeversicherungAN = ausgabenPerson.Pflegeversicherung;

                    ausgabenPerson.kv = avKVMitvolleRunden;
                    ausgabenPerson.kvDurchschnittsSatz = kvDurchschnittsSatz;
                    ausgabenPerson.kvZusatzbeitrag = Rechengroessen.KV_AN_Zusatzbeitrag(eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, false, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag);
                    ausgabenPerson.pv = avAnteilPVMitVolleRunden;
                }
            }
            else if (kv == eKrankenversicherung.Freiwillig)
            {
                if (steuerfreierArbeitgeberAnteil)
                {

                    // Voluntary member with employer share. Earned income pays the employee rate.
                    // Other income pays the full base rate plus both add-ons. The employer
                    // fraction is half the base rate plus the employer add-on.
                    double averkKVmitVolleRunden = eingabenPerson.Krankenversicherung.GKV_Beitragssatz * 0.01 * 0.5 + av_Anteil_KV_ZUSATZBEITRAGAN;
                    double avagKVmitVolleRunden = eingabenPerson.Krankenversicherung.GKV_Beitragssatz * 0.01 + av_Anteil_KV_ZUSATZBEITRAGAN + av_Anteil_KV_ZUSATZBEITRAG_AG;
                    double avKVgesamtVolleRunden = eingabenPerson.Krankenversicherung.GKV_Beitragssatz * 0.01 * 0.5 + av_Anteil_KV_ZUSATZBEITRAG_AG;
                    double avAnteilPVMitVolleRunden = Rechengroessen.PV_Satz(new DateTime(eingaben.Jahr, 1, 1), eingabenPerson.Bundesland, eingabenPerson.Krankenversicherung.GKV_KinderlosAb23 && alterImJahr > 22, eBeitragsanteil.AN) * 0.01;
                    double avAnteilPVgesamtVolleRunden = Rechengroessen.PV_Satz(new DateTime(eingaben.Jahr, 1, 1), eingabenPerson.Bundesland, eingabenPerson.Krankenversicherung.GKV_KinderlosAb23 && alterImJahr > 22, eBeitragsanteil.Gesamt) * 0.01;

                    // Income from Einnahmen and Vorsorgen, minus the Nettoeinkuenfte and minus the earned part, leaves the
                    // other income that voluntary members also pay on.
                    double eTNR_minusnichtArbeitsentgelteOhneRentenOhnebAV_KV = Einnahmen.GetJahreseinkuenfte(zuordnung).Zeitmonate + Vorsorgen.JahresSumme(zuordnung);
                    double summeANWX = Einnahmen.GetJahreseinkuenfte(zuordnung).Nettoeinkuenfte;

                    if (summeANWX != 0)
                    {
                        eTNR_minusnichtArbeitsentgelteOhneRentenOhnebAV_KV -= summeANWX;
                    }

                    // Earned and pension income for a voluntary member, including
                    // managing-director and board salaries. The creditable bAV share is taken off
                    // in Pflichtig2 below, not here.
                    double summeSV_PflichtigFreiwillig = this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltAN + this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttoGehalt_An_Kammerberuf + this.Einnahmen.GetJahreseinkuenfte(zuordnung).WeitereSVpflichtigeEntgelte + this.Einnahmen.GetJahreseinkuenfte(zuordnung).WeitereSVpflichtigeGehaelter + this.Einnahmen.GetJahreseinkuenfte(zuordnung).SVpflichtigeSonderzahlungen + Einnahmen.GetJahreseinkuenfte(zuordnung).JahrsbruttogehaltGGF + Einnahmen.GetJahreseinkuenfte(zuordnung).JahrsbruttogehaltGGFmitbAV + Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltVorstandNichtVollSVpflichtig + ausbildungsgehalt + ausgabenPerson.summeRentenAuszahlung - ausgabenPerson.summeHalbwaisenrente;

                    // Other income is everything in Zeitmonate plus Vorsorgen, minus
                    // Nettoeinkuenfte and minus the earned part. beitrag120telRegelung is then
                    // added to it.
                    double eTNR_minusbAVohneEinmalauszahlung = eTNR_minusnichtArbeitsentgelteOhneRentenOhnebAV_KV - summeSV_PflichtigFreiwillig;

                    double summeSV_Pflichtig2 = summeSV_PflichtigFreiwillig;
                    summeSV_Pflichtig2 -= ausgabenPerson.bAV_Anteil_SV_Anrechnungsfähig;

                    double summeSV_Pflichtig2OhneSteuerfreieAbgfindung = eTNR_minusbAVohneEinmalauszahlung;
                    summeSV_Pflichtig2OhneSteuerfreieAbgfindung += ausgabenPerson.beitrag120telRegelung;

                    // The PV split moves pensions without half-orphan pensions from the earned
                    // part to the other-income part. The PV employee rate then applies only to
                    // wages, and pensions pay the full PV rate.
                    double summeSV_Pflichtig3 = summeSV_PflichtigFreiwillig - ausgabenPerson.summeRentenAuszahlungOhneHalbwaisenRente;
                    summeSV_Pflichtig3 -= ausgabenPerson.bAV_Anteil_SV_Anrechnungsfähig;


                    double summeSV_Pflichtig3OhneSteuerfreieAbgfindung = eTNR_minusbAVohneEinmalauszahlung + ausgabenPerson.summeRentenAuszahlungOhneHalbwaisenRente;
                    summeSV_Pflichtig3OhneSteuerfreieAbgfindung += ausgabenPerson.beitrag120telRegelung;

                    // Earned income fills the ceiling first and other income takes what remains.
                    // With Basis_KV 60,000, earnings 50,000 and other income 15,000, the other
                    // part is cut to 10,000. If earnings alone exceed the ceiling, other income
                    // becomes 0.
                    double Basis_KVverbleib = Basis_KV;

                    if (summeSV_Pflichtig2 > Basis_KVverbleib)
                    {
                        summeSV_Pflichtig2 = Basis_KVverbleib;
                        Basis_KVverbleib = 0;
                        summeSV_Pflichtig2OhneSteuerfreieAbgfindung = 0;
                    }
                    else
                    {
                        Basis_KVverbleib -= summeSV_Pflichtig2;
                    }


                    if (summeSV_Pflichtig2OhneSteuerfreieAbgfindung > Basis_KVverbleib)
                    {
                        summeSV_Pflichtig2OhneSteuerfreieAbgfindung = Basis_KVverbleib;
                        Basis_KVverbleib = 0;
                    }


                    // The remaining ceiling is reset so that the PV pair is capped on its own, in
                    // the same order.
                    Basis_KVverbleib = Basis_KV;

                    if (summeSV_Pflichtig3 > Basis_KVverbleib)
                    {
                        summeSV_Pflichtig3 = Basis_KVverbleib;
                        Basis_KVverbleib = 0;
                        summeSV_Pflichtig3OhneSteuerfreieAbgfindung = 0;
                    }
                    else
                    {
                        Basis_KVverbleib -= summeSV_Pflichtig3;
                    }


                    if (summeSV_Pflichtig3OhneSteuerfreieAbgfindung > Basis_KVverbleib)
                    {
                        summeSV_Pflichtig3OhneSteuerfreieAbgfindung = Basis_KVverbleib;
                    }

                    // The combined value is used only until the reassignment further down, which
                    // leaves KV_Pflichtiges_Einkommen as the earned part alone and puts the other
                    // part in sonstigeEinnahmen.
                    ausgabenPerson.KV_Pflichtiges_Einkommen = summeSV_Pflichtig2 + summeSV_Pflichtig2OhneSteuerfreieAbgfindung;
                    // Employee total: the employee KV rate on earnings, the full KV rate on other
                    // income, the full PV rate on both KV parts, and half the unemployment rate on
                    // SV_Pflichtiges_Einkommen.
                    ausgabenPerson.AN_Anteil = summeSV_Pflichtig2 * averkKVmitVolleRunden + summeSV_Pflichtig2OhneSteuerfreieAbgfindung * avagKVmitVolleRunden + (summeSV_Pflichtig2 + summeSV_Pflichtig2OhneSteuerfreieAbgfindung) * avAnteilPVgesamtVolleRunden + ausgabenPerson.SV_Pflichtiges_Einkommen * av * 0.5;
                    ausgabenPerson.Summe_KV_BasisLeistungen = summeSV_Pflichtig2 * (ergebnis.KV_DurchschnittsSatz * 0.5 + av_Anteil_KV_ZUSATZBEITRAGAN) + summeSV_Pflichtig2OhneSteuerfreieAbgfindung * (ergebnis.KV_DurchschnittsSatz + av_Anteil_KV_ZUSATZBEITRAGAN + av_Anteil_KV_ZUSATZBEITRAG_AG);
                    ausgabenPerson.Summe_KV_BasisPflege = summeSV_Pflichtig3 * avAnteilPVMitVolleRunden + summeSV_Pflichtig3OhneSteuerfreieAbgfindung * avAnteilPVgesamtVolleRunden;
                    // In the basic-cover sum, the other-income part carries only the employee
                    // add-on. The basic-leistungen figure above includes both add-ons.
                    ausgabenPerson.Summe_BasisAbsicherung = summeSV_Pflichtig2 * (ergebnis.KV_DurchschnittsSatz * 0.5 + av_Anteil_KV_ZUSATZBEITRAGAN)
                                                         + summeSV_Pflichtig2OhneSteuerfreieAbgfindung * (ergebnis.KV_DurchschnittsSatz + av_Anteil_KV_ZUSATZBEITRAGAN)
                                                              + (summeSV_Pflichtig3 * avAnteilPVMitVolleRunden + summeSV_Pflichtig3OhneSteuerfreieAbgfindung * avAnteilPVgesamtVolleRunden);
                    ausgabenPerson.Krankenversicherung = summeSV_Pflichtig2 * averkKVmitVolleRunden + summeSV_Pflichtig2OhneSteuerfreieAbgfindung * avagKVmitVolleRunden;
                    ausgabenPerson.Pflegeversicherung = summeSV_Pflichtig3 * avAnteilPVMitVolleRunden + summeSV_Pflichtig3OhneSteuerfreieAbgfindung * avAnteilPVgesamtVolleRunden;
            

                    ausgabenPerson.Krankenversicherung += eingabenPerson.Krankenversicherung.GKV_Zusatzbeitrag * 12;

                    // The employer KV share is paid only on the earned part. The employer PV share
                    // uses the AG PV rate on the PV earned part with pensions taken off.
                    ausgabenPerson.AGZuschussKV = summeSV_Pflichtig2 * avKVgesamtVolleRunden;
                    ausgabenPerson.AGZuschussPV = (summeSV_Pflichtig3 - ausgabenPerson.summeRentenAuszahlungOhneHalbwaisenRente) * Rechengroessen.PV_Satz(new DateTime(eingaben.Jahr, 1, 1), eingabenPerson.Bundesland, false, eBeitragsanteil.AG) * 0.01;

                    ausgabenPerson.KrankenversicherungAN = ausgabenPerson.Krankenversicherung;
                    ausgabenPerson.PflegeversicherungAN = ausgabenPerson.Pflegeversicherung;

                    ausgabenPerson.kv = averkKVmitVolleRunden;
                    ausgabenPerson.kvDurchschnittsSatz = ergebnis.KV_DurchschnittsSatz;
                    ausgabenPerson.kvZusatzbeitrag = Rechengroessen.KV_AN_Zusatzbeitrag(eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, false, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag);
                    ausgabenPerson.KV_Pflichtiges_Einkommen = summeSV_Pflichtig2;
                    ausgabenPerson.sonstigeEinnahmen = summeSV_Pflichtig2OhneSteuerfreieAbgfindung;
                    ausgabenPerson.pv = avAnteilPVMitVolleRunden;
                }
                else
                {

                    // Voluntary member without employer share. Every income pays the full base
                    // rate plus the add-on from the false call, and the full PV rate.
                    double avKVMitvolleRunden = eingabenPerson.Krankenversicherung.GKV_Beitragssatz * 0.01 + Rechengroessen.KV_AN_Zusatzbeitrag(Eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, false, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag) * 0.01;
                    double avAnteilPVMitVolleRunden = Rechengroessen.PV_Satz(new DateTime(eingaben.Jahr, 1, 1), eingabenPerson.Bundesland, eingabenPerson.Krankenversicherung.GKV_KinderlosAb23 && alterImJahr > 22, eBeitragsanteil.Gesamt) * 0.01;


                    double Basisleistungen_in_Bezug_anzahl_Monate_KV = Rechengroessen.KV_Satz(eingaben.Jahr, false) + Rechengroessen.KV_AN_Zusatzbeitrag(Eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, false, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag) * 0.01;

                    // The whole income is Zeitmonate plus Vorsorgen plus beitrag120telRegelung,
                    // less Nettoeinkuenfte and the creditable bAV share. It is capped at the
                    // ceiling and then raised to a minimum base.
                    ausgabenPerson.KV_Pflichtiges_Einkommen = Einnahmen.GetJahreseinkuenfte(zuordnung).Zeitmonate + Vorsorgen.JahresSumme(zuordnung) + ausgabenPerson.beitrag120telRegelung;
                    double summeANWX = Einnahmen.GetJahreseinkuenfte(zuordnung).Nettoeinkuenfte;

                    if (summeANWX != 0)
                    {
                        ausgabenPerson.KV_Pflichtiges_Einkommen -= summeANWX;
                    }

                    ausgabenPerson.KV_Pflichtiges_Einkommen -= ausgabenPerson.bAV_Anteil_SV_Anrechnungsfähig;

                    if (ausgabenPerson.KV_Pflichtiges_Einkommen > Basis_KV)
                    {
                        ausgabenPerson.KV_Pflichtiges_Einkommen = Basis_KV;
                    }

                    // The floor is applied after the ceiling, so a floor above the ceiling would
                    // win. Self-employed people before their pension start use KV_MindestbemessungFreiwillige × 12 as the
                    // floor, and everyone else uses a third of the Bezugsgroesse. With a
                    // Bezugsgroesse of 45,000, the floor is 15,000.
                    if (BerufsgruppeConverter.isFreiberuflerSelbstaendiger(eingabenPerson.Berufsgruppe) && ausgabenPerson.RentenbeginnJahr > Eingaben.Jahr)
                    {
                        if (ausgabenPerson.KV_Pflichtiges_Einkommen < Rechengroessen.KV_MindestbemessungFreiwillige(Eingaben.Jahr,eingabenPerson.Krankenversicherung.FGKVGrenze) * 12)
                        {
                            ausgabenPerson.KV_Pflichtiges_Einkommen = Rechengroessen.KV_MindestbemessungFreiwillige(Eingaben.Jahr, eingabenPerson.Krankenversicherung.FGKVGrenze) * 12;
                        }
                    }
                    else if (ausgabenPerson.KV_Pflichtiges_Einkommen < Rechengroessen.Bezugsgroesse(Eingaben.Jahr, eingabenPerson.Bundesland, Fall.BezugsgroesseSteigerung) / 3)
                    {
                        ausgabenPerson.KV_Pflichtiges_Einkommen = Rechengroessen.Bezugsgroesse(Eingaben.Jahr, eingabenPerson.Bundesland, Fall.BezugsgroesseSteigerung) / 3;
                    }



                    // Contributions on the income after ceiling and floor, plus half the
                    // unemployment rate on SV_Pflichtiges_Einkommen capped at Basis_SV. There is
                    // no employer share.
                    ausgabenPerson.AN_Anteil = ausgabenPerson.KV_Pflichtiges_Einkommen * avKVMitvolleRunden + ausgabenPerson.KV_Pflichtiges_Einkommen * avAnteilPVMitVolleRunden + Math.Min(ausgabenPerson.SV_Pflichtiges_Einkommen, Basis_SV) * av * 0.5;
                    ausgabenPerson.Summe_KV_BasisLeistungen = ausgabenPerson.KV_Pflichtiges_Einkommen * Basisleistungen_in_Bezug_anzahl_Monate_KV;
                    ausgabenPerson.Summe_KV_BasisPflege = ausgabenPerson.KV_Pflichtiges_Einkommen * avAnteilPVMitVolleRunden;
                    ausgabenPerson.Summe_BasisAbsicherung = ausgabenPerson.KV_Pflichtiges_Einkommen * Basisleistungen_in_Bezug_anzahl_Monate_KV + ausgabenPerson.KV_Pflichtiges_Einkommen * avAnteilPVMitVolleRunden;
                    ausgabenPerson.Krankenversicherung = ausgabenPerson.KV_Pflichtiges_Einkommen * avKVMitvolleRunden;
                    ausgabenPerson.Pflegeversicherung = ausgabenPerson.KV_Pflichtiges_Einkommen * avAnteilPVMitVolleRunden;


                    ausgabenPerson.Krankenversicherung += eingabenPerson.Krankenversicherung.GKV_Zusatzbeitrag * 12;

                    ausgabenPerson.AGZuschussKV = 0;
                    ausgabenPerson.AGZuschussPV = 0;

                    ausgabenPerson.KrankenversicherungAN = ausgabenPerson.Krankenversicherung;
                    ausgabenPerson.PflegeversicherungAN = ausgabenPerson.Pflegeversicherung;

                    ausgabenPerson.kv = avKVMitvolleRunden;
                    ausgabenPerson.kvDurchschnittsSatz = ergebnis.KV_DurchschnittsSatz;
                    ausgabenPerson.kvZusatzbeitrag = Rechengroessen.KV_AN_Zusatzbeitrag(eingaben.Jahr, eingabenPerson.Krankenversicherung.GKV_ZusatzbeitragProzent, false, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag);
                    ausgabenPerson.pv = avAnteilPVMitVolleRunden;
                }
            }
            else if (KrankenversicherungConverter.ISPKVOrBeihilfe(kv))
            {


                // The private branch grants an employer subsidy only when there is employment
                // income or non-earnings income. Otherwise the flag is cleared and the whole
                // premium is the person's own.
                if (basisinsolvenzgeldkranken == 0 && nichtArbeitsentgelteOhneRentenOhnebAV_KV == 0)
                {
                    steuerfreierArbeitgeberAnteil = false;
                }

                if (steuerfreierArbeitgeberAnteil)
                {

                    // The yearly subsidy limits for KV and PV come from Rechengroessen as monthly
                    // caps. They are multiplied by months below.
                    double Grenze_Zuschuss_KV = Rechengroessen.MaxAGZuschussPKV(eingaben.Jahr, true, Fall.BBGSteigerung, 0, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag);
                    double Grenze_Zuschuss_Pflege = Rechengroessen.MaxAGZuschussPPV(eingaben.Jahr, eingabenPerson.Bundesland, Fall.BBGSteigerung, 0);

                    if (ausgabenPerson.summeRentenAuszahlung > 0)
                    {
                        // On pensions the subsidy is half the pension-based KV rate plus the
                        // average add-on, with the pension capped at Basis_KV. It is further
                        // limited to half the private premium for the months concerned.
                        double Auf_Rente_Beitrag = Rechengroessen.KV_Satz(eingaben.Jahr, true) + Rechengroessen.KV_Zusatzbeitrag(eingaben.Jahr, Fall.GKVSteigerungDurchschnittlicherZusatzbeitrag) * 0.01;

                        // In the year the pension starts, Monatanzahl is the start month. For a
                        // start in April that is 4, so four months are subsidised at half the
                        // premium up to the cap, and the pension-based part is limited to nine
                        // months of half the premium. The PV subsidy covers only those four
                        // months.
                        if (Eingaben.Jahr == ausgabenPerson.RentenbeginnJahr)
                        {
                          
                            int Monatanzahl = ausgabenPerson.RentenbeginnZeitpunkt.Month; 
                            ausgabenPerson.PKV_Zuschuss_KV = Math.Min(eingabenPerson.Krankenversicherung.Ergebnisse.PKV_BeitragKVGesamt * 0.5, Grenze_Zuschuss_KV) * Monatanzahl;
                            ausgabenPerson.PKV_Zuschuss_KV += Math.Min(Math.Min(ausgabenPerson.summeRentenAuszahlung, Basis_KV) * Auf_Rente_Beitrag * 0.5, eingabenPerson.Krankenversicherung.Ergebnisse.PKV_BeitragKVGesamt * 0.5 * (13 - Monatanzahl));
                            ausgabenPerson.PKV_Zuschuss_Pflege = Math.Min(eingabenPerson.Krankenversicherung.PKV_BeitragPflege * 0.5, Grenze_Zuschuss_Pflege) * Monatanzahl;
                        }
                        else
                        {
                            // In later pension years the subsidy is pension-based KV only, limited
                            // to twelve months of half the premium. No PV subsidy is paid.
                            ausgabenPerson.PKV_Zuschuss_KV = Math.Min(Math.Min(ausgabenPerson.summeRentenAuszahlung, Basis_KV) * Auf_Rente_Beitrag * 0.5, eingabenPerson.Krankenversicherung.Ergebnisse.PKV_BeitragKVGesamt * 0.5 * 12);
                            ausgabenPerson.PKV_Zuschuss_Pflege = 0;
                        }
                    }
                    else if (BerufsgruppeConverter.isBeamter(eingabenPerson.Berufsgruppe))
                    {
                        ausgabenPerson.PKV_Zuschuss_KV = 0;
                        ausgabenPerson.PKV_Zuschuss_Pflege = 0;
                    }
                    else
                    {
                        // An employee gets half of each premium, capped at the monthly limit, for
                        // 12 months. With a KV premium of 800 and a cap of 450, that is 400 × 12 =
                        // 4,800.
                        ausgabenPerson.PKV_Zuschuss_KV = Math.Min(eingabenPerson.Krankenversicherung.Ergebnisse.PKV_BeitragKVGesamt * 0.5, Grenze_Zuschuss_KV) * 12;
                        ausgabenPerson.PKV_Zuschuss_Pflege = Math.Min(eingabenPerson.Krankenversicherung.PKV_BeitragPflege * 0.5, Grenze_Zuschuss_Pflege) * 12;
                    }

                    // Employees and pensioners with no pension and with BruttogehaltAN and BruttoGehalt_An_Kammerberuf both zero lose any
                    // subsidy set above. This runs after the subsidy branches on purpose so that
                    // it overrides them.
                    if (BerufsgruppeConverter.isAN(eingabenPerson.Berufsgruppe) || eingabenPerson.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf || eingabenPerson.Berufsgruppe == eBerufsgruppe.Rentner)
                    {
                        if (ausgabenPerson.summeRentenAuszahlung == 0 && this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltAN == 0)
                        {
                            if (this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttoGehalt_An_Kammerberuf == 0)
                            {
                                ausgabenPerson.PKV_Zuschuss_KV = 0;
                                ausgabenPerson.PKV_Zuschuss_Pflege = 0;
                            }
                        }
                    }

                    // The total is also copied to the year result so that later steps can read it
                    // there.
                    ausgabenPerson.PKV_Zuschuss = ausgabenPerson.PKV_Zuschuss_KV + ausgabenPerson.PKV_Zuschuss_Pflege;

                    ausgabenPerson.ErgebnisJahr.PKV_Zuschuss = ausgabenPerson.PKV_Zuschuss;

                    // The employee outlay is the whole PKV premium minus the subsidy, plus the
                    // employee half of unemployment insurance on BruttogehaltAN, capped at Basis_SV.
                    ausgabenPerson.AN_Anteil = eingabenPerson.Krankenversicherung.Ergebnisse.PKV_GesamtBeitrag * 12 - ausgabenPerson.PKV_Zuschuss + Math.Min(this.Einnahmen.GetJahreseinkuenfte(zuordnung).BruttogehaltAN, Basis_SV) * av * 0.5;

                    ausgabenPerson.Summe_KV_BasisLeistungen = eingabenPerson.Krankenversicherung.PKV_BeitragBasisleistungen * 12;
                    ausgabenPerson.Summe_KV_BasisPflege = eingabenPerson.Krankenversicherung.PKV_BeitragPflege * 12;
                    // The basic-cover figure is the premium for basic benefits and care less the
                    // subsidy. It is floored at 0 when the subsidy is larger.
                    ausgabenPerson.Summe_BasisAbsicherung = (eingabenPerson.Krankenversicherung.PKV_BeitragBasisleistungen + eingabenPerson.Krankenversicherung.PKV_BeitragPflege) * 12 - ausgabenPerson.PKV_Zuschuss;

                    if (ausgabenPerson.Summe_BasisAbsicherung < 0)
                    {
                        ausgabenPerson.Summe_BasisAbsicherung = 0;
                    }

                    // The description shows the highest possible yearly subsidy, KV and PV caps
                    // together times 12, formatted in euros.
                    ausgabenPerson.PKV_ZuschussBeschreibung = "./. PKV AG-Zuschuss (max. mögl. Zuschuss " + ((Grenze_Zuschuss_KV + Grenze_Zuschuss_Pflege) * 12).toEuroString(eStringFormatZero.value, false) + ")";

                    // The reported KV premium adds the basic and comfort parts. The employee parts
                    // below are these less the employer subsidies.
                    ausgabenPerson.Krankenversicherung = (eingabenPerson.Krankenversicherung.PKV_BeitragBasisleistungen + eingabenPerson.Krankenversicherung.PKV_BeitragKomfortleistungen) * 12;
                    ausgabenPerson.Pflegeversicherung = eingabenPerson.Krankenversicherung.PKV_BeitragPflege * 12;

                    ausgabenPerson.AGZuschussKV = ausgabenPerson.PKV_Zuschuss_KV;
                    ausgabenPerson.AGZuschussPV = ausgabenPerson.PKV_Zuschuss_Pflege;

                    ausgabenPerson.KrankenversicherungAN = ausgabenPerson.Krankenversicherung - ausgabenPerson.AGZuschussKV;
                    ausgabenPerson.PflegeversicherungAN = ausgabenPerson.Pflegeversicherung - ausgabenPerson.AGZuschussPV;
                }
                else
                {
                    // Without a subsidy the person pays the whole private premium and both
                    // employer shares are 0. No unemployment share is added here.
                    ausgabenPerson.AN_Anteil = eingabenPerson.Krankenversicherung.Ergebnisse.PKV_GesamtBeitrag * 12;
                    ausgabenPerson.Summe_KV_BasisLeistungen = eingabenPerson.Krankenversicherung.PKV_BeitragBasisleistungen * 12;
                    ausgabenPerson.Summe_KV_BasisPflege = eingabenPerson.Krankenversicherung.PKV_BeitragPflege * 12;
                    ausgabenPerson.Summe_BasisAbsicherung = (eingabenPerson.Krankenversicherung.PKV_BeitragBasisleistungen + eingabenPerson.Krankenversicherung.PKV_BeitragPflege) * 12;

                    ausgabenPerson.Krankenversicherung = (eingabenPerson.Krankenversicherung.PKV_BeitragBasisleistungen + eingabenPerson.Krankenversicherung.PKV_BeitragKomfortleistungen) * 12;
                    ausgabenPerson.Pflegeversicherung = eingabenPerson.Krankenversicherung.PKV_BeitragPflege * 12;

                    ausgabenPerson.AGZuschussKV = 0;
                    ausgabenPerson.AGZuschussPV = 0;

                    ausgabenPerson.KrankenversicherungAN = ausgabenPerson.Krankenversicherung;
                    ausgabenPerson.PflegeversicherungAN = ausgabenPerson.Pflegeversicherung;

                }

                // These keep the monthly premiums as entered, not multiplied by 12 like the
                // figures above.
                ausgabenPerson.PKV_GesamtBeitrag = eingabenPerson.Krankenversicherung.Ergebnisse.PKV_BeitragKVGesamt;
                ausgabenPerson.PKV_BeitragBasisleistungen = eingabenPerson.Krankenversicherung.PKV_BeitragBasisleistungen;
                ausgabenPerson.PKV_BeitragPflege = eingabenPerson.Krankenversicherung.PKV_BeitragPflege;

            }


            // The subsidy line is shown only for a non-zero PKV_Zuschuss. Outside the private
            // subsidy path this method does not assign PKV_Zuschuss, so the visibility follows
            // whatever value ausgabenPerson already held.
            ausgabenPerson.ZeigePKVZuschuss = (ausgabenPerson.PKV_Zuschuss == 0 ? eVisibility.Collapsed : eVisibility.Visible);
        }

    }
}
