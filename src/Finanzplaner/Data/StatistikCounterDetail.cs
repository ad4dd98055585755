/*
 * Holds one integer counter per named entry, tagged with a Jahr and a Monat, and moves those
 * counters between three forms. GetShortInfo writes them as a comma-separated line, and FillValues
 * reads such a line back. GetListForCSVExport hands them out as name/value pairs, while Clear and
 * Add let one instance serve as a running total over others. The text line and the export list use
 * one shared field order, which differs from declaration order only for Versorgungswerkrente, and
 * FillValues depends on that exact order. A new counter must therefore go in at the same position
 * in GetShortInfo, FillValues and GetListForCSVExport, and also be handled in Clear and Add.
 * FillValues, Clear and Add never touch Jahr or Monat.
 */
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Data
{
    /// <summary>
    /// Sealed data holder whose properties are all plain ints, so a new instance starts with every
    /// counter and both period fields at zero. Besides Jahr and Monat there are 57 counters, and
    /// each method below handles all 57 by name, with no loop or reflection.
    /// </summary>
    public sealed class StatistikCounterDetail
    {
        /// <summary>
        /// Period key. None of the methods below changes it, so a total built with Add keeps the
        /// Jahr it was created with.
        /// </summary>
        [XMLParser()]
        public int Jahr { get; set; }
        /// <summary>
        /// Second part of the period key, written right after Jahr as the second field of the text
        /// line. FillValues skips over it without reading it.
        /// </summary>
        [XMLParser()]
        public int Monat { get; set; }
        /// <summary>
        /// From here on, every property is a counter that GetShortInfo, FillValues,
        /// GetListForCSVExport, Clear and Add handle, though not always in this declaration order.
        /// </summary>
        [XMLParser()]
        public int Versorgungsstatus { get; set; }
        [XMLParser()]
        public int Ruhestandsplanung { get; set; }
        [XMLParser()]
        public int Optimierung { get; set; }
        [XMLParser()]
        public int Anfoderungsprofil { get; set; }
        [XMLParser()]
        public int BedrafUndLiquidität { get; set; }
        [XMLParser()]
        public int RiesterRechner { get; set; }
        [XMLParser()]
        public int RuerupRechner { get; set; }
        [XMLParser()]
        public int Gehaltsrechner { get; set; }
        [XMLParser()]
        public int AGStRechner { get; set; }
        [XMLParser()]
        public int LVRechner { get; set; }
        [XMLParser()]
        public int VSA { get; set; }
        [XMLParser()]
        public int NettoRentenRechner { get; set; }
        [XMLParser()]
        public int Einkommensteuerrechner { get; set; }
        [XMLParser()]
        public int Faktorverfahren { get; set; }
        [XMLParser()]
        public int AltersrentenCheck { get; set; }
        [XMLParser()]
        public int Rentenpronose { get; set; }
        [XMLParser()]
        public int PensionsRechner { get; set; }
        [XMLParser()]
        public int Erwerbsminderungsrente { get; set; }
        [XMLParser()]
        public int HinterbliebenenRente { get; set; }
        [XMLParser()]
        public int Krankengeld { get; set; }
        [XMLParser()]
        public int Pflegetagegeld { get; set; }
        [XMLParser()]
        public int UnfallRentenRechner { get; set; }
        /// <summary>
        /// Declared between UnfallRentenRechner and CostAverageEffekt, but written, parsed and
        /// exported between KostenRechner and LVRVAnalyse. Moving it in the serializer alone would
        /// shift every later field in lines that have already been stored.
        /// </summary>
        [XMLParser()]
        public int Versorgungswerkrente { get; set; }
        [XMLParser()]
        public int CostAverageEffekt { get; set; }
        [XMLParser()]
        public int Inflationsrechner { get; set; }
        [XMLParser()]
        public int MietenOderKaufen { get; set; }
        [XMLParser()]
        public int Sparzielfinanzierung { get; set; }
        [XMLParser()]
        public int LVQuickCheck { get; set; }
        [XMLParser()]
        public int ErbschaftststeuerRechner { get; set; }
        [XMLParser()]
        public int GewerbeSteuerRechner { get; set; }
        [XMLParser()]
        public int PKVvsGKV { get; set; }
        [XMLParser()]
        public int VermieteteImmobilie { get; set; }
        [XMLParser()]
        public int Bevoelkerungspyramide { get; set; }
        [XMLParser()]
        public int Rentenbesteuerung { get; set; }
        [XMLParser()]
        public int SVRechengroessen { get; set; }
        [XMLParser()]
        public int Bundesbesoldungstabellen { get; set; }
        [XMLParser()]
        public int Lebenserwartung { get; set; }
        [XMLParser()]
        public int Pfeandungsschutz { get; set; }
        [XMLParser()]
        public int Produkteuebersicht { get; set; }
        [XMLParser()]
        public int HistorischeCharts { get; set; }
        [XMLParser()]
        public int DAX { get; set; }
        [XMLParser()]
        public int Umlaufrendite { get; set; }
        [XMLParser()]
        public int Multitool { get; set; }
        [XMLParser()]
        public int Kapitalkonto { get; set; }
        [XMLParser()]
        public int Finanzierungsrechner { get; set; }
        [XMLParser()]
        public int Zinswaage { get; set; }
        [XMLParser()]
        public int Vorfaelligkeitsrechner { get; set; }
        [XMLParser()]
        public int BausparRechner { get; set; }
        [XMLParser()]
        public int Renditerechner { get; set; }
        [XMLParser()]
        public int KostenRechner { get; set; }
        [XMLParser()]
        public int LVRVAnalyse { get; set; }
        [XMLParser()]
        public int SparplanAnlage { get; set; }
        [XMLParser()]
        public int KapitalVerrentung { get; set; }
        [XMLParser()]
        public int Erbfolge { get; set; }
        [XMLParser()]
        public int Vorsorgeverfuegungen { get; set; }
        [XMLParser()]
        public int Foerderrechner { get; set; }
        [XMLParser()]
        public int FinanzAnalyse { get; set; }

        /// <summary>
        /// Leaves Jahr, Monat and all counters at zero, for callers that set the values through
        /// properties afterwards.
        /// </summary>
        public StatistikCounterDetail()
        {
        }

        /// <summary>
        /// Sets only the period; all counters stay at zero, so the instance can be used directly as
        /// the starting point for Add.
        /// </summary>
        public StatistikCounterDetail(int _jahr, int _monat)
        {
            Jahr = _jahr;
            Monat = _monat;
        }

        /// <summary>
        /// Builds the line that FillValues reads back: Jahr, Monat, then the 57 counters, each
        /// value followed by a comma. For example, if Versorgungsstatus is 4, Ruhestandsplanung is
        /// 1 and every other counter is 0, the text after the two period fields begins "4,1,0,".
        /// The line holds 59 values and ends with a comma.
        /// </summary>
        public string GetShortInfo()
        {

            StringBuilder b = new StringBuilder();

            // Jahr and Monat take positions 0 and 1, which is why FillValues starts reading at
            // index 2.
            b.Append(Jahr.ToString() + ",");
            b.Append(Monat.ToString() + ",");
            // Counter positions start at 2 and run to 58 in the order of these Append calls.
            // FillValues reads the same positions in the same order, so the two lists must be kept
            // in step.
            b.Append(Versorgungsstatus.ToString() + ",");
            b.Append(Ruhestandsplanung.ToString() + ",");
            b.Append(Optimierung.ToString() + ",");
            b.Append(Anfoderungsprofil.ToString() + ",");
            b.Append(BedrafUndLiquidität.ToString() + ",");
            b.Append(RiesterRechner.ToString() + ",");
            b.Append(RuerupRechner.ToString() + ",");
            b.Append(Gehaltsrechner.ToString() + ",");
            b.Append(AGStRechner.ToString() + ",");
            b.Append(LVRechner.ToString() + ",");
            b.Append(this.VSA.ToString() + ",");
            b.Append(NettoRentenRechner.ToString() + ",");
            b.Append(Einkommensteuerrechner.ToString() + ",");
            b.Append(Faktorverfahren.ToString() + ",");
            b.Append(AltersrentenCheck.ToString() + ",");
            b.Append(Rentenpronose.ToString() + ",");
            b.Append(PensionsRechner.ToString() + ",");
            b.Append(Erwerbsminderungsrente.ToString() + ",");
            b.Append(HinterbliebenenRente.ToString() + ",");
            b.Append(Krankengeld.ToString() + ",");
            b.Append(Pflegetagegeld.ToString() + ",");
            b.Append(UnfallRentenRechner.ToString() + ",");
            // UnfallRentenRechner is followed directly by CostAverageEffekt here because
            // Versorgungswerkrente has been moved further down the line.
            b.Append(CostAverageEffekt.ToString() + ",");
            b.Append(Inflationsrechner.ToString() + ",");
            b.Append(MietenOderKaufen.ToString() + ",");
            b.Append(Sparzielfinanzierung.ToString() + ",");
            b.Append(LVQuickCheck.ToString() + ",");
            b.Append(ErbschaftststeuerRechner.ToString() + ",");
            b.Append(GewerbeSteuerRechner.ToString() + ",");
            b.Append(PKVvsGKV.ToString() + ",");
            b.Append(VermieteteImmobilie.ToString() + ",");
            b.Append(Bevoelkerungspyramide.ToString() + ",");
            b.Append(Rentenbesteuerung.ToString() + ",");
            b.Append(SVRechengroessen.ToString() + ",");
            b.Append(Bundesbesoldungstabellen.ToString() + ",");
            b.Append(Lebenserwartung.ToString() + ",");
            b.Append(Pfeandungsschutz.ToString() + ",");
            b.Append(Produkteuebersicht.ToString() + ",");
            b.Append(this.HistorischeCharts.ToString() + ",");
            b.Append(this.DAX.ToString() + ",");
            b.Append(Umlaufrendite.ToString() + ",");
            b.Append(Multitool.ToString() + ",");
            b.Append(Kapitalkonto.ToString() + ",");
            b.Append(this.Finanzierungsrechner.ToString() + ",");
            b.Append(Zinswaage.ToString() + ",");
            b.Append(Vorfaelligkeitsrechner.ToString() + ",");
            b.Append(BausparRechner.ToString() + ",");
            b.Append(Renditerechner.ToString() + ",");
            b.Append(KostenRechner.ToString() + ",");
            // Versorgungswerkrente sits at this position in the line. FillValues and
            // GetListForCSVExport use the same position, and existing lines depend on it.
            b.Append(Versorgungswerkrente.ToString() + ",");
            b.Append(LVRVAnalyse.ToString() + ",");
            b.Append(SparplanAnlage.ToString() + ",");
            b.Append(KapitalVerrentung.ToString() + ",");
            b.Append(Erbfolge.ToString() + ",");
            b.Append(Vorsorgeverfuegungen.ToString() + ",");
            b.Append(Foerderrechner.ToString() + ",");
            // The last value also gets a comma, so splitting the result on ',' gives 60 parts with
            // an empty one at the end. FillValues never reads that empty part.
            b.Append(FinanzAnalyse.ToString() + ",");
            
            // Only int values and commas go into the line, so no field contains a separator that
            // would have to be escaped.
            return b.ToString();
        }

        /// <summary>
        /// Returns the counters as pairs of a fixed display name and the current value, leaving out
        /// Jahr and Monat. The pairs follow the same order as the text line, including the moved
        /// Versorgungswerkrente.
        /// </summary>
        public List<System.Tuple<string, int>> GetListForCSVExport()
        {
            // A new list is built on each call with values copied at that moment, so later changes
            // to the counters do not show up in a list already returned. The names are string
            // literals, so renaming a property does not change its export name.
            var r = new List<System.Tuple<string, int>>()
            {
                new System.Tuple<string, int>("Versorgungsstatus", Versorgungsstatus),
                new System.Tuple<string, int>("Ruhestandsplanung", Ruhestandsplanung),
                new System.Tuple<string, int>("Optimierung", Optimierung),
                new System.Tuple<string, int>("Anfoderungsprofil", Anfoderungsprofil),
                new System.Tuple<string, int>("BedrafUndLiquidität", BedrafUndLiquidität),
                new System.Tuple<string, int>("RiesterRechner", RiesterRechner),
                new System.Tuple<string, int>("RuerupRechner", RuerupRechner),
                new System.Tuple<string, int>("Gehaltsrechner", Gehaltsrechner),
                new System.Tuple<string, int>("AGStRechner", AGStRechner),
                new System.Tuple<string, int>("LVRechner", LVRechner),
                new System.Tuple<string, int>("VSA", this.VSA),
                new System.Tuple<string, int>("NettoRentenRechner", NettoRentenRechner),
                new System.Tuple<string, int>("Einkommensteuerrechner", Einkommensteuerrechner),
                new System.Tuple<string, int>("Faktorverfahren", Faktorverfahren),
                new System.Tuple<string, int>("AltersrentenCheck", AltersrentenCheck),
                new System.Tuple<string, int>("Rentenpronose", Rentenpronose),
                new System.Tuple<string, int>("PensionsRechner", PensionsRechner),
                new System.Tuple<string, int>("Erwerbsminderungsrente", Erwerbsminderungsrente),
                new System.Tuple<string, int>("HinterbliebenenRente", HinterbliebenenRente),
                new System.Tuple<string, int>("Krankengeld", Krankengeld),
                new System.Tuple<string, int>("Pflegetagegeld", Pflegetagegeld),
                new System.Tuple<string, int>("UnfallRentenRechner", UnfallRentenRechner),
                new System.Tuple<string, int>("CostAverageEffekt", CostAverageEffekt),
                new System.Tuple<string, int>("Inflationsrechner", Inflationsrechner),
                new System.Tuple<string, int>("MietenOderKaufen", MietenOderKaufen),
                new System.Tuple<string, int>("Sparzielfinanzierung", Sparzielfinanzierung),
                new System.Tuple<string, int>("LVQuickCheck", LVQuickCheck),
                new System.Tuple<string, int>("ErbschaftststeuerRechner", ErbschaftststeuerRechner),
                new System.Tuple<string, int>("GewerbeSteuerRechner", GewerbeSteuerRechner),
                new System.Tuple<string, int>("PKVvsGKV", PKVvsGKV),
                new System.Tuple<string, int>("VermieteteImmobilie", VermieteteImmobilie),
                new System.Tuple<string, int>("Bevoelkerungspyramide", Bevoelkerungspyramide),
                new System.Tuple<string, int>("Rentenbesteuerung", Rentenbesteuerung),
                new System.Tuple<string, int>("SVRechengroessen", SVRechengroessen),
                new System.Tuple<string, int>("Bundesbesoldungstabellen", Bundesbesoldungstabellen),
                new System.Tuple<string, int>("Lebenserwartung", Lebenserwartung),
                new System.Tuple<string, int>("Pfeandungsschutz", Pfeandungsschutz),
                new System.Tuple<string, int>("Produkteuebersicht", Produkteuebersicht),
                new System.Tuple<string, int>("HistorischeCharts", this.HistorischeCharts),
                new System.Tuple<string, int>("DAX", this.DAX),
                new System.Tuple<string, int>("Umlaufrendite", Umlaufrendite),
                new System.Tuple<string, int>("Multitool", Multitool),
                new System.Tuple<string, int>("Kapitalkonto", Kapitalkonto),
                new System.Tuple<string, int>("Finanzierungsrechner", this.Finanzierungsrechner),
                new System.Tuple<string, int>("Zinswaage", Zinswaage),
                new System.Tuple<string, int>("Vorfaelligkeitsrechner", Vorfaelligkeitsrechner),
                new System.Tuple<string, int>("BausparRechner", BausparRechner),
                new System.Tuple<string, int>("Renditerechner", Renditerechner),
                new System.Tuple<string, int>("KostenRechner", KostenRechner),
                new System.Tuple<string, int>("Versorgungswerkrente", Versorgungswerkrente),
                new System.Tuple<string, int>("LVRVAnalyse", LVRVAnalyse),
                new System.Tuple<string, int>("SparplanAnlage", SparplanAnlage),
                new System.Tuple<string, int>("KapitalVerrentung", KapitalVerrentung),
                new System.Tuple<string, int>("Erbfolge", Erbfolge),
                new System.Tuple<string, int>("Vorsorgeverfuegungen", Vorsorgeverfuegungen),
                new System.Tuple<string, int>("Foerderrechner", Foerderrechner),
                new System.Tuple<string, int>("FinanzAnalyse", FinanzAnalyse),
            };
            // Always 57 entries, one per counter, in the fixed order shown.
            return r;
        }

        /// <summary>
        /// Parses a line in the GetShortInfo format and overwrites every counter, but leaves Jahr
        /// and Monat as they are. The caller has to set or check those separately. A line with too
        /// few fields throws IndexOutOfRangeException, and a non-numeric or empty field throws from
        /// int.Parse. In either case the counters assigned before the failure keep their new
        /// values.
        /// </summary>
        public void FillValues(string source)
        {
            // Split keeps empty entries, so an empty field between two commas reaches int.Parse
            // and throws; it is not skipped.
            string[] s = source.Split(',');
            // Parts 0 and 1 hold Jahr and Monat, so the first counter is at index 2. Each
            // assignment below moves the index up by one, so the first counter comes from s[2] and
            // the last from s[58].
            int index = 2;

            // The order of these assignments must match the Append order in GetShortInfo exactly.
            // Swapping two lines here would load each of the two values into the other's counter
            // without any error.
            Versorgungsstatus = int.Parse(s[index++]);
            Ruhestandsplanung = int.Parse(s[index++]);
            Optimierung = int.Parse(s[index++]);
            Anfoderungsprofil = int.Parse(s[index++]);
            BedrafUndLiquidität = int.Parse(s[index++]);
            RiesterRechner = int.Parse(s[index++]);
            RuerupRechner = int.Parse(s[index++]);
            Gehaltsrechner = int.Parse(s[index++]);
            AGStRechner = int.Parse(s[index++]);
            LVRechner = int.Parse(s[index++]);
            this.VSA = int.Parse(s[index++]);
            NettoRentenRechner = int.Parse(s[index++]);
            Einkommensteuerrechner = int.Parse(s[index++]);
            Faktorverfahren = int.Parse(s[index++]);
            AltersrentenCheck = int.Parse(s[index++]);
            Rentenpronose = int.Parse(s[index++]);
            PensionsRechner = int.Parse(s[index++]);
            Erwerbsminderungsrente = int.Parse(s[index++]);
            HinterbliebenenRente = int.Parse(s[index++]);
            Krankengeld = int.Parse(s[index++]);
            Pflegetagegeld = int.Parse(s[index++]);
            UnfallRentenRechner = int.Parse(s[index++]);
            CostAverageEffekt = int.Parse(s[index++]);
            Inflationsrechner = int.Parse(s[index++]);
            MietenOderKaufen = int.Parse(s[index++]);
            Sparzielfinanzierung = int.Parse(s[index++]);
            LVQuickCheck = int.Parse(s[index++]);
            ErbschaftststeuerRechner = int.Parse(s[index++]);
            GewerbeSteuerRechner = int.Parse(s[index++]);
            PKVvsGKV = int.Parse(s[index++]);
            VermieteteImmobilie = int.Parse(s[index++]);
            Bevoelkerungspyramide = int.Parse(s[index++]);
            Rentenbesteuerung = int.Parse(s[index++]);
            SVRechengroessen = int.Parse(s[index++]);
            Bundesbesoldungstabellen = int.Parse(s[index++]);
            Lebenserwartung = int.Parse(s[index++]);
            Pfeandungsschutz = int.Parse(s[index++]);
            Produkteuebersicht = int.Parse(s[index++]);
            this.HistorischeCharts = int.Parse(s[index++]);
            this.DAX = int.Parse(s[index++]);
            Umlaufrendite = int.Parse(s[index++]);
            Multitool = int.Parse(s[index++]);
            Kapitalkonto = int.Parse(s[index++]);
            this.Finanzierungsrechner = int.Parse(s[index++]);
            Zinswaage = int.Parse(s[index++]);
            Vorfaelligkeitsrechner = int.Parse(s[index++]);
            BausparRechner = int.Parse(s[index++]);
            Renditerechner = int.Parse(s[index++]);
            KostenRechner = int.Parse(s[index++]);
            // Read at this position to match where GetShortInfo writes it, not where the property
            // is declared.
            Versorgungswerkrente = int.Parse(s[index++]);
            LVRVAnalyse = int.Parse(s[index++]);
            SparplanAnlage = int.Parse(s[index++]);
            KapitalVerrentung = int.Parse(s[index++]);
            Erbfolge = int.Parse(s[index++]);
            Vorsorgeverfuegungen = int.Parse(s[index++]);
            Foerderrechner = int.Parse(s[index++]);
            // Reads s[58], the last counter. Any parts after it, such as the empty one left by the
            // trailing comma, are ignored, so a longer line does not cause an error.
            FinanzAnalyse = int.Parse(s[index++]);
        }

        /// <summary>
        /// Zeros every counter but keeps Jahr and Monat, so a total can be reset for the same
        /// period before it is filled again with Add.
        /// </summary>
        public void Clear()
        {
            // These assignments follow declaration order and not the serialization order. Every
            // counter must be listed here, or an old count would carry over into the next round of
            // adding.
            Versorgungsstatus = 0;
            Ruhestandsplanung = 0;
            Optimierung = 0;
            Anfoderungsprofil = 0;
            BedrafUndLiquidität = 0;
            RiesterRechner = 0;
            RuerupRechner = 0;
            Gehaltsrechner = 0;
            AGStRechner = 0;
            LVRechner = 0;
            this.VSA = 0;
            NettoRentenRechner = 0;
            Einkommensteuerrechner = 0;
            Faktorverfahren = 0;
            AltersrentenCheck = 0;
            Rentenpronose = 0;
            PensionsRechner = 0;
            Erwerbsminderungsrente = 0;
            HinterbliebenenRente = 0;
            Krankengeld = 0;
            Pflegetagegeld = 0;
            UnfallRentenRechner = 0;
            Versorgungswerkrente = 0;
            CostAverageEffekt = 0;
            Inflationsrechner = 0;
            MietenOderKaufen = 0;
            Sparzielfinanzierung = 0;
            LVQuickCheck = 0;
            ErbschaftststeuerRechner = 0;
            GewerbeSteuerRechner = 0;
            PKVvsGKV = 0;
            VermieteteImmobilie = 0;
            Bevoelkerungspyramide = 0;
            Rentenbesteuerung = 0;
            SVRechengroessen = 0;
            Bundesbesoldungstabellen = 0;
            Lebenserwartung = 0;
            Pfeandungsschutz = 0;
            Produkteuebersicht = 0;
            this.HistorischeCharts = 0;
            this.DAX = 0;
            Umlaufrendite = 0;
            Multitool = 0;
            Kapitalkonto = 0;
            this.Finanzierungsrechner = 0;
            Zinswaage = 0;
            Vorfaelligkeitsrechner = 0;
            BausparRechner = 0;
            Renditerechner = 0;
            KostenRechner = 0;
            LVRVAnalyse = 0;
            SparplanAnlage = 0;
            KapitalVerrentung = 0;
            Erbfolge = 0;
            Vorsorgeverfuegungen = 0;
            Foerderrechner = 0;
            FinanzAnalyse = 0;
        }

        /// <summary>
        /// Adds each counter of detail to the matching counter of this instance. For example, if
        /// this instance has Krankengeld 3 and detail has 2, Krankengeld becomes 5. Jahr and Monat
        /// of both instances stay as they are, so adding several months together still leaves the
        /// total with its own period. A null detail throws NullReferenceException at the first
        /// access, before anything is changed.
        /// </summary>
        public void Add(StatistikCounterDetail detail)
        {
            // Each line changes only this instance; detail is read and never written. Because the
            // sum is plain int arithmetic, very large totals are limited by the int range.
            Versorgungsstatus += detail.Versorgungsstatus;
            Ruhestandsplanung += detail.Ruhestandsplanung;
            Optimierung += detail.Optimierung;
            Anfoderungsprofil += detail.Anfoderungsprofil;
            BedrafUndLiquidität += detail.BedrafUndLiquidität;
            RiesterRechner += detail.RiesterRechner;
            RuerupRechner += detail.RuerupRechner;
            Gehaltsrechner += detail.Gehaltsrechner;
            AGStRechner += detail.AGStRechner;
            LVRechner += detail.LVRechner;
            this.VSA += detail.VSA;
            NettoRentenRechner += detail.NettoRentenRechner;
            Einkommensteuerrechner += detail.Einkommensteuerrechner;
            Faktorverfahren += detail.Faktorverfahren;
            AltersrentenCheck += detail.AltersrentenCheck;
            Rentenpronose += detail.Rentenpronose;
            PensionsRechner += detail.PensionsRechner;
            Erwerbsminderungsrente += detail.Erwerbsminderungsrente;
            HinterbliebenenRente += detail.HinterbliebenenRente;
            Krankengeld += detail.Krankengeld;
            Pflegetagegeld += detail.Pflegetagegeld;
            UnfallRentenRechner += detail.UnfallRentenRechner;
            // Versorgungswerkrente is summed here in declaration order. Its position in the text
            // line does not matter for Add, because fields are matched by name and not by index.
            Versorgungswerkrente += detail.Versorgungswerkrente;
            CostAverageEffekt += detail.CostAverageEffekt;
            Inflationsrechner += detail.Inflationsrechner;
            MietenOderKaufen += detail.MietenOderKaufen;
            Sparzielfinanzierung += detail.Sparzielfinanzierung;
            LVQuickCheck += detail.LVQuickCheck;
            ErbschaftststeuerRechner += detail.ErbschaftststeuerRechner;
            GewerbeSteuerRechner += detail.GewerbeSteuerRechner;
            PKVvsGKV += detail.PKVvsGKV;
            VermieteteImmobilie += detail.VermieteteImmobilie;
            Bevoelkerungspyramide += detail.Bevoelkerungspyramide;
            Rentenbesteuerung += detail.Rentenbesteuerung;
            SVRechengroessen += detail.SVRechengroessen;
            Bundesbesoldungstabellen += detail.Bundesbesoldungstabellen;
            Lebenserwartung += detail.Lebenserwartung;
            Pfeandungsschutz += detail.Pfeandungsschutz;
            Produkteuebersicht += detail.Produkteuebersicht;
            this.HistorischeCharts += detail.HistorischeCharts;
            this.DAX += detail.DAX;
            Umlaufrendite += detail.Umlaufrendite;
            Multitool += detail.Multitool;
            Kapitalkonto += detail.Kapitalkonto;
            this.Finanzierungsrechner += detail.Finanzierungsrechner;
            Zinswaage += detail.Zinswaage;
            Vorfaelligkeitsrechner += detail.Vorfaelligkeitsrechner;
            BausparRechner += detail.BausparRechner;
            Renditerechner += detail.Renditerechner;
            KostenRechner += detail.KostenRechner;
            LVRVAnalyse += detail.LVRVAnalyse;
            SparplanAnlage += detail.SparplanAnlage;
            KapitalVerrentung += detail.KapitalVerrentung;
            Erbfolge += detail.Erbfolge;
            Vorsorgeverfuegungen += detail.Vorsorgeverfuegungen;
            Foerderrechner += detail.Foerderrechner;
            // Last counter; a new counter needs its own line here as well, or it would stay at the
            // total's starting value.
            FinanzAnalyse += detail.FinanzAnalyse;
        }

    }
}
