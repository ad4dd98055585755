/*
 * Computes the whole salary comparison for one person. It produces a prior-year slip, the current
 * slip, a slip after pay optimisations, slips after up to two new bAV plans and a Zeitwertkonto,
 * and, unless quick is set, social-security effects, an annual tax comparison and a bAV
 * projection. Every slip comes from the shared calculator this.rechner: its input hrf is changed
 * step by step, Berechnen() is run, and the result hrg is copied into an Ergebnisse field before
 * the next change. Later steps build on inputs left by earlier ones, and list entries are later
 * taken off again by position from the end, so the order of steps matters. Along the way it writes
 * some inputs back to the person and sets the visibility flags and texts the view reads.
 */
using A;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using System;
namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary> Berechnet alle Abrechnungen, Vergleiche und Hinweise des Gehaltsrechners </summary>
		public void Berechnen(bool quick = false) {
			// The stopwatch is created inactive. Each sw.Start call below names the next stage,
			// and its output is stored in Ergebnisse.AusgabeTM, either at the quick return or at
			// the very end.
			var sw = new MultiStopWatch("") { IsActive = false };
			sw.Start("Start");
			
			// Both stay 0 until the new VWL values have been applied to hrf. They then hold
			// hrf.VWLArbeitnehmer and hrf.VWLArbeitgeber and feed the VWL redistribution, the BRSG
			// and percentage subsidy calls, and the combined plan text.
			double summeAGAnteilumlagepflichtigAG = 0;
			double summeANAnteilumlagepflichtigAG = 0;
			// All three labels use the limits for the forecast date. The lower bound of the
			// Gleitzone is shown one cent above MinijobGrenze, so a limit of 500 appears as
			// 500.01. MidijobGrenze is shown unchanged.
			Ergebnisse.BeschriftungZusatzangaben = "Zusatzangaben (nur relevant für Einkommen unter " + Rechengroessen.MidijobGrenze(this.fall.Prognosedatum).toEuroString() + " mtl.)";
			Ergebnisse.BeschriftungMinijob = "Gleitzonenangaben (Einkommen zwischen " + (Rechengroessen.MinijobGrenze(this.fall.Prognosedatum) + 0.01).toEuroString() + " und " + Rechengroessen.MidijobGrenze(this.fall.Prognosedatum).toEuroString() + ")";
			Ergebnisse.BeschriftungMinijob2 = "Regelung für Einkommen unter der Gleitzonengrenze anwenden von derzeit " + Rechengroessen.MinijobGrenze(this.fall.Prognosedatum).toEuroString();

			// The U3 rate is looked up by the year of the forecast date only, not by the full
			// date.
			Ergebnisse.UmlageSatzU3 = Rechengroessen.UmlageSatzU3(this.fall.Prognosedatum.Year);

			// "MMMM yyyy" gives the full month name and the four-digit year in the current
			// culture. At the very end this text becomes the final label of the current slip.
			Ergebnisse.BeschriftungAktuelleAbrechnung = this.fall.Prognosedatum.ToString("MMMM yyyy");

			// Redistribution is offered when existing VWL remain (a non-zero sum that is not
			// dropped) or when new VWL are entered. Otherwise the first plan's bAV_VWL_Umschichten
			// is reset to Nein on the person's input. Because this happens first,
			// ZeigeVWLUmschichtungBeitrag below collapses as well, and the first plan later takes
			// the branch without VWL.
			if ((this.person.Gehaltsangaben.VWL_AG + this.person.Gehaltsangaben.VWL_AN > 0 && !this.person.bAVAngaben.bestehendeVWLEntfaellt) || this.person.bAVAngaben.Neue_VWL_AG + this.person.bAVAngaben.Neue_VWL_AN > 0) {
				Ergebnisse.ZeigeVWLUmschichtung = eVisibility.Visible;
			} else {
				Ergebnisse.ZeigeVWLUmschichtung = eVisibility.Collapsed;
				this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten = eVWLUmschichtung.Nein;
			}
			// The student rule is offered only for the group Student.
			Ergebnisse.ZeigeWerksstudentenregelung = this.person.Berufsgruppe == eBerufsgruppe.Student ? eVisibility.Visible : eVisibility.Collapsed;
			// This reads the value after the possible reset above, so a person without VWL never
			// sees the contribution field.
			Ergebnisse.ZeigeVWLUmschichtungBeitrag = this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.Nein ? eVisibility.Collapsed : eVisibility.Visible;

			// A second job forces tax class 6 into the result, whatever class the person chose,
			// and the selector is replaced by the fixed result.
			if (this.person.Gehaltsangaben.ZweitJob) {
				Ergebnisse.Steuerklasse = 6;
				Ergebnisse.ZeigeSteuerklasseErgebnis = eVisibility.Visible;
				Ergebnisse.ZeigeSteuerklassenauswahl = eVisibility.Collapsed;
			} else {
				Ergebnisse.Steuerklasse = this.person.Gehaltsangaben.Steuerklasse;
				Ergebnisse.ZeigeSteuerklassenauswahl = eVisibility.Visible;
				Ergebnisse.ZeigeSteuerklasseErgebnis = eVisibility.Collapsed;
			}

			Ergebnisse.ZeigeKirchenAustritt = this.person.Kirchensteuerpflichtig.SetzeVisibility();

			// The PZDV switch needs three things together: a Zusatzversorgung other than keine, a
			// first plan via Pensionskasse or Unterstüzungskasse, and a non-zero AN share in that
			// plan.
			if (this.person.Gehaltsangaben.Zusatzversorgung != eZusatzversorgung.keine && (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.Pensionskasse || this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.Unterstüzungskasse) && this.person.bAVAngaben.neuebAV1.bAV_ANAnteil != 0) {
				Ergebnisse.ZeigeWechselPZDV = eVisibility.Visible;
			} else {
				Ergebnisse.ZeigeWechselPZDV = eVisibility.Collapsed;
			}

			// Tax class 6 or a second job selects a separate item list of Durchfuehrungswege for
			// the new plan.
			if (this.person.Gehaltsangaben.Steuerklasse == 6 || this.person.Gehaltsangaben.ZweitJob) {
				Ergebnisse.DurchfuehrungswegConverterEnum = DurchführungswegConverter.EnumsItemsNeuebAVbeiSTkl6;
			} else {
				Ergebnisse.DurchfuehrungswegConverterEnum = DurchführungswegConverter.EnumsItemsNeuebAV;
			}

		   // Tax class 4 gets a narrower field (66 instead of 135) and a label that also names the
		   // factor.
		   if (this.person.Gehaltsangaben.Steuerklasse == 4) {
				Ergebnisse.BreiteSteuerklasse = 66;
				Ergebnisse.BeschriftungSteuerklasse = "Faktor / Steuerklasse";
			} else {
				Ergebnisse.BreiteSteuerklasse = 135;
				Ergebnisse.BeschriftungSteuerklasse = "Steuerklasse";
			}
			sw.Start("Eingaben zuweisen");
			// The inputs are taken from the person afresh, so edits made since the last run reach
			// the offsets and the prior-year slip below as well.
			CalcHRBerechnung();

			// Pauschal15, Pauschal25, Verpflegungsmehraufwand, Erholungsbeihilfe and Pauschal30 are set below only when their optimisation applies. Erholungsbeihilfe and Pauschal30 are
			// added to with +=, so without this reset each call would build on the last one.
			this.rechner.hrf.Pauschal15 = 0;
			this.rechner.hrf.Pauschal25 = 0;
			this.rechner.hrf.Verpflegungsmehraufwand = 0;
			this.rechner.hrf.Erholungsbeihilfe = 0;
			this.rechner.hrf.Pauschal30 = 0;
			// The offsets are cleared before the baseline run, so that run measures the gap
			// without offsets from an earlier call. When a target taxable or SV gross is given,
			// its offset becomes target minus computed value. Example: a target taxable gross of
			// 3,500 against a computed 3,300 gives an offset of 200. A target of zero leaves its
			// offset at 0.
			this.SetzeAbweichendeBruttogehaelter(0, 0);
			if (this.person.Gehaltsangaben.AbweichendeBruttoGehaelterVorgeben) {
				if (this.person.Gehaltsangaben.SteuerpflichtigesBruttogehalt != 0 || this.person.Gehaltsangaben.SozialversicherungspflichtigesBruttogehalt != 0) {
					this.rechner.Berechnen();
					if (this.person.Gehaltsangaben.SteuerpflichtigesBruttogehalt != 0) {
						if (this.person.Gehaltsangaben.SozialversicherungspflichtigesBruttogehalt != 0) {
							this.SetzeAbweichendeBruttogehaelter(this.person.Gehaltsangaben.SteuerpflichtigesBruttogehalt - this.rechner.hrg.SteuerpflichtigesBruttogehalt, this.person.Gehaltsangaben.SozialversicherungspflichtigesBruttogehalt - this.rechner.hrg.SVPflichtigesBruttogehalt);
						} else {
							this.SetzeAbweichendeBruttogehaelter(this.person.Gehaltsangaben.SteuerpflichtigesBruttogehalt - this.rechner.hrg.SteuerpflichtigesBruttogehalt, 0);
						}
					} else {
						this.SetzeAbweichendeBruttogehaelter(0, this.person.Gehaltsangaben.SozialversicherungspflichtigesBruttogehalt - this.rechner.hrg.SVPflichtigesBruttogehalt);
					}
				}
			}
			// The inputs for the two target gross amounts are shown only when
			// AbweichendeBruttoGehaelterVorgeben is set.
			Ergebnisse.ZeigeSteuerundSVBrutto = this.person.Gehaltsangaben.AbweichendeBruttoGehaelterVorgeben.SetzeVisibility();

			// The bAV section is hidden for civil servants. The RV and ALV inputs are offered only
			// to employees and the group Vorstand.
			Ergebnisse.ZeigebAV = BerufsgruppeConverter.isBeamter(this.person.Berufsgruppe) ? eVisibility.Collapsed : eVisibility.Visible;
			Ergebnisse.ZeigeRV_ALV_Eingabe = (BerufsgruppeConverter.isAN(this.person.Berufsgruppe) || this.person.Berufsgruppe == eBerufsgruppe.Vorstand).SetzeVisibility();
			// The AG subsidy option for the VWL redistribution needs some AG VWL (existing or new)
			// and a redistribution choice other than Nein.
			if ((this.person.Gehaltsangaben.VWL_AG > 0 || this.person.bAVAngaben.Neue_VWL_AG > 0) && this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten != eVWLUmschichtung.Nein) {
				Ergebnisse.ZeigebAV_VWL_Umschichten_AGZuschuss = eVisibility.Visible;
			} else {
				Ergebnisse.ZeigebAV_VWL_Umschichten_AGZuschuss = eVisibility.Collapsed;
			}

			// The hint on new VWL appears only when new AG and AN VWL together exceed 40.
			Ergebnisse.ZeigeHinweisNeueVWL = this.person.bAVAngaben.Neue_VWL_AG + this.person.bAVAngaben.Neue_VWL_AN > 40 ? eVisibility.Visible : eVisibility.Collapsed;

			// The one-off payment values come from hrf as CalcHRBerechnung filled it. The
			// already-billed amount is shown only next to a non-zero one-off payment.
			Ergebnisse.Einmalzahlung = this.rechner.hrf.Einmalzahlung;
			Ergebnisse.EinmalzahlungBereitsabgerechnet = this.rechner.hrf.BereitsAbgerechneteEinmalbezuege;
			Ergebnisse.ZeigeEinmalzahlung = (this.rechner.hrf.Einmalzahlung != 0).SetzeVisibility();
			Ergebnisse.ZeigeBereitsAbgerechnteEinmalbezuege = (this.rechner.hrf.BereitsAbgerechneteEinmalbezuege != 0 && this.rechner.hrf.Einmalzahlung != 0).SetzeVisibility();

			// With a health-insurance switch, the childless flag is copied from the current
			// insurance into the new insurance settings, so the switch keeps it. hrf takes these
			// settings only later, after the current slip has been computed.
			if (this.person.bAVAngaben.Krankenkassenwechsel) {
				Ergebnisse.ZeigeKVWechselEingaben = eVisibility.Visible;
				this.person.bAVAngaben.Krankenversicherung.GKV_KinderlosAb23 = this.person.Krankenversicherung.GKV_KinderlosAb23;
			} else {
				Ergebnisse.ZeigeKVWechselEingaben = eVisibility.Collapsed;
			}

			// The plan inputs are hidden while the first plan has no Durchfuehrungsweg.
			if (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner) {
				Ergebnisse.neue_Bav.ZeigeDurchführungswegEingaben = eVisibility.Collapsed;
			} else {
				Ergebnisse.neue_Bav.ZeigeDurchführungswegEingaben = eVisibility.Visible;
			}

			// Each of the five plan result objects gets its BRSG question from the matching plan
			// input: plans 1, 2 and the A, B and C variants.
			Ergebnisse.neue_Bav.SetzeFrageBRSGAnrechnung(this.person.bAVAngaben.neuebAV1.BRSGAnwenden);
			Ergebnisse.neue_Bav_2.SetzeFrageBRSGAnrechnung(this.person.bAVAngaben.neuebAV2.BRSGAnwenden);
			Ergebnisse.neue_Bav_A.SetzeFrageBRSGAnrechnung(this.person.bAVAngaben.neuebAV1A.BRSGAnwenden);
			Ergebnisse.neue_Bav_B.SetzeFrageBRSGAnrechnung(this.person.bAVAngaben.neuebAV1B.BRSGAnwenden);
			Ergebnisse.neue_Bav_C.SetzeFrageBRSGAnrechnung(this.person.bAVAngaben.neuebAV1C.BRSGAnwenden);

			// There are three outcomes by hrf.Berufsgruppe, which CalcHRBerechnung copied from the
			// person. The listed groups calculate normally. Civil servants calculate, but the bAV
			// part is hidden. Every other group gets a hint, and the calculation is marked as not
			// possible.
			if (BerufsgruppeConverter.isAN(this.rechner.hrf.Berufsgruppe) || this.rechner.hrf.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf || this.rechner.hrf.Berufsgruppe == eBerufsgruppe.Auszubildender || this.rechner.hrf.Berufsgruppe == eBerufsgruppe.Vorstand || BerufsgruppeConverter.isMinijobber(this.rechner.hrf.Berufsgruppe) || BerufsgruppeConverter.isGGF(this.rechner.hrf.Berufsgruppe) || this.rechner.hrf.Berufsgruppe == eBerufsgruppe.Beirat || this.rechner.hrf.Berufsgruppe == eBerufsgruppe.Aufsichtsrat || this.rechner.hrf.Berufsgruppe == eBerufsgruppe.Student || this.rechner.hrf.Berufsgruppe == eBerufsgruppe.Fremdgeschaeftsfuehrer) {
				Ergebnisse.ZeigeHinweisBerufsgruppe = eVisibility.Collapsed;
				Ergebnisse.BerechungMoeglich = eVisibility.Visible;
				Ergebnisse.ZeigeTab1Durchfuehrungsweg = eVisibility.Visible;
			} else if (BerufsgruppeConverter.isBeamter(this.rechner.hrf.Berufsgruppe)) {
				Ergebnisse.ZeigeHinweisBerufsgruppe = eVisibility.Collapsed;
				Ergebnisse.BerechungMoeglich = eVisibility.Visible;
				Ergebnisse.ZeigebAV = eVisibility.Collapsed;
				Ergebnisse.ZeigeTab1Durchfuehrungsweg = eVisibility.Collapsed;
				// The reset writes to the person's inputs, not only to the view. A later change of
				// group therefore does not bring back the earlier plan entries for plans 1 and 2.
				this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.keiner;
				this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten = eVWLUmschichtung.Nein;
				this.person.bAVAngaben.neuebAV1.AGZuschussProzentAuswahl = eAGZuschussProzent.Keiner;
				this.person.bAVAngaben.neuebAV1.bAV_AGAnteil = 0;
				this.person.bAVAngaben.neuebAV1.bAV_ANAnteil = 0;

				this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.keiner;
				this.person.bAVAngaben.neuebAV2.bAV_AGAnteil = 0;
				this.person.bAVAngaben.neuebAV2.bAV_ANAnteil = 0;
				this.person.bAVAngaben.neuebAV2.AGZuschussProzentAuswahl = eAGZuschussProzent.Keiner;
			} else {
				Ergebnisse.ZeigeHinweisBerufsgruppe = eVisibility.Visible;
				Ergebnisse.BerechungMoeglich = eVisibility.Collapsed;
				Ergebnisse.ZeigebAV = eVisibility.Collapsed;
				Ergebnisse.ZeigeTab1Durchfuehrungsweg = eVisibility.Collapsed;
				// These are the same resets as in the civil-servant branch. Both plans end with
				// Durchfuehrungsweg keiner, so the plan steps further down add no
				// Durchfuehrungswege entry for them.
				this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.keiner;
				this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten = eVWLUmschichtung.Nein;
				this.person.bAVAngaben.neuebAV1.AGZuschussProzentAuswahl = eAGZuschussProzent.Keiner;
				this.person.bAVAngaben.neuebAV1.bAV_AGAnteil = 0;
				this.person.bAVAngaben.neuebAV1.bAV_ANAnteil = 0;

				this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.keiner;
				this.person.bAVAngaben.neuebAV2.bAV_AGAnteil = 0;
				this.person.bAVAngaben.neuebAV2.bAV_ANAnteil = 0;
				this.person.bAVAngaben.neuebAV2.AGZuschussProzentAuswahl = eAGZuschussProzent.Keiner;
			}

			// The class-2 hint appears when tax class 2 is chosen but the Kinderfreibetrag is 0.
			if (this.person.Gehaltsangaben.Steuerklasse == 2 && this.person.Gehaltsangaben.Ergebnisse.Kinderfreibetrag == 0) {
				this.person.Gehaltsangaben.Ergebnisse.ZeigeHinweisSteuerklasse2 = eVisibility.Visible;
			} else {
				this.person.Gehaltsangaben.Ergebnisse.ZeigeHinweisSteuerklasse2 = eVisibility.Collapsed;
			}

			// Civil servants who are not already private are switched to private insurance on the
			// person's input.
			if (this.person.Krankenversicherung.Versicherungstyp != eKrankenversicherung.Privat) {
				if (BerufsgruppeConverter.isBeamter(this.person.Berufsgruppe)) {
					this.person.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Privat;
				}
			}

			// Freiberufler and GGF with compulsory insurance are switched to private insurance.
			// Voluntary insurance is left as it is. These edits reach hrf through the second
			// CalcHRBerechnung before the current slip is computed.
			if (this.person.Berufsgruppe == eBerufsgruppe.Freiberufler || BerufsgruppeConverter.isGGF(this.person.Berufsgruppe)) {
				if (this.person.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Pflicht) {
					this.person.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Privat;
				}
			}

			sw.Start("Berechnen");

			// The person's rate is saved here so it can be put back right after the prior-year
			// run.
			double alterBeitrag = this.rechner.hrf.Krankenversicherung.GKV_Beitragssatz;
			// The prior-year slip is computed for 1 December of the comparison year with that
			// year's GKV rate. The person's rate is put back right after the Berechnen() run, and Abrechnungsdatum
			// returns to the forecast date, so only this slip sees the change.
			this.rechner.hrf.Abrechnungsdatum = new DateTime(JahrConverter.toInt(Eingabe.JahrVergleichsBerechnung), 12, 1);
			// The rate is looked up for the comparison year and multiplied by 100 to match the
			// scale of GKV_Beitragssatz.
			this.rechner.hrf.Krankenversicherung.GKV_Beitragssatz = Rechengroessen.KV_Satz(JahrConverter.toInt(Eingabe.JahrVergleichsBerechnung), true) * 100;
			this.rechner.Berechnen();
			this.rechner.hrf.Krankenversicherung.GKV_Beitragssatz = alterBeitrag;
			// CopyValues keeps this result in Abrechnung_Vorjahr. Later runs overwrite hrg, but
			// not this copy.
			this.rechner.hrg.CopyValues(Ergebnisse.Abrechnung_Vorjahr);
			Ergebnisse.Abrechnung_Vorjahr.Beschreibung = "Abrechnung aus " + JahrConverter.Convert(Eingabe.JahrVergleichsBerechnung);

			this.rechner.hrf.Abrechnungsdatum = this.fall.Prognosedatum;

			// Inputs are rebuilt from the person, including the insurance and plan edits above,
			// and the current slip is computed from them without any optimisation.
			CalcHRBerechnung();
			this.rechner.Berechnen();
			this.rechner.hrg.CopyValues(Ergebnisse.aktuelle_Abrechnung);
			Ergebnisse.aktuelle_Abrechnung.Beschreibung = "aktuelle\r\nAbrechnung";
			// The hint appears when the calculator flags the Durchfuehrungswege of the current
			// slip as not valid.
			Ergebnisse.DurchfuehrungswegeHinweisAnzeigen = (!this.rechner.hrg.durchfuehrungswegeValide).SetzeVisibility();	

			Ergebnisse.ZeigeWarnung_bav_mit_Zahlweise_Ungleich_Mtl =  this.rechner.hrg.bavVorhaden_mit_Zahlweise_Ungleich_Mtl.SetzeVisibility();

			// Only a gain in NettoNachPKV over the prior-year slip produces a text. An equal or
			// lower net clears it.
			double difMaschinell = Ergebnisse.aktuelle_Abrechnung.NettoNachPKV - Ergebnisse.Abrechnung_Vorjahr.NettoNachPKV;
			if (difMaschinell > 0) {
				Ergebnisse.FazitVergleichAlteAbrechnung = "Im Vergleich zur Abrechnung aus dem Jahr " + JahrConverter.Convert(Eingabe.JahrVergleichsBerechnung) +
							" ergibt sich ein monatlicher Unterschied in Höhe von " + difMaschinell.toEuroString() +
							", der als zusätzliche Liquidität zur Verfügung steht.";
			} else {
				Ergebnisse.FazitVergleichAlteAbrechnung = string.Empty;
			}

			// The overall notice shows whenever either of the two notices (AG subsidy or VWL) is
			// shown.
			Ergebnisse.ZeigeFWAgZuschussEntfaellt = (Ergebnisse.aktuelle_Abrechnung.bAVBeitragAG > 0).SetzeVisibility();
			Ergebnisse.ZeigeFWVWLEntfaellt = (Ergebnisse.aktuelle_Abrechnung.VWL_AG + Ergebnisse.aktuelle_Abrechnung.VWL_AN > 0).SetzeVisibility();
			Ergebnisse.ZeigeFWGesamt = Ergebnisse.ZeigeFWAgZuschussEntfaellt == eVisibility.Collapsed && Ergebnisse.ZeigeFWVWLEntfaellt == eVisibility.Collapsed ? eVisibility.Collapsed : eVisibility.Visible;

			// AusUmwandlung collects amounts paid out of existing gross (AusBrutto together with
			// AusBruttoMoeglich). OnTop collects amounts paid on top. Together they decide the gross
			// reduction and the totals below.
			Memento summen = default;
			// Besitzer is set to this calculator. summen is passed by ref to LohnopKorrektur and
			// LohnopUmrechnungBrutto, so whatever they add reaches the totals used below.
			summen.Besitzer = this;
			summen.AusUmwandlung = 0;
			summen.OnTop = 0;
			// werbeflaecheOnTop gets only the advertising-space rent paid on top. It counts in the
			// shown totals but not in summen.
			double werbeflaecheOnTop = 0;

			// This copy of the inputs is taken before the salary increase, the benefits and the
			// conversion are added, so the first bisection further down starts from current-slip
			// inputs. Moving this line further down would put the optimisations into that
			// comparison.
			var vergleichsRechner = new GehaltsrechnungIntern() { hrf = this.rechner.hrf.DeepCopy() };
			// The list is emptied so that it holds only this run's entries, from the
			// Internetpauschale and from WeitereOptimierungen.
			this.rechner.hrf.Lohnoptimierungen.Clear();
			// Caps shown in the view for the forecast year. The yearly Gesundheitsfuersorge cap is
			// spread over 12 months and rounded to cents. The advertising-space cap is 256 / 12 =
			// 21.33. The § 37b cap is fixed at 10000.
			Ergebnisse.MaxVerpflegungszuschussProTag = Rechengroessen.MaxVerpflegungszuschussProTag(this.fall.Prognosedatum.Year);
			Ergebnisse.MaxSachbezugP37b = 10000;
			Ergebnisse.MaxGesundheitsfuersorge = Math.Round(Rechengroessen.MaxGesundheitsfuersorge(this.fall.Prognosedatum.Year) / 12, 2);
			Ergebnisse.MaxWerbeflaechenmietvertrag = Math.Round(256d / 12, 2);
			Ergebnisse.MaxWertSachbezug = Rechengroessen.MaxWertSachbezug(this.fall.Prognosedatum.Year);
			Ergebnisse.MaxVerpflegungsmehraufwand = Rechengroessen.MaxVerpflegungsmehraufwand(this.fall.Prognosedatum.Year);
			// When existing VWL continue, new VWL are hidden and zeroed on the person's input.
			// Because ZeigeNeueVWL is collapsed, the step that applies new VWL further down is
			// skipped as well.
			if ((this.person.Gehaltsangaben.VWL_AN + this.person.Gehaltsangaben.VWL_AG) != 0 && !this.person.bAVAngaben.bestehendeVWLEntfaellt) {
				Ergebnisse.ZeigeNeueVWL = eVisibility.Collapsed;
				this.person.bAVAngaben.Neue_VWL_AG = 0;
				this.person.bAVAngaben.Neue_VWL_AN = 0;
			} else {
				Ergebnisse.ZeigeNeueVWL = eVisibility.Visible;
			}
			this.rechner.hrf.Abrechnungsdatum = this.fall.Prognosedatum;
			// From here on the new insurance replaces hrf.Krankenversicherung. This affects the
			// optimised slip and the plan slips, but not the current slip, which is already
			// stored.
			if (this.person.bAVAngaben.Krankenkassenwechsel) {
				this.rechner.hrf.Krankenversicherung = this.person.bAVAngaben.Krankenversicherung.ToKVIntern();
			}
			// Leaving the church clears church tax only in hrf, for the slips computed from now
			// on.
			if (this.person.bAVAngaben.Kirchenaustritt) {
				this.rechner.hrf.Kirchensteuerpflichtig = false;
			}
			// The salary increase goes into hrf.Bruttogehalt. The hourly-wage change below subtracts it
			// again, so only the conversion lowers the hourly rate.
			this.rechner.hrf.Bruttogehalt += this.person.bAVAngaben.Gehaltserhoehung;
			// The special payment goes in as a gross entry of types S and E. It is added before
			// bis is recorded, so a later deduction line is inserted after it.
			if (this.person.bAVAngaben.Sonderzahlung != 0) {
				this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Sonderzahlung (Optimierung)", eBezugsart.S, eBezugsart.E, this.person.bAVAngaben.Sonderzahlung));
			}

			// Example: a list price of 40,000 and a distance of 20 gives 40,000 × (0.01 + 0.0003 ×
			// 20) = 640. Minus a private contribution of 100, that leaves 540. A result of zero or
			// less adds no entry.
			double dwvorteil = this.person.bAVAngaben.DienstwagenNeupreis * (0.01 + (0.0003 * this.person.bAVAngaben.DienstwagenEntfernungZurArbeitsstaette)) - this.person.bAVAngaben.DienstwagenPrivateKostenbeteidigung;
			if (dwvorteil > 0) {
				// The benefit is added to gross and deducted again from net, so it is taxed
				// without raising the payout.
				this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Dienstwagen", eBezugsart.L, eBezugsart.L, dwvorteil));
				this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Dienstwagen", -dwvorteil, true, 0));
			}
			// The private contribution is deducted from net separately, whether or not dwvorteil
			// was positive.
			if (this.person.bAVAngaben.DienstwagenPrivateKostenbeteidigung > 0) {
				this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Eigenanteil Dienstwagen", -this.person.bAVAngaben.DienstwagenPrivateKostenbeteidigung));
			}

			// bis marks where optimisation entries begin in BruttoBezuege. Entries added before it, such as
			// the special payment and the company car, stay in front of any deduction line
			// inserted later.
			int bis = this.rechner.hrf.BruttoBezuege.Count;
			// AusBrutto is cleared on the person's input before this benefit is processed. That
			// cleared value is what LohnopKorrektur and LohnopUmrechnungBrutto see.
			this.person.LohnOptimierungen.WarenUndBezingutschein.AusBrutto = false;
			// The benefits below share one pattern, gated by LohnopKorrektur. Each adds a gross
			// entry and a flagged net entry with the amount in the last argument. With Geldkarte
			// it also adds a negative net entry of the same amount and adds the amount to Sachbezuege.
			if (this.person.LohnOptimierungen.WarenUndBezingutschein.IsAusgewaehlt) {
				if (this.LohnopKorrektur(this.person.LohnOptimierungen.WarenUndBezingutschein, ref summen)) {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Sachbezug (Waren-/Benzingutschein / Karte)", eBezugsart.F, eBezugsart.F, this.person.LohnOptimierungen.WarenUndBezingutschein.Betrag));
					this.LohnopUmrechnungBrutto(this.person.LohnOptimierungen.WarenUndBezingutschein, this.person.LohnOptimierungen.AusBruttoMoeglich, ref summen);
					// Unlike the other benefits, this one adds to Sachbezuege and adds the
					// negative net entry whether or not Geldkarte is set.
					this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.WarenUndBezingutschein.Betrag;
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Sachbezug (Waren-/Benzingutschein / Karte)", -this.person.LohnOptimierungen.WarenUndBezingutschein.Betrag));
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Sachbezug (Waren-/Benzingutschein / Karte)", 0, true, this.person.LohnOptimierungen.WarenUndBezingutschein.Betrag));
					// The label passed in names the cost line that LohnopUmrechnungNetto may add.
					// The last argument is true only for the two Verpflegungsmehraufwand variants.
					this.LohnopUmrechnungNetto(this.person.LohnOptimierungen.WarenUndBezingutschein, "Kosten Sachbezug (Waren-/Benzingutscheine / Karte)", false);
				}
			}

			if (this.person.LohnOptimierungen.Fehlgeldentschaedigungen.IsAusgewaehlt) {
				if (this.LohnopKorrektur(this.person.LohnOptimierungen.Fehlgeldentschaedigungen, ref summen)) {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Fehlgeldentschädigung", eBezugsart.F, eBezugsart.F, this.person.LohnOptimierungen.Fehlgeldentschaedigungen.Betrag));
					if (this.person.LohnOptimierungen.Fehlgeldentschaedigungen.Geldkarte) {
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Fehlgeldentschädigung", -this.person.LohnOptimierungen.Fehlgeldentschaedigungen.Betrag));
						this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Fehlgeldentschaedigungen.Betrag;
					}
					this.LohnopUmrechnungBrutto(this.person.LohnOptimierungen.Fehlgeldentschaedigungen, this.person.LohnOptimierungen.AusBruttoMoeglich, ref summen);
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Fehlgeldentschädigung", 0, true, this.person.LohnOptimierungen.Fehlgeldentschaedigungen.Betrag));
					// Cost is a percentage of the amount plus a fixed euro amount. Example: 30 €
					// at 5 % plus 1 € gives 1.50 + 1 = 2.50 €.
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Kosten Fehlgeldentschädigung", 0, true, (this.person.LohnOptimierungen.Fehlgeldentschaedigungen.Betrag * (this.person.LohnOptimierungen.Fehlgeldentschaedigungen.Kosten / 100)) + this.person.LohnOptimierungen.Fehlgeldentschaedigungen.KostenEuro));
				}
			}

			if (this.person.LohnOptimierungen.Handykostenzuschuss.IsAusgewaehlt) {
				if (this.LohnopKorrektur(this.person.LohnOptimierungen.Handykostenzuschuss, ref summen)) {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Telefon- / Handykostenzuschuss", eBezugsart.F, eBezugsart.F, this.person.LohnOptimierungen.Handykostenzuschuss.Betrag));
					if (this.person.LohnOptimierungen.Handykostenzuschuss.Geldkarte) {
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Telefon- / Handykostenzuschuss", -this.person.LohnOptimierungen.Handykostenzuschuss.Betrag));
						this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Handykostenzuschuss.Betrag;
					}
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Telefon- / Handykostenzuschuss", 0, true, this.person.LohnOptimierungen.Handykostenzuschuss.Betrag));
					this.LohnopUmrechnungBrutto(this.person.LohnOptimierungen.Handykostenzuschuss, this.person.LohnOptimierungen.AusBruttoMoeglich, ref summen);
					this.LohnopUmrechnungNetto(this.person.LohnOptimierungen.Handykostenzuschuss, "Kosten Sachbezug (Telefon- / Handykostenzuschuss)", false);
				}
			}

			if (this.person.LohnOptimierungen.GaragenGeld.IsAusgewaehlt) {
				if (this.LohnopKorrektur(this.person.LohnOptimierungen.GaragenGeld, ref summen)) {
					// The steps are the same as for the Fehlgeldentschädigung: a gross entry, the
					// Geldkarte adjustments, a flagged net entry and a cost line from percentage
					// plus fixed euro amount.
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Garagengeld", eBezugsart.F, eBezugsart.F, this.person.LohnOptimierungen.GaragenGeld.Betrag));
					if (this.person.LohnOptimierungen.GaragenGeld.Geldkarte) {
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Garagengeld", -this.person.LohnOptimierungen.GaragenGeld.Betrag));
						this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.GaragenGeld.Betrag;
					}
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Garagengeld", 0, true, this.person.LohnOptimierungen.GaragenGeld.Betrag));
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Kosten Garagengeld", 0, true, (this.person.LohnOptimierungen.GaragenGeld.Betrag * (this.person.LohnOptimierungen.GaragenGeld.Kosten / 100)) + this.person.LohnOptimierungen.GaragenGeld.KostenEuro));
					this.LohnopUmrechnungBrutto(this.person.LohnOptimierungen.GaragenGeld, this.person.LohnOptimierungen.AusBruttoMoeglich, ref summen);
				}
			}

			if (this.person.LohnOptimierungen.Arbeitskleidung.IsAusgewaehlt) {
				if (this.LohnopKorrektur(this.person.LohnOptimierungen.Arbeitskleidung, ref summen)) {
					// Arbeitskleidung adds no cost line and makes no LohnopUmrechnungNetto call.
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Arbeitskleidung", eBezugsart.F, eBezugsart.F, this.person.LohnOptimierungen.Arbeitskleidung.Betrag));
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Arbeitskleidung", 0, true, this.person.LohnOptimierungen.Arbeitskleidung.Betrag));
					if (this.person.LohnOptimierungen.Arbeitskleidung.Geldkarte) {
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Arbeitskleidung", -this.person.LohnOptimierungen.Arbeitskleidung.Betrag));
						this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Arbeitskleidung.Betrag;
					}
					this.LohnopUmrechnungBrutto(this.person.LohnOptimierungen.Arbeitskleidung, this.person.LohnOptimierungen.AusBruttoMoeglich, ref summen);
				}
			}

			// The amount is days times daily rate: 10 days at 14 € give 140 €. This benefit is
			// gated by Aktiv and a positive amount, not by IsAusgewaehlt.
			double betrag = this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Menge * this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Betrag;
			string beschriftung = "Verpflegungsmehraufwand (st-/sv-frei) " + this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Menge.ToString() + "AT x " + this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Betrag.toEuroString();
			if (betrag > 0 && this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Aktiv) {
				if (this.LohnopKorrektur(this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei, ref summen)) {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern(beschriftung, eBezugsart.F, eBezugsart.F, betrag));
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug(beschriftung, 0, true, betrag));
					if (this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Geldkarte) {
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug(beschriftung, -betrag));
						this.rechner.hrf.Sachbezuege += betrag;
					}
					// The split between from-gross and on-top is made here instead of by
					// LohnopUmrechnungBrutto. The amount counts as from gross only when both the
					// item and AusBruttoMoeglich allow it.
					if (this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.AusBrutto && this.person.LohnOptimierungen.AusBruttoMoeglich) {
						summen.AusUmwandlung += betrag;
					} else {
						summen.OnTop += betrag;
					}
					this.LohnopUmrechnungNetto(this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei, "Kosten Verpflegungsmehraufwand", true);
				}
			}

			// betrag and beschriftung are reused for the flat-tax variant, so the earlier values
			// are gone after these two lines.
			betrag = this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Menge * this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Betrag;
			beschriftung = "Verpflegungsmehraufwand (PSt./sv-frei) " + this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Menge.ToString() + "AT x " + this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Betrag.toEuroString();
			if (betrag > 0 && this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Aktiv) {
				if (this.LohnopKorrektur(this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer, ref summen)) {
					// The only difference from the tax-free variant is the first type, P instead
					// of F. This variant also sets hrf.Verpflegungsmehraufwand.
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern(beschriftung, eBezugsart.P, eBezugsart.F, betrag));
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug(beschriftung, 0, true, betrag));
					if (this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Geldkarte) {
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug(beschriftung, -betrag));
						this.rechner.hrf.Sachbezuege += betrag;
					}
					if (this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.AusBrutto && this.person.LohnOptimierungen.AusBruttoMoeglich) {
						summen.AusUmwandlung += betrag;
					} else {
						summen.OnTop += betrag;
					}
					// Verpflegungsmehraufwand is assigned, not added to, so it holds this one amount.
					this.rechner.hrf.Verpflegungsmehraufwand = betrag;
					this.LohnopUmrechnungNetto(this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer, "Kosten Verpflegungsmehraufwand", true);
				}
			}

			if (this.person.LohnOptimierungen.Werkzeuggeld.IsAusgewaehlt) {
				if (this.LohnopKorrektur(this.person.LohnOptimierungen.Werkzeuggeld, ref summen)) {
					// Werkzeuggeld adds no cost line and makes no LohnopUmrechnungNetto call.
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Werkzeuggeld", eBezugsart.F, eBezugsart.F, this.person.LohnOptimierungen.Werkzeuggeld.Betrag));
					if (this.person.LohnOptimierungen.Werkzeuggeld.Geldkarte) {
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Werkzeuggeld", -this.person.LohnOptimierungen.Werkzeuggeld.Betrag));
						this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Werkzeuggeld.Betrag;
					}
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Werkzeuggeld", 0, true, this.person.LohnOptimierungen.Werkzeuggeld.Betrag));
					this.LohnopUmrechnungBrutto(this.person.LohnOptimierungen.Werkzeuggeld, this.person.LohnOptimierungen.AusBruttoMoeglich, ref summen);
				}
			}

			if (this.person.LohnOptimierungen.Erholungsbeihilfe.IsAusgewaehlt) {
				// nur im angegebenen Monat
				if (MonatConverter.ToInt(this.person.LohnOptimierungen.Erholungsbeihilfe.Monat) == this.rechner.hrf.Abrechnungsdatum.Month) {
					if (this.LohnopKorrektur(this.person.LohnOptimierungen.Erholungsbeihilfe, ref summen)) {
						this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Erholungsbeihilfe", eBezugsart.P, eBezugsart.F, this.person.LohnOptimierungen.Erholungsbeihilfe.Betrag));
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Erholungsbeihilfe", 0, true, this.person.LohnOptimierungen.Erholungsbeihilfe.Betrag));
						// Erholungsbeihilfe is added to, which is why it is reset at the start.
						this.rechner.hrf.Erholungsbeihilfe += this.person.LohnOptimierungen.Erholungsbeihilfe.Betrag;
						if (this.person.LohnOptimierungen.Erholungsbeihilfe.Geldkarte) {
							this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Erholungsbeihilfe", -this.person.LohnOptimierungen.Erholungsbeihilfe.Betrag));
							this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Erholungsbeihilfe.Betrag;
						}
						this.LohnopUmrechnungBrutto(this.person.LohnOptimierungen.Erholungsbeihilfe, this.person.LohnOptimierungen.AusBruttoMoeglich, ref summen);
						// The cost line uses the same percentage-plus-euro formula as the other
						// benefits.
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Kosten Erholungsbeihilfe", 0, true, (this.person.LohnOptimierungen.Erholungsbeihilfe.Betrag * (this.person.LohnOptimierungen.Erholungsbeihilfe.Kosten / 100)) + this.person.LohnOptimierungen.Erholungsbeihilfe.KostenEuro));
					}
				}
			}

			if (this.person.LohnOptimierungen.Gesundheitsfuersorge.IsAusgewaehlt) {
				// Only on top and without a LohnopKorrektur check; counted in summen.OnTop.
				if (this.person.LohnOptimierungen.onTopAktiv) {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Gesundheitsfürsorge", eBezugsart.F, eBezugsart.F, this.person.LohnOptimierungen.Gesundheitsfuersorge.Betrag));
					if (this.person.LohnOptimierungen.Gesundheitsfuersorge.Geldkarte) {
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Gesundheitsfürsorge", -this.person.LohnOptimierungen.Gesundheitsfuersorge.Betrag));
						this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Gesundheitsfuersorge.Betrag;
					}
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Gesundheitsfürsorge", 0, true, this.person.LohnOptimierungen.Gesundheitsfuersorge.Betrag));
					summen.OnTop += this.person.LohnOptimierungen.Gesundheitsfuersorge.Betrag;
				}
			}

			// farbe22_28 collects only the advertising-space rent taken from gross, so it can be
			// subtracted from VertraglicheEntgeltoptimierung later.
			double farbe22_28 = 0;
			Ergebnisse.ZeigeWarnungWerbeflaechenmietvertrag = eVisibility.Collapsed;
			if (this.person.LohnOptimierungen.Werbeflaechenmietvertrag.IsAusgewaehlt) {
				// Gets no gross entry, only a net one. Taken from gross, it counts into summen.AusUmwandlung and
				// farbe22_28, which keeps it out of VertraglicheEntgeltoptimierung. On top, it goes to werbeflaecheOnTop
				// instead of summen.OnTop, so it reaches the shown totals but not hrf.LohnkonzeptOnTop.
				if (this.LohnopKorrektur(this.person.LohnOptimierungen.Werbeflaechenmietvertrag, ref summen)) {
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Werbeflächenmietvertrag", 0, true, this.person.LohnOptimierungen.Werbeflaechenmietvertrag.Betrag));
					this.LohnopUmrechnungNetto(this.person.LohnOptimierungen.Werbeflaechenmietvertrag, "Kosten Sachbezug (Werbeflächenmietvertrag)", false);
					if (this.person.LohnOptimierungen.Werbeflaechenmietvertrag.AusBrutto && this.person.LohnOptimierungen.AusBruttoMoeglich) {
						summen.AusUmwandlung += this.person.LohnOptimierungen.Werbeflaechenmietvertrag.Betrag;
						farbe22_28 = farbe22_28 + this.person.LohnOptimierungen.Werbeflaechenmietvertrag.Betrag;
						Ergebnisse.ZeigeWarnungWerbeflaechenmietvertrag = eVisibility.Visible;
						Ergebnisse.WarnungWerbeflaechenmietvertrag = "Achtung: Das FG Rheinland-Pfalz hat am 23.11.2016 - 2 K 1180/16 ein Urteil gesprochen, in dem dieser Baustein bei einer Sozietät von Steuer-und Rechtsanwälten aberkannt wurde.Gegen das Urteil wurde Revision beim BFH eingelegt, so dass es noch keine höchstrichterliche Entscheidung gibt. Es wird empfohlen diesen Baustein nur 'on-top' zu verwenden und über einen separaten, vom Arbeitsvertrag losgelösten Vertrag, abzubilden.";
					} else {
						werbeflaecheOnTop = werbeflaecheOnTop + this.person.LohnOptimierungen.Werbeflaechenmietvertrag.Betrag;
					}
					// Sachbezuege grows by the rent in both cases, from gross and on top.
					this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Werbeflaechenmietvertrag.Betrag;
				}
			}

			if (this.person.LohnOptimierungen.Internetpauschale.IsAusgewaehlt) {
				// Internetpauschale
				if (this.person.LohnOptimierungen.onTopAktiv) {
					// Passed as a LohnOptimierung in Lohnoptimierungen with AGPauschStr25, not as gross and net
					// entries. Sachbezuege grows only with Geldkarte.
					summen.OnTop += this.person.LohnOptimierungen.Internetpauschale.Betrag;
					var newLopt = new LohnOptimierung() {
						Aktiv = true,
						AusBrutto = false,
						Beschreibung = "Internetpauschale",
						Betrag = this.person.LohnOptimierungen.Internetpauschale.Betrag,
						Steuervorschrift = eOptimierungSteuervorschrift.AGPauschStr25,
						Sachbezug = this.person.LohnOptimierungen.Internetpauschale.Geldkarte,
						Geldkarte = this.person.LohnOptimierungen.Internetpauschale.Geldkarte
					};
					this.rechner.hrf.Lohnoptimierungen.Add(newLopt);
					if (this.person.LohnOptimierungen.Internetpauschale.Geldkarte) {
						this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Internetpauschale.Betrag;
					}
					this.LohnopUmrechnungNetto(this.person.LohnOptimierungen.Internetpauschale, "Kosten Sachbezug (Internetpauschale)", false);
				}
			}

			// Kinderbetreuungszuschuss
			if (this.person.LohnOptimierungen.Kinderbetreuungszuschuss.IsAusgewaehlt && this.person.LohnOptimierungen.onTopAktiv) {
				// Kinderbetreuungszuschuss is processed only on top. It has no LohnopKorrektur
				// check and adds no cost line.
				this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Kinderbetreuungszuschuss", eBezugsart.F, eBezugsart.F, this.person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag));
				this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Kinderbetreuungszuschuss", 0, true, this.person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag));
				if (this.person.LohnOptimierungen.Kinderbetreuungszuschuss.Geldkarte) {
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Kinderbetreuungszuschuss", -this.person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag));
					this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag;
				}
				summen.OnTop += this.person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag;
				this.LohnopUmrechnungNetto(this.person.LohnOptimierungen.Kinderbetreuungszuschuss, "Kosten Sachbezug (Kinderbetreuungszuschuss)", false);
			}

			// Fahrtkostenzuschuss
			if (this.person.LohnOptimierungen.Fahrtkostenzuschuss.FahrtkostenBeruecksichtigen() && this.person.LohnOptimierungen.onTopAktiv) {
				// Value and label are both taken for the forecast date. The else branch clears Pauschal15
				// and the shown sum so nothing stale remains.
				var fahrtkostenWert = this.person.LohnOptimierungen.GetEntfernungspauschaleWert(this.fall.Prognosedatum);
				this.person.LohnOptimierungen.Fahrtkostenzuschuss.Ergebnisse.Summe = fahrtkostenWert;
				string fahrtkostenBeschriftung = this.person.LohnOptimierungen.GetEntfernungspauschaleBeschriftung(this.rechner.hrf.Abrechnungsdatum);
				this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern(fahrtkostenBeschriftung, eBezugsart.P, eBezugsart.F, fahrtkostenWert));
				this.rechner.hrf.NettoBezuege.Add(new NettoBezug(fahrtkostenBeschriftung, 0, true, fahrtkostenWert));
				this.rechner.hrf.Pauschal15 = fahrtkostenWert;
				summen.OnTop += fahrtkostenWert;
			} else {
				this.rechner.hrf.Pauschal15 = 0;
				this.person.LohnOptimierungen.Fahrtkostenzuschuss.Ergebnisse.Summe = 0;
			}

			// Sachzuwendung 37B
			if (this.person.LohnOptimierungen.Sachzuwendung37b.IsAusgewaehlt && MonatConverter.ToInt(this.person.LohnOptimierungen.Sachzuwendung37b.Monat) == this.fall.Prognosedatum.Month && this.person.LohnOptimierungen.onTopAktiv) {
				if (this.person.LohnOptimierungen.Sachzuwendung37b.AGUebernimmtSV) {
					// This Berechnen() sets the baseline that av_bemso_nachher is measured from, so it
					// must run before the temporary entry is added.
					this.rechner.Berechnen();
					// av_knbst is the fixed value 7.3 and goes into both sums. The other rates are
					// looked up for the year of Abrechnungsdatum. The RV and ALV rates are halved,
					// one half for each side.
					double av_knbst = 7.3;
					double av_kvzst = Rechengroessen.KV_AN_Zusatzbeitrag(this.rechner.hrf.Abrechnungsdatum.Year, this.rechner.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent, true, 0);
					double av_pvbst = Rechengroessen.PV_Satz(this.rechner.hrf.Abrechnungsdatum, this.rechner.hrf.Bundesland, this.rechner.hrf.Krankenversicherung.GKV_KinderlosAb23, eBeitragsanteil.AN, 0);
					double av_rvbst = Rechengroessen.RV_Satz(this.rechner.hrf.Abrechnungsdatum.Year) / 2;
					double av_albst = Rechengroessen.ALV_Satz(this.rechner.hrf.Abrechnungsdatum.Year) / 2;
					double av_kvzgt = Rechengroessen.KV_AG_Zusatzbeitrag(this.rechner.hrf.Abrechnungsdatum.Year, this.rechner.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent, 0);
					double av_pvzst = Rechengroessen.PV_Satz(this.rechner.hrf.Abrechnungsdatum, this.rechner.hrf.Bundesland, false, eBeitragsanteil.AG, 0);
					// Pension and unemployment shares always count. Health, care and the
					// additional rate are added only when Krankenversicherung is not private. The employee and
					// employer sums differ only in the additional rate and the care rate, each
					// taken for its own side.
					double av_gesamtan = av_rvbst + av_albst;
					double av_gesamtag = av_rvbst + av_albst;
					if (this.rechner.hrf.Krankenversicherung.Versicherungstyp != eKrankenversicherung.Privat) {
						av_gesamtan += av_knbst + av_kvzst + av_pvbst;
						av_gesamtag += av_knbst + av_kvzgt + av_pvzst;
					}
					// av_fak grosses the employee share up to a base that already contains that
					// share. Example: av_gesamtan = 20 gives 100 × 20 / 80 = 25.
					double av_fak = 100 * av_gesamtan / (100 - av_gesamtan);
					double av_bemso_nachher = this.rechner.hrg.SVPflichtigesBruttogehalt;
					double av_steuerenach_neu = this.rechner.hrg.steuerrechtliche_Abzuege;
					// This entry exists only to measure its effect. hrg.SVPflichtigesBruttogehalt
					// is read before and after one Berechnen() run, and the entry is removed right after.
					// av_bemso_nachher therefore ends up as the increase in
					// SVPflichtigesBruttogehalt, not as a total.
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("", eBezugsart.P, eBezugsart.L, this.person.LohnOptimierungen.Sachzuwendung37b.Betrag));
					this.rechner.Berechnen();
					this.rechner.hrf.BruttoBezuege.RemoveAt(this.rechner.hrf.BruttoBezuege.Count - 1);
					av_bemso_nachher = this.rechner.hrg.SVPflichtigesBruttogehalt - av_bemso_nachher;
					// Example: SV gross rises by 100 and av_fak is 25, so av_arvzhist is 25. With
					// av_gesamtag = 20, av_arvzhist_gesamt = (100 + 25) × 20 / 100 = 25. The first
					// value is taxed as a net amount; the second becomes the AG SV line at the
					// end.
					double av_arvzhist = av_bemso_nachher * av_fak / 100;
					double av_arvzhist_gesamt = (av_bemso_nachher + av_arvzhist) * av_gesamtag / 100;
					// This is the entry that stays. It is added in the same position the temporary
					// entry had, and the list-end steps below later move it to the net side.
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Sachzuwendungen pauschal besteuert § 37b", eBezugsart.P, eBezugsart.F, this.person.LohnOptimierungen.Sachzuwendung37b.Betrag));
					var steuerberechnung_fuer_bav_betrag = new LohnOptimierung() {
						Beschreibung = "SV Anteil AN",
						Steuervorschrift = eOptimierungSteuervorschrift.Nettolohnversteuerung,
						Betrag = av_arvzhist
					};
					// From this call to the last RemoveAt below, the code works on list ends. The
					// last NettoBezuege entry is dropped. Then the last two BruttoBezuege entries are turned one by
					// one into flagged net entries and removed from BruttoBezuege. Nothing may be appended
					// to BruttoBezuege or NettoBezuege between these steps, or other entries would be moved instead.
					double av_steuerenach_neu_Betrag = this.LohnopNettoVersteuerung(steuerberechnung_fuer_bav_betrag, false);
					this.rechner.hrf.NettoBezuege.RemoveAt(this.rechner.hrf.NettoBezuege.Count - 1);
					var bezug = this.rechner.hrf.BruttoBezuege[this.rechner.hrf.BruttoBezuege.Count - 1];
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug(bezug.Bezeichnung, 0, true, bezug.Betrag));
					this.rechner.hrf.BruttoBezuege.RemoveAt(this.rechner.hrf.BruttoBezuege.Count - 1);
					bezug = this.rechner.hrf.BruttoBezuege[this.rechner.hrf.BruttoBezuege.Count - 1];
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug(bezug.Bezeichnung, 0, true, bezug.Betrag));
					this.rechner.hrf.BruttoBezuege.RemoveAt(this.rechner.hrf.BruttoBezuege.Count - 1);
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Sachzuwendungen pauschal besteuert § 37b", 0, true, this.person.LohnOptimierungen.Sachzuwendung37b.Betrag));
					// Pauschal30 is added to, not assigned, which is why it is reset at the start
					// of the method.
					this.rechner.hrf.Pauschal30 += this.person.LohnOptimierungen.Sachzuwendung37b.Betrag;
					summen.OnTop += this.person.LohnOptimierungen.Sachzuwendung37b.Betrag;
					this.LohnopUmrechnungNetto(this.person.LohnOptimierungen.Sachzuwendung37b, "Kosten: Sachzuwendungen pauschal besteuert § 37b", false);
					// The AG SV amount is added only as a flagged net entry. It does not go into
					// summen.
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Arbeitgeberanteil zur Sozialversicherung", 0, true, av_arvzhist_gesamt));
				} else {
					// Without SV take-over, the second type is E and no grossing-up is done.
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Sachzuwendungen pauschal besteuert § 37b", eBezugsart.P, eBezugsart.E, this.person.LohnOptimierungen.Sachzuwendung37b.Betrag));
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Sachzuwendungen pauschal besteuert § 37b", 0, true, this.person.LohnOptimierungen.Sachzuwendung37b.Betrag));
					this.rechner.hrf.Pauschal30 += this.person.LohnOptimierungen.Sachzuwendung37b.Betrag;
					summen.OnTop += this.person.LohnOptimierungen.Sachzuwendung37b.Betrag;
					this.LohnopUmrechnungNetto(this.person.LohnOptimierungen.Sachzuwendung37b, "Sachzuwendungen pauschal besteuert § 37b", false);
				}
				// The Geldkarte adjustments apply after both branches.
				if (this.person.LohnOptimierungen.Sachzuwendung37b.Geldkarte) {
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Sachzuwendungen pauschal besteuert § 37b", -this.person.LohnOptimierungen.Sachzuwendung37b.Betrag));
					this.rechner.hrf.Sachbezuege += this.person.LohnOptimierungen.Sachzuwendung37b.Betrag;
				}
			} else {
				this.rechner.hrf.Pauschal30 = 0;
			}

			if (this.person.LohnOptimierungen.Essensgutscheine.Menge > 0 && this.person.LohnOptimierungen.Essensgutscheine.IsAusgewaehlt && (this.person.LohnOptimierungen.onTopAktiv || this.person.LohnOptimierungen.ausBruttoAktiv)) {
				double menge = this.person.LohnOptimierungen.Essensgutscheine.Menge;
				double betrag2 = this.person.LohnOptimierungen.Essensgutscheine.Betrag;
				// Each voucher is capped at MaxVerpflegungszuschussProTag for the year, and the flat-taxed part at Sachbezugswert per
				// voucher; the rest counts as tax-free. Example with Menge 15, Betrag 6, MaxVerpflegungszuschussProTag 7 and Sachbezugswert
				// 4: betrag = 90, pauschal = 60, stfrei = 30.
				betrag = menge * Math.Min(betrag2, Rechengroessen.MaxVerpflegungszuschussProTag(this.fall.Prognosedatum.Year));
				// The sum shown is the capped amount, not Menge × Betrag.
				this.person.LohnOptimierungen.Essensgutscheine.Ergebnisse.Summe = betrag;
				double pauschal = betrag;
				if (pauschal > menge * Rechengroessen.Sachbezugswert(this.fall.Prognosedatum.Year)) {
					pauschal = menge * Rechengroessen.Sachbezugswert(this.fall.Prognosedatum.Year);
				}
				double stfrei = betrag - pauschal;
				// An AusBrutto voucher adds nothing unless ausBruttoAktiv is set; it does not fall
				// back to the on-top branch. Sachbezuege grows by the full amount whether or not Geldkarte
				// is set.
				if (this.person.LohnOptimierungen.Essensgutscheine.AusBrutto && this.person.LohnOptimierungen.AusBruttoMoeglich) {
					if (this.person.LohnOptimierungen.ausBruttoAktiv && this.person.LohnOptimierungen.AusBruttoMoeglich) {
						summen.AusUmwandlung += betrag;
						this.rechner.hrf.Sachbezuege = this.rechner.hrf.Sachbezuege + betrag;
						// Pauschal25 is assigned, not added, so it holds only the flat-taxed
						// voucher part.
						this.rechner.hrf.Pauschal25 = pauschal;
						this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Essensgutscheine (pauschalsteuer)", eBezugsart.P, eBezugsart.F, pauschal));
						if (stfrei > 0) {
							this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Essensgutscheine (steuerfrei)", eBezugsart.F, eBezugsart.F, stfrei));
						}
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Essensgutscheine", -betrag));
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Essensgutscheine", 0, true, betrag));
						// The cost line uses the same percentage-plus-euro formula as the other
						// benefits.
						this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Kosten Essensgutscheine", 0, true, (betrag * (this.person.LohnOptimierungen.Essensgutscheine.Kosten / 100)) + this.person.LohnOptimierungen.Essensgutscheine.KostenEuro));
					}
				} else if (this.person.LohnOptimierungen.onTopAktiv) {
					summen.OnTop += betrag;
					this.rechner.hrf.Sachbezuege = this.rechner.hrf.Sachbezuege + betrag;
					this.rechner.hrf.Pauschal25 = pauschal;
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Essensgutscheine (pauschalsteuer)", eBezugsart.P, eBezugsart.F, pauschal));
					if (stfrei > 0) {
						this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Essensgutscheine (steuerfrei)", eBezugsart.F, eBezugsart.F, stfrei));
					}
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Essensgutscheine", -betrag));
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Essensgutscheine", 0, true, betrag));
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Kosten Essensgutscheine", 0, true, (betrag * (this.person.LohnOptimierungen.Essensgutscheine.Kosten / 100)) + this.person.LohnOptimierungen.Essensgutscheine.KostenEuro));
				}
			} else {
				// The shown sum and Pauschal25 are cleared. Sachbezuege is not touched here.
				this.person.LohnOptimierungen.Essensgutscheine.Ergebnisse.Summe = 0;
				this.rechner.hrf.Pauschal25 = 0;
			}

			if (Ergebnisse.ZeigeNeueVWL == eVisibility.Visible) {
				// If existing VWL were dropped, both new values replace VWLArbeitgeber and VWLArbeitnehmer, zeros included.
				// Otherwise only non-zero entries overwrite.
				if (this.person.bAVAngaben.bestehendeVWLEntfaellt) {
					this.rechner.hrf.VWLArbeitgeber = this.person.bAVAngaben.Neue_VWL_AG;
					this.rechner.hrf.VWLArbeitnehmer = this.person.bAVAngaben.Neue_VWL_AN;
				} else {
					if (this.person.bAVAngaben.Neue_VWL_AG != 0) {
						this.rechner.hrf.VWLArbeitgeber = this.person.bAVAngaben.Neue_VWL_AG;
					}
					if (this.person.bAVAngaben.Neue_VWL_AN != 0) {
						this.rechner.hrf.VWLArbeitnehmer = this.person.bAVAngaben.Neue_VWL_AN;
					}
				}
			}
			// Despite the names, summeANAnteilumlagepflichtigAG holds hrf.VWLArbeitgeber, which takes
			// Neue_VWL_AG above. summeAGAnteilumlagepflichtigAG holds hrf.VWLArbeitnehmer, which takes
			// Neue_VWL_AN. The VWL redistribution and the texts below use them in that sense:
			// BeitragVWLUmschichtungAG takes the first, and the combined plan text calls the
			// second the AN share.
			summeANAnteilumlagepflichtigAG = this.rechner.hrf.VWLArbeitgeber;
			summeAGAnteilumlagepflichtigAG = this.rechner.hrf.VWLArbeitnehmer;
			// Honorar adds only a flagged net entry when either mode is active. It gets no gross
			// entry and does not count in summen.
			if (this.person.LohnOptimierungen.HonorarKostenAG != 0) {
				if (this.person.LohnOptimierungen.onTopAktiv || this.person.LohnOptimierungen.ausBruttoAktiv) {
					this.rechner.hrf.NettoBezuege.Add(new NettoBezug("Honorar", 0, true, this.person.LohnOptimierungen.HonorarKostenAG));
				}
			}

			// Items that are inactive or have a zero amount are skipped. Each item is added as a
			// DeepCopy, so the calculator works on copies and the person's items stay unchanged.
			foreach (var item in this.person.LohnOptimierungen.WeitereOptimierungen) {
				if (item.Aktiv) {
					if (item.Betrag != 0) {
						// A from-gross item needs all three: AusBruttoMoeglich, ausBruttoAktiv and
						// the item's own AusBrutto. geldwerterVorteil items add to
						// GeldwerterVorteil but get no net entry on this path.
						if (this.person.LohnOptimierungen.AusBruttoMoeglich && this.person.LohnOptimierungen.ausBruttoAktiv && item.AusBrutto) {
							this.rechner.hrf.Lohnoptimierungen.Add(item.DeepCopy());
							Ergebnisse.SummeWeitereGehaltsoptimierungen += item.Betrag;
							if (this.person.LohnOptimierungen.ausBruttoAktiv && this.person.LohnOptimierungen.AusBruttoMoeglich) {
								summen.AusUmwandlung += item.Betrag;
								if (item.Sachbezug) {
									this.rechner.hrf.Sachbezuege += item.Betrag;
								}
								if (item.Steuervorschrift == eOptimierungSteuervorschrift.geldwerterVorteil) {
									this.rechner.hrf.GeldwerterVorteil += item.Betrag;
								} else if (item.Steuervorschrift == eOptimierungSteuervorschrift.Nettolohnversteuerung) {
									this.LohnopNettoVersteuerung(item, true);
								}
							}
						} else if (!this.person.LohnOptimierungen.AusBruttoMoeglich || (this.person.LohnOptimierungen.onTopAktiv && !item.AusBrutto)) {
							this.rechner.hrf.Lohnoptimierungen.Add(item.DeepCopy());
							Ergebnisse.SummeWeitereGehaltsoptimierungen += item.Betrag;
							if (this.person.LohnOptimierungen.onTopAktiv) {
								summen.OnTop += item.Betrag;
								if (item.Sachbezug) {
									this.rechner.hrf.Sachbezuege += item.Betrag;
								}
								if (item.Steuervorschrift == eOptimierungSteuervorschrift.geldwerterVorteil) {
									this.rechner.hrf.GeldwerterVorteil += item.Betrag;
									// On top, a geldwerterVorteil item also gets a flagged net
									// entry of its full amount.
									this.rechner.hrf.NettoBezuege.Add(new NettoBezug(item.Beschreibung, 0, true, item.Betrag));
								} else if (item.Steuervorschrift == eOptimierungSteuervorschrift.Nettolohnversteuerung) {
									// On top, the amount returned by LohnopNettoVersteuerung is
									// added to summen.OnTop in addition to Betrag. The from-gross path
									// discards it.
									summen.OnTop += this.LohnopNettoVersteuerung(item, true);
								}
							}
						}
					}
				}
			}

			// This is reset on each call, so a run without conversion leaves it at 0.
			this.rechner.hrf.VertraglicheEntgeltoptimierung = 0;
			if (summen.AusUmwandlung != 0) {
				if (this.person.LohnOptimierungen.VertraglicheEntgeltoptimierungAusweisen) {
					// The deduction line goes in at bis, after entries such as the special payment
					// and the company car, and before the first optimisation entry.
					this.rechner.hrf.BruttoBezuege.Insert(bis, new BruttoBezugIntern("Vertragliche Entgeltoptimierung", eBezugsart.L, eBezugsart.L, -summen.AusUmwandlung));
				} else {
					double bezug = summen.AusUmwandlung;
					// Without a separate deduction line, the conversion is taken from convertible
					// salary entries, last first. An entry no larger than what is left is removed;
					// a larger one is reduced. For example, summen.AusUmwandlung = 300 € against entries of 100
					// € and then 500 € from the end: the 100 € entry goes and the 500 € entry
					// drops to 300 €. Whatever cannot be covered this way is taken off hrf.Bruttogehalt. The
					// loop runs backwards so that RemoveAt never shifts an entry not yet visited.
					for (int ind = this.rechner.hrf.BruttoBezuege.Count - 1; ind > -1; ind--) {
						var bruttobezug2 = this.rechner.hrf.BruttoBezuege[ind];
						// An entry is convertible only when it is Umschichtbar, both of its types
						// are L, and GB is J.
						if (bruttobezug2.Umschichtbar && bruttobezug2.SV == eBezugsart.L && bruttobezug2.St == eBezugsart.L && bruttobezug2.GB == eBezugsart.J) {
							if (bruttobezug2.Betrag <= bezug) {
								bezug = bezug - bruttobezug2.Betrag;
								this.rechner.hrf.BruttoBezuege.RemoveAt(ind);
							} else {
								bruttobezug2.Betrag = bruttobezug2.Betrag - bezug;
								bezug = 0;
							}
						}
					}
					this.rechner.hrf.Bruttogehalt = this.rechner.hrf.Bruttogehalt - bezug;
				}
				// VertraglicheEntgeltoptimierung excludes the advertising-space rent taken from gross, which was collected
				// separately in farbe22_28.
				this.rechner.hrf.VertraglicheEntgeltoptimierung = summen.AusUmwandlung - farbe22_28;
			}

			// This step runs only when some optimisation amount is positive. Flagged entries take
			// their post-optimisation amount, and entries that end at 0 are removed. The loops run
			// backwards for the same reason as the conversion loop.
			if (summen.AusUmwandlung + summen.OnTop > 0) {
				for (int ind = this.rechner.hrf.BruttoBezuege.Count - 1; ind > -1; ind--) {
					var bruttobezug2 = this.rechner.hrf.BruttoBezuege[ind];
					if (bruttobezug2.AenderungDurchOptimierung) {
						bruttobezug2.Betrag = bruttobezug2.BetragNachOptierung;
						if (bruttobezug2.Betrag == 0) {
							this.rechner.hrf.BruttoBezuege.RemoveAt(ind);
						}
					}
				}
				for (int ind = this.rechner.hrf.NettoBezuege.Count - 1; ind > -1; ind--) {
					var nettobezug = this.rechner.hrf.NettoBezuege[ind];
					if (nettobezug.AenderungDurchOptimierung) {
						nettobezug.Betrag = nettobezug.BetragNachOptimierung;
						if (nettobezug.Betrag == 0) {
							this.rechner.hrf.NettoBezuege.RemoveAt(ind);
						}
					}
				}
			}

			// LohnkonzeptOnTop holds only summen.OnTop. The on-top advertising rent is added to the shown totals but
			// not here.
			this.rechner.hrf.LohnkonzeptOnTop = summen.OnTop;
			// Example: AusUmwandlung 100, OnTop 50 and an on-top rent of 20 give a
			// SummeOptimierungen of 170, a from-gross sum of 100 and an on-top sum of 70.
			Ergebnisse.SummeOptimierungen = summen.AusUmwandlung + summen.OnTop + werbeflaecheOnTop;
			Ergebnisse.SummeOptimierungenAusUmwandlung = summen.AusUmwandlung;
			Ergebnisse.SummeOptimierungenOnTop = summen.OnTop + werbeflaecheOnTop;

			// This is the optimised slip. It includes every gross, net and Lohnoptimierungen entry
			// added since the current slip was computed.
			this.rechner.Berechnen();
			this.rechner.hrg.CopyValues(Ergebnisse.nach_Aenderung);
			// Diff builds a slip-shaped difference from the optimised slip and the current slip.
			// The colour rows below use it.
			Ergebnisse.Differenz_Aktuell_nach_Aenderung = GehaltsrechnerErgebnis.Diff(Ergebnisse.nach_Aenderung, Ergebnisse.aktuelle_Abrechnung);

			double stundenlohnAenderung = 0;
			// Example: a conversion of 200, an increase of 50 and 160 hours give (200 − 50) / 160
			// = 0.9375. An hourly rate of 20 then becomes 19.06 after rounding. With 0 hours the
			// change is 0.
			if (this.person.Gehaltsangaben.ArbeitsstundenProMonat != 0) {
				stundenlohnAenderung = (this.rechner.hrg.VertraglicheEntgeltoptimierung - this.person.bAVAngaben.Gehaltserhoehung) / this.person.Gehaltsangaben.ArbeitsstundenProMonat;
			}
			// The entered hourly rate wins when it is non-zero. Otherwise the computed rate is
			// used.
			if (this.person.Gehaltsangaben.StundenLohn != 0) {
				Ergebnisse.StundenlohnNachOptimierung = Math.Round(this.person.Gehaltsangaben.StundenLohn - stundenlohnAenderung, 2);
			} else {
				Ergebnisse.StundenlohnNachOptimierung = Math.Round(this.person.Gehaltsangaben.Ergebnisse.Stundenlohn - stundenlohnAenderung, 2);
			}
			// The hint is HTML. The hours are formatted without decimals ("0") in the formula
			// line.
			Ergebnisse.HinweisStundenlohnNachOptimierung = "<p>Der Stundenlohn nach der Optimierung ergibt sich aus der Summe der vertraglichen Entgeltoptimierungen (Summe aller Umwandlungen aus Brutto ohne Werbeflächenmietvertrag) von <b>" + this.rechner.hrg.VertraglicheEntgeltoptimierung.toEuroString() + "</b>";
			if (this.person.bAVAngaben.Gehaltserhoehung != 0) {
				Ergebnisse.HinweisStundenlohnNachOptimierung += " und der Gehaltsänderung von <b>" + this.person.bAVAngaben.Gehaltserhoehung.toEuroString() + "</b>";
			}
			Ergebnisse.HinweisStundenlohnNachOptimierung += ".</p>";
			Ergebnisse.HinweisStundenlohnNachOptimierung += "<p>Die Änderung des Stundenlohns beträgt<br>" + (this.rechner.hrg.VertraglicheEntgeltoptimierung - this.person.bAVAngaben.Gehaltserhoehung).toEuroString() + " / " + this.person.Gehaltsangaben.ArbeitsstundenProMonat.ToString("0") + "h = " + stundenlohnAenderung.toEuroString() + ".";
			Ergebnisse.HinweisStundenlohnNachOptimierung += "<p>Der Stundenlohn beträgt nach der Maßnahme: <b>" + Ergebnisse.StundenlohnNachOptimierung.toEuroString() + "</b>.</p>";
			// The minimum-wage warning is skipped for Auszubildender and for a resulting hourly
			// rate of 0.
			if (Ergebnisse.StundenlohnNachOptimierung != 0 && Ergebnisse.StundenlohnNachOptimierung < this.person.Gehaltsangaben.MindestLohn && this.person.Berufsgruppe != eBerufsgruppe.Auszubildender) {
				Ergebnisse.ZeigeWarnungMindestlohn = eVisibility.Visible;
				Ergebnisse.WarnungMindestlohn = "Achtung durch die Maßnahmen wird der Mindestlohn unterschritten!";
			} else {
				Ergebnisse.ZeigeWarnungMindestlohn = eVisibility.Collapsed;
			}
			// abrechnungGeaendert compares the two slip result objects with the != operator of
			// their type.
			bool abrechnungGeaendert = Ergebnisse.nach_Aenderung != Ergebnisse.aktuelle_Abrechnung;
			double nettoDifferenz = Ergebnisse.nach_Aenderung.NettoNachPKV - Ergebnisse.aktuelle_Abrechnung.NettoNachPKV;
			double bruttoErhoehungAlternative = 0;
			double belastungAGAlternative = 0;
			Ergebnisse.OptimierungIsEmpty = IstOptimierungLeer();
			// The two bisection searches run only when the optimised slip differs from the current
			// one and some optimisation amount exists.
			if (abrechnungGeaendert && Ergebnisse.SummeOptimierungen != 0) {
				// Example: a net gain of 100 gives the bounds −100 and 500, a width of 600. Each
				// step halves the width, and 600 / 2^17 ≈ 0.0046 falls below 0.005, so the loop
				// stops after 17 steps, well within its limit of 30.
				var untereGrenze = -nettoDifferenz;
				var obereGrenze = nettoDifferenz * 5;
				var erhoehung = 0d;
				var bruttobezug = new BruttoBezugIntern("Gehaltserhöhung", eBezugsart.L, eBezugsart.L, 0);
				// The entry is added once. Each step changes the Betrag of the same object, which
				// is still in the list, so no entry has to be removed.
				vergleichsRechner.hrf.BruttoBezuege.Add(bruttobezug);
				vergleichsRechner.Berechnen();
				for (int i = 0; i < 30; i++) {
					erhoehung = Math.Round((untereGrenze + obereGrenze) * 0.5, 2);
					bruttobezug.Betrag = erhoehung;
					vergleichsRechner.Berechnen();
					// A net above the optimised net means the increase is too high, so the upper
					// bound moves down. Otherwise the lower bound moves up. The tested value is
					// rounded to cents; the bounds are not.
					if (vergleichsRechner.hrg.NettoNachPKV > Ergebnisse.nach_Aenderung.NettoNachPKV) {
						obereGrenze = (untereGrenze + obereGrenze) * 0.5;
					} else {
						untereGrenze = (untereGrenze + obereGrenze) * 0.5;
					}
					if (Math.Abs(untereGrenze - obereGrenze) < 0.005) {
						break;
					}
				}
				bruttoErhoehungAlternative = erhoehung;
				// belastungAGAlternative and the copied slip come from the last run in the loop,
				// that is, from the last value of erhoehung.
				belastungAGAlternative = vergleichsRechner.hrg.GesamtkostenAG - Ergebnisse.aktuelle_Abrechnung.GesamtkostenAG;
				vergleichsRechner.hrg.CopyValues(Ergebnisse.nach_Aenderung_Alternative);

				// The second search works on a copy of the optimised inputs with a
				// "Gehaltsverzicht" entry. It looks for the waiver that brings the net back to the
				// current slip's net. With a net gain of 100 the width is 1,000, and the loop
				// stops after 18 steps.
				untereGrenze = -nettoDifferenz * 5;
				obereGrenze = nettoDifferenz * 5;
				vergleichsRechner.hrf = this.rechner.hrf.DeepCopy();
				bruttobezug = new BruttoBezugIntern("Gehaltsverzicht", eBezugsart.L, eBezugsart.L, 0);
				vergleichsRechner.hrf.BruttoBezuege.Add(bruttobezug);
				vergleichsRechner.Berechnen();
				var verzicht = 0d;
				for (int i = 0; i < 30; i++) {
					verzicht = Math.Round((untereGrenze + obereGrenze) * 0.5, 2);
					bruttobezug.Betrag = verzicht;
					vergleichsRechner.Berechnen();
					if (vergleichsRechner.hrg.NettoNachPKV > Ergebnisse.aktuelle_Abrechnung.NettoNachPKV) {
						obereGrenze = (untereGrenze + obereGrenze) * 0.5;
					} else {
						untereGrenze = (untereGrenze + obereGrenze) * 0.5;
					}
					if (Math.Abs(untereGrenze - obereGrenze) < 0.005) {
						break;
					}
				}
				vergleichsRechner.hrg.CopyValues(Ergebnisse.nach_Aenderung_Alternative2);
				// This is the AG cost change for optimisation plus waiver, compared with the
				// current slip.
				Ergebnisse.NettobelastungAGDurchOptimierung3 = Ergebnisse.nach_Aenderung_Alternative2.GesamtkostenAG - Ergebnisse.aktuelle_Abrechnung.GesamtkostenAG;
				double ersparnisAG = Math.Abs(Ergebnisse.NettobelastungAGDurchOptimierung3);
				// The potential is the waiver plus the from-gross sum. Example: a waiver of 80 and
				// 200 from gross give 280. The AG saving is the absolute cost difference, shown
				// per month and as 12 times that per year.
				Ergebnisse.Fazit_Potenzialanalyse = "Würde der Arbeitnehmer zusätzlich zu den Lohnoptimierungsbausteinen (aus Brutto) in Summe von " + Ergebnisse.SummeOptimierungenAusUmwandlung.toEuroString() +
					" einen Gehaltsverzicht von " + Math.Abs(verzicht).toEuroString() + " ausüben, so würde er nachher den gleichen Auszahlungsbetrag von " + Ergebnisse.aktuelle_Abrechnung.Auszahlungsbetrag.toEuroString() +
					" + (ggf. inkl. Sachleistungen) erhalten. Das Potential beträgt also " + (Math.Abs(verzicht) + Ergebnisse.SummeOptimierungenAusUmwandlung).toEuroString() + "." +
					"\r\nDer Arbeitgeber spart durch diese Maßnahmen " + ersparnisAG.toEuroString() + " mtl (" + (12 * ersparnisAG).toEuroString() + " p. a.).";
			} else {
				// Without a search, both alternative slips are copies of the optimised slip, so
				// the comparison tables still have values.
				Ergebnisse.nach_Aenderung.CopyValues(Ergebnisse.nach_Aenderung_Alternative);
				Ergebnisse.nach_Aenderung.CopyValues(Ergebnisse.nach_Aenderung_Alternative2);
			}
			Ergebnisse.nach_Aenderung_Alternative.Beschreibung = "Abrechnung mit\r\nBruttolohn-\r\nerhöhung";
			Ergebnisse.nach_Aenderung_Alternative2.Beschreibung = "Abrechnung nach\r\nOptimierung\r\nund Verzicht";
			// All three differences are measured against the current slip.
			Ergebnisse.NettovorteilANDurchOptimierung = Ergebnisse.nach_Aenderung.NettoNachPKV - Ergebnisse.aktuelle_Abrechnung.NettoNachPKV;
			Ergebnisse.NettobelastungAGDurchOptimierung2 = Ergebnisse.nach_Aenderung.GesamtkostenAG - Ergebnisse.aktuelle_Abrechnung.GesamtkostenAG;
			Ergebnisse.NettobelastungAGDurchOptimierung = Ergebnisse.nach_Aenderung_Alternative.GesamtkostenAG - Ergebnisse.aktuelle_Abrechnung.GesamtkostenAG;

			// Only a positive net gain mentions the gross increase needed as an alternative, and
			// only when VergleichsbruttoAusweisen is set and the search found a positive increase.
			if (nettoDifferenz > 0) {
				Ergebnisse.Fazit_Optimierung = "Durch die Maßnahme(n) ergibt sich ein Netto-Vorteil von " + nettoDifferenz.toEuroString() + ". Diesen Nettobetrag können Sie dazu verwenden um Ihre Altersvorsorge aufzustocken.";
				// Example: an increase of 150 on a GesamtBrutto of 3,000 gives 150 / 3,000 × 100 =
				// 5 %. A GesamtBrutto of 0 leaves 0 %.
				if (bruttoErhoehungAlternative > 0 && this.person.bAVAngaben.VergleichsbruttoAusweisen) {
					if (this.person.bAVAngaben.VergleichVorNeuerBav == eGehaltsansicht.aktuelleAbrechnung) {
						Ergebnisse.aktuelle_Abrechnung.CopyValues(Ergebnisse.vor_neuer_bAV);
					} else {
						Ergebnisse.nach_Aenderung.CopyValues(Ergebnisse.vor_neuer_bAV);
					}
					double alternativeBruttogewinn = 0;
					if (Ergebnisse.vor_neuer_bAV.GesamtBrutto != 0) {
						alternativeBruttogewinn = bruttoErhoehungAlternative / Ergebnisse.vor_neuer_bAV.GesamtBrutto * 100;
					}
					Ergebnisse.Fazit_Optimierung += " Um das gleiche Resultat netto zu erhalten wäre eine Brutto-Einkommenserhöhung von " + alternativeBruttogewinn.toProzentString() + " (=" + bruttoErhoehungAlternative.toEuroString() + ") erforderlich.";
				}
			} else if (nettoDifferenz < 0) {
				Ergebnisse.Fazit_Optimierung = "Durch die Maßnahme(n) ergibt sich eine Netto-Belastung von " + (-nettoDifferenz).toEuroString() + ".";
			} else {
				Ergebnisse.Fazit_Optimierung = string.Empty;
			}
			// nettoDifferenz is reused for the AG side. A positive value means the optimised slip
			// costs the AG less than the current slip.
			nettoDifferenz = Ergebnisse.aktuelle_Abrechnung.GesamtkostenAG - Ergebnisse.nach_Aenderung.GesamtkostenAG;
			if (nettoDifferenz == 0) {
				Ergebnisse.Fazit_AG_Optimierung = string.Empty;
			} else {
				if (nettoDifferenz > 0) {
					Ergebnisse.Fazit_AG_Optimierung = "Es ergibt sich ein Vorteil von " + nettoDifferenz.toEuroString() + ".";
				} else if (nettoDifferenz < 0) {
					Ergebnisse.Fazit_AG_Optimierung = "Durch die Maßnahme(n) ergibt sich eine Belastung von " + (-1 * nettoDifferenz).toEuroString() + " für den AG.";
				}
				// The alternative-increase sentence needs a positive increase from the search and
				// a non-zero AG cost change for that increase.
				if (bruttoErhoehungAlternative > 0 && belastungAGAlternative != 0) {
					Ergebnisse.Fazit_AG_Optimierung += " Wenn anstatt der Optimierungen der AG eine Gehaltserhöhung von Brutto " + bruttoErhoehungAlternative.toEuroString() + " leisten würde, damit der AN die gleiche Nettoerhöhung erhalten würde, hätte der AG eine Belastung in Höhe von " + belastungAGAlternative.toEuroString() + ".";
					if (Ergebnisse.nach_Aenderung_Alternative.GesamtkostenAG - Ergebnisse.nach_Aenderung.GesamtkostenAG > 0) {
						Ergebnisse.Fazit_AG_Optimierung += "\r\n\r\nDas ist für den AG ein Vorteil von " + (Ergebnisse.nach_Aenderung_Alternative.GesamtkostenAG - Ergebnisse.nach_Aenderung.GesamtkostenAG).toEuroString() + " gegenüber der alternativen Bruttolohnerhöhung.";
					}
				}
			}
			Ergebnisse.SummeAGErsparnisAGAusOptimierung = nettoDifferenz;
			// vor_neuer_bAV is the baseline for the first plan and for the A, B and C variants:
			// the current slip or the optimised slip, as the person chose.
			if (this.person.bAVAngaben.VergleichVorNeuerBav == eGehaltsansicht.aktuelleAbrechnung) {
				Ergebnisse.aktuelle_Abrechnung.CopyValues(Ergebnisse.vor_neuer_bAV);
			} else {
				Ergebnisse.nach_Aenderung.CopyValues(Ergebnisse.vor_neuer_bAV);
			}

			double bavAgBelastungAN2 = 0;
			double bavAgBelastungAG2 = 0;
			sw.Start("Berechnung mit Staffel A, B, C");

			//neuer Durchführungsweg - Gehaltsumwandlung
			SetzeBAVEingabenUndRechne(this.person.bAVAngaben.neuebAV1A, Ergebnisse.neue_Bav_A, Ergebnisse.nach_neuer_bAVA);
			SetzeBAVEingabenUndRechne(this.person.bAVAngaben.neuebAV1B, Ergebnisse.neue_Bav_B, Ergebnisse.nach_neuer_bAVB);
			SetzeBAVEingabenUndRechne(this.person.bAVAngaben.neuebAV1C, Ergebnisse.neue_Bav_C, Ergebnisse.nach_neuer_bAVC);
			Ergebnisse.StaffelIsEmpty = Ergebnisse.neue_Bav_A.UmwandlungsbetragGesamt != 0 || Ergebnisse.neue_Bav_B.UmwandlungsbetragGesamt != 0 || Ergebnisse.neue_Bav_C.UmwandlungsbetragGesamt != 0;
			sw.Start("Berechnung mit neuer bAV");
			// The option to redistribute special payments appears only when the calculator reports
			// any special payments.
			if (this.rechner.SummeSonderzahlungen() != 0) {
				Ergebnisse.ZeigeUmschichtungSonderzahlung = eVisibility.Visible;
			} else {
				Ergebnisse.ZeigeUmschichtungSonderzahlung = eVisibility.Collapsed;
			}
			// Tarifvertrag1 shows only the resulting subsidy. Any other choice besides Keiner
			// shows both the input and the result.
			if (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner || this.person.bAVAngaben.neuebAV1.AGZuschussProzentAuswahl == eAGZuschussProzent.Keiner) {
				Ergebnisse.ZeigeAGZuschussProzentualEingabe = eVisibility.Collapsed;
				Ergebnisse.ZeigeAGZuschussProzentualErgebnis = eVisibility.Collapsed;
			} else if (this.person.bAVAngaben.neuebAV1.AGZuschussProzentAuswahl == eAGZuschussProzent.Tarifvertrag1) {
				Ergebnisse.ZeigeAGZuschussProzentualEingabe = eVisibility.Collapsed;
				Ergebnisse.ZeigeAGZuschussProzentualErgebnis = eVisibility.Visible;
			} else {
				Ergebnisse.ZeigeAGZuschussProzentualEingabe = eVisibility.Visible;
				Ergebnisse.ZeigeAGZuschussProzentualErgebnis = eVisibility.Visible;
			}
			bavAgBelastungAN2 = 0;
			bavAgBelastungAG2 = 0;
			// Sums of the active plans already in Durchfuehrungswege, before the new plan is added. The second
			// plan recomputes them, so they then include the first.
			foreach (var item in this.rechner.hrf.Durchfuehrungswege) {
				if (item.Aktiv) {
					bavAgBelastungAN2 = bavAgBelastungAN2 + item.BeitragAN;
					bavAgBelastungAG2 = bavAgBelastungAG2 + item.BeitragAG;
				}
			}
			// Both BRSG calls work on the same calculator. ErmittleAusgangslage must run before
			// the plan is appended, and BerechneZuschuss after the run that includes it.
			var bavRechner = new BRSGZuschussRechner(this.rechner);
			var bavErgebnis1 = bavRechner.ErmittleAusgangslage(this.person.bAVAngaben.neuebAV1, summeANAnteilumlagepflichtigAG, summeAGAnteilumlagepflichtigAG, Ergebnisse.nach_Aenderung.SVBelastung_AG_BRSG);
			// The percentage subsidy uses the SV load of the optimised slip including flat tax,
			// the sums of the existing plans, and the SV gross of the baseline slip.
			var zuschuss1 = BerechneAGZuschussProzentual(this.person.bAVAngaben.neuebAV1, summeAGAnteilumlagepflichtigAG, summeANAnteilumlagepflichtigAG, Ergebnisse.nach_Aenderung.SVBelastung_AG_inkl_PauschalSteuer, bavAgBelastungAN2, bavAgBelastungAG2, Ergebnisse.vor_neuer_bAV.SVPflichtigesBruttogehalt);
			Ergebnisse.neue_Bav.AGZuschussProzentual = zuschuss1.Zuschuss;
			Ergebnisse.neue_Bav.AGZuschussProzentualText = zuschuss1.Erklaerung;
			// The BRSG subsidy is cleared before the plan is appended. BerechneZuschuss may set it
			// after the run, and the max-contribution warning reads that value.
			Ergebnisse.neue_Bav.AGZuschussBRSG = 0;
			Ergebnisse.SVFreierBetrag_bAV1 = ErmittleSVFreienBetrag(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg);
			// Example with AG VWL 20, AN VWL 20, AN share 100, AG share 0 and a subsidy of 15.
			// With the subsidy flag, AN gets 120 and AG gets 35. Without it, gross rises by 20, AN
			// gets 140 and AG gets 15.
			if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_Komplett) {
				this.rechner.hrf.VWLArbeitnehmer = 0;
				this.rechner.hrf.VWLArbeitgeber = 0;
				if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten_AGZuschuss) {
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil + summeAGAnteilumlagepflichtigAG, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + summeANAnteilumlagepflichtigAG + Ergebnisse.neue_Bav.AGZuschussProzentual));
				} else {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Gehaltserhöhung aus VWL-Verzicht", eBezugsart.L, eBezugsart.L, summeANAnteilumlagepflichtigAG));
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil + summeAGAnteilumlagepflichtigAG + summeANAnteilumlagepflichtigAG, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + Ergebnisse.neue_Bav.AGZuschussProzentual));
				}

				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAG = summeANAnteilumlagepflichtigAG;
				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAN = summeAGAnteilumlagepflichtigAG;
			} else if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_AG_Uebernimmt_Alles) {
				this.rechner.hrf.VWLArbeitnehmer = 0;
				this.rechner.hrf.VWLArbeitgeber = 0;
				if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten_AGZuschuss) {
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + summeAGAnteilumlagepflichtigAG + summeANAnteilumlagepflichtigAG + Ergebnisse.neue_Bav.AGZuschussProzentual));
				} else {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Gehaltserhöhung aus VWL-Verzicht", eBezugsart.L, eBezugsart.L, summeANAnteilumlagepflichtigAG));
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil + summeAGAnteilumlagepflichtigAG + summeANAnteilumlagepflichtigAG, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + Ergebnisse.neue_Bav.AGZuschussProzentual));
				}
				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAG = summeANAnteilumlagepflichtigAG + summeAGAnteilumlagepflichtigAG;
				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAN = 0;
			} else if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_ANfaelltWeg) {
				this.rechner.hrf.VWLArbeitgeber = 0;
				this.rechner.hrf.VWLArbeitnehmer = 0;
				if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten_AGZuschuss) {
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + summeANAnteilumlagepflichtigAG + Ergebnisse.neue_Bav.AGZuschussProzentual));
				} else {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Gehaltserhöhung aus VWL-Verzicht", eBezugsart.L, eBezugsart.L, summeANAnteilumlagepflichtigAG));
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil + summeANAnteilumlagepflichtigAG, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + Ergebnisse.neue_Bav.AGZuschussProzentual));
				}

				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAG = summeANAnteilumlagepflichtigAG;
				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAN = 0;
			} else if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_ANAnteilBesteht) {
				this.rechner.hrf.VWLArbeitgeber = 0;
				if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten_AGZuschuss) {
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + summeANAnteilumlagepflichtigAG + Ergebnisse.neue_Bav.AGZuschussProzentual));
				} else {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Gehaltserhöhung aus VWL-Verzicht", eBezugsart.L, eBezugsart.L, summeANAnteilumlagepflichtigAG));
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil + summeANAnteilumlagepflichtigAG, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + Ergebnisse.neue_Bav.AGZuschussProzentual));
				}
				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAG = summeANAnteilumlagepflichtigAG;
				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAN = 0;
			} else if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_ANStockAuf) {
				// VWLArbeitnehmer takes over VWLArbeitgeber before it is cleared, so the AN VWL rises by the former AG
				// amount.
				this.rechner.hrf.VWLArbeitnehmer = this.rechner.hrf.VWLArbeitnehmer + this.rechner.hrf.VWLArbeitgeber;
				this.rechner.hrf.VWLArbeitgeber = 0;
				if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten_AGZuschuss) {
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + summeANAnteilumlagepflichtigAG + Ergebnisse.neue_Bav.AGZuschussProzentual));
				} else {
					this.rechner.hrf.BruttoBezuege.Add(new BruttoBezugIntern("Gehaltserhöhung aus VWL-Verzicht", eBezugsart.L, eBezugsart.L, summeANAnteilumlagepflichtigAG));
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil + summeANAnteilumlagepflichtigAG, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + Ergebnisse.neue_Bav.AGZuschussProzentual));
				}

				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAG = summeANAnteilumlagepflichtigAG;
				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAN = 0;
			} else {
				this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil, this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + Ergebnisse.neue_Bav.AGZuschussProzentual, this.person.bAVAngaben.neuebAV1.AusSonderzahlung));
				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAG = 0;
				Ergebnisse.neue_Bav.BeitragVWLUmschichtungAN = 0;
			}
			// The hint is read before the run that includes the new plan, so it comes from the
			// preceding run.
			Ergebnisse.neue_Bav.HinweisMaximalMoeglicheBeitraege = this.rechner.hrg.HinweisMaximalMoeglicheBeitraege;
			// This run includes the new plan in Durchfuehrungswege and any VWL changes made in the
			// branch above.
			this.rechner.Berechnen();
			bavRechner.BerechneZuschuss(this.person.bAVAngaben.neuebAV1, Ergebnisse.neue_Bav, summeANAnteilumlagepflichtigAG, summeAGAnteilumlagepflichtigAG, bavErgebnis1);
			this.rechner.hrg.CopyValues(Ergebnisse.nach_neuer_bAV);
			// The checks run in order. The first slip found equal to the new-plan slip gives the
			// label, and the last case covers a slip that differs from all three.
			if (Ergebnisse.nach_neuer_bAV == Ergebnisse.aktuelle_Abrechnung) {
				Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV = "aktuelle\r\nAbrechnung";
			} else if (Ergebnisse.nach_Aenderung == Ergebnisse.aktuelle_Abrechnung) {
				Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV = "nach\r\nneuer bAV";
			} else if (Ergebnisse.nach_neuer_bAV == Ergebnisse.nach_Aenderung) {
				Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV = "optimierte\r\nAbrechnung";
			} else {
				Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV = "optimiert mit\r\nneuer bAV";
			}
			// Reads the Durchfuehrungswege entry appended in the VWL branches above. Every branch appends exactly
			// one, and nothing else may be appended to Durchfuehrungswege before this line.
			Ergebnisse.neue_Bav.UmwandlungsbetragGesamt = this.rechner.hrf.Durchfuehrungswege[this.rechner.hrf.Durchfuehrungswege.Count - 1].Ergebnis.Gesamtbeitrag;
			// Shown when the plan total in Durchfuehrungswege differs by more than 0.001 from the sum of the
			// requested parts, i.e. the plan did not go through at the requested amount.
			Ergebnisse.neue_Bav.ZeigeWarnungMaxBeitragNeuebAV = (Math.Abs(Ergebnisse.neue_Bav.UmwandlungsbetragGesamt - (this.person.bAVAngaben.neuebAV1.bAV_ANAnteil + this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + Ergebnisse.neue_Bav.AGZuschussBRSG + Ergebnisse.neue_Bav.AGZuschussProzentual + Ergebnisse.neue_Bav.BeitragVWLUmschichtung)) > 0.001).SetzeVisibility();
			// The percentage subsidy is shown under the same condition as the input fields above.
			if (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner || this.person.bAVAngaben.neuebAV1.AGZuschussProzentAuswahl == eAGZuschussProzent.Keiner) {
				Ergebnisse.neue_Bav.ZeigeAGZuschussProzentual = eVisibility.Collapsed;
			} else {
				Ergebnisse.neue_Bav.ZeigeAGZuschussProzentual = eVisibility.Visible;
			}

			// Both values are measured against the current slip, not against the chosen baseline.
			Ergebnisse.NettovorteilANDurchbAV = Ergebnisse.nach_neuer_bAV.NettoNachPKV - Ergebnisse.aktuelle_Abrechnung.NettoNachPKV;
			Ergebnisse.NettobelastungAGDurchbAV = Ergebnisse.nach_neuer_bAV.GesamtkostenAG - Ergebnisse.aktuelle_Abrechnung.GesamtkostenAG;

			sw.Start("Fazit für die Umwandlung anzeigen");
			// Without a way, or with nothing to convert or redistribute, all texts for the first
			// plan are cleared.
			if ((this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner) || (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.Nein && this.person.bAVAngaben.neuebAV1.bAV_ANAnteil == 0 && this.person.bAVAngaben.neuebAV1.bAV_AGAnteil == 0 && this.person.bAVAngaben.neuebAV1.AGZuschussProzent == 0)) {
				Ergebnisse.FazitArbeitgeber = string.Empty;
				Ergebnisse.HinweisDurchfuehrungsweg = string.Empty;
				Ergebnisse.HinweisRenteninfo = string.Empty;
				Ergebnisse.Fazit_Durchfuehrungsweg = string.Empty;
				Ergebnisse.HinweisRenteKT = string.Empty;
			} else {
				Ergebnisse.Fazit_Durchfuehrungsweg = "Der Vergleich zur ";

				// A positive nettoAufwand means the plan lowers the net compared with the
				// baseline. A negative one means the net rises.
				double nettoAufwand = Ergebnisse.vor_neuer_bAV.NettoNachPKV - Ergebnisse.nach_neuer_bAV.NettoNachPKV;
				if (this.person.bAVAngaben.VergleichVorNeuerBav == eGehaltsansicht.aktuelleAbrechnung) {
					Ergebnisse.Fazit_Durchfuehrungsweg += "aktuellen Abrechnung";
				} else {
					Ergebnisse.Fazit_Durchfuehrungsweg += "Abrechnung nach Optimierung";
				}
	
				Ergebnisse.Fazit_Durchfuehrungsweg += " ergibt einen ";
				if (nettoAufwand >= 0) {
					Ergebnisse.Fazit_Durchfuehrungsweg += "Netto-Aufwand von " + nettoAufwand.toEuroString();
				} else {
					Ergebnisse.Fazit_Durchfuehrungsweg += "Netto-Überschuss von " + Math.Abs(nettoAufwand).toEuroString();
				}
				if (Ergebnisse.SummeOptimierungen != 0) {
					Ergebnisse.Fazit_Durchfuehrungsweg += " (inkl. der Lohnoptimierungen)";
				}
				Ergebnisse.Fazit_Durchfuehrungsweg += ". Dazu stehen ";
				if (nettoAufwand < 0) {
					Ergebnisse.Fazit_Durchfuehrungsweg += "zusätzlich ";
				}
				// With redistribution, the text lists the VWL parts. The AN part, the AG part and
				// a positive BRSG subsidy each appear only when they are non-zero.
				if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten != eVWLUmschichtung.Nein) {
					Ergebnisse.Fazit_Durchfuehrungsweg += Ergebnisse.neue_Bav.UmwandlungsbetragGesamt.toEuroString() + " inkl. " + Ergebnisse.neue_Bav.BeitragVWLUmschichtung.toEuroString() +" VWL (";
					if (Ergebnisse.neue_Bav.BeitragVWLUmschichtungAN != 0) {
						Ergebnisse.Fazit_Durchfuehrungsweg += Ergebnisse.neue_Bav.BeitragVWLUmschichtungAN.toEuroString() + " AN-Anteil";
					}
					if (Ergebnisse.neue_Bav.BeitragVWLUmschichtungAN != 0 && Ergebnisse.neue_Bav.BeitragVWLUmschichtungAG != 0) {
						Ergebnisse.Fazit_Durchfuehrungsweg += " + "; 
					}
					if (Ergebnisse.neue_Bav.BeitragVWLUmschichtungAG != 0) {
						Ergebnisse.Fazit_Durchfuehrungsweg += Ergebnisse.neue_Bav.BeitragVWLUmschichtungAG.toEuroString() + " AG-Anteil";
					}
					if (Ergebnisse.neue_Bav.AGZuschussBRSG > 0) {
						Ergebnisse.Fazit_Durchfuehrungsweg += Ergebnisse.neue_Bav.AGZuschussBRSG.toEuroString() + " AG-Zuschuss BRSG";
					}
					Ergebnisse.Fazit_Durchfuehrungsweg += ") aus dem Brutto-EK für Ihre betriebliche Altersversorgung zur Verfügung.\r\n";
				} else {
					Ergebnisse.Fazit_Durchfuehrungsweg += Ergebnisse.neue_Bav.UmwandlungsbetragGesamt.toEuroString() + " aus dem Brutto-EK für Ihre betriebliche Altersversorgung zur Verfügung.\r\n";
				}
				// No quote is computed when FoerderquotenBerechnung is keine.
				if (Eingabe.FoerderquotenBerechnung != eFoerderquote.keine) {
					if (nettoAufwand > 0) {
						// A zero conversion plus AG share gives a quote of 0, with no call to
						// AN_FoerderqoteBerechnen.
						if (Ergebnisse.neue_Bav.UmwandlungsbetragGesamt + this.person.bAVAngaben.neuebAV1.bAV_AGAnteil == 0 || nettoAufwand == 0) {
							Ergebnisse.Fazit_Durchfuehrungsweg += "Ihre Förderquote beträgt 0,00%";
							Ergebnisse.Foerderquote = 0;
						} else {
							Ergebnisse.Foerderquote = AN_FoerderqoteBerechnen(Ergebnisse.neue_Bav.UmwandlungsbetragGesamt, nettoAufwand);
							if (Ergebnisse.Foerderquote >= 0) {
								Ergebnisse.Fazit_Durchfuehrungsweg += "Ihre Förderquote beträgt " + Ergebnisse.Foerderquote.ToString("0.00") + "% = " + (Ergebnisse.neue_Bav.UmwandlungsbetragGesamt - nettoAufwand).toEuroString() + ".";
							}

						}
					} else if (nettoAufwand < 0) {
						Ergebnisse.Fazit_Durchfuehrungsweg += "Die bAV mit Netto-Überschuss von " + Math.Abs(nettoAufwand).toEuroString() + " (" + Ergebnisse.nach_neuer_bAV.NettoNachPKV.toEuroString() + " - " + Ergebnisse.vor_neuer_bAV.NettoNachPKV.toEuroString() + ").";
						// With a net surplus, the quote is based on the gap between the optimised
						// slip and the new-plan slip, rounded to cents. A gap of 0 gives 100.
						double nettoAufwandOptimierung = Math.Round(Ergebnisse.nach_Aenderung.NettoNachPKV - Ergebnisse.nach_neuer_bAV.NettoNachPKV, 2);
						if (nettoAufwandOptimierung == 0) {
							Ergebnisse.Foerderquote = 100;
						} else {
							Ergebnisse.Foerderquote = AN_FoerderqoteBerechnen(Ergebnisse.neue_Bav.UmwandlungsbetragGesamt, nettoAufwandOptimierung);
						}
					} else {
						// A net cost of exactly 0 also gives a quote of 100.
						Ergebnisse.Fazit_Durchfuehrungsweg += "Die Altersvorsorge zum 'Nulltarif'.";
						Ergebnisse.Foerderquote = 100;
					}
				}
				// A trailing line break left by the text above is removed.
				if (Ergebnisse.Fazit_Durchfuehrungsweg.EndsWith("\r\n")) {
					Ergebnisse.Fazit_Durchfuehrungsweg = Ergebnisse.Fazit_Durchfuehrungsweg.Substring(0, Ergebnisse.Fazit_Durchfuehrungsweg.Length - 2);
				}

				// Any positive AG cost change is called an expense. Zero or less is called a
				// saving and shown as an absolute value.
				if (Ergebnisse.nach_neuer_bAV.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG > 0) {
					Ergebnisse.FazitArbeitgeber = "Der AG-Aufwand ";
				} else {
					Ergebnisse.FazitArbeitgeber = "Die AG-Ersparnis ";
				}
				Ergebnisse.FazitArbeitgeber += "an Lohnnebenkosten beträgt " + Math.Abs(Ergebnisse.nach_neuer_bAV.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG).toEuroString() +
					".\r\nDiese resultiert aus einer Entgeltumwandlung";
				Ergebnisse.FazitArbeitgeber += ":\r\nAN-Beitrag " + this.person.bAVAngaben.neuebAV1.bAV_ANAnteil.toEuroString() + " + " + Ergebnisse.neue_Bav.BeitragVWLUmschichtung.toEuroString() + " VL, AG-Zuschuss " + (this.person.bAVAngaben.neuebAV1.bAV_AGAnteil + Ergebnisse.neue_Bav.AGZuschussProzentual).toEuroString();
				if (Ergebnisse.neue_Bav.AGZuschussBRSG > 0) {
					Ergebnisse.FazitArbeitgeber += ", " + Ergebnisse.neue_Bav.AGZuschussBRSG.toEuroString() + " AG-Zuschuss BRSG";
				}
				// The three ways named here get one text; every other way gets the else text.
				// Example: if BBG_zur_SV returns 90,000, 4 % per month is 90,000 × 0.04 / 12 =
				// 300, formatted without decimals.
				if (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.Direktversicherung || this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.Pensionskasse || this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.Pensionsfonds) {
					// Direktversicherung, Pensionskasse, Pensionsfonds
					Ergebnisse.HinweisDurchfuehrungsweg = "Direktversicherung, Pensionskasse, Pensionsfonds nach § 3.63 EStG:\r\n\r\nDer Brutto-Umwandlungsbetrag ist bis zu 4% der BBG-RV West steuerfrei und sv-frei. Für " + this.fall.Prognosedatum.Year + " sind dies mtl. " + (Rechengroessen.BBG_zur_SV(this.fall.Prognosedatum.Year, eBundesland.West, 0, 12) * 0.04 / 12).ToString("#,##0") + ",- €. ";
					// Forecast years before 2018 show the 4 % amount plus 150 and a separate SV
					// note. Later years show 8 %, which is 600 in the example.
					if (this.fall.Prognosedatum.Year < 2018) {
						Ergebnisse.HinweisDurchfuehrungsweg += "Sofern KEINE pauschal versteuerte Direktversicherung nach § 40b EStG besteht, können insgesamt mtl. " + ((Rechengroessen.BBG_zur_SV(this.fall.Prognosedatum.Year, eBundesland.West, 0, 12) * 0.04 / 12) + 150).ToString("#,##0") + ",- € steuerfrei umgewandelt werden.";
						Ergebnisse.HinweisDurchfuehrungsweg += "\r\nAN-finanzierte Beiträge bleiben bis zu 4% der BBG-RV West sozialversicherungsfrei. Für " + this.fall.Prognosedatum.Year + " sind dies mtl. bis zu " + (Rechengroessen.BBG_zur_SV(this.fall.Prognosedatum.Year, eBundesland.West, 0, 12) * 0.04 / 12).ToString("#,##0") + ",- €.\r\n";
					} else {
						Ergebnisse.HinweisDurchfuehrungsweg += "Es können mtl.bis zu 8% der BBG - RV West (" + (Rechengroessen.BBG_zur_SV(this.fall.Prognosedatum.Year, eBundesland.West, 0, 12) * 0.08 / 12).ToString("#,##0") + ",- €) steuerfrei umgewandelt werden.\r\n";
					}
					Ergebnisse.HinweisDurchfuehrungsweg += "Durch die Entgeltumwandlung der vermögenswirksamen Leistungen können innerhalb der v.g. Grenzen erhebliche Ersparnisse realisiert werden.\r\nDie Besteuerung der Leistungen erfolgt nachgelagert gem. § 22.5 EStG. Sofern ges. krankenversichert unterliegen die Leistungen im Rahmen der Beitragsbemessungsgrenze der Beitragspflicht zur Kranken- und Pflegeversicherung (voller Beitragssatz).";

				} else {
					// Unterstützungskasse, Pensionszusage
					Ergebnisse.HinweisDurchfuehrungsweg = "Unterstützungskasse, Pensionszusage:\r\n\r\nDer Brutto-Umwandlungsbetrag ist ohne feste Höchstgrenze steuerfrei.\r\nAN-finanzierte Beiträge bleiben bis zu 4% der BBG-RV West sozialversicherungsfrei. Für " + this.fall.Prognosedatum.Year + " sind dies mtl. bis zu " + (Rechengroessen.BBG_zur_SV(this.fall.Prognosedatum.Year, eBundesland.West, 0, 12) * 0.04 / 12).ToString("#,##0") + ",- €.\r\n";
					Ergebnisse.HinweisDurchfuehrungsweg += "Durch die Entgeltumwandlung der vermögenswirksamen Leistungen können innerhalb der v.g. Grenzen erhebliche Ersparnisse realisiert werden.\r\nDie Besteuerung der Leistungen erfolgt nachgelagert gem. § 19.1 EStG. Sofern ges. krankenversichert unterliegen die Leistungen im Rahmen der Beitragsbemessungsgrenze der Beitragspflicht zur Kranken- und Pflegeversicherung (voller Beitragssatz).";
				}
				// This closing note is added for every way.
				Ergebnisse.HinweisDurchfuehrungsweg += "\r\n\r\nIm Rahmen der jahressteuerlichen Gesamtbetrachtung kann es zu Abweichungen bei dem auf das Jahr hochgerechneten Nettoaufwand kommen." +
				" Dies wird insbesondere dann der Fall sein, wenn weitere Einkünfte vorhanden sind, oder der Kunde zusammenveranlagt ist." +
				" Dies liegt daran, dass der Programmablaufplan (PAP), auf dessen Grundlage die Gehaltsabrechnung durchgeführt wird, keine umfangreiche Günstigerprüfung der Vorsorgeaufwendungen, sowie weitere Einkünfte berücksichtigt.";


				Ergebnisse.HinweisRenteninfo = "Hinweis zu den Auswirkungen auf die Sozialversicherungsrenten: Ihr bisheriger Versicherungsverlauf wurde nach der Methode des Näherungsverfahrens mit statistischen Mittelwerten berechnet.";
				Ergebnisse.HinweisRenteninfo += " Ihr individueller Versicherungsverlauf  wird hinsichtlich der geleisteten Beiträge und Versicherungszeiten von den modellhaften Annahmen abweichen. Wir empfehlen die Einholung einer Versicherungsauskunft bei der Deutschen Rentenversicherung.";
			}
			// The first two explanations compare plan 1 with the current and with the optimised
			// slip. The remaining six do the same for A, B and C.
			AnzeigeErklaerungen(Ergebnisse.Erklaerungen_nach_Optimierung, Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_neuer_bAV, this.person.bAVAngaben.neuebAV1, Ergebnisse.neue_Bav);
			AnzeigeErklaerungen(Ergebnisse.Erklaerungen_nach_neuer_bAV1, Ergebnisse.nach_Aenderung, Ergebnisse.nach_neuer_bAV, this.person.bAVAngaben.neuebAV1, Ergebnisse.neue_Bav);
			AnzeigeErklaerungen(Ergebnisse.Erklaerungen_nach_neuer_bAV1A, Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_neuer_bAVA, this.person.bAVAngaben.neuebAV1A, Ergebnisse.neue_Bav_A);
			AnzeigeErklaerungen(Ergebnisse.Erklaerungen_nach_neuer_bAV1B, Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_neuer_bAVB, this.person.bAVAngaben.neuebAV1B, Ergebnisse.neue_Bav_B);
			AnzeigeErklaerungen(Ergebnisse.Erklaerungen_nach_neuer_bAV1C, Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_neuer_bAVC, this.person.bAVAngaben.neuebAV1C, Ergebnisse.neue_Bav_C);
			AnzeigeErklaerungen(Ergebnisse.Erklaerungen_nach_neuer_bAV1A_vergleichOPT, Ergebnisse.nach_Aenderung, Ergebnisse.nach_neuer_bAVA, this.person.bAVAngaben.neuebAV1A, Ergebnisse.neue_Bav_A);
			AnzeigeErklaerungen(Ergebnisse.Erklaerungen_nach_neuer_bAV1B_vergleichOPT, Ergebnisse.nach_Aenderung, Ergebnisse.nach_neuer_bAVB, this.person.bAVAngaben.neuebAV1B, Ergebnisse.neue_Bav_B);
			AnzeigeErklaerungen(Ergebnisse.Erklaerungen_nach_neuer_bAV1C_vergleichOPT, Ergebnisse.nach_Aenderung, Ergebnisse.nach_neuer_bAVC, this.person.bAVAngaben.neuebAV1C, Ergebnisse.neue_Bav_C);

			sw.Start("2. Durchführungsweg");
			// The second plan has its own baseline choice: the current slip, or the slip after the
			// first plan.
			if (this.person.bAVAngaben.VergleichVorNeuerBav2 == eGehaltsansicht.aktuelleAbrechnung) {
				Ergebnisse.aktuelle_Abrechnung.CopyValues(Ergebnisse.vor_neuer_bAV_2);
			} else {
				Ergebnisse.nach_neuer_bAV.CopyValues(Ergebnisse.vor_neuer_bAV_2);
			}
			// The second plan tab appears only when the first plan has a way and some contribution
			// or redistribution.
			Ergebnisse.ZeigeTab2Durchfuehrungsweg = (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner && (this.person.bAVAngaben.neuebAV1.bAV_ANAnteil != 0 || this.person.bAVAngaben.neuebAV1.bAV_AGAnteil != 0 || this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten != eVWLUmschichtung.Nein)).SetzeVisibility();
			Ergebnisse.neue_Bav_2.ZeigeDurchführungswegEingaben = (this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner).SetzeVisibility();

			if (this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner || this.person.bAVAngaben.neuebAV2.AGZuschussProzentAuswahl == eAGZuschussProzent.Keiner) {
				Ergebnisse.ZeigeAGZuschussProzentualEingabe2 = eVisibility.Collapsed;
				Ergebnisse.ZeigeAGZuschussProzentualErgebnis2 = eVisibility.Collapsed;
			} else if (this.person.bAVAngaben.neuebAV2.AGZuschussProzentAuswahl == eAGZuschussProzent.Tarifvertrag1) {
				Ergebnisse.ZeigeAGZuschussProzentualEingabe2 = eVisibility.Collapsed;
				Ergebnisse.ZeigeAGZuschussProzentualErgebnis2 = eVisibility.Visible;
			} else {
				Ergebnisse.ZeigeAGZuschussProzentualEingabe2 = eVisibility.Visible;
				Ergebnisse.ZeigeAGZuschussProzentualErgebnis2 = eVisibility.Visible;
			}

			if (this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner) {
				Ergebnisse.neue_Bav_2.AGZuschussBRSG = 0;
				Ergebnisse.SVFreierBetrag_bAV2 = ErmittleSVFreienBetrag(this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg);
				bavAgBelastungAN2 = 0;
				bavAgBelastungAG2 = 0;
				// The sums now include the first plan's entry, which is still in
				// Durchfuehrungswege.
				foreach (var item in this.rechner.hrf.Durchfuehrungswege) {
					if (item.Aktiv) {
						bavAgBelastungAN2 = bavAgBelastungAN2 + item.BeitragAN;
						bavAgBelastungAG2 = bavAgBelastungAG2 + item.BeitragAG;
					}
				}
				// The second plan's starting point is the slip after the first plan. The
				// percentage subsidy gets 0 for both VWL sums, because the VWL went into the first
				// plan.
				var bavErgebnis2 = bavRechner.ErmittleAusgangslage(this.person.bAVAngaben.neuebAV2, summeANAnteilumlagepflichtigAG, summeAGAnteilumlagepflichtigAG, Ergebnisse.nach_neuer_bAV.SVBelastung_AG_BRSG);
				var zuschuss2 = BerechneAGZuschussProzentual(this.person.bAVAngaben.neuebAV2, 0, 0, Ergebnisse.nach_neuer_bAV.SVBelastung_AG_inkl_PauschalSteuer, bavAgBelastungAN2, bavAgBelastungAG2, Ergebnisse.nach_neuer_bAV.SVPflichtigesBruttogehalt);
				Ergebnisse.AGZuschussProzentual2 = zuschuss2.Zuschuss;
				Ergebnisse.AGZuschussProzentual2Text = zuschuss2.Erklaerung;
	
				if (this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner) {
					// The second plan is appended after the first plan's entry. This run computes
					// the slip with both plans.
					this.rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg, eZahlungsweise.Monat, this.person.bAVAngaben.neuebAV2.bAV_ANAnteil, this.person.bAVAngaben.neuebAV2.bAV_AGAnteil + Ergebnisse.AGZuschussProzentual2));
					this.rechner.Berechnen();
					bavRechner.BerechneZuschuss(this.person.bAVAngaben.neuebAV2, Ergebnisse.neue_Bav_2, summeANAnteilumlagepflichtigAG, summeAGAnteilumlagepflichtigAG, bavErgebnis2);
					this.rechner.hrg.CopyValues(Ergebnisse.nach_neuer_bAV_2);
					Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt = this.rechner.hrf.Durchfuehrungswege[this.rechner.hrf.Durchfuehrungswege.Count - 1].Ergebnis.Gesamtbeitrag;
				} else {
					Ergebnisse.nach_neuer_bAV.CopyValues(Ergebnisse.nach_neuer_bAV_2);
					Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt = 0;
				}

				// By default the net cost is measured against the slip after the first plan. With
				// the current-slip baseline it is measured against the current slip, and both
				// plans' conversions are counted.
				double nettoAufwand2 = Ergebnisse.nach_neuer_bAV.NettoNachPKV - Ergebnisse.nach_neuer_bAV_2.NettoNachPKV;
				double umwandlung2 = Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt;
				if (this.person.bAVAngaben.VergleichVorNeuerBav2 == eGehaltsansicht.aktuelleAbrechnung) {
					nettoAufwand2 = Ergebnisse.aktuelle_Abrechnung.NettoNachPKV - Ergebnisse.nach_neuer_bAV_2.NettoNachPKV;
					umwandlung2 = Ergebnisse.neue_Bav.UmwandlungsbetragGesamt + Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt;
				}
				if (nettoAufwand2 >= 0) {
					Ergebnisse.Fazit_Durchfuehrungsweg2 = "Bei einem Netto-Aufwand von " + nettoAufwand2.toEuroString() + " stehen ";
				} else {
					Ergebnisse.Fazit_Durchfuehrungsweg2 = "Bei einem Netto-Überschuss von " + Math.Abs(nettoAufwand2).toEuroString() + " stehen ";
				}
				Ergebnisse.Fazit_Durchfuehrungsweg2 += umwandlung2.toEuroString() + " aus dem Brutto-EK für Ihre betriebliche Altersversorgung zur Verfügung.\r\n";
				
				if (Eingabe.FoerderquotenBerechnung != eFoerderquote.keine) {
					if (nettoAufwand2 > 0) {
						if (umwandlung2 + this.person.bAVAngaben.neuebAV1.bAV_AGAnteil == 0 || nettoAufwand2 == 0) {
							Ergebnisse.Foerderquote2 = 0;
							Ergebnisse.Fazit_Durchfuehrungsweg2 += "Ihre Förderquote beträgt 0,00%";
						} else {
							Ergebnisse.Foerderquote2 = AN_FoerderqoteBerechnen(umwandlung2, nettoAufwand2);
							Ergebnisse.Fazit_Durchfuehrungsweg2 += "Ihre Förderquote beträgt " + Ergebnisse.Foerderquote2.ToString("0.00") + "% = " + (umwandlung2 - nettoAufwand2).toEuroString() + ".";
						}
					} else if (nettoAufwand2 < 0) {
						Ergebnisse.Foerderquote2 = 0;
						Ergebnisse.Fazit_Durchfuehrungsweg2 += "Die bAV mit Netto-Überschuss von " + Math.Abs(nettoAufwand2).toEuroString() + " (" + Ergebnisse.nach_neuer_bAV_2.NettoNachPKV.toEuroString() + " - " + Ergebnisse.nach_neuer_bAV.NettoNachPKV.toEuroString() + ").";
					} else {
						Ergebnisse.Foerderquote2 = 100;
						Ergebnisse.Fazit_Durchfuehrungsweg2 += "Die Altersvorsorge zum 'Nulltarif'.";
					}
				}
				// The AG text for the second plan compares its slip with the slip after the first
				// plan.
				if (Ergebnisse.nach_neuer_bAV_2.GesamtkostenAG - Ergebnisse.nach_neuer_bAV.GesamtkostenAG > 0) {
					Ergebnisse.FazitArbeitgeber2 = "Der AG-Aufwand ";
				} else {
					Ergebnisse.FazitArbeitgeber2 = "Die AG-Ersparnis ";
				}
				Ergebnisse.FazitArbeitgeber2 += "an Lohnnebenkosten beträgt " + Math.Abs(Ergebnisse.nach_neuer_bAV_2.GesamtkostenAG - Ergebnisse.nach_neuer_bAV.GesamtkostenAG).toEuroString() + ".\r\nDiese resultiert aus einer Entgeltumwandlung:\r\nAN-Beitrag " + this.person.bAVAngaben.neuebAV2.bAV_ANAnteil.toEuroString() + ", AG-Zuschuss " + (this.person.bAVAngaben.neuebAV2.bAV_AGAnteil + Ergebnisse.AGZuschussProzentual2).toEuroString();
				if (Ergebnisse.neue_Bav_2.AGZuschussBRSG > 0) {
					Ergebnisse.FazitArbeitgeber2 += ", " + Ergebnisse.neue_Bav_2.AGZuschussBRSG.toEuroString() + " AG-Zuschuss BRSG";
				}

				// The combined text measures both plans together against the optimised slip.
				nettoAufwand2 = Ergebnisse.nach_Aenderung.NettoNachPKV - Ergebnisse.nach_neuer_bAV_2.NettoNachPKV;
				if (nettoAufwand2 >= 0) {
					Ergebnisse.Fazit_DurchfuehrungswegGesamt = "Bei einem Netto-Aufwand von " + nettoAufwand2.toEuroString() + " stehen ";
				} else {
					Ergebnisse.Fazit_DurchfuehrungswegGesamt = "Bei einem Netto-Überschuss von " + Math.Abs(nettoAufwand2).toEuroString() + " stehen ";
				}

				// The combined text names the AN VWL as the AN share and the AG VWL as the AG
				// share.
				if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten != eVWLUmschichtung.Nein) {
					Ergebnisse.Fazit_DurchfuehrungswegGesamt += (Ergebnisse.neue_Bav.UmwandlungsbetragGesamt + Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt).toEuroString() + " inkl. " + (summeANAnteilumlagepflichtigAG + summeAGAnteilumlagepflichtigAG).toEuroString() + " VWL (" + summeAGAnteilumlagepflichtigAG.toEuroString() + " AN-Anteil + " + summeANAnteilumlagepflichtigAG.toEuroString() + " AG-Anteil) aus dem Brutto-EK für Ihre betriebliche Altersversorgung zur Verfügung.\r\n ";
				} else {
					Ergebnisse.Fazit_DurchfuehrungswegGesamt += (Ergebnisse.neue_Bav.UmwandlungsbetragGesamt + Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt).toEuroString() + " aus dem Brutto-EK für Ihre betriebliche Altersversorgung zur Verfügung.\r\n";
				}

				// Unlike the single-plan texts, the combined quote is computed without checking
				// FoerderquotenBerechnung, and it is 0 for a surplus or for zero net cost.
				if (nettoAufwand2 > 0) {
					if (Ergebnisse.neue_Bav.UmwandlungsbetragGesamt + Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt + this.person.bAVAngaben.neuebAV1.bAV_AGAnteil == 0 || nettoAufwand2 == 0) {
						Ergebnisse.FoerderquoteGesamt = 0;
						Ergebnisse.Fazit_DurchfuehrungswegGesamt += "Ihre Förderquote beträgt 0,00%";
					} else {
						Ergebnisse.FoerderquoteGesamt = AN_FoerderqoteBerechnen(Ergebnisse.neue_Bav.UmwandlungsbetragGesamt + Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt, nettoAufwand2);

						Ergebnisse.Fazit_DurchfuehrungswegGesamt += "Ihre Förderquote beträgt " + Ergebnisse.FoerderquoteGesamt.ToString("0.00") + "% = " + (Ergebnisse.neue_Bav.UmwandlungsbetragGesamt + Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt - nettoAufwand2).toEuroString() + ".";
					}
				} else if (nettoAufwand2 < 0) {
					Ergebnisse.FoerderquoteGesamt = 0;
					Ergebnisse.Fazit_DurchfuehrungswegGesamt += "Die bAV mit Netto-Überschuss von " + Math.Abs(nettoAufwand2).toEuroString() + " (" + Ergebnisse.nach_neuer_bAV_2.NettoNachPKV.toEuroString() + " - " + Ergebnisse.nach_Aenderung.NettoNachPKV.toEuroString() + ").";
				} else {
					Ergebnisse.FoerderquoteGesamt = 0;
					Ergebnisse.Fazit_DurchfuehrungswegGesamt += "Die Altersvorsorge zum 'Nulltarif'.";
				}
				AnzeigeErklaerungen(Ergebnisse.Erklaerungen_nach_neuer_bAV2, Ergebnisse.nach_neuer_bAV, Ergebnisse.nach_neuer_bAV_2, this.person.bAVAngaben.neuebAV2, Ergebnisse.neue_Bav_2);

			} else {
				// Without a second plan, its slip is a copy of the first plan's slip and the
				// combined text equals the first plan's text.
				Ergebnisse.Fazit_Durchfuehrungsweg2 = string.Empty;
				Ergebnisse.Fazit_DurchfuehrungswegGesamt = Ergebnisse.Fazit_Durchfuehrungsweg;
				Ergebnisse.nach_neuer_bAV.CopyValues(Ergebnisse.nach_neuer_bAV_2);
				Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt = 0;
			}

			if (Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt == 0 || this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner) {
				Ergebnisse.ZeigeRenteDurchfuehrungsweg2 = eVisibility.Collapsed;
			} else {
				Ergebnisse.ZeigeRenteDurchfuehrungsweg2 = eVisibility.Visible;
			}
			// The warning compares the second plan's total with its entered shares plus both
			// subsidies. It differs from the first plan's check in that no VWL part is added.
			Ergebnisse.neue_Bav_2.ZeigeWarnungMaxBeitragNeuebAV = (Math.Abs(Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt - (this.person.bAVAngaben.neuebAV2.bAV_ANAnteil + this.person.bAVAngaben.neuebAV2.bAV_AGAnteil + Ergebnisse.AGZuschussProzentual2 + Ergebnisse.neue_Bav_2.AGZuschussBRSG)) > 0.001).SetzeVisibility();

			// HinweisBerechnung is given the slips before and after the second plan.
			Ergebnisse.HinweisVersicherungspflichtgrenze2 = HinweisBerechnung(Ergebnisse.nach_neuer_bAV, Ergebnisse.nach_neuer_bAV_2);
			// The label checks are nested so that a second plan that changes nothing keeps the
			// label of the slip it equals.
			if (Ergebnisse.nach_neuer_bAV_2 == Ergebnisse.aktuelle_Abrechnung) {
				Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV2 = "aktuelle\r\nAbrechnung";
			} else if (Ergebnisse.nach_Aenderung == Ergebnisse.aktuelle_Abrechnung) {
				if (Ergebnisse.nach_neuer_bAV_2 == Ergebnisse.nach_neuer_bAV) {
					Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV2 = "nach\r\nneuer bAV";
				} else {
					Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV2 = "nach 2\r\nneuen bAVs";
				}
			} else if (Ergebnisse.nach_neuer_bAV_2 == Ergebnisse.nach_neuer_bAV) {
				if (Ergebnisse.nach_neuer_bAV_2 == Ergebnisse.nach_Aenderung) {
					Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV2 = "optimierte\r\nAbrechnung";
				} else {
					Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV2 = "optimiert mit\r\nneuer bAV";
				}
			} else {
				Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV2 = "optimiert mit 2\r\nneuen bAVs";
			}

			// Zeitwertkonto results are cleared first, so a run without a contribution leaves no
			// old years or totals behind.
			Ergebnisse.ZeitwertKontoJahre.Clear();
			Ergebnisse.FazitZeitwertkonto = string.Empty;
			Ergebnisse.ZeitwertkontoSaldo = 0;
			Ergebnisse.ZeitwertkontoSummeBeitrag = 0;
			var sonderzahlungZwk = this.person.bAVAngaben.BeitragZeitwertkontoSonderzahlung;
			double beitragZwk = this.person.bAVAngaben.BeitragZeitwertkonto;
			double zuschussAGZwk = this.person.bAVAngaben.ZuschussAGZeitwertkonto;
			// ZeitwertkontoAN and ZeitwertkontoAG are assigned even when both are 0, so values from an earlier run are
			// overwritten.
			this.rechner.hrf.ZeitwertkontoAN = beitragZwk;
			this.rechner.hrf.ZeitwertkontoAG = zuschussAGZwk;
			// This run still contains both plans in Durchfuehrungswege, so the Zeitwertkonto slip
			// builds on the slip with both plans.
			this.rechner.Berechnen();
			this.rechner.hrg.CopyValues(Ergebnisse.nach_Zeitwertkonto);
			// A slip equal to an earlier one takes over that slip's label. Otherwise it is
			// labelled "nach Abschluss".
			if (Ergebnisse.nach_Zeitwertkonto == Ergebnisse.aktuelle_Abrechnung) {
				Ergebnisse.nach_Zeitwertkonto.Beschreibung = Ergebnisse.aktuelle_Abrechnung.Beschreibung;
			} else if (Ergebnisse.nach_Zeitwertkonto == Ergebnisse.nach_Aenderung) {
				Ergebnisse.nach_Zeitwertkonto.Beschreibung = Ergebnisse.nach_Aenderung.Beschreibung;
			} else if (Ergebnisse.nach_Zeitwertkonto == Ergebnisse.nach_neuer_bAV) {
				Ergebnisse.nach_Zeitwertkonto.Beschreibung = Ergebnisse.nach_neuer_bAV.Beschreibung;
			} else if (Ergebnisse.nach_Zeitwertkonto == Ergebnisse.nach_neuer_bAV_2) {
				Ergebnisse.nach_Zeitwertkonto.Beschreibung = Ergebnisse.nach_neuer_bAV_2.Beschreibung;
			} else {
				Ergebnisse.nach_Zeitwertkonto.Beschreibung = "nach Abschluss";
			}

			if (beitragZwk != 0 || zuschussAGZwk != 0) {
				// The AG saving compares the slip with both plans against the slip with the
				// Zeitwertkonto. Only a positive saving gets a text.
				double ersparnisZwk = Ergebnisse.nach_neuer_bAV_2.GesamtkostenAG - Ergebnisse.nach_Zeitwertkonto.GesamtkostenAG;
				if (ersparnisZwk > 0) {
					Ergebnisse.FazitArbeitgeberZeitwertkonto = "Die AG-Ersparnis beträgt " + ersparnisZwk.toEuroString() + " und resultiert aus einem Bruttolohnverzicht von " + beitragZwk.toEuroString() + ".";
				} else {
					Ergebnisse.FazitArbeitgeberZeitwertkonto = "";
				}
				// ZeitwertkontoEntnahme is a percentage and becomes a fraction here. The salary
				// starts from hrf.Bruttogehalt as the optimisation left it.
				double entnahmeAnteil = this.person.bAVAngaben.ZeitwertkontoEntnahme / 100;
				double verzinsung = this.person.bAVAngaben.ZeitwertkontoVerzinsung;
				double gehalt = this.rechner.hrf.Bruttogehalt;
				double guthaben = 0;
				double summeBeitrag = 0;
				double entnahme = 0;
				// The projection runs month by month from the 1st of the forecast month up to the
				// standard retirement date.
				var start = new Date(this.fall.Prognosedatum.Year, this.fall.Prognosedatum.Month, 1);
				var ende = new Date(this.person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt);
				Ergebnisse.ZeitwertKontoJahre.Add(new GehaltsrechnerKomplettErgebnisZeitwertkontoJahr());
				// The first year also gets the salary of the months before the forecast month. For
				// a forecast in April, that is 3 months.
				Ergebnisse.ZeitwertKontoJahre[Ergebnisse.ZeitwertKontoJahre.Count - 1].BruttoGehalt += gehalt * (this.fall.Prognosedatum.Month - 1);
				// Each month adds the AN contribution and the AG subsidy to the balance and
				// records gross minus contribution for the current year. The year is set before
				// start moves on.
				while (start < ende) {
					summeBeitrag += beitragZwk;
					guthaben += beitragZwk + zuschussAGZwk;
					Ergebnisse.ZeitwertKontoJahre[Ergebnisse.ZeitwertKontoJahre.Count - 1].Jahr = start.Year;
					Ergebnisse.ZeitwertKontoJahre[Ergebnisse.ZeitwertKontoJahre.Count - 1].BruttoGehalt += gehalt - beitragZwk;
					Ergebnisse.ZeitwertKontoJahre[Ergebnisse.ZeitwertKontoJahre.Count - 1].Beitrag += beitragZwk;
					start = start.AddMonths(1);
					// When start reaches January, the yearly special payment is added to the
					// balance and booked to the year just ended. A new year entry follows.
					// Interest at verzinsung % is applied to the whole balance, and the salary
					// grows by Dynamik %.
					if (start.Month == 1) {
						if (sonderzahlungZwk != 0) {
							guthaben += sonderzahlungZwk;
							Ergebnisse.ZeitwertKontoJahre[Ergebnisse.ZeitwertKontoJahre.Count - 1].Beitrag += sonderzahlungZwk;
							Ergebnisse.ZeitwertKontoJahre[Ergebnisse.ZeitwertKontoJahre.Count - 1].BruttoGehalt -= sonderzahlungZwk;
						}
						Ergebnisse.ZeitwertKontoJahre.Add(new GehaltsrechnerKomplettErgebnisZeitwertkontoJahr());
						guthaben += guthaben * verzinsung * 0.01;
						gehalt *= 1 + this.person.Gehaltsangaben.Dynamik * 0.01;
					}
					if (gehalt > 0) {
						// monateEntnahme is the number of months the balance could pay the chosen
						// share of salary. Example: a balance of 30,000 with a salary of 3,000 at
						// 100 % gives 10 months.
						double monateEntnahme = guthaben / (gehalt * entnahmeAnteil);
						// Once start plus those months passes the end date, the balance is enough
						// to stop working early. The totals are fixed and the hint is written.
						if (start.AddMonths((int)monateEntnahme) > ende) {
							Ergebnisse.ZeitwertkontoSaldo = guthaben;
							Ergebnisse.ZeitwertkontoSummeBeitrag = summeBeitrag;
							Ergebnisse.ZeitwertkontoHinweis = "Der Verzicht von " + beitragZwk.toEuroString() + " kostet netto " + (Ergebnisse.nach_neuer_bAV_2.Auszahlungsbetrag - Ergebnisse.nach_Zeitwertkonto.Auszahlungsbetrag).toEuroString() + ". Der Ruhestand kann statt " + this.person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.ToShortDateString() + " " + new Alter((int)monateEntnahme / 12, (int)monateEntnahme % 12).ToString(AlterFormate.JahreundMonate) + " früher beginnen. Das Gehalt beträgt dann " + (gehalt * entnahmeAnteil).toEuroString() + " (" + this.person.bAVAngaben.ZeitwertkontoEntnahme.toProzentString() + " von " + gehalt.toEuroString() + ").";
							// After the switch, salary, contribution and special payment are zero,
							// so the check above is not passed again and no more contributions are
							// added.
							entnahme = gehalt * entnahmeAnteil;
							gehalt = 0; 
							beitragZwk = 0;
							sonderzahlungZwk = 0;
						}
					}
					// From the switch on, each month books the payout to the current year's Rente.
					Ergebnisse.ZeitwertKontoJahre[Ergebnisse.ZeitwertKontoJahre.Count - 1].Rente += entnahme;
				}
				// ZeitwertkontoSummeBeitrag is still 0 from the reset at the start when the switch
				// never happened. The final totals are then taken and the hint is cleared.
				if (Ergebnisse.ZeitwertkontoSummeBeitrag == 0) {
					Ergebnisse.ZeitwertkontoSummeBeitrag = summeBeitrag;
					Ergebnisse.ZeitwertkontoHinweis = string.Empty;
					Ergebnisse.ZeitwertkontoSaldo = guthaben;
				}
			} else {
				Ergebnisse.FazitArbeitgeberZeitwertkonto = string.Empty;
				Ergebnisse.FazitZeitwertkonto = string.Empty;
				Ergebnisse.ZeitwertkontoHinweis = string.Empty;
				Ergebnisse.ZeitwertkontoSaldo = 0;
				Ergebnisse.ZeitwertkontoSummeBeitrag = 0;
			}
			// One entry is taken off the end of Durchfuehrungswege for each plan whose Durchfuehrungsweg is not
			// keiner. Both removals take the last entry, so the order of these two blocks does not
			// matter.
			if (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner) {
				this.rechner.hrf.Durchfuehrungswege.RemoveAt(this.rechner.hrf.Durchfuehrungswege.Count - 1);
			}
			if (this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner) {
				this.rechner.hrf.Durchfuehrungswege.RemoveAt(this.rechner.hrf.Durchfuehrungswege.Count - 1);
			}
			// This hint compares the optimised slip with the slip after the first plan.
			Ergebnisse.HinweisVersicherungspflichtgrenze = HinweisBerechnung(Ergebnisse.nach_Aenderung, Ergebnisse.nach_neuer_bAV);
			// The inputs are rebuilt from the person, so hrf no longer carries this run's
			// optimisation entries.
			CalcHRBerechnung();
			// A quick run stops here. It skips the SV effects, the annual comparison, the
			// projection, the colour rows, LeseFarben, the final labels and
			// CalcHRBerechnungLaeuft.
			if (quick) {
				sw.Stop();
				sw.WriteDebug();
				Ergebnisse.AusgabeTM = sw.Ausgabe(true);
				return;
			}
			// für Rente, Krankengeld, AlV
			sw.Start("Krankentagegeld und Rente");
			// The combined hint is cleared before the branches below set it again.
			Ergebnisse.HinweisRenteKT = string.Empty;
			if (this.person.bAVAngaben.BerechneAuswirkungenSV) {
				// && binds tighter than ||. The condition reads: (a first plan with a way and a
				// non-zero conversion) or a Zeitwertkonto contribution or a change in SV gross
				// between the current and the Zeitwertkonto slip.
				if (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner && Ergebnisse.neue_Bav.UmwandlungsbetragGesamt != 0 || this.person.bAVAngaben.BeitragZeitwertkonto != 0 || Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt != Ergebnisse.nach_Zeitwertkonto.SVPflichtigesBruttogehalt) {
					Ergebnisse.ZeigeHinweisRente = eVisibility.Visible;
					// When SV gross is unchanged, the effect texts are set to "-" and no other
					// calculator is run.
					if (Ergebnisse.nach_Zeitwertkonto.SVPflichtigesBruttogehalt == Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt) {
						Ergebnisse.HinweisRenteKT = "Durch die neue bAV ändert sich das sozialversicherungspflichtige Entgelt nicht. Somit ergeben sich keine Auswirkungen auf Rentenhöhe, Krankengeld, sowie Arbeitslosengeld.";
						Ergebnisse.HinweisSVAllgemein = string.Empty;
						Ergebnisse.HinweisRente = "-";
						Ergebnisse.HinweisKrankengeld = "-";
						Ergebnisse.HinweisAV = "-";
					} else {
						sw.Start("dummyPerson a (DeepCopy)");
						// The calculations run on a deep copy of the case, so edits to the copied
						// person do not reach the real one.
						var dummyPerson = this.fall.DeepCopy();
						sw.Start("dummyPerson b ");
						Erwachsener ber;
						// The copied person is the customer or the partner, as the
						// single-calculator assignment says.
						if (this.fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde) {
							ber = dummyPerson.Kunde;
						} else {
							ber = dummyPerson.Partner;
						}
						sw.Start("dummyPerson c");
						// A desired retirement age of 0 is replaced by the standard retirement age
						// in years and months.
						if (ber.Rentenangaben.GewuenschterRentenbeginn == new Alter(0)) {
							ber.Rentenangaben.GewuenschterRentenbeginn = new Alter(ber.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.Jahre, ber.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.Monate);
						}
						sw.Start("dummyPerson 2");
						// The copy is edited with CanCalculate off. Both flags are set back to
						// true before BerechneNettoGehalt runs.
						dummyPerson.CanCalculate = false;
						ber.CanCalculate = false;
						// VWL, benefit and gross entries are cleared on the copy, so its net
						// calculation uses only the gross and net set below.
						ber.Gehaltsangaben.VWL_AG = 0;
						ber.Gehaltsangaben.VWL_AN = 0;
						ber.Gehaltsangaben.GeltwerterVorteil = 0;
						ber.Gehaltsangaben.Bruttobezuege.Clear();
						if (ber.Gehaltsangaben.Sonderzahlung1.SonderzahlungMonat != eMonat.Keine && MonatConverter.ToInt(ber.Gehaltsangaben.Sonderzahlung1.SonderzahlungMonat) == ber.Prognosedatum.Month) {
							ber.Gehaltsangaben.Bruttogehalt -= ber.Gehaltsangaben.Sonderzahlung1.Betrag;
						}
						if (ber.Gehaltsangaben.Sonderzahlung2.SonderzahlungMonat != eMonat.Keine && MonatConverter.ToInt(ber.Gehaltsangaben.Sonderzahlung2.SonderzahlungMonat) == ber.Prognosedatum.Month) {
							ber.Gehaltsangaben.Bruttogehalt -= ber.Gehaltsangaben.Sonderzahlung2.Betrag;
						}
						if (ber.Gehaltsangaben.Sonderzahlung3.SonderzahlungMonat != eMonat.Keine && MonatConverter.ToInt(ber.Gehaltsangaben.Sonderzahlung3.SonderzahlungMonat) == ber.Prognosedatum.Month) {
							ber.Gehaltsangaben.Bruttogehalt -= ber.Gehaltsangaben.Sonderzahlung3.Betrag;
						}
						ber.Gehaltsangaben.Bruttogehalt = Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt;
						// The copy takes the current slip's SV gross as its gross and the current
						// payout as its net.
						ber.Gehaltsangaben.AbweichendesNettogehalt = Ergebnisse.aktuelle_Abrechnung.Auszahlungsbetrag;
						ber.CanCalculate = true;
						dummyPerson.CanCalculate = true;
						sw.Start("dummyPerson 2b");
						ber.BerechneNettoGehalt(false);

						sw.Start("KTG intern");
						// The Krankengeld inputs are loaded from the real case and then
						// overwritten with the current slip's SV gross and payout.
						var krtg = new KrankengeldRechner();
						krtg.Daten.Laden(this.fall, this.fall.Zuordnungen.EinzelrechnerZuordnung);
						krtg.Daten.Bruttogehalt = Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt;
						krtg.Daten.SVPflichtigesBruttogehalt = Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt;
						krtg.Daten.NettoGehalt = Ergebnisse.aktuelle_Abrechnung.Auszahlungsbetrag;
						krtg.Berechnen();
						sw.Start("Renten Rechner");
						this.arbeitslosengeldRechner = new ArbeitslosengeldRechner();

						// The pension inputs also come from the real case. The yearly RV gross is
						// first set to twelve times the monthly SV gross.
						var rrente1 = new RentenanspruchRechner();
						rrente1.Eingaben.UebernehmeAusFall(this.fall, this.fall.Zuordnungen.EinzelrechnerZuordnung);
						rrente1.Eingaben.Bruttogehalt = Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt;
						rrente1.Eingaben.RVPflichtigesJahresgehalt = Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt * 12;
						// Special payments outside the forecast month are added to the yearly
						// gross. Example: SV gross 4,000 and a November payment of 2,000 with a
						// March forecast give 48,000 + 2,000 = 50,000.
						if (this.person.Gehaltsangaben.Sonderzahlung1.IsEmpty() == false && MonatConverter.ToInt(this.person.Gehaltsangaben.Sonderzahlung1.SonderzahlungMonat) != this.fall.Prognosedatum.Month) { rrente1.Eingaben.RVPflichtigesJahresgehalt += this.person.Gehaltsangaben.Sonderzahlung1.Betrag; }
						if (this.person.Gehaltsangaben.Sonderzahlung2.IsEmpty() == false && MonatConverter.ToInt(this.person.Gehaltsangaben.Sonderzahlung2.SonderzahlungMonat) != this.fall.Prognosedatum.Month) { rrente1.Eingaben.RVPflichtigesJahresgehalt += this.person.Gehaltsangaben.Sonderzahlung2.Betrag; }
						if (this.person.Gehaltsangaben.Sonderzahlung3.IsEmpty() == false && MonatConverter.ToInt(this.person.Gehaltsangaben.Sonderzahlung3.SonderzahlungMonat) != this.fall.Prognosedatum.Month) { rrente1.Eingaben.RVPflichtigesJahresgehalt += this.person.Gehaltsangaben.Sonderzahlung3.Betrag; }
						rrente1.Eingaben.VorhandeneEntgeltpunkte = this.person.Rentenangaben.VorhandeneEntgeltpunkte;
						rrente1.Berechnen(-1, true);

						sw.Start("Krankentagegeld und Rente 1");
						// The "before" unemployment benefit uses the person's computed SV gross
						// and the one-off payment.
						this.arbeitslosengeldRechner.Eingaben.PrognoseDatum = this.person.Prognosedatum;
						this.arbeitslosengeldRechner.Eingaben.SVBrutto = this.person.Gehaltsangaben.Ergebnisse.SV_pflichtigesBruttogehalt;
						this.arbeitslosengeldRechner.Eingaben.Sonderzahlung = Ergebnisse.Einmalzahlung;
						this.arbeitslosengeldRechner.Eingaben.Steuerklasse = Ergebnisse.Steuerklasse;
						this.arbeitslosengeldRechner.Eingaben.SteuerklasseFaktor = this.person.Gehaltsangaben.Steuerklasse_IV_Faktor;
						this.arbeitslosengeldRechner.Eingaben.Kinderfreibetrag = this.person.Gehaltsangaben.Ergebnisse.Kinderfreibetrag;
						this.arbeitslosengeldRechner.Berechnen();

						// The "before" values are taken now, because krtg, rrente1 and the ALG
						// calculator are reused for the "after" run.
						var krankengeldVorher = krtg.Ergebnis.Anspruch_nach_Abzuegen;
						var renteVorher = rrente1.Ergebnis.Altersrente;
						Ergebnisse.AltersRenteVorNeuerbAV = rrente1.Ergebnis.Altersrente;
						var renteVorherBerechnet = renteVorher;
						// Without a preset pension, the stored existing pension replaces the
						// computed one as the "before" value.
						if (this.person.Rentenangaben.VorgabeAltersrente == 0) {
							renteVorher = this.person.Rentenangaben.VorhandeneAltersrente;
						}
						var alGeldVorher = this.arbeitslosengeldRechner.Ergebnisse.Zahlbetrag;
						// The "after" unemployment benefit uses the Zeitwertkonto slip's SV gross
						// and no one-off payment.
						this.arbeitslosengeldRechner.Eingaben.SVBrutto = Ergebnisse.nach_Zeitwertkonto.SVPflichtigesBruttogehalt;
						this.arbeitslosengeldRechner.Eingaben.Sonderzahlung = 0;
						this.arbeitslosengeldRechner.Berechnen();
						sw.Start("Krankentagegeld und Rente 2");
						var alGeldNachher = this.arbeitslosengeldRechner.Ergebnisse.Zahlbetrag;

						// Copy, pension and Krankengeld inputs are each lowered by the drop in SV
						// gross. The yearly pension gross is lowered by twelve times that drop.
						ber.Gehaltsangaben.Bruttogehalt -= Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt - Ergebnisse.nach_Zeitwertkonto.SVPflichtigesBruttogehalt;
						ber.Gehaltsangaben.AbweichendesNettogehalt = Ergebnisse.nach_Zeitwertkonto.Auszahlungsbetrag;
						rrente1.Eingaben.Bruttogehalt -= Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt - Ergebnisse.nach_Zeitwertkonto.SVPflichtigesBruttogehalt;
						rrente1.Eingaben.RVPflichtigesJahresgehalt -= (Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt - Ergebnisse.nach_Zeitwertkonto.SVPflichtigesBruttogehalt) * 12;
						if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten != eVWLUmschichtung.Nein) {
							ber.Gehaltsangaben.VWL_AG = 0;
							ber.Gehaltsangaben.VWL_AN = 0;
						}
						// Without stored earnings points, the second run is given the points
						// the first run estimated (GeschaetzteEntgeltpunkte).
						if (this.person.Rentenangaben.VorhandeneEntgeltpunkte == 0) {
							rrente1.Eingaben.VorhandeneEntgeltpunkte = rrente1.Ergebnis.GeschaetzteEntgeltpunkte;
						} else {
							rrente1.Eingaben.VorhandeneEntgeltpunkte = this.person.Rentenangaben.VorhandeneEntgeltpunkte;
						}
						sw.Start("Krankentagegeld und Rente 3");
						// Krankengeld is recomputed with the lowered gross and the Zeitwertkonto
						// slip's payout.
						krtg.Daten.Bruttogehalt -= Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt - Ergebnisse.nach_Zeitwertkonto.SVPflichtigesBruttogehalt;
						krtg.Daten.SVPflichtigesBruttogehalt = krtg.Daten.Bruttogehalt;
						krtg.Daten.NettoGehalt = Ergebnisse.nach_Zeitwertkonto.Auszahlungsbetrag;
						krtg.Berechnen();
						sw.Start("Krankentagegeld und Rente 4");
						rrente1.Berechnen(-1, true);
						sw.Start("Krankentagegeld und Rente 5");

						Ergebnisse.HinweisSVAllgemein = "Durch die Umwandlung von Gehaltsanteilen ";
						// The wording follows the direction of the SV gross change, and the amount
						// is shown as an absolute value.
						if (Ergebnisse.nach_Zeitwertkonto.SVPflichtigesBruttogehalt < Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt) {
							Ergebnisse.HinweisSVAllgemein += "mindert ";
						} else {
							Ergebnisse.HinweisSVAllgemein += "erhöht ";
						}
						Ergebnisse.HinweisSVAllgemein += "sich das sozialversicherungspflichtige Entgelt um " + Math.Abs(Ergebnisse.nach_Zeitwertkonto.SVPflichtigesBruttogehalt - Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt).toEuroString() + ". ";
						var renteNachher = rrente1.Ergebnis.Altersrente;
						Ergebnisse.AltersRenteNachNeuerbAV = rrente1.Ergebnis.Altersrente;
						var renteNachherBerechnet = renteNachher;
						// Without a preset pension, the computed change is applied to the stored
						// pension. Example: stored 1,500, computed 1,400 before and 1,390 after
						// gives 1,490.
						if (this.person.Rentenangaben.VorgabeAltersrente == 0) {
							renteNachher = renteVorher - (renteVorherBerechnet - renteNachherBerechnet);
						}

						if (renteVorher == renteNachher) {
							Ergebnisse.HinweisRente = "Es ergibt sich keine Änderung des Rentenanspurchs.";
						} else {
							Ergebnisse.HinweisRente = "Nach dem unverbindlichen Näherungsverfahren zur Berechnung der Regelaltersrente von " + this.person.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.Text + " ";
							if (this.fall.Rentenwert_Steigerung != 0) {
								Ergebnisse.HinweisRente += "(inkl. Steigerung von " + this.fall.Rentenwert_Steigerung.toProzentString() + " p. a.) ";
							}
							if (renteVorher > renteNachher) {
								Ergebnisse.HinweisRente += "ergibt sich eine Minderung der gesetzlichen Altersrente von " + renteVorher.toEuroString() + " um " + Math.Abs(renteVorher - renteNachher).toEuroString() + " auf " + renteNachher.toEuroString() + ". Diese Ausrechnung ist nur als unverbindliches Beispiel anzusehen. Ihr individueller Versicherungsverlauf bleibt hierbei unberücksichtigt.";
							} else if (renteVorher < renteNachher) {
								Ergebnisse.HinweisRente += "ergibt sich eine Erhöhung der gesetzlichen Altersrente von " + renteVorher.toEuroString() + " um " + Math.Abs(renteNachher - renteVorher).toEuroString() + " auf " + renteNachher.toEuroString() + ". Diese Ausrechnung ist nur als unverbindliches Beispiel anzusehen. Ihr individueller Versicherungsverlauf bleibt hierbei unberücksichtigt.";
							}
						}
						Ergebnisse.Rentenanspruch = renteNachher;
						Ergebnisse.RentenanspruchDiff = renteNachher - renteVorher;
						// The daily figure is the monthly change divided by 30 and rounded to
						// cents. Example: a drop of 45 gives 1.50 per day. An unchanged value
						// leaves the text as it was.
						if (krankengeldVorher > krtg.Ergebnis.Anspruch_nach_Abzuegen) {
							Ergebnisse.HinweisKrankengeld = "Ihr Anspruch auf Krankengeld mindert sich monatlich von " + krankengeldVorher.toEuroString() + " um " + (krankengeldVorher - krtg.Ergebnis.Anspruch_nach_Abzuegen).toEuroString() + " auf " + krtg.Ergebnis.Anspruch_nach_Abzuegen.toEuroString() + ". Dies sind täglich " + (Math.Round((krankengeldVorher - krtg.Ergebnis.Anspruch_nach_Abzuegen) / 30, 2)).toEuroString() + ".";
						} else if (krankengeldVorher < krtg.Ergebnis.Anspruch_nach_Abzuegen) {
							Ergebnisse.HinweisKrankengeld = "Ihr Anspruch auf Krankengeld erhöht sich monatlich von " + krankengeldVorher.toEuroString() + " um " + (krtg.Ergebnis.Anspruch_nach_Abzuegen - krankengeldVorher).toEuroString() + " auf " + krtg.Ergebnis.Anspruch_nach_Abzuegen.toEuroString() + ". Dies sind täglich " + (Math.Round((krtg.Ergebnis.Anspruch_nach_Abzuegen - krankengeldVorher) / 30, 2)).toEuroString() + ".";
						}
						Ergebnisse.Krankegeldanspruch = krtg.Ergebnis.Anspruch_nach_Abzuegen;
						Ergebnisse.KrankegeldanspruchDiff = krtg.Ergebnis.Anspruch_nach_Abzuegen - krankengeldVorher;
						Ergebnisse.HinweisAV = "Der Anspruch auf Arbeitslosengeld beträgt vorher " + alGeldVorher.toEuroString() + ", und " + alGeldNachher.toEuroString() + " nach Abschluss der Maßnahmen (" + (alGeldNachher - alGeldVorher).toEuroString() + ").";
						Ergebnisse.Arbeitslosengeldanspruch = alGeldNachher; 	
						Ergebnisse.ArbeitslosengeldanspruchDiff = alGeldNachher - alGeldVorher;
						// The combined hint joins the four texts with single spaces.
						Ergebnisse.HinweisRenteKT = Ergebnisse.HinweisSVAllgemein + " " + Ergebnisse.HinweisRente + " " + Ergebnisse.HinweisKrankengeld + " " + Ergebnisse.HinweisAV;
					}
				} else {
					Ergebnisse.ZeigeHinweisRente = eVisibility.Collapsed;
					Ergebnisse.HinweisRenteKT = string.Empty;
					Ergebnisse.HinweisSVAllgemein = string.Empty;
					Ergebnisse.HinweisRente = string.Empty;
					Ergebnisse.HinweisKrankengeld = string.Empty;
					Ergebnisse.HinweisAV = string.Empty;
				}
			} else {
				Ergebnisse.ZeigeHinweisRente = eVisibility.Collapsed; 
				Ergebnisse.HinweisRenteKT = string.Empty;
				Ergebnisse.HinweisSVAllgemein = string.Empty;
				Ergebnisse.HinweisRente = string.Empty; 
				Ergebnisse.HinweisKrankengeld = string.Empty;
				Ergebnisse.HinweisAV = string.Empty;
			}
			// The comparison label names the current slip only when optimisation changed nothing.
			if (Ergebnisse.aktuelle_Abrechnung == Ergebnisse.nach_Aenderung) {
				Ergebnisse.BeschriftungAbrechnungVergleichbAV = "aktuelle\r\nAbrechnung";
			} else {
				Ergebnisse.BeschriftungAbrechnungVergleichbAV = "optimierte\r\nAbrechnung";
			}

			sw.Start("Jahresbetrachtung");
			// A forecast month after January counts 12 − month + 1 payments. April gives 9.
			if(this.fall.Prognosedatum.Month != 1) {
				Ergebnisse.ZeigeHinweisVergleich = eVisibility.Visible;
				Ergebnisse.HinweisVergleich = "Der Vergleich der monatlichen Abrechnung mit der jahressteuerlichen Gesamtbetrachtung nimmt an, dass die neue bAV zum "+
					new DateTime(this.fall.Prognosedatum.Year, this.fall.Prognosedatum.Month, 1).ToString("dd.MM.yyyy") +
					" abgeschlossen wird und somit nur " + ((12 - this.fall.Prognosedatum.Month) + 1) + " Zahlungen im Jahr " + this.fall.Prognosedatum.Year +
					" berücksichtigt werden.\r\n\r\nSofern Sie die Auswirkungen für ein gesamtes Jahr darstellen möchten, müssen Sie das Prognosedatum auf den " +
					(new DateTime(this.fall.Prognosedatum.Year, 1, 1)).ToString("dd.MM.yyyy") + " anpassen.  ";
			} else {
				Ergebnisse.ZeigeHinweisVergleich = eVisibility.Collapsed;
			}
			double summe_fk1 = 1;  
			if (this.fall.Prognosedatum.Month != 1) {
				// summe_fk1 is the part of the year from the forecast month on. April gives (13 −
				// 4) / 12 = 0.75, January gives 1.
				summe_fk1 = (13 - this.fall.Prognosedatum.Month) / 12d;
			}

			sw.Start("Jahresbetrachtung (DC)");
			// The annual comparison works on its own deep copy of the case, kept apart from the
			// copy used above.
			var dummyPerson_zve = this.fall.DeepCopy();
			dummyPerson_zve.CanCalculate = false;

			sw.Start("Jahresbetrachtung Teil 2");
			Erwachsener ber2;	
			if (this.fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde) {
				ber2 = dummyPerson_zve.Kunde;
			} else {
				ber2 = dummyPerson_zve.Partner;
			}
			// A birth date with year 1, the default of DateTime, is replaced by today before the
			// yearly calculation.
			if (dummyPerson_zve.Kunde.Geburtsdatum.Year == 1) { 
				dummyPerson_zve.Kunde.Geburtsdatum = DateTime.Today;
			}
			if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(dummyPerson_zve.Familienstand)) {
				if (dummyPerson_zve.Ehepartner.Geburtsdatum.Year == 1) {
					dummyPerson_zve.Partner.Geburtsdatum = DateTime.Today;
				}
			}
			sw.Start("Jahresbetrachtung berechnen");
			dummyPerson_zve.CanCalculate = true;
			dummyPerson_zve.BerechnenZuVersteuerndesJahresEinkommen("");
			sw.Start("Jahresbetrachtung berechnen 2");
			// invrechner holds dummyPerson_zve, so the edits made below reach the second
			// GuenstigerpruefungJahr call.
			var invrechner = new Finanzplaner.InvestitionsRechner.InvestitionsRechner(dummyPerson_zve);

			sw.Start("Jahresbetrachtung berechnen (berechne Jahr)");
			// The "before" year is computed before any plan or benefit is added to the copy.
			Ergebnisse.JahresergebnisVorher = invrechner.GuenstigerpruefungJahr(this.fall.Prognosedatum.Year);

			sw.Start("Jahresbetrachtung Rest");
			dummyPerson_zve.CanCalculate = false;
			if (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner) {
				sw.Start("DELME 1");
				// Each plan becomes a monthly provision entry from the 1st of the forecast month
				// to the 1st of January of the next year. Its contributions are the change in bAV
				// contributions between the slips before and after that plan.
				double beitragAN1 = Ergebnisse.nach_neuer_bAV.bAVBeitragAN - Ergebnisse.vor_neuer_bAV.bAVBeitragAN;
				double beitragAG1 = Ergebnisse.nach_neuer_bAV.bAVBeitragAG - Ergebnisse.vor_neuer_bAV.bAVBeitragAG;
				dummyPerson_zve.Vorsorgen.Liste.Add(new Vorsorge(dummyPerson_zve, "ab " + this.fall.Prognosedatum.ToString("MM.yyyy"), eZuordnung.keine, beitragAN1, beitragAG1, eZahlungsweise.Monat, 0d, new DateTime(this.fall.Prognosedatum.Year, this.fall.Prognosedatum.Month, 1), new DateTime(this.fall.Prognosedatum.Year + 1, 1, 1), 0, eZahlungsweise.Monat, 0, new DateTime(3000, 1, 1), new DateTime(3000, 1, 1), this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg.toVorsorgeart()));
			}
			if(this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner){
				sw.Start("DELME 2");
				double beitragAN2 = Ergebnisse.nach_neuer_bAV_2.bAVBeitragAN - Ergebnisse.nach_neuer_bAV.bAVBeitragAN;
				double beitragAG2 = Ergebnisse.nach_neuer_bAV_2.bAVBeitragAG - Ergebnisse.nach_neuer_bAV.bAVBeitragAG;
				dummyPerson_zve.Vorsorgen.Liste.Add(new Vorsorge(dummyPerson_zve, "ab " + this.fall.Prognosedatum.ToString("MM.yyyy"), eZuordnung.keine, beitragAN2, beitragAG2, eZahlungsweise.Monat, 0d, new DateTime(this.fall.Prognosedatum.Year, this.fall.Prognosedatum.Month, 1), new DateTime(this.fall.Prognosedatum.Year + 1, 1, 1), 0, eZahlungsweise.Monat, 0, new DateTime(3000, 1, 1), new DateTime(3000, 1, 1), this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg.toVorsorgeart()));
			}
			// The VWL changes mirror the monthly ones for the first plan. Without redistribution,
			// new VWL replace the old ones when either is non-zero.
			if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_Komplett || this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_ANfaelltWeg) {
				ber2.Gehaltsangaben.VWL_AN = 0;
				ber2.Gehaltsangaben.VWL_AG = 0;
			} else if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_AG_Uebernimmt_Alles) {
				ber2.Gehaltsangaben.VWL_AN = 0;
				ber2.Gehaltsangaben.VWL_AG = 0;
			} else if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_ANAnteilBesteht) {
				ber2.Gehaltsangaben.VWL_AG = 0;
			} else if (this.person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_ANStockAuf) {
				ber2.Gehaltsangaben.VWL_AN = ber2.Gehaltsangaben.VWL_AN + ber2.Gehaltsangaben.VWL_AG;
				ber2.Gehaltsangaben.VWL_AG = 0;
			} else if (this.person.bAVAngaben.Neue_VWL_AG != 0 || this.person.bAVAngaben.Neue_VWL_AN != 0) {
				ber2.Gehaltsangaben.VWL_AN = this.person.bAVAngaben.Neue_VWL_AN;
				ber2.Gehaltsangaben.VWL_AG = this.person.bAVAngaben.Neue_VWL_AG;
			}
			sw.Start("DELME 3");
			// Insurance switch, church exit and Zeitwertkonto contribution are applied to the copy
			// as in the monthly slips. The salary increase is scaled by summe_fk1.
			if (this.person.bAVAngaben.Krankenkassenwechsel) {
				ber2.Krankenversicherung = this.person.bAVAngaben.Krankenversicherung.DeepCopy();
			}
			if (this.person.bAVAngaben.Kirchenaustritt) {
				ber2.Kirchensteuerpflichtig = false;
			}
			if (this.person.bAVAngaben.BeitragZeitwertkonto != 0) {
				ber2.Gehaltsangaben.Bruttogehalt -= this.person.bAVAngaben.BeitragZeitwertkonto;
			}
			if (this.person.bAVAngaben.Gehaltserhoehung != 0) {
				ber2.Gehaltsangaben.Bruttogehalt += this.person.bAVAngaben.Gehaltserhoehung * summe_fk1;
			}
			if (this.person.bAVAngaben.DienstwagenNeupreis != 0) {
				// The company-car formula matches the monthly one and is then scaled by summe_fk1.
				// The private contribution is deducted in full without scaling.
				double dienstwagenVorteil = this.person.bAVAngaben.DienstwagenNeupreis * ((0.01) + (this.person.bAVAngaben.DienstwagenEntfernungZurArbeitsstaette * 0.0003)) - this.person.bAVAngaben.DienstwagenPrivateKostenbeteidigung;
				dienstwagenVorteil = dienstwagenVorteil * summe_fk1;
				ber2.Gehaltsangaben.Bruttogehalt += dienstwagenVorteil;
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Dienstwagen", -dienstwagenVorteil));
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("private Kosten Dienstwagen", -this.person.bAVAngaben.DienstwagenPrivateKostenbeteidigung));
			}
			if (this.person.LohnOptimierungen.WarenUndBezingutschein.IsAusgewaehlt) {
				// Selected benefits become net entries scaled by summe_fk1. Example: 50 € from
				// April on gives 37.50 €.
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Waren/Benzingutschein/Karte", this.person.LohnOptimierungen.WarenUndBezingutschein.Betrag * summe_fk1));
			}
			if (this.person.LohnOptimierungen.Fehlgeldentschaedigungen.IsAusgewaehlt) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Fehlgeldentschädigung", this.person.LohnOptimierungen.Fehlgeldentschaedigungen.Betrag * summe_fk1));
			}
			if (this.person.LohnOptimierungen.Handykostenzuschuss.IsAusgewaehlt) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Telefon- / Handykostenzuschuss", this.person.LohnOptimierungen.Handykostenzuschuss.Betrag * summe_fk1));
			}
			if (this.person.LohnOptimierungen.Arbeitskleidung.IsAusgewaehlt) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Arbeitskleidung", this.person.LohnOptimierungen.Arbeitskleidung.Betrag * summe_fk1));
			}
			if (this.person.LohnOptimierungen.GaragenGeld.IsAusgewaehlt) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Garagengeld", this.person.LohnOptimierungen.GaragenGeld.Betrag * summe_fk1));
			}
			if (this.person.LohnOptimierungen.Erholungsbeihilfe.IsAusgewaehlt) {
				// The Erholungsbeihilfe is divided by 12 instead of being scaled by summe_fk1.
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Erholungsbeihilfe", this.person.LohnOptimierungen.Erholungsbeihilfe.Betrag / 12));
			}
			if (this.person.LohnOptimierungen.Werkzeuggeld.IsAusgewaehlt) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Werkzeuggeld", this.person.LohnOptimierungen.Werkzeuggeld.Betrag * summe_fk1));
			}
			double verpflegung = this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Menge * this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Betrag;
			if (this.person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Aktiv && verpflegung > 0) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Verpflegungsmehraufwand (steuerfrei)", verpflegung * summe_fk1));
			}
			verpflegung = this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Menge * this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Betrag;
			if (this.person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Aktiv && verpflegung > 0) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Verpflegungsmehraufwand (PSt.)", verpflegung * summe_fk1));
			}
			if (this.person.LohnOptimierungen.Internetpauschale.IsAusgewaehlt) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Internetpauschale", this.person.LohnOptimierungen.Internetpauschale.Betrag * summe_fk1));
			}
			if (this.person.LohnOptimierungen.Kinderbetreuungszuschuss.IsAusgewaehlt) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Kinderbetreuungszuschuss", this.person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag * summe_fk1));
			}
			if (this.person.LohnOptimierungen.Gesundheitsfuersorge.IsAusgewaehlt) {
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Gesundheitsfürsorge", this.person.LohnOptimierungen.Gesundheitsfuersorge.Betrag * summe_fk1));
			}
			if (this.person.LohnOptimierungen.Essensgutscheine.IsAusgewaehlt) {
				if (this.person.LohnOptimierungen.Essensgutscheine.Menge > 0) {
					// The voucher amount here is Menge × Betrag, without the daily cap used in the
					// monthly slip.
					ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Essensgutscheine", this.person.LohnOptimierungen.Essensgutscheine.Menge * this.person.LohnOptimierungen.Essensgutscheine.Betrag * summe_fk1));
				}
			}

			// Fahrtkostenzuschuss
			if (this.person.LohnOptimierungen.Fahrtkostenzuschuss.FahrtkostenBeruecksichtigen()) {
				// Abrechnungsdatum holds the forecast date at this point.
				ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Fahrtkostenzuschuss", this.person.LohnOptimierungen.GetEntfernungspauschaleWert(this.rechner.hrf.Abrechnungsdatum) * summe_fk1));
			}

			if (this.person.LohnOptimierungen.WeitereOptimierungen.Count > 0) {
				foreach (var item in this.person.LohnOptimierungen.WeitereOptimierungen) {
					if (item.Aktiv) {
						if (item.Betrag != 0) {
							// Each active item with a non-zero amount becomes a flagged net entry,
							// scaled by summe_fk1.
							ber2.Gehaltsangaben.Nettobezuege.Add(new NettoBezug(item.Beschreibung, item.Betrag * summe_fk1, true, 0));
						}
					}
				}
			}
			if (summen.AusUmwandlung > 0) {
				// The conversion counts as a negative one-off income for the remaining months.
				// Example: 200 from April on gives −200 × 9 = −1,800.
				dummyPerson_zve.Einnahmen.Liste.Add(new Einnahme(this.fall, "Verzicht aus Entgeltoptimierung", eZuordnung.keine, -(summen.AusUmwandlung * (13 - this.fall.Prognosedatum.Month)), eZahlungsweise.Einmal, 0, new DateTime(this.fall.Prognosedatum.Year, 1, 1), new DateTime(this.fall.Prognosedatum.Year + 1, 1, 1), eEinnahmeart.JahresbruttogehaltAN, eVerrentungBis.eigeneVorgabe));
			}

			dummyPerson_zve.CanCalculate = true;
			sw.Start("Jahresbetrachtung Teil 3");
			// The "after" year includes every change made to the copy since the "before" year.
			Ergebnisse.JahresergebnisNachher = invrechner.GuenstigerpruefungJahr(this.fall.Prognosedatum.Year);
			sw.Start("Jahresbetrachtung Teil 3a");
			dummyPerson_zve.CanCalculate = false;
			// The provision entries are taken off the end again, one for each plan that has a way.
			if (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner) {
				dummyPerson_zve.Vorsorgen.RemoveLast();
			}
			if (this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner) {
				dummyPerson_zve.Vorsorgen.RemoveLast();
			}
			dummyPerson_zve.CanCalculate = true;
			// Each difference is "after" minus "before". The comparison net is the negated net
			// difference.
			Ergebnisse.JahresergebnisDiffSummeEinkuenfte = Ergebnisse.JahresergebnisNachher.ErgebnisJahr.Summe_aus_allen_Einkunftsarten - Ergebnisse.JahresergebnisVorher.ErgebnisJahr.Summe_aus_allen_Einkunftsarten;
			Ergebnisse.JahresergebnisDiffEinkommen = Ergebnisse.JahresergebnisNachher.ErgebnisJahr.Einkommen - Ergebnisse.JahresergebnisVorher.ErgebnisJahr.Einkommen;
			Ergebnisse.JahresergebnisDiffzvE = Ergebnisse.JahresergebnisNachher.ErgebnisJahr.zu_versteuerndes_Einkommen - Ergebnisse.JahresergebnisVorher.ErgebnisJahr.zu_versteuerndes_Einkommen;
			Ergebnisse.JahresergebnisDiffSteuer = Ergebnisse.JahresergebnisNachher.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist - Ergebnisse.JahresergebnisVorher.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist;
			Ergebnisse.JahresergebnisDiffSV = Ergebnisse.JahresergebnisNachher.Sozialversicherungsabgaben - Ergebnisse.JahresergebnisVorher.Sozialversicherungsabgaben;
			Ergebnisse.JahresergebnisDiffNettoAusgaben = Ergebnisse.JahresergebnisNachher.SummeNettoeinnahmenAusgabenJahr - Ergebnisse.JahresergebnisVorher.SummeNettoeinnahmenAusgabenJahr;
			Ergebnisse.JahresergebnisDiffNetto = Ergebnisse.JahresergebnisNachher.SummeNettoSaldoJahr - Ergebnisse.JahresergebnisVorher.SummeNettoSaldoJahr;
			Ergebnisse.JahresergebnisDiffNettoVergleich = -1 * Ergebnisse.JahresergebnisDiffNetto;
			Ergebnisse.JahresergebnisDiffDifferenz = Ergebnisse.JahresergebnisNachher.Differenz - Ergebnisse.JahresergebnisVorher.Differenz;
			if (Ergebnisse.JahresergebnisDiffSummeEinkuenfte > 0) {
				// The yearly quote is computed only for a positive change in total income.
				// Otherwise it is 0.
				Ergebnisse.JahresergebnisDiffFörderquote = Ergebnisse.JahresergebnisDiffNetto / Ergebnisse.JahresergebnisDiffSummeEinkuenfte * 100;
			} else {
				Ergebnisse.JahresergebnisDiffFörderquote = 0;
			}
			// The monthly net change with both plans is multiplied by the remaining months
			// including the forecast month.
			Ergebnisse.JahresergebnisDiffNettoausMonat = ((Ergebnisse.aktuelle_Abrechnung.NettoNachPKV - Ergebnisse.nach_neuer_bAV_2.NettoNachPKV) * (13 - this.fall.Prognosedatum.Month));

			sw.Start("bAV Rente schätzen");
			// When Hochrechnung_eliQa is set, the increase in AN contributions is projected at
			// 2.25 % and the increase in AG contributions at 1.25 % up to retirement.
			if (Hochrechnung_eliQa) { // hochrechnung
				int monateBisRentenbeginn = this.person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.MonateGesamt;
				double leistungAG = Berechnungen.Leistungswert(Ergebnisse.nach_neuer_bAV.bAVBeitragAG - Ergebnisse.aktuelle_Abrechnung.bAVBeitragAG, 1.25, monateBisRentenbeginn);
				double leistungAN = Berechnungen.Leistungswert(Ergebnisse.nach_neuer_bAV.bAVBeitragAN - Ergebnisse.aktuelle_Abrechnung.bAVBeitragAN, 2.25, monateBisRentenbeginn);
				if (leistungAN + leistungAG > 0) {
					Ergebnisse.HochRechnung_belviVia = "Bei einer Laufzeit von " + this.person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.ToShortString(false) + " ergibt sich eine Ablaufleistung von (" + leistungAN.toEuroString() + " + " + leistungAG.toEuroString() + " = " + (leistungAN + leistungAG).toEuroString() + ". (Annahme: Rendite AN-Anteil: 2,25% p. a., Rendite AG-Anteil: 1,25%)";
					int monateEinzahlung = 13 - this.fall.Prognosedatum.Month;
					double Kapitalbaustein1 = Berechnungen.Leistungswert(Ergebnisse.nach_neuer_bAV.bAVBeitragAN - Ergebnisse.aktuelle_Abrechnung.bAVBeitragAN, 2.25, monateEinzahlung);
					// The first-year amount then grows monthly at 2.25 / 12 %. Example: with 120
					// months to retirement and 9 payment months, it compounds for 111 months.
					Kapitalbaustein1 = Kapitalbaustein1 * Math.Pow(1 + 2.25 / 12 / 100, monateBisRentenbeginn - monateEinzahlung);
					double kapitalbausteinAG = Berechnungen.Leistungswert(Ergebnisse.nach_neuer_bAV.bAVBeitragAG - Ergebnisse.aktuelle_Abrechnung.bAVBeitragAG, 1.25, monateEinzahlung);
					kapitalbausteinAG *= Math.Pow(1 + 1.25 / 12 / 100, monateBisRentenbeginn - monateEinzahlung); 
					Ergebnisse.HochRechnung_belviVia += "\r\n\r\nDer erste Kapitalbaustein beträgt " + ((Kapitalbaustein1) + (kapitalbausteinAG)).toEuroString() + ".";
				} else {
					Ergebnisse.HochRechnung_belviVia = "";
				}
			} else {
				Ergebnisse.HochRechnung_belviVia = "";
			}

			// With real data, the offer values are shown and the labels say so. Otherwise
			// estimates are shown.
			if (this.person.bAVAngaben.RealDatenVorgeben) {
				Ergebnisse.ZeigeHochrechnungRealdaten = eVisibility.Visible;
				Ergebnisse.ZeigeHochrechnungErgebnisse = eVisibility.Collapsed;
				Ergebnisse.BeschriftungAblaufleistung = "Ablaufleistung gem. Angebot";
				Ergebnisse.BeschriftungRente = "Rente gem. Angebot";
			} else {
				Ergebnisse.ZeigeHochrechnungRealdaten = eVisibility.Collapsed;
				Ergebnisse.ZeigeHochrechnungErgebnisse = eVisibility.Visible;
				Ergebnisse.BeschriftungAblaufleistung = "Geschätzte Ablaufleistung";
				Ergebnisse.BeschriftungRente = "Geschätzte mtl. Brutto-Rente\r\nnach Unisex-Tarif ab 2013";
			}

			// Only the PROfessional edition computes the projection. Any other edition resets both
			// projections.
			if (Registrierung.FPVersionStatic == eFPVersion.PROfessional) {
				int monateBisRentenbeginn = this.person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.MonateGesamt;
				Ergebnisse.Hochrechnung.Durchfuehrungsweg = this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg;
				Ergebnisse.Hochrechnung.Beschriftung = DurchführungswegConverter.Convert(this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg);

				// Total contributions are months to retirement times the monthly conversion. Net
				// contributions for plan 1 use the payout change from the optimised slip to the
				// plan-1 slip, and for plan 2 from the plan-1 slip to the plan-2 slip.
				Ergebnisse.Hochrechnung.SummeBeitraege = monateBisRentenbeginn * Ergebnisse.neue_Bav.UmwandlungsbetragGesamt;
				Ergebnisse.Hochrechnung.SummeNettoBeitraege = monateBisRentenbeginn * (Ergebnisse.nach_Aenderung.Auszahlungsbetrag - Ergebnisse.nach_neuer_bAV.Auszahlungsbetrag);
				Ergebnisse.Hochrechnung.SummeNettoBeitraegeTTT = "<p>" + this.person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.ToString() + " = " + monateBisRentenbeginn.ToString() + " Monate x  Nettoaufwand " + (Ergebnisse.nach_Aenderung.Auszahlungsbetrag - Ergebnisse.nach_neuer_bAV.Auszahlungsbetrag).toEuroString() + " = " + Ergebnisse.Hochrechnung.SummeNettoBeitraege.toEuroString() + ".</p>";
				Ergebnisse.Hochrechnung2.Beschriftung = DurchführungswegConverter.Convert(this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg);
				Ergebnisse.Hochrechnung2.Durchfuehrungsweg = this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg;
                Ergebnisse.Hochrechnung2.SummeBeitraege = monateBisRentenbeginn * Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt;
				Ergebnisse.Hochrechnung2.SummeNettoBeitraege = monateBisRentenbeginn * (Ergebnisse.nach_neuer_bAV.Auszahlungsbetrag - Ergebnisse.nach_neuer_bAV_2.Auszahlungsbetrag);
				Ergebnisse.Hochrechnung2.SummeNettoBeitraegeTTT = "<p>" + this.person.Rentenangaben.Ergebnisse.DauerBisRentenbeginn.ToString() + " = " + monateBisRentenbeginn.ToString() + " Monate x  Nettoaufwand " + (Ergebnisse.nach_neuer_bAV.Auszahlungsbetrag - Ergebnisse.nach_neuer_bAV_2.Auszahlungsbetrag).toEuroString() + " = " + Ergebnisse.Hochrechnung2.SummeNettoBeitraege.toEuroString() + ".</p>";

				var kapitalEingaben = new KapitalberechnungEingaben();
				kapitalEingaben.SetzeMonate(monateBisRentenbeginn);
				if (this.person.bAVAngaben.RealDatenVorgeben) {
					Ergebnisse.Hochrechnung.GeschaetzteAblaufleistung = this.person.bAVAngaben.HochrechnungRente1.Ablaufleistung;
					Ergebnisse.Hochrechnung.GeschaetzteGarantieAblaufleistung = this.person.bAVAngaben.HochrechnungRente1.GarantieAblaufleistung;
				} else {
					// kapitalEingaben is shared by all the calls below and changed between them. Each Kapitalberechnung call
					// sees only the assignments made before it, so moving a line changes the
					// inputs of the calls after it.
					kapitalEingaben.SetzeBeitrag(Ergebnisse.neue_Bav.UmwandlungsbetragGesamt, 0, 1);
					kapitalEingaben.Rendite = this.person.bAVAngaben.RenditeAnsparphase;
					Ergebnisse.Hochrechnung.GeschaetzteAblaufleistung = Kapitalberechnung.Endkapital(kapitalEingaben, false);
					kapitalEingaben.Rendite = this.person.bAVAngaben.GarantieRendite;
					Ergebnisse.Hochrechnung.GeschaetzteGarantieAblaufleistung = Kapitalberechnung.Endkapital(kapitalEingaben, false);
					Ergebnisse.Hochrechnung.AnteilEinmalauszahlungGarantiert = Ergebnisse.Hochrechnung.GeschaetzteGarantieAblaufleistung * this.person.bAVAngaben.AnteilAuszahlungEinmalig / 100;
				}
				if (this.person.bAVAngaben.RealDatenVorgeben) {
					Ergebnisse.Hochrechnung2.GeschaetzteAblaufleistung = this.person.bAVAngaben.HochrechnungRente2.Ablaufleistung;
					Ergebnisse.Hochrechnung2.GeschaetzteGarantieAblaufleistung = this.person.bAVAngaben.HochrechnungRente2.GarantieAblaufleistung;
				} else {
					kapitalEingaben.SetzeBeitrag(Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt, 0, 1);
					kapitalEingaben.Rendite = this.person.bAVAngaben.RenditeAnsparphase2;
					Ergebnisse.Hochrechnung2.GeschaetzteAblaufleistung = Kapitalberechnung.Endkapital(kapitalEingaben, false);
					kapitalEingaben.Rendite = this.person.bAVAngaben.GarantieRendite2;
					Ergebnisse.Hochrechnung2.GeschaetzteGarantieAblaufleistung = Kapitalberechnung.Endkapital(kapitalEingaben, false);
					Ergebnisse.Hochrechnung2.AnteilEinmalauszahlungGarantiert = Ergebnisse.Hochrechnung2.GeschaetzteGarantieAblaufleistung * this.person.bAVAngaben.AnteilAuszahlungEinmalig2 / 100;
				}
				// For the payout phase, the inputs are reset and run over the months up to unisex
				// life expectancy.
				kapitalEingaben.Zuruecksetzen();
				kapitalEingaben.SetzeMonate(this.person.Rentenangaben.Ergebnisse.DauerBisLebenserwartungUnisex.MonateGesamt);
				// The lump-sum share is taken off first. Example: 100,000 with 30 % paid at once
				// leaves 70,000 to pay out and 30,000 as the lump sum.
				kapitalEingaben.Anfangskapital = Ergebnisse.Hochrechnung.GeschaetzteAblaufleistung * (100 - this.person.bAVAngaben.AnteilAuszahlungEinmalig) / 100;
				kapitalEingaben.Rendite = this.person.bAVAngaben.RenditeAuszahlungsphase;
				Ergebnisse.Hochrechnung.AnteilEinmalauszahlung = Ergebnisse.Hochrechnung.GeschaetzteAblaufleistung * this.person.bAVAngaben.AnteilAuszahlungEinmalig /100;
				if (this.person.bAVAngaben.RealDatenVorgeben) {
					Ergebnisse.Hochrechnung.GeschaetzteRente = this.person.bAVAngaben.HochrechnungRente1.GeschaetzteRente;
				} else {
					Ergebnisse.Hochrechnung.GeschaetzteRente = Kapitalberechnung.MoeglicheEntnahme(kapitalEingaben, false);
				}
				kapitalEingaben.Anfangskapital = Ergebnisse.Hochrechnung2.GeschaetzteAblaufleistung * (100 - this.person.bAVAngaben.AnteilAuszahlungEinmalig2) / 100;
				kapitalEingaben.Rendite = this.person.bAVAngaben.RenditeAuszahlungsphase2;
				Ergebnisse.Hochrechnung2.AnteilEinmalauszahlung = Ergebnisse.Hochrechnung2.GeschaetzteAblaufleistung * this.person.bAVAngaben.AnteilAuszahlungEinmalig2 / 100;
				Ergebnisse.Hochrechnung2.GeschaetzteRente = Kapitalberechnung.MoeglicheEntnahme(kapitalEingaben, false);

				// Without a birth date, the forecast date is used. The month count is
				// life-expectancy age in months minus retirement age in months, for the standard
				// or the desired retirement start.
				int monate_eRenBeg_ZweitBav = 0;
				var geburtsdatum_ZweitBav = this.person.Geburtsdatum;
				if (geburtsdatum_ZweitBav.IsMinValue()) geburtsdatum_ZweitBav = this.fall.Prognosedatum;
				if (this.person.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt == 0) {
					monate_eRenBeg_ZweitBav = Rechengroessen.ErmittleLebenserwartungUnisex(geburtsdatum_ZweitBav, this.person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt).MonateGesamt - this.person.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.MonateGesamt;
				} else {
					monate_eRenBeg_ZweitBav = Rechengroessen.ErmittleLebenserwartungUnisex(geburtsdatum_ZweitBav, this.person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt).MonateGesamt - this.person.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt;
				}

				// From here, the unisex pension and the guaranteed pensions use this month count
				// instead of the one set above.
				kapitalEingaben.SetzeMonate(monate_eRenBeg_ZweitBav);
				if (this.person.bAVAngaben.RealDatenVorgeben) {
					Ergebnisse.Hochrechnung.GeschaetzteRenteUnisex = this.person.bAVAngaben.HochrechnungRente1.GeschaetzteRente;
				} else {
					kapitalEingaben.Anfangskapital = Ergebnisse.Hochrechnung.GeschaetzteAblaufleistung * (100 - this.person.bAVAngaben.AnteilAuszahlungEinmalig) / 100;
					kapitalEingaben.Rendite = this.person.bAVAngaben.RenditeAuszahlungsphase;
					Ergebnisse.Hochrechnung.GeschaetzteRenteUnisex = Kapitalberechnung.MoeglicheEntnahme(kapitalEingaben, false);
				}
				// The guaranteed pension uses the guaranteed maturity value and GarantieRendite
				// for the payout.
				kapitalEingaben.Anfangskapital = Ergebnisse.Hochrechnung.GeschaetzteGarantieAblaufleistung * (100 - this.person.bAVAngaben.AnteilAuszahlungEinmalig) / 100;
				kapitalEingaben.Rendite = this.person.bAVAngaben.GarantieRendite;
				if (this.person.bAVAngaben.RealDatenVorgeben) {
					Ergebnisse.Hochrechnung.GeschaetzteGarantieRente = this.person.bAVAngaben.HochrechnungRente1.Garantierente;
				} else {
					Ergebnisse.Hochrechnung.GeschaetzteGarantieRente = Kapitalberechnung.MoeglicheEntnahme(kapitalEingaben, false);
				}

				if (this.person.bAVAngaben.RealDatenVorgeben) {
					Ergebnisse.Hochrechnung2.GeschaetzteRenteUnisex = this.person.bAVAngaben.HochrechnungRente2.GeschaetzteRente;
					Ergebnisse.Hochrechnung2.GeschaetzteGarantieRente = this.person.bAVAngaben.HochrechnungRente2.Garantierente;
				} else {
					kapitalEingaben.Anfangskapital = Ergebnisse.Hochrechnung2.GeschaetzteAblaufleistung * (100 - this.person.bAVAngaben.AnteilAuszahlungEinmalig2) / 100;
					kapitalEingaben.Rendite = this.person.bAVAngaben.RenditeAuszahlungsphase2;
					Ergebnisse.Hochrechnung2.GeschaetzteRenteUnisex = Kapitalberechnung.MoeglicheEntnahme(kapitalEingaben, false);
					kapitalEingaben.Anfangskapital = Ergebnisse.Hochrechnung2.GeschaetzteGarantieAblaufleistung * (100 - this.person.bAVAngaben.AnteilAuszahlungEinmalig2) / 100;
					kapitalEingaben.Rendite = this.person.bAVAngaben.GarantieRendite2;
					Ergebnisse.Hochrechnung2.GeschaetzteGarantieRente = Kapitalberechnung.MoeglicheEntnahme(kapitalEingaben, false);
				}

				// The bAV pension text is appended to HinweisRente only when some projected
				// pension is positive.
				if (Ergebnisse.Hochrechnung.GeschaetzteGarantieRente > 0 || Ergebnisse.Hochrechnung2.GeschaetzteGarantieRente > 0 || Ergebnisse.Hochrechnung.GeschaetzteRente > 0 || Ergebnisse.Hochrechnung2.GeschaetzteRente > 0) {
					Ergebnisse.HinweisRente += "\r\n\r\n";
					double garantieRente = Ergebnisse.Hochrechnung.GeschaetzteGarantieRente + Ergebnisse.Hochrechnung2.GeschaetzteGarantieRente;
					double renteMitUeberschuessen = Ergebnisse.Hochrechnung.GeschaetzteRente + Ergebnisse.Hochrechnung2.GeschaetzteRente;
					if (this.person.bAVAngaben.RealDatenVorgeben) {
						Ergebnisse.HinweisRente += "Als Ausgleich erhalten Sie aus der bAV eine Rente ";
						Ergebnisse.HinweisRente += "gem. Angebot";
					} else {
						Ergebnisse.HinweisRente += "Als Ausgleich erhalten Sie aus der bAV eine beispielhafte finanzmathematisch hochgerechnete Rente";
					}
					Ergebnisse.HinweisRente += " in Höhe von " + garantieRente.toEuroString() + " als Garantie-Rente ";
					if (renteMitUeberschuessen > 0 && garantieRente > 0) {
						Ergebnisse.HinweisRente += "und "; 
					}
					Ergebnisse.HinweisRente += renteMitUeberschuessen.toEuroString() + " als Rente mit Überschüssen";
					Ergebnisse.HinweisRente += ".";
					if (!this.person.bAVAngaben.RealDatenVorgeben) {
						Ergebnisse.HinweisRente += " Wichtig: Die hier ausgewiesenen Renten wurden finanzmathematisch auf Basis der Vorgaben ermittelt und stellen kein verbindliches Angebot dar.";
					}
				}
			} else {// not professional
				// Outside the PROfessional edition, both projections are reset.
				Ergebnisse.Hochrechnung.Zuruecksetzen();
				Ergebnisse.Hochrechnung2.Zuruecksetzen();
			}
			// The Gleitzone text uses the limits and the Gleitzonenfaktor for the forecast year.
			Ergebnisse.HinweisGleitzone = "<p>Der Wert gibt an, ob bei Einkommen zwischen " + (Rechengroessen.MinijobGrenze(this.fall.Prognosedatum) + 0.01).toEuroString() +
							" und " + Rechengroessen.MidijobGrenze(this.fall.Prognosedatum).toEuroString() + " die Gleitzonenregelung angewendet werden soll (Midi-Job)." +
							" Durch die Gleitzonenregelung wird der Arbeitnehmer entlastet da er auf ein geringeres Gleitzonenentgelt SV-Beiträge entrichten muss. Das Gleitzonenentgelt berechnet sich wie folgt:</p>" +
							"<p>F x 450 + ([850 / (850 - 450)] - [450 / (850 - 450)] x F) x (AE - 450)</p>" +
							"<p>(AE = tatsächliches Arbeitsentgelt; F = Gleitzonenfaktor " + Rechengroessen.Gleitzonenfaktor(new DateTime(this.fall.Prognosedatum.Year, 1, 1)) + " in " + this.fall.Prognosedatum.Year + ").</p>" +
							"<p>Für Auszubildende gilt grundsätzlich keine Gleitzonenregelung!</p>";
			// The shown contribution rate is the RV rate minus 15, as the text itself states.
			Ergebnisse.HinweisMinijobBeitragsaufstockung = "<p>Minijobber, die vor dem 1. Januar 2013 versicherungsfrei in der Rentenversicherung waren, bleiben es auch weiterhin. Sie haben jedoch die Möglichkeit, durch Beitragsaufstockung auf die Versicherungsfreiheit in der Rentenversicherung zu verzichten.</p>" +
						"<p>Erhöht der Arbeitgeber nach dem 31. Dezember 2012 allerdings das regelmäßige monatliche Arbeitsentgelt auf einen Betrag zwischen 400,00 € und 450,01 €, gilt für die alte Beschäftigung das neue Recht und es tritt die Versicherungspflicht in der Rentenversicherung ein." +
									" Es sei denn, der Beschäftigte ist Bezieher einer Vollrente wegen Alters oder Pensionär. Der Minijobber kann sich jedoch von der Versicherungspflicht befreien lassen.</p>" +
									"<p>Durch die Rentenversicherungspflicht besteht die Möglichkeit als unmittelbar Zulagenberechtigter einen Riester-Vertrag abzuschließen.</p>" +
									"<p>Die Höhe des Beitrags beträgt " + (Rechengroessen.RV_Satz(this.fall.Prognosedatum.Year) - 15).toProzentString() + " in " + this.fall.Prognosedatum.Year + ". (" +
								Rechengroessen.RV_Satz(this.fall.Prognosedatum.Year).toProzentString() + " RV-Gesamt – 15.0 % AG-Anteil)</p>";

			// The warning compares the SV gross of the optimised slip with the slip after both
			// plans and picks the text by direction.
			if (Ergebnisse.nach_Aenderung.SVPflichtigesBruttogehalt == Ergebnisse.nach_neuer_bAV_2.SVPflichtigesBruttogehalt) {
				Ergebnisse.WichtigerHinweis3 = "";
			} else if (Ergebnisse.nach_Aenderung.SVPflichtigesBruttogehalt < Ergebnisse.nach_neuer_bAV_2.SVPflichtigesBruttogehalt) {
				Ergebnisse.WichtigerHinweis3 = "Durch die Erhöhung der Sozialversicherungspflichtigen Beiträge, erhöht sich der Anspruch auf gesetzliche Altersrente, Erwerbsminderungsrente, Krankengeld, sowie Arbeitslosengeld." +
					" Die steuerliche Jahresgesamtbetrachtung wird i.d.R. von der hier gezeigten, modellhaften Gehaltsberechnung abweichen.";
			} else {
				Ergebnisse.WichtigerHinweis3 = "Durch die Umwandlung von Gehaltsanteilen, die zuvor in der Sozialversicherung beitragspflichtig waren, verringert sich der Anspruch auf gesetzliche Altersrente, Erwerbsminderungsrente, Krankengeld, sowie Arbeitslosengeld." +
					" Die steuerliche Jahresgesamtbetrachtung wird i.d.R. von der hier gezeigten, modellhaften Gehaltsberechnung abweichen.";
			}
			sw.Start("Farben und CO");
			// Plans 1 and 2 use the change in payout. The variants A, B and C use the change in
			// NettoNachPKV. All are measured against vor_neuer_bAV.
			Ergebnisse.neue_Bav.Nettoaufwand_fuer_neue_bAV = Ergebnisse.nach_neuer_bAV.Auszahlungsbetrag - Ergebnisse.vor_neuer_bAV.Auszahlungsbetrag;
			Ergebnisse.neue_Bav_A.Nettoaufwand_fuer_neue_bAV = Ergebnisse.nach_neuer_bAVA.NettoNachPKV - Ergebnisse.vor_neuer_bAV.NettoNachPKV;
			Ergebnisse.neue_Bav_B.Nettoaufwand_fuer_neue_bAV = Ergebnisse.nach_neuer_bAVB.NettoNachPKV - Ergebnisse.vor_neuer_bAV.NettoNachPKV;
			Ergebnisse.neue_Bav_C.Nettoaufwand_fuer_neue_bAV = Ergebnisse.nach_neuer_bAVC.NettoNachPKV - Ergebnisse.vor_neuer_bAV.NettoNachPKV;
			Ergebnisse.neue_Bav_2.Nettoaufwand_fuer_neue_bAV = Ergebnisse.nach_neuer_bAV_2.Auszahlungsbetrag - Ergebnisse.vor_neuer_bAV.Auszahlungsbetrag;
			// The net cost is negated before it is passed, so a net drop arrives as a positive
			// cost. Both explanation sets of each variant get the same quote.
			Ergebnisse.Erklaerungen_nach_neuer_bAV1A.Foerderquote = AN_FoerderqoteBerechnen(Ergebnisse.neue_Bav_A.UmwandlungsbetragGesamt, -Ergebnisse.neue_Bav_A.Nettoaufwand_fuer_neue_bAV);
			Ergebnisse.Erklaerungen_nach_neuer_bAV1B.Foerderquote = AN_FoerderqoteBerechnen(Ergebnisse.neue_Bav_B.UmwandlungsbetragGesamt, -Ergebnisse.neue_Bav_B.Nettoaufwand_fuer_neue_bAV);
			Ergebnisse.Erklaerungen_nach_neuer_bAV1C.Foerderquote = AN_FoerderqoteBerechnen(Ergebnisse.neue_Bav_C.UmwandlungsbetragGesamt, -Ergebnisse.neue_Bav_C.Nettoaufwand_fuer_neue_bAV);
			Ergebnisse.Erklaerungen_nach_neuer_bAV1A_vergleichOPT.Foerderquote = AN_FoerderqoteBerechnen(Ergebnisse.neue_Bav_A.UmwandlungsbetragGesamt, -Ergebnisse.neue_Bav_A.Nettoaufwand_fuer_neue_bAV);
			Ergebnisse.Erklaerungen_nach_neuer_bAV1B_vergleichOPT.Foerderquote = AN_FoerderqoteBerechnen(Ergebnisse.neue_Bav_B.UmwandlungsbetragGesamt, -Ergebnisse.neue_Bav_B.Nettoaufwand_fuer_neue_bAV);
			Ergebnisse.Erklaerungen_nach_neuer_bAV1C_vergleichOPT.Foerderquote = AN_FoerderqoteBerechnen(Ergebnisse.neue_Bav_C.UmwandlungsbetragGesamt, -Ergebnisse.neue_Bav_C.Nettoaufwand_fuer_neue_bAV);
			Ergebnisse.neue_Bav.AgBelastung = Ergebnisse.nach_neuer_bAV.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG;
			Ergebnisse.neue_Bav_A.AgBelastung = Ergebnisse.nach_neuer_bAVA.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG;
			Ergebnisse.neue_Bav_B.AgBelastung = Ergebnisse.nach_neuer_bAVB.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG;
			Ergebnisse.neue_Bav_C.AgBelastung = Ergebnisse.nach_neuer_bAVC.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG;
			// Each colour row compares the listed slips pairwise, in the order shown.
			Ergebnisse.GehaltsabrechnungRow1 = FarbGehaltsabrechnung(Ergebnisse.aktuelle_Abrechnung, Ergebnisse.Abrechnung_Vorjahr);
			Ergebnisse.GehaltsabrechnungRow2 = FarbGehaltsabrechnung(Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_Aenderung);
			Ergebnisse.GehaltsabrechnungRow3 = FarbGehaltsabrechnung(Ergebnisse.vor_neuer_bAV, Ergebnisse.nach_neuer_bAV);
			Ergebnisse.GehaltsabrechnungRow4 = FarbGehaltsabrechnung(Ergebnisse.nach_neuer_bAV, Ergebnisse.nach_neuer_bAV_2);
			Ergebnisse.GehaltsabrechnungRow5 = FarbGehaltsabrechnung(Ergebnisse.nach_neuer_bAV_2, Ergebnisse.nach_Zeitwertkonto);
			Ergebnisse.GehaltsabrechnungRowStaffel = FarbGehaltsabrechnung(Ergebnisse.vor_neuer_bAV, Ergebnisse.nach_neuer_bAVA, Ergebnisse.nach_neuer_bAVB, Ergebnisse.nach_neuer_bAVC, false);
			Ergebnisse.GehaltsabrechnungRowOptimierung = FarbGehaltsabrechnung(Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_Aenderung_Alternative, Ergebnisse.nach_Aenderung, Ergebnisse.nach_Aenderung, true);
			Ergebnisse.GehaltsabrechnungRowOptimierungDiff = FarbGehaltsabrechnung(Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_Aenderung, Ergebnisse.Differenz_Aktuell_nach_Aenderung, Ergebnisse.Differenz_Aktuell_nach_Aenderung, true);
			Ergebnisse.GehaltsabrechnungRownachbAV = FarbGehaltsabrechnung(Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_Aenderung, Ergebnisse.nach_neuer_bAV, Ergebnisse.nach_neuer_bAV, true);
			Ergebnisse.GehaltsabrechnungRowOptimierungAG = FarbGehaltsabrechnungAG(Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_Aenderung_Alternative, Ergebnisse.nach_Aenderung, Ergebnisse.nach_Aenderung);
			Ergebnisse.GehaltsabrechnungRownachbAVAG = FarbGehaltsabrechnungAG(Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_Aenderung, Ergebnisse.nach_neuer_bAV, Ergebnisse.nach_neuer_bAV);
			Ergebnisse.GehaltsabrechnungRowStaffelKomplett = FarbGehaltsabrechnung(Ergebnisse.vor_neuer_bAV, Ergebnisse.nach_neuer_bAVA, Ergebnisse.nach_neuer_bAVB, Ergebnisse.nach_neuer_bAVC, true);
			Ergebnisse.ArbeitgeberRow1 = FarbArbeitgeber(Ergebnisse.aktuelle_Abrechnung, Ergebnisse.Abrechnung_Vorjahr);
			Ergebnisse.ArbeitgeberRow2 = FarbArbeitgeber(Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_Aenderung);
			Ergebnisse.ArbeitgeberRow3 = FarbArbeitgeber(Ergebnisse.vor_neuer_bAV, Ergebnisse.nach_neuer_bAV);
			Ergebnisse.ArbeitgeberRow4 = FarbArbeitgeber(Ergebnisse.nach_neuer_bAV, Ergebnisse.nach_neuer_bAV_2);
			Ergebnisse.ArbeitgeberRow5 = FarbArbeitgeber(Ergebnisse.nach_neuer_bAV_2, Ergebnisse.nach_Zeitwertkonto);
			Ergebnisse.ArbeitgeberRowStaffel = FarbGehaltsabrechnungAG(Ergebnisse.vor_neuer_bAV, Ergebnisse.nach_neuer_bAVA, Ergebnisse.nach_neuer_bAVB, Ergebnisse.nach_neuer_bAVC);
			// The stopwatch text is stored as in the quick return.
			sw.Stop();
			sw.WriteDebug();
			Ergebnisse.AusgabeTM = sw.Ausgabe(true);
			// The final labels are set after LeseFarben. They replace the labels set earlier, such
			// as "aktuelle\r\nAbrechnung" on the current slip.
			LeseFarben();
			Ergebnisse.aktuelle_Abrechnung.Beschreibung = Ergebnisse.BeschriftungAktuelleAbrechnung;
			Ergebnisse.nach_Aenderung.Beschreibung = Ergebnisse.BeschriftungAbrechnungVergleichbAV;
			Ergebnisse.vor_neuer_bAV.Beschreibung = Ergebnisse.BeschriftungAbrechnungVergleichbAV;
			Ergebnisse.nach_neuer_bAV.Beschreibung = Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV;
			Ergebnisse.nach_neuer_bAV_2.Beschreibung = Ergebnisse.BeschriftungAbrechnung_NachNeuerbAV2;
			CalcHRBerechnungLaeuft();
		}
	}
}
