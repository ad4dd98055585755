using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner;

/// <summary>
/// Display state of one rent or cost entry of the rented-property calculator. bisEnabled tells the
/// screen whether the end date can be entered; a one-off payment has none.
/// </summary>
public sealed class VermieteteImmobilieEingabenZahlungErgebnis : ViewModelBase
{
	private bool _bisEnabled = true;

	public bool bisEnabled
	{
		get { return _bisEnabled; }
		set
		{
			if (value != _bisEnabled)
			{
				_bisEnabled = value;
				OnPropertyChanged("bisEnabled");
			}
		}
	}
}
