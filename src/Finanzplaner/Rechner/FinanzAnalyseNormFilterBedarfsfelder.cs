/*
 * Holds nine on/off filter flags, one per need area, and each property carries an XMLParser
 * attribute. Each setter stores the value and raises OnPropertyChanged with the property's name,
 * but only when the value actually changes, so setting the same value again notifies nobody.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
	public class FinanzAnalyseNormFilterBedarfsfelder : ViewModelBase
	{
		public FinanzAnalyseNormFilterBedarfsfelder()
		{
		}

		/// <summary>
		/// Clears all nine flags through the backing fields, so no change notification is raised
		/// and listeners keep the old values until they read the properties again.
		/// </summary>
		public void Reset()
		{
			_Krankheit = false;
			_Haftung = false;
			_Arbeitskraft = false;
			_Familie = false;
			_Mobilitaet = false;
			_Wohnen = false;
			_Liquiditaet = false;
			_Altersvorsorge = false;
			_Sparen = false;
		}
		bool _Krankheit;
		[XMLParser(0, 1, "")]
		public bool Krankheit
		{
			get { return _Krankheit; }
			set
			{
				// The early return on an unchanged value keeps redundant notifications out; the
				// other eight properties follow the same pattern.
				if(_Krankheit == value) return;
				_Krankheit = value;
				OnPropertyChanged("Krankheit");
			}
		}

		bool _Haftung;
		[XMLParser(0, 1, "")]
		public bool Haftung
		{
			get { return _Haftung; }
			set
			{
				if(_Haftung == value) return;
				_Haftung = value;
				OnPropertyChanged("Haftung");
			}
		}

		bool _Arbeitskraft;
		[XMLParser(0, 1, "")]
		public bool Arbeitskraft
		{
			get { return _Arbeitskraft; }
			set
			{
				if(_Arbeitskraft == value) return;
				_Arbeitskraft = value;
				OnPropertyChanged("Arbeitskraft");
			}
		}

		bool _Familie;
		[XMLParser(0, 1, "")]
		public bool Familie
		{
			get { return _Familie; }
			set
			{
				if(_Familie == value) return;
				_Familie = value;
				OnPropertyChanged("Familie");
			}
		}

		bool _Mobilitaet;
		[XMLParser(0, 1, "")]
		public bool Mobilitaet
		{
			get { return _Mobilitaet; }
			set
			{
				if(_Mobilitaet == value) return;
				_Mobilitaet = value;
				OnPropertyChanged("Mobilitaet");
			}
		}

		bool _Wohnen;
		[XMLParser(0, 1, "")]
		public bool Wohnen
		{
			get { return _Wohnen; }
			set
			{
				if(_Wohnen == value) return;
				_Wohnen = value;
				OnPropertyChanged("Wohnen");
			}
		}

		bool _Liquiditaet;
		[XMLParser(0, 1, "")]
		public bool Liquiditaet
		{
			get { return _Liquiditaet; }
			set
			{
				if(_Liquiditaet == value) return;
				_Liquiditaet = value;
				OnPropertyChanged("Liquiditaet");
			}
		}

		bool _Altersvorsorge;
		[XMLParser(0, 1, "")]
		public bool Altersvorsorge
		{
			get { return _Altersvorsorge; }
			set
			{
				if(_Altersvorsorge == value) return;
				_Altersvorsorge = value;
				OnPropertyChanged("Altersvorsorge");
			}
		}

		bool _Sparen;
		[XMLParser(0, 1, "")]
		public bool Sparen
		{
			get { return _Sparen; }
			set
			{
				if(_Sparen == value) return;
				_Sparen = value;
				OnPropertyChanged("Sparen");
			}
		}
	}
}
