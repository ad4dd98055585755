/*
 * Holds one special payment row (description, month and amount) of the income details and copies
 * it to and from the kern Sonderzahlung object. ConvertToKern pushes this row's values into a
 * given Sonderzahlung, and ConvertFromKern fills this row from one and returns it. Both pass
 * paired values and setters plus a direction to Fall_3PHelper.SetGet for the identifier,
 * description and amount. They map the month separately through Monat3pConverter. Both methods
 * require a non-null helper, although only the amount goes through the helper instance and the
 * other two fields use the static overload.
 */
using System;

using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.Daten3P.VI
{
    public sealed class Sonderzahlung3P_VI : ListElement3P_VI,
        IConvertibleToKern<Sonderzahlung>, IConvertibleToKern<Sonderzahlung, Fall_3PHelper>
        , IConvertibleFromKern<Sonderzahlung, Sonderzahlung3P_VI>, IConvertibleFromKern<Sonderzahlung, Sonderzahlung3P_VI, Fall_3PHelper>
    {
        #region Private Fields

        private string _beschreibung;
        private eMonat3P_VI? _sonderzahlungMonat;
        private double? _betrag;

        #endregion Private Fields

        #region Public Constructors

        public Sonderzahlung3P_VI()
        { }

        #endregion Public Constructors

        #region Public Properties

        [Fall3PProp(NameGUI = "Sonderzahlung .. [jeweils die 1. Spalte]",
            PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben",
            Kommentar = "Die Beschreibung der jeweiligen Sonderzahlung (z. B. 13. Gehalt, Urlaubsgeld, Weihnachtsgeld, Tantiemen, ...).",
            DatenTyp = "String"
            )]
        public string Beschreibung { get { return _beschreibung; } set { _beschreibung = value; } }

        [Fall3PProp(NameGUI = "Sonderzahlung .. [jeweils die 2. Spalte]",
            PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben",
            Kommentar = "Der Monat der jeweiligen (regelmäßig wiederkehrenden) Sonderzahlung.",
            DatenTyp = "eMonat3P_VI (nullbar)"
            )]
        public eMonat3P_VI? SonderzahlungMonat { get { return _sonderzahlungMonat; } set { _sonderzahlungMonat = value; } }

        /// <summary>
        /// The range of -1.000.000 to 1.000.000 lives only in the attribute metadata; the setter
        /// stores any value, null included, without checking it.
        /// </summary>
        [Fall3PProp(NameGUI = "Sonderzahlung .. [jeweils die 3. Spalte]",
            PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ... | Monatliches Brutto\u00ADgehalt | Gehaltdetails ... | Gehaltsangaben",
            Kommentar = "Der Betrag der jeweiligen Sonderzahlung.",
            DatenTyp = "Double (nullbar)",
            MinValue = "-1.000.000",
            MaxValue = "1.000.000"
            )]
        public double? Betrag
        {
            get { return _betrag; }
            set { _betrag = value; }
        }

        #endregion Public Properties

        public override string ToString()
        {
            // A null Beschreibung concatenates as empty and a null month's ToString returns an
            // empty string, so a row with neither value prints as a single space.
            return  Beschreibung + " " + SonderzahlungMonat.ToString();
        }

        #region Public Methods
    
        public void ConvertToKern(Sonderzahlung sz, Fall_3PHelper helper)
        {
            // With either argument null nothing is copied, and both objects stay unchanged.
            if(sz == null || helper == null)
                return;

            Fall_3PHelper.SetGet(FP24ID, sz.FP24ID, (s) => FP24ID = s, (s) => sz.FP24ID = s, eDirection.toKern);
            Fall_3PHelper.SetGet(Beschreibung, sz.Beschreibung, (s) => Beschreibung = s, (s) => sz.Beschreibung = s, eDirection.toKern);
            helper.SetGet(Betrag, sz.Betrag, (d) => Betrag = d, (d) => sz.Betrag = d, eDirection.toKern);
            // The kern's current month is handed to ToMonat together with this row's month.
            // FromMonat below takes only the kern value, so an import always replaces the month
            // held here.
            sz.SonderzahlungMonat = Monat3pConverter.ToMonat(SonderzahlungMonat, sz.SonderzahlungMonat);
        }
        public Sonderzahlung3P_VI ConvertFromKern(Sonderzahlung sz, Fall_3PHelper helper)
        {
            // Returns null for missing input; otherwise it returns this same instance, updated in
            // place, not a new object.
            if (sz == null || helper == null)
                return null;
            Fall_3PHelper.SetGet(FP24ID, sz.FP24ID, (s) => FP24ID = s, (s) => sz.FP24ID = s, eDirection.fromKern);
            Fall_3PHelper.SetGet(Beschreibung, sz.Beschreibung, (s) => Beschreibung = s, (s) => sz.Beschreibung = s, eDirection.fromKern);
            helper.SetGet(Betrag, sz.Betrag, (d) => Betrag = d, (d) => sz.Betrag = d, eDirection.fromKern);
            SonderzahlungMonat = Monat3pConverter.FromMonat(sz.SonderzahlungMonat);
            return this;
        }  
     
        #endregion Public Methods
      }
}
