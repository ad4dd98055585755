/*
 * Holds the answers that Vollmachten.Berechnen reads: which life areas apply, whether a trusted
 * person exists, which documents are wanted, and free notes. Each property carries XMLParser(0, 1,
 * "") and raises a change notification through ViewModelBase only when its value actually changes.
 * Zuruecksetzen puts every answer back to its starting value, and Vollmachten calls it on reset
 * and before loading its sample.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
	/// <summary>
	/// Vollmachten reads the area flags to choose which boxes to show, and the document flags to
	/// sort each shown document into wanted or not wanted.
	/// </summary>
	public sealed class VollmachtenEingaben : ViewModelBase
	{
		public VollmachtenEingaben()
		{

		}


		/// <summary>
		/// This flag and the other area flags, Alltagsangelegenheiten, UnternehmenBetriebVorhanden,
		/// MinderjaehrigeKinder and NachlassTestament, each add one to the area count in Berechnen
		/// when true.
		/// </summary>
		private bool _SchwereKrankheitenSterbeProzess;
		[XMLParser(0, 1, "")]
		public bool SchwereKrankheitenSterbeProzess
		{
			get
			{
				return _SchwereKrankheitenSterbeProzess;
			}
			set
			{
				// Because the setter compares first, assigning the current value raises no
				// PropertyChanged, so a reset notifies only the properties that differed; every
				// setter here follows this pattern.
				if (value != _SchwereKrankheitenSterbeProzess)
				{
					_SchwereKrankheitenSterbeProzess = value;
					OnPropertyChanged("SchwereKrankheitenSterbeProzess");
				}
			}
		}

		/// <summary>
		/// Read only while SchwereKrankheitenSterbeProzess is true; it then decides whether the
		/// organ donation box is shown.
		/// </summary>
		private bool _Organspende;
		[XMLParser(0, 1, "")]
		public bool Organspende
		{
			get
			{
				return _Organspende;
			}
			set
			{
				if (value != _Organspende)
				{
					_Organspende = value;
					OnPropertyChanged("Organspende");
				}
			}
		}

		private bool _OrganspendeVerfuegung;
		[XMLParser(0, 1, "")]
		public bool OrganspendeVerfuegung
		{
			get
			{
				return _OrganspendeVerfuegung;
			}
			set
			{
				if (value != _OrganspendeVerfuegung)
				{
					_OrganspendeVerfuegung = value;
					OnPropertyChanged("OrganspendeVerfuegung");
				}
			}
		}

		private bool _Alltagsangelegenheiten;
		[XMLParser(0, 1, "")]
		public bool Alltagsangelegenheiten
		{
			get
			{
				return _Alltagsangelegenheiten;
			}
			set
			{
				if (value != _Alltagsangelegenheiten)
				{
					_Alltagsangelegenheiten = value;
					OnPropertyChanged("Alltagsangelegenheiten");
				}
			}
		}

		/// <summary>
		/// Starts as unbekannt, so Berechnen shows both the Vorsorgevollmacht and the
		/// Betreuungsverfügung box when Alltagsangelegenheiten is set.
		/// </summary>
		private eJaNeinUnbekannt _VertrauenesPersonVorhanden = eJaNeinUnbekannt.unbekannt;
		[XMLParser(0, 1, "")]
		public eJaNeinUnbekannt VertrauenesPersonVorhanden
		{
			get
			{
				return _VertrauenesPersonVorhanden;
			}
			set
			{
				if (value != _VertrauenesPersonVorhanden)
				{
					_VertrauenesPersonVorhanden = value;
					OnPropertyChanged("VertrauenesPersonVorhanden");
				}
			}
		}

		private bool _MinderjaehrigeKinder;
		[XMLParser(0, 1, "")]
		public bool MinderjaehrigeKinder
		{
			get
			{
				return _MinderjaehrigeKinder;
			}
			set
			{
				if (value != _MinderjaehrigeKinder)
				{
					_MinderjaehrigeKinder = value;
					OnPropertyChanged("MinderjaehrigeKinder");
				}
			}
		}

		private bool _NachlassTestament;
		[XMLParser(0, 1, "")]
		public bool NachlassTestament
		{
			get
			{
				return _NachlassTestament;
			}
			set
			{
				if (value != _NachlassTestament)
				{
					_NachlassTestament = value;
					OnPropertyChanged("NachlassTestament");
				}
			}
		}

		private bool _UnternehmenBetriebVorhanden;
		[XMLParser(0, 1, "")]
		public bool UnternehmenBetriebVorhanden
		{
			get
			{
				return _UnternehmenBetriebVorhanden;
			}
			set
			{
				if (value != _UnternehmenBetriebVorhanden)
				{
					_UnternehmenBetriebVorhanden = value;
					OnPropertyChanged("UnternehmenBetriebVorhanden");
				}
			}
		}

		/// <summary>
		/// In Berechnen this and the other document flags, OrganspendeVerfuegung included, don't
		/// change which boxes appear; they only decide whether a shown document goes into the
		/// wanted or the not-wanted list.
		/// </summary>
		private bool _Vorsorgevollmacht;
		[XMLParser(0, 1, "")]
		public bool Vorsorgevollmacht
		{
			get
			{
				return _Vorsorgevollmacht;
			}
			set
			{
				if (value != _Vorsorgevollmacht)
				{
					_Vorsorgevollmacht = value;
					OnPropertyChanged("Vorsorgevollmacht");
				}
			}
		}

		private bool _Betreuungsverfuegung;
		[XMLParser(0, 1, "")]
		public bool Betreuungsverfuegung
		{
			get
			{
				return _Betreuungsverfuegung;
			}
			set
			{
				if (value != _Betreuungsverfuegung)
				{
					_Betreuungsverfuegung = value;
					OnPropertyChanged("Betreuungsverfuegung");
				}
			}
		}

		private bool _Patientenverfuegung;
		[XMLParser(0, 1, "")]
		public bool Patientenverfuegung
		{
			get
			{
				return _Patientenverfuegung;
			}
			set
			{
				if (value != _Patientenverfuegung)
				{
					_Patientenverfuegung = value;
					OnPropertyChanged("Patientenverfuegung");
				}
			}
		}

		private bool _Unternehmervollmacht;
		[XMLParser(0, 1, "")]
		public bool Unternehmervollmacht
		{
			get
			{
				return _Unternehmervollmacht;
			}
			set
			{
				if (value != _Unternehmervollmacht)
				{
					_Unternehmervollmacht = value;
					OnPropertyChanged("Unternehmervollmacht");
				}
			}
		}

		private bool _Sorgerechtsverfuegung;
		[XMLParser(0, 1, "")]
		public bool Sorgerechtsverfuegung
		{
			get
			{
				return _Sorgerechtsverfuegung;
			}
			set
			{
				if (value != _Sorgerechtsverfuegung)
				{
					_Sorgerechtsverfuegung = value;
					OnPropertyChanged("Sorgerechtsverfuegung");
				}
			}
		}

		private bool _Testament;
		[XMLParser(0, 1, "")]
		public bool Testament
		{
			get
			{
				return _Testament;
			}
			set
			{
				if (value != _Testament)
				{
					_Testament = value;
					OnPropertyChanged("Testament");
				}
			}
		}

		/// <summary>
		/// Starts as an empty string, the same value Zuruecksetzen restores.
		/// </summary>
		private string _Notizen = string.Empty;
		[XMLParser(0, 1, "")]
		public string Notizen
		{
			get
			{
				return _Notizen;
			}
			set
			{
				if (value != _Notizen)
				{
					_Notizen = value;
					OnPropertyChanged("Notizen");
				}
			}
		}

		/// <summary>
		/// Restores the starting values: every bool false, VertrauenesPersonVorhanden unbekannt and
		/// Notizen empty. Vollmachten.Reset and SetzeBeispiel call it.
		/// </summary>
		internal void Zuruecksetzen()
		{
			Alltagsangelegenheiten = false;
			Vorsorgevollmacht = false;
			UnternehmenBetriebVorhanden = false;
			NachlassTestament = false;
			MinderjaehrigeKinder = false;
			Betreuungsverfuegung = false;
			SchwereKrankheitenSterbeProzess = false;
			VertrauenesPersonVorhanden = eJaNeinUnbekannt.unbekannt;
			Organspende = false;
			OrganspendeVerfuegung = false;
			Betreuungsverfuegung = false;
			Patientenverfuegung = false;
			Unternehmervollmacht = false;
			Sorgerechtsverfuegung = false;
			Testament = false;
			Notizen = string.Empty;
		}
	}
}
