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
		foreach (SonstigeVersicherung sTeVetrag in fall.SonstigeVersicherungen.Liste)
		{
			// Only active contracts marked as existing are taken over. Planned or inactive
			// contracts leave the inputs unchanged.
			if (sTeVetrag.Aktiv && sTeVetrag.Aktion != eVersicherungAktion.neuabschluss)
			{
				// A professional liability contract counts as private liability only if it
				// includes private liability cover.
				if (sTeVetrag.Versicherungssparte == eVersicherungssparte.PrivatHaftpflicht
					|| (sTeVetrag.Versicherungssparte == eVersicherungssparte.BerufHP && sTeVetrag.Leistungen.Haftpflicht.PrivatHP))
				{
					// Flags are only ever raised to Ja here, never lowered. An existing Nein or
					// Unbekannt is overwritten by a matching contract, but no absence of contracts
					// resets a flag that is already Ja.
					if (fall.FinanzanalyseNormEingaben.PrivathaftpflichtVorhanden != eJaNeinUnbekannt.Ja)
					{
						fall.FinanzanalyseNormEingaben.PrivathaftpflichtVorhanden = eJaNeinUnbekannt.Ja;
					}
				}

				if (sTeVetrag.Versicherungssparte == eVersicherungssparte.Rechtsschutzversicherung)
				{
					if (fall.FinanzanalyseNormEingaben.RechtsschutzversicherungVorhanden != eJaNeinUnbekannt.Ja)
					{
						fall.FinanzanalyseNormEingaben.RechtsschutzversicherungVorhanden = eJaNeinUnbekannt.Ja;
					}
				}

				if (sTeVetrag.Versicherungssparte == eVersicherungssparte.KrankenversicherungPrivat
					|| sTeVetrag.Versicherungssparte == eVersicherungssparte.Krankenzusatzversicherung)
				{
					if (sTeVetrag.Leistungen.VersichertePersonen.Kunde)
					{
						fall.Kunde.KVLeistungen.SetztzeLeistungenAusvertrag(sTeVetrag.Leistungen.KV);
					}

					// Partner flags on a contract are ignored unless the marital status counts two
					// persons. The client is always considered.
					if (FamilienstandConverter.is2Personen(fall.Familienstand))
					{
						if (sTeVetrag.Leistungen.VersichertePersonen.Partner)
						{
							fall.Partner.KVLeistungen.SetztzeLeistungenAusvertrag(sTeVetrag.Leistungen.KV);
						}
					}

					// Each child is checked on its own against the contract's insured persons, so
					// one contract can cover several children.
					foreach (Kind sTeKind in fall.Kinder.Liste)
					{
						if (sTeVetrag.Leistungen.VersichertePersonen.IsVersichert(sTeKind))
						{
							sTeKind.KVLeistungen.SetztzeLeistungenAusvertrag(sTeVetrag.Leistungen.KV);
						}
					}
				}

				if (sTeVetrag.Versicherungssparte == eVersicherungssparte.Auslandsreise)
				{
					if (sTeVetrag.Leistungen.VersichertePersonen.Kunde)
					{
						fall.Kunde.KVLeistungen.AuslandskrankenversicherungVorhanden = eJaNeinUnbekannt.Ja;
					}

					if (FamilienstandConverter.is2Personen(fall.Familienstand))
					{
						if (sTeVetrag.Leistungen.VersichertePersonen.Partner)
						{
							fall.Partner.KVLeistungen.AuslandskrankenversicherungVorhanden = eJaNeinUnbekannt.Ja;
						}
					}

					foreach (Kind sTeKind in fall.Kinder.Liste)
					{
						if (sTeVetrag.Leistungen.VersichertePersonen.IsVersichert(sTeKind))
						{
							sTeKind.KVLeistungen.AuslandskrankenversicherungVorhanden = eJaNeinUnbekannt.Ja;
						}
					}
				}
			}
		}

		// Only active assets count. Dogs and horses both set the animal flag, and any other asset
		// type changes no flag.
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

		// One person who hunts is enough to mark hunting for the whole household. Inactive
		// children are skipped.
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

		foreach (Kind sTeKind in fall.Kinder.Liste)
		{
			if (sTeKind.Aktiv)
			{
				if (sTeKind.JagdAusuebung == eJaNeinUnbekannt.Ja)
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

		// As with hunting, one person with a liability risk from work or voluntary roles is
		// enough. Inactive children are skipped.
		bool sHaftungsrisikoTaetigkeit = false;

		if (fall.Kunde.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.isDetailJa())
		{
			sHaftungsrisikoTaetigkeit = true;
		}

		// Unlike hunting, the partner's liability risk counts only if the partner is also to be
		// considered in this analysis. Two persons alone are not enough.
		if (FamilienstandConverter.is2Personen(fall.Familienstand))
			if (fall.FinanzanalyseNormEingaben.PartnerBeruecksichtigen)
				if (fall.Partner.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.isDetailJa())
				{
					sHaftungsrisikoTaetigkeit = true;
				}

		foreach (Kind sTeKind in fall.Kinder.Liste)
		{
			if (sTeKind.Aktiv)
			{
				if (sTeKind.HaftungsrisikoAusTaetigkeitUndEhrenamt.isDetailJa())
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

		UebernehmeNettoerwerbseinkommen(eZuordnung.Kunde);

		// The partner is only handled when the marital status counts two persons.
		if (FamilienstandConverter.is2Personen(fall.Familienstand))
		{
			UebernehmeNettoerwerbseinkommen(eZuordnung.Partner);
		}

		fall.UpdateZuordnungFahrzeugeAusVersicherungen();
		fall.FinanzanalyseNormEingaben.Kunde.CheckDispoEingaben();
		fall.FinanzanalyseNormEingaben.Partner.CheckDispoEingaben();

		// bei privatem Wohngebäude bzw. Hausrat ist nur ein Haken
		foreach (SonstigeVersicherung sTeVetrag in fall.SonstigeVersicherungen.Liste)
		{
			if (sTeVetrag.Aktiv)
			{
				if (sTeVetrag.Versicherungssparte == eVersicherungssparte.Hausrat
					|| sTeVetrag.Versicherungssparte == eVersicherungssparte.Wohngebaeudeversicherung)
				{
					// The single insured object is checked only if it is the only one and nothing
					// is insured yet. With several objects, or with an existing selection, nothing
					// is changed.
					if (sTeVetrag.Leistungen.VersichertesRisiko.Objekte.Count == 1
						&& sTeVetrag.Leistungen.VersichertesRisiko.IsNichtsVersichert())
					{
						sTeVetrag.Leistungen.VersichertesRisiko.Objekte[0].Aktiv = true;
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
		FinanzanalyseNormThemencluster sFNTC = fall.FinanzanalyseNormEingaben.Themencluster;

		// AlleThemen overrides every single topic flag, so the chosen topics are ignored here.
		if (sFNTC.AlleThemen)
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
			Ergebnisse.ZeigeBerufsangaben = Sichtbarkeit(sFNTC.Haftung);

			// Themen festsetzen, die bei irgendwie Wohnen kommen.
			Ergebnisse.ZeigeTabWohnen = Sichtbarkeit(sFNTC.Haftung || sFNTC.Wohnen || sFNTC.Sparen || sFNTC.Altersvorsorge);

			// Themen festsetzen, die bei Arbeitskraftabsicherung/ Krankheit kommen.
			Ergebnisse.ZeigeTabKV = Sichtbarkeit(sFNTC.Krankheit || sFNTC.Mobilitaet || sFNTC.Arbeitskraft);
			// Each section below depends only on the topic flags. The tabs that combine several
			// sections are derived after them.
			Ergebnisse.ZeigePrivateHaftpflicht = Sichtbarkeit(sFNTC.Haftung);
			Ergebnisse.ZeigeKFZ = Sichtbarkeit(sFNTC.Haftung || sFNTC.Mobilitaet);
			Ergebnisse.ZeigeWasserfahrzeuge = Sichtbarkeit(sFNTC.Haftung || sFNTC.Mobilitaet);
			Ergebnisse.ZeigeLuftfahrzeuge = Sichtbarkeit(sFNTC.Haftung || sFNTC.Mobilitaet);
			Ergebnisse.ZeigeSonstigeFahrzeuge = Sichtbarkeit(sFNTC.Mobilitaet);
			Ergebnisse.ZeigeTiere = Sichtbarkeit(sFNTC.Haftung);
			Ergebnisse.ZeigeJagdausuebung = Sichtbarkeit(sFNTC.Haftung);
			Ergebnisse.ZeigeBesondereTaetigkeiten = Sichtbarkeit(sFNTC.Haftung);
			Ergebnisse.ZeigeAuslandsaufenthalt = Sichtbarkeit(sFNTC.Krankheit || sFNTC.Mobilitaet);
			Ergebnisse.ZeigeRechtsschutzversicherung = Sichtbarkeit(sFNTC.Haftung);

			// The liability tab follows its sections, so those sections must be set above this
			// check. It also shows whenever Haftung or Mobilitaet is chosen, even if every section
			// in it is collapsed.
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
				|| sFNTC.Haftung || sFNTC.Mobilitaet)
			{
				Ergebnisse.ZeigeTabHaftung = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeTabHaftung = eVisibility.Collapsed;
			}

			Ergebnisse.ZeigeTabSparziele = Sichtbarkeit(sFNTC.Sparen || sFNTC.Mobilitaet || sFNTC.Wohnen);

			Ergebnisse.ZeigeTabAltersvorsorgen = Sichtbarkeit(sFNTC.Altersvorsorge || sFNTC.Sparen || sFNTC.Arbeitskraft || sFNTC.Familie || sFNTC.Liquiditaet);

			Ergebnisse.ZeigePersonenversicherungen = Sichtbarkeit(sFNTC.Krankheit || sFNTC.Arbeitskraft || sFNTC.Familie);
			Ergebnisse.ZeigeSachversicherungen = Sichtbarkeit(sFNTC.Haftung || sFNTC.Wohnen || sFNTC.Mobilitaet);
			// The insurance tab is derived from the two sections set just above, so they must be
			// assigned first.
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
			Ergebnisse.ZeigeTabVermoegen = Sichtbarkeit(sFNTC.Liquiditaet || sFNTC.Wohnen || sFNTC.Sparen || sFNTC.Mobilitaet
				|| sFNTC.Krankheit || sFNTC.Familie || sFNTC.Altersvorsorge);
			// Loans show for Liquiditaet, Familie or Wohnen, and not for Sparen or Altersvorsorge.
			Ergebnisse.ZeigeTabDarlehen = Sichtbarkeit(sFNTC.Liquiditaet || sFNTC.Familie || sFNTC.Wohnen);
			Ergebnisse.ZeigeEinnahmen = Sichtbarkeit(sFNTC.Liquiditaet || sFNTC.Sparen || sFNTC.Krankheit||sFNTC.Haftung||sFNTC.Wohnen||sFNTC.Arbeitskraft || sFNTC.Familie || sFNTC.Altersvorsorge);
			Ergebnisse.ZeigeAusgaben = Sichtbarkeit(sFNTC.Liquiditaet);
			// The income and expenses tab is derived from the two values above. Expenses depend on
			// Liquiditaet alone, while income follows almost every topic.
			if (Ergebnisse.ZeigeEinnahmen == eVisibility.Visible
				|| Ergebnisse.ZeigeAusgaben == eVisibility.Visible)
			{
				Ergebnisse.ZeigeTabEinnahmenAusgaben = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeTabEinnahmenAusgaben = eVisibility.Collapsed;
			}
			// Both analysis tabs show only when Liquiditaet is chosen.
			Ergebnisse.ZeigeTabAnalyseEinahmen = Sichtbarkeit(sFNTC.Liquiditaet);
			Ergebnisse.ZeigeTabAnalyseVermoegen = Sichtbarkeit(sFNTC.Liquiditaet);
		}
	}
}
}
