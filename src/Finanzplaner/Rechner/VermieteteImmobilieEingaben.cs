/*
 * Holds the inputs of the rented-property calculation. Its scalar properties raise change
 * notifications, and only when the value actually changes. The constructor creates every list and
 * sub-object, so the calculation can read them without null checks. Clear and the calculator's
 * Load empty the lists in place rather than replacing them. SetzteBeispiel fills in a ready-made
 * example, and DeepCopy produces an independent copy for editing.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner;

/// <summary>
/// Inputs of the rented-property calculator: the object (kind, description, address, purchase
/// date), its rents and running costs, its loans, the two building depreciations and any further
/// depreciation lines.
/// </summary>
public sealed class VermieteteImmobilieEingaben : ViewModelBase
{
	private eImmobilieObjektart _Objektart = eImmobilieObjektart.keineAngabe;

	private string _Beschreibung = string.Empty;

	private string _Notizen = string.Empty;

	/// <summary>
	/// DateTime.MinValue marks an unset purchase date; the calculation treats any year of 1 or less
	/// as unset and uses the forecast date instead.
	/// </summary>
	private DateTime _KaufDatum = DateTime.MinValue;

	private bool _Anonymous;

	public VermieteteImmobilieEingaben()
	{
		Anschrift = new Anschrift();
		MieteinnahmenListe = new FpList<VermieteteImmobilieEingabenZahlung>();
		BewirtschaftungskostenListe = new FpList<VermieteteImmobilieEingabenZahlung>();
		Darlehen = new FpList<Finanzierungsrechner.Finanzierungsrechner>();
		WeitereAbschreibungen = new Abschreibungen();
		Abschreibung1 = new VermieteteImmobilieEingabeAbschreibung();
		Abschreibung2 = new VermieteteImmobilieEingabeAbschreibung();
	}

	[XMLParser(0, 1, "")]
	public eImmobilieObjektart Objektart
	{
		get { return _Objektart; }
		set
		{
			if (value != _Objektart)
			{
				_Objektart = value;
				OnPropertyChanged("Objektart");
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
	public string Notizen
	{
		get { return _Notizen; }
		set
		{
			if (value != _Notizen)
			{
				_Notizen = value;
				OnPropertyChanged("Notizen");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public DateTime KaufDatum
	{
		get { return _KaufDatum; }
		set
		{
			if (value != _KaufDatum)
			{
				_KaufDatum = value;
				OnPropertyChanged("KaufDatum");
			}
		}
	}

	/// <summary>
	/// Passed on to the address and to every loan, so that none of them shows its names.
	/// </summary>
	public bool Anonymous
	{
		get { return _Anonymous; }
		set
		{
			if (value != _Anonymous)
			{
				_Anonymous = value;
				// Only the address and the loans present at this moment receive the value; loans
				// added later keep their own setting.
				Anschrift.Anonymous = value;
				foreach (Finanzierungsrechner.Finanzierungsrechner darlehen in Darlehen)
					darlehen.Eingaben.Anonymous = value;
				OnPropertyChanged("Anonymous");
			}
		}
	}

	[XMLParser(0, 1, "")]
	public Anschrift Anschrift { get; set; }

	[XMLParser(0, 1, "")]
	public FpList<VermieteteImmobilieEingabenZahlung> MieteinnahmenListe { get; set; }

	[XMLParser(0, 1, "")]
	public FpList<VermieteteImmobilieEingabenZahlung> BewirtschaftungskostenListe { get; set; }

	[XMLParser(0, 1, "")]
	public FpList<Finanzierungsrechner.Finanzierungsrechner> Darlehen { get; set; }

	[XMLParser(0, 1, "")]
	public Abschreibungen WeitereAbschreibungen { get; set; }

	[XMLParser(0, 1, "")]
	public VermieteteImmobilieEingabeAbschreibung Abschreibung1 { get; set; }

	[XMLParser(0, 1, "")]
	public VermieteteImmobilieEingabeAbschreibung Abschreibung2 { get; set; }

	/// <summary>
	/// Empties every input. The lists keep their instances, so the screens observing them stay
	/// attached.
	/// </summary>
	public void Clear()
	{
		// The scalar values are reset through their setters, so observers are notified of each
		// change.
		Objektart = eImmobilieObjektart.keineAngabe;
		Beschreibung = string.Empty;
		Notizen = string.Empty;
		KaufDatum = DateTime.MinValue;
		// The address is replaced with a new object, while the lists below are emptied in place.
		Anschrift = new Anschrift();
		MieteinnahmenListe.Clear();
		BewirtschaftungskostenListe.Clear();
		Darlehen.Clear();
		WeitereAbschreibungen.Liste.Clear();
		// Recomputes the further-depreciation sum so that it matches the now empty list.
		WeitereAbschreibungen.BerechneSumme();
		Abschreibung1.Clear();
		Abschreibung2.Clear();
	}

	/// <summary>
	/// A let flat bought on kaufDatum for 250,000 EUR, 200,000 EUR of it building value, financed
	/// by a 200,000 EUR annuity loan, with a monthly rent and monthly running costs from that
	/// date on.
	/// </summary>
	public void SetzteBeispiel(DateTime kaufDatum)
	{
		Clear();
		Objektart = eImmobilieObjektart.Eigentumswohnung;
		Beschreibung = "Vermietete Eigentumswohnung";
		KaufDatum = kaufDatum;

		// Rent starts on the purchase date; with Dynamik 1.5 the calculation raises it by 1.5 %
		// for each DynamikIntervall in years, an interval below 1 counting as 1.
		var miete = new VermieteteImmobilieEingabenZahlung
		{
			Beschreibung = "Kaltmiete",
			Betrag = 850.0,
			Zahlungsweise = eZahlungsweise.Monat,
			von = kaufDatum,
			Dynamik = 1.5
		};
		MieteinnahmenListe.Add(miete);

		var hausgeld = new VermieteteImmobilieEingabenZahlung
		{
			Beschreibung = "Hausgeld (nicht umlagefähig)",
			Betrag = 120.0,
			Zahlungsweise = eZahlungsweise.Monat,
			von = kaufDatum,
			Dynamik = 2.0
		};
		BewirtschaftungskostenListe.Add(hausgeld);

		Abschreibung1.Aktiv = true;
		// linear20 has no rate of its own in the AfA calculation and falls to its 2 % default,
		// which gives 4,000 EUR a year on 200,000 EUR.
		Abschreibung1.AbschreibungsArt = eAbschreibungsart.linear20;
		Abschreibung1.AbschreibungsHoehe = 200000.0;
		Abschreibung1.AbschreibungsBeginn = kaufDatum;

		var darlehen = new Finanzierungsrechner.Finanzierungsrechner();
		darlehen.Eingaben.Beschreibung = "Annuitätendarlehen";
		darlehen.Eingaben.Darlehen = 200000.0;
		darlehen.Eingaben.SollZinssatz = 3.5;
		darlehen.Eingaben.TilgungSatz = 2.0;
		darlehen.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnfaenglicheTilgung;
		darlehen.Eingaben.Datum_Kapitalauszahlung = kaufDatum;
		// The first rate and the first interest closing fall one month after the payout.
		darlehen.Eingaben.Datum_erster_Ratenzahlung = kaufDatum.AddMonths(1);
		darlehen.Eingaben.Datum_erster_Zinsabschluss = kaufDatum.AddMonths(1);
		darlehen.Eingaben.Zahlungsweise_Annuitaet = eZahlungsweise.Monat;
		darlehen.Eingaben.Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
		darlehen.Eingaben.Dauer_der_Sollzinsbindung = new Alter(10);
		Darlehen.Add(darlehen);
	}

	/// <summary>
	/// Every list entry, the address and both depreciations are copied, so the copy can be changed
	/// without touching this instance.
	/// </summary>
	public VermieteteImmobilieEingaben DeepCopy()
	{
		// The initializer sets the backing fields directly, so no change notification is raised
		// and Anonymous is not passed on to the copied address or loans. The lists created by the
		// constructor are then filled with copies.
		var kopie = new VermieteteImmobilieEingaben
		{
			_Objektart = _Objektart,
			_Beschreibung = _Beschreibung,
			_Notizen = _Notizen,
			_KaufDatum = _KaufDatum,
			_Anonymous = _Anonymous,
			Anschrift = Anschrift.DeepCopy(),
			WeitereAbschreibungen = WeitereAbschreibungen.DeepCopy(),
			Abschreibung1 = KopiereAbschreibung(Abschreibung1),
			Abschreibung2 = KopiereAbschreibung(Abschreibung2)
		};
		foreach (VermieteteImmobilieEingabenZahlung zahlung in MieteinnahmenListe)
			kopie.MieteinnahmenListe.Add(KopiereZahlung(zahlung));
		foreach (VermieteteImmobilieEingabenZahlung zahlung in BewirtschaftungskostenListe)
			kopie.BewirtschaftungskostenListe.Add(KopiereZahlung(zahlung));
		foreach (Finanzierungsrechner.Finanzierungsrechner darlehen in Darlehen)
			kopie.Darlehen.Add(darlehen.DeepCopy());
		return kopie;
	}

	private static VermieteteImmobilieEingabenZahlung KopiereZahlung(VermieteteImmobilieEingabenZahlung zahlung)
	{
		// Only the listed properties are carried over; anything else on the new entry keeps its
		// default.
		return new VermieteteImmobilieEingabenZahlung
		{
			ID = zahlung.ID,
			FP24ID = zahlung.FP24ID,
			ExternalID = zahlung.ExternalID,
			Aktiv = zahlung.Aktiv,
			von = zahlung.von,
			bis = zahlung.bis,
			Zahlungsweise = zahlung.Zahlungsweise,
			Beschreibung = zahlung.Beschreibung,
			SteuerlichAbzugsfaehig = zahlung.SteuerlichAbzugsfaehig,
			Betrag = zahlung.Betrag,
			Dynamik = zahlung.Dynamik,
			DynamikIntervall = zahlung.DynamikIntervall,
			Abschreibungsdauer = zahlung.Abschreibungsdauer
		};
	}

	private static VermieteteImmobilieEingabeAbschreibung KopiereAbschreibung(VermieteteImmobilieEingabeAbschreibung abschreibung)
	{
		return new VermieteteImmobilieEingabeAbschreibung
		{
			Aktiv = abschreibung.Aktiv,
			AbschreibungsHoehe = abschreibung.AbschreibungsHoehe,
			AbschreibungsArt = abschreibung.AbschreibungsArt,
			DauerDegressiveAbschreibung = abschreibung.DauerDegressiveAbschreibung,
			AbschreibungsBeginn = abschreibung.AbschreibungsBeginn,
			AbschreibungJahresanteiligVerrechnen = abschreibung.AbschreibungJahresanteiligVerrechnen
		};
	}
}
