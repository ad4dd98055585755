/*
 * Calculates savings, withdrawal and inflation scenarios and keeps both the inputs and the
 * presented results for one such calculation. Input properties raise change notifications, and
 * many pass their value through MinMaxHelper.CheckMinMax. Berechnen copies the inputs and the
 * chosen tax settings into the shared _parameter object and calls the Kapitalberechnung method
 * that matches BerechnungsTyp. It then writes the result, a German explanation text, the per-year
 * rows with running sums and the column labels into Ergebnisse, and finishes with
 * PropertyAenderungen to set the visibility flags. Several result types write their result back
 * into an input property, which the next run then reads. The tax list that Berechnen stores is
 * what the BerechnungsTyp setter later checks the selected tax type against.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
	/// <summary>
	/// One instance holds one calculation. Its _parameter object lives as long as the instance, so
	/// anything a run does not overwrite in it carries over to the next run.
	/// </summary>
	public sealed class MultitoolBerechnung : ViewModel.ViewModelBase
	{
		private MultitoolBerechnungErgebnis _ergebnisse;
		/// <summary>
		/// When true, the Beschreibung getter returns an anonymised string and its setter ignores
		/// writes. Setting this flag raises no change notification.
		/// </summary>
		private bool _anonymous;
		/// <summary>
		/// Holds an arbitrary chart object. It raises no change notification and is never read by
		/// the calculation.
		/// </summary>
		private object _grafik;
		private eBerechnungsTypMultitool _berechnungsTyp;
		private double _kaufkraft;
		private double _anfangskapital;
		private double _kostenAufGebildetesKapital;
		/// <summary>
		/// Unlike the other inputs this field is public, and Berechnen reads it directly. Writing
		/// the field instead of the Fixkosten property skips that property's change notification.
		/// </summary>
		public double _Fixkosten;
		private double _abschlusskosten;
		private int _abschlusskostenDauer;
		private double _abschlusskostenEuro;
		private double _verwaltungskostenAnfangskapital;
		private double _verwaltungskostenSparrate;
		private double _ter;
		private double _sonstigeKosten;
		private double _endKapital;
		private double _restkapital;
		private double _rendite;
		private Alter _berechnungsDauer;
		private Alter _einzahlungsdauer;
		private Praemien _praemien;
		private double _sparrate;
		private double _sparrateDynamik;
		private int _sparrateDynamikIntervall;
		private TabellenRechner.SteuerEingaben _steuerEingaben;
		private double _kostenAufSparrate;
		private double _kostenAufAnfangskapital;
		/// <summary>
		/// Starts collapsed, so whatever CopyVisibility controls stays hidden until it is set
		/// explicitly.
		/// </summary>
		private eVisibility _copyVisibility = eVisibility.Collapsed;
		/// <summary>
		/// Input object for the Kapitalberechnung calls, reused across every Berechnen run. Members
		/// that only some tax cases set, such as Basiszins, VorabpauschaleVerrechnen and
		/// Teilfreistellung, keep their last value when another tax type is chosen.
		/// </summary>
		private global::A.KapitalberechnungEingaben _parameter = new global::A.KapitalberechnungEingaben();
		private string _beschreibung = string.Empty;
		/// <summary>
		/// Starts at 1, while Clear sets it to 0, which makes AbschlusskostenEuroText show "-".
		/// </summary>
		private int _abschlusskostenEuroDauer = 1;
		/// <summary>
		/// Annual inflation in percent, as the explanation texts print it with a "%" sign. Clear
		/// sets it to 0.0, not back to this start value.
		/// </summary>
		private double _inflationsrate = 2.5d;
		private eZahlungsweise _zahlungsweise = eZahlungsweise.Monat;
		private bool _steuernBeruecksichtigen = true;
		private bool _kostenBeruecksichtigen = true;

		/// <summary>
		/// Creates the nested objects, so Berechnen and the text getters can dereference them
		/// without null checks. The tax inputs go straight into the field, so the forwarding
		/// handler that the SteuerEingaben setter attaches is not attached here.
		/// </summary>
		public MultitoolBerechnung()
		{
			_steuerEingaben = new TabellenRechner.SteuerEingaben();
			Praemien = new Praemien();
			Ergebnisse = new MultitoolBerechnungErgebnis();
			BerechnungsDauer = new Alter();
			// Must come after BerechnungsDauer, because the Einzahlungsdauer setter reads
			// _berechnungsDauer.MonateGesamt and copies the payment duration into it when that is
			// 0.
			Einzahlungsdauer = new Alter();
		}

		/// <summary>
		/// The comparison is by reference, so a notification is raised only when a different result
		/// object is assigned. Changes inside the current object raise nothing here.
		/// </summary>
		public MultitoolBerechnungErgebnis Ergebnisse
		{
			get
			{
				return _ergebnisse;
			}
			set
			{
				if (value != _ergebnisse)
				{
					_ergebnisse = value;
					OnPropertyChanged("Ergebnisse");
				}
			}
		}

		public bool Anonymous
		{
			get
			{
				return _anonymous;
			}
			set
			{
				if (_anonymous != value)
				{
					_anonymous = value;
				}
			}
		}

		public object Grafik
		{
			get
			{
				return _grafik;
			}
			set
			{
				_grafik = value;
			}
		}

		/// <summary>
		/// Builds the sum row under the payment table as ten cells. It starts with the "Σ" marker,
		/// and empty strings leave their columns blank. Amounts carry the sign of their role, such
		/// as "+ " for interest and "- " for costs and taxes. The final capital cell is taken from
		/// the last year row and is not summed.
		/// </summary>
		public List<string> FooterText
		{
			get
			{
				var num = 0.0;
				// With no year rows, which is the case after Clear or for the inflation types, the
				// closing-capital cell shows 0.0 formatted as euros.
				if (Ergebnisse.Jahre.Count > 0)
				{
					num = Ergebnisse.Jahre[Ergebnisse.Jahre.Count - 1].Kapital_Ende;
				}
				return new List<string>
				{
					"Σ",
					"",
					Ergebnisse.SummeJahre.EinzahlungAuszahlung.toEuroStringOhneCents(),
					"- " + Ergebnisse.SummeJahre.Kosten_auf_Einzahlung.toEuroStringOhneCents(),
					"",
					"+ " + Ergebnisse.SummeJahre.Zinsen.toEuroStringOhneCents(),
					"- " + Ergebnisse.SummeJahre.Kosten_auf_Kapital.toEuroStringOhneCents(),
					"- " + Ergebnisse.SummeJahre.Steuern.toEuroStringOhneCents(),
					"= " + num.toEuroStringOhneCents(),
					Ergebnisse.SummeJahre.SteuernVorabpauschale.toEuroStringOhneCents()
				};
			}
		}

		/// <summary>
		/// Nine cells: the "Σ" marker followed by the summed cost columns and the grand total, in
		/// the order of the cost table.
		/// </summary>
		public List<string> FooterTextKosten => new List<string>
		{
			"Σ",
			Ergebnisse.SummeJahre.Kosten_Alpha.toEuroStringOhneCents(),
			Ergebnisse.SummeJahre.Kosten_Beta.toEuroStringOhneCents(),
			Ergebnisse.SummeJahre.Kosten_Gamma.toEuroStringOhneCents(),
			Ergebnisse.SummeJahre.Kosten_Fix.toEuroStringOhneCents(),
			Ergebnisse.SummeJahre.Kosten_Ausgabeaufschlag.toEuroStringOhneCents(),
			Ergebnisse.SummeJahre.Kosten_TER.toEuroStringOhneCents(),
			Ergebnisse.SummeJahre.Kosten_Sonstige.toEuroStringOhneCents(),
			Ergebnisse.SummeJahre.GesamtKosten.toEuroStringOhneCents()
		};

		/// <summary>
		/// Each read builds a new collection from the current Ergebnisse.Jahre. Later Add or Clear
		/// calls on that list are not seen by a collection that has already been returned.
		/// </summary>
		public ObservableCollection<KapitalberechnungJahr> Zahlungen => new ObservableCollection<KapitalberechnungJahr>(Ergebnisse.Jahre);

		public eVisibility CopyVisibility
		{
			get
			{
				return _copyVisibility;
			}
			set
			{
				if (_copyVisibility != value)
				{
					_copyVisibility = value;
					OnPropertyChanged("CopyVisibility");
				}
			}
		}

		/// <summary>
		/// The inflation types fill no payment table, so the table and chart area is collapsed for
		/// them. The BerechnungsTyp setter raises the change for this property, because it depends
		/// only on the type.
		/// </summary>
		public eVisibility TabelleGrafikVisibility
		{
			get
			{
				if (BerechnungsTyp == eBerechnungsTypMultitool.Inflationsausgleich || BerechnungsTyp == eBerechnungsTypMultitool.Inflationsverlust)
				{
					return eVisibility.Collapsed;
				}
				return eVisibility.Visible;
			}
		}

		/// <summary>
		/// Hands the current result to the inflation calculator, both as the purchasing power to
		/// keep and as the starting capital for the loss calculation. Ergebnisse.Ergebnis is not
		/// updated by the Anspardauer type, so after such a run it passes an earlier value.
		/// </summary>
		public InflationsrechnerEingabe ToInflationsRechner()
		{
			var result = new InflationsrechnerEingabe
			{
				KaufkrafterhaltGewuenschteKaufkraft = Ergebnisse.Ergebnis,
				KaufkraftverlustStartkapital = Ergebnisse.Ergebnis
			};
			// The payment period is used when it is set. With 0 months, as in a pure one-off
			// investment, the whole calculation period is used instead. Each target field gets its
			// own DeepCopy result, so they do not share one instance.
			if (_einzahlungsdauer.MonateGesamt != 0)
			{
				result.KaufkrafterhaltJahre = _einzahlungsdauer.DeepCopy();
				result.KaufkraftverlustJahre = _einzahlungsdauer.DeepCopy();
			}
			else
			{
				result.KaufkrafterhaltJahre = _berechnungsDauer.DeepCopy();
				result.KaufkraftverlustJahre = _berechnungsDauer.DeepCopy();
			}
			// Alter(0) as the extra years means the loss calculation starts with no added period.
			result.KaufkraftverlustZusaetzlicheJahre = new Alter(0);
			return result;
		}

		/// <summary>
		/// Same hand-off as ToInflationsRechner, but it passes the entered starting capital instead
		/// of the result and always uses the calculation period.
		/// </summary>
		public InflationsrechnerEingabe AnfangskapitalToInflationsRechner()
		{
			return new InflationsrechnerEingabe
			{
				KaufkrafterhaltGewuenschteKaufkraft = _anfangskapital,
				KaufkraftverlustStartkapital = _anfangskapital,
				KaufkrafterhaltJahre = _berechnungsDauer.DeepCopy(),
				KaufkraftverlustJahre = _berechnungsDauer.DeepCopy(),
				KaufkraftverlustZusaetzlicheJahre = new Alter(0)
			};
		}

		/// <summary>
		/// Runs one calculation for the current BerechnungsTyp. First it sets the tax list and the
		/// tax values, then it copies the inputs and costs into _parameter. It calls one
		/// Kapitalberechnung method and builds the explanation text, then copies the year rows and
		/// sums and finally sets the visibility flags. Ablaufleistung, Rendite, Sparrate and
		/// Einzahlungsanlage-type results are written back through the public setters, so they
		/// raise notifications and feed the next run.
		/// </summary>
		public void Berechnen()
		{
			// The two withdrawal types offer Ertragsanteil in third place, where the other types
			// offer Halbeinkuenfteverfahren. The remaining entries and their order are the same.
			// The BerechnungsTyp setter checks the current tax type against whichever list the
			// last run stored here.
			if (_berechnungsTyp == eBerechnungsTypMultitool.Kapitalbedarf || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalentnahme)
			{
				var steuerListe = new List<string>();
				steuerListe.Add(SteuerartConverter.Convert(eSteuerart.Keine));
				steuerListe.Add(SteuerartConverter.Convert(eSteuerart.Abgeltungssteuer));
				steuerListe.Add(SteuerartConverter.Convert(eSteuerart.Ertragsanteil));
				steuerListe.Add(SteuerartConverter.Convert(eSteuerart.Normal));
				steuerListe.Add(SteuerartConverter.Convert(eSteuerart.VollsteuerpflichtigbAV));
				steuerListe.Add(SteuerartConverter.Convert(eSteuerart.FondsbesteuerungAb2018Thesaurierend));
				steuerListe.Add(SteuerartConverter.Convert(eSteuerart.FondsbesteuerungAb2018Ausschuettend));
				steuerListe.Add(SteuerartConverter.Convert(eSteuerart.FondspoliceAb2018AgSt));
				steuerListe.Add(SteuerartConverter.Convert(eSteuerart.FondspoliceAb2018HEK));
				Ergebnisse.SteuerListe = steuerListe;
			}
			else
			{
				var steuerListe2 = new List<string>();
				steuerListe2.Add(SteuerartConverter.Convert(eSteuerart.Keine));
				steuerListe2.Add(SteuerartConverter.Convert(eSteuerart.Abgeltungssteuer));
				steuerListe2.Add(SteuerartConverter.Convert(eSteuerart.Halbeinkuenfteverfahren));
				steuerListe2.Add(SteuerartConverter.Convert(eSteuerart.Normal));
				steuerListe2.Add(SteuerartConverter.Convert(eSteuerart.VollsteuerpflichtigbAV));
				steuerListe2.Add(SteuerartConverter.Convert(eSteuerart.FondsbesteuerungAb2018Thesaurierend));
				steuerListe2.Add(SteuerartConverter.Convert(eSteuerart.FondsbesteuerungAb2018Ausschuettend));
				steuerListe2.Add(SteuerartConverter.Convert(eSteuerart.FondspoliceAb2018AgSt));
				steuerListe2.Add(SteuerartConverter.Convert(eSteuerart.FondspoliceAb2018HEK));
				Ergebnisse.SteuerListe = steuerListe2;
			}
			if (SteuernBeruecksichtigen)
			{
				// Steueranteil and Steuerart are preset here for every tax type. The cases below override them
				// where they need other values.
				_parameter.Steueranteil = _steuerEingaben.Steueranteil;
				_parameter.Steuerart = _steuerEingaben.Steuern;
				// The tax cases below differ mainly in where the rate comes from. Some take the
				// flat-rate tax for Bundesland and Kirchensteuerpflichtig, and the others take the
				// entered Steuerbelastung. Each case also sets the short SteuerText shown with the
				// result.
				switch (_steuerEingaben.Steuern)
				{
					case eSteuerart.Abgeltungssteuer:
						// The share that is not taxed on an ongoing basis is treated as capital
						// gain. For example, a Steueranteil of 30 gives an AnteilWertzuwachs of
						// 70.
						Ergebnisse.AnteilWertzuwachs = 100.0 - _steuerEingaben.Steueranteil;
						// The rate comes back as a fraction and is scaled to percent, the unit
						// that Steuersatz and the texts use.
						Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(_steuerEingaben.Bundesland, _steuerEingaben.Kirchensteuerpflichtig, true) * 100.0;
						_parameter.Steuersatz = Ergebnisse.Abgeltungssteuersatz;
						// Splits the return by the share that is taxed on an ongoing basis. With
						// Rendite 5 and Steueranteil 30, 5 × 0.01 × 30 gives "1.50% durch Zinsen"
						// and 5 − 1.50 gives "3.50% durch Wertzuwachs", followed by 30.00% and
						// 70.00%.
						Ergebnisse.HinweisTextSteuern = "Rendite " + _rendite.ToString("0.00") + "%, davon " + (_rendite * 0.01 * _steuerEingaben.Steueranteil).ToString("0.00") + "% durch Zinsen und/oder Dividenden, sowie " + (_rendite - _rendite * 0.01 * _steuerEingaben.Steueranteil).ToString("0.00") + "% durch Wertzuwachs. Also: " + _steuerEingaben.Steueranteil.ToString("0.00") + "% des Ertrages werden laufend besteuert und " + (100.0 - _steuerEingaben.Steueranteil).ToString("0.00") + "% des Ertrages resultieren aus Wertzuwachs.";
						// The "0.00#" format shows two decimals and a third one only when it is
						// not zero, for example 26.375 stays 26.375 and 25 becomes 25.00.
						Ergebnisse.SteuerText = "l. stpfl. " + _steuerEingaben.Steueranteil.ToString("0") + "%; " + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "% AgSt";
						break;
					// Both types use the entered Steuerbelastung as the rate and keep the
					// Steueranteil that was preset above.
					case eSteuerart.Halbeinkuenfteverfahren:
					case eSteuerart.FondspoliceAb2018HEK:
						_parameter.Steuersatz = _steuerEingaben.Steuerbelastung;
						Ergebnisse.HinweisTextSteuern = string.Empty;
						Ergebnisse.SteuerText = _parameter.Steuersatz.ToString("0.00") + "% Steuerbelastung";
						break;
					case eSteuerart.VollsteuerpflichtigbAV:
						_parameter.Steuersatz = _steuerEingaben.Steuerbelastung;
						Ergebnisse.HinweisTextSteuern = string.Empty;
						Ergebnisse.SteuerText = _parameter.Steuersatz.ToString("0.00") + "% Steuerbelastung";
						break;
					// Computes the flat-rate tax like the Abgeltungssteuer case and also writes it
					// back into the tax inputs as Steuerbelastung. SteuerText then reads that
					// overwritten value. The "15% TFS" part is fixed text and is not computed.
					case eSteuerart.FondspoliceAb2018AgSt:
						Ergebnisse.AnteilWertzuwachs = 100.0 - _steuerEingaben.Steueranteil;
						Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(_steuerEingaben.Bundesland, _steuerEingaben.Kirchensteuerpflichtig, true) * 100.0;
						_steuerEingaben.Steuerbelastung = Ergebnisse.Abgeltungssteuersatz;
						_parameter.Steuersatz = Ergebnisse.Abgeltungssteuersatz;
						_parameter.Steueranteil = _steuerEingaben.Steueranteil;
						Ergebnisse.HinweisTextSteuern = string.Empty;
						Ergebnisse.SteuerText = "15% TFS, l. stpfl. " + _steuerEingaben.Steueranteil.ToString("0") + "%; " + _steuerEingaben.Steuerbelastung.ToString("0.00#") + "% AgSt";
						break;
					// The taxable share comes from the age table and replaces the preset
					// Steueranteil. It is also kept in Ergebnisse, because the closing tax note
					// prints it.
					case eSteuerart.Ertragsanteil:
						Ergebnisse.Ertragsanteil = Rechengroessen.ErtragsanteilAb2005(_steuerEingaben.AlterBeiRentenbeginn.Jahre);
						_parameter.Steueranteil = Ergebnisse.Ertragsanteil;
						_parameter.Steuersatz = _steuerEingaben.Steuerbelastung;
						Ergebnisse.HinweisTextSteuern = string.Empty;
						Ergebnisse.SteuerText = Ergebnisse.Ertragsanteil.ToString("0.00") + "% Ertragsanteil";
						break;
					// HinweisTextSteuern is not set in this case, so it keeps whatever an earlier
					// run stored there.
					case eSteuerart.Normal:
						_parameter.Steuersatz = _steuerEingaben.Steuerbelastung;
						_parameter.Steueranteil = _steuerEingaben.Steueranteil;
						_parameter.Steuerart = eSteuerart.Normal;
						Ergebnisse.SteuerText = _steuerEingaben.Steuerbelastung.toProzentString() + " / " + _steuerEingaben.Steueranteil.toProzentString();
						break;
					// Accumulating funds are taxed on 100% of the return. Only this case passes
					// Basiszins and VorabpauschaleVerrechnen to _parameter. The partial exemption
					// is looked up from Fondsart and is both passed on and shown in SteuerText.
					case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
						_parameter.Steueranteil = 100.0;
						Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(_steuerEingaben.Bundesland, _steuerEingaben.Kirchensteuerpflichtig, true) * 100.0;
						_parameter.Steuersatz = Ergebnisse.Abgeltungssteuersatz;
						_parameter.Basiszins = _steuerEingaben.Basiszins;
						_parameter.VorabpauschaleVerrechnen = _steuerEingaben.VorabpauschaleVerrechnen;
						Ergebnisse.Teilfreistellung = TeilfreistellungConverter.GetWert(_steuerEingaben.Fondsart);
						_parameter.Teilfreistellung = Ergebnisse.Teilfreistellung;
						_parameter.Sparerpauschbetrag = _steuerEingaben.Sparerfreibetrag;
						Ergebnisse.SteuerText = Ergebnisse.Teilfreistellung + "% TFS, " + _parameter.Steuersatz.ToString("0.00#") + "% AgSt";
						break;
					// Like the accumulating case, but it keeps the preset Steueranteil, records
					// the capital-gain share and does not set Basiszins.
					case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
						Ergebnisse.AnteilWertzuwachs = 100.0 - _steuerEingaben.Steueranteil;
						Ergebnisse.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(_steuerEingaben.Bundesland, _steuerEingaben.Kirchensteuerpflichtig, true) * 100.0;
						_parameter.Steuersatz = Ergebnisse.Abgeltungssteuersatz;
						Ergebnisse.Teilfreistellung = TeilfreistellungConverter.GetWert(_steuerEingaben.Fondsart);
						_parameter.Teilfreistellung = Ergebnisse.Teilfreistellung;
						_parameter.Sparerpauschbetrag = _steuerEingaben.Sparerfreibetrag;
						Ergebnisse.SteuerText = Ergebnisse.Teilfreistellung + "% TFS, " + _parameter.Steuersatz.ToString("0.00#") + "% AgSt";
						break;
					// Reached for Keine and for any tax type not listed above. It clears the rate
					// and share, so the preset values from above do not take effect.
					default:
						_parameter.Steuerart = eSteuerart.Keine;
						_parameter.Steuersatz = 0.0;
						_parameter.Steueranteil = 0.0;
						Ergebnisse.HinweisTextSteuern = string.Empty;
						Ergebnisse.SteuerText = "-";
						break;
				}
			}
			else
			{
				// Only the tax type is reset. Steuersatz, Steueranteil and the tax fields of Ergebnisse keep what an
				// earlier run set.
				_parameter.Steuerart = eSteuerart.Keine;
				Ergebnisse.SteuerText = "";
			}
			// Runs for every type after the tax block. Sparerpauschbetrag is assigned here in any
			// case, so this value is the one the engine sees even when a fund case set it before.
			_parameter.Anfangskapital = _anfangskapital;
			_parameter.Beitrag = _sparrate;
			// The payment period in months. The withdrawal types below replace it with the whole
			// calculation period.
			_parameter.Zahlmonate = _einzahlungsdauer.MonateGesamt;
			_parameter.Laufzeit = _berechnungsDauer.MonateGesamt;
			_parameter.Zielkapital = _endKapital;
			_parameter.Restkapital = _restkapital;
			_parameter.Sparerpauschbetrag = _steuerEingaben.Sparerfreibetrag;
			_parameter.Dynamik = _sparrateDynamik;
			_parameter.DynamikIntervall = _sparrateDynamikIntervall;
			_parameter.Zahlungsweise = _zahlungsweise;
			_parameter.Rendite = _rendite;
			// When costs are switched off, only _parameter is zeroed. The cost inputs themselves
			// are kept, so switching costs back on restores them for the next run.
			if (_kostenBeruecksichtigen)
			{
				_parameter.AbschlusskostenProzent = _abschlusskosten;
				_parameter.AbschlusskostenJahre = _abschlusskostenDauer;
				_parameter.AbschlusskostenEuro = _abschlusskostenEuro;
				_parameter.AbschlusskostenEuroJahre = _abschlusskostenEuroDauer;
				_parameter.VerwaltungskostenAnfangskapital = _verwaltungskostenAnfangskapital;
				_parameter.VerwaltungskostenBeitrag = _verwaltungskostenSparrate;
				_parameter.Kapitalkosten = _kostenAufGebildetesKapital;
				_parameter.Fixkosten = _Fixkosten;
				_parameter.Gesamtkostenquote = _ter;
				_parameter.SonstigeKosten = _sonstigeKosten;
				_parameter.AgioAnfangskapital = _kostenAufAnfangskapital;
				_parameter.AgioBeitrag = _kostenAufSparrate;
			}
			else
			{
				_parameter.AbschlusskostenProzent = 0.0;
				_parameter.AbschlusskostenJahre = 0;
				_parameter.AbschlusskostenEuro = 0.0;
				_parameter.AbschlusskostenEuroJahre = 0.0;
				_parameter.VerwaltungskostenAnfangskapital = 0.0;
				_parameter.VerwaltungskostenBeitrag = 0.0;
				_parameter.Kapitalkosten = 0.0;
				_parameter.Fixkosten = 0.0;
				_parameter.Gesamtkostenquote = 0.0;
				_parameter.SonstigeKosten = 0.0;
				_parameter.AgioAnfangskapital = 0.0;
				_parameter.AgioBeitrag = 0.0;
			}
			// Emptied before the engine call, so the monthly capital values of an earlier run are
			// not mixed into this one.
			_parameter.KapitalMonatsende.Clear();
			switch (_berechnungsTyp)
			{
				case eBerechnungsTypMultitool.Ablaufleistung:
					// The computed final capital is stored through the EndKapital setter. The next
					// run uses it as Zielkapital, so a switch to Rendite or Anspardauer starts
					// from this amount.
					Ergebnisse.Ergebnis = global::A.Kapitalberechnung.Endkapital(_parameter, true);
					EndKapital = Ergebnisse.Ergebnis;
					// The sentence is built from pieces that each start or end with a space.
					// Double spaces are collapsed near the end of the method.
					Ergebnisse.HinweisText = "Wird ";
					if (_anfangskapital > 0.0)
					{
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + "ein Anfangskapital von " + _anfangskapital.toEuroString() + " ";
						if (_kostenAufAnfangskapital > 0.0)
						{
							Ergebnisse.HinweisText = Ergebnisse.HinweisText + "(inkl. " + _kostenAufAnfangskapital.ToString("0.00") + "% Ausgabekosten)";
						}
					}
					if (_sparrate > 0.0)
					{
						// "und " is added only when a starting capital was named before, so the
						// sentence reads "ein Anfangskapital von … und eine Rate von …".
						if (_anfangskapital != 0.0)
						{
							Ergebnisse.HinweisText += "und ";
						}
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + "eine Rate von " + ZahlungsweiseConverter.Convert(_zahlungsweise) + " " + _sparrate.toEuroString();
						if (_kostenAufSparrate > 0.0)
						{
							Ergebnisse.HinweisText = Ergebnisse.HinweisText + " (inkl. " + _kostenAufSparrate.ToString("0.00") + "% Ausgabekosten)";
						}
					}
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " zu " + _rendite.ToString("0.00") + "% über\u00A0";
					// With a saving rate the text names the payment period. Without one, only the
					// starting capital grows, so it names the whole calculation period.
					if (_sparrate > 0.0)
					{
						Ergebnisse.HinweisText += _einzahlungsdauer.ToString(AlterFormate.JahreundMonate);
					}
					else
					{
						Ergebnisse.HinweisText += _berechnungsDauer.ToString(AlterFormate.JahreundMonate);
					}
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " angespart, so beträgt Ihr Guthaben nach " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " " + Ergebnisse.Ergebnis.toEuroString() + ".";
					if (_sparrateDynamik > 0.0 && _sparrateDynamikIntervall > 0)
					{
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Die Sparrate wird alle " + _sparrateDynamikIntervall + "\u00A0Jahre um " + _sparrateDynamik.ToString("0.00") + "% erhöht.";
					}
					Ergebnisse.ErgebnisWert = Ergebnisse.Ergebnis.toEuroString();
					Ergebnisse.ErgebnisBeschriftung = "Ablaufleistung (ggf. nach Steuern und Kosten)";
					break;
				case eBerechnungsTypMultitool.Rendite:
					// Only a positive required return is written back into the Rendite input. Zero
					// or a negative result is still shown in ErgebnisWert and in the text, but it
					// leaves the input unchanged.
					Ergebnisse.Ergebnis = global::A.Kapitalberechnung.Rendite(_parameter);
					if (Ergebnisse.Ergebnis > 0.0)
					{
						Rendite = Ergebnisse.Ergebnis;
					}
					Ergebnisse.HinweisText = "Wenn ";
					if (_anfangskapital > 0.0)
					{
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + "zu einem Anfangskapital von " + _anfangskapital.toEuroString() + " ";
						if (_kostenAufAnfangskapital > 0.0)
						{
							Ergebnisse.HinweisText = Ergebnisse.HinweisText + "(inkl. " + _kostenAufAnfangskapital.ToString("0.00") + "% Ausgabekosten)";
						}
					}
					if (_sparrate > 0.0)
					{
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " " + ZahlungsweiseConverter.Convert(_zahlungsweise) + " " + _sparrate.toEuroString();
						if (_kostenAufSparrate > 0.0)
						{
							Ergebnisse.HinweisText = Ergebnisse.HinweisText + " (inkl. " + _kostenAufSparrate.ToString("0.00") + "% Ausgabekosten)";
						}
						// EndKapital here is the target amount the user entered or that an earlier
						// Ablaufleistung run stored.
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " über " + _einzahlungsdauer.ToString(AlterFormate.JahreundMonate) + " angespart werden und das Guthaben nach " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " " + EndKapital.toEuroString() + " betragen soll ";
					}
					else
					{
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " nichts weiter angespart wird und das Guthaben nach " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " " + EndKapital.toEuroString() + " betragen soll ";
					}
					if (_sparrateDynamik > 0.0 && _sparrateDynamikIntervall > 0)
					{
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + "und die Sparrate alle " + _sparrateDynamikIntervall + " Jahre um " + _sparrateDynamik.ToString("0.00") + "% erhöht wird ";
					}
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " benötigen Sie eine Rendite von " + Ergebnisse.Ergebnis.ToString("#.###") + "%.";
					Ergebnisse.ErgebnisWert = Ergebnisse.Ergebnis.ToString("0.0000") + "%";
					Ergebnisse.ErgebnisBeschriftung = "Brutto-Rendite (vor Steuern und Kosten)";
					break;
				// Ergebnisse.Ergebnis is not set in this case, so it keeps the value of the
				// previous run. Only ErgebnisWert and the text carry the saving period.
				case eBerechnungsTypMultitool.Anspardauer:
				{
					int anspardauerMonate = global::A.Kapitalberechnung.Anspardauer(_parameter);
					// Splits the month count by integer division. For example, 125 months gives
					// Alter(10, 5), which is 10 years and 5 months.
					var alter = new Alter(anspardauerMonate / 12, anspardauerMonate % 12);
					Ergebnisse.ErgebnisWert = alter.ToString();
					Ergebnisse.ErgebnisBeschriftung = "Anspardauer";
					Ergebnisse.HinweisText = "Das gewünschte Kapital von " + EndKapital.toEuroString() + " ist mit ";
					if (_anfangskapital > 0.0)
					{
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + "einem Anfangskapital von " + _anfangskapital.toEuroString();
					}
					if (_sparrate > 0.0)
					{
						if (_anfangskapital > 0.0)
						{
							Ergebnisse.HinweisText += " und einer ";
						}
						else
						{
							Ergebnisse.HinweisText += " einer ";
						}
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Sparrate von " + ZahlungsweiseConverter.Convert(_zahlungsweise) + " " + _sparrate.toEuroString();
						if (_sparrateDynamik > 0.0 && _sparrateDynamikIntervall > 0)
						{
							Ergebnisse.HinweisText = Ergebnisse.HinweisText + " (mit einer Erhöhung von " + _sparrateDynamik.ToString("0.00") + "% alle " + _sparrateDynamikIntervall + " Jahre)";
						}
					}
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " bei einer Rendite von " + _rendite.ToString("0.00") + "% nach " + alter.ToString(AlterFormate.JahrenundMonaten) + " erreicht.";
					break;
				}
				case eBerechnungsTypMultitool.Sparrate:
					// Like Rendite, only a positive required rate is written back into the
					// Sparrate input. The text always names the dynamic increase, even when the
					// increase or the interval is 0.
					Ergebnisse.Ergebnis = global::A.Kapitalberechnung.BenoetigteRate(_parameter);
					if (Ergebnisse.Ergebnis > 0.0)
					{
						Sparrate = Ergebnisse.Ergebnis;
					}
					Ergebnisse.HinweisText = "Um in " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " bei einer Verzinsung von " + _rendite.ToString("0.####") + "% ein Kapital in Höhe von " + _endKapital.toEuroString() + " anzusparen, ist ist ein Bruttosparbetrag in Höhe von " + Ergebnisse.Ergebnis.toEuroString() + " erforderlich, der alle " + _sparrateDynamikIntervall + " Jahre um " + _sparrateDynamik.ToString("0.00") + "% erhöht wird.";
					Ergebnisse.ErgebnisWert = Ergebnisse.Ergebnis.toEuroString();
					Ergebnisse.ErgebnisBeschriftung = "Sparrate";
					break;
				case eBerechnungsTypMultitool.Einmalanlage:
					// Only a positive result is written back through the Anfangskapital setter,
					// which passes it to CheckMinMax with 10,000,000 as the upper limit.
					Ergebnisse.Ergebnis = global::A.Kapitalberechnung.BenoetigtesAnfangskapital(_parameter);
					if (Ergebnisse.Ergebnis > 0.0)
					{
						Anfangskapital = Ergebnisse.Ergebnis;
					}
					Ergebnisse.HinweisText = "Um in " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " mit einer Bruttosparrate von " + _sparrate.toEuroString() + " (Ausgabekosten " + _kostenAufAnfangskapital.ToString("0.00") + "%) , die alle " + _sparrateDynamikIntervall + " Jahre um " + _sparrateDynamik.ToString("0.00") + "% erhöht wird, bei einer Verzinsung von " + _rendite.ToString("0.00") + "% ein Kapital von " + _endKapital.toEuroString() + " anzusparen, ist ein Anfangskapital von " + Ergebnisse.Ergebnis.toEuroString() + " Brutto erforderlich.";
					Ergebnisse.ErgebnisWert = Ergebnisse.Ergebnis.toEuroString();
					Ergebnisse.ErgebnisBeschriftung = "Einmalanlage";
					break;
				// Withdrawals run for the whole calculation period, so the payment months are set
				// to the calculation period. The Sparrate input here is the amount withdrawn, and
				// Restkapital is the amount that has to be left at the end.
				case eBerechnungsTypMultitool.Kapitalbedarf:
					_parameter.Zahlmonate = _berechnungsDauer.MonateGesamt;
					Ergebnisse.Ergebnis = global::A.Kapitalberechnung.Kapitalbedarf(_parameter);
					// When Restkapital is 0 the text says the capital is used up. Otherwise it
					// names the remaining amount. The sentence about the increase appears only for
					// a positive SparrateDynamik.
					Ergebnisse.HinweisText = "Bei einer Verzinsung von jährlich " + _rendite.ToString("0.00") + "% und einer Entnahme von " + ZahlungsweiseConverter.Convert(_zahlungsweise) + " " + _sparrate.toEuroString() + " wird in einem Zeitraum von " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " ein Verrentungskapital von " + Ergebnisse.Ergebnis.toEuroString() + " benötigt" + ((_sparrateDynamik > 0.0) ? (", wenn die Entnahme alle " + _sparrateDynamikIntervall + " Jahre um " + _sparrateDynamik.ToString("0.00") + "% steigt.") : ".") + ((_restkapital == 0.0) ? " Danach ist das Kapital verbraucht." : (" Danach stehen noch " + _restkapital.toEuroString() + " Restkapital zur Verfügung."));
					Ergebnisse.ErgebnisWert = Ergebnisse.Ergebnis.toEuroString();
					Ergebnisse.ErgebnisBeschriftung = "Kapitalbedarf (Rentenbarwert)";
					break;
				case eBerechnungsTypMultitool.Kapitalentnahme:
					_parameter.Zahlmonate = _berechnungsDauer.MonateGesamt;
					// The entered Anfangskapital is the capital that is drawn down, and the result
					// is the possible withdrawal per payment interval.
					Ergebnisse.Ergebnis = global::A.Kapitalberechnung.MoeglicheEntnahme(_parameter, true);
					Ergebnisse.HinweisText = "Bei einer Verzinsung von jährlich " + _rendite.ToString("0.00") + "% und einem Verrentungskapital von " + _anfangskapital.toEuroString() + " können über einen Zeitraum von " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " " + ZahlungsweiseConverter.Convert(_zahlungsweise) + " " + Ergebnisse.Ergebnis.toEuroString() + " entnommen werden" + ((_sparrateDynamik > 0.0) ? (", wenn die Entnahme alle " + _sparrateDynamikIntervall + " Jahre um " + _sparrateDynamik.ToString("0.00") + "% steigt.") : ".") + ((_restkapital == 0.0) ? " Danach ist das Kapital verbraucht." : (" Danach stehen noch " + _restkapital.toEuroString() + " Restkapital zur Verfügung."));
					Ergebnisse.ErgebnisWert = Ergebnisse.Ergebnis.toEuroString();
					Ergebnisse.ErgebnisBeschriftung = "mögliche Entnahme";
					break;
				// Setting the required remaining capital equal to the starting capital leaves the
				// capital untouched, so only the earnings can be withdrawn. This overwrite stays
				// in _parameter only until the next run sets Restkapital again.
				case eBerechnungsTypMultitool.Zinsentnahme:
					_parameter.Zahlmonate = _berechnungsDauer.MonateGesamt;
					_parameter.Restkapital = _anfangskapital;
					Ergebnisse.Ergebnis = global::A.Kapitalberechnung.MoeglicheEntnahme(_parameter, true);
					Ergebnisse.ErgebnisWert = Ergebnisse.Ergebnis.toEuroString();
					Ergebnisse.ErgebnisBeschriftung = "mögliche Entnahme";
					Ergebnisse.HinweisText = "Aus " + _anfangskapital.toEuroString() + " erhalten Sie eine Kapitalentnahme von " + Ergebnisse.Ergebnis.toEuroString() + " " + ZahlungsweiseConverter.Convert(_zahlungsweise) + " ohne das Kapital zu verbrauchen.";
					break;
				// Computes how long the capital lasts. Ergebnis holds the MonateGesamt of the
				// resulting Alter, and ErgebnisWert holds the Alter as text. The text sentence
				// builds its own Alter from the same month count.
				case eBerechnungsTypMultitool.Kapitalverlauf:
				{
					int entnahmeMonate = global::A.Kapitalberechnung.Entnahmedauer(_parameter);
					Ergebnisse.HinweisText = "Das Verrentungskapital von " + _anfangskapital.toEuroString() + " beträgt bei einer " + ZahlungsweiseConverter.Convert(_zahlungsweise) + " Entnahme von " + _sparrate.toEuroString() + ((_sparrateDynamik > 0.0) ? (" mit einer Entnahmeerhöhung " + _sparrateDynamik.ToString("0.00") + "% alle " + _sparrateDynamikIntervall + " Jahre") : "") + " und einer Rendite von " + _rendite.ToString("0.00") + "% nach " + new Alter(entnahmeMonate / 12, entnahmeMonate % 12).ToString(AlterFormate.JahrenundMonaten) + " " + _restkapital.toEuroString() + ".";
					var entnahmeDauer = new Alter(entnahmeMonate / 12, entnahmeMonate % 12);
					Ergebnisse.Ergebnis = entnahmeDauer.MonateGesamt;
					Ergebnisse.ErgebnisWert = entnahmeDauer.ToString();
					Ergebnisse.ErgebnisBeschriftung = "Entnahme Dauer";
					break;
				}
				// Neither inflation type uses _parameter. Both pass the purchasing power, the
				// annual rate and the period in months directly to the engine, so tax and cost
				// inputs have no effect. The payment table is hidden for them through
				// TabelleGrafikVisibility.
				case eBerechnungsTypMultitool.Inflationsausgleich:
					Ergebnisse.ErgebnisBeschriftung = "Inflationsausgleich";
					Ergebnisse.Ergebnis = global::A.Kapitalberechnung.ErforderlicheKaufkraft(_kaufkraft, _inflationsrate, _berechnungsDauer.MonateGesamt);
					Ergebnisse.ErgebnisWert = Ergebnisse.Ergebnis.toEuroString();
					Ergebnisse.HinweisText = "Um in " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " bei einer jährlichen Inflation von " + _inflationsrate.ToString("0.00") + "% eine Kaufkraft zu erhalten, die heute " + _kaufkraft.toEuroString() + " entspricht, ist in " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " ein Betrag von " + Ergebnisse.Ergebnis.toEuroString() + " erforderlich.";
					break;
				case eBerechnungsTypMultitool.Inflationsverlust:
				{
					Ergebnisse.ErgebnisBeschriftung = "Kaufkraft nach Inflationsverlust";
					Ergebnisse.Ergebnis = global::A.Kapitalberechnung.HeutigeKaufkraft(_kaufkraft, _inflationsrate, _berechnungsDauer.MonateGesamt);
					Ergebnisse.ErgebnisWert = Ergebnisse.Ergebnis.toEuroString();
					// The remaining purchasing power as a percentage of the nominal amount. For
					// example, 7,812 of 10,000 gives 78.12. With Kaufkraft 0 the double division
					// does not throw but gives NaN or infinity.
					double kaufkraftProzent = Ergebnisse.Ergebnis / _kaufkraft * 100.0;
					Ergebnisse.HinweisText = "Die Auszahlung vom " + _kaufkraft.toEuroString() + " in " + _berechnungsDauer.ToString(AlterFormate.JahrenundMonaten) + " entspricht bei einer Inflationsrate von " + _inflationsrate.ToString("0.00") + "%  p. a. einer heutigen Kaufkraft von " + Ergebnisse.Ergebnis.toEuroString() + " (" + kaufkraftProzent.toProzentString() + ").";
					break;
				}
			}
			// A tax note is added only for the types listed in the switch. The fund types,
			// Halbeinkünfte via Fondspolice and FondspoliceAb2018AgSt have no case, so nothing is
			// added for them.
			if (_steuerEingaben.Steuern != eSteuerart.Keine && SteuernBeruecksichtigen && _berechnungsTyp != eBerechnungsTypMultitool.Inflationsausgleich && _berechnungsTyp != eBerechnungsTypMultitool.Inflationsverlust)
			{
				switch (_steuerEingaben.Steuern)
				{
					case eSteuerart.Abgeltungssteuer:
						// Prints the flat rate twice, once for the ongoing share and once for the
						// capital gain. "und KiSt" is added only when church tax applies.
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Berücksichtigt die ab dem 01.01.2009 geltende Abgeltungssteuer mit " + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "% (inkl. Soli " + (_steuerEingaben.Kirchensteuerpflichtig ? " und KiSt" : "") + ") auf einen steuerpflichtigen Anteil am Ertrag von " + _steuerEingaben.Steueranteil.ToString("0.00") + "% an Dividenden und/oder Zinsen. Weiterhin resultieren " + (100.0 - _steuerEingaben.Steueranteil).ToString("0.00") + "% des Ertrages aus steuerpflichtigem Wertzuwachs, der bei Verkauf bzw. Realisierung mit ebenfalls " + Ergebnisse.Abgeltungssteuersatz.ToString("0.00#") + "% Abgeltungssteuer (inkl. Soli " + (_steuerEingaben.Kirchensteuerpflichtig ? " und KiSt" : "") + ") besteuert wird.";
						break;
					case eSteuerart.Halbeinkuenfteverfahren:
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Berücksichtigt ist die 50%-ige Steuerpflicht (Halbeinkünfteverfahren) der Ablaufleistung für LV-Verträge ab Abschlussdatum 2005, deren Auszahlung nach dem 59. Lebensjahr erfolgt (ab 01.01.2012 nach dem 61. Lebensjahr) und deren Laufzeit größer 12 Jahre ist. Der steuerpflichtige Ertrag wurde berechnet aus der halben Differenz zwischen Ablaufleistung und der Summe der eingezahlten Beiträge mit einem Steuersatz von " + _steuerEingaben.Steuerbelastung.ToString("0.00") + "% .";
						break;
					case eSteuerart.VollsteuerpflichtigbAV:
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Berücksichtigt ist die volle Steuerpflicht (z .B. bei der Auszahlung einer bAV) mit einem Steuersatz von " + _steuerEingaben.Steuerbelastung.ToString("0.00") + "% .";
						break;
					case eSteuerart.Normal:
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Steuerpflichtiger Anteil " + _steuerEingaben.Steueranteil.ToString("0.00") + "%, Steuerbelastung " + _steuerEingaben.Steuerbelastung.ToString("0.00") + "%, Sparer-Freibetrag " + _steuerEingaben.Sparerfreibetrag.toEuroString();
						break;
					case eSteuerart.Ertragsanteil:
						Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Ertragsanteil " + Ergebnisse.Ertragsanteil.ToString("0.00") + "%, Steuerbelastung " + _steuerEingaben.Steuerbelastung.ToString("0.00") + "%";
						break;
				}
			}
			// The link to the inflation calculator is shown only for Ablaufleistung, whose result
			// ToInflationsRechner passes on as a nominal amount.
			if (BerechnungsTyp == eBerechnungsTypMultitool.Ablaufleistung)
			{
				Ergebnisse.ZeigeTTTInflationsRechner = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeTTTInflationsRechner = eVisibility.Collapsed;
			}
			// Rebuilds the table from the rows that _parameter.Jahre holds after the engine call.
			// SummeJahre is read right after each Add, so every row receives the totals as they
			// stand once its own year has been added.
			Ergebnisse.Jahre.Clear();
			Ergebnisse.SummeJahre.Clear();
			for (var i = 0; i < _parameter.Jahre.Count; i++)
			{
				// Ergebnisse receives the Clone result. The Summe fields below are written onto
				// that row, not onto the row in _parameter.Jahre.
				Ergebnisse.Jahre.Add(_parameter.Jahre[i].Clone());
				Ergebnisse.SummeJahre.Add(_parameter.Jahre[i]);
				Ergebnisse.Jahre[Ergebnisse.Jahre.Count - 1].SummeZinsen = Ergebnisse.SummeJahre.Zinsen;
				Ergebnisse.Jahre[Ergebnisse.Jahre.Count - 1].SummeSteuern = Ergebnisse.SummeJahre.Steuern;
				Ergebnisse.Jahre[Ergebnisse.Jahre.Count - 1].SummeEinzahlung = Ergebnisse.SummeJahre.Einzahlung;
				Ergebnisse.Jahre[Ergebnisse.Jahre.Count - 1].SummeKosten = Ergebnisse.SummeJahre.SummeKosten;
				Ergebnisse.Jahre[Ergebnisse.Jahre.Count - 1].SummeKosten_Alpha_Beta = Ergebnisse.SummeJahre.SummeKosten_Alpha_Beta;
			}
			// SummeEinzahlung has to be set before the cost note, which prints it as the
			// contribution total for the closing costs.
			Ergebnisse.SummeEinzahlung = Ergebnisse.SummeJahre.Einzahlung;
			Ergebnisse.SummePosEinzahlung = Ergebnisse.SummeJahre.PosEinzahlung;
			Ergebnisse.SummeKosten = Ergebnisse.SummeJahre.GesamtKosten;
			// The cost list is added only when costs are switched on, the type is not an inflation
			// type and at least one of the checked cost inputs is not zero. Each cost is then
			// listed only if it is positive.
			if (_kostenBeruecksichtigen && _berechnungsTyp != eBerechnungsTypMultitool.Inflationsausgleich && _berechnungsTyp != eBerechnungsTypMultitool.Inflationsverlust && (_abschlusskosten != 0.0 || _verwaltungskostenAnfangskapital != 0.0 || _verwaltungskostenSparrate != 0.0 || _kostenAufSparrate != 0.0 || _kostenAufAnfangskapital != 0.0 || _kostenAufGebildetesKapital != 0.0 || _Fixkosten != 0.0 || _ter != 0.0 || _sonstigeKosten != 0.0))
			{
				Ergebnisse.HinweisText += " Es wurden die folgenden Kosten berücksichtigt: ";
				if (_abschlusskosten > 0.0)
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Abschlusskosten " + _abschlusskosten.toProzentString3() + " auf die Beitragssumme von " + _ergebnisse.SummeEinzahlung.toEuroString() + " verteilt auf " + _abschlusskostenDauer + " Jahre, ";
				}
				if (_abschlusskostenEuro > 0.0)
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Abschlusskosten " + _abschlusskostenEuro.toEuroString() + " verteilt auf " + _abschlusskostenEuroDauer + " Jahre, ";
				}
				if (_kostenAufAnfangskapital > 0.0)
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Kosten auf Einzahlung: " + _kostenAufAnfangskapital.toProzentString3() + ", ";
				}
				if (_verwaltungskostenSparrate > 0.0)
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Verwaltungskosten: " + _verwaltungskostenSparrate.toProzentString3() + ", ";
				}
				if (KostenAufGebildetesKapital > 0.0)
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Kosten auf gebildetes Kapital: " + _kostenAufGebildetesKapital.toProzentString3() + ", ";
				}
				if (_Fixkosten > 0.0)
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Fixkosten p. a.: " + _Fixkosten.toEuroString() + ", ";
				}
				if (_kostenAufSparrate > 0.0)
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Ausgabeaufschlag: " + _kostenAufSparrate.toProzentString3() + ", ";
				}
				if (_ter > 0.0)
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " TER: " + _ter.toProzentString3() + ", ";
				}
				if (_sonstigeKosten > 0.0)
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText + " Sonstige Kosten: " + _sonstigeKosten.toProzentString3() + ", ";
				}
				// Every list item ends in ", ", so the last one is cut off and replaced by a full
				// stop to close the sentence.
				if (Ergebnisse.HinweisText.EndsWith(", "))
				{
					Ergebnisse.HinweisText = Ergebnisse.HinweisText.Substring(0, Ergebnisse.HinweisText.Length - 2) + ".";
				}
			}
			Ergebnisse.HinweisText = Ergebnisse.HinweisText.Replace("  ", " ");
			// The withdrawal types relabel the capital and rate columns, because there the rate is
			// a withdrawal. The inflation types get empty labels.
			switch (_berechnungsTyp)
			{
				case eBerechnungsTypMultitool.Ablaufleistung:
				case eBerechnungsTypMultitool.Rendite:
				case eBerechnungsTypMultitool.Sparrate:
				case eBerechnungsTypMultitool.Einmalanlage:
				case eBerechnungsTypMultitool.Anspardauer:
					Ergebnisse.BeschriftungKapital = "Anfangskapital";
					Ergebnisse.BeschriftungSparrate = "Sparrate";
					break;
				case eBerechnungsTypMultitool.Kapitalbedarf:
				case eBerechnungsTypMultitool.Kapitalentnahme:
				case eBerechnungsTypMultitool.Zinsentnahme:
				case eBerechnungsTypMultitool.Kapitalverlauf:
					Ergebnisse.BeschriftungKapital = "Verrentungskapital";
					Ergebnisse.BeschriftungSparrate = "Entnahme";
					break;
				default:
					Ergebnisse.BeschriftungKapital = string.Empty;
					Ergebnisse.BeschriftungSparrate = string.Empty;
					break;
			}
			// Runs last, so the visibility flags reflect the type and the inputs that this run may
			// have just written back.
			PropertyAenderungen();
		}

		/// <summary>
		/// Resets the inputs by writing the fields directly, so no setter clamping or per-property
		/// notification runs. The final OnPropertyChanged with an empty name is the
		/// INotifyPropertyChanged convention for "all properties changed". BerechnungsTyp,
		/// Anonymous and Ergebnisse keep their values.
		/// </summary>
		public void Clear()
		{
			_beschreibung = string.Empty;
			_anfangskapital = 0.0;
			_sparrate = 0.0;
			_sparrateDynamik = 0.0;
			_sparrateDynamikIntervall = 0;
			_zahlungsweise = eZahlungsweise.Monat;
			_endKapital = 0.0;
			_restkapital = 0.0;
			// Assigned to the field directly, so the Einzahlungsdauer setter's copy into
			// BerechnungsDauer does not run. Both durations are reset separately.
			_einzahlungsdauer = new Alter(0);
			_berechnungsDauer = new Alter(0);
			_rendite = 0.0;
			// Clears the tax inputs of the same object. Any handler attached through the
			// SteuerEingaben setter stays attached.
			_steuerEingaben.Clear();
			_Fixkosten = 0.0;
			_kostenAufAnfangskapital = 0.0;
			_kostenAufGebildetesKapital = 0.0;
			_kostenAufSparrate = 0.0;
			_restkapital = 0.0;
			_abschlusskosten = 0.0;
			_abschlusskostenDauer = 0;
			_abschlusskostenEuroDauer = 0;
			_abschlusskostenEuro = 0.0;
			_verwaltungskostenAnfangskapital = 0.0;
			_verwaltungskostenSparrate = 0.0;
			_kostenBeruecksichtigen = true;
			_steuernBeruecksichtigen = true;
			_kaufkraft = 0.0;
			_inflationsrate = 0.0;
			OnPropertyChanged("");
		}

		/// <summary>
		/// Falls back to a numbered name when no description is set. For example, nummer 3 gives
		/// "Berechnung 3". It reads the field, so the name is returned even when Anonymous is true.
		/// </summary>
		public string GetBeschreibung(int nummer)
		{
			if (!string.IsNullOrEmpty(_beschreibung))
			{
				return _beschreibung;
			}
			return "Berechnung " + nummer;
		}

		[XMLParser(0, 1, "")]
		public string Beschreibung
		{
			get
			{
				// In anonymous mode only a masked form of the description leaves the object.
				if (_anonymous)
				{
					return StringHelper.GetAnonymousString(_beschreibung);
				}
				return _beschreibung;
			}
			set
			{
				// In anonymous mode writes are dropped, so a masked string read from the getter
				// cannot replace the real description.
				if (!_anonymous && value != _beschreibung)
				{
					_beschreibung = value;
					OnPropertyChanged("Beschreibung");
				}
			}
		}

		/// <summary>
		/// The allowed tax types depend on the type. After a change, a selected tax type that is
		/// missing from Ergebnisse.SteuerListe is reset to Keine. That list was built by the last
		/// Berechnen run and reflects the type of that run. For example, Halbeinkuenfteverfahren is
		/// dropped when the list comes from a Kapitalbedarf run.
		/// </summary>
		[XMLParser(0, 1, "")]
		public eBerechnungsTypMultitool BerechnungsTyp
		{
			get
			{
				return _berechnungsTyp;
			}
			set
			{
				if (value != _berechnungsTyp)
				{
					_berechnungsTyp = value;
					if (!Ergebnisse.SteuerListe.Contains(SteuerartConverter.Convert(SteuerEingaben.Steuern)))
					{
						SteuerEingaben.Steuern = eSteuerart.Keine;
					}
					OnPropertyChanged("BerechnungsTyp");
					// TabelleGrafikVisibility is computed from this type, so it is announced here.
					OnPropertyChanged("TabelleGrafikVisibility");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Kaufkraft
		{
			get
			{
				return _kaufkraft;
			}
			set
			{
				if (value != _kaufkraft)
				{
					_kaufkraft = value;
					OnPropertyChanged("Kaufkraft");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Anfangskapital
		{
			get
			{
				return _anfangskapital;
			}
			set
			{
				// The value is passed by reference to CheckMinMax with 10,000,000 as the upper
				// limit, which can change it before the comparison. The same pattern, with other
				// limits, is used by the other clamped setters below.
				MinMaxHelper.CheckMinMax(ref value, 10000000.0);
				if (value != _anfangskapital)
				{
					_anfangskapital = value;
					OnPropertyChanged("Anfangskapital");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double KostenAufGebildetesKapital
		{
			get
			{
				return _kostenAufGebildetesKapital;
			}
			set
			{
				// Upper limit 20 for this percentage.
				MinMaxHelper.CheckMinMax(ref value, 20.0);
				if (value != _kostenAufGebildetesKapital)
				{
					_kostenAufGebildetesKapital = value;
					OnPropertyChanged("KostenAufGebildetesKapital");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Fixkosten
		{
			get
			{
				return _Fixkosten;
			}
			set
			{
				if (value != _Fixkosten)
				{
					_Fixkosten = value;
					OnPropertyChanged("Fixkosten");
				}
			}
		}

		/// <summary>
		/// "-" when either the percentage or the number of years is 0. Otherwise it shows the
		/// percentage and the spread such as "… auf 5 Jahre".
		/// </summary>
		public string AbschlusskostenText
		{
			get
			{
				if (_abschlusskosten == 0.0 || _abschlusskostenDauer == 0)
				{
					return "-";
				}
				return _abschlusskosten.toProzentString() + " auf " + _abschlusskostenDauer + " Jahre";
			}
		}

		/// <summary>
		/// Same rule as AbschlusskostenText, for the fixed euro amount and its own duration.
		/// </summary>
		public string AbschlusskostenEuroText
		{
			get
			{
				if (_abschlusskostenEuro == 0.0 || _abschlusskostenEuroDauer == 0)
				{
					return "-";
				}
				return _abschlusskostenEuro.toEuroString() + " auf " + _abschlusskostenEuroDauer + " Jahre";
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Abschlusskosten
		{
			get
			{
				return _abschlusskosten;
			}
			set
			{
				if (value != _abschlusskosten)
				{
					_abschlusskosten = value;
					OnPropertyChanged("Abschlusskosten");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public int AbschkusskostenDauer
		{
			get
			{
				return _abschlusskostenDauer;
			}
			set
			{
				if (value != _abschlusskostenDauer)
				{
					_abschlusskostenDauer = value;
					OnPropertyChanged("AbschkusskostenDauer");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double AbschlusskostenEuro
		{
			get
			{
				return _abschlusskostenEuro;
			}
			set
			{
				if (value != _abschlusskostenEuro)
				{
					_abschlusskostenEuro = value;
					OnPropertyChanged("AbschlusskostenEuro");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public int AbschkusskostenEuroDauer
		{
			get
			{
				return _abschlusskostenEuroDauer;
			}
			set
			{
				if (value != _abschlusskostenEuroDauer)
				{
					_abschlusskostenEuroDauer = value;
					OnPropertyChanged("AbschkusskostenEuroDauer");
				}
			}
		}

		/// <summary>
		/// A sum of two percentages, one on the starting capital and one on the rate. It is not
		/// weighted by the amounts.
		/// </summary>
		public double Verwaltungskosten => _verwaltungskostenAnfangskapital + _verwaltungskostenSparrate;

		/// <summary>
		/// "-" only when both parts are 0. Otherwise both are shown as "capital / rate".
		/// </summary>
		public string VerwaltungskostenText
		{
			get
			{
				if (_verwaltungskostenAnfangskapital == 0.0 && _verwaltungskostenSparrate == 0.0)
				{
					return "-";
				}
				return _verwaltungskostenAnfangskapital.toProzentString() + " / " + _verwaltungskostenSparrate.toProzentString();
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double VerwaltungskostenAnfangskapital
		{
			get
			{
				return _verwaltungskostenAnfangskapital;
			}
			set
			{
				if (_verwaltungskostenAnfangskapital != value)
				{
					_verwaltungskostenAnfangskapital = value;
					OnPropertyChanged("VerwaltungskostenAnfangskapital");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double VerwaltungskostenSparrate
		{
			get
			{
				return _verwaltungskostenSparrate;
			}
			set
			{
				if (_verwaltungskostenSparrate != value)
				{
					_verwaltungskostenSparrate = value;
					OnPropertyChanged("VerwaltungskostenSparrate");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double TER
		{
			get
			{
				return _ter;
			}
			set
			{
				if (_ter != value)
				{
					_ter = value;
					OnPropertyChanged("TER");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double SonstigeKosten
		{
			get
			{
				return _sonstigeKosten;
			}
			set
			{
				if (value != _sonstigeKosten)
				{
					_sonstigeKosten = value;
					OnPropertyChanged("SonstigeKosten");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double EndKapital
		{
			get
			{
				return _endKapital;
			}
			set
			{
				// Also set by Berechnen for the Ablaufleistung type, and read as Zielkapital on
				// the next run.
				if (value != _endKapital)
				{
					_endKapital = value;
					OnPropertyChanged("EndKapital");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Restkapital
		{
			get
			{
				return _restkapital;
			}
			set
			{
				if (value != _restkapital)
				{
					_restkapital = value;
					OnPropertyChanged("Restkapital");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Rendite
		{
			get
			{
				return _rendite;
			}
			set
			{
				// Allows negative returns down to −1000. Berechnen writes a positive required
				// return back through this setter.
				MinMaxHelper.CheckMinMax(ref value, 1000.0, -1000.0);
				if (value != _rendite)
				{
					_rendite = value;
					OnPropertyChanged("Rendite");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public Alter BerechnungsDauer
		{
			get
			{
				return _berechnungsDauer;
			}
			set
			{
				if (value != _berechnungsDauer)
				{
					_berechnungsDauer = value;
					OnPropertyChanged("BerechnungsDauer");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public Alter Einzahlungsdauer
		{
			get
			{
				return _einzahlungsdauer;
			}
			set
			{
				// The setter compares by reference, so only a different Alter instance triggers
				// the notification and the copy.
				if (value != _einzahlungsdauer)
				{
					_einzahlungsdauer = value;
					OnPropertyChanged("Einzahlungsdauer");
					// Entering a payment period while the calculation period is still 0 months
					// fills the calculation period with its own DeepCopy of the value.
					if (_berechnungsDauer.MonateGesamt == 0)
					{
						BerechnungsDauer = value.DeepCopy();
					}
				}
			}
		}

		[XMLParser(0, 1, "")]
		public double Inflationsrate
		{
			get
			{
				return _inflationsrate;
			}
			set
			{
				// Upper limit 30 percent per year.
				MinMaxHelper.CheckMinMax(ref value, 30.0);
				if (value != _inflationsrate)
				{
					_inflationsrate = value;
					OnPropertyChanged("Inflationsrate");
				}
			}
		}

		public string SparrateText
		{
			get
			{
				// A rate of exactly 0 shows "-". Otherwise the amount is followed by the short
				// name of the payment interval in brackets.
				if (_sparrate == 0.0)
				{
					return "-";
				}
				return _sparrate.toEuroString() + " (" + ZahlungsweiseConverterShortText.Convert(_zahlungsweise) + ")";
			}
		}

		public string SparrateDynamikText
		{
			get
			{
				// "-" when the increase or the interval is 0, because either one alone means no
				// dynamic increase.
				if (_sparrateDynamik == 0.0 || _sparrateDynamikIntervall == 0)
				{
					return "-";
				}
				return _sparrateDynamik.toProzentString() + " alle " + _sparrateDynamikIntervall + " Jahre";
			}
		}

		[XMLParser(0, 1, "")]
		public Praemien Praemien
		{
			get
			{
				return _praemien;
			}
			set
			{
				if (value != _praemien)
				{
					_praemien = value;
					OnPropertyChanged("Praemien");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double Sparrate
		{
			get
			{
				return _sparrate;
			}
			set
			{
				// Also set by Berechnen for the Sparrate type, only when the computed rate is
				// positive.
				MinMaxHelper.CheckMinMax(ref value, 10000000.0);
				if (value != _sparrate)
				{
					_sparrate = value;
					OnPropertyChanged("Sparrate");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double SparrateDynamik
		{
			get
			{
				return _sparrateDynamik;
			}
			set
			{
				// Allows yearly decreases down to −20 percent as well as increases up to 20
				// percent.
				MinMaxHelper.CheckMinMax(ref value, 20.0, -20.0);
				if (value != _sparrateDynamik)
				{
					_sparrateDynamik = value;
					OnPropertyChanged("SparrateDynamik");
				}
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public int SparrateDynamikIntervall
		{
			get
			{
				return _sparrateDynamikIntervall;
			}
			set
			{
				// The interval in years between increases, with an upper limit of 20.
				MinMaxHelper.CheckMinMax(ref value, 20);
				if (value != _sparrateDynamikIntervall)
				{
					_sparrateDynamikIntervall = value;
					OnPropertyChanged("SparrateDynamikIntervall");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public eZahlungsweise Zahlungsweise
		{
			get
			{
				return _zahlungsweise;
			}
			set
			{
				if (value != _zahlungsweise)
				{
					_zahlungsweise = value;
					OnPropertyChanged("Zahlungsweise");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public TabellenRechner.SteuerEingaben SteuerEingaben
		{
			get
			{
				return _steuerEingaben;
			}
			// Attaches the forwarding handler to each object that is assigned, so its property
			// changes are raised on this view model under the same names. A null value throws a
			// NullReferenceException at the subscription.
			set
			{
				_steuerEingaben = value;
				value.PropertyChanged += SteuerEingaben_PropertyChanged;
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double KostenAufSparrate
		{
			get
			{
				return _kostenAufSparrate;
			}
			set
			{
				// Upper limit 100 percent for the charge on the rate.
				MinMaxHelper.CheckMinMax(ref value, 100.0);
				if (value != _kostenAufSparrate)
				{
					_kostenAufSparrate = value;
					OnPropertyChanged("KostenAufSparrate");
				}
			}
		}

		public string AusgabeaufschlagText
		{
			get
			{
				// Returns the literal "0.0" when both charges are 0. Otherwise both are shown as
				// "capital / rate", with a zero side shown in the line format.
				if (_kostenAufAnfangskapital == 0.0 && _kostenAufSparrate == 0.0)
				{
					return "0.0";
				}
				return _kostenAufAnfangskapital.toProzentString(eStringFormatZero.line) + " / " + _kostenAufSparrate.toProzentString(eStringFormatZero.line);
			}
		}

		/// <summary>
		/// A plain sum of the two charge percentages, with no weighting by the amounts.
		/// </summary>
		public double Ausgabeaufschlag => _kostenAufAnfangskapital + _kostenAufSparrate;

		public bool KostenVorhanden
		{
			get
			{
				// True as soon as any of the ten cost inputs is positive. Zero or negative values
				// count as no cost.
				if (!(_abschlusskostenEuro > 0.0) && !(_abschlusskosten > 0.0) && !(_verwaltungskostenAnfangskapital > 0.0) && !(_verwaltungskostenSparrate > 0.0) && !(_kostenAufGebildetesKapital > 0.0) && !(_Fixkosten > 0.0) && !(_kostenAufAnfangskapital > 0.0) && !(_kostenAufSparrate > 0.0) && !(_ter > 0.0) && !(_sonstigeKosten > 0.0))
				{
					return false;
				}
				return true;
			}
		}

		[XMLParser(0, 1, "", WriteIfDefaultValue = false)]
		public double KostenAufAnfangskapital
		{
			get
			{
				return _kostenAufAnfangskapital;
			}
			set
			{
				if (value != _kostenAufAnfangskapital)
				{
					_kostenAufAnfangskapital = value;
					OnPropertyChanged("KostenAufAnfangskapital");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public bool SteuernBeruecksichtigen
		{
			get
			{
				return _steuernBeruecksichtigen;
			}
			set
			{
				if (value != _steuernBeruecksichtigen)
				{
					_steuernBeruecksichtigen = value;
					OnPropertyChanged("SteuernBeruecksichtigen");
				}
			}
		}

		[XMLParser(0, 1, "")]
		public bool KostenBeruecksichtigen
		{
			get
			{
				return _kostenBeruecksichtigen;
			}
			set
			{
				if (value != _kostenBeruecksichtigen)
				{
					_kostenBeruecksichtigen = value;
					OnPropertyChanged("KostenBeruecksichtigen");
				}
			}
		}

		/// <summary>
		/// Sets the show/hide flags on Ergebnisse from the type and the current inputs. It raises
		/// no notification of its own, so the flags rely on Ergebnisse to announce their changes.
		/// _ergebnisse and Ergebnisse refer to the same object here.
		/// </summary>
		private void PropertyAenderungen()
		{
			if (_berechnungsTyp == eBerechnungsTypMultitool.Ablaufleistung)
			{
				Ergebnisse.ZeigeSummeEinzahlung = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeSummeEinzahlung = eVisibility.Collapsed;
			}
			// The withdrawal types always show the payment interval, because there Sparrate is the
			// withdrawal, even when it is 0.
			if (_sparrate > 0.0 || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalbedarf || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalentnahme)
			{
				Ergebnisse.ZeigeZahlweise = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeZahlweise = eVisibility.Collapsed;
			}
			// For Rendite the return is the result, so its input is hidden.
			if (_berechnungsTyp == eBerechnungsTypMultitool.Rendite)
			{
				Ergebnisse.ZeigeRenditeEingabe = eVisibility.Collapsed;
			}
			else
			{
				Ergebnisse.ZeigeRenditeEingabe = eVisibility.Visible;
			}
			// These types compute or do not need a target amount, so its input is hidden.
			switch (_berechnungsTyp)
			{
				case eBerechnungsTypMultitool.Ablaufleistung:
				case eBerechnungsTypMultitool.Kapitalbedarf:
				case eBerechnungsTypMultitool.Kapitalentnahme:
				case eBerechnungsTypMultitool.Kapitalverlauf:
				case eBerechnungsTypMultitool.Zinsentnahme:
					Ergebnisse.ZeigeEndkapitalEingabe = eVisibility.Collapsed;
					break;
				default:
					Ergebnisse.ZeigeEndkapitalEingabe = eVisibility.Visible;
					break;
			}
			// Here the rate is either the result or not used, so its input is hidden.
			if (_berechnungsTyp == eBerechnungsTypMultitool.Sparrate || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalentnahme || _berechnungsTyp == eBerechnungsTypMultitool.Zinsentnahme)
			{
				Ergebnisse.ZeigeSparrateEingabe = eVisibility.Collapsed;
			}
			else
			{
				Ergebnisse.ZeigeSparrateEingabe = eVisibility.Visible;
			}
			if (_berechnungsTyp == eBerechnungsTypMultitool.Einmalanlage || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalbedarf)
			{
				Ergebnisse.ZeigeAnfangskapitalEingabe = eVisibility.Collapsed;
			}
			else
			{
				Ergebnisse.ZeigeAnfangskapitalEingabe = eVisibility.Visible;
			}
			// Costs on a one-off investment are shown only when there is a starting capital and
			// the type is not Kapitalbedarf, where the capital is the result.
			if (_anfangskapital == 0.0 || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalbedarf)
			{
				Ergebnisse.ZeigeEinmalanlageKosten = eVisibility.Collapsed;
			}
			else
			{
				Ergebnisse.ZeigeEinmalanlageKosten = eVisibility.Visible;
			}
			// Kapitalentnahme keeps the rate inputs visible even with a rate of 0.
			if (_sparrate == 0.0 && _berechnungsTyp != eBerechnungsTypMultitool.Kapitalentnahme)
			{
				Ergebnisse.ZeigeSparrateEingaben = eVisibility.Collapsed;
			}
			else
			{
				Ergebnisse.ZeigeSparrateEingaben = eVisibility.Visible;
			}
			// The interval is shown only when both a rate and an increase are set.
			if (_sparrate == 0.0 || _sparrateDynamik == 0.0)
			{
				Ergebnisse.ZeigeSparratenDynamikIntervall = eVisibility.Collapsed;
			}
			else
			{
				Ergebnisse.ZeigeSparratenDynamikIntervall = eVisibility.Visible;
			}
			// Only the types that draw capital down to a target show the Restkapital input.
			if (_berechnungsTyp == eBerechnungsTypMultitool.Kapitalbedarf || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalentnahme || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalverlauf)
			{
				Ergebnisse.ZeigeRestkapital = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeRestkapital = eVisibility.Collapsed;
			}
			if (_berechnungsTyp == eBerechnungsTypMultitool.Kapitalbedarf || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalentnahme || _berechnungsTyp == eBerechnungsTypMultitool.Zinsentnahme || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalverlauf || _berechnungsTyp == eBerechnungsTypMultitool.Inflationsverlust || _berechnungsTyp == eBerechnungsTypMultitool.Inflationsausgleich)
			{
				Ergebnisse.ZeigeSummeEinzahlungen = eVisibility.Collapsed;
			}
			else
			{
				Ergebnisse.ZeigeSummeEinzahlungen = eVisibility.Visible;
			}
			if (_berechnungsTyp == eBerechnungsTypMultitool.Kapitalbedarf)
			{
				Ergebnisse.ZeigeKapitalbedarf = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeKapitalbedarf = eVisibility.Collapsed;
			}
			if (_berechnungsTyp == eBerechnungsTypMultitool.Kapitalbedarf || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalentnahme || _berechnungsTyp == eBerechnungsTypMultitool.Zinsentnahme)
			{
				_ergebnisse.ZeigeBerechnungsdauer = eVisibility.Visible;
			}
			else
			{
				_ergebnisse.ZeigeBerechnungsdauer = eVisibility.Collapsed;
			}
			if (_berechnungsTyp == eBerechnungsTypMultitool.Ablaufleistung || _berechnungsTyp == eBerechnungsTypMultitool.Rendite || _berechnungsTyp == eBerechnungsTypMultitool.Sparrate || _berechnungsTyp == eBerechnungsTypMultitool.Einmalanlage)
			{
				_ergebnisse.ZeigeEinzahlungsundBerechnungsdauer = eVisibility.Visible;
			}
			else
			{
				_ergebnisse.ZeigeEinzahlungsundBerechnungsdauer = eVisibility.Collapsed;
			}
			if (_berechnungsTyp == eBerechnungsTypMultitool.Ablaufleistung || _berechnungsTyp == eBerechnungsTypMultitool.Einmalanlage || _berechnungsTyp == eBerechnungsTypMultitool.Rendite || _berechnungsTyp == eBerechnungsTypMultitool.Sparrate)
			{
				Ergebnisse.ZeigeEinzahlungsdauer = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeEinzahlungsdauer = eVisibility.Collapsed;
			}
			// The inflation types swap the whole input area for the inflation inputs.
			if (_berechnungsTyp == eBerechnungsTypMultitool.Inflationsverlust || _berechnungsTyp == eBerechnungsTypMultitool.Inflationsausgleich)
			{
				Ergebnisse.ZeigeInflationsEingaben = eVisibility.Visible;
				Ergebnisse.ZeigeNormaleBerechnung = eVisibility.Collapsed;
			}
			else
			{
				Ergebnisse.ZeigeInflationsEingaben = eVisibility.Collapsed;
				Ergebnisse.ZeigeNormaleBerechnung = eVisibility.Visible;
			}
		}

		/// <summary>
		/// Forwards each tax-input change under its own property name, so bindings to those names
		/// on this view model are refreshed.
		/// </summary>
		private void SteuerEingaben_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			OnPropertyChanged(e.PropertyName);
		}
	}
}
