/*
 * Bindable input set for a rental property's depreciation. Each setter stores the value and raises
 * a change notification only when the value differs.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner;

public class VermieteteImmobilieEingabeAbschreibung : ViewModelBase
{
	private bool _Aktiv;

	private double _AbschreibungsHoehe;

	private eAbschreibungsart _AbschreibungsArt;

	/// <summary>
	/// Defaults to 6 and is not reset by Clear.
	/// </summary>
	private int _DauerDegressiveAbschreibung = 6;

	private DateTime _AbschreibungsBeginn = DateTime.MinValue;

	private bool _AbschreibungJahresanteiligVerrechnen = true;

	[XMLParser(0, 1, "")]
	public bool Aktiv
	{
		get { return _Aktiv; }
		set
		{
			if (value != _Aktiv)
			{
				_Aktiv = value;
				OnPropertyChanged("Aktiv");
			}
		}
	}

	/// <summary>
	/// Writes the backing fields directly, so no change notifications are raised from here;
	/// DauerDegressiveAbschreibung keeps its current value.
	/// </summary>
	public void Clear()
	{
		_Aktiv = false;
		_AbschreibungsArt = eAbschreibungsart.linear20;
		_AbschreibungsHoehe = 0.0;
		_AbschreibungsBeginn = DateTime.MinValue;
		_AbschreibungJahresanteiligVerrechnen = true;
	}

	[XMLParser(0, 1, "")]
	public double AbschreibungsHoehe
	{
		get { return _AbschreibungsHoehe; }
		set
		{
			if (value != _AbschreibungsHoehe)
			{
				_AbschreibungsHoehe = value;
				OnPropertyChanged("AbschreibungsHoehe");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public eAbschreibungsart AbschreibungsArt
	{
		get { return _AbschreibungsArt; }
		set
		{
			if (value != _AbschreibungsArt)
			{
				_AbschreibungsArt = value;
				OnPropertyChanged("AbschreibungsArt");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public int DauerDegressiveAbschreibung
	{
		get { return _DauerDegressiveAbschreibung; }
		set
		{
			// The value is passed by reference together with 33, so the helper can adjust it
			// before the comparison; whether a notification fires depends on the adjusted value,
			// not on the raw input.
			MinMaxHelper.CheckMinMax(ref value, 33);
			if (_DauerDegressiveAbschreibung != value)
			{
				_DauerDegressiveAbschreibung = value;
				OnPropertyChanged("DauerDegressiveAbschreibung");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public DateTime AbschreibungsBeginn
	{
		get { return _AbschreibungsBeginn; }
		set
		{
			if (value != _AbschreibungsBeginn)
			{
				_AbschreibungsBeginn = value;
				OnPropertyChanged("AbschreibungsBeginn");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public bool AbschreibungJahresanteiligVerrechnen
	{
		get { return _AbschreibungJahresanteiligVerrechnen; }
		set
		{
			if (value != _AbschreibungJahresanteiligVerrechnen)
			{
				_AbschreibungJahresanteiligVerrechnen = value;
				OnPropertyChanged("AbschreibungJahresanteiligVerrechnen");
			}
		}
	}
}
