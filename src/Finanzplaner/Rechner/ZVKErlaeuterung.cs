/*
 * Carries eighteen ZVK-related numbers and one label string for display. Unlike the input class,
 * its setters assign without calling OnPropertyChanged, so a bound view sees new values only when
 * it reads them again. Clear zeroes every stored property and CopyValues writes every stored
 * property into another instance; ZeigePauschalversteuert is derived on each read.
 */
#region Imports

using Finanzplaner.ViewModel;

#endregion Imports

namespace Finanzplaner.Rechner
{
	public sealed class ZVKErlaeuterung : ViewModelBase
	{
		#region Fields

		private double pflichtigesEntgelt;

		private double anZusatzbeitrag;

		private double agZusatzbeitrag;

		private double anBeitrag;

		private double agBeitrag;

		private double anSatz;

		private double agSatz;

		private double anSatzKapitaldeckung;

		private double agSatzKapitaldeckung;

		private double freibetrag;

		private double pauschalversteuert;

		private double individuellVersteuert;

		private double beitragSatz3;

		/// <summary>
		/// This is the only non-numeric value; Clear sets it to an empty string, not null.
		/// </summary>
		private string beschriftungHB2;

		private double beitrag2;

		private double freibetragHB2;

		private double grenzbetrag;

		private double hb1;

		private double hb2;

		#endregion Fields

		#region Constructors

		public ZVKErlaeuterung()
		{
		}

		#endregion Constructors

		#region Properties

		public double ZVK_pflichtiges_Entgelt
		{
			get
			{
				return pflichtigesEntgelt;
			}

			set
			{
				pflichtigesEntgelt = value;
			}
		}

		public double ZVK_AN_Zusatzbeitrag
		{
			get
			{
				return anZusatzbeitrag;
			}

			set
			{
				anZusatzbeitrag = value;
			}
		}

		public double ZVK_AG_Zusatzbeitrag
		{
			get
			{
				return agZusatzbeitrag;
			}

			set
			{
				agZusatzbeitrag = value;
			}
		}

		public double ZVK_AN_Beitrag
		{
			get
			{
				return anBeitrag;
			}

			set
			{
				anBeitrag = value;
			}
		}

		public double ZVK_AG_Beitrag
		{
			get
			{
				return agBeitrag;
			}

			set
			{
				agBeitrag = value;
			}
		}

		public double ZVK_AN_Satz
		{
			get
			{
				return anSatz;
			}

			set
			{
				anSatz = value;
			}
		}

		public double ZVK_AG_Satz
		{
			get
			{
				return agSatz;
			}

			set
			{
				agSatz = value;
			}
		}

		public double ZVK_AN_SatzKapitaldeckung
		{
			get
			{
				return anSatzKapitaldeckung;
			}

			set
			{
				anSatzKapitaldeckung = value;
			}
		}

		public double ZVK_AG_SatzKapitaldeckung
		{
			get
			{
				return agSatzKapitaldeckung;
			}

			set
			{
				agSatzKapitaldeckung = value;
			}
		}

		public double ZVK_Freibetrag
		{
			get
			{
				return freibetrag;
			}

			set
			{
				freibetrag = value;
			}
		}

		/// <summary>
		/// ZeigePauschalversteuert reads this value. Assigning it changes that property's result
		/// without a notification for either one.
		/// </summary>
		public double ZVK_pauschalversteuert
		{
			get
			{
				return pauschalversteuert;
			}

			set
			{
				pauschalversteuert = value;
			}
		}

		/// <summary>
		/// Computed on every read with no backing field. Exactly 0 collapses the element, and any
		/// other value, negative included, shows it.
		/// </summary>
		public eVisibility ZeigePauschalversteuert
		{
			get
			{
				if (ZVK_pauschalversteuert == 0)
				{
					return eVisibility.Collapsed;
				}
				return eVisibility.Visible;
			}
		}

		public double ZVK_individuellVersteuert
		{
			get
			{
				return individuellVersteuert;
			}

			set
			{
				individuellVersteuert = value;
			}
		}

		public double beitragSatz3SvEV
		{
			get
			{
				return beitragSatz3;
			}

			set
			{
				beitragSatz3 = value;
			}
		}

		public string BeschriftungHB2
		{
			get
			{
				return beschriftungHB2;
			}

			set
			{
				beschriftungHB2 = value;
			}
		}

		public double Beitrag2
		{
			get
			{
				return beitrag2;
			}

			set
			{
				beitrag2 = value;
			}
		}

		public double FreibetragHB2
		{
			get
			{
				return freibetragHB2;
			}

			set
			{
				freibetragHB2 = value;
			}
		}

		public double Grenzbetrag
		{
			get
			{
				return grenzbetrag;
			}

			set
			{
				grenzbetrag = value;
			}
		}

		public double HB1
		{
			get
			{
				return hb1;
			}

			set
			{
				hb1 = value;
			}
		}

		public double HB2
		{
			get
			{
				return hb2;
			}

			set
			{
				hb2 = value;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Resets each stored value, BeschriftungHB2 to an empty string and the rest to 0, which
		/// also makes ZeigePauschalversteuert return Collapsed.
		/// </summary>
		public void Clear()
		{
			Beitrag2 = 0;
			ZVK_pflichtiges_Entgelt = 0;
			ZVK_AN_Zusatzbeitrag = 0;
			ZVK_AG_Zusatzbeitrag = 0;
			ZVK_AN_Beitrag = 0;
			ZVK_AG_Beitrag = 0;
			beitragSatz3SvEV = 0;
			ZVK_AN_Satz = 0;
			ZVK_AG_Satz = 0;
			ZVK_AN_SatzKapitaldeckung = 0;
			ZVK_AG_SatzKapitaldeckung = 0;
			ZVK_Freibetrag = 0;
			ZVK_pauschalversteuert = 0;
			ZVK_individuellVersteuert = 0;
			BeschriftungHB2 = string.Empty;
			FreibetragHB2 = 0;
			HB1 = 0;
			HB2 = 0;
			Grenzbetrag = 0;
		}

		/// <summary>
		/// Copies from this instance into retval, overwriting each stored property of the target;
		/// the derived visibility follows on its own. A null target throws on the first assignment.
		/// A property added to the class must be added here and in Clear as well.
		/// </summary>
		public void CopyValues(ZVKErlaeuterung retval)
		{
			retval.ZVK_pflichtiges_Entgelt = ZVK_pflichtiges_Entgelt;
			retval.ZVK_AN_Zusatzbeitrag = ZVK_AN_Zusatzbeitrag;
			retval.ZVK_AG_Zusatzbeitrag = ZVK_AG_Zusatzbeitrag;
			retval.ZVK_AN_Beitrag = ZVK_AN_Beitrag;
			retval.ZVK_AG_Beitrag = ZVK_AG_Beitrag;
			retval.ZVK_AN_Satz = ZVK_AN_Satz;
			retval.ZVK_AG_Satz = ZVK_AG_Satz;
			retval.beitragSatz3SvEV = beitragSatz3SvEV;
			retval.ZVK_AN_SatzKapitaldeckung = ZVK_AN_SatzKapitaldeckung;
			retval.ZVK_AG_SatzKapitaldeckung = ZVK_AG_SatzKapitaldeckung;
			retval.ZVK_Freibetrag = ZVK_Freibetrag;
			retval.ZVK_pauschalversteuert = ZVK_pauschalversteuert;
			retval.ZVK_individuellVersteuert = ZVK_individuellVersteuert;
			retval.Beitrag2 = Beitrag2;
			retval.BeschriftungHB2 = BeschriftungHB2;
			retval.FreibetragHB2 = FreibetragHB2;
			retval.HB1 = HB1;
			retval.HB2 = HB2;
			retval.Grenzbetrag = Grenzbetrag;
		}

		#endregion Methods
	}
}
