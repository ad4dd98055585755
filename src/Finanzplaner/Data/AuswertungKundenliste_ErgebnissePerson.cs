/*
 * Holds the settings used to filter the customer list and contains no logic of its own. One class
 * carries the criteria for a single person. The other carries household-wide criteria plus one
 * person filter for the customer and one for the partner. Enum criteria are a bool switch paired
 * with a list of accepted values. Numeric and yes/no criteria are each held in an
 * AuswertungKundenlisteFilterObject typed with double, int or bool. Every field starts at its
 * default, so lists and filter objects are null and switches false; the only exception is the
 * customer filter, which is created up front.
 */
using Finanzplaner.ViewModel;
using System.Collections.Generic;

namespace Finanzplaner.Data
{
    /// <summary>
    /// Filter, der auf die beiden einzelnen Personen eines Beratungsfalles angewandt werden soll. Zwei Instanzen dieser Klasse liegen im Filterobjekt für die Kundenliste
    /// </summary>
    public sealed class AuswertungKundenlisteErgebnissePersonFilter
    {
        /// <summary>
        /// Switch for the occupational-group criterion; it is kept separate from the list below, so
        /// the list can stay populated while the criterion is off.
        /// </summary>
        private bool _FilterBerufsgruppe;
        /// <summary>
        /// Accepted occupational groups; nothing in this class creates the list, so it is null
        /// until assigned, and a reader cannot count on an empty list when the switch is true.
        /// </summary>
        private List<eBerufsgruppe> _Berufsgruppe;
        /// <summary>
        /// The health-insurance status uses the same switch-and-list pattern as the occupational
        /// group.
        /// </summary>
        private bool _FilterKrankenversicherungsstatus;
        private List<eKrankenversicherung> _Krankenversicherungsstatus;
        /// <summary>
        /// From here on each criterion is a double-typed filter object. It stays null until a
        /// caller assigns one, because this class never creates an instance.
        /// </summary>
        private AuswertungKundenlisteFilterObject<double> _FilterBruttoHaupttaetigkeit;
        private AuswertungKundenlisteFilterObject<double> _FilterNettoeinkommen;
        private AuswertungKundenlisteFilterObject<double> _FilterAbsicherungBU;
        private AuswertungKundenlisteFilterObject<double> _FilterAbsicherungPflege;
        private AuswertungKundenlisteFilterObject<double> _FilterAbsicherungTodesfall;
        private AuswertungKundenlisteFilterObject<double> _FilterBeitragBasisRente;
        private AuswertungKundenlisteFilterObject<double> _FilterBeitragbAV;
        private AuswertungKundenlisteFilterObject<double> _FilterBeitragRiester;
        private AuswertungKundenlisteFilterObject<double> _FilterBeitragLebensversicherung;

        /// <summary>
        /// Every property is a plain pass-through to its field, with no validation and no change
        /// notification. List and filter-object setters store the reference they are given, so
        /// later changes to that object show through here.
        /// </summary>
        public bool FilterBerufsgruppe { get => _FilterBerufsgruppe; set => _FilterBerufsgruppe = value; }
        /// <summary>
        /// Assigning null here is accepted as is, even while FilterBerufsgruppe is true.
        /// </summary>
        public List<eBerufsgruppe> Berufsgruppe { get => _Berufsgruppe; set => _Berufsgruppe = value; }
        public bool FilterKrankenversicherungsstatus { get => _FilterKrankenversicherungsstatus; set => _FilterKrankenversicherungsstatus = value; }
        public List<eKrankenversicherung> Krankenversicherungsstatus { get => _Krankenversicherungsstatus; set => _Krankenversicherungsstatus = value; }
        public AuswertungKundenlisteFilterObject<double> FilterBruttoHaupttaetigkeit { get => _FilterBruttoHaupttaetigkeit; set => _FilterBruttoHaupttaetigkeit = value; }
        public AuswertungKundenlisteFilterObject<double> FilterNettoeinkommen { get => _FilterNettoeinkommen; set => _FilterNettoeinkommen = value; }
        public AuswertungKundenlisteFilterObject<double> FilterAbsicherungBU { get => _FilterAbsicherungBU; set => _FilterAbsicherungBU = value; }
        public AuswertungKundenlisteFilterObject<double> FilterAbsicherungPflege { get => _FilterAbsicherungPflege; set => _FilterAbsicherungPflege = value; }
        public AuswertungKundenlisteFilterObject<double> FilterAbsicherungTodesfall { get => _FilterAbsicherungTodesfall; set => _FilterAbsicherungTodesfall = value; }
        public AuswertungKundenlisteFilterObject<double> FilterBeitragBasisRente { get => _FilterBeitragBasisRente; set => _FilterBeitragBasisRente = value; }
        public AuswertungKundenlisteFilterObject<double> FilterBeitragbAV { get => _FilterBeitragbAV; set => _FilterBeitragbAV = value; }
        public AuswertungKundenlisteFilterObject<double> FilterBeitragRiester { get => _FilterBeitragRiester; set => _FilterBeitragRiester = value; }
        public AuswertungKundenlisteFilterObject<double> FilterBeitragLebensversicherung { get => _FilterBeitragLebensversicherung; set => _FilterBeitragLebensversicherung = value; }
    }

    /// <summary>
    /// Filterklasse für die Kundenliste
    /// </summary>
    public sealed class AuswertungKundenlisteErgebnisseFilter
    {
        /// <summary>
        /// The customer filter is created together with the object, so Kunde is non-null on a fresh
        /// instance; the setter can still replace it, including with null.
        /// </summary>
        private AuswertungKundenlisteErgebnissePersonFilter _Kunde = new AuswertungKundenlisteErgebnissePersonFilter();
        /// <summary>
        /// The partner filter is not created here and stays null until assigned, so code that walks
        /// both persons has to handle a missing partner.
        /// </summary>
        private AuswertungKundenlisteErgebnissePersonFilter _Partner;
        /// <summary>
        /// Household-level enum criteria use the same switch-and-list pattern as the person filter,
        /// and their lists are null until set.
        /// </summary>
        private bool _FilterFamilienstand;
        private List<eFamilienstand> _Familienstand;
        private bool _FilterWohnsituation;
        private List<eWohnsituation> _Wohnsituation;
        /// <summary>
        /// Counts use int-typed filter objects, while the amounts and scores below use double.
        /// </summary>
        private AuswertungKundenlisteFilterObject<int> _FilterAnzahlPersonenImHaushalt;
        private AuswertungKundenlisteFilterObject<int> _FilterAnzahlKindergeldberechtigteKinder;
        private AuswertungKundenlisteFilterObject<double> _FilterSonstigeEinnahmenHaushalt;
        private AuswertungKundenlisteFilterObject<double> _FilterNettohaushaltseinkommen;
        private AuswertungKundenlisteFilterObject<double> _FilterAusgabenWohnen;
        private AuswertungKundenlisteFilterObject<double> _FilterAusgabenNebenkosten;
        private AuswertungKundenlisteFilterObject<double> _FilterSummeAusgaben;
        private AuswertungKundenlisteFilterObject<double> _FilterFreieLiquiditaetHaushalt;
        private AuswertungKundenlisteFilterObject<double> _FilterSummeVermoegen;
        private AuswertungKundenlisteFilterObject<double> _FilterSummeVerbindlichkeiten;
        private AuswertungKundenlisteFilterObject<double> _FilterSaldoVermoegen;
        /// <summary>
        /// Yes/no criteria use bool-typed filter objects: one for the over-indebtedness flag and
        /// one for each of the four liability risks.
        /// </summary>
        private AuswertungKundenlisteFilterObject<bool> _FilterUeberschuldungGemDINEingetreten;
        private AuswertungKundenlisteFilterObject<bool> _FilterHaftungsrisikoHausundGrund;
        private AuswertungKundenlisteFilterObject<bool> _FilterHaftungsrisikoGewaesserschaeden;
        private AuswertungKundenlisteFilterObject<bool> _FilterHaftungsrisikoPhotovoltaik;
        private AuswertungKundenlisteFilterObject<bool> _FilterHaftungsrisikoJagd;
        /// <summary>
        /// Four score filters, one overall and three per topic area; like every other filter object
        /// here they start as null.
        /// </summary>
        private AuswertungKundenlisteFilterObject<double> _FilterFinanzscoreGesamt;
        private AuswertungKundenlisteFilterObject<double> _FilterFinanzscoreThemenbereichAbsicherung;
        private AuswertungKundenlisteFilterObject<double> _FilterFinanzscoreThemenbereichVorsorge;
        private AuswertungKundenlisteFilterObject<double> _FilterFinanzscoreVermoegensplanug;

        /// <summary>
        /// Replaces the pre-built customer filter by reference; if null is assigned, nothing
        /// re-creates it.
        /// </summary>
        public AuswertungKundenlisteErgebnissePersonFilter Kunde { get => _Kunde; set => _Kunde = value; }
        public AuswertungKundenlisteErgebnissePersonFilter Partner { get => _Partner; set => _Partner = value; }
        public bool FilterFamilienstand { get => _FilterFamilienstand; set => _FilterFamilienstand = value; }
        public List<eFamilienstand> Familienstand { get => _Familienstand; set => _Familienstand = value; }
        public bool FilterWohnsituation { get => _FilterWohnsituation; set => _FilterWohnsituation = value; }
        public List<eWohnsituation> Wohnsituation { get => _Wohnsituation; set => _Wohnsituation = value; }
        public AuswertungKundenlisteFilterObject<int> FilterAnzahlPersonenImHaushalt { get => _FilterAnzahlPersonenImHaushalt; set => _FilterAnzahlPersonenImHaushalt = value; }
        public AuswertungKundenlisteFilterObject<int> FilterAnzahlKindergeldberechtigteKinder { get => _FilterAnzahlKindergeldberechtigteKinder; set => _FilterAnzahlKindergeldberechtigteKinder = value; }
        public AuswertungKundenlisteFilterObject<double> FilterSonstigeEinnahmenHaushalt { get => _FilterSonstigeEinnahmenHaushalt; set => _FilterSonstigeEinnahmenHaushalt = value; }
        public AuswertungKundenlisteFilterObject<double> FilterNettohaushaltseinkommen { get => _FilterNettohaushaltseinkommen; set => _FilterNettohaushaltseinkommen = value; }
        public AuswertungKundenlisteFilterObject<double> FilterAusgabenWohnen { get => _FilterAusgabenWohnen; set => _FilterAusgabenWohnen = value; }
        public AuswertungKundenlisteFilterObject<double> FilterAusgabenNebenkosten { get => _FilterAusgabenNebenkosten; set => _FilterAusgabenNebenkosten = value; }

        public AuswertungKundenlisteFilterObject<double> FilterSummeAusgaben { get => _FilterSummeAusgaben; set => _FilterSummeAusgaben = value; }
        public AuswertungKundenlisteFilterObject<double> FilterFreieLiquiditaetHaushalt { get => _FilterFreieLiquiditaetHaushalt; set => _FilterFreieLiquiditaetHaushalt = value; }
        public AuswertungKundenlisteFilterObject<double> FilterSummeVermoegen { get => _FilterSummeVermoegen; set => _FilterSummeVermoegen = value; }
        public AuswertungKundenlisteFilterObject<double> FilterSummeVerbindlichkeiten { get => _FilterSummeVerbindlichkeiten; set => _FilterSummeVerbindlichkeiten = value; }
        public AuswertungKundenlisteFilterObject<double> FilterSaldoVermoegen { get => _FilterSaldoVermoegen; set => _FilterSaldoVermoegen = value; }

        public AuswertungKundenlisteFilterObject<bool> FilterUeberschuldungGemDINEingetreten { get => _FilterUeberschuldungGemDINEingetreten; set => _FilterUeberschuldungGemDINEingetreten = value; }
        public AuswertungKundenlisteFilterObject<bool> FilterHaftungsrisikoHausundGrund { get => _FilterHaftungsrisikoHausundGrund; set => _FilterHaftungsrisikoHausundGrund = value; }
        public AuswertungKundenlisteFilterObject<bool> FilterHaftungsrisikoGewaesserschaeden { get => _FilterHaftungsrisikoGewaesserschaeden; set => _FilterHaftungsrisikoGewaesserschaeden = value; }
        public AuswertungKundenlisteFilterObject<bool> FilterHaftungsrisikoPhotovoltaik { get => _FilterHaftungsrisikoPhotovoltaik; set => _FilterHaftungsrisikoPhotovoltaik = value; }
        public AuswertungKundenlisteFilterObject<bool> FilterHaftungsrisikoJagd { get => _FilterHaftungsrisikoJagd; set => _FilterHaftungsrisikoJagd = value; }

        public AuswertungKundenlisteFilterObject<double> FilterFinanzscoreGesamt { get => _FilterFinanzscoreGesamt; set => _FilterFinanzscoreGesamt = value; }
        public AuswertungKundenlisteFilterObject<double> FilterFinanzscoreThemenbereichAbsicherung { get => _FilterFinanzscoreThemenbereichAbsicherung; set => _FilterFinanzscoreThemenbereichAbsicherung = value; }
        public AuswertungKundenlisteFilterObject<double> FilterFinanzscoreThemenbereichVorsorge { get => _FilterFinanzscoreThemenbereichVorsorge; set => _FilterFinanzscoreThemenbereichVorsorge = value; }
        public AuswertungKundenlisteFilterObject<double> FilterFinanzscoreVermoegensplanug { get => _FilterFinanzscoreVermoegensplanug; set => _FilterFinanzscoreVermoegensplanug = value; }
    }
}
