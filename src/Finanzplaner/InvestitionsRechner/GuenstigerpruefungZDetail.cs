/*
 * Models one line item of a tax and social-insurance comparison, holding gross monthly and yearly
 * amounts, the deduction amounts Steuer, SV, KV, PV, RV and AV, and the resulting net amounts. It
 * also carries descriptive data and two GuenstigerpruefungZDetailPerson flag sets, one for SVKunde
 * and one for SVPartner. Totals can be built by calling Clear and then calling Add for each item,
 * which sums the amounts field by field. The non-generic CompareTo sorts items by Zuordnung first
 * and then by JahreswertNetto, largest first. DeepCopy produces an independent item for further
 * calculation.
 */
#region

using System;
using Finanzplaner.Common.Interfaces;

#endregion

namespace Finanzplaner.InvestitionsRechner
{
    public sealed class GuenstigerpruefungZDetail : IDeepCopy<GuenstigerpruefungZDetail>, IComparable, IListElement
    {
        /// <summary>
        /// The ID starts at -1 until it is set, and DeepCopy does not carry it over, so a copy also
        /// starts at -1.
        /// </summary>
        private int _id = -1;
        private string _fp24Id = string.Empty;

        /// <summary>
        /// The constructor creates SVKunde, SVPartner and both AlterErgebnis durations, because
        /// ToString and DeepCopy read SVKunde and SVPartner without a null check.
        /// </summary>
        public GuenstigerpruefungZDetail()
        {
            Vorsorgeart = eVorsorgeart.Undefiniert;
            LeistungsDauer = new AlterErgebnis();
            VersicherungsDauer = new AlterErgebnis();
            Zahlweise = eZahlungsweise.Monat;
            SVKunde = new GuenstigerpruefungZDetailPerson();
            SVPartner = new GuenstigerpruefungZDetailPerson();
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string FP24ID
        {
            get { return _fp24Id; }
            set { _fp24Id = value; }
        }

        public string Aktion = "";
        public string ExternalID { get; set; }

        public string Beschreibung { get; set; }
        private string _beschreibungDruckJahresbetrachtung = "";

        public string BeschreibungDruckJahresbetrachtung
        {
            get { return _beschreibungDruckJahresbetrachtung; }
            set { _beschreibungDruckJahresbetrachtung = value; }
        }

        public string Gesellschaft { get; set; }
        public string Beschreibung_Tooltip { get; set; }

        public eSchicht Schicht { get; set; }

        /// <summary>
        /// This value is recomputed from Schicht on every read and is not stored.
        /// </summary>
        public string SchichtShort => SchichtConverterShort.Convert(Schicht);
        public eZuordnung Zuordnung { get; set; }
        /// <summary>
        /// These are public fields and can be reassigned; if either is null, DeepCopy throws a
        /// NullReferenceException.
        /// </summary>
        public GuenstigerpruefungZDetailPerson SVKunde;
        public GuenstigerpruefungZDetailPerson SVPartner;

        public double Steuerpflichtig { get; set; }
        public double Monatswert { get; set; }
        public double Jahreswert { get; set; }
        public bool Auszahlungsphase { get; set; }
        public int Auszahlungsjahr { get; set; }
        public eVorsorgeart Vorsorgeart { get; set; }
        public eZahlungsweise Zahlweise { get; set; }
        public eEinnahmeart Einnahmeart { get; set; }
        public AlterErgebnis VersicherungsDauer { get; set; }

        public AlterErgebnis LeistungsDauer { get; set; }

        public string HinweisSteuer { get; set; }

        public double Steuer { get; set; }
        public double SV { get; set; }
        public double KV { get; set; }
        public double PV { get; set; }
        public double RV { get; set; }
        public double AV { get; set; }
        public double SteuerSV { get; set; }
        public double JahreswertNetto { get; set; }
        public double MonatswertNetto { get; set; }

        public double MonatswertNettoDIN { get; set; }

        /// <summary>
        /// Only the SVKunde flags are shown; SVPartner does not appear in this text.
        /// </summary>
        public override string ToString()
        {
            return
                Beschreibung + " [" + ZuordnungsConverter.Convert(Zuordnung) + "] :" +
                Monatswert.toEuroString(eStringFormatZero.value, false) + " (" +
                MonatswertNetto.toEuroString(eStringFormatZero.value, false) + ")          " +
                "KV " + SVKunde.KVPVPflichtig + " | " + "AV " + SVKunde.AVPflichtig + " | " + "RV " +
                SVKunde.RVPflichtig;
        }

        public double AnnuitaetImmobilienDIN { get; set; }

        public bool IsVorschlag { get; set; }

        /// <summary>
        /// The result is true whenever the argument is Beide, whatever this item's own Zuordnung
        /// is. For example, an item assigned to Kunde returns true for Beide or Kunde and false for
        /// Partner.
        /// </summary>
        public bool BeruecksichtigenByZuordnung(eZuordnung zuordnung)
        {
            return zuordnung == eZuordnung.Beide || zuordnung == Zuordnung;
        }

        /// <summary>
        /// Only the amounts are reset, while descriptions, flags, Steuerpflichtig and Zuordnung are
        /// kept. AnnuitaetImmobilienDIN is zeroed here even though Add does not sum it.
        /// </summary>
        public void Clear()
        {
            Monatswert = 0;
            Jahreswert = 0;
            Steuer = 0;
            SV = 0;
            KV = 0;
            PV = 0;
            RV = 0;
            AV = 0;
            SteuerSV = 0;
            JahreswertNetto = 0;
            MonatswertNetto = 0;
            MonatswertNettoDIN = 0;
            AnnuitaetImmobilienDIN = 0;
        }

        /// <summary>
        /// The source amounts are added to this item's amounts, field by field. For example, a
        /// Monatswert of 100 plus a source Monatswert of 50 gives 150. A null source throws an
        /// exception.
        /// </summary>
        public void Add(GuenstigerpruefungZDetail source)
        {
            Monatswert = Monatswert + source.Monatswert;
            Jahreswert = Jahreswert + source.Jahreswert;
            SteuerSV = SteuerSV + source.SteuerSV;
            Steuer = Steuer + source.Steuer;
            SV = SV + source.SV;
            RV = RV + source.RV;
            AV = AV + source.AV;
            KV = KV + source.KV;
            PV = PV + source.PV;
            JahreswertNetto = JahreswertNetto + source.JahreswertNetto;
            MonatswertNetto = MonatswertNetto + source.MonatswertNetto;
            MonatswertNettoDIN = MonatswertNettoDIN + source.MonatswertNettoDIN;
        }

        /// <summary>
        /// An argument of another type throws an InvalidCastException. Items assigned to Kunde sort
        /// before Partner, and Partner before keine. Any other pair, including one that involves
        /// Beide, falls through to the net comparison. For example, with this item at 1000 and a at
        /// 500, the method returns -1, so the higher JahreswertNetto comes first.
        /// </summary>
        int IComparable.CompareTo(object A)
        {
            var a = (GuenstigerpruefungZDetail)A;
            if ((a.Zuordnung == eZuordnung.Kunde && Zuordnung == eZuordnung.Partner) ||
                (a.Zuordnung == eZuordnung.Kunde && Zuordnung == eZuordnung.keine) ||
                (a.Zuordnung == eZuordnung.Partner && Zuordnung == eZuordnung.keine))
            {
                return 1;
            }

            if ((a.Zuordnung == eZuordnung.Partner && Zuordnung == eZuordnung.Kunde) ||
                (a.Zuordnung == eZuordnung.keine && Zuordnung == eZuordnung.Kunde) ||
                (a.Zuordnung == eZuordnung.keine && Zuordnung == eZuordnung.Partner))
            {
                return -1;
            }

            //gleiche Zurordnung
            if (a.JahreswertNetto > JahreswertNetto)
            {
                return 1;
            }

            if (a.JahreswertNetto < JahreswertNetto)
            {
                return -1;
            }

            return 0; //a == this
        }

        /// <summary>
        /// ID, ExternalID, Aktion, BeschreibungDruckJahresbetrachtung and AnnuitaetImmobilienDIN
        /// are not set here and keep their constructor defaults. The durations are assigned
        /// directly, while the person flags are copied through their own DeepCopy.
        /// </summary>
        public GuenstigerpruefungZDetail DeepCopy()
        {
            return new GuenstigerpruefungZDetail()
            {
                FP24ID = FP24ID,
                Beschreibung = Beschreibung,
                Einnahmeart = Einnahmeart,
                Vorsorgeart = Vorsorgeart,
                Schicht = Schicht,
                Zuordnung = Zuordnung,
                Steuerpflichtig = Steuerpflichtig,
                Steuer = Steuer,
                SV = SV,
                KV = KV,
                PV = PV,
                RV = RV,
                AV = AV,
                SteuerSV = SteuerSV,
                Monatswert = Monatswert,
                Jahreswert = Jahreswert,
                JahreswertNetto = JahreswertNetto,
                MonatswertNetto = MonatswertNetto,
                Auszahlungsphase = Auszahlungsphase,
                Auszahlungsjahr = Auszahlungsjahr,
                HinweisSteuer = HinweisSteuer,
                Beschreibung_Tooltip = Beschreibung_Tooltip,
                LeistungsDauer = LeistungsDauer,
                VersicherungsDauer = VersicherungsDauer,
                Gesellschaft = Gesellschaft,
                MonatswertNettoDIN = MonatswertNettoDIN,
                Zahlweise = Zahlweise,
                IsVorschlag = IsVorschlag,
                SVKunde = SVKunde.DeepCopy(),
                SVPartner = SVPartner.DeepCopy()
            };
        }
    }
}
