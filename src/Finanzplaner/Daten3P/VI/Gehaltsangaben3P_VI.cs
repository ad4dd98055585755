/*
 * Holds one adult person's salary data on the 3P side and copies it to and from the kern
 * Gehaltsangaben through a Fall_3PHelper. ConvertToKern writes the nullable amounts with SetGet in
 * the toKern direction, so a null amount leaves the kern value as it is, and so does a zero one
 * when the helper was built with dontImportZero. It then maps the tax class and the child
 * allowance through their converters, and writes up to three special payments into the kern's
 * three fixed slots. ConvertFromKern fills this same instance from the kern and returns it.
 * SteuerklasseEquals compares tax class and factor, and a missing value on either side counts as a
 * match.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI.Comparer;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.VI
{
    public sealed class Gehaltsangaben3P_VI : IConvertibleToKern<Gehaltsangaben>, IConvertibleToKern<Gehaltsangaben, Fall_3PHelper>, IConvertibleFromKern<Gehaltsangaben, Gehaltsangaben3P_VI>, IConvertibleFromKern<Gehaltsangaben, Gehaltsangaben3P_VI, Fall_3PHelper>
    {
        /// <summary>
        /// Every field starts as null, meaning no value was entered; on the way to the kern a null
        /// field leaves the kern value unchanged.
        /// </summary>
        private eSteuerklasse3P_VI? _steuerklasse = null;
        private double? _steuerklasseIVFaktor = null;
        private eKinderfreibetragGesamt3P_VI? _kinderfreibetrag = null;
        private double? _bruttogehalt = null;
        private double? _einkuenfte = null;
        private double? _abweichendesNettogehalt = null;
        private double? _vwlAgAnteil = null;
        private double? _vwlAnAnteil = null;
        private double? _geldwerterVorteil = null;
        private double? _freiHinzurechnungsBetrag = null;
        /// <summary>
        /// Stays null unless set or filled by ConvertFromKern; ConvertToKern skips special payments
        /// entirely while it is null.
        /// </summary>
        private List<Sonderzahlung3P_VI> _sonderzahlungen = null;

        [Fall3PPropAttribute(Kommentar = "Die Steuerklasse der (erwachsenen) Person.", DatenTyp = "eSteuerklasse3P_VI (nullbar)", NameGUI = "Steuerklasse", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
        public eSteuerklasse3P_VI? Steuerklasse
        {
            get { return _steuerklasse; }

            set { _steuerklasse = value; }
        }

        /// <summary>
        /// The attribute's 0 to 1 range and the other Min/Max values in this class are metadata
        /// only; the setters store any value without checking.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Der Steuerklasse-IV-Faktor der (erwachsenen) Person.", DatenTyp = "Double (nullbar)", NameGUI = "Faktor", MaxValue = "1", MinValue = "0", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
        public double? SteuerklasseIVFaktor
        {
            get { return _steuerklasseIVFaktor; }

            set { _steuerklasseIVFaktor = value; }
        }

        /// <summary>
        /// Unlike tax class, factor, gross salary and the other marked properties, this one is not
        /// flagged UseForComparisonBav.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Der Kinderfreibetrag der (erwachsenen) Person.", DatenTyp = "eKinderfreibetragGesamt3P_VI (nullbar)", NameGUI = "Kinderfreibetrag", MinValue = "(0)", MaxValue = "(10)", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
        public eKinderfreibetragGesamt3P_VI? Kinderfreibetrag
        {
            get { return _kinderfreibetrag; }

            set { _kinderfreibetrag = value; }
        }

        [Fall3PPropAttribute(Kommentar = "Das monatliches Brutto\u00ADgehalt der (erwachsenen) Person.", DatenTyp = "Double (nullbar)", NameGUI = "Monatliches Brutto\u00ADgehalt", MaxValue = "1.000.000", MinValue = "0", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
        public double? Bruttogehalt
        {
            get { return _bruttogehalt; }

            set { _bruttogehalt = value; }
        }

        [Fall3PPropAttribute(Kommentar = "Die Jahreseinkünfte von Freiberuflern und Selbstständigen (wird sonst ausgeblendet).", DatenTyp = "Double (nullbar)", NameGUI = "Einkünfte p. a. (vor Steuern und SV)", MaxValue = "50.000.000", MinValue = "0", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
        public double? Einkuenfte
        {
            get { return _einkuenfte; }

            set { _einkuenfte = value; }
        }

        [Fall3PPropAttribute(Kommentar = "Das abweichendes Netto\u00ADeinkommen der (erwachsenen) Person.", DatenTyp = "Double (nullbar)", NameGUI = "abweichendes Netto\u00ADeinkommen", MaxValue = "100.000", MinValue = "0", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...")]
        public double? AbweichendesNettogehalt
        {
            get { return _abweichendesNettogehalt; }

            set { _abweichendesNettogehalt = value; }
        }

        [Fall3PPropAttribute(Kommentar = "Im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\".", DatenTyp = "Double (nullbar)", NameGUI = "Arbeitgeber-/...anteil VWL", MaxValue = "100", MinValue = "0", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben")]
        public double? VWL_AG_Anteil
        {
            get { return _vwlAgAnteil; }

            set { _vwlAgAnteil = value; }
        }

        [Fall3PPropAttribute(Kommentar = "Im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\".", DatenTyp = "Double (nullbar)", NameGUI = ".../Arbeitnehmeranteil VWL", MaxValue = "100", MinValue = "0", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben")]
        public double? VWL_AN_Anteil
        {
            get { return _vwlAnAnteil; }

            set { _vwlAnAnteil = value; }
        }

        [Fall3PPropAttribute(Kommentar = "Im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\".", DatenTyp = "Double (nullbar)", NameGUI = "+ Monatlicher geldwerter Vorteil", MaxValue = "1.000.000", MinValue = "0", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben")]
        public double? GeldwerterVorteil
        {
            get { return _geldwerterVorteil; }

            set { _geldwerterVorteil = value; }
        }

        [Fall3PPropAttribute(Kommentar = "Im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\".", DatenTyp = "Double (nullbar)", NameGUI = "Frei- (+) Hinzurechnungs- (-) Betrag p. a.", MaxValue = "1.000.000", MinValue = "0", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben")]
        public double? FreiHinzurechnungsBetrag
        {
            get { return _freiHinzurechnungsBetrag; }

            set { _freiHinzurechnungsBetrag = value; }
        }

        /// <summary>
        /// Only the first three entries reach the kern, because it has exactly three slots
        /// (Sonderzahlung1 to Sonderzahlung3).
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Regelmäßig wiederkehrende Sonderzahlungen (z .B. ein 13. Gehalt, Urlaubsgeld, Weihnachtsgeld, Tantiemen etc.; befindet sich im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\").", DatenTyp = "Liste von Sonderzahlung3P", DatenTypErfassungsstecke = eValueType.List, NameGUI = "+ Sonderzahlung ..", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben")]
        public List<Sonderzahlung3P_VI> Sonderzahlungen
        {
            get { return _sonderzahlungen; }

            set { _sonderzahlungen = value; }
        }

        public bool SteuerklasseEquals(Gehaltsangaben3P_VI otherGehaltsangaben3p)
        {
            if (Steuerklasse.HasValue && otherGehaltsangaben3p.Steuerklasse.HasValue && Steuerklasse != otherGehaltsangaben3p.Steuerklasse)
                return false;

            // The factors are compared with exact double equality, so 0.9 and 0.9000001 count as
            // different.
            return !(SteuerklasseIVFaktor.HasValue && otherGehaltsangaben3p.SteuerklasseIVFaktor.HasValue && SteuerklasseIVFaktor != otherGehaltsangaben3p.SteuerklasseIVFaktor);
        }

        public Gehaltsangaben3P_VI()
        {
        }

        /// <summary>
        /// Does nothing if either argument is null. Otherwise it updates ga in place, and no field
        /// of this object is changed.
        /// </summary>
        public void ConvertToKern(Gehaltsangaben ga, Fall_3PHelper helper)
        {
            if ((ga == null) || (helper == null))
                return;

            // In the toKern direction only the kern setter lambda runs. Example: with
            // dontImportZero set, a Bruttogehalt of 0 is skipped and the kern keeps its previous
            // gross salary, while 2500 is written.
            helper.SetGet(this.SteuerklasseIVFaktor, ga.Steuerklasse_IV_Faktor, (x) => SteuerklasseIVFaktor = x, (x) => ga.Steuerklasse_IV_Faktor = x, eDirection.toKern);
            helper.SetGet(this.Bruttogehalt, ga.Bruttogehalt, (x) => Bruttogehalt = x, (x) => ga.Bruttogehalt = x, eDirection.toKern);
            helper.SetGet(this.Einkuenfte, ga.Einkuenfte, (x) => Einkuenfte = x, (x) => ga.Einkuenfte = x, eDirection.toKern);
            helper.SetGet(this.AbweichendesNettogehalt, ga.AbweichendesNettogehalt, (x) => AbweichendesNettogehalt = x, (x) => ga.AbweichendesNettogehalt = x, eDirection.toKern);
            helper.SetGet(this.VWL_AG_Anteil, ga.VWL_AG, (x) => VWL_AG_Anteil = x, (x) => ga.VWL_AG = x, eDirection.toKern);
            helper.SetGet(this.VWL_AN_Anteil, ga.VWL_AN, (x) => VWL_AN_Anteil = x, (x) => ga.VWL_AN = x, eDirection.toKern);
            helper.SetGet(this.GeldwerterVorteil, ga.GeltwerterVorteil, (x) => GeldwerterVorteil = x, (x) => ga.GeltwerterVorteil = x, eDirection.toKern);
            helper.SetGet(this.FreiHinzurechnungsBetrag, ga.FreiHinzurechnungBetrag, (x) => FreiHinzurechnungsBetrag = x, (x) => ga.FreiHinzurechnungBetrag = x, eDirection.toKern);

            // Unlike the amounts, these two kern values are always assigned. The converter
            // receives the current kern value along with the 3P value, and what it returns for a
            // null 3P value is up to the converter.
            ga.SteuerklasseEnum = Steuerklasse3pConverter.ToSteuerklasse(this.Steuerklasse, ga.SteuerklasseEnum);
            ga.Kinderfreibetrag = KinderfreibetragGesamt3pConverter.ToKinderfreibetragGesamt(Kinderfreibetrag, ga.Kinderfreibetrag);

            if (this.Sonderzahlungen != null)
            {
                // The index stops at 2 to match the three kern slots. Example: a list of five
                // entries converts indexes 0, 1 and 2; a list of one entry converts index 0 and
                // breaks at i = 1.
                for (var i = 0; i <= 2; i++)
                {
                    if (this.Sonderzahlungen.Count <= i)
                        break;

                    // The kern slot object is changed in place by the entry's own conversion. A
                    // null entry is skipped, so that slot keeps its old content.
                    this.Sonderzahlungen[i]?.ConvertToKern(this.GetSonderzahlung(ga, i), helper);
                }
            }
        }

        /// <summary>
        /// Maps a list index to the matching fixed kern slot. ConvertToKern only passes 0 to 2, and
        /// any other index throws ArgumentOutOfRangeException.
        /// </summary>
        private Sonderzahlung GetSonderzahlung(Gehaltsangaben gehaltsangaben, int i)
        {
            switch (i)
            {
                case 0:
                    return gehaltsangaben.Sonderzahlung1;
                case 1:
                    return gehaltsangaben.Sonderzahlung2;
                case 2:
                    return gehaltsangaben.Sonderzahlung3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(i), i, @"Unerwarteter Wert.");
            }
        }


        /// <summary>
        /// Overwrites this instance rather than creating a new one and returns it, so a call can be
        /// chained onto a constructor. Returns null and changes nothing if either argument is null.
        /// </summary>
        public Gehaltsangaben3P_VI ConvertFromKern(Gehaltsangaben ga, Fall_3PHelper helper)
        {
            if ((ga == null) || (helper == null))
                return null;

            // In the fromKern direction the kern value is written into the property
            // unconditionally; dontImportZero has no effect this way, so kern zeros arrive as 0.
            helper.SetGet(this.SteuerklasseIVFaktor, ga.Steuerklasse_IV_Faktor, (x) => SteuerklasseIVFaktor = x, (x) => ga.Steuerklasse_IV_Faktor = x, eDirection.fromKern);
            helper.SetGet(this.Bruttogehalt, ga.Bruttogehalt, (x) => Bruttogehalt = x, (x) => ga.Bruttogehalt = x, eDirection.fromKern);
            helper.SetGet(this.Einkuenfte, ga.Einkuenfte, (x) => Einkuenfte = x, (x) => ga.Einkuenfte = x, eDirection.fromKern);
            helper.SetGet(this.AbweichendesNettogehalt, ga.AbweichendesNettogehalt, (x) => AbweichendesNettogehalt = x, (x) => ga.AbweichendesNettogehalt = x, eDirection.fromKern);
            helper.SetGet(this.VWL_AG_Anteil, ga.VWL_AG, (x) => VWL_AG_Anteil = x, (x) => ga.VWL_AG = x, eDirection.fromKern);
            helper.SetGet(this.VWL_AN_Anteil, ga.VWL_AN, (x) => VWL_AN_Anteil = x, (x) => ga.VWL_AN = x, eDirection.fromKern);
            helper.SetGet(this.GeldwerterVorteil, ga.GeltwerterVorteil, (x) => GeldwerterVorteil = x, (x) => ga.GeltwerterVorteil = x, eDirection.fromKern);
            helper.SetGet(this.FreiHinzurechnungsBetrag, ga.FreiHinzurechnungBetrag, (x) => FreiHinzurechnungsBetrag = x, (x) => ga.FreiHinzurechnungBetrag = x, eDirection.fromKern);

            // Replaced from the kern every time, unlike the amounts on the way to the kern, which
            // keep old values when null.
            Steuerklasse = Steuerklasse3pConverter.FromSteuerklasse(ga.SteuerklasseEnum);
            Kinderfreibetrag = KinderfreibetragGesamt3pConverter.FromKinderfreibetragGesamt(ga.Kinderfreibetrag);

            // The slots are read in order and reading stops at the first empty one. Example: slot
            // 1 filled, slot 2 empty, slot 3 filled gives a list with one entry, and slot 3 is not
            // read. If slot 1 is empty, Sonderzahlungen keeps whatever it held before.
            if (!ga.Sonderzahlung1.IsEmpty())
            {
                Sonderzahlungen = new List<Sonderzahlung3P_VI>();
                this.AddSonderzahlung(ga.Sonderzahlung1, helper);

                if (!ga.Sonderzahlung2.IsEmpty())
                {
                    this.AddSonderzahlung(ga.Sonderzahlung2, helper);

                    if (!ga.Sonderzahlung3.IsEmpty())
                        this.AddSonderzahlung(ga.Sonderzahlung3, helper);
                }
            }

            return this;
        }

        /// <summary>
        /// Needs Sonderzahlungen to be non-null, which ConvertFromKern ensures by creating the list
        /// right before the first call. Each kern slot becomes a fresh Sonderzahlung3P_VI filled by
        /// its own ConvertFromKern.
        /// </summary>
        private void AddSonderzahlung(Sonderzahlung sonderzahlung, Fall_3PHelper helper)
        {
            Sonderzahlungen.Add(new Sonderzahlung3P_VI().ConvertFromKern(sonderzahlung, helper));
        }
    }
}
