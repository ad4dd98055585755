/*
 * Holds one result line with a before split (Vorher) and an after split (Nachher), plus labels,
 * notes and risk figures. The constructor creates both splits before calling Clear, because Clear
 * clears them. The Set methods copy values from Vorher into Nachher, and DeepCopy clones both
 * splits so that the copy shares neither with the original.
 */
using System;
using Newtonsoft.Json;

namespace Finanzplaner.Rechner;

public sealed class VersorgungsstatusErgebnisDetail
{
	private string _Beschriftung = "";

	public string Beschriftung { get; set; }

	public string BeschriftungKurz { get; set; }

	/// <summary>
	/// Reads and writes the private _Beschriftung field, which is separate from the Beschriftung
	/// property.
	/// </summary>
	public string BeschriftungKurzW { get { return _Beschriftung; } set { _Beschriftung = value; } }

	/// <summary>
	/// Copies Gesetzlich, Privat and WeitereEinnahmen with their TTT strings, plus EinnahmenTTT;
	/// Netto is copied only by SetNetto.
	/// </summary>
	public void SetNachherFromVorher()
	{
		Nachher.Gesetzlich = Vorher.Gesetzlich;
		Nachher.GesetzlichTTT = Vorher.GesetzlichTTT;
		Nachher.Privat = Vorher.Privat;
		Nachher.PrivatTTT = Vorher.PrivatTTT;
		Nachher.WeitereEinnahmen = Vorher.WeitereEinnahmen;
		Nachher.WeitereEinnahmenTTT = Vorher.WeitereEinnahmenTTT;
		Nachher.EinnahmenTTT = Vorher.EinnahmenTTT;
	}

	public void SetErgebnisseForSmallDiff()
	{
		// Runs only when both Privat values and Nachher.PrivatNeu are non-zero and Privat changed
		// by at most 20. The combined change is subtracted from PrivatNeu and the after values are
		// reset to the before values. Example: Privat goes from 500 to 510, Gesetzlich rises by 5
		// and WeitereEinnahmen is unchanged, so PrivatNeu 300 becomes 300 − 15 = 285.
		if (Vorher.Privat != 0.0 && Nachher.Privat != 0.0 && !(Nachher.PrivatNeu == 0.0) && !(Math.Abs(Nachher.Privat - Vorher.Privat) > 20.0))
		{
			Nachher.PrivatNeu -= Nachher.Privat - Vorher.Privat + (Nachher.Gesetzlich - Vorher.Gesetzlich) + (Nachher.WeitereEinnahmen - Vorher.WeitereEinnahmen);
			Nachher.Privat = Vorher.Privat;
			Nachher.PrivatTTT = Vorher.PrivatTTT;
			Nachher.Gesetzlich = Vorher.Gesetzlich;
			Nachher.GesetzlichTTT = Vorher.GesetzlichTTT;
			Nachher.WeitereEinnahmen = Vorher.WeitereEinnahmen;
			Nachher.WeitereEinnahmenTTT = Vorher.WeitereEinnahmenTTT;
		}
	}

	public double BeitragNeu { get; set; }

	[JsonIgnore] public string PrivatNeuTTT { get; set; }

	public double NettoBerechnet { get; set; }

	public double GesetzlichBerechnet { get; set; }

	public string Hinweis { get; set; }

	public string Hinweis2 { get; set; }

	public string Hinweis3 { get; set; }

	public string Hinweis4 { get; set; }

	public string Hinweis5 { get; set; }

	public string Hinweis6 { get; set; }

	public string Hinweis7 { get; set; }

	public string Hinweis8 { get; set; }

	public string Hinweis9 { get; set; }

	public double MaximalesRisiko { get; set; }

	public string MaximalesRisikoTTT { get; set; }

	public double VerbleibendesRisiko { get; set; }

	public eAbsicherung AbsicherungGewuenscht { get; set; }

	public double LeistungNeu { get; set; }

	public void SetNetto()
	{
		Nachher.Netto = Vorher.Netto;
	}

	/// <summary>
	/// Resets the labels, the computed amounts and both splits, so Vorher and Nachher must not be
	/// null here. The notes, PrivatNeuTTT, the risk text, VerbleibendesRisiko,
	/// AbsicherungGewuenscht, Sichtbar and ZeigeRechner keep their values.
	/// </summary>
	public void Clear()
	{
		Beschriftung = string.Empty;
		BeschriftungKurz = string.Empty;
		NettoBerechnet = 0.0;
		GesetzlichBerechnet = 0.0;
		BeitragNeu = 0.0;
		LeistungNeu = 0.0;
		MaximalesRisiko = 0.0;
		Vorher.Clear();
		Nachher.Clear();
	}

	public VersorgungsstatusErgebnisDetail()
	{
		Vorher = new VersorgungsstatusErgebnisDetailAufteilung();
		Nachher = new VersorgungsstatusErgebnisDetailAufteilung();
		Clear();
		Sichtbar = true;
		Beschriftung = string.Empty;
	}

	public bool Sichtbar { get; set; }

	public bool ZeigeRechner { get; set; }

	public VersorgungsstatusErgebnisDetailAufteilung Vorher { get; set; }

	public VersorgungsstatusErgebnisDetailAufteilung Nachher { get; set; }

	/// <summary>
	/// MemberwiseClone is shallow, so Vorher and Nachher are cloned separately for the copy.
	/// </summary>
	public VersorgungsstatusErgebnisDetail DeepCopy()
	{
		var kopie = (VersorgungsstatusErgebnisDetail)MemberwiseClone();
		kopie.Vorher = Vorher?.DeepCopy();
		kopie.Nachher = Nachher?.DeepCopy();
		return kopie;
	}
}
