/*
 * Holds one person's net monthly income figures and a few liability figures as nullable doubles,
 * and copies them between this object and a FinanzAnalyseNorm_Eingaben_Person. Both transfer
 * methods hand every pair of values, with a setter for each side, to Fall_3PHelper.SetGet. They
 * use the same twelve-field order and differ only in the eDirection value they pass. GetSumme adds
 * up seven of the income fields and treats unset values as absent rather than as errors. Each
 * property carries a Fall3PProp attribute with its display name, allowed range, GUI path and
 * description text, while the setters store whatever they are given.
 */
using System;
using Finanzplaner.Daten3P.VI.Comparer;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Rechner;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Implements the to-kern and from-kern converter interfaces against
    /// FinanzAnalyseNorm_Eingaben_Person; the conversion methods below take a Fall_3PHelper
    /// alongside the kern object.
    /// </summary>
    public sealed class NettoeinnahmenVerbindlichkeitenDIN3P_VI : IConvertibleToKern<FinanzAnalyseNorm_Eingaben_Person>,
        IConvertibleToKern<FinanzAnalyseNorm_Eingaben_Person, Fall_3PHelper>,
        IConvertibleFromKern<FinanzAnalyseNorm_Eingaben_Person, NettoeinnahmenVerbindlichkeitenDIN3P_VI>,
        IConvertibleFromKern<FinanzAnalyseNorm_Eingaben_Person, NettoeinnahmenVerbindlichkeitenDIN3P_VI, Fall_3PHelper>
    {
        #region Public Methods

        /// <summary>
        /// Returns the total of the regular net incomes, and only seven fields count. Of the two
        /// rental figures, only the current one is added. NettovermoegenseinkommenBetriebWegfall is
        /// left out, as are the overdraft and guarantee fields. With nothing entered the result is
        /// 0; for example, 2500 earned income, a null pension and 150 in SonstigeNettoeinkommen
        /// give 2650.
        /// </summary>
        public double GetSumme()
        {
            // Starts at zero, so an object with every field null sums to 0 rather than failing or
            // yielding null.
            double summe = 0;

            // Each field goes through Add, so a null value is skipped instead of throwing; the
            // order of the additions only affects floating-point rounding.
            Add(this.Nettoerwerbseinkommen, ref summe);
            Add(this.Nettorenteneinkommen, ref summe);
            Add(this.Nettovermoegenseinkommen, ref summe);
            // Only the current rental result is added;
            // NettoeinkommenVermietungVerpachtungImRuhestand is not part of the sum.
            Add(this.NettoeinkommenVermietungVerpachtung, ref summe);
            Add(this.NettovermoegenseinkommenBetrieb, ref summe);
            Add(this.NettovermoegenseinkommenSonstige, ref summe);
            Add(this.SonstigeNettoeinkommen, ref summe);

            // Plain double total, with no rounding and no check against any attribute's MaxValue.
            return summe;
        }

        #region IConvertible

        /// <summary>
        /// Pushes the values of this object into the kern person through the helper, and writes
        /// nothing to either object if an argument is null. Each call passes this side's value, the
        /// kern value, a setter for this side, a setter for the kern side and eDirection.toKern.
        /// Which setter actually runs is decided inside helper.SetGet.
        /// </summary>
        public void ConvertToKern(FinanzAnalyseNorm_Eingaben_Person nettoEinnVerbDIN, Fall_3PHelper helper)
        {
            // A missing target or helper is treated as nothing to do, not as an error, so callers
            // get no signal that nothing was copied.
            if (nettoEinnVerbDIN == null || helper == null)
            {
                return;
            }

            // The lambdas write through this and the nettoEinnVerbDIN parameter, so whatever
            // SetGet assigns goes straight to the objects passed in.
            helper.SetGet(this.Nettoerwerbseinkommen,
                nettoEinnVerbDIN.Nettoerwerbseinkommen,
                x => this.Nettoerwerbseinkommen = x,
                x => nettoEinnVerbDIN.Nettoerwerbseinkommen = x,
                eDirection.toKern);
            helper.SetGet(this.Nettorenteneinkommen,
                nettoEinnVerbDIN.Nettorenteneinkommen,
                x => this.Nettorenteneinkommen = x,
                x => nettoEinnVerbDIN.Nettorenteneinkommen = x,
                eDirection.toKern);
            helper.SetGet(this.Nettovermoegenseinkommen,
                nettoEinnVerbDIN.Nettovermoegenseinkommen,
                x => this.Nettovermoegenseinkommen = x,
                x => nettoEinnVerbDIN.Nettovermoegenseinkommen = x,
                eDirection.toKern);
            helper.SetGet(this.NettoeinkommenVermietungVerpachtung,
                nettoEinnVerbDIN.NettoeinkommenVermietungVerpachtung,
                x => this.NettoeinkommenVermietungVerpachtung = x,
                x => nettoEinnVerbDIN.NettoeinkommenVermietungVerpachtung = x,
                eDirection.toKern);
            // The retirement rental value is transferred even though GetSumme ignores it, so it
            // still travels between the two objects.
            helper.SetGet(this.NettoeinkommenVermietungVerpachtungImRuhestand,
                nettoEinnVerbDIN.NettoeinkommenVermietungVerpachtungImRuhestand,
                x => this.NettoeinkommenVermietungVerpachtungImRuhestand = x,
                x => nettoEinnVerbDIN.NettoeinkommenVermietungVerpachtungImRuhestand = x,
                eDirection.toKern);
            helper.SetGet(this.NettovermoegenseinkommenBetrieb,
                nettoEinnVerbDIN.NettovermoegenseinkommenBetrieb,
                x => this.NettovermoegenseinkommenBetrieb = x,
                x => nettoEinnVerbDIN.NettovermoegenseinkommenBetrieb = x,
                eDirection.toKern);
            // Transferred like the money amounts, although its attribute marks it as a percentage
            // with MaxValue "100".
            helper.SetGet(this.NettovermoegenseinkommenBetriebWegfall,
                nettoEinnVerbDIN.NettovermoegenseinkommenBetriebWegfall,
                x => this.NettovermoegenseinkommenBetriebWegfall = x,
                x => nettoEinnVerbDIN.NettovermoegenseinkommenBetriebWegfall = x,
                eDirection.toKern);
            helper.SetGet(this.NettovermoegenseinkommenSonstige,
                nettoEinnVerbDIN.NettovermoegenseinkommenSonstige,
                x => this.NettovermoegenseinkommenSonstige = x,
                x => nettoEinnVerbDIN.NettovermoegenseinkommenSonstige = x,
                eDirection.toKern);
            helper.SetGet(this.SonstigeNettoeinkommen,
                nettoEinnVerbDIN.SonstigeNettoeinkommen,
                x => this.SonstigeNettoeinkommen = x,
                x => nettoEinnVerbDIN.SonstigeNettoeinkommen = x,
                eDirection.toKern);
            // The kern member is spelled zugesagteDispositionskredite with a lower-case first
            // letter, while this class uses ZugesagteDispositionskredite. A rename on either side
            // must keep this pairing.
            helper.SetGet(this.ZugesagteDispositionskredite,
                nettoEinnVerbDIN.zugesagteDispositionskredite,
                x => this.ZugesagteDispositionskredite = x,
                x => nettoEinnVerbDIN.zugesagteDispositionskredite = x,
                eDirection.toKern);
            helper.SetGet(this.InanspruchgenommeneDispositionskredite,
                nettoEinnVerbDIN.InanspruchgenommeneDispositionskredite,
                x => this.InanspruchgenommeneDispositionskredite = x,
                x => nettoEinnVerbDIN.InanspruchgenommeneDispositionskredite = x,
                eDirection.toKern);
            helper.SetGet(this.Buergschaft,
                nettoEinnVerbDIN.Buergschaft,
                x => this.Buergschaft = x,
                x => nettoEinnVerbDIN.Buergschaft = x,
                eDirection.toKern);
        }

        /// <summary>
        /// Pulls values from the kern person into this instance using the same twelve SetGet calls
        /// as ConvertToKern, but with eDirection.fromKern. It fills and returns the current object
        /// rather than creating a new one, so any other reference to this instance sees the
        /// changes. If either argument is null it returns null and leaves this object untouched.
        /// </summary>
        public NettoeinnahmenVerbindlichkeitenDIN3P_VI ConvertFromKern(FinanzAnalyseNorm_Eingaben_Person nettoEinnVerbDIN, Fall_3PHelper helper)
        {
            // Returning null here, unlike the silent return in ConvertToKern, lets a caller tell a
            // skipped conversion from a completed one.
            if (nettoEinnVerbDIN == null || helper == null)
            {
                return null;
            }

            // Field order and pairings mirror ConvertToKern one for one. A field added to only one
            // of the two methods would travel in only one direction.
            helper.SetGet(this.Nettoerwerbseinkommen,
                nettoEinnVerbDIN.Nettoerwerbseinkommen,
                x => this.Nettoerwerbseinkommen = x,
                x => nettoEinnVerbDIN.Nettoerwerbseinkommen = x,
                eDirection.fromKern);
            helper.SetGet(this.Nettorenteneinkommen,
                nettoEinnVerbDIN.Nettorenteneinkommen,
                x => this.Nettorenteneinkommen = x,
                x => nettoEinnVerbDIN.Nettorenteneinkommen = x,
                eDirection.fromKern);
            helper.SetGet(this.Nettovermoegenseinkommen,
                nettoEinnVerbDIN.Nettovermoegenseinkommen,
                x => this.Nettovermoegenseinkommen = x,
                x => nettoEinnVerbDIN.Nettovermoegenseinkommen = x,
                eDirection.fromKern);
            helper.SetGet(this.NettoeinkommenVermietungVerpachtung,
                nettoEinnVerbDIN.NettoeinkommenVermietungVerpachtung,
                x => this.NettoeinkommenVermietungVerpachtung = x,
                x => nettoEinnVerbDIN.NettoeinkommenVermietungVerpachtung = x,
                eDirection.fromKern);
            helper.SetGet(this.NettoeinkommenVermietungVerpachtungImRuhestand,
                nettoEinnVerbDIN.NettoeinkommenVermietungVerpachtungImRuhestand,
                x => this.NettoeinkommenVermietungVerpachtungImRuhestand = x,
                x => nettoEinnVerbDIN.NettoeinkommenVermietungVerpachtungImRuhestand = x,
                eDirection.fromKern);
            helper.SetGet(this.NettovermoegenseinkommenBetrieb,
                nettoEinnVerbDIN.NettovermoegenseinkommenBetrieb,
                x => this.NettovermoegenseinkommenBetrieb = x,
                x => nettoEinnVerbDIN.NettovermoegenseinkommenBetrieb = x,
                eDirection.fromKern);
            helper.SetGet(this.NettovermoegenseinkommenBetriebWegfall,
                nettoEinnVerbDIN.NettovermoegenseinkommenBetriebWegfall,
                x => this.NettovermoegenseinkommenBetriebWegfall = x,
                x => nettoEinnVerbDIN.NettovermoegenseinkommenBetriebWegfall = x,
                eDirection.fromKern);
            helper.SetGet(this.NettovermoegenseinkommenSonstige,
                nettoEinnVerbDIN.NettovermoegenseinkommenSonstige,
                x => this.NettovermoegenseinkommenSonstige = x,
                x => nettoEinnVerbDIN.NettovermoegenseinkommenSonstige = x,
                eDirection.fromKern);
            helper.SetGet(this.SonstigeNettoeinkommen,
                nettoEinnVerbDIN.SonstigeNettoeinkommen,
                x => this.SonstigeNettoeinkommen = x,
                x => nettoEinnVerbDIN.SonstigeNettoeinkommen = x,
                eDirection.fromKern);
            helper.SetGet(this.ZugesagteDispositionskredite,
                nettoEinnVerbDIN.zugesagteDispositionskredite,
                x => this.ZugesagteDispositionskredite = x,
                x => nettoEinnVerbDIN.zugesagteDispositionskredite = x,
                eDirection.fromKern);
            helper.SetGet(this.InanspruchgenommeneDispositionskredite,
                nettoEinnVerbDIN.InanspruchgenommeneDispositionskredite,
                x => this.InanspruchgenommeneDispositionskredite = x,
                x => nettoEinnVerbDIN.InanspruchgenommeneDispositionskredite = x,
                eDirection.fromKern);
            helper.SetGet(this.Buergschaft,
                nettoEinnVerbDIN.Buergschaft,
                x => this.Buergschaft = x,
                x => nettoEinnVerbDIN.Buergschaft = x,
                eDirection.fromKern);

            // Returns the same instance that was filled, which allows chaining such as new
            // NettoeinnahmenVerbindlichkeitenDIN3P_VI().ConvertFromKern(person, helper).
            return this;
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds a nullable amount to the running total passed by ref, skipping null so unset fields
        /// neither throw nor turn the sum into null. Negative values are added as they are, because
        /// MinValue 0 exists only in the attributes.
        /// </summary>
        private static void Add(double? toAdd, ref double sum)
        {
            // HasValue is checked before Value because reading Value on an empty nullable throws
            // InvalidOperationException.
            if (toAdd.HasValue)
            {
                sum += toAdd.Value;
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Backing fields for the properties below. Null means no value has been given, and
        /// GetSumme treats it as absent.
        /// </summary>
        private double? nettoerwerbseinkommen;

        private double? nettorenteneinkommen;

        private double? nettovermoegenseinkommen;

        private double? nettoeinkommenVermietungVerpachtung;

        private double? nettoeinkommenVermietungVerpachtungImRuhestand;

        private double? nettovermoegenseinkommenBetrieb;

        /// <summary>
        /// Holds a percentage according to its property's attribute, not a money amount, and is not
        /// among the fields GetSumme adds.
        /// </summary>
        private double? nettovermoegenseinkommenBetriebWegfall;

        private double? nettovermoegenseinkommenSonstige;

        private double? sonstigeNettoeinkommen;

        /// <summary>
        /// The three liability fields from here on are carried through both conversions but never
        /// enter GetSumme.
        /// </summary>
        private double? zugesagteDispositionskredite;

        private double? inanspruchgenommeneDispositionskredite;

        private double? buergschaft;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Leaves every field null, so a fresh instance returns 0 from GetSumme until values are
        /// set directly or filled by ConvertFromKern.
        /// </summary>
        public NettoeinnahmenVerbindlichkeitenDIN3P_VI() { }

        #endregion

        #region Public Properties

        /// <summary>
        /// The Fall3PProp attribute supplies GUI metadata. MinValue and MaxValue are strings with
        /// dots as thousands separators, and the setter does not enforce them, storing any value
        /// including negatives or null.
        /// </summary>
        [Fall3PProp(NameGUI = "Nettoerwerbs\u00ADein\u00ADkom\u00ADmen", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Nettoerwerbseinkommen umfasst die aktuellen Bezüge aus selbstständiger und/oder nichtselbstständiger Arbeit, sowie Lohnersatzleistungen (Arbeitslosengeld I, Elterngeld), die als Monats- oder Jahreswert, die im Durchschnitt eines Jahres absehbar dauerhaft erzielt werden können.", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? Nettoerwerbseinkommen
        {
            get
            {
                return this.nettoerwerbseinkommen;
            }
            set
            {
                this.nettoerwerbseinkommen = value;
            }
        }

        [Fall3PProp(NameGUI = "Netto\u00ADrenten\u00ADeinkommen", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Nettorenteneinkommen umfasst alle aktuellen Zahlungen aus der Altersvorsorge, Witwen- oder Waisenrente und Berufs-, Dienstunfähigkeits- oder Erwerbsminderungsrente sowie weitere dauerhaft zur Verfügung stehende Renten z. B. Pflege-, Unfall- oder Haftpflichtrenten jeweils als Monats- oder Jahreswert nach Steuern und Sozialabgaben, die im Durchschnitt eines Jahres absehbar dauerhaft erzielt werden können.", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? Nettorenteneinkommen
        {
            get
            {
                return this.nettorenteneinkommen;
            }
            set
            {
                this.nettorenteneinkommen = value;
            }
        }

        [Fall3PProp(NameGUI = "Netto\u00ADvermögens\u00ADeinkommen aus Kapital\u00ADanlagen", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Die Erträge und/oder Entnahmen aus Barvermögen, Kapitalanlagen und sonstigen Vermögenswerten aus den Zuflüssen abzüglich der Steuern.", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? Nettovermoegenseinkommen
        {
            get
            {
                return this.nettovermoegenseinkommen;
            }
            set
            {
                this.nettovermoegenseinkommen = value;
            }
        }

        [Fall3PProp(NameGUI = "Liquiditäts\u00ADergebnis aus Vermietung und Verpachtung (heute)", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Liquiditätsergebnis aus Vermietung und Verpachtung wird aus den gegenwärtigen Mieteinnahmen abzüglich Steuern und Bewirtschaftungskosten sowie Zins- und Tilgungsleistungen ermittelt.", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? NettoeinkommenVermietungVerpachtung
        {
            get
            {
                return this.nettoeinkommenVermietungVerpachtung;
            }
            set
            {
                this.nettoeinkommenVermietungVerpachtung = value;
            }
        }

        [Fall3PProp(NameGUI = "Liquiditäts\u00ADergebnis aus Vermietung und Verpachtung (im Ruhestand)", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Liquiditätsergebnis aus Vermietung und Verpachtung wird aus den Mieteinnahmen im Ruhestand abzüglich Steuern und Bewirtschaftungskosten sowie Zins- und Tilgungsleistungen ermittelt.", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? NettoeinkommenVermietungVerpachtungImRuhestand
        {
            get
            {
                return this.nettoeinkommenVermietungVerpachtungImRuhestand;
            }
            set
            {
                this.nettoeinkommenVermietungVerpachtungImRuhestand = value;
            }
        }

        [Fall3PProp(NameGUI = "Netto\u00ADvermögens\u00ADeinkommen aus eigenem Betrieb", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Netto\u00ADvermögens\u00ADeinkommen aus eigenem Betrieb.", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? NettovermoegenseinkommenBetrieb
        {
            get
            {
                return this.nettovermoegenseinkommenBetrieb;
            }
            set
            {
                this.nettovermoegenseinkommenBetrieb = value;
            }
        }

        /// <summary>
        /// The only property with MaxValue "100" and DatenTypErfassungsstecke set to
        /// eValueType.Prozent. Nothing in this class relates its value to
        /// NettovermoegenseinkommenBetrieb.
        /// </summary>
        [Fall3PProp(NameGUI = "In welcher Höhe würde das Nettovermögensinkommen aus eigenem Betrieb z. B. bei einem krankheitsbedingten Ausfall Ihrer Person wegfallen?", MaxValue = "100", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Der Betrag des Nettovermögenseinkommen aus eigenem Betrieb, der z. B. bei einem krankheitsbedingten Ausfall der Person wegfallen würde.", DatenTyp = "Double (nullbar)", MinValue = "0", DatenTypErfassungsstecke = eValueType.Prozent)]
        public double? NettovermoegenseinkommenBetriebWegfall
        {
            get
            {
                return this.nettovermoegenseinkommenBetriebWegfall;
            }
            set
            {
                this.nettovermoegenseinkommenBetriebWegfall = value;
            }
        }

        [Fall3PProp(NameGUI = "Netto\u00ADvermögens\u00ADeinkommen aus weiteren sonstigen Vermögens\u00ADwerten", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Nettovermögenseinkommen aus sonstigen weiteren Vermögenswerten (z. B. Einkommen aus passiven unternehmerischen Beteiligungen, gewährten Darlehen an Privatpersonen, ...).", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? NettovermoegenseinkommenSonstige
        {
            get
            {
                return this.nettovermoegenseinkommenSonstige;
            }
            set
            {
                this.nettovermoegenseinkommenSonstige = value;
            }
        }

        [Fall3PProp(NameGUI = "Sonstige Netto\u00ADeinkommen (z. B. Kindergeld, Arbeitslosengeld II)", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das sonstige Nettoeinkommen (z. B. Kindergeld, Arbeitslosengeld II).", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? SonstigeNettoeinkommen
        {
            get
            {
                return this.sonstigeNettoeinkommen;
            }
            set
            {
                this.sonstigeNettoeinkommen = value;
            }
        }

        /// <summary>
        /// Has a lower MaxValue than the income fields, 2.000.000 against 20.000.000. As with the
        /// others, this is only metadata, and the setter does not check it.
        /// </summary>
        [Fall3PProp(NameGUI = "Zugesagte Dispositionskredite", MaxValue = "2.000.000", PfadGUI = "???", Kommentar = "???", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? ZugesagteDispositionskredite
        {
            get
            {
                return this.zugesagteDispositionskredite;
            }
            set
            {
                this.zugesagteDispositionskredite = value;
            }
        }

        [Fall3PProp(NameGUI = "Inanspruchgenommene Dispositionskredite", MaxValue = "2.000.000", PfadGUI = "???", Kommentar = "???", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? InanspruchgenommeneDispositionskredite
        {
            get
            {
                return this.inanspruchgenommeneDispositionskredite;
            }
            set
            {
                this.inanspruchgenommeneDispositionskredite = value;
            }
        }

        /// <summary>
        /// The metadata allows up to 10.000.000 here. The value is carried by both conversion
        /// methods and left out of GetSumme.
        /// </summary>
        [Fall3PProp(NameGUI = "Bürgschaft", MaxValue = "10.000.000", PfadGUI = "???", Kommentar = "???", DatenTyp = "Double (nullbar)", MinValue = "0")]
        public double? Buergschaft
        {
            get
            {
                return this.buergschaft;
            }
            set
            {
                this.buergschaft = value;
            }
        }

        #endregion
    }
}
