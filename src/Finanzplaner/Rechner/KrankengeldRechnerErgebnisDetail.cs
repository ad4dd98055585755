/*
 * Holds one row of the sick-pay breakdown: a date plus amounts for continued wage payment,
 * statutory and private sick pay, a suggestion and the gap. Clear zeroes the five amounts. Add
 * adds another row's amounts field by field, so rows can be summed into a total. Neither method
 * touches Datum.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Ressourcen;
using Finanzplaner.SharedEnums;
using System;
using System.Windows;

namespace Finanzplaner.Rechner
{
	public sealed class KrankengeldRechnerErgebnisDetail
	{
		public DateTime Datum { get; set; }

		public double Lohnfortzahlung { get; set; }

		public double GesetzlichesKrankengeld { get; set; }

		public double PrivatesKrankengeld { get; set; }

		public double Vorschlag { get; set; }

		public double Luecke { get; set; }

		public void Clear()
		{
			Lohnfortzahlung = 0.0;
			GesetzlichesKrankengeld = 0.0;
			PrivatesKrankengeld = 0.0;
			Luecke = 0.0;
			Vorschlag = 0.0;
		}

		/// <summary>
		/// A null argument throws NullReferenceException. For example, Luecke 50 plus a row with
		/// Luecke 100 leaves Luecke at 150.
		/// </summary>
		public void Add(KrankengeldRechnerErgebnisDetail o)
		{
			Lohnfortzahlung += o.Lohnfortzahlung;
			GesetzlichesKrankengeld += o.GesetzlichesKrankengeld;
			PrivatesKrankengeld += o.PrivatesKrankengeld;
			Luecke += o.Luecke;
			Vorschlag += o.Vorschlag;
		}
	}
}
