/*
 * Serializable result containers for the web service, filled from the calculation core in the
 * Finanzplaner namespace. FinanzAnalyseNormHaftplichtAngaben holds one result object and fills it
 * by handing the matching core object's Ergebnisse to that result's own fromFinanzplanerKern.
 * EinzelrechnerErgebnisse groups one public field per calculator. Its constructor creates most of
 * these fields, so callers can write into them at once. Seven fields stay null until a caller
 * assigns them: RiesterRechner, BasisrentenRechnerInvestitionsrechner,
 * InvestitionsRechnerErgebnis, InvestitionsRechnerErgebnisEP, Zinswaage, Rentenbesteuerung and
 * BesoldungstabellenErgebnisse.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse {
    [Serializable]
    public class FinanzAnalyseNormHaftplichtAngaben {
        /// <summary>
        /// Public and writable, so it can be null when fromFinanzplanerKern runs, even though the
        /// constructor sets it.
        /// </summary>
        public FinanzAnalyseNormHaftplichtAngabenErg Ergebnisse;

        public FinanzAnalyseNormHaftplichtAngaben() {

            Ergebnisse = new FinanzAnalyseNormHaftplichtAngabenErg();
        }

        /// <summary>
        /// The parameter type is qualified because, inside this namespace, the bare name means this
        /// class. f is dereferenced without a check, so a null f throws NullReferenceException. Any
        /// existing Ergebnisse object is reused rather than replaced.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.FinanzAnalyseNormHaftplichtAngaben f) {
            // Re-creates the result if a caller set it to null, so the delegation below has a
            // target.
            if (Ergebnisse == null) {
                Ergebnisse = new FinanzAnalyseNormHaftplichtAngabenErg();
            }

            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }

    [Serializable]
    public class EinzelrechnerErgebnisse {
        public FinanzAnalyseNorm_Ergebnisse FinanzAnalyseNorm_Ergebnisse;
        public PflegegeldrechnerErgebnis PflegegeldrechnerErgebnis;
        public BeamtenPensionErgebnis BeamtenPensionErgebnis;
        public UnfallversicherungErgebnisse UnfallversicherungErgebnisse;
        public HinterbliebenenRenteErgebnisse HinterbliebenenRenteErgebnisse;
        /// <summary>
        /// The field name differs from its type; serialized output uses the field name.
        /// </summary>
        public VersorgungsstatusErgebnis Versorgungsdisplay;
        public AGStErgebnisse AGStRechner;
        public EinkommensteuerRechnerErgebnis Einkommensteuerrechner;
        /// <summary>
        /// Not created by the constructor; it stays null until assigned.
        /// </summary>
        public Finanzplaner.InvestitionsRechner.RiesterMelreVoErgebnis RiesterRechner;
        public BasisRenteErgebnisse BasisrentenRechner;
        /// <summary>
        /// This field and the next two share one type and are told apart only by name. The
        /// constructor creates none of them.
        /// </summary>
        public Finanzplaner.InvestitionsRechner.InvestitionsRechnerErgebnis BasisrentenRechnerInvestitionsrechner;
        public Finanzplaner.InvestitionsRechner.InvestitionsRechnerErgebnis InvestitionsRechnerErgebnis;
        public Finanzplaner.InvestitionsRechner.InvestitionsRechnerErgebnis InvestitionsRechnerErgebnisEP;

        /// <summary>
        /// Starts as an empty list, not null, so callers can add entries directly.
        /// </summary>
        public List<GuenstigerpruefungErgebnisse> InvestitionsRechnerErgebnisse_guenstigerprüfung;


        public FinanzierungsRechnerErgebnis FinanzierungsRechnerErgebnis;
        public InflationsrechnerErgebnis InflationsRechnerErgebnis;
        /// <summary>
        /// Zinswaage, Rentenbesteuerung and BesoldungstabellenErgebnisse are not created by the
        /// constructor.
        /// </summary>
        public Finanzplaner.Rechner.Zinswaage Zinswaage;

        public KrankengeldRechnerErgebnis KrankentagegeldRechnerErgebnis;
        public GehaltsrechnerKomplettErgebnis GehaltsrechnerRechnerErgebnis;
        public Rentenwerte Rentenwerte;
        public RentenberechnungErgebnis RentenberechnungErgebnis;
        public Finanzplaner.Rechner.Rentenbesteuerung Rentenbesteuerung;
        public Finanzplaner.Rechner.BesoldungstabellenErgebnisse BesoldungstabellenErgebnisse;
        public ErwerbsminderungsRenteErgebnisse ErwerbsminderungsRenteErgebnisse;
        public CostAverageErgebnis CostAverageErgebnisse;
        public DeckungsstockLVErgebnisse DeckungsstockLVErgebnisse;
        public BevoelkerungspyramideErgebnisse BevoelkerungspyramideErgebnisse;
        public EinkommensentwicklungErgebnisse EinkommensentwicklungErgebnisse;
        public HistorischeChartsRechnerErgebnisse HistorischeChartsErgebnisse;
        public KapitalKontoRechnerErgebnis KapitalKontoRechnerErgebnis;
        public LebenserwartungErgebnisse LebenserwartungErgebnisse;
        public DaxChartErgebnisse DaxChartErgebnisse;

        public EinzelrechnerErgebnisse() {
            FinanzAnalyseNorm_Ergebnisse = new FinanzAnalyseNorm_Ergebnisse();
            PflegegeldrechnerErgebnis = new PflegegeldrechnerErgebnis();
            BeamtenPensionErgebnis = new BeamtenPensionErgebnis();
            UnfallversicherungErgebnisse = new UnfallversicherungErgebnisse();
            HinterbliebenenRenteErgebnisse = new HinterbliebenenRenteErgebnisse();
            Versorgungsdisplay = new VersorgungsstatusErgebnis();
            AGStRechner = new AGStErgebnisse();
            Einkommensteuerrechner = new EinkommensteuerRechnerErgebnis();
            BasisrentenRechner = new BasisRenteErgebnisse();
            InvestitionsRechnerErgebnisse_guenstigerprüfung = new List<GuenstigerpruefungErgebnisse>();
            FinanzierungsRechnerErgebnis = new FinanzierungsRechnerErgebnis();
            InflationsRechnerErgebnis = new InflationsrechnerErgebnis();
            KrankentagegeldRechnerErgebnis = new KrankengeldRechnerErgebnis();
            GehaltsrechnerRechnerErgebnis = new GehaltsrechnerKomplettErgebnis();
            // The qualified name refers to the type, because the field being assigned has the same
            // name.
            Rentenwerte = new Webservice.Ergebnisse.Rentenwerte();
            RentenberechnungErgebnis = new RentenberechnungErgebnis();
            ErwerbsminderungsRenteErgebnisse = new ErwerbsminderungsRenteErgebnisse();
            CostAverageErgebnisse = new CostAverageErgebnis();
            DeckungsstockLVErgebnisse = new DeckungsstockLVErgebnisse();
            BevoelkerungspyramideErgebnisse = new BevoelkerungspyramideErgebnisse();
            EinkommensentwicklungErgebnisse = new EinkommensentwicklungErgebnisse();
            HistorischeChartsErgebnisse = new HistorischeChartsRechnerErgebnisse();
            KapitalKontoRechnerErgebnis = new KapitalKontoRechnerErgebnis();
            LebenserwartungErgebnisse = new LebenserwartungErgebnisse();
            DaxChartErgebnisse = new DaxChartErgebnisse();
        }

    }
}
