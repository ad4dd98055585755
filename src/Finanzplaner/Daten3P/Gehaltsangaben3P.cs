/*
 * Holds the salary details of one adult: tax class, class-IV factor, child allowance, monthly
 * gross pay, annual earnings, a differing net income, capital-forming benefits (VWL), benefits in
 * kind, an annual allowance amount and recurring special payments. All values are nullable or
 * nullable lists, so null means the field has not been entered. Attribute bounds are stored only
 * as text and are not enforced by the setters. The one method, SteuerklasseEquals, compares only
 * the tax class and the factor and treats a missing value on either side as matching anything.
 */
using Finanzplaner.Daten3P.Comparer;
using Finanzplaner.Daten3P.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P
{
    public sealed class Gehaltsangaben3P
    {
        [Fall3PProp(NameGUI = "Steuerklasse", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...", DatenTyp = "eSteuerklasse3P (nullbar)", Kommentar = "Die Steuerklasse der (erwachsenen) Person.")]
        public eSteuerklasse3P? Steuerklasse { get; set; }

        /// <summary>
        /// A nullable double whose attribute bounds are "0" to "1". A value outside that range is
        /// still stored unchanged.
        /// </summary>
        [Fall3PProp(NameGUI = "Faktor", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...", DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "1", DatenTypErfassungsstecke = eValueType.Prozenz3Decimals, Kommentar = "Der Steuerklasse-IV-Faktor der (erwachsenen) Person.")]
        public double? SteuerklasseIVFaktor { get; set; }

        [Fall3PProp(NameGUI = "Kinderfreibetrag", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...", DatenTyp = "eKinderfreibetragGesamt3P (nullbar)", MinValue = "(0)", MaxValue = "(10)", Kommentar = "Der Kinderfreibetrag der (erwachsenen) Person.")]
        public eKinderfreibetragGesamt3P? Kinderfreibetrag { get; set; }

        /// <summary>
        /// Bruttogehalt is a monthly amount, with an upper bound of 1.000.000 in the attribute.
        /// Einkuenfte below is per year, with an upper bound of 50.000.000. Anyone combining the
        /// two must convert between these units.
        /// </summary>
        [Fall3PProp(NameGUI = "Monatliches Brutto\u00ADgehalt", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...", DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "1.000.000", Kommentar = "Das monatliches Brutto\u00ADgehalt der (erwachsenen) Person.")]
        public double? Bruttogehalt { get; set; }

        [Fall3PProp(NameGUI = "Einkünfte p. a. (vor Steuern und SV)", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...", DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "50.000.000", Kommentar = "Die Jahreseinkünfte von Freiberuflern und Selbstständigen (wird sonst ausgeblendet).")]
        public double? Einkuenfte { get; set; }

        [Fall3PProp(NameGUI = "abweichendes Netto\u00ADeinkommen", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...", DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "100.000", Kommentar = "Das abweichendes Netto\u00ADeinkommen der (erwachsenen) Person.")]
        public double? AbweichendesNettogehalt { get; set; }

        /// <summary>
        /// The employer share and the employee share of VWL are kept as two separate nullable
        /// values, each with attribute bounds of 0 to 100.
        /// </summary>
        [Fall3PProp(NameGUI = "Arbeitgeber-/...anteil VWL", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben", DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "100", Kommentar = "Im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\".")]
        public double? VWL_AG_Anteil { get; set; }

        [Fall3PProp(NameGUI = ".../Arbeitnehmeranteil VWL", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben", DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "100", Kommentar = "Im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\".")]
        public double? VWL_AN_Anteil { get; set; }

        [Fall3PProp(NameGUI = "+ Monatlicher geldwerter Vorteil", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben", DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "1.000.000", Kommentar = "Im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\".")]
        public double? GeldwerterVorteil { get; set; }

        [Fall3PProp(NameGUI = "Frei- (+) Hinzurechnungs- (-) Betrag p. a.", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben", DatenTyp = "Double (nullbar)", MinValue = "0", MaxValue = "1.000.000", Kommentar = "Im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\".")]
        public double? FreiHinzurechnungsBetrag { get; set; }

        /// <summary>
        /// Stays null until it is assigned. SteuerklasseEquals does not look at it or at any other
        /// salary field.
        /// </summary>
        [Fall3PProp(NameGUI = "+ Sonderzahlung ...", PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben", DatenTyp = "Liste von Sonderzahlung3P", Kommentar = "Regelmäßig wiederkehrende Sonderzahlungen (z. B. ein 13. Gehalt, Urlaubsgeld, Weihnachtsgeld, Tantiemen etc.; befindet sich im Modal \"Gehaltsdetails\" bei \"Monatliches Brutto\u00ADgehalt\").")]
        public List<Sonderzahlung3P> Sonderzahlungen { get; set; }

        /// <summary>
        /// Returns true when Steuerklasse and SteuerklasseIVFaktor each either match or are null on
        /// at least one side. Example: this has class null and factor 0.9, the other has a set
        /// class and factor 0.95. The class clause passes because this value is null, but 0.9 !=
        /// 0.95, so the result is false. The argument must not be null, because its properties are
        /// read directly.
        /// </summary>
        public bool SteuerklasseEquals(Gehaltsangaben3P otherGehaltsangaben3p)
        {
            return (Steuerklasse == otherGehaltsangaben3p.Steuerklasse || !Steuerklasse.HasValue || !otherGehaltsangaben3p.Steuerklasse.HasValue)
                && (SteuerklasseIVFaktor == otherGehaltsangaben3p.SteuerklasseIVFaktor || !SteuerklasseIVFaktor.HasValue || !otherGehaltsangaben3p.SteuerklasseIVFaktor.HasValue);
        }
    }
}
