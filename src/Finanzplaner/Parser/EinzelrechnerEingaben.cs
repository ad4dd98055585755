/*
 * Collects the input objects of every single calculator into one object, one property per
 * calculator. The constructor fills every property with a new instance, so a freshly built object
 * has no null slots. Each property is a plain get/set pair over a private field, and all carry the
 * same XMLParser(0, 1) attribute. The setters store the value directly in the field, with no
 * check, so any slot can be replaced, or set to null, after construction. Eight properties share
 * the type TabellenRechnerEingaben. They are told apart only by property name, and each gets its
 * own instance.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.HistorischeCharts;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Renditerechner;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen;
using Finanzplaner.ViewModel;
using Finanzplaner.VSA;

namespace Finanzplaner.Parser
{
    /// <summary>
    /// Parser-Klasse für die Eingabe jedes einzelnen WPF-Rechners
    /// </summary>
    public sealed class EinzelrechnerEingaben : ViewModelBase
    {
        public EinzelrechnerEingaben()
        {
            // Each assignment goes through the public setter, which writes the backing field
            // directly. After this constructor every property returns a distinct, non-null object
            // until some caller assigns another value.
            VSA = new VSAEingaben();
            Finanzierungsrechner = new FinanzierungsRechnerEingaben();
            // FinanzierungsmelreVo holds a FinanzierungsRechnerGesamtEingaben, a different type
            // from the FinanzierungsRechnerEingaben created above. The two finance slots therefore
            // hold separate objects that do not share data.
            FinanzierungsmelreVo = new FinanzierungsRechnerGesamtEingaben();
            Gehaltsrechner = new GehaltsrechnerKomplettEingaben();
            Inflationsrechner = new InflationsrechnerEingabe();
            MietenOderKaufen = new MietenKaufenEingaben();
            Einkommensteuerrechner = new EinkommensteuerRechnerEingaben();
            Kapitalkonto = new KapitalKontoRechnerEingaben();
            HistorischeCharts = new HistorischeChartsRechnerEingaben();
            LVRechner2017 = new LVRechner2017Eingaben();
            AgstRechner = new AGStEingaben();
            // RenditeRechner, Multitool and KostenRechner further down store objects whose type
            // names do not end in Eingaben. They are still created and held the same way as the
            // other slots.
            RenditeRechner = new Renditerechner();
            Multitool = new Multitool();
            CostAverageRechnerEingaben = new CostAverageEingaben();
            DaxChartRechner = new DaxChartEingaben();
            UmlaufRenditeEingaben = new UmlaufRenditeEingaben();
            Bevoelkerungspyramide = new BevoelkerungspyramideEingaben();
            Sparzielfinanzierung = new SparzielfinanzierungEingaben();
            Zinswaage = new ZinswaageEingaben();
            Vorfaelligkeitsrechner = new VorfaelligkeitsrechnerEingaben();
            BesoldungstabellenEingaben = new BesoldungstabellenEingaben();
            // The property is spelled ErschaftsrechnerEingaben while its field is
            // erbschaftsrechnerEingaben. Code that looks members up by name must use the property
            // spelling.
            ErschaftsrechnerEingaben = new ErbschaftsrechnerEingaben();
            ErbfolgeEingaben = new ErbfolgeEingaben();
            GewerbesteuerrechnerEingaben = new GewerbesteuerRechnerEingaben();
            SVRechengroessen = new SVRechengroessenEingaben();
            BausparRechner = new BausparRechnerGesamt();
            LVCheck = new LVCheckEingaben();
            KostenRechner = new KostenRechner();
            VermieteteImmobilie = new VermieteteImmobilieEingaben();
            AusstiegVersorgungswerk = new VersorgungswerkRenteEingaben();
            UnfallTarifEingaben = new UnfallTarifEingaben();
            // This is the first of eight slots of type TabellenRechnerEingaben. A separate new
            // instance is created for each one, so editing one table calculator's inputs never
            // changes another's.
            SparplanAnlageEingaben = new TabellenRechnerEingaben();
            KapitalVerrentungEingaben = new TabellenRechnerEingaben();
            Inflationsverlust = new TabellenRechnerEingaben();
            Inflationsausgleich = new TabellenRechnerEingaben();
            ErforderlicheSparrate = new TabellenRechnerEingaben();
            ErforderlicheEinmalanlage = new TabellenRechnerEingaben();
            Zinsentnahme = new TabellenRechnerEingaben();
            PraemienSparen = new PraemienSparenEingaben();
            PrivatBilanz = new PrivatBilanzEingaben();
            // KapitalbedarfEingaben is also a TabellenRechnerEingaben and gets its own instance,
            // although it is created after two slots of other types.
            KapitalbedarfEingaben = new TabellenRechnerEingaben();
            Vollmachten = new VollmachtenEingaben();
            Einkommensentwicklung = new EinkommensentwicklungEingaben();
            Risikoprofiler = new RisikoprofilerEingaben();
            DeckungsstockLV = new DeckungsstockLVEingaben();
            GarantieSimulation = new GarantieSimulationEingaben();
            Nachhaltigkeitspraeferenzen = new NachhaltigkeitspraeferenzenEingaben();
        }

        /// <summary>
        /// Backing field for VSA. Like every field in this class, it is only written through the
        /// constructor or the setter.
        /// </summary>
        private VSAEingaben vsa;

        /// <summary>
        /// The setter accepts any value, including null, which replaces the instance created in the
        /// constructor. Code reading this afterwards cannot assume non-null.
        /// </summary>
        [XMLParser(0, 1)] public VSAEingaben VSA { get => vsa; set => vsa = value; }

        private FinanzierungsRechnerEingaben finanzierungsrechner;

        [XMLParser(0, 1)]
        public FinanzierungsRechnerEingaben Finanzierungsrechner { get => finanzierungsrechner; set => finanzierungsrechner = value; }

        private FinanzierungsRechnerGesamtEingaben finanzierungsmelreVo;

        [XMLParser(0, 1)]
        public FinanzierungsRechnerGesamtEingaben FinanzierungsmelreVo { get => finanzierungsmelreVo; set => finanzierungsmelreVo = value; }

        private GehaltsrechnerKomplettEingaben gehaltsrechner;

        [XMLParser(0, 1)]
        public GehaltsrechnerKomplettEingaben Gehaltsrechner { get => gehaltsrechner; set => gehaltsrechner = value; }

        private InflationsrechnerEingabe inflationsrechner;

        [XMLParser(0, 1)]
        public InflationsrechnerEingabe Inflationsrechner { get => inflationsrechner; set => inflationsrechner = value; }

        /// <summary>
        /// The field name mietenOderKaufen matches the property MietenOderKaufen, while its type is
        /// named MietenKaufenEingaben.
        /// </summary>
        private MietenKaufenEingaben mietenOderKaufen;

        [XMLParser(0, 1)]
        public MietenKaufenEingaben MietenOderKaufen { get => mietenOderKaufen; set => mietenOderKaufen = value; }

        private EinkommensteuerRechnerEingaben einkommensteuerrechner;

        [XMLParser(0, 1)]
        public EinkommensteuerRechnerEingaben Einkommensteuerrechner { get => einkommensteuerrechner; set => einkommensteuerrechner = value; }

        private KapitalKontoRechnerEingaben kapitalkonto;

        [XMLParser(0, 1)]
        public KapitalKontoRechnerEingaben Kapitalkonto { get => kapitalkonto; set => kapitalkonto = value; }

        private HistorischeChartsRechnerEingaben historischeCharts;

        [XMLParser(0, 1)]
        public HistorischeChartsRechnerEingaben HistorischeCharts { get => historischeCharts; set => historischeCharts = value; }

        private LVRechner2017Eingaben lvRechner2017;

        [XMLParser(0, 1)]
        public LVRechner2017Eingaben LVRechner2017 { get => lvRechner2017; set => lvRechner2017 = value; }

        /// <summary>
        /// The field agstRechner holds an AGStEingaben; the property name AgstRechner differs from
        /// the type only in casing and suffix.
        /// </summary>
        private AGStEingaben agstRechner;

        [XMLParser(0, 1)]
        public AGStEingaben AgstRechner { get => agstRechner; set => agstRechner = value; }

        private Renditerechner renditeRechner;

        /// <summary>
        /// The slot holds a Renditerechner object itself, from the Renditerechner namespace, rather
        /// than a separate ...Eingaben class.
        /// </summary>
        [XMLParser(0, 1)]
        public Renditerechner RenditeRechner { get => renditeRechner; set => renditeRechner = value; }

        private Multitool multitool;

        [XMLParser(0, 1)]
        public Multitool Multitool { get => multitool; set => multitool = value; }

        private CostAverageEingaben costAverageRechnerEingaben;

        [XMLParser(0, 1)]
        public CostAverageEingaben CostAverageRechnerEingaben { get => costAverageRechnerEingaben; set => costAverageRechnerEingaben = value; }

        private DaxChartEingaben daxChartRechner;

        [XMLParser(0, 1)]
        public DaxChartEingaben DaxChartRechner { get => daxChartRechner; set => daxChartRechner = value; }

        private UmlaufRenditeEingaben umlaufRenditeEingaben;

        [XMLParser(0, 1)]
        public UmlaufRenditeEingaben UmlaufRenditeEingaben { get => umlaufRenditeEingaben; set => umlaufRenditeEingaben = value; }

        private BevoelkerungspyramideEingaben bevoelkerungspyramide;

        [XMLParser(0, 1)]
        public BevoelkerungspyramideEingaben Bevoelkerungspyramide { get => bevoelkerungspyramide; set => bevoelkerungspyramide = value; }

        private SparzielfinanzierungEingaben sparzielfinanzierung;

        [XMLParser(0, 1)]
        public SparzielfinanzierungEingaben Sparzielfinanzierung { get => sparzielfinanzierung; set => sparzielfinanzierung = value; }

        private ZinswaageEingaben zinswaage;

        [XMLParser(0, 1)]
        public ZinswaageEingaben Zinswaage { get => zinswaage; set => zinswaage = value; }

        private VorfaelligkeitsrechnerEingaben vorfaelligkeitsrechner;

        [XMLParser(0, 1)]
        public VorfaelligkeitsrechnerEingaben Vorfaelligkeitsrechner { get => vorfaelligkeitsrechner; set => vorfaelligkeitsrechner = value; }

        private BesoldungstabellenEingaben besoldungstabellenEingaben;

        [XMLParser(0, 1)]
        public BesoldungstabellenEingaben BesoldungstabellenEingaben { get => besoldungstabellenEingaben; set => besoldungstabellenEingaben = value; }

        private ErbschaftsrechnerEingaben erbschaftsrechnerEingaben;

        /// <summary>
        /// A value assigned here is read back from the field erbschaftsrechnerEingaben. Name-based
        /// lookups of the field and of the property therefore use different spellings.
        /// </summary>
        [XMLParser(0, 1)]
        public ErbschaftsrechnerEingaben ErschaftsrechnerEingaben { get => erbschaftsrechnerEingaben; set => erbschaftsrechnerEingaben = value; }

        private ErbfolgeEingaben erbfolgeEingaben;

        [XMLParser(0, 1)]
        public ErbfolgeEingaben ErbfolgeEingaben { get => erbfolgeEingaben; set => erbfolgeEingaben = value; }

        private GewerbesteuerRechnerEingaben gewerbesteuerrechnerEingaben;

        [XMLParser(0, 1)]
        public GewerbesteuerRechnerEingaben GewerbesteuerrechnerEingaben { get => gewerbesteuerrechnerEingaben; set => gewerbesteuerrechnerEingaben = value; }

        private SVRechengroessenEingaben svRechengroessen;

        [XMLParser(0, 1)]
        public SVRechengroessenEingaben SVRechengroessen { get => svRechengroessen; set => svRechengroessen = value; }

        private BausparRechnerGesamt bausparRechner;

        /// <summary>
        /// The slot holds a BausparRechnerGesamt, which the constructor creates without arguments,
        /// like every other slot.
        /// </summary>
        [XMLParser(0, 1)]
        public BausparRechnerGesamt BausparRechner { get => bausparRechner; set => bausparRechner = value; }

        private LVCheckEingaben lvCheck;

        [XMLParser(0, 1)]
        public LVCheckEingaben LVCheck { get => lvCheck; set => lvCheck = value; }

        private KostenRechner kostenRechner;

        /// <summary>
        /// The slot holds a KostenRechner object directly, created by its parameterless
        /// constructor.
        /// </summary>
        [XMLParser(0, 1)]
        public KostenRechner KostenRechner { get => kostenRechner; set => kostenRechner = value; }

        private VermieteteImmobilieEingaben vermieteteImmobilie;

        [XMLParser(0, 1)]
        public VermieteteImmobilieEingaben VermieteteImmobilie { get => vermieteteImmobilie; set => vermieteteImmobilie = value; }

        private VersorgungswerkRenteEingaben ausstiegVersorgungswerk;

        [XMLParser(0, 1)]
        public VersorgungswerkRenteEingaben AusstiegVersorgungswerk { get => ausstiegVersorgungswerk; set => ausstiegVersorgungswerk = value; }

        private UnfallTarifEingaben unfallTarifEingaben;

        [XMLParser(0, 1)]
        public UnfallTarifEingaben UnfallTarifEingaben { get => unfallTarifEingaben; set => unfallTarifEingaben = value; }

        /// <summary>
        /// This is one of the eight TabellenRechnerEingaben fields. Assigning another slot's object
        /// here would make both properties refer to one shared instance.
        /// </summary>
        private TabellenRechnerEingaben sparplanAnlageEingaben;

        /// <summary>
        /// SparplanAnlageEingaben and the other TabellenRechnerEingaben properties differ only in
        /// name. Choosing the wrong property silently reads or writes another calculator's table
        /// inputs.
        /// </summary>
        [XMLParser(0, 1)]
        public TabellenRechnerEingaben SparplanAnlageEingaben { get => sparplanAnlageEingaben; set => sparplanAnlageEingaben = value; }

        private TabellenRechnerEingaben kapitalVerrentungEingaben;

        [XMLParser(0, 1)]
        public TabellenRechnerEingaben KapitalVerrentungEingaben { get => kapitalVerrentungEingaben; set => kapitalVerrentungEingaben = value; }

        private TabellenRechnerEingaben inflationsverlust;

        [XMLParser(0, 1)]
        public TabellenRechnerEingaben Inflationsverlust { get => inflationsverlust; set => inflationsverlust = value; }

        private TabellenRechnerEingaben inflationsausgleich;

        [XMLParser(0, 1)]
        public TabellenRechnerEingaben Inflationsausgleich { get => inflationsausgleich; set => inflationsausgleich = value; }

        private TabellenRechnerEingaben erforderlicheSparrate;

        [XMLParser(0, 1)]
        public TabellenRechnerEingaben ErforderlicheSparrate { get => erforderlicheSparrate; set => erforderlicheSparrate = value; }

        private TabellenRechnerEingaben erforderlicheEinmalanlage;

        [XMLParser(0, 1)]
        public TabellenRechnerEingaben ErforderlicheEinmalanlage { get => erforderlicheEinmalanlage; set => erforderlicheEinmalanlage = value; }

        /// <summary>
        /// Zinsentnahme is the last of the seven table-calculator slots declared together.
        /// KapitalbedarfEingaben, the eighth, is declared after PrivatBilanz.
        /// </summary>
        private TabellenRechnerEingaben zinsentnahme;

        [XMLParser(0, 1)]
        public TabellenRechnerEingaben Zinsentnahme { get => zinsentnahme; set => zinsentnahme = value; }

        private PraemienSparenEingaben praemienSparen;

        [XMLParser(0, 1)]
        public PraemienSparenEingaben PraemienSparen { get => praemienSparen; set => praemienSparen = value; }

        private PrivatBilanzEingaben privatBilanz;

        [XMLParser(0, 1)]
        public PrivatBilanzEingaben PrivatBilanz { get => privatBilanz; set => privatBilanz = value; }

        /// <summary>
        /// This field has the same type as the block of table-calculator fields above, but it is
        /// declared after the PraemienSparen and PrivatBilanz fields.
        /// </summary>
        private TabellenRechnerEingaben kapitalbedarfEingaben;

        [XMLParser(0, 1)]
        public TabellenRechnerEingaben KapitalbedarfEingaben { get => kapitalbedarfEingaben; set => kapitalbedarfEingaben = value; }

        private VollmachtenEingaben vollmachten;

        [XMLParser(0, 1)]
        public VollmachtenEingaben Vollmachten { get => vollmachten; set => vollmachten = value; }

        /// <summary>
        /// The field for Risikoprofiler is declared before the one for Einkommensentwicklung, the
        /// reverse of the order in which the constructor creates them.
        /// </summary>
        private RisikoprofilerEingaben risikoprofiler;

        [XMLParser(0, 1)]
        public RisikoprofilerEingaben Risikoprofiler { get => risikoprofiler; set => risikoprofiler = value; }

        private EinkommensentwicklungEingaben einkommensentwicklung;

        [XMLParser(0, 1)]
        public EinkommensentwicklungEingaben Einkommensentwicklung { get => einkommensentwicklung; set => einkommensentwicklung = value; }

        /// <summary>
        /// Backing field for DeckungsstockLV. It is set to a new DeckungsstockLVEingaben in the
        /// constructor and changed only through the setter.
        /// </summary>
        private DeckungsstockLVEingaben deckungsstockLV;

        [XMLParser(0, 1)]
        public DeckungsstockLVEingaben DeckungsstockLV { get => deckungsstockLV; set => deckungsstockLV = value; }

        private GarantieSimulationEingaben garantieSimulation;

        [XMLParser(0, 1)]
        public GarantieSimulationEingaben GarantieSimulation { get => garantieSimulation; set => garantieSimulation = value; }

        /// <summary>
        /// The field's type comes from the Nachhaltigkeitspraeferenzen namespace imported at the
        /// top, the only import used just for this slot.
        /// </summary>
        private NachhaltigkeitspraeferenzenEingaben nachhaltigkeitspraeferenzen;

        /// <summary>
        /// This is the last slot. Like the others, it keeps whatever instance was last assigned,
        /// and the constructor's default holds until it is replaced.
        /// </summary>
        [XMLParser(0, 1)]
        public NachhaltigkeitspraeferenzenEingaben Nachhaltigkeitspraeferenzen { get => nachhaltigkeitspraeferenzen; set => nachhaltigkeitspraeferenzen = value; }
    }
}
