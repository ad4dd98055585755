/*
 * Holds one person's health-insurance settings as a bindable view model and keeps a KVErgebnisse
 * object in step with them; the settings cover statutory, voluntary, private and Beihilfe cover.
 * Numeric setters pass the input through MinMaxHelper.CheckMinMax, store it only if it changed,
 * and raise OnPropertyChanged. Many setters also call RaiseCalculationNeeded so that dependent
 * figures are computed again. The setters for the type, the GKV rates and the PKV contributions
 * also write derived values into Ergebnisse: visibility flags, the total rate and the PKV totals.
 * Ergebnisse must therefore exist before any of these setters runs, and each constructor creates
 * it first.
 */
using System;
using System.Windows;
using Finanzplaner.Allgemein;
using Finanzplaner.SharedEnums;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
	public sealed class KV : ViewModelBase, IDeepCopy<KV>
	{
		/// <summary>
		/// Derived display state: visibility flags, the combined GKV rate and the PKV totals.
		/// Several setters write into it directly, so it must never be null while they run.
		/// </summary>
		private KVErgebnisse _Ergebnisse;

		private bool _FGKV_AnspruchKrankentagegeld = true;

		private double _FGKV_BeitragKV;

		private double _FGKV_BeitragPflege;

		private bool _PKV_AufteilungBasisKomfortBekannt;

		private eKrankenversicherung _Versicherungstyp;

		private eFGKVGrenze _FGKVGrenze;

		private eFGKVAusweisBeitraege _FGKV_AuweisenIn;

		private double _GKV_Zusatzbeitrag;

		private double _PKV_ArbeitgeberZuschuss;

		private double _PKV_BeitragBasisKomfort;

		private double _PKV_BeitragBasisleistungen;

		private double _PKV_BeitragKomfortleistungen;

		private double _PKV_BeitragPflege;

		private double _PKV_Entlastung_im_Alter;

		private double _PKV_Entlastung_KTG;

		private double _PKV_Selbstbehalt;

		private double _PKV_Beitragsrueckerstattung;

		/// <summary>
		/// Every constructor overwrites this initial value with Rechengroessen.KV_Zusatzbeitrag for the current
		/// year.
		/// </summary>
		private double _GKV_ZusatzbeitragProzent = 1.3;

		/// <summary>
		/// Default general GKV rate in percent. GetPrintKVText adds it to the extra rate, for
		/// example 14.6 + 1.3 = 15.9.
		/// </summary>
		private double _GKV_Beitragssatz = 14.6;

		private bool _GKV_inkl_KTG = true;

		private bool _GKV_KinderlosAb23 = true;

		private bool _SteuerfreierArbeitgeberAnteil = true;

		private double _UmlageSatz1;

		private double _UmlageSatz2;

		private string _Beschreibung = string.Empty;

		/// <summary>
		/// Percentage share, defaulting to 50. Its setter checks it against an upper bound of 100.
		/// </summary>
		private double _BeihilfeSatz = 50.0;

		private bool _GGF_KV_In_Gehaltsabrechnung = true;

		/// <summary>
		/// When true, Beschreibung returns a masked string and ignores writes.
		/// </summary>
		private bool _anonymous;

		/// <summary>
		/// The guard compares with !=, so assigning the instance already held raises no change
		/// notification.
		/// </summary>
		public KVErgebnisse Ergebnisse
		{
			get
			{
				return _Ergebnisse;
			}
			set
			{
				if (value != _Ergebnisse)
				{
					_Ergebnisse = value;
					OnPropertyChanged("Ergebnisse");
				}
			}
		}

		/// <summary>
		/// Builds a one-line summary for printing by checking the insurance type in a fixed order.
		/// Any value not matched returns an empty string.
		/// </summary>
		public string GetPrintKVText()
		{
			if (_Versicherungstyp == eKrankenversicherung.keineAngabe)
			{
				return "keine Angabe";
			}
			if (_Versicherungstyp == eKrankenversicherung.Pflicht)
			{
				// The statutory variant reads _Beschreibung directly, so the Anonymous flag does
				// not mask it here.
				string text = "GKV (";
				if (!string.IsNullOrEmpty(_Beschreibung))
				{
					text = text + _Beschreibung + ", ";
				}
				// The "0.0#" format keeps one to two decimals in the current culture. With 14.6
				// and 1.3 this gives "14.6% + 1.3% = 15.9 %", using the culture's decimal
				// separator.
				text = text + GKV_Beitragssatz.ToString("0.0#") + "% + " + GKV_ZusatzbeitragProzent.ToString("0.0#") + "% = " + (GKV_Beitragssatz + GKV_ZusatzbeitragProzent).ToString("0.0#") + " %, kinderlos ab 23 Jahre: ";
				text = ((!GKV_KinderlosAb23) ? (text + "Nein") : (text + "Ja"));
				return text + ")";
			}
			if (_Versicherungstyp == eKrankenversicherung.Freiwillig)
			{
				// The voluntary variant uses the same rate layout but never includes a
				// description.
				string text = "FGKV (" + GKV_Beitragssatz.ToString("0.0#") + " % + " + GKV_ZusatzbeitragProzent.ToString("0.0#") + " % = " + (GKV_Beitragssatz + GKV_ZusatzbeitragProzent).ToString("0.0#") + " %, kinderlos ab 23 Jahre: ";
				text = ((!GKV_KinderlosAb23) ? (text + "Nein") : (text + "Ja"));
				return text + ")";
			}
			if (_Versicherungstyp == eKrankenversicherung.Privat)
			{
				// The sum shown is Basis plus Komfort, matching PKV_BeitragKVGesamt; Pflege is
				// listed separately.
				return "PKV (Basis: " + PKV_BeitragBasisleistungen.toEuroString() + " + Komfort: " + PKV_BeitragKomfortleistungen.toEuroString() + " = " + (PKV_BeitragBasisleistungen + PKV_BeitragKomfortleistungen).toEuroString() + ", Pflege: " + PKV_BeitragPflege.toEuroString() + ")";
			}
			if (_Versicherungstyp == eKrankenversicherung.BeihilfeMitPKV)
			{
				return "Behilfe mit PKV (Basis: " + PKV_BeitragBasisleistungen.toEuroString() + " + Komfort: " + PKV_BeitragKomfortleistungen.toEuroString() + " = " + (PKV_BeitragBasisleistungen + PKV_BeitragKomfortleistungen).toEuroString() + ", Pflege: " + PKV_BeitragPflege.toEuroString() + ")";
			}
			if (_Versicherungstyp == eKrankenversicherung.keineKrankenversicherung)
			{
				return "keine Krankenversicherung";
			}
			if (_Versicherungstyp == eKrankenversicherung.FamilienMitversicherung)
			{
				return "Familienversichert";
			}
			return string.Empty;
		}

		/// <summary>
		/// Builds the interactive summary text. Pflicht and Freiwillig share one branch and both
		/// produce the "Pflichtversichert" wording.
		/// </summary>
		public string GetKVText()
		{
			if (_Versicherungstyp == eKrankenversicherung.Pflicht || _Versicherungstyp == eKrankenversicherung.Freiwillig)
			{
				string text = "Pflichtversichert";
				if (!string.IsNullOrEmpty(_Beschreibung))
				{
					text = text + " (" + _Beschreibung + ")";
				}
				// The general rate uses "0.#" and the extra rate "0.##", so 14.6 and 1.25 print as
				// "14.6% + 1.25%".
				text = text + ", " + GKV_Beitragssatz.ToString("0.#") + "% + " + GKV_ZusatzbeitragProzent.ToString("0.##") + "%";
				return text + ", kinderlos ab 23 Jahre: " + JaNeinConverter.Convert(_GKV_KinderlosAb23);
			}
			// Private and Beihilfe types take their label from KrankenversicherungConverter and
			// then list the three PKV contributions.
			if (KrankenversicherungConverter.ISPKVOrBeihilfe(_Versicherungstyp))
			{
				string text = KrankenversicherungConverter.Convert(_Versicherungstyp);
				if (!string.IsNullOrEmpty(_Beschreibung))
				{
					text = text + " (" + _Beschreibung + ")";
				}
				text = text + ", Beitrag-Basisleistungen: " + PKV_BeitragBasisleistungen.toEuroString();
				text = text + ", Beitrag-Komfortleistungen: " + PKV_BeitragKomfortleistungen.toEuroString();
				return text + ", Beitrag-Pflege: " + PKV_BeitragPflege.toEuroString();
			}
			if (_Versicherungstyp == eKrankenversicherung.FamilienMitversicherung || _Versicherungstyp == eKrankenversicherung.keineAngabe)
			{
				return KrankenversicherungConverter.Convert(_Versicherungstyp);
			}
			// Types not matched above, such as keineKrankenversicherung, yield "-".
			return "-";
		}

		[XMLParser]
		public double FGKV_BeitragKV
		{
			get
			{
				return _FGKV_BeitragKV;
			}
			set
			{
				// Bounded at 10000. The comparison below uses the value as CheckMinMax left it.
				MinMaxHelper.CheckMinMax(ref value, 10000.0);
				if (value != _FGKV_BeitragKV)
				{
					_FGKV_BeitragKV = value;
					OnPropertyChanged("FGKV_BeitragKV");
				}
			}
		}

		[XMLParser]
		public double FGKV_BeitragPflege
		{
			get
			{
				return _FGKV_BeitragPflege;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 10000.0);
				if (value != _FGKV_BeitragPflege)
				{
					_FGKV_BeitragPflege = value;
					OnPropertyChanged("FGKV_BeitragPflege");
				}
			}
		}

		[XMLParser]
		public bool FGKV_AnspruchKrankentagegeld
		{
			get
			{
				return _FGKV_AnspruchKrankentagegeld;
			}
			set
			{
				// Compares against the property getter, which returns the same field.
				if (value != FGKV_AnspruchKrankentagegeld)
				{
					_FGKV_AnspruchKrankentagegeld = value;
					OnPropertyChanged("FGKV_AnspruchKrankentagegeld");
				}
			}
		}

		[XMLParser]
		public eKrankenversicherung Versicherungstyp
		{
			get
			{
				return _Versicherungstyp;
			}
			// A type change switches which input groups Ergebnisse shows. Only PKV/Beihilfe shows
			// the PKV inputs, Pflicht/Freiwillig shows the GKV inputs, and all other types hide
			// every input group.
			set
			{
				if (value == _Versicherungstyp)
				{
					return;
				}
				_Versicherungstyp = value;
				if (KrankenversicherungConverter.ISPKVOrBeihilfe(_Versicherungstyp))
				{
					Ergebnisse.ZeigePKV = eVisibility.Visible;
					Ergebnisse.ZeigeGKV = eVisibility.Collapsed;
					Ergebnisse.ZeigeKVEingaben = eVisibility.Visible;
				}
				else if (_Versicherungstyp == eKrankenversicherung.Pflicht || _Versicherungstyp == eKrankenversicherung.Freiwillig)
				{
					Ergebnisse.ZeigePKV = eVisibility.Collapsed;
					Ergebnisse.ZeigeGKV = eVisibility.Visible;
					Ergebnisse.ZeigeKVEingaben = eVisibility.Visible;
				}
				else
				{
					Ergebnisse.ZeigePKV = eVisibility.Collapsed;
					Ergebnisse.ZeigeGKV = eVisibility.Collapsed;
					Ergebnisse.ZeigeKVEingaben = eVisibility.Collapsed;
				}
				// Recalculation is requested before the change notification, so listeners see the
				// type after dependent work has been flagged.
				RaiseCalculationNeeded();
				OnPropertyChanged("Versicherungstyp");
			}
		}

		/// <summary>
		/// Zeroes the three PKV contribution fields without notifying and without updating the
		/// totals in Ergebnisse.
		/// </summary>
		internal void ResetPKVBeitraege()
		{
			_PKV_BeitragBasisleistungen = 0.0;
			_PKV_BeitragKomfortleistungen = 0.0;
			_PKV_BeitragPflege = 0.0;
		}

		/// <summary>
		/// Writes fields directly, bypassing the Versicherungstyp setter. As a result, the
		/// visibility flags in Ergebnisse are not switched to the PKV layout.
		/// </summary>
		public void SetKVToNull()
		{
			_Versicherungstyp = eKrankenversicherung.Privat;
			_PKV_BeitragBasisleistungen = 0.0;
			_PKV_BeitragKomfortleistungen = 0.0;
			_PKV_BeitragPflege = 0.0;
			_SteuerfreierArbeitgeberAnteil = true;
		}

		[XMLParser]
		public bool SteuerfreierArbeitgeberAnteil
		{
			get
			{
				return _SteuerfreierArbeitgeberAnteil;
			}
			set
			{
				if (value != _SteuerfreierArbeitgeberAnteil)
				{
					_SteuerfreierArbeitgeberAnteil = value;
					RaiseCalculationNeeded();
					OnPropertyChanged("SteuerfreierArbeitgeberAnteil");
				}
			}
		}

		[XMLParser]
		public eFGKVGrenze FGKVGrenze
		{
			get
			{
				return _FGKVGrenze;
			}
			set
			{
				if (value != _FGKVGrenze)
				{
					_FGKVGrenze = value;
					OnPropertyChanged("FGKVGrenze");
				}
			}
		}

		[XMLParser]
		public bool GGF_KV_In_Gehaltsabrechnung
		{
			get
			{
				return _GGF_KV_In_Gehaltsabrechnung;
			}
			set
			{
				if (value != _GGF_KV_In_Gehaltsabrechnung)
				{
					_GGF_KV_In_Gehaltsabrechnung = value;
					OnPropertyChanged("GGF_KV_In_Gehaltsabrechnung");
				}
			}
		}

		[XMLParser]
		public eFGKVAusweisBeitraege FGKVAuweisenIn
		{
			get
			{
				return _FGKV_AuweisenIn;
			}
			set
			{
				if (value != _FGKV_AuweisenIn)
				{
					_FGKV_AuweisenIn = value;
					OnPropertyChanged("FGKVAuweisenIn");
				}
			}
		}

		[XMLParser]
		public double GKV_Beitragssatz
		{
			get
			{
				return _GKV_Beitragssatz;
			}
			set
			{
				// Bounded at 25 percent.
				MinMaxHelper.CheckMinMax(ref value, 25.0);
				if (value != _GKV_Beitragssatz)
				{
					_GKV_Beitragssatz = value;
					RaiseCalculationNeeded();
					OnPropertyChanged("GKV_Beitragssatz");
				}
				// Runs even when the value is unchanged, so the combined rate in Ergebnisse is
				// refreshed on every assignment.
				Ergebnisse.GKV_BeitragssatzGesamt = GKV_Beitragssatz + GKV_ZusatzbeitragProzent;
			}
		}

		[XMLParser]
		public bool GKV_inkl_KTG
		{
			get
			{
				return _GKV_inkl_KTG;
			}
			set
			{
				if (value != _GKV_inkl_KTG)
				{
					_GKV_inkl_KTG = value;
					OnPropertyChanged("GKV_inkl_KTG");
				}
			}
		}

		[XMLParser(Datentyp = eDatentyp.Prozent)]
		public double GKV_ZusatzbeitragProzent
		{
			get
			{
				return _GKV_ZusatzbeitragProzent;
			}
			set
			{
				// Bounded at 5 percent.
				MinMaxHelper.CheckMinMax(ref value, 5.0);
				if (value != _GKV_ZusatzbeitragProzent)
				{
					_GKV_ZusatzbeitragProzent = value;
					RaiseCalculationNeeded();
					OnPropertyChanged("GKV_ZusatzbeitragProzent");
				}
				// Mirrors the GKV_Beitragssatz setter, so the total is correct whichever of the
				// two rates is set last. For example, 14.6 + 1.7 = 16.3.
				Ergebnisse.GKV_BeitragssatzGesamt = GKV_Beitragssatz + GKV_ZusatzbeitragProzent;
			}
		}

		[XMLParser]
		public double GKV_Zusatzbeitrag
		{
			get
			{
				return _GKV_Zusatzbeitrag;
			}
			set
			{
				// An absolute amount bounded at 2000, as distinct from the percentage in
				// GKV_ZusatzbeitragProzent.
				MinMaxHelper.CheckMinMax(ref value, 2000.0);
				if (value != _GKV_Zusatzbeitrag)
				{
					_GKV_Zusatzbeitrag = value;
					RaiseCalculationNeeded();
					OnPropertyChanged("GKV_Zusatzbeitrag");
				}
			}
		}

		/// <summary>
		/// Fixes the childless flag from outside and disables its editing via Ergebnisse. It writes
		/// the field directly, so it raises neither a notification nor a recalculation, and it
		/// reads _Ergebnisse, which must be non-null.
		/// </summary>
		internal void SetzeKinderlosAb23Fest(bool kinderlos)
		{
			_GKV_KinderlosAb23 = kinderlos;
			_Ergebnisse.KinderlosAb23Enabled = false;
		}

		[XMLParser]
		public bool GKV_KinderlosAb23
		{
			get
			{
				return _GKV_KinderlosAb23;
			}
			set
			{
				if (value != _GKV_KinderlosAb23)
				{
					_GKV_KinderlosAb23 = value;
					RaiseCalculationNeeded();
					OnPropertyChanged("GKV_KinderlosAb23");
				}
			}
		}

		[XMLParser(WriteIfDefaultValue = false)]
		public double PKV_ArbeitgeberZuschuss
		{
			get
			{
				return _PKV_ArbeitgeberZuschuss;
			}
			set
			{
				// WriteIfDefaultValue = false on this and the following PKV amounts presumably
				// lets the XML writer skip zero values.
				MinMaxHelper.CheckMinMax(ref value, 10000.0);
				if (value != _PKV_ArbeitgeberZuschuss)
				{
					_PKV_ArbeitgeberZuschuss = value;
					OnPropertyChanged("PKV_ArbeitgeberZuschuss");
				}
			}
		}

		[XMLParser]
		public bool PKV_AufteilungBasisKomfortBekannt
		{
			get
			{
				return _PKV_AufteilungBasisKomfortBekannt;
			}
			set
			{
				if (value != _PKV_AufteilungBasisKomfortBekannt)
				{
					_PKV_AufteilungBasisKomfortBekannt = value;
					OnPropertyChanged("PKV_AufteilungBasisKomfortBekannt");
				}
			}
		}

		[XMLParser(WriteIfDefaultValue = false)]
		public double PKV_BeitragBasisKomfort
		{
			get
			{
				return _PKV_BeitragBasisKomfort;
			}
			set
			{
				// Bounded at 5000. Like the other contribution setters, it refreshes the PKV
				// totals before requesting recalculation.
				MinMaxHelper.CheckMinMax(ref value, 5000.0);
				if (value != _PKV_BeitragBasisKomfort)
				{
					_PKV_BeitragBasisKomfort = value;
					AktualisierePKVGesamtbeitrag();
					RaiseCalculationNeeded();
					OnPropertyChanged("PKV_BeitragBasisKomfort");
				}
			}
		}

		[XMLParser(WriteIfDefaultValue = false)]
		public double PKV_BeitragBasisleistungen
		{
			get
			{
				return _PKV_BeitragBasisleistungen;
			}
			set
			{
				// Every change to Basis, Komfort or Pflege recomputes the totals in Ergebnisse
				// before the change notification, so bound views read current sums.
				MinMaxHelper.CheckMinMax(ref value, 5000.0);
				if (value != _PKV_BeitragBasisleistungen)
				{
					_PKV_BeitragBasisleistungen = value;
					AktualisierePKVGesamtbeitrag();
					RaiseCalculationNeeded();
					OnPropertyChanged("PKV_BeitragBasisleistungen");
				}
			}
		}

		[XMLParser(WriteIfDefaultValue = false)]
		public double PKV_BeitragKomfortleistungen
		{
			get
			{
				return _PKV_BeitragKomfortleistungen;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 5000.0);
				if (value != _PKV_BeitragKomfortleistungen)
				{
					_PKV_BeitragKomfortleistungen = value;
					AktualisierePKVGesamtbeitrag();
					RaiseCalculationNeeded();
					OnPropertyChanged("PKV_BeitragKomfortleistungen");
				}
			}
		}

		[XMLParser(WriteIfDefaultValue = false)]
		public double PKV_BeitragPflege
		{
			get
			{
				return _PKV_BeitragPflege;
			}
			set
			{
				// Pflege has the lowest bound of the PKV contributions: 500.
				MinMaxHelper.CheckMinMax(ref value, 500.0);
				if (value != _PKV_BeitragPflege)
				{
					_PKV_BeitragPflege = value;
					AktualisierePKVGesamtbeitrag();
					RaiseCalculationNeeded();
					OnPropertyChanged("PKV_BeitragPflege");
				}
			}
		}

		[XMLParser(WriteIfDefaultValue = false)]
		public double PKV_Entlastung_im_Alter
		{
			get
			{
				return _PKV_Entlastung_im_Alter;
			}
			set
			{
				// This setter has no bounds check, unlike the neighbouring amounts.
				if (value != _PKV_Entlastung_im_Alter)
				{
					_PKV_Entlastung_im_Alter = value;
					OnPropertyChanged("PKV_Entlastung_im_Alter");
				}
			}
		}

		[XMLParser(WriteIfDefaultValue = false)]
		public double PKV_Entlastung_KTG
		{
			get
			{
				return _PKV_Entlastung_KTG;
			}
			set
			{
				// Uses an upper bound of 2000 and passes 0.0 as a further argument.
				MinMaxHelper.CheckMinMax(ref value, 2000.0, 0.0);
				if (value != _PKV_Entlastung_KTG)
				{
					_PKV_Entlastung_KTG = value;
					OnPropertyChanged("PKV_Entlastung_KTG");
				}
			}
		}

		[XMLParser(WriteIfDefaultValue = false)]
		public double PKV_Selbstbehalt
		{
			get
			{
				return _PKV_Selbstbehalt;
			}
			set
			{
				// Uses an upper bound of 10000 and passes 0.0 as a further argument.
				MinMaxHelper.CheckMinMax(ref value, 10000.0, 0.0);
				if (value != _PKV_Selbstbehalt)
				{
					_PKV_Selbstbehalt = value;
					OnPropertyChanged("PKV_Selbstbehalt");
				}
			}
		}

		[XMLParser(WriteIfDefaultValue = false)]
		public double PKV_Beitragsrueckerstattung
		{
			get
			{
				return _PKV_Beitragsrueckerstattung;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 10000.0);
				if (value != _PKV_Beitragsrueckerstattung)
				{
					_PKV_Beitragsrueckerstattung = value;
					OnPropertyChanged("PKV_Beitragsrueckerstattung");
				}
			}
		}

		/// <summary>
		/// Returns true when two settings describe the same cover, comparing only the fields
		/// relevant to the shared type. Both arguments must be non-null.
		/// </summary>
		public static bool Vergleich(KV kv1, KV kv2)
		{
			if (kv1.Versicherungstyp != kv2.Versicherungstyp)
			{
				return false;
			}
			// For GKV types only the two rates count. For example, 14.6/1.3 against 14.6/1.5 gives
			// false.
			if (kv1.Versicherungstyp == eKrankenversicherung.Pflicht || kv1.Versicherungstyp == eKrankenversicherung.Freiwillig)
			{
				if (kv1.GKV_Beitragssatz == kv2.GKV_Beitragssatz && kv1.GKV_ZusatzbeitragProzent == kv2.GKV_ZusatzbeitragProzent)
				{
					return true;
				}
				return false;
			}
			if (KrankenversicherungConverter.ISPKVOrBeihilfe(kv1.Versicherungstyp))
			{
				if (kv1.PKV_BeitragBasisleistungen == kv2.PKV_BeitragBasisleistungen && kv1.PKV_BeitragKomfortleistungen == kv2.PKV_BeitragKomfortleistungen && kv1.PKV_BeitragPflege == kv2.PKV_BeitragPflege)
				{
					return true;
				}
				return false;
			}
			// For types without contributions, such as keineAngabe or FamilienMitversicherung, an
			// equal type is enough.
			return true;
		}

		/// <summary>
		/// Zeroes the contribution and surcharge fields without change notifications, leaving the
		/// type and the general GKV rate untouched. It then brings Ergebnisse in line: the combined
		/// rate becomes just _GKV_Beitragssatz, and the PKV totals become 0.
		/// </summary>
		public void Clear()
		{
			_PKV_BeitragBasisleistungen = 0.0;
			_PKV_BeitragKomfortleistungen = 0.0;
			_PKV_BeitragPflege = 0.0;
			_UmlageSatz1 = 0.0;
			_UmlageSatz2 = 0.0;
			_GKV_Zusatzbeitrag = 0.0;
			_GKV_ZusatzbeitragProzent = 0.0;
			_PKV_Beitragsrueckerstattung = 0.0;
			_PKV_Selbstbehalt = 0.0;
			Ergebnisse.GKV_BeitragssatzGesamt = _GKV_Beitragssatz + _GKV_ZusatzbeitragProzent;
			AktualisierePKVGesamtbeitrag();
		}

		/// <summary>
		/// Writes the two totals in order, because the grand total reads the KV subtotal just set.
		/// For example, Basis 300 + Komfort 100 = 400, plus Pflege 50 = 450.
		/// </summary>
		private void AktualisierePKVGesamtbeitrag()
		{
			_Ergebnisse.PKV_BeitragKVGesamt = PKV_BeitragBasisleistungen + PKV_BeitragKomfortleistungen;
			_Ergebnisse.PKV_GesamtBeitrag = _Ergebnisse.PKV_BeitragKVGesamt + PKV_BeitragPflege;
		}

		[XMLParser]
		public double UmlageSatz1
		{
			get
			{
				return _UmlageSatz1;
			}
			set
			{
				// Bounded at 8. Changes here raise no recalculation, only a notification.
				MinMaxHelper.CheckMinMax(ref value, 8.0);
				if (value != _UmlageSatz1)
				{
					_UmlageSatz1 = value;
					OnPropertyChanged("UmlageSatz1");
				}
			}
		}

		[XMLParser]
		public double UmlageSatz2
		{
			get
			{
				return _UmlageSatz2;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 8.0);
				if (value != _UmlageSatz2)
				{
					_UmlageSatz2 = value;
					OnPropertyChanged("UmlageSatz2");
				}
			}
		}

		/// <summary>
		/// The change raises no notification, so bindings on Beschreibung are not told when masking
		/// switches.
		/// </summary>
		public bool Anonymous
		{
			get
			{
				return _anonymous;
			}
			set
			{
				if (_anonymous != value)
				{
					_anonymous = value;
				}
			}
		}

		[XMLParser]
		public double BeihilfeSatz
		{
			get
			{
				return _BeihilfeSatz;
			}
			set
			{
				MinMaxHelper.CheckMinMax(ref value, 100.0);
				if (value != _BeihilfeSatz)
				{
					_BeihilfeSatz = value;
					OnPropertyChanged("BeihilfeSatz");
				}
			}
		}

		[XMLParser]
		public string Beschreibung
		{
			// The masked text comes from StringHelper.GetAnonymousString. The stored field is left
			// as it is.
			get
			{
				if (_anonymous)
				{
					return StringHelper.GetAnonymousString(_Beschreibung);
				}
				return _Beschreibung;
			}
			set
			{
				// Writes are silently dropped while anonymous, keeping the stored description
				// intact.
				if (!_anonymous && value != _Beschreibung)
				{
					_Beschreibung = value;
					OnPropertyChanged("Beschreibung");
				}
			}
		}

		/// <summary>
		/// Sets the type to keineAngabe and takes the extra GKV rate from Rechengroessen for the
		/// current year, replacing the field initializer.
		/// </summary>
		public KV()
		{
			Ergebnisse = new KVErgebnisse();
			_Versicherungstyp = eKrankenversicherung.keineAngabe;
			_GKV_KinderlosAb23 = true;
			_GKV_ZusatzbeitragProzent = Rechengroessen.KV_Zusatzbeitrag(DateTime.Today.Year, 0.0);
		}

		/// <summary>
		/// Creates a GKV configuration, defaulting the type to Pflicht. Fields are set directly, so
		/// no notifications or Ergebnisse updates happen except the creation of Ergebnisse itself.
		/// </summary>
		public KV(double beitragssatzgkv, bool kinderlosab23, eKrankenversicherung Versicherungstyp = eKrankenversicherung.Pflicht)
		{
			Ergebnisse = new KVErgebnisse();
			_Versicherungstyp = Versicherungstyp;
			_GKV_Beitragssatz = beitragssatzgkv;
			_GKV_KinderlosAb23 = kinderlosab23;
			_GKV_ZusatzbeitragProzent = Rechengroessen.KV_Zusatzbeitrag(DateTime.Today.Year, 0.0);
		}

		/// <summary>
		/// Creates a private configuration and computes the PKV totals at once, so Ergebnisse is
		/// consistent from the start.
		/// </summary>
		public KV(double beitragbasisleistungen, double beitragkomfortleistungen, double beitragpflege)
		{
			Ergebnisse = new KVErgebnisse();
			_Versicherungstyp = eKrankenversicherung.Privat;
			_PKV_BeitragBasisleistungen = beitragbasisleistungen;
			_PKV_BeitragKomfortleistungen = beitragkomfortleistungen;
			_PKV_BeitragPflege = beitragpflege;
			_GKV_ZusatzbeitragProzent = Rechengroessen.KV_Zusatzbeitrag(DateTime.Today.Year, 0.0);
			AktualisierePKVGesamtbeitrag();
		}

		/// <summary>
		/// Copies from this instance into kv, covering the type, the GKV rates, the childless flag,
		/// the PKV contributions and the tax flag. It bypasses setters, so kv's Ergebnisse totals
		/// and flags are not refreshed.
		/// </summary>
		public void SetValues(KV kv)
		{
			kv._Versicherungstyp = _Versicherungstyp;
			kv._GKV_Beitragssatz = _GKV_Beitragssatz;
			kv._GKV_KinderlosAb23 = _GKV_KinderlosAb23;
			kv._GKV_Zusatzbeitrag = _GKV_Zusatzbeitrag;
			kv._GKV_ZusatzbeitragProzent = _GKV_ZusatzbeitragProzent;
			kv._PKV_BeitragBasisleistungen = _PKV_BeitragBasisleistungen;
			kv._PKV_BeitragKomfortleistungen = _PKV_BeitragKomfortleistungen;
			kv._PKV_BeitragPflege = _PKV_BeitragPflege;
			kv._SteuerfreierArbeitgeberAnteil = _SteuerfreierArbeitgeberAnteil;
		}

		/// <summary>
		/// Copies this instance's settings into retval, which needs its own non-null Ergebnisse.
		/// Most fields are written directly, without notifications.
		/// </summary>
		public void CopyValues(KV retval)
		{
			retval.Anonymous = Anonymous;
			retval._SteuerfreierArbeitgeberAnteil = _SteuerfreierArbeitgeberAnteil;
			retval._UmlageSatz1 = UmlageSatz1;
			retval._UmlageSatz2 = UmlageSatz2;
			retval._Beschreibung = _Beschreibung;
			retval._FGKV_AuweisenIn = _FGKV_AuweisenIn;
			retval._FGKVGrenze = _FGKVGrenze;
			retval._GGF_KV_In_Gehaltsabrechnung = _GGF_KV_In_Gehaltsabrechnung;
			retval._GKV_Beitragssatz = _GKV_Beitragssatz;
			// This is the one copy made through a setter. Because _GKV_Beitragssatz was written
			// just before, retval's combined rate is computed from both new values.
			retval.GKV_ZusatzbeitragProzent = _GKV_ZusatzbeitragProzent;
			retval._GKV_inkl_KTG = _GKV_inkl_KTG;
			retval._Versicherungstyp = _Versicherungstyp;
			retval._PKV_AufteilungBasisKomfortBekannt = _PKV_AufteilungBasisKomfortBekannt;
			retval._FGKV_BeitragKV = _FGKV_BeitragKV;
			retval._FGKV_BeitragPflege = _FGKV_BeitragPflege;
			retval._PKV_BeitragBasisKomfort = _PKV_BeitragBasisKomfort;
			retval._PKV_ArbeitgeberZuschuss = _PKV_ArbeitgeberZuschuss;
			retval._PKV_BeitragBasisleistungen = _PKV_BeitragBasisleistungen;
			retval._PKV_BeitragKomfortleistungen = _PKV_BeitragKomfortleistungen;
			retval._PKV_BeitragPflege = _PKV_BeitragPflege;
			retval._PKV_Beitragsrueckerstattung = _PKV_Beitragsrueckerstattung;
			retval._PKV_Selbstbehalt = _PKV_Selbstbehalt;
			retval._BeihilfeSatz = BeihilfeSatz;
			// Recomputes retval's PKV totals from the contribution fields copied above.
			retval.AktualisierePKVGesamtbeitrag();
		}

		/// <summary>
		/// MemberwiseClone copies the fields shallowly, so the clone gets its own Ergebnisse copy.
		/// Otherwise both instances would write into one results object. ClearEventHandlers is
		/// called on the clone before it is returned.
		/// </summary>
		public KV DeepCopy()
		{
			KV kV = (KV)MemberwiseClone();
			kV.ClearEventHandlers();
			kV._Ergebnisse = Ergebnisse.DeepCopy();
			return kV;
		}

		/// <summary>
		/// Produces a plain snapshot for internal calculation. The PKV totals come from Ergebnisse,
		/// and the raw _Beschreibung is used regardless of Anonymous.
		/// </summary>
		internal KVIntern ToKVIntern()
		{
			return new KVIntern
			{
				Versicherungstyp = _Versicherungstyp,
				Beschreibung = _Beschreibung,
				PKV_BeitragBasisleistungen = _PKV_BeitragBasisleistungen,
				PKV_BeitragKomfortleistungen = _PKV_BeitragKomfortleistungen,
				PKV_BeitragPflege = _PKV_BeitragPflege,
				PKV_GesamtBeitrag = Ergebnisse.PKV_GesamtBeitrag,
				PKV_BeitragKVGesamt = Ergebnisse.PKV_BeitragKVGesamt,
				GKV_Beitragssatz = _GKV_Beitragssatz,
				GKV_KinderlosAb23 = _GKV_KinderlosAb23,
				GKV_Zusatzbeitrag = _GKV_Zusatzbeitrag,
				GKV_ZusatzbeitragProzent = _GKV_ZusatzbeitragProzent,
				SteuerfreierArbeitgeberAnteil = _SteuerfreierArbeitgeberAnteil,
				UmlageSatz1 = UmlageSatz1,
				UmlageSatz2 = UmlageSatz2,
				FGKVAuweisenIn = _FGKV_AuweisenIn,
				FGKVGrenze = _FGKVGrenze,
				GGF_KV_In_Gehaltsabrechnung = _GGF_KV_In_Gehaltsabrechnung
			};
		}
	}
}
