/*
 * Holds the inputs for the revenue calculation as bindable properties: monthly cost amounts, other
 * and existing monthly income, family and tax status, and working time. Each setter stores the
 * value and calls OnPropertyChanged with the property's name only when the value actually differs,
 * so assigning the same value again, as Clear often does, notifies nothing. The calculator reads
 * these properties in Berechnen and multiplies the monetary ones by 12.
 */
#region Imports

using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

#endregion Imports

namespace Finanzplaner.Rechner
{
	public sealed class KostenVersicherungsmaklerEingaben : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// These monthly amounts have no range check in their setters, so negative values pass
		/// straight into the sums.
		/// </summary>
		private double bgaKfz;

		private double bgaTechnik;

		private double bgaBuero;

		private double softwaremiete;

		private double weiterbildung;

		private double marketing;

		private double kvPflege;

		private double altersvorsorge;

		private double mieteWohnen;

		private double lebenshaltung;

		private double sonstigeVersicherungen;

		private double altersversorgungSchicht3PlusBU;

		private double sparenFuerAnschaffungen;

		private double steuernAufEigennutzungKfz;

		/// <summary>
		/// The calculator subtracts twelve times this from the gross requirement.
		/// </summary>
		private double nettoAusAnderenQuellen;

		/// <summary>
		/// This field backs the vorhandeneEinnahmenAusBestand property, whose name differs from it.
		/// </summary>
		private double vorhandeneEinnahmen;

		private bool verheiratet;

		/// <summary>
		/// Stored as double, so fractional values are accepted and handed to the tax settings as
		/// they are.
		/// </summary>
		private double anzahlKinder;

		/// <summary>
		/// Defaults to false here, while the calculator's Clear sets it to true.
		/// </summary>
		private bool kirchensteuerpflichtig;

		/// <summary>
		/// These initialisers match the state, day and hour values that the calculator's Clear
		/// sets, so a freshly built object already has 230 × 8 = 1840 working hours.
		/// </summary>
		private eBundesland bundesland = eBundesland.NordrheinWestfalen;

		private int arbeitstageProJahr = 230;

		private int arbeitsstundenProTag = 8;

		#endregion Fields

		#region Constructors

		public KostenVersicherungsmaklerEingaben()
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The string passed to OnPropertyChanged must match the property name exactly; renaming
		/// the property without the literal leaves bindings unaware of changes.
		/// </summary>
		[XMLParser(0, 1, "")]
		public double BGA_KFZ
		{
			get
			{
				return bgaKfz;
			}

			set
			{
				// Because != is used on a double, NaN never equals itself, so assigning NaN raises
				// a notification every time.
				if (value != bgaKfz)
				{
					bgaKfz = value;
					OnPropertyChanged("BGA_KFZ");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double BGA_Technik
		{
			get
			{
				return bgaTechnik;
			}

			set
			{
				if (value != bgaTechnik)
				{
					bgaTechnik = value;
					OnPropertyChanged("BGA_Technik");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double BGA_Buero
		{
			get
			{
				return bgaBuero;
			}

			set
			{
				if (value != bgaBuero)
				{
					bgaBuero = value;
					OnPropertyChanged("BGA_Buero");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double Softwaremiete
		{
			get
			{
				return softwaremiete;
			}

			set
			{
				if (value != softwaremiete)
				{
					softwaremiete = value;
					OnPropertyChanged("Softwaremiete");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double Weiterbildung
		{
			get
			{
				return weiterbildung;
			}

			set
			{
				if (value != weiterbildung)
				{
					weiterbildung = value;
					OnPropertyChanged("Weiterbildung");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double Marketing
		{
			get
			{
				return marketing;
			}

			set
			{
				if (value != marketing)
				{
					marketing = value;
					OnPropertyChanged("Marketing");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double KVPflege
		{
			get
			{
				return kvPflege;
			}

			set
			{
				if (value != kvPflege)
				{
					kvPflege = value;
					OnPropertyChanged("KVPflege");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double Altersvorsorge
		{
			get
			{
				return altersvorsorge;
			}

			set
			{
				if (value != altersvorsorge)
				{
					altersvorsorge = value;
					OnPropertyChanged("Altersvorsorge");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double MieteWohnen
		{
			get
			{
				return mieteWohnen;
			}

			set
			{
				if (value != mieteWohnen)
				{
					mieteWohnen = value;
					OnPropertyChanged("MieteWohnen");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double Lebenshaltung
		{
			get
			{
				return lebenshaltung;
			}

			set
			{
				if (value != lebenshaltung)
				{
					lebenshaltung = value;
					OnPropertyChanged("Lebenshaltung");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double SonstigeVersicherungen
		{
			get
			{
				return sonstigeVersicherungen;
			}

			set
			{
				if (value != sonstigeVersicherungen)
				{
					sonstigeVersicherungen = value;
					OnPropertyChanged("SonstigeVersicherungen");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double AltersversorgungSchicht3PlusBU
		{
			get
			{
				return altersversorgungSchicht3PlusBU;
			}

			set
			{
				if (value != altersversorgungSchicht3PlusBU)
				{
					altersversorgungSchicht3PlusBU = value;
					OnPropertyChanged("AltersversorgungSchicht3PlusBU");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double SparenFuerAnschaffungen
		{
			get
			{
				return sparenFuerAnschaffungen;
			}

			set
			{
				if (value != sparenFuerAnschaffungen)
				{
					sparenFuerAnschaffungen = value;
					OnPropertyChanged("SparenFuerAnschaffungen");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double SteuernAufEigennutzungKFZ
		{
			get
			{
				return steuernAufEigennutzungKfz;
			}

			set
			{
				if (value != steuernAufEigennutzungKfz)
				{
					steuernAufEigennutzungKfz = value;
					OnPropertyChanged("SteuernAufEigennutzungKFZ");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double NettoAusAnderenQuellen
		{
			get
			{
				return nettoAusAnderenQuellen;
			}

			set
			{
				if (value != nettoAusAnderenQuellen)
				{
					nettoAusAnderenQuellen = value;
					OnPropertyChanged("NettoAusAnderenQuellen");
				}
			}
		}

		/// <summary>
		/// The notification string repeats this lower-case name, so both must change together.
		/// </summary>
		[XMLParser(0, 1, "")]
		public double vorhandeneEinnahmenAusBestand
		{
			get
			{
				return vorhandeneEinnahmen;
			}

			set
			{
				if (value != vorhandeneEinnahmen)
				{
					vorhandeneEinnahmen = value;
					OnPropertyChanged("vorhandeneEinnahmenAusBestand");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public bool Verheiratet
		{
			get
			{
				return verheiratet;
			}

			set
			{
				if (value != verheiratet)
				{
					verheiratet = value;
					OnPropertyChanged("Verheiratet");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double AnzahlKinder
		{
			get
			{
				return anzahlKinder;
			}

			set
			{
				if (value != anzahlKinder)
				{
					anzahlKinder = value;
					OnPropertyChanged("AnzahlKinder");
				}
			}
		}

		/// <summary>
		/// Passed unchanged to the tax settings; the enum comparison notifies only on a real
		/// change.
		/// </summary>
		[XMLParser(0, 1, "")]
		public eBundesland Bundesland
		{
			get
			{
				return bundesland;
			}

			set
			{
				if (value != bundesland)
				{
					bundesland = value;
					OnPropertyChanged("Bundesland");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public bool Kirchensteuerpflichtig
		{
			get
			{
				return kirchensteuerpflichtig;
			}

			set
			{
				if (value != kirchensteuerpflichtig)
				{
					kirchensteuerpflichtig = value;
					OnPropertyChanged("Kirchensteuerpflichtig");
				}
			}
		}

		/// <summary>
		/// Days and hours are multiplied together as the divisor for the hourly rate. A zero in
		/// either makes the calculator report a rate of 0.
		/// </summary>
		[XMLParser(0, 1, "")]
		public int ArbeitstageProJahr
		{
			get
			{
				return arbeitstageProJahr;
			}

			set
			{
				if (value != arbeitstageProJahr)
				{
					arbeitstageProJahr = value;
					OnPropertyChanged("ArbeitstageProJahr");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public int ArbeitsstundenProTag
		{
			get
			{
				return arbeitsstundenProTag;
			}

			set
			{
				if (value != arbeitsstundenProTag)
				{
					arbeitsstundenProTag = value;
					OnPropertyChanged("ArbeitsstundenProTag");
				}
			}
		}

		#endregion Properties
	}
}
