/*
 * Keeps monthly usage statistics for the calculators, with four separate month lists: one for
 * calculator use and one each for print, PDF and print preview. Each list has a "current" entry
 * for the running month, held in a public field. IncreaseRechner raises counts on that entry, and
 * IncreasePrint raises counts on whichever entry the caller passes in. SetCurrentCounter re-points
 * all four current entries at the running month, adding a new entry when needed, so it must be
 * called before counting once the month has changed. GetShortInfoLastMonth and
 * GetShortInfoLastMonth2 read summaries for one and two months back out of a given list.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Data
{
    public sealed class StatistikCounter
    {
        /// <summary>
        /// Current-month entry of Monate. It is a public field rather than a property because C#
        /// allows only fields and variables, not properties, as out arguments, and the constructor
        /// and SetCurrentCounter fill it that way. IncreaseRechner writes only to this entry.
        /// </summary>
        public StatistikCounterDetail CurrentCounter = null;

        private List<StatistikCounterDetail> monate;
        /// <summary>
        /// Current-month entry of MonateDruck, filled through out in the same way as
        /// CurrentCounter.
        /// </summary>
        public StatistikCounterDetail CurrentCounterDruck = null;

        private List<StatistikCounterDetail> monateDruck;
        /// <summary>
        /// Current-month entry of MonateDruckvorschau.
        /// </summary>
        public StatistikCounterDetail CurrentCounterDruckvorschau = null;

        private List<StatistikCounterDetail> monateDruckvorschau;
        /// <summary>
        /// Current-month entry of MonateDruckPDF.
        /// </summary>
        public StatistikCounterDetail CurrentCounterDruckPDF = null;

        private List<StatistikCounterDetail> monateDruckPDF;
        /// <summary>
        /// Every list starts empty in both branches. The flag only decides whether the current
        /// entries are at once tied to a month entry inside those lists.
        /// </summary>
        public StatistikCounter(bool newInstance)
        {
            Monate = new List<StatistikCounterDetail>();
            MonateDruck = new List<StatistikCounterDetail>();
            MonateDruckPDF = new List<StatistikCounterDetail>();
            MonateDruckvorschau = new List<StatistikCounterDetail>();
            // The four calls below run in a fixed order and each targets its own list. Each empty
            // list gets exactly one entry for today's year and month, and that entry becomes the
            // matching current field.
            if (newInstance)
            {
                int jahr, monat;

                jahr = System.DateTime.Today.Year;
                monat = System.DateTime.Today.Month;


                Monatseintrag(jahr, monat, Monate, out CurrentCounter);
                Monatseintrag(jahr, monat, MonateDruck, out CurrentCounterDruck);
                Monatseintrag(jahr, monat, MonateDruckPDF, out CurrentCounterDruckPDF);
                Monatseintrag(jahr, monat, MonateDruckvorschau, out CurrentCounterDruckvorschau);
            }
            else
            {
                // Here the current entries are standalone objects that belong to no list. Counts
                // added to them do not show up in Monate and the other lists until
                // SetCurrentCounter binds the fields to list entries.
                CurrentCounter = new StatistikCounterDetail();
                CurrentCounterDruck = new StatistikCounterDetail();
                CurrentCounterDruckPDF = new StatistikCounterDetail();
                CurrentCounterDruckvorschau = new StatistikCounterDetail();
            }


        }
        #region Properties
        /// <summary>
        /// Each list can be swapped out whole through its setter. After that, the current fields
        /// still point at entries of the old list until SetCurrentCounter runs again.
        /// </summary>
        [XMLParser()]
        public List<StatistikCounterDetail> Monate
        {
            get { return this.monate; }
            set { this.monate = value; }
        }
        [XMLParser()]
        public List<StatistikCounterDetail> MonateDruck
        {
            get { return this.monateDruck; }
            set { this.monateDruck = value; }
        }
        [XMLParser()]
        public List<StatistikCounterDetail> MonateDruckvorschau
        {
            get { return this.monateDruckvorschau; }
            set { this.monateDruckvorschau = value; }
        }

        [XMLParser()]
        public List<StatistikCounterDetail> MonateDruckPDF
        {
            get { return this.monateDruckPDF; }
            set { this.monateDruckPDF = value; }
        }



        #endregion

        /// <summary>
        /// Searches the whole list from the front for an entry whose Jahr and Monat both match, and
        /// returns the first hit through output. Unlike MonatseintragAmEnde, a match anywhere in
        /// the list counts, so the order of entries does not matter for the search.
        /// </summary>
        private void Monatseintrag(int Jahr, int Monat, List<StatistikCounterDetail> Days, out StatistikCounterDetail output)
        {
            output = null;

            // With an empty list, the new entry for the given month is both added and returned, so
            // output is never null on this path.
            if (Days.Count == 0)
            {
                Days.Add(new StatistikCounterDetail(Jahr, Monat));

                output = Days[0];
                return;
            }


            bool found = false;
            for (int i = 0; i < Days.Count; i++)
            {


                // The break makes the first match win. If a month appears twice, later copies are
                // never returned.
                if (Days[i].Jahr == Jahr)
                    if (Days[i].Monat == Monat)
                    {
                        output = Days[i];
                        found = true;
                        break;

                    }
            }

            if (!found)
            {
                Days.Add(new StatistikCounterDetail(Jahr, Monat));
                output = Days[0];
            }
        }

        /// <summary>
        /// Returns the short info of the entry for the calendar month before today. When the list
        /// has no such entry, it returns the info of a fresh, empty StatistikCounterDetail.
        /// </summary>
        public string GetShortInfoLastMonth(List<StatistikCounterDetail> liste)
        {
            // A list with zero or one entry returns the empty-entry info right away, even if that
            // single entry is last month's.
            if (liste.Count < 2)
                return new StatistikCounterDetail().GetShortInfo();

            // AddMonths handles the year change. In January, for example, lastMonth is month 12 of
            // the previous year, so both Monat and Jahr have to be compared, not Monat alone.
            DateTime lastMonth = DateTime.Today.AddMonths(-1);

            int monat = lastMonth.Month;
            int jahr = lastMonth.Year;

            // The scan runs from the front, so when a month appears twice, the earlier entry's
            // info is returned.
            for (int i = 0; i < liste.Count; i++)
            {
                if (liste[i].Jahr == jahr)
                {
                    if (liste[i].Monat == monat)
                    {
                        return liste[i].GetShortInfo();
                    }
                }
            }

            // Reached when no entry matches. The caller gets the same text as for an empty list,
            // so it cannot tell the two cases apart.
            return new StatistikCounterDetail().GetShortInfo();
        }
        /// <summary>
        /// Works like GetShortInfoLastMonth but looks two calendar months back, with the same
        /// fewer-than-two-entries shortcut and the same empty-entry fallback.
        /// </summary>
        public string GetShortInfoLastMonth2(List<StatistikCounterDetail> liste)
        {
            if (liste.Count < 2)
                return new StatistikCounterDetail().GetShortInfo();

            // In February, for example, this yields month 12 of the previous year. In March it
            // yields month 1 of the same year.
            DateTime lastMonth = DateTime.Today.AddMonths(-2);

            int monat = lastMonth.Month;
            int jahr = lastMonth.Year;

            for (int i = 0; i < liste.Count; i++)
            {
                if (liste[i].Jahr == jahr)
                {
                    if (liste[i].Monat == monat)
                    {
                        return liste[i].GetShortInfo();
                    }
                }
            }

            return new StatistikCounterDetail().GetShortInfo();
        }


        #region SET_CURRENT_COUNTER
        /// <summary>
        /// Unlike Monatseintrag, this compares only the last entry. It relies on the list being in
        /// chronological order with the newest month last. If the current month sits earlier in the
        /// list, a second entry for it is appended.
        /// </summary>
        private void MonatseintragAmEnde(int Jahr, int Monat, List<StatistikCounterDetail> monate, out StatistikCounterDetail counter)
        {


            // An empty list gets one entry for the given month, and that entry is returned. This
            // matches Monatseintrag's empty case.
            if (monate.Count == 0)
            {
                monate.Add(new StatistikCounterDetail(Jahr, Monat));

                counter = monate[0];
                return;
            }

            // Takes the last entry first and keeps it when both its year and month match.
            counter = monate[monate.Count - 1];

            // Example: if the last entry is month 5 and today is month 6 of the same year, a month
            // 6 entry is appended and returned, and month 5 keeps its totals unchanged.
            if (counter.Jahr != Jahr || counter.Monat != Monat)
            {
                counter = new StatistikCounterDetail(Jahr, Monat);
                monate.Add(counter);
            }
        }

        /// <summary>
        /// Call this before counting whenever the running month may have changed, and after the
        /// lists have been set from outside. It re-points all four current fields at the last entry
        /// of their list for today's month.
        /// </summary>
        public void SetCurrentCounter()
        {

            int jahr, monat;

            jahr = System.DateTime.Today.Year;
            monat = System.DateTime.Today.Month;


            // Each call overwrites the field through out. Any reference to the old current entry
            // held elsewhere still points at the previous month's object.
            MonatseintragAmEnde(jahr, monat, Monate, out CurrentCounter);
            MonatseintragAmEnde(jahr, monat, MonateDruck, out CurrentCounterDruck);
            MonatseintragAmEnde(jahr, monat, MonateDruckPDF, out CurrentCounterDruckPDF);
            MonatseintragAmEnde(jahr, monat, MonateDruckvorschau, out CurrentCounterDruckvorschau);

        }

        #endregion

        /// <summary>
        /// Raises one counter on CurrentCounter for the given calculator. Only the first matching
        /// branch runs, and a value with no branch leaves every count unchanged. CurrentCounter
        /// must not be null; both constructor paths make sure of that.
        /// </summary>
        public void IncreaseRechner(eRechner _rechner)
        {
            if (_rechner == eRechner.Versorgungsstatus)
            {
                CurrentCounter.Versorgungsstatus++;
            }
            else if (_rechner == eRechner.Ruhestandsdisplay)
            {
                CurrentCounter.Ruhestandsplanung++;
            }
            else if (_rechner == eRechner.Anforderungsprofil)
            {
                CurrentCounter.Anfoderungsprofil++;
            }

            else if (_rechner == eRechner.Bedarf_und_Liquidität)
            {
                CurrentCounter.BedrafUndLiquidität++;
            }
            else if (_rechner == eRechner.Rürup_Rechner)
            {
                CurrentCounter.RuerupRechner++;
            }
            else if (_rechner == eRechner.Riester_Rechner || _rechner == eRechner.Riester_RechnerNEU)
            {
                // Both Riester variants add to the same RiesterRechner count, so the two cannot be
                // told apart in the statistics.
                CurrentCounter.RiesterRechner++;
            }
            else if (_rechner == eRechner.Gehalts_Rechner_bAV)
            {
                CurrentCounter.Gehaltsrechner++;
            }

            else if (_rechner == eRechner.AGST_Rechner)
            {
                CurrentCounter.AGStRechner++;
            }

            else if (_rechner == eRechner.LV_Rechner)
            {
                CurrentCounter.LVRechner++;
            }
            else if (_rechner == eRechner.VermögensStrukturAnalyse)
            {
                CurrentCounter.VSA++;
            }

            else if (_rechner == eRechner.Nettorechner)
            {
                CurrentCounter.NettoRentenRechner++;
            }
            else if (_rechner == eRechner.Einkommensteuerrechner)
            {
                CurrentCounter.Einkommensteuerrechner++;
            }
            else if (_rechner == eRechner.Faktorverfahren)
            {
                CurrentCounter.Faktorverfahren++;
            }
            else if (_rechner == eRechner.Altersrenten_Check)
            {
                CurrentCounter.AltersrentenCheck++;
            }
            else if (_rechner == eRechner.Altersrenten_Prognose)
            {
                CurrentCounter.Rentenpronose++;
            }
            else if (_rechner == eRechner.PensionsRechner)
            {
                CurrentCounter.PensionsRechner++;
            }
            else if (_rechner == eRechner.Erwerbsminderungsrente)
            {
                CurrentCounter.Erwerbsminderungsrente++;
            }
            else if (_rechner == eRechner.Witwenrente)
            {
                CurrentCounter.HinterbliebenenRente++;
            }
            else if (_rechner == eRechner.Krankentagegeldrechner)
            {
                CurrentCounter.Krankengeld++;
            }
            else if (_rechner == eRechner.Pflegetagegeld)
            {
                CurrentCounter.Pflegetagegeld++;
            }
            else if (_rechner == eRechner.UnfallRentenRechner)
            {
                CurrentCounter.UnfallRentenRechner++;
            }

            else if (_rechner == eRechner.Cost_Average_Effekt)
            {
                CurrentCounter.CostAverageEffekt++;
            }
            else if (_rechner == eRechner.Inflationsrechner)
            {
                CurrentCounter.Inflationsrechner++;
            }
            else if (_rechner == eRechner.Mieten_oder_Kaufen)
            {
                CurrentCounter.MietenOderKaufen++;
            }
            else if (_rechner == eRechner.Sparzielfinanzierung)
            {
                CurrentCounter.Sparzielfinanzierung++;
            }
            else if (_rechner == eRechner.LV_QuickCheck_2012)
            {
                CurrentCounter.LVQuickCheck++;
            }
            else if (_rechner == eRechner.Erbschaftssteuerrechner)
            {
                CurrentCounter.ErbschaftststeuerRechner++;
            }
            else if (_rechner == eRechner.Gewerbesteuerrechner)
            {
                CurrentCounter.GewerbeSteuerRechner++;
            }
            else if (_rechner == eRechner.PKVvsGKV)
            {
                CurrentCounter.PKVvsGKV++;
            }
            else if (_rechner == eRechner.VermieteteImmobilieRechner)
            {
                CurrentCounter.VermieteteImmobilie++;
            }
            else if (_rechner == eRechner.Bevölkerungspyramide)
            {
                CurrentCounter.Bevoelkerungspyramide++;
            }
            else if (_rechner == eRechner.Rentenbesteuerung)
            {
                CurrentCounter.Rentenbesteuerung++;
            }
            else if (_rechner == eRechner.SV_Rechengrößen)
            {
                CurrentCounter.SVRechengroessen++;
            }
            else if (_rechner == eRechner.Besoldungstabelle)
            {
                CurrentCounter.Bundesbesoldungstabellen++;
            }
            else if (_rechner == eRechner.Lebenserwartung)
            {
                CurrentCounter.Lebenserwartung++;
            }
            else if (_rechner == eRechner.Pfändungsschutz)
            {
                CurrentCounter.Pfeandungsschutz++;
            }
            else if (_rechner == eRechner.Produktübersicht)
            {
                CurrentCounter.Produkteuebersicht++;
            }
            else if (_rechner == eRechner.Historische_Charts)
            {
                CurrentCounter.HistorischeCharts++;
            }
            else if (_rechner == eRechner.DAX_Chart)
            {
                CurrentCounter.DAX++;
            }
            else if (_rechner == eRechner.Umlaufrendite)
            {
                CurrentCounter.Umlaufrendite++;
            }
            else if (_rechner == eRechner.Finanzrechner)
            {
                // The Finanzrechner value is counted under Multitool, matching
                // multitool_print_object in IncreasePrint.
                CurrentCounter.Multitool++;
            }
            else if (_rechner == eRechner.Kapitalkonto)
            {
                CurrentCounter.Kapitalkonto++;
            }

            else if (_rechner == eRechner.FinanzierungsmelreVo)
            {
                CurrentCounter.Finanzierungsrechner++;
            }
            else if (_rechner == eRechner.Zinswaage)
            {
                CurrentCounter.Zinswaage++;
            }
            else if (_rechner == eRechner.Vorfälligkeitsrechner)
            {
                CurrentCounter.Vorfaelligkeitsrechner++;
            }
            else if (_rechner == eRechner.Bausparrechner)
            {
                CurrentCounter.BausparRechner++;
            }
            else if (_rechner == eRechner.Renditerechner)
            {
                CurrentCounter.Renditerechner++;
            }
            else if (_rechner == eRechner.Kostenrechner)
            {
                CurrentCounter.KostenRechner++;
            }
            else if (_rechner == eRechner.VersorgungswerkRente)
            {
                CurrentCounter.Versorgungswerkrente++;
            }
            else if (_rechner == eRechner.LV_QuickCheck_2017)
            {
                // LV_QuickCheck_2017 is counted as LVRVAnalyse, which lv2017_print_object and
                // lvrvanalyse_print_object in IncreasePrint also share.
                CurrentCounter.LVRVAnalyse++;
            }
            else if (_rechner == eRechner.SparplanAnlage)
            {
                CurrentCounter.SparplanAnlage++;
            }
            else if (_rechner == eRechner.KapitalVerrentung)
            {
                CurrentCounter.KapitalVerrentung++;
            }
            else if (_rechner == eRechner.Erbfolge)
            {
                CurrentCounter.Erbfolge++;
            }
            else if (_rechner == eRechner.Vorsorgeverfügungen)
            {
                CurrentCounter.Vorsorgeverfuegungen++;
            }
            else if (_rechner == eRechner.FörderAnalyseRechner)
            {
                CurrentCounter.Foerderrechner++;
            }
            else if (_rechner == eRechner.Finanzanalyse)
            {
                // When a calculator value reaches the end of the chain without a match, nothing is
                // counted and no error is raised.
                CurrentCounter.FinanzAnalyse++;
            }
        }


        /// <summary>
        /// Raises one counter on the given entry sc, based on the runtime type of the print object.
        /// Passing CurrentCounterDruck, CurrentCounterDruckPDF or CurrentCounterDruckvorschau
        /// decides which output kind gets the count. Object types not listed here count nothing.
        /// </summary>
        public void IncreasePrint(PDFGenerator.print_object po, StatistikCounterDetail sc)
        {
            if (po is PDFGenerator.versorgungsstatus_print_object)
            {
                // The checks use "is", so an object whose type derives from several listed types
                // counts only under the first matching branch. Keep this order in mind when adding
                // types.
                sc.Versorgungsstatus++;
            }
            else if (po is PDFGenerator.ruhestandsdisplay_print_object ||
                     po is PDFGenerator.ruhestandsdisplay_10_schritte_print_object)
            {
                // Both Ruhestandsdisplay print variants add to the single Ruhestandsplanung count.
                sc.Ruhestandsplanung++;
            }
            else if (po is PDFGenerator.anforderungsprofil_print_object)
            {
                sc.Anfoderungsprofil++;
            }

            else if (po is PDFGenerator.bedarfliquiditaet_print_object)
            {
                sc.BedrafUndLiquidität++;
            }
            else if (po is PDFGenerator.basisrenten_print_object)
            {
                sc.RuerupRechner++;
            }
            else if (po is PDFGenerator.riester_plus_print_object)
            {
                sc.RiesterRechner++;
            }
            else if (po is PDFGenerator.gehaltsrechner_print_object)
            {
                sc.Gehaltsrechner++;
            }

            else if (po is PDFGenerator.abgeltungssteuer_print_object)
            {
                sc.AGStRechner++;
            }

            else if (po is PDFGenerator.lvrechner_print_object)
            {
                sc.LVRechner++;
            }
            else if (po is PDFGenerator.vsa_print_object)
            {
                sc.VSA++;
            }

            else if (po is PDFGenerator.nettorenten_print_object)
            {
                sc.NettoRentenRechner++;
            }
            else if (po is PDFGenerator.einkommensteuerrechner_print_object)
            {
                sc.Einkommensteuerrechner++;
            }
            else if (po is PDFGenerator.faktorverfahren_print_object)
            {
                sc.Faktorverfahren++;
            }
            else if (po is PDFGenerator.rentencheck_print_object)
            {
                sc.AltersrentenCheck++;
            }
            else if (po is PDFGenerator.rentenprognose_print_object)
            {
                sc.Rentenpronose++;
            }
            else if (po is PDFGenerator.pensionsrechner_print_object)
            {
                sc.PensionsRechner++;
            }
            else if (po is PDFGenerator.erwerbsminderung_print_object)
            {
                sc.Erwerbsminderungsrente++;
            }
            else if (po is PDFGenerator.witwenrenten_print_object)
            {
                sc.HinterbliebenenRente++;
            }
            else if (po is PDFGenerator.krankentagegeld_print_object)
            {
                sc.Krankengeld++;
            }
            else if (po is PDFGenerator.pflegetagegeld_print_object)
            {
                sc.Pflegetagegeld++;
            }
            else if (po is PDFGenerator.unfallrenten_print_object)
            {
                sc.UnfallRentenRechner++;
            }

            else if (po is PDFGenerator.costaverage_print_object)
            {
                sc.CostAverageEffekt++;
            }
            else if (po is PDFGenerator.inflationsrechner_print_object)
            {
                sc.Inflationsrechner++;
            }
            else if (po is PDFGenerator.mietenkaufen_print_object)
            {
                sc.MietenOderKaufen++;
            }
            else if (po is PDFGenerator.sparzielfinanzierungs_print_object)
            {
                sc.Sparzielfinanzierung++;
            }
            else if (po is PDFGenerator.lv2012_print_object)
            {
                sc.LVQuickCheck++;
            }
            else if (po is PDFGenerator.erbschaftsteuer_print_object)
            {
                sc.ErbschaftststeuerRechner++;
            }
            else if (po is PDFGenerator.gewerbesteuer_print_object)
            {
                sc.GewerbeSteuerRechner++;
            }
            else if (po is PDFGenerator.pkvvsgkv_print_object)
            {
                sc.PKVvsGKV++;
            }
            else if (po is PDFGenerator.vermieteteimmobilie_print_object)
            {
                sc.VermieteteImmobilie++;
            }
            else if (po is PDFGenerator.bevölkerungspyramide_print_object)
            {
                sc.Bevoelkerungspyramide++;
            }
            else if (po is PDFGenerator.rentenbesteuerung_print_object)
            {
                sc.Rentenbesteuerung++;
            }
            else if (po is PDFGenerator.svrechengrössen_print_object)
            {
                sc.SVRechengroessen++;
            }
            else if (po is PDFGenerator.besoldungs_print_object)
            {
                sc.Bundesbesoldungstabellen++;
            }
            else if (po is PDFGenerator.lebenserwartung_print_object)
            {
                sc.Lebenserwartung++;
            }
            else if (po is PDFGenerator.pfaendungsschutz_print_object)
            { 
                sc.Pfeandungsschutz++;
            }
            else if (po is PDFGenerator.produktübersicht_print_object)
            {
                sc.Produkteuebersicht++;
            }
            else if (po is PDFGenerator.historischcharts_print_object)
            {
                sc.HistorischeCharts++;
            }
            else if (po is PDFGenerator.daxchart_print_object)
            {
                sc.DAX++;
            }
            else if (po is PDFGenerator.umlaufrendite_print_object)
            {
                sc.Umlaufrendite++;
            }
            else if (po is PDFGenerator.multitool_print_object)
            {
                sc.Multitool++;
            }
            else if (po is PDFGenerator.kapitalkonto_print_object)
            {
                sc.Kapitalkonto++;
            }

            else if (po is PDFGenerator.finanzierungsmelrevo_print_object)
            {
                sc.Finanzierungsrechner++;
            }
            else if (po is PDFGenerator.zinswaage_print_object)
            {
                sc.Zinswaage++;
            }
            else if (po is PDFGenerator.vorfälligkeitsrechner_print_object)
            {
                sc.Vorfaelligkeitsrechner++;
            }
            else if (po is PDFGenerator.bauspar_print_object)
            {
                sc.BausparRechner++;
            }
            else if (po is PDFGenerator.renditerechner_print_object)
            {
                sc.Renditerechner++;
            }
            else if (po is PDFGenerator.kostenrechner_print_object)
            {
                sc.KostenRechner++;
            }
            else if (po is PDFGenerator.versorgungswerk_rente_print_object)
            {
                sc.Versorgungswerkrente++;
            }
            else if (po is PDFGenerator.lv2017_print_object)
            {
                // The 2017 LV print and the LVRV analysis print below share the LVRVAnalyse count.
                sc.LVRVAnalyse++;
            }
            else if (po is PDFGenerator.lvrvanalyse_print_object)
            {
                sc.LVRVAnalyse++;
            }
            else if (po is PDFGenerator.rentenwerte_print_object)
            {
                // Rentenwerte prints are counted under SVRechengroessen together with
                // svrechengrössen_print_object, so the total for that field covers both.
                sc.SVRechengroessen++;
            }
            else if (po is PDFGenerator.sparplananlage_print_object)
            {
                sc.SparplanAnlage++;
            }
            else if (po is PDFGenerator.kapitalverrentung_print_object)
            {
                sc.KapitalVerrentung++;
            }
            else if (po is PDFGenerator.erbfolge_print_object)
            {
                sc.Erbfolge++;
            }
            else if (po is PDFGenerator.vollmachten_print_object)
            {
                sc.Vorsorgeverfuegungen++;
            }
            else if (po is PDFGenerator.foerderanalyse_print_object)
            {
                sc.Foerderrechner++;
            }
            else if (po is PDFGenerator.finanzanalyse_print_pbject)
            {
                // This is the last type check. Any other print object type falls through and
                // leaves sc unchanged.
                sc.FinanzAnalyse++;
            }
        }
    }
}
