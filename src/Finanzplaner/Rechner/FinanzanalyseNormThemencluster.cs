/*
 * Keeps which need areas are selected, plus an AlleThemen switch, and answers two questions from
 * that state. GetAuswahlString lists the selection as text, and GetMoeglicherweiseRelevanz tells
 * whether a finance topic falls outside the selection. The ten flags use setters that raise
 * OnPropertyChanged only on an actual change, and both methods read the backing fields.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Finanzplaner.Rechner
{
	public class FinanzanalyseNormThemencluster : ViewModelBase
	{
		public FinanzanalyseNormThemencluster()
		{
		}

		/// <summary>
		/// Builds "short = long" pairs from BedarfsfeldConverter for every selected area and joins
		/// them with ", ". The order is fixed and differs from the declaration order: Liquiditaet
		/// and Altersvorsorge come before Wohnen and Mobilitaet. AlleThemen is ignored, and an
		/// empty selection gives an empty string.
		/// </summary>
		public string GetAuswahlString()
		{
			List<eBedarfsfeld> lst = new List<eBedarfsfeld>();

			if (_Krankheit) lst.Add(eBedarfsfeld.KrankheitUndPflege);
			if (_Haftung) lst.Add(eBedarfsfeld.HaftungUndRechtsschutzVermoegensschutz);
			if (_Arbeitskraft) lst.Add(eBedarfsfeld.Arbeitskraftverlust);
			if (_Familie) lst.Add(eBedarfsfeld.PartnerKinder);
			if (_Liquiditaet) lst.Add(eBedarfsfeld.LiquiditaetVermoegensbilanz);
			if (_Altersvorsorge) lst.Add(eBedarfsfeld.VorsorgeFuerDasAlter);
			if (_Wohnen) lst.Add(eBedarfsfeld.HausWohnung);
			if (_Mobilitaet) lst.Add(eBedarfsfeld.MobilitaetReisen);
			if (_Sparen) lst.Add(eBedarfsfeld.SparenUndVermoegensbildung);
			if (lst.Count == 0)  return "";
			List<string> lst2 = new List<string>();
			foreach(eBedarfsfeld b in lst)
			{
				lst2.Add(BedarfsfeldConverter.ToShortString(b) + " = " + BedarfsfeldConverter.Convert(b));
			}
			return string.Join(", ", lst2);
		}

		/// <summary>
		/// Returns true when the topic maps to no selected need area, which includes a mapping that
		/// yields none and an empty selection; AlleThemen forces false. Example: a topic mapped to
		/// HausWohnung and MobilitaetReisen gives false with Wohnen selected and true with only
		/// Sparen selected.
		/// </summary>
		public bool GetMoeglicherweiseRelevanz(eFinanzthemaNorm finanzthema)
		{
			if(_AlleThemen) return false;
			foreach (eBedarfsfeld bedarfsfeld in BedarfsfeldConverter.GetBedarfsfelderFromFinanzthemthema(finanzthema))
			{
				// One selected area among the topic's areas is enough to end the search.
				if((bedarfsfeld == eBedarfsfeld.KrankheitUndPflege && _Krankheit)
					|| (bedarfsfeld == eBedarfsfeld.HaftungUndRechtsschutzVermoegensschutz && _Haftung)
					|| (bedarfsfeld == eBedarfsfeld.Arbeitskraftverlust && _Arbeitskraft)
					|| (bedarfsfeld == eBedarfsfeld.PartnerKinder && _Familie)
					|| (bedarfsfeld == eBedarfsfeld.LiquiditaetVermoegensbilanz && _Liquiditaet)
					|| (bedarfsfeld == eBedarfsfeld.VorsorgeFuerDasAlter && _Altersvorsorge)
					|| (bedarfsfeld == eBedarfsfeld.HausWohnung && _Wohnen)
					|| (bedarfsfeld == eBedarfsfeld.MobilitaetReisen && _Mobilitaet)
					|| (bedarfsfeld == eBedarfsfeld.SparenUndVermoegensbildung && _Sparen))
					return false;
			}
			return true;
		}

		/// <summary>
		/// When set, no topic counts as possibly relevant, whatever the area flags say.
		/// </summary>
		bool _AlleThemen;
		[XMLParser(0, 1, "")]
		public bool AlleThemen
		{
			get { return _AlleThemen; }
			set
			{
				if(_AlleThemen == value) return;
				_AlleThemen = value;
				OnPropertyChanged("AlleThemen");
			}
		}

		/// <summary>
		/// The nine area flags have no reset method in this class; they change only through their
		/// setters.
		/// </summary>
		bool _Krankheit;
		[XMLParser(0, 1, "")]
		public bool Krankheit
		{
			get { return _Krankheit; }
			set
			{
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
