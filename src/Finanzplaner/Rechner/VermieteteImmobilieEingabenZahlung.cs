/*
 * Bindable entry for one payment of a rented property, usable as a list element. Change-tracked
 * setters hold the period, amount, growth rate and tax-deductible share. The Zahlungsweise setter
 * writes to the Ergebnisse object that the constructor creates, switching whether the end date can
 * be edited. Clear and Add work on the amount alone, so one entry can serve as a running total.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner;

public sealed class VermieteteImmobilieEingabenZahlung : ViewModelBaseAskDelete, IListElement
{
	private int _ID;

	private string _ExternalID;

	/// <summary>
	/// Each instance gets a fresh GUID string, so a new entry has its own identifier until another
	/// one is assigned through FP24ID.
	/// </summary>
	private string _FP24ID = Guid.NewGuid().ToString();

	private VermieteteImmobilieEingabenZahlungErgebnis _Ergebnisse;

	private bool _Aktiv = true;

	private DateTime _von = DateTime.MinValue;

	private DateTime _bis = DateTime.MinValue;

	private double _Betrag;

	private double _Dynamik;

	private eZahlungsweise _Zahlungsweise = eZahlungsweise.Monat;

	private string _Beschreibung = string.Empty;

	/// <summary>
	/// Kept between 0 and 100 when set through SteuerlichAbzugsfaehig; writing this public field
	/// directly bypasses both that limit and the notification.
	/// </summary>
	public double _SteuerlichAbzugsfaehig = 100.0;

	private int _DynamikIntervall = 1;

	private int _Abschreibungsdauer = 1;

	public int ID
	{
		get { return _ID; }
		set { _ID = value; }
	}

	public string FP24ID
	{
		get { return _FP24ID; }
		set { _FP24ID = value; }
	}

	public string ExternalID
	{
		get { return _ExternalID; }
		set { _ExternalID = value; }
	}

	public VermieteteImmobilieEingabenZahlungErgebnis Ergebnisse
	{
		get { return _Ergebnisse; }
		set { _Ergebnisse = value; }
	}

	public VermieteteImmobilieEingabenZahlung()
	{
		Ergebnisse = new VermieteteImmobilieEingabenZahlungErgebnis();
	}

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

	[XMLParser(0, 1, "")]
	public DateTime von
	{
		get { return _von; }
		set
		{
			if (value != _von)
			{
				_von = value;
				OnPropertyChanged("von");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public DateTime bis
	{
		get { return _bis; }
		set
		{
			if (value != _bis)
			{
				_bis = value;
				OnPropertyChanged("bis");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public eZahlungsweise Zahlungsweise
	{
		get { return _Zahlungsweise; }
		set
		{
			if (value != _Zahlungsweise)
			{
				_Zahlungsweise = value;
				// For Einmal the bis input is disabled, and for every other mode it is enabled.
				// This reads Ergebnisse, which the constructor sets, so Ergebnisse must not be
				// null when this runs.
				if (_Zahlungsweise == eZahlungsweise.Einmal)
				{
					Ergebnisse.bisEnabled = false;
				}
				else
				{
					Ergebnisse.bisEnabled = true;
				}
				OnPropertyChanged("Zahlungsweise");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public string Beschreibung
	{
		get { return _Beschreibung; }
		set
		{
			if (value != _Beschreibung)
			{
				_Beschreibung = value;
				OnPropertyChanged("Beschreibung");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public double SteuerlichAbzugsfaehig
	{
		get { return _SteuerlichAbzugsfaehig; }
		set
		{
			// Out-of-range input is clamped before the comparison: -5 becomes 0 and 150 becomes
			// 100. A notification fires only if the clamped value differs from the stored one.
			if (value < 0.0)
			{
				value = 0.0;
			}
			else if (value > 100.0)
			{
				value = 100.0;
			}
			if (value != _SteuerlichAbzugsfaehig)
			{
				_SteuerlichAbzugsfaehig = value;
				OnPropertyChanged("SteuerlichAbzugsfaehig");
			}
		}
	}

	[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
	public double Betrag
	{
		get { return _Betrag; }
		set
		{
			if (value != _Betrag)
			{
				_Betrag = value;
				OnPropertyChanged("Betrag");
			}
		}
	}

	[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
	public double Dynamik
	{
		get { return _Dynamik; }
		set
		{
			if (value != _Dynamik)
			{
				_Dynamik = value;
				OnPropertyChanged("Dynamik");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public int DynamikIntervall
	{
		get { return _DynamikIntervall; }
		set
		{
			if (_DynamikIntervall != value)
			{
				_DynamikIntervall = value;
				OnPropertyChanged("DynamikIntervall");
			}
		}
	}

	public string DynamikText
	{
		get
		{
			// A zero rate or a zero interval shows as "-". Otherwise Dynamik 2.5 with interval 3
			// gives "2.50% / 3 Jahre", using the decimal separator of the current culture.
			if (_Dynamik == 0.0 || _DynamikIntervall == 0)
			{
				return "-";
			}
			return _Dynamik.ToString("0.00") + "% / " + _DynamikIntervall.ToString("0") + " Jahre";
		}
	}

	[XMLParser(0, 1, "")]
	public int Abschreibungsdauer
	{
		get { return _Abschreibungsdauer; }
		set
		{
			if (value != _Abschreibungsdauer)
			{
				_Abschreibungsdauer = value;
				OnPropertyChanged("Abschreibungsdauer");
			}
		}
	}

	/// <summary>
	/// Goes through the Betrag setter, so a change notification is raised when the amount was not
	/// already zero.
	/// </summary>
	public void Clear()
	{
		Betrag = 0.0;
	}

	/// <summary>
	/// Adds to the backing field directly, so no notification is raised; only Betrag is summed.
	/// </summary>
	public void Add(VermieteteImmobilieEingabenZahlung wert)
	{
		_Betrag += wert.Betrag;
	}
}
