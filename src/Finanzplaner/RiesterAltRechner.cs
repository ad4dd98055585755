/*
 * Works out the yearly Riester allowances, own contributions and total savings for one person or a
 * couple, then runs the tax calculator several times to compare the special-expense deduction with
 * the allowances. Berechnen is the entry point. It reads Eingaben and resets Ergebnis. It then
 * decides from joint assessment, family status, compulsory insurance and tax liability whether
 * BerechneEinzelperson, BerechneMitPartner or neither runs, and sums both persons into
 * Ergebnis.Gesamt. The per-person routines write into shared result objects and hand a scaling
 * factor back by ref, and some of them also write back into the input person objects.
 * UebernehmeFall loads the dates, ages and pension starts that Berechnen reads, and the static
 * helpers supply the amounts that depend on the year.
 */
using System;
using System.Linq;
using Finanzplaner;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner
{
        //bei Partner muss mittelbare Berechtigung gegeben sein
        //Eigenbeitr minimal 60€

    internal sealed class RiesterAltRechner
    {
        #region Felder

        /// <summary>
        /// Input set read by every calculation; EinstellungenZuruecksetzen and Berechnen also
        /// change some of its values, such as the Berufseinsteiger flags and Zusammenveranlagung.
        /// </summary>
        public RiesterEingaben Eingaben;
        
        #endregion
        
        /// <summary>
        /// Output object that Berechnen clears and refills on each call; the per-person parts Kunde
        /// and Partner are filled by the calculation routines and then summed into Gesamt.
        /// </summary>
        public Finanzplaner.InvestitionsRechner.RiesterErgebnis Ergebnis;
        /// <summary>
        /// Child counts and child tax allowance; Berechnen sets its Jahr before reading the four
        /// counts, split by birth before and after 2008.
        /// </summary>
        public Finanzplaner.Kundenverwaltung.Kinder Kinder;
        
        #region Konstruktor

        /// <summary>
        /// Tax calculator reused for each tax run in Berechnen; its Eingaben are cleared and set
        /// again on every Berechnen call.
        /// </summary>
        private Finanzplaner.Steuern steuern;
        public RiesterAltRechner( )
        {
            Kinder = new Finanzplaner.Kundenverwaltung.Kinder();
            steuern = new Finanzplaner.Steuern();
            Eingaben = new RiesterEingaben();
            Ergebnis = new Finanzplaner.InvestitionsRechner.RiesterErgebnis();
            // Must run after Eingaben is created, because it writes the default Ermittlung and
            // Berufseinsteiger values into Eingaben.Kunde and Eingaben.Partner.
            this.EinstellungenZuruecksetzen();
        }
        #endregion



        /// <summary>
        /// Fills ergebnis for one directly eligible person. Outside the years StartJahr..EndJahr
        /// only Sparleistung and Eigenbeitrag are zeroed. Otherwise person.Ermittlung picks how
        /// Sparleistung, Eigenbeitrag and the allowances are found. faktor is the share of the full
        /// allowances granted (1 = full), and the caller passes it on to BerechneMitPartner.
        /// </summary>
        private void BerechneEinzelperson(RiesterPersonEingaben person, Finanzplaner.InvestitionsRechner.RiesterErgebnisPerson ergebnis, int kinder, int kinderAb2008, ref double faktor)
    {
        // Upper limit with no income dependence, 525 times the yearly stage, e.g. 2100 for 2008
        // onward; used below to cap the total savings.
        double maxSparleistung = GetMaximalbeitrag(Eingaben.Jahr, 0, Finanzplaner.eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung);
        // Reset on every call so a scaling from an earlier year or person does not carry over.
        faktor = 1;
        ergebnis.BerufseinsteigerBonus = 0;
        //wenn anspruchsberechtigt
        if (Eingaben.Jahr >= person.StartJahr && Eingaben.Jahr <= person.EndJahr)
        {
          //Eigenbeitrag vorgegeben wurde, Dann wird Sparleistung um Kinderzulage und Grundzulage gekürzt
          if (person.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.vorgegebener_Eigenbeitrag)
          {
            //Sparbeitrag für die volle Zulage!
            ergebnis.Sparleistung = GetMaximalbeitrag(Eingaben.Jahr, person.VorjahresEinkommen, Finanzplaner.eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage);
            ergebnis.Grundzulage = GetGrundzulage(Eingaben.Jahr);
            ergebnis.Eigenbeitrag = person.Beitrag;
            // The 200 starter bonus is granted only in the first eligible year and is also kept
            // separately so it can be scaled and later taken off the partner's share.
            if (person.Berufseinsteiger && person.StartJahr == Eingaben.Jahr)
            {
              ergebnis.Grundzulage += 200;
              ergebnis.BerufseinsteigerBonus = 200;
            }
            // Children born from 2008 on get a flat 300 each on top of the per-child table amount
            // for the other children.
            ergebnis.Kinderzulage = GetKinderzulage(Eingaben.Jahr, kinder) + 300 * kinderAb2008;
            // If the given Beitrag is below the own share needed for full allowances, all
            // allowances shrink in the same ratio, e.g. a needed own share of 1000 against a
            // Beitrag of 500 gives faktor 0.5 and halves Grundzulage, bonus and Kinderzulage.
            if ((ergebnis.Sparleistung - ergebnis.Grundzulage - ergebnis.Kinderzulage) > person.Beitrag)
            {
              faktor = person.Beitrag / (ergebnis.Sparleistung - ergebnis.Grundzulage - ergebnis.Kinderzulage);
              ergebnis.Grundzulage *= faktor;
              ergebnis.BerufseinsteigerBonus *= faktor;
              ergebnis.Kinderzulage *= faktor;
              ergebnis.Sparleistung = person.Beitrag + ergebnis.Grundzulage + ergebnis.Kinderzulage;
              ergebnis.Eigenbeitrag = person.Beitrag;
            }
            else
            {
              // Full allowances are granted, so the total is Beitrag plus allowances, capped at
              // the yearly maximum; a cap lowers the own contribution, not the allowances, and
              // sets the cut flag.
              ergebnis.Sparleistung = person.Beitrag + ergebnis.Grundzulage + ergebnis.Kinderzulage;
              if (ergebnis.Sparleistung > maxSparleistung)
              {
                ergebnis.Sparleistung = maxSparleistung;
                ergebnis.Eigenbeitrag = maxSparleistung - ergebnis.Grundzulage - ergebnis.Kinderzulage;
                ergebnis.KürzungAufMaximaleSparleistung = true;
              }
            }   
          }
          //wenn Sparleistung vorgegeben wurde
          else if (person.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Sparleistung)
          {
            // Here Beitrag is read as the total savings wanted; it is written back into the input
            // person, capped at the maximum.
            person.Sparleistung = person.Beitrag;
            double volleZulageBeitrag = GetMaximalbeitrag(Eingaben.Jahr, person.VorjahresEinkommen, Finanzplaner.eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage);
            double maxBeitrag = GetMaximalbeitrag(Eingaben.Jahr, person.VorjahresEinkommen, Finanzplaner.eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung);
            if (person.Sparleistung > maxBeitrag)
              person.Sparleistung = maxBeitrag;
            ergebnis.Sparleistung = person.Sparleistung;
            ergebnis.Grundzulage = GetGrundzulage(Eingaben.Jahr);
            ergebnis.Kinderzulage = GetKinderzulage(Eingaben.Jahr, kinder) + 300 * kinderAb2008;
            if (person.Berufseinsteiger && person.StartJahr == Eingaben.Jahr)
            {
              ergebnis.Grundzulage += 200;
              ergebnis.BerufseinsteigerBonus = 200;
            }
            // Own share needed for full allowances, never below the 60 floor.
            double mindestEigenbeitrag = volleZulageBeitrag - ergebnis.Grundzulage - ergebnis.Kinderzulage;
            if (mindestEigenbeitrag < 60)
              mindestEigenbeitrag = 60;
            // Own share implied by the given total when full allowances are assumed.
            double eigenbeitrag = ergebnis.Sparleistung - ergebnis.Grundzulage - ergebnis.Kinderzulage;
            if (eigenbeitrag < mindestEigenbeitrag)
            {
              if (eigenbeitrag < 60)
                eigenbeitrag = 60;
              // Solves E + E*(G+K)/mindest = Sparleistung for E, so that E plus allowances scaled
              // by E/mindest adds up to the given total. E.g. Sparleistung 200, Grundzulage 154,
              // no children, mindest 60: E = 200/(1+154/60) ≈ 56.07, faktor ≈ 0.9346 and
              // Grundzulage ≈ 143.93, which again sums to 200.
              double gekuerzterEigenbeitrag = person.Sparleistung / (1 + ergebnis.Grundzulage / mindestEigenbeitrag + ergebnis.Kinderzulage / mindestEigenbeitrag);
              if (gekuerzterEigenbeitrag < mindestEigenbeitrag)
              {
                faktor = gekuerzterEigenbeitrag / mindestEigenbeitrag;
                ergebnis.Grundzulage *= faktor;
                ergebnis.BerufseinsteigerBonus *= faktor;
                ergebnis.Kinderzulage *= faktor;
                ergebnis.Eigenbeitrag = gekuerzterEigenbeitrag;
              }
              else
                ergebnis.Eigenbeitrag= ergebnis.Sparleistung - ergebnis.Grundzulage - ergebnis.Kinderzulage;
            }
            else
              ergebnis.Eigenbeitrag= ergebnis.Sparleistung - ergebnis.Grundzulage - ergebnis.Kinderzulage;
            //zusätzliche Überprüfung. Es muss mind 60€ Eigenbeitrag im Jahr geleistet werden.
            if (ergebnis.Eigenbeitrag < 60)
            {
              // Raising the own share to the 60 floor changes the allowances. With a needed own
              // share of exactly 60 they are granted in full again; otherwise they are rebuilt and
              // scaled by 60/mindest. The total is then rebuilt from the parts.
              ergebnis.Eigenbeitrag = 60;
              if (mindestEigenbeitrag == 60)
              {
                ergebnis.Grundzulage = GetGrundzulage(Eingaben.Jahr);
                ergebnis.Kinderzulage = GetKinderzulage(Eingaben.Jahr, kinder) + 300 * kinderAb2008;
              }
              else
              {
                faktor = 60 / mindestEigenbeitrag;
                ergebnis.Grundzulage = GetGrundzulage(Eingaben.Jahr);
                ergebnis.Kinderzulage = GetKinderzulage(Eingaben.Jahr, kinder) + 300 * kinderAb2008;
                if (person.Berufseinsteiger && person.StartJahr == Eingaben.Jahr)
                {
                  ergebnis.Grundzulage += 200;
                  ergebnis.BerufseinsteigerBonus = 200;
                }
                ergebnis.Grundzulage *= faktor;
                ergebnis.Kinderzulage *= faktor;
                ergebnis.BerufseinsteigerBonus *= faktor;
              }
              ergebnis.Sparleistung = ergebnis.Grundzulage + ergebnis.Kinderzulage + ergebnis.Eigenbeitrag;
            }
          }
          //wenn Maximale Sparleistung gewünscht wurde.
          else if (person.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung || person.Ermittlung == eRiesterEigenbeitragsErmittlung.Nichts_wurde_vorgegeben)
          {
            // For Maximale_Sparleistung this is 525 times the stage; for Nichts_wurde_vorgegeben
            // it is 1% of last year's income, at most 525, times the stage. E.g. 2010, income
            // 30000: 300*4 = 1200.
            ergebnis.Sparleistung = GetMaximalbeitrag(Eingaben.Jahr, person.VorjahresEinkommen, person.Ermittlung);
            ergebnis.Grundzulage = GetGrundzulage(Eingaben.Jahr);
            if (person.Berufseinsteiger && person.StartJahr == Eingaben.Jahr)
            {
              ergebnis.Grundzulage += 200;
              ergebnis.BerufseinsteigerBonus = 200;
            }
            ergebnis.Kinderzulage = GetKinderzulage(Eingaben.Jahr, kinder) + 300 * kinderAb2008;
            // Own share is whatever the allowances leave of the total, e.g. 2010 with total 2100,
            // Grundzulage 154 and two children born before 2008 (370): 2100-154-370 = 1576. If
            // that falls under 60 the total is raised instead.
            ergebnis.Eigenbeitrag = ergebnis.Sparleistung - ergebnis.Grundzulage - ergebnis.Kinderzulage;
            if (ergebnis.Eigenbeitrag < 60)
            {
              ergebnis.Eigenbeitrag = 60;
              ergebnis.Sparleistung = ergebnis.Eigenbeitrag + ergebnis.Grundzulage + ergebnis.Kinderzulage;
            }
          }
          //Maximale Sparleistung
          if (ergebnis.Sparleistung > maxSparleistung)
          {
            // Above the yearly maximum the total is cut by taking the excess off Kinderzulage,
            // leaving own share and Grundzulage as they are.
            ergebnis.Kinderzulage = maxSparleistung - ergebnis.Eigenbeitrag - ergebnis.Grundzulage;
            ergebnis.Sparleistung = maxSparleistung;
          }

          //Der Mindesteigenbeitrag muss 4% des letztjährigen  abzüglich der Ansprüche auf Einkommensersatzleistungen gezahlt werden.
          if (ergebnis.Eigenbeitrag < Eingaben.Mindesteigenbeitrag)
          {
            // Raising to the input minimum rebuilds the total from the parts and may lift it above
            // the cap applied just before.
            ergebnis.Eigenbeitrag = Eingaben.Mindesteigenbeitrag;
            ergebnis.Sparleistung = ergebnis.Eigenbeitrag + ergebnis.Kinderzulage + ergebnis.Grundzulage;
          }
        }
        else
        {
          // Outside the eligible years no savings and no own contribution are reported.
          ergebnis.Sparleistung = 0;
          ergebnis.Eigenbeitrag = 0;
        }
     }
    

    /// <summary>
    /// Fills ergebnis for the directly eligible person and ergebnisPartner for the indirectly
    /// eligible one. Both callers in Berechnen first run BerechneEinzelperson on the same ergebnis
    /// and faktor (or clear ergebnis), so several branches here start from those values. Some
    /// branches also write Sparleistung or Beitrag back into person and partner.
    /// </summary>
    private void BerechneMitPartner(RiesterPersonEingaben person, RiesterPersonEingaben partner, Finanzplaner.InvestitionsRechner.RiesterErgebnisPerson ergebnis, Finanzplaner.InvestitionsRechner.RiesterErgebnisPerson ergebnisPartner, int kinder, int kinderAb2008, int partnerKinder, int partnerKinderAb2008, ref double faktor)
    {
        // Joint upper limit for the couple; the partner branches take the person's total off it to
        // find what the partner may still save.
        double maxSparleistung = GetMaximalbeitrag(Eingaben.Jahr, 0, Finanzplaner.eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung);
      // wenn einer anspruchsberechtigt ist
      if ((Eingaben.Jahr >= partner.StartJahr && Eingaben.Jahr <= partner.EndJahr) && Eingaben.Jahr >= person.StartJahr)
      {
        // Checked apart from the window test above; either failure zeros savings and own
        // contribution of both.
        if (Eingaben.Jahr <= person.EndJahr)
        {
          // Wenn irgendwas zum Eigenbeitrag vorgegeben wurde
          if (person.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.vorgegebener_Eigenbeitrag)
          {
            //Sparleistung für den 1. AG die volle Zulage! (Nur in diesem Fall trifft es hier zu, da sonst sonderregeln für getrennte Bezahlung beachtet werden müssen! -> Siehe Bsp. im Lehrbuch Seite 327/328
            ergebnis.Sparleistung = GetMaximalbeitrag(Eingaben.Jahr, person.VorjahresEinkommen, Finanzplaner.eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage);
            ergebnis.Kinderzulage = GetKinderzulage(Eingaben.Jahr, kinder) + 300 * kinderAb2008;
            ergebnis.Grundzulage = GetGrundzulage(Eingaben.Jahr);
            // Couple's needed own share is the person's full-allowance amount less two
            // Grundzulagen and the allowances for both persons' children, plus the 60 floor for
            // the partner.
            double mindestbeitrag = ergebnis.Sparleistung - 2 * ergebnis.Grundzulage - GetKinderzulage(Eingaben.Jahr, kinder + partnerKinder) - 300  * (kinderAb2008 + partnerKinderAb2008);
            //zusätzliche Überprüfung. Es muss mind 60€ Eigenbeitrag im Jahr geleistet werden.
            mindestbeitrag += 60;            
            if (mindestbeitrag > person.Beitrag + partner.Beitrag)
            {
              // ergebnis.Eigenbeitrag still holds the value from before this call (the given
              // Beitrag copied in by Berechnen, or the result of BerechneEinzelperson), and it
              // sets the scaling ratio.
              faktor = ergebnis.Eigenbeitrag / (mindestbeitrag);
              ergebnis.Grundzulage *= faktor;
              ergebnis.Kinderzulage *= faktor;
              ergebnis.Sparleistung = ergebnis.Eigenbeitrag + ergebnis.Grundzulage + ergebnis.Kinderzulage;
            }
            else
            {
              ergebnis.Sparleistung = ergebnis.Eigenbeitrag + ergebnis.Grundzulage + ergebnis.Kinderzulage;
              faktor = 1;
            }
            // The partner gets the same, possibly scaled, Grundzulage as the person and the
            // partner's own child allowances scaled by the same faktor.
            ergebnisPartner.Grundzulage = ergebnis.Grundzulage;
            ergebnisPartner.Kinderzulage = partnerKinder * GetKinderzulage(Eingaben.Jahr, 1) * faktor + partnerKinderAb2008 * 300 * faktor;
            if (partner.Ermittlung == eRiesterEigenbeitragsErmittlung.Nichts_wurde_vorgegeben)
            {
              //es wird keine Sparleistung ermittelt. Zulage wird so genommen, wie sie ist
              //Eigenbeitrag ist somit 0
              ergebnisPartner.Sparleistung = ergebnisPartner.Grundzulage + ergebnisPartner.Kinderzulage;
              // With no input for the partner, only the allowances are paid in and the partner's
              // own share is zero.
              ergebnisPartner.Eigenbeitrag = 0;
            }
            else if (partner.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung)
            {
              // Partner takes whatever the couple's maximum leaves after the person's total.
              ergebnisPartner.Sparleistung = maxSparleistung - ergebnis.Sparleistung;
              ergebnisPartner.Eigenbeitrag = ergebnisPartner.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;
            }
            else if (partner.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.vorgegebener_Eigenbeitrag)
            {
              ergebnisPartner.Eigenbeitrag = partner.Beitrag;
              // A given partner contribution is capped so that both totals together stay within
              // the maximum; the cut is flagged.
              if (ergebnisPartner.Eigenbeitrag > maxSparleistung - ergebnis.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage)
              {
                ergebnisPartner.Eigenbeitrag = maxSparleistung - ergebnis.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;
                ergebnisPartner.KürzungAufMaximaleSparleistung = true;
              }
              ergebnisPartner.Sparleistung = ergebnisPartner.Eigenbeitrag + ergebnisPartner.Grundzulage + ergebnisPartner.Kinderzulage;
            }
            else if (partner.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Sparleistung)
            {
              // The cap is lowered by the person's total; since maxSparleistung is local, this
              // change is not seen outside this branch.
              ergebnisPartner.Sparleistung = partner.Beitrag;
              maxSparleistung -= ergebnis.Sparleistung;
              if (ergebnisPartner.Sparleistung > maxSparleistung)
                ergebnisPartner.Sparleistung = maxSparleistung;
              ergebnisPartner.Eigenbeitrag = ergebnisPartner.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;
            }

          }
          else if (person.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Sparleistung)
          {
            // Beitrag is read as total savings for both persons; each is copied into the input
            // object and capped.
            person.Sparleistung = person.Beitrag;
            if (person.Sparleistung > maxSparleistung)
              person.Sparleistung = maxSparleistung;
            ergebnis.Sparleistung = person.Sparleistung;

            // A given own contribution for the partner is turned into a total by adding one
            // Grundzulage.
            if (partner.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.vorgegebener_Eigenbeitrag) // es wird immer der Beitrag angegeben
              partner.Sparleistung = partner.Beitrag + GetGrundzulage(Eingaben.Jahr); //Grundzulage wird in Summe angegeben
            else
              partner.Sparleistung = partner.Beitrag;
            // The partner may use the rest of the maximum after the person's total plus the 60
            // partner floor.
            if (partner.Sparleistung > maxSparleistung + 60 - person.Sparleistung)
              partner.Sparleistung = maxSparleistung + 60 - person.Sparleistung;
            ergebnisPartner.Sparleistung = partner.Sparleistung;

            ergebnis.Grundzulage = GetGrundzulage(Eingaben.Jahr);
            ergebnis.Kinderzulage = GetKinderzulage(Eingaben.Jahr, kinder) + 300 * kinderAb2008;
            if (person.Berufseinsteiger && person.StartJahr == Eingaben.Jahr)
            {
              ergebnis.Grundzulage += 200;
              ergebnis.BerufseinsteigerBonus = 200;
            }
            
            ergebnisPartner.Grundzulage = GetGrundzulage(Eingaben.Jahr);
            ergebnisPartner.Kinderzulage = GetKinderzulage(Eingaben.Jahr, partnerKinder) + 300 * partnerKinderAb2008;
            if (partner.Berufseinsteiger && partner.StartJahr == Eingaben.Jahr)
            {
              ergebnisPartner.Grundzulage += 200;
              ergebnisPartner.BerufseinsteigerBonus = 200;
            }
            
            // Joint needed own share: the person's full-allowance amount plus 60, less all
            // allowances of both, never below 60.
            double mindestEigenbeitrag = GetMaximalbeitrag(Eingaben.Jahr, person.VorjahresEinkommen, Finanzplaner.eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage) + 60 - ergebnis.Grundzulage - ergebnis.Kinderzulage - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;                  
            if (mindestEigenbeitrag < 60)
              mindestEigenbeitrag = 60;
            // Combined own share of both persons under full allowances; the comparison rounds to
            // cents so that tiny floating-point differences do not trigger the cut.
            double eigenbeitrag = ergebnis.Sparleistung + ergebnisPartner.Sparleistung - ergebnis.Grundzulage - ergebnis.Kinderzulage - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;
            if (!((Math.Round(eigenbeitrag, 2) >= Math.Round(mindestEigenbeitrag,2))))
              eigenbeitrag = person.Sparleistung / (1 + (ergebnis.Grundzulage + ergebnis.Kinderzulage) / mindestEigenbeitrag);
            if (eigenbeitrag < mindestEigenbeitrag)
            {
              // Both persons' allowances and starter bonuses are scaled by the same ratio.
              faktor = eigenbeitrag / mindestEigenbeitrag;
              ergebnis.Grundzulage *= faktor;
              ergebnis.BerufseinsteigerBonus *= faktor;
              ergebnis.Kinderzulage *= faktor;
              ergebnisPartner.Grundzulage *= faktor;
              ergebnisPartner.Kinderzulage *= faktor;
              ergebnisPartner.BerufseinsteigerBonus *= faktor;
            }

            ergebnis.Eigenbeitrag = ergebnis.Sparleistung - ergebnis.Grundzulage - ergebnis.Kinderzulage;
            ergebnisPartner.Eigenbeitrag = ergebnisPartner.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;
            //errechneter Eigenbeitrag
            if (ergebnisPartner.Eigenbeitrag < 0)
            {
              // A negative partner share is moved onto the person so the partner ends at exactly
              // 60, e.g. partner at -20 gives a shift of 80: partner 60, person 80 less in both
              // own share and total.
              double ausgleich = -1 * ergebnisPartner.Eigenbeitrag + 60;
              ergebnis.Eigenbeitrag -= ausgleich;
              ergebnis.Sparleistung -= ausgleich;
              ergebnisPartner.Eigenbeitrag += ausgleich;
              ergebnisPartner.Sparleistung += ausgleich;
            }
            // The couple's combined total is held to 2160 by cutting the partner's total and
            // recomputing the partner's own share.
            if (ergebnis.Sparleistung + ergebnisPartner.Sparleistung > 2160)
            {
              double ueberschuss = ergebnis.Sparleistung + ergebnisPartner.Sparleistung - 2160;
              ergebnisPartner.Sparleistung -= ueberschuss;
              ergebnisPartner.Eigenbeitrag = ergebnisPartner.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;
            }
          }
          else if (person.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung || person.Ermittlung == eRiesterEigenbeitragsErmittlung.Nichts_wurde_vorgegeben)
          {
            // Starts from the own share left by BerechneEinzelperson and takes off the person's
            // Grundzulage, starter bonus and the partner's child allowances; the result is floored
            // at 60 and at the input minimum.
            ergebnis.Eigenbeitrag -= ergebnis.Grundzulage + partnerKinder * GetKinderzulage(Eingaben.Jahr, 1) * faktor + partnerKinderAb2008 * 300 * faktor + ergebnis.BerufseinsteigerBonus;
            if (ergebnis.Eigenbeitrag < 60)
              ergebnis.Eigenbeitrag = 60;
            if (ergebnis.Eigenbeitrag < Eingaben.Mindesteigenbeitrag)
              ergebnis.Eigenbeitrag = Eingaben.Mindesteigenbeitrag;
            // Partner Grundzulage is the person's Grundzulage without the starter bonus.
            ergebnisPartner.Grundzulage = ergebnis.Grundzulage - ergebnis.BerufseinsteigerBonus;
            ergebnisPartner.Kinderzulage = partnerKinder * GetKinderzulage(Eingaben.Jahr, 1) * faktor + partnerKinderAb2008 * 300 * faktor;
            ergebnis.Sparleistung = ergebnis.Eigenbeitrag + ergebnis.Grundzulage + ergebnis.Kinderzulage;
            if (partner.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung)
            {
              if (ergebnis.Eigenbeitrag < 0)
              {
                ergebnis.Eigenbeitrag = 0;
                ergebnisPartner.Kinderzulage = 0;
              }
              ergebnis.Eigenbeitrag = Math.Max(ergebnis.Eigenbeitrag, 60);
              // Partner receives the rest of the maximum, and the resulting own share is written
              // back as the partner's Beitrag.
              ergebnisPartner.Sparleistung = maxSparleistung - ergebnis.Sparleistung;
              ergebnisPartner.Eigenbeitrag = ergebnisPartner.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;
              partner.Beitrag = ergebnisPartner.Eigenbeitrag;
            }
            else if (partner.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Nichts_wurde_vorgegeben)
            {
              ergebnis.Eigenbeitrag = Math.Max(ergebnis.Eigenbeitrag, 60);
              ergebnisPartner.Sparleistung = ergebnisPartner.Grundzulage + ergebnisPartner.Kinderzulage;
              ergebnisPartner.Eigenbeitrag = 0;
            }
            else if (partner.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.vorgegebener_Eigenbeitrag)
            {
              // A given partner contribution that would push the couple over the maximum is cut to
              // fit, written back to partner.Beitrag and flagged.
              if (partner.Beitrag > maxSparleistung - ergebnis.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage)
              {
                ergebnisPartner.Eigenbeitrag = maxSparleistung - ergebnis.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;
                partner.Beitrag = ergebnisPartner.Eigenbeitrag;
                ergebnisPartner.KürzungAufMaximaleSparleistung = true;
              }
              else
              {
                ergebnisPartner.Eigenbeitrag = partner.Beitrag;
              }
              ergebnisPartner.Sparleistung = ergebnisPartner.Eigenbeitrag + ergebnisPartner.Grundzulage + ergebnisPartner.Kinderzulage;
            }
            else if (partner.Ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Sparleistung)
            {
              // A given partner total is capped at the rest of the maximum, and only the capped
              // value is written back to partner.Sparleistung.
              if (partner.Beitrag > maxSparleistung - ergebnis.Sparleistung)
              {
                ergebnisPartner.Sparleistung = maxSparleistung - ergebnis.Sparleistung;
                partner.Sparleistung = ergebnisPartner.Sparleistung;
              }
              else
              {
                ergebnisPartner.Sparleistung = partner.Beitrag;
              }
              ergebnisPartner.Eigenbeitrag = ergebnisPartner.Sparleistung - ergebnisPartner.Grundzulage - ergebnisPartner.Kinderzulage;
            }
          }
          //Der Mindesteigenbeitrag muss 4% des letztjährigen  abzüglich der Ansprüche auf Einkommensersatzleistungen gezahlt werden.
          if (ergebnisPartner.Eigenbeitrag < Eingaben.Mindesteigenbeitrag)
          {
            // Raising the partner to the input minimum may push the couple over 2160; the excess
            // is then taken from the person's own share and total.
            partner.Beitrag = Eingaben.Mindesteigenbeitrag;
            ergebnisPartner.Eigenbeitrag = Eingaben.Mindesteigenbeitrag;
            ergebnisPartner.Sparleistung = ergebnisPartner.Eigenbeitrag + ergebnisPartner.Grundzulage + ergebnisPartner.Kinderzulage;
            if (ergebnis.Sparleistung + ergebnisPartner.Sparleistung > 2160)
            {
              ergebnis.Eigenbeitrag -= (ergebnis.Sparleistung + ergebnisPartner.Sparleistung - 2160);
              ergebnis.Sparleistung = ergebnis.Eigenbeitrag + ergebnis.Grundzulage + ergebnis.Kinderzulage;
            }
          }

          // Eigenbeitrag darf ab 2012 die 60€ Grenze nicht unterschreiten.
          if (Eingaben.Jahr >= 2012 && partner.Beitrag < 60)
          {
            // From 2012 on, a partner Beitrag under 60 raises the partner's own share to 60 and
            // rebuilds the partner's total.
            ergebnisPartner.Eigenbeitrag = 60;
            ergebnisPartner.Sparleistung = ergebnisPartner.Eigenbeitrag + ergebnisPartner.Grundzulage + ergebnisPartner.Kinderzulage;
          }

        }
        else
        {
          // The person is outside the eligible years, so neither person is credited anything.
          ergebnis.Sparleistung = 0;
          ergebnis.Eigenbeitrag = 0;
          ergebnisPartner.Sparleistung = 0;
          ergebnisPartner.Eigenbeitrag = 0;
        }
      }
      else
      {
        ergebnis.Sparleistung = 0;
        ergebnis.Eigenbeitrag = 0;
        ergebnisPartner.Sparleistung = 0;
        ergebnisPartner.Eigenbeitrag = 0;
      }
    }

    //wird aufgerufen um die einstellungen und Nebenbedingungen zu löschen
    public void EinstellungenZuruecksetzen()
    {
        // Restores the default input choices: subsidy rate measured against Sparleistung, both
        // persons on the full-allowance option and no starter bonus.
        Eingaben.Foerderquote = Finanzplaner.eFoerderquote.Sparleistung;
        Eingaben.Kunde.Ermittlung = Finanzplaner.eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage;
        Eingaben.Partner.Ermittlung = Finanzplaner.eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage;
        Eingaben.Kunde.Berufseinsteiger = false;
        Eingaben.Partner.Berufseinsteiger = false;
    }


    /// <summary>
    /// Runs the whole calculation for Eingaben.Jahr. Setting mitSteuerberechnung to false stops
    /// after the Riester amounts are summed, and no tax fields are set. zuordnung is passed only to
    /// the child tax allowance lookup.
    /// </summary>
    public void Berechnen( bool mitSteuerberechnung = true, Finanzplaner.eZuordnung zuordnung = Finanzplaner.eZuordnung.Beide)
      {
          // The starter bonus is dropped once the year is past birth year plus 25, e.g. born 1990:
          // kept in 2015, reset from 2016. The reset stays in Eingaben for later calls.
          if (Eingaben.Jahr > Eingaben.Kunde.Geburtsdatum.AddYears(25).Year) // 25 meint vollendetes 25sten Lebensjahr
          {
              if (Eingaben.Kunde.Berufseinsteiger)
                  Eingaben.Kunde.Berufseinsteiger = false;
          }

          // The partner is checked only for two-person cases.
          if (Eingaben.AnzahlPersonen == 2) // nur verheiratet
          {
              if (Eingaben.Jahr > Eingaben.Partner.Geburtsdatum.AddYears(25).Year && Eingaben.Partner.Berufseinsteiger)
                  Eingaben.Partner.Berufseinsteiger = false;
          }

          Ergebnis.RiesterMöglich = true;
          Ergebnis.Jahr = Eingaben.Jahr; //Jahr
          Ergebnis.Kunde.Clear();
          Ergebnis.Partner.Clear();
          // The given Beitrag is pre-filled as Eigenbeitrag; BerechneMitPartner reads this value
          // in its given-contribution branch.
          Ergebnis.Kunde.Eigenbeitrag = Eingaben.Kunde.Beitrag;
          Ergebnis.Partner.Eigenbeitrag = Eingaben.Partner.Beitrag;
          Kinder.Jahr = Eingaben.Jahr;
          // Years left until pension start, and the last contribution year is the year before the
          // pension begins.
          Ergebnis.Kunde.AnzahlJahre = Eingaben.Kunde.Rentenbeginn.Jahre - Eingaben.Kunde.Alter.Jahre;
          Ergebnis.Kunde.LetztesJahr = Eingaben.Kunde.RentenbeginnZeitpunkt.Year - 1;
          if (Eingaben.AnzahlPersonen == 2) // nur verheiratet
          {
              Ergebnis.Partner.AnzahlJahre = Eingaben.Partner.Rentenbeginn.Jahre - Eingaben.Partner.Alter.Jahre;
              Ergebnis.Partner.LetztesJahr = Eingaben.Partner.RentenbeginnZeitpunkt.Year - 1;
          }
          int kaz = Kinder.Kunde_Anzahl_Kinder_Geb_bis_2008;
          int kaz8 = Kinder.Kunde_Anzahl_Kinder_Geb_ab_2008;
          int pkaz = Kinder.Partner_Anzahl_Kinder_Geb_bis_2008;
          int pkaz8 = Kinder.Partner_Anzahl_Kinder_Geb_ab_2008;
          // Scaling factors passed by ref to the per-person routines; the partner routine reuses
          // the factor produced by the single-person run for the same person.
          double eA = 0; //Faktor Antragsberechtigter
          double exA = 0; //Faktor Extraantragsberechtigter

          // A non-married couple is never jointly assessed, which sends it down the single path
          // below.
          if (Eingaben.Familienstand == eFamilienstand.eheaehnlicheGemeinschaft)
              Eingaben.Zusammenveranlagung = false; //Auch wichtig, die Zulagen werden sonst nicht angepasst!
          if (!Eingaben.Zusammenveranlagung)
          {
              // For a non-married couple assigned to the partner, the partner is calculated as the
              // directly eligible person and the customer result is cleared.
              if (Eingaben.Familienstand == eFamilienstand.eheaehnlicheGemeinschaft && Eingaben.Zuordnung == eZuordnung.Partner) //wenn single und Partner-> Extraantragsberechtigter agiert als Antragsberechtigter
              {
                  if (Eingaben.Partner.Pflichtversichert && Eingaben.Partner.Steuerpflichtig) //pflichtversichert und steuerpflichtig
                  {
                      BerechneEinzelperson(Eingaben.Partner, Ergebnis.Partner, pkaz, pkaz8, ref exA);
                      Ergebnis.Kunde.Clear();
                  }
                  else
                  {
                      Ergebnis.RiesterMöglich = false;
                      Ergebnis.Partner.Clear();
                  }
              }
              else
              {
                  if (Eingaben.Kunde.Pflichtversichert && Eingaben.Kunde.Steuerpflichtig) //pflichtversichert und steuerpflichtig
                  {
                      BerechneEinzelperson(Eingaben.Kunde, Ergebnis.Kunde, kaz, kaz8, ref eA);
                      Ergebnis.Partner.Clear();
                  }
                  else
                  {
                      Ergebnis.RiesterMöglich = false;
                      Ergebnis.Kunde.Clear();
                  }
              }
          }
          else //Wenn Paarberechnung
          {
              // Joint assessment: two insured persons are each calculated alone. If only one is
              // insured, that one is calculated alone and the other is calculated through
              // BerechneMitPartner. If neither is insured, Riester is marked not possible.
              if (Eingaben.Zusammenveranlagung) // Gibt mehrere Fälle, ob und in wieweit beide versorgungsberechtigt sind.
              {
                  if (Eingaben.Kunde.Pflichtversichert && Eingaben.Partner.Pflichtversichert)
                  {
                      //Person 1 berechnen
                      if (Eingaben.Kunde.Steuerpflichtig)
                          BerechneEinzelperson(Eingaben.Kunde, Ergebnis.Kunde, kaz, kaz8, ref eA);
                      else
                          Ergebnis.Kunde.Clear();
                      //Person 2 berechnen
                      if (Eingaben.Partner.Steuerpflichtig)
                          BerechneEinzelperson(Eingaben.Partner, Ergebnis.Partner, pkaz, pkaz8, ref exA);
                      else
                          Ergebnis.Partner.Clear();
                  }
                  else if (Eingaben.Kunde.Pflichtversichert && !(Eingaben.Partner.Pflichtversichert)) //wenn Kunde pflicht und Partner nicht
                  {
                      if (Eingaben.Kunde.Steuerpflichtig)
                          BerechneEinzelperson(Eingaben.Kunde, Ergebnis.Kunde, kaz, kaz8, ref eA);
                      else Ergebnis.Kunde.Clear();
                      //Person 2 berechnen
                      if (Eingaben.Partner.Steuerpflichtig)
                      {
                          // The flag is set before the years check below, so it stays set even
                          // when BerechneMitPartner is not run.
                          Ergebnis.Partner.MittelbarSonderausgabenabzugsberechtigt = true;
                          //Politiker Bereichsausnahme 
                          if (Eingaben.Jahr <= Eingaben.Partner.EndJahr)
                              BerechneMitPartner(Eingaben.Kunde, Eingaben.Partner, Ergebnis.Kunde, Ergebnis.Partner, kaz, kaz8, pkaz, pkaz8, ref eA);
                          
                      }
                      else
                          Ergebnis.Partner.Clear();
                  }
                  else if (!(Eingaben.Kunde.Pflichtversichert) && Eingaben.Partner.Pflichtversichert) //wenn Partner pflicht und Kunde nicht
                  {
                      // Here the partner is the directly eligible person, so the argument order of
                      // BerechneMitPartner is swapped and the partner's factor exA is used.
                      if (Eingaben.Partner.Steuerpflichtig)
                      {
                          Ergebnis.Kunde.MittelbarSonderausgabenabzugsberechtigt = true;
                          BerechneEinzelperson(Eingaben.Partner, Ergebnis.Partner, pkaz, pkaz8, ref exA);
                          if (Eingaben.Kunde.Steuerpflichtig)
                          {
                              //Politiker Bereichsausnahme 
                              if (Eingaben.Jahr <= Eingaben.Kunde.EndJahr)
                              {
                                  BerechneMitPartner(Eingaben.Partner, Eingaben.Kunde, Ergebnis.Partner, Ergebnis.Kunde, pkaz, pkaz8, kaz, kaz8, ref exA);
                              }
                          }
                          else Ergebnis.Kunde.Clear();
                      }
                      else
                      {
                          Ergebnis.Kunde.Clear();
                      }
                  }
                  else //wenn beide nicht antragsberechtigt
                  {
                      Ergebnis.RiesterMöglich = false;
                      Ergebnis.Kunde.Clear();
                      Ergebnis.Partner.Clear();
                  }
                  
              }
              else
              {
                  if (!(Eingaben.Kunde.Pflichtversichert) && !(Eingaben.Partner.Pflichtversichert))
                  {
                      Ergebnis.RiesterMöglich = false;
                      Ergebnis.Kunde.Clear();
                      Ergebnis.Partner.Clear();
                  }

              }
          }
          // Totals are plain sums of both persons; a cleared person adds nothing.
          Ergebnis.Gesamt.Sparleistung = Ergebnis.Kunde.Sparleistung + Ergebnis.Partner.Sparleistung;
          Ergebnis.Gesamt.Eigenbeitrag = Ergebnis.Kunde.Eigenbeitrag + Ergebnis.Partner.Eigenbeitrag;
          Ergebnis.Gesamt.Kinderzulage = Ergebnis.Kunde.Kinderzulage + Ergebnis.Partner.Kinderzulage;
          Ergebnis.Gesamt.Grundzulage = Ergebnis.Kunde.Grundzulage + Ergebnis.Partner.Grundzulage;

          //Berechnung der Riesterrente abgeschlossen.

          //Steuerermittlung nur wenn gewünscht
          if (!mitSteuerberechnung)
              return;

          // Multiplier for the yearly deduction cap: 2 when the couple is jointly assessed, both
          // are insured and the partner is taxable, else 1.
          double i = 1;
          if (Eingaben.Zusammenveranlagung && Eingaben.Partner.Steuerpflichtig && Eingaben.Kunde.Pflichtversichert && Eingaben.Partner.Pflichtversichert)
              i = 2;

          // First tax run, with the full income, gives the tax without any deduction.
          steuern.Clear(); //Eingaben und Ergebnisse löschen
          if (Eingaben.Zusammenveranlagung)
          {
              steuern.Eingaben.Steuertabelle = eSteuerTabelle.Splittingtabelle;
          }
          else
          {
              steuern.Eingaben.Steuertabelle = eSteuerTabelle.Grundtabelle;
          }
          //Eingaben des Steuerrechners
          steuern.Eingaben.Inflationierung_Steuertabelle = Eingaben.InflationierungSteuertabelle; //Inflation der Tabellen
          steuern.Eingaben.Jahr = Eingaben.Jahr;
          steuern.Eingaben.Kirchensteuerpflichtig = Eingaben.Kirchensteuerpflichtig;
          steuern.Eingaben.Bundesland = Eingaben.Bundesland;
          steuern.Eingaben.KinderFreibetrag = Kinder.GetKinderFreibetrag(-1, zuordnung);
          steuern.Eingaben.Einkommen = Eingaben.Einkommen;
          steuern.Eingaben.Einkommensersatzleistungen = Eingaben.Einkommensersatzleistungen;
          steuern.Eingaben.AusserordentlicheEinkuenfte = Eingaben.AusserordentlicheEinkuenfte;

          steuern.Berechnen();
          double StTVollBezahlt = steuern.Ergebnisse.ESt;
          double StTGesamtVollBezahlt = steuern.Ergebnisse.EstGesamt;

          double x;
          // Jointly assessed couples with an uninsured partner deduct the total savings, capped at
          // the yearly maximum; all others deduct allowances plus own contributions, capped by the
          // year table below.
          if (Eingaben.Zusammenveranlagung && !(Eingaben.Partner.Pflichtversichert))
          {
              x = Math.Min(Ergebnis.Gesamt.Sparleistung, GetMaximalbeitrag(Eingaben.Jahr, 0, Finanzplaner.eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung));
          }
          else
          {
              x = Ergebnis.Gesamt.ZulageGesamt + Ergebnis.Gesamt.Eigenbeitrag;
              //2002-2008 Jährlich durch Gesetz vorgegeben
              switch (Eingaben.Jahr)
              {
                  // Yearly caps per person: 525 for 2002/03, 1050 for 2004/05, 1575 for 2006/07
                  // and 2100 later, each times i; e.g. a couple in 2010 with i = 2 is capped at
                  // 4200.
                  case 2002:
                  case 2003:
                      if (x > 525 * i)
                          x = 525 * i;
                      break;

                  case 2004:
                  case 2005:
                      if (x > 150 * 7 * i)
                          x = 150 * 7 * i;
                      break;
                  case 2006:
                  case 2007:
                      if (x > 1575 * i)
                          x = 1575 * i;
                      break;
                  default:
                      if (Eingaben.Jahr > 2007)
                      {
                          if (x > 2100 * i)
                              x = 2100 * i;
                      }
                      else
                          x = 0;
                      break;
              }
          }

        #region Zulagen- und Steuerverbesserung

          // Second tax run with the deduction taken off income; the difference to the first run is
          // the saving from the special-expense deduction.
          steuern.Eingaben.Einkommen = Eingaben.Einkommen - x; //im (sonderausgaben)abzug
          steuern.Berechnen();

          //steuerlicher Sonderausgabenabzug
          double StT2008 = steuern.Ergebnisse.ESt;

          Ergebnis.SteuerersparnisAusSonderausgabe = StTVollBezahlt - StT2008;

          Ergebnis.HinweisGuenstigerpruefung = "Der steuerwirksame Aufwand von " + Extensions.toEuroString(x, eStringFormatZero.value, false) +
              " führt bei einem Einkommen von " + Eingaben.Einkommen.ToString() + " zu einer Steuerersparnis von "+ Extensions.toEuroString(Ergebnis.SteuerersparnisAusSonderausgabe, eStringFormatZero.value, false) + ".";
          // The child allowance is set again before the next tax runs.
          steuern.Eingaben.KinderFreibetrag = Kinder.GetKinderFreibetrag(-1, zuordnung);
          //NUR wenn der Steuerabzug größer ist, dann wird dieser auch verwendet! 
          steuern.Eingaben.HinzurechnungAbzugESt = 0;// muss immer 0 gesetzt werden, falls mal weniger
          // The deduction is used only if its saving beats the allowances. In that case the
          // allowances are added back to income tax and a third run measures the net saving on
          // total tax, which also lowers the reported own contribution.
          if (StTVollBezahlt - StT2008 > Ergebnis.Gesamt.ZulageGesamt)
          {
              steuern.Eingaben.Einkommen = Eingaben.Einkommen - x;
            //wird der Steuerabzug verwendet, dann wird die Zulage hinzugerechnet
            steuern.Eingaben.HinzurechnungAbzugESt = Ergebnis.Gesamt.ZulageGesamt;
            steuern.Berechnen();
            Ergebnis.Steuerersparnis = StTGesamtVollBezahlt - steuern.Ergebnisse.EstGesamt;
            Ergebnis.Gesamt.Eigenbeitrag -= Ergebnis.Steuerersparnis;

            Ergebnis.AbzugBeiEinkommensteuer = true;
            Ergebnis.HinweisGuenstigerpruefung += "Da die Steuerersparnis durch den Abzug als Sonderausgabe günstiger als die Zulage von " + Extensions.toEuroString(Ergebnis.Gesamt.ZulageGesamt, eStringFormatZero.value, false) + " ist, wird der Einkommensteuer die Zulage zugerechnet.";
          }
          else
          {
              // Otherwise no tax saving is counted and income goes back to the full amount for the
              // final run.
              Ergebnis.AbzugBeiEinkommensteuer = false;
              Ergebnis.Steuerersparnis = 0;
              steuern.Eingaben.Einkommen = Eingaben.Einkommen;
          }
          Ergebnis.EinkommenVorAbzug = Eingaben.Einkommen;

          // Final tax run on whichever income was chosen above; all tax fields of Ergebnis are
          // copied from it.
          steuern.Berechnen();
          // Taxable income is reported as never below zero.
          Ergebnis.Einkommen = Math.Max(steuern.Eingaben.Einkommen, 0);
          Ergebnis.Durchschnittssteuersatz = steuern.Ergebnisse.Durchschnittssteuersatz;
          Ergebnis.Einkommensteuer = steuern.Ergebnisse.ESt;
          Ergebnis.Einkommensteuer5telR = steuern.Ergebnisse.ESt5telR;
          Ergebnis.SteuerTabelle = steuern.Ergebnisse.Steuertabelle;
          Ergebnis.Soli = steuern.Ergebnisse.Soli;
          Ergebnis.KiSt = steuern.Ergebnisse.KiSt;
          Ergebnis.Kindergeld = steuern.Ergebnisse.Kindergeld;
          Ergebnis.Grenzsteuersatz = steuern.Ergebnisse.Grenzsteuersatz;
          Ergebnis.RueckzahlungKindergeld = steuern.Ergebnisse.RueckzahlungKindergeld;
          Ergebnis.KinderFreibetragInEuro = steuern.Ergebnisse.KinderFreibetragInEuro;
          Ergebnis.ErgebnisGPKindergeldText = steuern.Ergebnisse.ErgebnisGPText;

          //Einkommensgrenze:
          Ergebnis.zu_versteuerndes_Einkommen = Ergebnis.Einkommen;
          // When child benefit is paid back, the child allowance is taken off taxable income
          // instead and child benefit is reported as zero.
          if (Ergebnis.RueckzahlungKindergeld)
          { //wird das KiGeld nicht verrechnet, dann wird der Kinderfreibetrag abgezogen!
              Ergebnis.zu_versteuerndes_Einkommen -= Ergebnis.KinderFreibetragInEuro;
              Ergebnis.Kindergeld = 0;
          }

          // Subsidy rate in percent of total savings or, otherwise, of the own contribution. This
          // own contribution has already been lowered by the tax saving when the deduction was
          // chosen. E.g. savings 2100, allowances 524, tax saving 200: 100/2100*724 ≈ 34.48. A
          // zero base gives 0.
          if (Eingaben.Foerderquote == Finanzplaner.eFoerderquote.Sparleistung)
          {
              if (Ergebnis.Gesamt.Sparleistung == 0)
              {
                  Ergebnis.Förderquote = 0;
              }
              else
              {
                  Ergebnis.Förderquote = 100 / Ergebnis.Gesamt.Sparleistung * (Ergebnis.Gesamt.ZulageGesamt + Ergebnis.Steuerersparnis);
              }
          }
          else
          {
              if (Ergebnis.Gesamt.Eigenbeitrag == 0)
              {
                  Ergebnis.Förderquote = 0;
              }
              else
              {
                  Ergebnis.Förderquote = 100 / Ergebnis.Gesamt.Eigenbeitrag * (Ergebnis.Gesamt.ZulageGesamt + Ergebnis.Steuerersparnis);
              }
          }

          Ergebnis.Grenzsteuersatz = steuern.Ergebnisse.Grenzsteuersatz;
        #endregion

      }
      /// <summary>
      /// Copies family status, person count, birth dates, current ages and the wished pension start
      /// from a case into Eingaben; partner data is copied only when the case has more than one
      /// person.
      /// </summary>
      public void UebernehmeFall(Finanzplaner.Kundenverwaltung.Fall fall)
      {
          Eingaben.Familienstand = fall.Familienstand;
          Eingaben.AnzahlPersonen = fall.AnzahlPersonen;

          Eingaben.Kunde.Geburtsdatum = fall.Kunde.Geburtsdatum;
          // The age is deep-copied so that later changes to the case do not alter these inputs.
          Eingaben.Kunde.Alter = fall.Kunde.Ergebnisse.Alter.DeepCopy();
          Eingaben.Kunde.Rentenbeginn = new AlterErgebnis(fall.Kunde.Rentenangaben.GewuenschterRentenbeginn);
          Eingaben.Kunde.RentenbeginnZeitpunkt = fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;


          if (Eingaben.AnzahlPersonen > 1)
          {
              Eingaben.Partner.Geburtsdatum = fall.Partner.Geburtsdatum;
              Eingaben.Partner.Alter = fall.Partner.Ergebnisse.Alter.DeepCopy();
              Eingaben.Partner.Rentenbeginn = new AlterErgebnis(fall.Partner.Rentenangaben.GewuenschterRentenbeginn);
              Eingaben.Partner.RentenbeginnZeitpunkt = fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
          }

      }

    /// <summary>
    /// Gibt die Grundzulage pro person in Euro zurück
    /// </summary>
    /// <param name="jahr"></param>
    /// <returns></returns>
    public static double GetGrundzulage(int jahr)
    {
        // Step table by year; each threshold applies from that year on, and years before 2002 get
        // 0. The leading zeros are plain decimal in C#, so 076 is 76.
        if (jahr >= 2018) return 175;
        if (jahr >= 2008) return 154;
        if (jahr >= 2006) return 114;
        if (jahr >= 2004) return 076;
        if (jahr >= 2002) return 038;
        return 000;

    }
    /// <summary>
    /// Gibt die Kinderzulage Pro Kind in Euro zurück
    /// </summary>
    /// <param name="jahr"></param>
    /// <param name="anzahlKinder">Anzahl der Kinder</param>
    /// <returns></returns>
    public static double GetKinderzulage(int jahr, int anzahlKinder)
    {

        // Amount per child times the count; years before 2002 give 0. The flat 300 for children
        // born from 2008 is added by the callers, not here.
        if (jahr == 2002 || jahr == 2003) return anzahlKinder * 46;
        else if (jahr == 2004 || jahr == 2005) return anzahlKinder * 92;
        else if (jahr == 2006 || jahr == 2007) return anzahlKinder * 138;
        else if (jahr >= 2008) return anzahlKinder * 185;

        return 0;
    }


    /// <summary>
    /// Ermittelt jährlich abhängig den absoluten Maximal Beitrag "des Vorjahres" in Euro
    /// </summary>
    /// <param name="jahr">Das Jahr</param>
    /// <param name="vorjahresEinkommen">Einkommen des Vorjahres</param>
    /// <param name="ermittlung"></param>
    /// <returns></returns>
    public static double GetMaximalbeitrag(int jahr, double vorjahresEinkommen, Finanzplaner.eRiesterEigenbeitragsErmittlung ermittlung)
    {
        // Stage multiplier 1 to 4 by year; every year outside 2002–2007, including years before
        // 2002, uses 4.
        double kinderzulagenAnzahlimJahr;
        if (jahr == 2002 || jahr == 2003) kinderzulagenAnzahlimJahr = 1.0;
        else if (jahr == 2004 || jahr == 2005) kinderzulagenAnzahlimJahr = 2.0;
        else if (jahr == 2006 || jahr == 2007) kinderzulagenAnzahlimJahr = 3.0;
        else kinderzulagenAnzahlimJahr = 4.0;

        // Nichts_wurde_vorgegeben: 1% of last year's income, at most 525, times the stage, e.g.
        // 2010 with 40000: 400*4 = 1600, with 60000: 525*4 = 2100. Maximale_Sparleistung ignores
        // income: 525 times the stage.
        if (ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Nichts_wurde_vorgegeben)
            return Math.Min(vorjahresEinkommen * 0.01, 525) * kinderzulagenAnzahlimJahr;
        else if (ermittlung == Finanzplaner.eRiesterEigenbeitragsErmittlung.Maximale_Sparleistung)
            return 525 * kinderzulagenAnzahlimJahr;

        // Any other option, including Mindesteigenbeitrag_fuer_volle_zulage, returns 0.
        return 0;
    }
    }
}
