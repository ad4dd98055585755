/*
 * Copies facts from the case's existing contracts, assets and personal details into the inputs of
 * the standard financial analysis, and decides which tabs and sections of the results are shown
 * for the chosen topic clusters. UebernehmeVorhandeneAngaben reads and writes the shared `fall`
 * object. It only ever raises yes/no/unknown flags to Ja and never clears one.
 * SetzeThemenVisibilities reads the topic clusters from `fall` and writes visibility values into
 * `Ergebnisse`. Several tab visibilities are computed from section visibilities set earlier in the
 * same method.
 */
#region Imports
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Ressourcen;
using Finanzplaner.SharedEnums;
#endregion
namespace Finanzplaner.Rechner
{
/// <summary>
/// Enthält das Daten im Zusammenhang mit einer NormFinanzanalyse.
/// </summary>
public sealed partial class FinanzAnalyseNorm
{
	/// <summary>
	/// Übernimmt vorhandene Verträge und Vermögenswerte in die Eingaben der Finanzanalyse.
	/// </summary>
	private void UebernehmeVorhandeneAngaben()
	{
		// Wenn in den Verträgen der Versicherten Personen geeignete Verträge angehakt sind, dann sind diese Verträge beachtet worden.
		// Das ist auszugeben.
		foreach (SonstigeVersicherung vertrag in fall.SonstigeVersicherungen.Liste)
		{
			// Only active contracts that are not marked as new business count as existing cover,
			// so a contract that is still being proposed cannot set any flag below.
			if (vertrag.Aktiv && vertrag.Aktion != eVersicherungAktion.neuabschluss)
			{
				// A professional liability contract counts as private liability only if its
				// liability benefits also include private liability; other contract lines never
				// touch this flag.
				if (vertrag.Versicherungssparte == eVersicherungssparte.PrivatHaftpflicht
					|| (vertrag.Versicherungssparte == eVersicherungssparte.BerufHP && vertrag.Leistungen.Haftpflicht.PrivatHP))
				{
					// Flags are raised to Ja but never lowered, so a Nein or Unbekannt entered by
					// hand is overwritten once matching cover exists, while a Ja stays even
					// without a contract.
					if (fall.FinanzanalyseNormEingaben.PrivathaftpflichtVorhanden != eJaNeinUnbekannt.Ja)
					{
						fall.FinanzanalyseNormEingaben.PrivathaftpflichtVorhanden = eJaNeinUnbekannt.Ja;
					}
				}

				if (vertrag.Versicherungssparte == eVersicherungssparte.Rechtsschutzversicherung)
				{
					if (fall.FinanzanalyseNormEingaben.RechtsschutzversicherungVorhanden != eJaNeinUnbekannt.Ja)
					{
						fall.FinanzanalyseNormEingaben.RechtsschutzversicherungVorhanden = eJaNeinUnbekannt.Ja;
					}
				}

				// Private health insurance and supplementary health insurance are handled alike.
				// The contract's health benefits go to every person it insures, and if several
				// contracts insure the same person, they are applied in list order.
				if (vertrag.Versicherungssparte == eVersicherungssparte.KrankenversicherungPrivat
					|| vertrag.Versicherungssparte == eVersicherungssparte.Krankenzusatzversicherung)
				{
					if (vertrag.Leistungen.VersichertePersonen.Kunde)
					{
						fall.Kunde.KVLeistungen.SetztzeLeistungenAusvertrag(vertrag.Leistungen.KV);
					}

					// The partner is only considered for two-person marital states, so a contract
					// marked for a partner is ignored for a single customer.
					if (FamilienstandConverter.is2Personen(fall.Familienstand))
					{
						if (vertrag.Leistungen.VersichertePersonen.Partner)
						{
							fall.Partner.KVLeistungen.SetztzeLeistungenAusvertrag(vertrag.Leistungen.KV);
						}
					}

					// Children are matched through IsVersichert on each entry of the child list,
					// with no check of the child's Aktiv flag here.
					foreach (Kind kind in fall.Kinder.Liste)
					{
						if (vertrag.Leistungen.VersichertePersonen.IsVersichert(kind))
						{
							kind.KVLeistungen.SetztzeLeistungenAusvertrag(vertrag.Leistungen.KV);
						}
					}
				}

				// A travel contract only sets the foreign health insurance flag of each insured
				// person, using the same partner and child rules as the health contracts above.
				if (vertrag.Versicherungssparte == eVersicherungssparte.Auslandsreise)
				{
					if (vertrag.Leistungen.VersichertePersonen.Kunde)
					{
						fall.Kunde.KVLeistungen.AuslandskrankenversicherungVorhanden = eJaNeinUnbekannt.Ja;
					}

					if (FamilienstandConverter.is2Personen(fall.Familienstand))
					{
						if (vertrag.Leistungen.VersichertePersonen.Partner)
						{
							fall.Partner.KVLeistungen.AuslandskrankenversicherungVorhanden = eJaNeinUnbekannt.Ja;
						}
					}

					foreach (Kind kind in fall.Kinder.Liste)
					{
						if (vertrag.Leistungen.VersichertePersonen.IsVersichert(kind))
						{
							kind.KVLeistungen.AuslandskrankenversicherungVorhanden = eJaNeinUnbekannt.Ja;
						}
					}
				}
			}
		}

		// Each active asset sets at most one flag through the else-if chain, with dogs and horses
		// sharing the animals flag. Asset types not listed set nothing.
		foreach (VermoegensWert sTeVermoegenswert in fall.Vermoegenswerte.Liste)
		{
			if (sTeVermoegenswert.Aktiv)
			{
				if (sTeVermoegenswert.ArtVermoegenswert == eArtVermoegenswert.KFZ)
				{
					if (fall.Vermoegenswerte.KFZVorhanden != eJaNeinUnbekannt.Ja)
					{
						fall.Vermoegenswerte.KFZVorhanden = eJaNeinUnbekannt.Ja;
					}
				}
				else if (sTeVermoegenswert.ArtVermoegenswert == eArtVermoegenswert.Wasserfahrzeug)
				{
					if (fall.Vermoegenswerte.WasserfahrzeugeVorhanden != eJaNeinUnbekannt.Ja)
					{
						fall.Vermoegenswerte.WasserfahrzeugeVorhanden = eJaNeinUnbekannt.Ja;
					}
				}
				else if (sTeVermoegenswert.ArtVermoegenswert == eArtVermoegenswert.Luftfahrzeug)
				{
					if (fall.Vermoegenswerte.LuftfahrzeugeVorhanden != eJaNeinUnbekannt.Ja)
					{
						fall.Vermoegenswerte.LuftfahrzeugeVorhanden = eJaNeinUnbekannt.Ja;
					}
				}
				else if (sTeVermoegenswert.ArtVermoegenswert == eArtVermoegenswert.SonstigesLandfahrzeug)
				{
					if (fall.Vermoegenswerte.SonstigesLandfahrzeugeVorhanden != eJaNeinUnbekannt.Ja)
					{
						fall.Vermoegenswerte.SonstigesLandfahrzeugeVorhanden = eJaNeinUnbekannt.Ja;
					}
				}
				else if (sTeVermoegenswert.ArtVermoegenswert == eArtVermoegenswert.Hund || sTeVermoegenswert.ArtVermoegenswert == eArtVermoegenswert.Pferd)
				{
					if (fall.Vermoegenswerte.TiereVorhanden != eJaNeinUnbekannt.Ja)
					{
						fall.Vermoegenswerte.TiereVorhanden = eJaNeinUnbekannt.Ja;
					}
				}
			}
		}

		// The hunting flag is an OR over the customer, the partner in two-person households and
		// the active children. One person answering Ja is enough, and the input is never set back
		// to Nein.
		bool sJagdAusuebung = false;
		if (fall.Kunde.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.Ja)
		{
			sJagdAusuebung = true;
		}

		if (FamilienstandConverter.is2Personen(fall.Familienstand))
		{
			if (fall.Partner.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.Ja)
			{
				sJagdAusuebung = true;
			}
		}

		foreach (Kind kind in fall.Kinder.Liste)
		{
			if (kind.Aktiv)
			{
				if (kind.JagdAusuebung == eJaNeinUnbekannt.Ja)
				{
					sJagdAusuebung = true;
				}
			}
		}

		if (sJagdAusuebung)
		{
			if (fall.FinanzanalyseNormEingaben.Jagdausuebung != eJaNeinUnbekannt.Ja)
			{
				fall.FinanzanalyseNormEingaben.Jagdausuebung = eJaNeinUnbekannt.Ja;
			}
		}

		// Liability risk from work or voluntary roles is collected like hunting, but the partner
		// only counts when the partner is also to be considered in the analysis.
		bool sHaftungsrisikoTaetigkeit = false;

		if (fall.Kunde.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.isDetailJa())
		{
			sHaftungsrisikoTaetigkeit = true;
		}

		// The three nested conditions have no braces, so all three must hold before the partner
		// can set the flag.
		if (FamilienstandConverter.is2Personen(fall.Familienstand))
			if (fall.FinanzanalyseNormEingaben.PartnerBeruecksichtigen)
				if (fall.Partner.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.isDetailJa())
				{
					sHaftungsrisikoTaetigkeit = true;
				}

		foreach (Kind kind in fall.Kinder.Liste)
		{
			if (kind.Aktiv)
			{
				if (kind.HaftungsrisikoAusTaetigkeitUndEhrenamt.isDetailJa())
				{
					sHaftungsrisikoTaetigkeit = true;
				}
			}
		}

		if (sHaftungsrisikoTaetigkeit)
		{
			if (fall.FinanzanalyseNormEingaben.BesondereTaetigkeitenVorhanden != eJaNeinUnbekannt.Ja)
			{
				fall.FinanzanalyseNormEingaben.BesondereTaetigkeitenVorhanden = eJaNeinUnbekannt.Ja;
			}
		}

		// Net earned income is taken over for the customer always and for the partner only in
		// two-person households.
		UebernehmeNettoerwerbseinkommen(eZuordnung.Kunde);

		if (FamilienstandConverter.is2Personen(fall.Familienstand))
		{
			UebernehmeNettoerwerbseinkommen(eZuordnung.Partner);
		}

		// These follow-up calls run after all flags have been set. The overdraft check runs for
		// both the customer and partner inputs, whatever the marital state.
		fall.UpdateZuordnungFahrzeugeAusVersicherungen();
		fall.FinanzanalyseNormEingaben.Kunde.CheckDispoEingaben();
		fall.FinanzanalyseNormEingaben.Partner.CheckDispoEingaben();

		// bei privatem Wohngebäude bzw. Hausrat ist nur ein Haken
		foreach (SonstigeVersicherung vertrag in fall.SonstigeVersicherungen.Liste)
		{
			if (vertrag.Aktiv)
			{
				if (vertrag.Versicherungssparte == eVersicherungssparte.Hausrat
					|| vertrag.Versicherungssparte == eVersicherungssparte.Wohngebaeudeversicherung)
				{
					if (vertrag.Leistungen.VersichertesRisiko.Objekte.Count == 1
						&& vertrag.Leistungen.VersichertesRisiko.IsNichtsVersichert())
					{
						vertrag.Leistungen.VersichertesRisiko.Objekte[0].Aktiv = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Setzt je Thema die Visibility so, dass die
	/// auch wieder vorkommenden höchst komplizierten
	/// Logiken gelten.
	/// </summary>
	private void SetzeThemenVisibilities()
	{
		// Visibilities are derived only from the topic cluster flags, not from the data taken over
		// above.
		FinanzanalyseNormThemencluster themencluster = fall.FinanzanalyseNormEingaben.Themencluster;

		// Choosing all topics shows every section and tab, without going through the per-topic
		// rules.
		if (themencluster.AlleThemen)
		{
			// Visibilities so setzen, dass alles komplett angezeigt wird.
			Ergebnisse.ZeigeBerufsangaben = eVisibility.Visible;
			Ergebnisse.ZeigeTabWohnen = eVisibility.Visible;
			Ergebnisse.ZeigeTabKV = eVisibility.Visible;
			Ergebnisse.ZeigeTabHaftung = eVisibility.Visible;
			Ergebnisse.ZeigePrivateHaftpflicht = eVisibility.Visible;
			Ergebnisse.ZeigeKFZ = eVisibility.Visible;
			Ergebnisse.ZeigeWasserfahrzeuge = eVisibility.Visible;
			Ergebnisse.ZeigeLuftfahrzeuge = eVisibility.Visible;
			Ergebnisse.ZeigeSonstigeFahrzeuge = eVisibility.Visible;
			Ergebnisse.ZeigeTiere = eVisibility.Visible;
			Ergebnisse.ZeigeJagdausuebung = eVisibility.Visible;
			Ergebnisse.ZeigeBesondereTaetigkeiten = eVisibility.Visible;
			Ergebnisse.ZeigeAuslandsaufenthalt = eVisibility.Visible;
			Ergebnisse.ZeigeRechtsschutzversicherung = eVisibility.Visible;
			Ergebnisse.ZeigeTabSparziele = eVisibility.Visible;
			Ergebnisse.ZeigeTabAltersvorsorgen = eVisibility.Visible;
			Ergebnisse.ZeigeTabVersicherungen = eVisibility.Visible;
			Ergebnisse.ZeigeSachversicherungen = eVisibility.Visible;
			Ergebnisse.ZeigePersonenversicherungen = eVisibility.Visible;
			Ergebnisse.ZeigeTabVermoegen = eVisibility.Visible;
			Ergebnisse.ZeigeTabDarlehen = eVisibility.Visible;
			Ergebnisse.ZeigeTabEinnahmenAusgaben = eVisibility.Visible;
			Ergebnisse.ZeigeEinnahmen = eVisibility.Visible;
			Ergebnisse.ZeigeAusgaben = eVisibility.Visible;
			Ergebnisse.ZeigeTabAnalyseEinahmen = eVisibility.Visible;
			Ergebnisse.ZeigeTabAnalyseVermoegen = eVisibility.Visible;
		}
		else
		{
			// Themen festsetzen, die bei allgemeinem Haftungsrisiko kommen.
			Ergebnisse.ZeigeBerufsangaben = Sichtbarkeit(themencluster.Haftung);

			// Themen festsetzen, die bei irgendwie Wohnen kommen.
			Ergebnisse.ZeigeTabWohnen = Sichtbarkeit(themencluster.Haftung || themencluster.Wohnen || themencluster.Sparen || themencluster.Altersvorsorge);

			// Themen festsetzen, die bei Arbeitskraftabsicherung/ Krankheit kommen.
			Ergebnisse.ZeigeTabKV = Sichtbarkeit(themencluster.Krankheit || themencluster.Mobilitaet || themencluster.Arbeitskraft);
			// Each section value is the topic OR shown, passed to Sichtbarkeit. For example, a
			// vehicle section is asked for when either Haftung or Mobilitaet is chosen.
			Ergebnisse.ZeigePrivateHaftpflicht = Sichtbarkeit(themencluster.Haftung);
			Ergebnisse.ZeigeKFZ = Sichtbarkeit(themencluster.Haftung || themencluster.Mobilitaet);
			Ergebnisse.ZeigeWasserfahrzeuge = Sichtbarkeit(themencluster.Haftung || themencluster.Mobilitaet);
			Ergebnisse.ZeigeLuftfahrzeuge = Sichtbarkeit(themencluster.Haftung || themencluster.Mobilitaet);
			Ergebnisse.ZeigeSonstigeFahrzeuge = Sichtbarkeit(themencluster.Mobilitaet);
			Ergebnisse.ZeigeTiere = Sichtbarkeit(themencluster.Haftung);
			Ergebnisse.ZeigeJagdausuebung = Sichtbarkeit(themencluster.Haftung);
			Ergebnisse.ZeigeBesondereTaetigkeiten = Sichtbarkeit(themencluster.Haftung);
			Ergebnisse.ZeigeAuslandsaufenthalt = Sichtbarkeit(themencluster.Krankheit || themencluster.Mobilitaet);
			Ergebnisse.ZeigeRechtsschutzversicherung = Sichtbarkeit(themencluster.Haftung);

			// The liability tab is shown if any of its sections is shown or if Haftung or
			// Mobilitaet is chosen. Because the foreign stay section depends on Krankheit,
			// choosing only Krankheit can still open this tab, showing just that section.
			if (Ergebnisse.ZeigePrivateHaftpflicht == eVisibility.Visible
				|| Ergebnisse.ZeigeKFZ == eVisibility.Visible
				|| Ergebnisse.ZeigeWasserfahrzeuge == eVisibility.Visible
				|| Ergebnisse.ZeigeLuftfahrzeuge == eVisibility.Visible
				|| Ergebnisse.ZeigeSonstigeFahrzeuge == eVisibility.Visible
				|| Ergebnisse.ZeigeTiere == eVisibility.Visible
				|| Ergebnisse.ZeigeJagdausuebung == eVisibility.Visible
				|| Ergebnisse.ZeigeBesondereTaetigkeiten == eVisibility.Visible
				|| Ergebnisse.ZeigeAuslandsaufenthalt == eVisibility.Visible
				|| Ergebnisse.ZeigeRechtsschutzversicherung == eVisibility.Visible
				|| themencluster.Haftung || themencluster.Mobilitaet)
			{
				// Visible and Collapsed are set explicitly in both branches, so a visibility left
				// over from an earlier call is always replaced.
				Ergebnisse.ZeigeTabHaftung = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeTabHaftung = eVisibility.Collapsed;
			}

			// The savings goals tab is driven by Sparen, Mobilitaet or Wohnen, since vehicles and
			// housing can also be savings goals.
			Ergebnisse.ZeigeTabSparziele = Sichtbarkeit(themencluster.Sparen || themencluster.Mobilitaet || themencluster.Wohnen);

			Ergebnisse.ZeigeTabAltersvorsorgen = Sichtbarkeit(themencluster.Altersvorsorge || themencluster.Sparen || themencluster.Arbeitskraft || themencluster.Familie || themencluster.Liquiditaet);

			// The two insurance section values must be set before the insurance tab check below,
			// which reads them.
			Ergebnisse.ZeigePersonenversicherungen = Sichtbarkeit(themencluster.Krankheit || themencluster.Arbeitskraft || themencluster.Familie);
			Ergebnisse.ZeigeSachversicherungen = Sichtbarkeit(themencluster.Haftung || themencluster.Wohnen || themencluster.Mobilitaet);
			// The insurance tab is only as visible as its person and property sections together:
			// shown if either one is shown, otherwise collapsed.
			if (Ergebnisse.ZeigePersonenversicherungen == eVisibility.Visible
				|| Ergebnisse.ZeigeSachversicherungen == eVisibility.Visible)
			{
				Ergebnisse.ZeigeTabVersicherungen = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeTabVersicherungen = eVisibility.Collapsed;
			}

			// Themen festsetzen, die bei irgendwie Liquidität kommen.
			Ergebnisse.ZeigeTabVermoegen = Sichtbarkeit(themencluster.Liquiditaet || themencluster.Wohnen || themencluster.Sparen || themencluster.Mobilitaet
				|| themencluster.Krankheit || themencluster.Familie || themencluster.Altersvorsorge);
			Ergebnisse.ZeigeTabDarlehen = Sichtbarkeit(themencluster.Liquiditaet || themencluster.Familie || themencluster.Wohnen);
			// Income is asked for under almost every topic, while expenses only appear for
			// Liquiditaet, so the combined tab below usually depends on the income section.
			Ergebnisse.ZeigeEinnahmen = Sichtbarkeit(themencluster.Liquiditaet || themencluster.Sparen || themencluster.Krankheit||themencluster.Haftung||themencluster.Wohnen||themencluster.Arbeitskraft || themencluster.Familie || themencluster.Altersvorsorge);
			Ergebnisse.ZeigeAusgaben = Sichtbarkeit(themencluster.Liquiditaet);
			// Like the insurance tab, the income and expenses tab follows its two sections and
			// must be evaluated after them.
			if (Ergebnisse.ZeigeEinnahmen == eVisibility.Visible
				|| Ergebnisse.ZeigeAusgaben == eVisibility.Visible)
			{
				Ergebnisse.ZeigeTabEinnahmenAusgaben = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeTabEinnahmenAusgaben = eVisibility.Collapsed;
			}
			// Both analysis tabs for income and assets appear only when Liquiditaet is chosen,
			// independent of the tabs that collect those inputs.
			Ergebnisse.ZeigeTabAnalyseEinahmen = Sichtbarkeit(themencluster.Liquiditaet);
			Ergebnisse.ZeigeTabAnalyseVermoegen = Sichtbarkeit(themencluster.Liquiditaet);
		}
	}
}
}
