/*
 * Holds three relevance filter flags with change-notifying setters: a change stores the value and
 * raises OnPropertyChanged, while an unchanged value does nothing.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
	public class FinanzAnalyseNormFilterRelevanz : ViewModelBase
	{
		public FinanzAnalyseNormFilterRelevanz()
		{
		}

		/// <summary>
		/// Writes the backing fields directly, so clearing the flags raises no change notification.
		/// </summary>
		public void ResetFilters()
		{
			 _ThemaBetrachtetRelevant=false;
			_ThemaBetrachtetNichtRelevant=false;
			_ThemaMoeglicherweisetRelevant=false;
		}

		bool _ThemaBetrachtetRelevant;
		[XMLParser(0, 1, "")]
		public bool ThemaBetrachtetRelevant
		{
			get { return _ThemaBetrachtetRelevant; }
			set
			{
				if(_ThemaBetrachtetRelevant == value) return;
				_ThemaBetrachtetRelevant = value;
				OnPropertyChanged("ThemaBetrachtetRelevant");
			}
		}

		bool _ThemaBetrachtetNichtRelevant;
		[XMLParser(0, 1, "")]
		public bool ThemaBetrachtetNichtRelevant
		{
			get { return _ThemaBetrachtetNichtRelevant; }
			set
			{
				if(_ThemaBetrachtetNichtRelevant == value) return;
				_ThemaBetrachtetNichtRelevant = value;
				OnPropertyChanged("ThemaBetrachtetNichtRelevant");
			}
		}

		bool _ThemaMoeglicherweisetRelevant;
		[XMLParser(0, 1, "")]
		public bool ThemaMoeglicherweisetRelevant
		{
			get { return _ThemaMoeglicherweisetRelevant; }
			set
			{
				if(_ThemaMoeglicherweisetRelevant == value) return;
				_ThemaMoeglicherweisetRelevant = value;
				OnPropertyChanged("ThemaMoeglicherweisetRelevant");
			}
		}
	}
}
