/*
 * Rebuilds the list of missing or incomplete inputs for one case (fall) and stores it in
 * Ergebnisse.FehlerListe for the sidebar. The household, address and
 * CheckTabKonkreteBeratungErwuenschtFehler steps run on every call. Each later section is checked
 * only when its Zeige flag on Ergebnisse equals eVisibility.Visible, so those flags must be set
 * before this runs. Some entries are built here from case data, some come from checks on the
 * contracts, assets and goals themselves and are refiled under this section, and some are left to
 * FHlp, which receives the same list.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Allgemein;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Finanzplaner.Rechner.Sidebar;
using System.Dynamic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// FinanzAnalyseNorm Class.
    /// </summary>    
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>
        /// Rebuilds the sidebar list of missing or incomplete entries for the standardised
        /// analysis. Each section after the household is checked only while its Zeige flag equals
        /// eVisibility.Visible. Every entry is filed under Tab 1, with SubTab 1 to 10 naming the
        /// section: household, housing, health cover, liability, savings goals, pensions,
        /// insurance, assets, loans, income and spending.
        /// </summary>
        public void CheckEingaben()
        {
            // Only entries created in this method get this TabName. Entries copied from contracts,
            // assets or goals keep the TabName of their copy, because only Tab, SubTab and Rahmen
            // are overwritten on them.
            string tabName = "DIN-Erfassung";
            // A new list replaces the old one on each call, so entries from an earlier run do not
            // carry over. Every later step, including the FHlp calls that take
            // Ergebnisse.FehlerListe as their first argument, works on this new list.
            Ergebnisse.FehlerListe = new List<SidebarItemFehler>();
            // A single helper is bound to the same fall and reused for the housing, pension,
            // investment, holdings and loan sections. Each of those calls passes Tab 1 and the
            // SubTab of its section.
            FehlerHelper.FehlerHelper FHlp = new FehlerHelper.FehlerHelper(fall);

            // Haushalt
            if (fall.Familienstand == eFamilienstand.keineAngabe)
                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Beziehungsstatus der Haushaltsverantwortlichen erfasst." });
            // The household checks are independent of each other, so a customer with no Anrede, no
            // first name and no surname gets three separate entries.
            if (fall.Kunde.Anrede == eAnrede.keine)
                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch keine Anrede für den Kunden erfasst." });
            // String.IsNullOrEmpty treats a name of only spaces as filled in, so such a name
            // raises no entry.
            if (String.IsNullOrEmpty(fall.Kunde.Vorname))
                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Name für den Kunden erfasst." });
            if (String.IsNullOrEmpty(fall.Kunde.Nachname))
                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Nachname für den Kunden erfasst." });
            // A birth date counts as missing when IsMinValue() returns true on it.
            if (fall.Kunde.Geburtsdatum.IsMinValue())
                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Geburtsdatum für den Kunden erfasst." });
            // Partner data is required only when both is2Personen() on the marital status and
            // zweitperson are true. If either one is false, every partner field is skipped.
            if (fall.Familienstand.is2Personen() && zweitperson)
            {
                if (fall.Partner.Anrede == eAnrede.keine)
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch keine Anrede für den Partner erfasst." });
                if (String.IsNullOrEmpty(fall.Partner.Vorname))
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Name für den Partner erfasst." });
                if (String.IsNullOrEmpty(fall.Partner.Nachname))
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Nachname für den Partner erfasst." });
                if (fall.Partner.Geburtsdatum.IsMinValue())
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Geburtsdatum für den Partner erfasst." });
            }
            // Children are counted from 1 in the texts, so the child at index 0 appears as "Kind
            // 1". Only these child entries carry ObjectFP24ID and View "Kind", which point the
            // entry at that child's record.
            for (int i = 0; i < fall.Kinder.Liste.Count; i++)
            {
                Kind K = fall.Kinder.Liste[i];
                if (String.IsNullOrEmpty(K.Vorname))
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Name für das Kind " + (i + 1) + " erfasst.", ObjectFP24ID = K.FP24ID, View = "Kind" });
                if (String.IsNullOrEmpty(K.Nachname))
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Nachname für das Kind " + (i + 1) + " erfasst.", ObjectFP24ID = K.FP24ID, View = "Kind" });
                if (K.Geburtsdatum.IsMinValue())
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Geburtsdatum für das Kind " + (i + 1) + " erfasst.", ObjectFP24ID = K.FP24ID, View = "Kind" });
            }
            // When the partner has a different address, the customer and partner addresses are
            // checked separately with texts that name the person. Otherwise only the customer's
            // address is checked, with a neutral text. Missing addresses are filed as Warnung, not
            // as Fehler.
            if (zweitperson && fall.Partner.Kontaktdaten.AbweichendeAnschriftPartner)
            {
                if (fall.Kunde.Kontaktdaten.Anschrift.IsEmpty())
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Anschrift", Typ = eSidebarEintrag.Warnung, Text = "Es ist noch keine Anschrift für den Kunden erfasst." });
                if (fall.Partner.Kontaktdaten.Anschrift.IsEmpty())
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Anschrift", Typ = eSidebarEintrag.Warnung, Text = "Es ist noch keine Anschrift für den Partner erfasst." });
            }
            else
            {
                if (fall.Kunde.Kontaktdaten.Anschrift.IsEmpty())
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = tabName, Rahmen = "Anschrift", Typ = eSidebarEintrag.Warnung, Text = "Es ist noch keine Anschrift erfasst." });
            }
            // Runs for the customer on every call, and a second time for the partner only when
            // zweitperson is true. No Zeige flag limits this check.
            CheckTabKonkreteBeratungErwuenschtFehler(eZuordnung.Kunde);
            if (zweitperson)
                CheckTabKonkreteBeratungErwuenschtFehler(eZuordnung.Partner);
            // 1.2 Wohnen
            if (Ergebnisse.ZeigeTabWohnen == eVisibility.Visible)
            {
                // Exactly one of two things happens: with zero properties a single entry is added
                // and FHlp is not called; otherwise only FHlp checks the recorded properties under
                // SubTab 2.
                if (fall.Immobilien.GetAnzahlImmobilien() == 0)
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 2, TabName = tabName, Rahmen = "Wohnen", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch keine Wohnung für den Privathaushalt erfasst." });
                else
                    FHlp.CheckFehlerImmobilien(Ergebnisse.FehlerListe, "", "Wohnen", 1, 2);
                // The target date and price of the desired property are checked only when
                // EigentumGewuenscht is set. A price of exactly 0 counts as missing.
                if (fall.Wohnsituation.EigentumGewuenscht)
                {
                    if (fall.Wohnsituation.Zielzeitpunkt.IsMinValue())
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 2, TabName = tabName, Rahmen = "Wohnen", Typ = eSidebarEintrag.Fehler, Text = "Es ist kein Zielzeitpunkt für die Wunschimmobilie erfasst." });
                    if (fall.Wohnsituation.WertDerZielimmobilie == 0)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 2, TabName = tabName, Rahmen = "Wohnen", Typ = eSidebarEintrag.Fehler, Text = "Es ist kein Kaufpreis für die Wunschimmobilie erfasst." });
                }
               
            }
            // 1.3 Krankenversicherung
            if (Ergebnisse.ZeigeTabKV == eVisibility.Visible)
            {
                // Inside a visible health tab the customer is always checked. The second argument
                // names the person in the texts and the third becomes the Rahmen.
                CheckFehlerKrankenversicherung(fall.Kunde.Krankenversicherung, "Kunde", "Krankenversicherung Kunde");
                CheckFehlerKVLeistungen(fall.Kunde.KVLeistungen, "den Kunden", "Krankenversicherung Kunde");
                // The partner is checked under the same double condition as in the household
                // block.
                if (fall.Familienstand.is2Personen() && zweitperson)
                {
                    CheckFehlerKrankenversicherung(fall.Partner.Krankenversicherung, "Partner", "Krankenversicherung Partner");
                    CheckFehlerKVLeistungen(fall.Partner.KVLeistungen, "den Partner", "Krankenversicherung Partner");
                }
                // For each child the KVLeistungen check runs first, then the status check. Child 2
                // is labelled "das Kind 2" and filed under "Krankenversicherung Kind 2".
                for (int i = 0; i < fall.Kinder.Liste.Count; i++)
                {
                    Kind K = fall.Kinder.Liste[i];
                    CheckFehlerKVLeistungen(K.KVLeistungen, "das Kind " + (i + 1), "Krankenversicherung Kind " + (i + 1));
                    if (K.Krankenversicherungstyp == eKrankenversicherung.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 3, TabName = tabName, Rahmen = "Krankenversicherung Kind " + (i + 1), Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Krankenversicherungsstatus für das Kind " + (i + 1) + " erfasst." });
                }
            }
            // 1.4 Haftung
            if (Ergebnisse.ZeigeTabHaftung == eVisibility.Visible)
            {
                // Private Haftpflicht
                if (Ergebnisse.ZeigePrivateHaftpflicht == eVisibility.Visible)
                {
                    // Only keineAngabe raises an entry here, and only Ja leads to the contract
                    // search below. Any other answer adds nothing in this block.
                    if (fall.FinanzanalyseNormEingaben.PrivathaftpflichtVorhanden == eJaNeinUnbekannt.keineAngabe)                    
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Private Haftpflicht", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob eine private Haftpflicht vorhanden ist." });
                    if (fall.FinanzanalyseNormEingaben.PrivathaftpflichtVorhanden == eJaNeinUnbekannt.Ja)
                    {
                        // empfohlen records that a matching existing contract was found.
                        // alternative records that at least one of those contracts has Aktion
                        // alternative.
                        bool empfohlen = false;
                        bool alternative = false;
                        // Inactive contracts and new contracts (neuabschluss) are ignored in this
                        // search. A match is either a PrivatHaftpflicht contract or a BerufHP
                        // contract whose Leistungen include PrivatHP.
                        foreach (SonstigeVersicherung entry in fall.SonstigeVersicherungen.Liste)
                            if (entry.Aktiv)
                                if (entry.Aktion != eVersicherungAktion.neuabschluss)
                                {
                                    if ((entry.Versicherungssparte == eVersicherungssparte.PrivatHaftpflicht) || ((entry.Versicherungssparte == eVersicherungssparte.BerufHP) && (entry.Leistungen.Haftpflicht.PrivatHP)))
                                    {
                                        empfohlen = true;
                                        if (entry.Aktion == eVersicherungAktion.alternative)
                                            alternative = true;
                                    }
                                }
                        // alternative only becomes true together with empfohlen. Example: one
                        // active BerufHP contract with PrivatHP and Aktion alternative sets both
                        // flags, so the Warnung is added instead of the Fehler. No match at all
                        // gives the Fehler. Matches that are all non-alternative give no entry.
                        if (!empfohlen && !alternative)
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Private Haftpflicht", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch keine private Haftpflicht erfasst worden." });
                        else if (alternative)
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Private Haftpflicht", Typ = eSidebarEintrag.Warnung, Text = "Es ist eine private Haftpflicht erfasst worden, aber die Empfehlung steht auf Alternative und wird nicht berücksichtigt." });
                    }
                    // This runs whenever the private liability block is visible, whatever the
                    // answer to PrivathaftpflichtVorhanden. Each active new PrivatHaftpflicht
                    // contract has its own check results refiled under SubTab 4. BerufHP contracts
                    // are not checked in this loop.
                    foreach (SonstigeVersicherung entry in fall.SonstigeVersicherungen.Liste)
                    {
                        if (entry.Aktion == Finanzplaner.eVersicherungAktion.neuabschluss)
                            if (entry.Aktiv)
                                if (entry.Versicherungssparte == Finanzplaner.eVersicherungssparte.PrivatHaftpflicht)
                                {
                                    List<SidebarItemFehler> fehlerliste = entry.CheckSonstigerversicherungFehler();
                                    for (int i = 0; i < fehlerliste.Count; i++)
                                    {
                                        // Tab, SubTab and Rahmen are set on the object returned by
                                        // DeepCopy, so the item is grouped under this section.
                                        // Text and Typ stay as the contract's check produced them.
                                        SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                        fehler.Tab = 1;
                                        fehler.SubTab = 4;
                                        fehler.Rahmen = "Haftung - Private Haftpflicht";
                                        Ergebnisse.FehlerListe.Add(fehler);
                                    }
                                }
                    }
                }
                // Rechtsschutzversicherung
                bool rechtsschutzversicherung = false;
                // Unlike the private liability search, this flag is computed before the visibility
                // check and counts active contracts of any Aktion, including neuabschluss.
                foreach (SonstigeVersicherung entry in fall.SonstigeVersicherungen.Liste)
                    if (entry.Aktiv && (entry.Versicherungssparte == eVersicherungssparte.Rechtsschutzversicherung))
                        rechtsschutzversicherung = true;
                if (Ergebnisse.ZeigeRechtsschutzversicherung == eVisibility.Visible)
                {
                    if (fall.FinanzanalyseNormEingaben.RechtsschutzversicherungVorhanden == eJaNeinUnbekannt.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Rechtsschutzversicherung", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob eine Rechtsschutzversicherung vorhanden ist." });
                    // The missing-contract entry needs all three: the answer Ja, no active legal
                    // protection contract in the loop above, and VertragVorhanden returning false
                    // for that sparte.
                    if (fall.FinanzanalyseNormEingaben.RechtsschutzversicherungVorhanden == eJaNeinUnbekannt.Ja)
                        if (!rechtsschutzversicherung)
                            if (!fall.SonstigeVersicherungen.VertragVorhanden(eVersicherungssparte.Rechtsschutzversicherung))
                                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Rechtsschutzversicherung", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch keine Rechtsschutzversicherung erfasst worden." });
                    // Same refiling as for private liability. Active new legal protection
                    // contracts are checked, and their entries are placed under SubTab 4 with this
                    // Rahmen.
                    foreach (SonstigeVersicherung entry in fall.SonstigeVersicherungen.Liste)
                    {
                        if (entry.Aktion == Finanzplaner.eVersicherungAktion.neuabschluss)
                            if (entry.Aktiv)
                                if (entry.Versicherungssparte == Finanzplaner.eVersicherungssparte.Rechtsschutzversicherung)
                                {
                                    List<SidebarItemFehler> fehlerliste = entry.CheckSonstigerversicherungFehler();
                                    for (int i = 0; i < fehlerliste.Count; i++)
                                    {
                                        SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                        fehler.Tab = 1;
                                        fehler.SubTab = 4;
                                        fehler.Rahmen = "Haftung - Rechtsschutzversicherung";
                                        Ergebnisse.FehlerListe.Add(fehler);
                                    }
                                }
                    }
                }
                // 1.4.3 Haftung - KFZs
                if (Ergebnisse.ZeigeKFZ == eVisibility.Visible)
                {
                    // Each vehicle and animal block below uses three steps: an entry if the
                    // household question is unanswered, an entry if it is answered Ja but no asset
                    // of that kind exists, and then the asset's own check for each active asset of
                    // that kind.
                    if (fall.Vermoegenswerte.KFZVorhanden == eJaNeinUnbekannt.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - KFZ", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob KFZs vorhanden sind." });
                    if (fall.Vermoegenswerte.KFZVorhanden == eJaNeinUnbekannt.Ja)
                        if (!fall.Vermoegenswerte.VermoegenswertVorhanden(eArtVermoegenswert.KFZ))
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - KFZ", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein KFZ erfasst." });
                    // The per-asset loop does not look at the KFZVorhanden answer. Active KFZ
                    // assets are checked even if the question is still keineAngabe.
                    foreach (VermoegensWert vw in fall.Vermoegenswerte.Liste)
                        if (vw.Aktiv)
                            if (vw.ArtVermoegenswert == eArtVermoegenswert.KFZ)
                            {
                                // CheckVermoegenswert is called anew for each asset, and its
                                // entries are copied under "Haftung - KFZ".
                                List<SidebarItemFehler> fehlerliste = vw.CheckVermoegenswert();
                                for (int i = 0; i < fehlerliste.Count; i++)
                                {
                                    SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                    fehler.Tab = 1;
                                    fehler.SubTab = 4;
                                    fehler.Rahmen = "Haftung - KFZ";
                                    Ergebnisse.FehlerListe.Add(fehler);
                                }
                            }
                }
                // 1.4.3 Haftung - WasserFahrzeuge
                if (Ergebnisse.ZeigeWasserfahrzeuge == eVisibility.Visible)
                {
                    // Same three steps as the KFZ block, for eArtVermoegenswert.Wasserfahrzeug.
                    if (fall.Vermoegenswerte.WasserfahrzeugeVorhanden == eJaNeinUnbekannt.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Wasserfahrzeuge", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob Wasserfahrzeuge vorhanden sind." });
                    if (fall.Vermoegenswerte.WasserfahrzeugeVorhanden == eJaNeinUnbekannt.Ja)
                        if (!fall.Vermoegenswerte.VermoegenswertVorhanden(eArtVermoegenswert.Wasserfahrzeug))
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Wasserfahrzeuge", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Wasserfahrzeug erfasst." });
                    foreach (VermoegensWert vw in fall.Vermoegenswerte.Liste)
                        if (vw.Aktiv)
                            if (vw.ArtVermoegenswert == eArtVermoegenswert.Wasserfahrzeug)
                            {
                                List<SidebarItemFehler> fehlerliste = vw.CheckVermoegenswert();
                                for (int i = 0; i < fehlerliste.Count; i++)
                                {
                                    SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                    fehler.Tab = 1;
                                    fehler.SubTab = 4;
                                    fehler.Rahmen = "Haftung - Wasserfahrzeuge";
                                    Ergebnisse.FehlerListe.Add(fehler);
                                }
                            }
                }
                // 1.4.3 Haftung - Luftfahrzeuge
                if (Ergebnisse.ZeigeLuftfahrzeuge == eVisibility.Visible)
                {
                    // Same three steps as the KFZ block, for eArtVermoegenswert.Luftfahrzeug.
                    if (fall.Vermoegenswerte.LuftfahrzeugeVorhanden == eJaNeinUnbekannt.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Luftfahrzeuge", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob Luftfahrzeuge vorhanden sind." });
                    if (fall.Vermoegenswerte.LuftfahrzeugeVorhanden == eJaNeinUnbekannt.Ja)
                        if (!fall.Vermoegenswerte.VermoegenswertVorhanden(eArtVermoegenswert.Luftfahrzeug))
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Luftfahrzeuge", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Luftfahrzeug erfasst." });
                    foreach (VermoegensWert vw in fall.Vermoegenswerte.Liste)
                        if (vw.Aktiv)
                            if (vw.ArtVermoegenswert == eArtVermoegenswert.Luftfahrzeug)
                            {
                                List<SidebarItemFehler> fehlerliste = vw.CheckVermoegenswert();
                                for (int i = 0; i < fehlerliste.Count; i++)
                                {
                                    SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                    fehler.Tab = 1;
                                    fehler.SubTab = 4;
                                    fehler.Rahmen = "Haftung - Luftfahrzeuge";
                                    Ergebnisse.FehlerListe.Add(fehler);
                                }
                            }
                }
                // 1.4.3 Haftung - Sonstige Fahrzeuge
                if (Ergebnisse.ZeigeSonstigeFahrzeuge == eVisibility.Visible)
                {
                    // Same three steps for SonstigesLandfahrzeug. The Rahmen here is written as
                    // one word, "SonstigeLandfahrzeuge", and grouping by Rahmen uses it exactly as
                    // written.
                    if (fall.Vermoegenswerte.SonstigesLandfahrzeugeVorhanden == eJaNeinUnbekannt.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - SonstigeLandfahrzeuge", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob weitere sonstige Landfahrzeuge wie z.B. Fahrräder vorhanden sind." });
                    if (fall.Vermoegenswerte.SonstigesLandfahrzeugeVorhanden == eJaNeinUnbekannt.Ja)
                        if (!fall.Vermoegenswerte.VermoegenswertVorhanden(eArtVermoegenswert.SonstigesLandfahrzeug))
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - SonstigeLandfahrzeuge", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Sonstiges Landfahrzeug erfasst." });
                    foreach (VermoegensWert vw in fall.Vermoegenswerte.Liste)
                        if (vw.Aktiv)
                            if (vw.ArtVermoegenswert == eArtVermoegenswert.SonstigesLandfahrzeug)
                            {
                                List<SidebarItemFehler> fehlerliste = vw.CheckVermoegenswert();
                                for (int i = 0; i < fehlerliste.Count; i++)
                                {
                                    SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                    fehler.Tab = 1;
                                    fehler.SubTab = 4;
                                    fehler.Rahmen = "Haftung - SonstigeLandfahrzeuge";
                                    Ergebnisse.FehlerListe.Add(fehler);
                                }
                            }
                }
                // Tiere
                if (Ergebnisse.ZeigeTiere == eVisibility.Visible)
                {
                    if (fall.Vermoegenswerte.TiereVorhanden == eJaNeinUnbekannt.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Tiere", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob Tiere (Hunde/und oder Pferde) vorhanden sind." });
                    // Dogs and horses share one question. The entry appears only when neither kind
                    // exists, so one dog and no horse is enough to avoid it.
                    if (fall.Vermoegenswerte.TiereVorhanden == eJaNeinUnbekannt.Ja)
                        if (!fall.Vermoegenswerte.VermoegenswertVorhanden(eArtVermoegenswert.Hund) && !fall.Vermoegenswerte.VermoegenswertVorhanden(eArtVermoegenswert.Pferd))
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - Tiere", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Tier (Hund/Pferd) erfasst." });
                    // Both Hund and Pferd assets get their own checks, and all of them are filed
                    // under "Haftung - Tiere".
                    foreach (VermoegensWert vw in fall.Vermoegenswerte.Liste)
                        if (vw.Aktiv)
                            if ((vw.ArtVermoegenswert == eArtVermoegenswert.Hund) || (vw.ArtVermoegenswert == eArtVermoegenswert.Pferd))
                            {
                                List<SidebarItemFehler> fehlerliste = vw.CheckVermoegenswert();
                                for (int i = 0; i < fehlerliste.Count; i++)
                                {
                                    SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                    fehler.Tab = 1;
                                    fehler.SubTab = 4;
                                    fehler.Rahmen = "Haftung - Tiere";
                                    Ergebnisse.FehlerListe.Add(fehler);
                                }
                            }
                }
                // Besondere Tätigkeit
                if (Ergebnisse.ZeigeBesondereTaetigkeiten == eVisibility.Visible)
                {
                    // The household answer keineAngabe gives one entry. Ja leads to per-person
                    // checks via isAusgefuellt() for the customer and, if zweitperson, the
                    // partner. Children are not checked in this block.
                    if (fall.FinanzanalyseNormEingaben.BesondereTaetigkeitenVorhanden == eJaNeinUnbekannt.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoEhrenamt", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob ein Haushaltsmitglied auf ein Ehrenamt, oder eine besondere Tätigkeit ausübt." });
                    if (fall.FinanzanalyseNormEingaben.BesondereTaetigkeitenVorhanden == eJaNeinUnbekannt.Ja)
                    {
                        if (!fall.Kunde.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.isAusgefuellt())
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoEhrenamt", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob der Kunde ein Ehrenamt, oder eine besondere Tätigkeit ausübt." });
                        if (zweitperson)
                        {
                            if (!fall.Partner.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.isAusgefuellt())
                                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoEhrenamt", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob der Partner ein Ehrenamt, oder eine besondere Tätigkeit ausübt." });

                        }
                    }
                }
                // Jagdausübung
                if (Ergebnisse.ZeigeJagdausuebung == eVisibility.Visible)
                {
                    // Same pattern as the activities block, but children are also checked here:
                    // each child with JagdAusuebung still keineAngabe gets its own numbered entry.
                    if (fall.FinanzanalyseNormEingaben.Jagdausuebung == eJaNeinUnbekannt.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoJagd", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob ein Haushaltsmitglied auf die Jagd geht." });
                    if (fall.FinanzanalyseNormEingaben.Jagdausuebung == eJaNeinUnbekannt.Ja)
                    {
                        if (fall.Kunde.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.keineAngabe)
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoJagd", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob der Kunde auf die Jagd geht." });
                        if (zweitperson)
                        {
                            if (fall.Partner.Zusatzangaben.JagdAusuebung == eJaNeinUnbekannt.keineAngabe)
                                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoJagd", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob der Partner auf die Jagd geht." });
                        }
                        for (int i = 0; i < fall.Kinder.Liste.Count; i++)
                            if (fall.Kinder.Liste[i].JagdAusuebung == eJaNeinUnbekannt.keineAngabe)
                                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoJagd", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob Kind " + (i + 1) + " auf die Jagd geht." });
                    }
                }
                // Auslandsaufenthalt
                if (Ergebnisse.ZeigeAuslandsaufenthalt == eVisibility.Visible)
                {
                    // This block has no household-level question. The customer, the partner (if
                    // zweitperson) and every child are each checked directly for an unanswered
                    // AuslandsaufenthaltAusgeschlossen.
                    if (fall.Kunde.Haftungsrisiken.AuslandsaufenthaltAusgeschlossen == eJaNeinUnbekannt.keineAngabe)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoAuslandsaufenthalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob der Kunde einen Auslandsaufenthalt ausschließt." });
                    if (zweitperson)
                    {
                        if (fall.Partner.Haftungsrisiken.AuslandsaufenthaltAusgeschlossen == eJaNeinUnbekannt.keineAngabe)
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoAuslandsaufenthalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob der Partner einen Auslandsaufenthalt ausschließt." });
                    }
                    for (int i = 0; i < fall.Kinder.Liste.Count; i++)
                        if (fall.Kinder.Liste[i].AuslandsaufenthaltAusgeschlossen == eJaNeinUnbekannt.keineAngabe)
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 4, TabName = tabName, Rahmen = "Haftung - RisikoAuslandsaufenthalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob Kind " + (i + 1) + " einen Auslandsaufenthalt ausschließt." });
                }
            }
            // 1.5 Sparziele
            if (Ergebnisse.ZeigeTabSparziele == eVisibility.Visible)
            {
                // Each active goal is checked with CheckSparzielFehler, which receives the whole
                // case. The resulting entries are refiled under SubTab 5 with Rahmen "Sparziele".
                foreach (Ziel entry in fall.Ziele.Liste)
                {
                    if (entry.Aktiv)
                    {
                        List<SidebarItemFehler> fehlerliste = entry.CheckSparzielFehler(fall);
                        for (int i = 0; i < fehlerliste.Count; i++)
                        {
                            SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                            fehler.Tab = 1;
                            fehler.SubTab = 5;
                            fehler.Rahmen = "Sparziele";
                            Ergebnisse.FehlerListe.Add(fehler);
                        }
                    }
                }
                // Replacement investments come from assets that are active, pass
                // isFahrzeugImEigentum() and have ErsatzinvestitionNotwendig set.
                foreach (VermoegensWert entry in fall.Vermoegenswerte.Liste)
                {
                    if (entry.Aktiv)
                        if (entry.isFahrzeugImEigentum())
                            if (entry.ErsatzinvestitionNotwendig)
                            {
                                // No check method is called here. The entries already stored in
                                // the asset's own Ergebnisse.FehlerListe are copied, so the result
                                // shows whatever that list holds at this point.
                                List<SidebarItemFehler> fehlerliste = entry.Ergebnisse.FehlerListe;
                                for (int i = 0; i < fehlerliste.Count; i++)
                                {
                                    SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                    fehler.Tab = 1;
                                    fehler.SubTab = 5;
                                    fehler.Rahmen = "Ersatzinvestitionen";
                                    Ergebnisse.FehlerListe.Add(fehler);
                                }
                            }
                }
            }
            // First FHlp checks the recorded pensions under SubTab 6. Then this block warns about
            // missing statutory pensions.
            if (Ergebnisse.ZeigeTabAltersvorsorgen == eVisibility.Visible)
            {
                FHlp.CheckFehlerAltersvorsorgen(Ergebnisse.FehlerListe, "", "Altersvorsorge", 1, 6);
                bool gesetzkunde = false;
                bool gesetzpartner = false;
                // The else belongs to the inner Zuordnung test. An active statutory pension
                // assigned to Kunde sets gesetzkunde, one assigned to Partner sets gesetzpartner,
                // and any other Zuordnung sets neither.
                foreach (Vorsorge vorsorge in fall.Vorsorgen.Liste)
                    if (vorsorge.Aktiv)
                        if (vorsorge.Vorsorgeart.isGesetzlicheAltersvorsorge())
                            if (vorsorge.Zuordnung == eZuordnung.Kunde)
                                gesetzkunde = true;
                            else if (vorsorge.Zuordnung == eZuordnung.Partner)
                                gesetzpartner = true;
                // The warning appears only when berechtigteVersorgung returns true for the
                // person's Berufsgruppe. With a statutory pension present, or a Berufsgruppe it
                // rejects, nothing is added.
                if (!gesetzkunde)
                    if (berechtigteVersorgung(fall.Kunde.Berufsgruppe))
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 6, TabName = tabName, Rahmen = "Altersvorsorge", Typ = eSidebarEintrag.Warnung, Text = "Für den Kunden ist noch keine gesetzliche Altersvorsorge erfasst!" });
                // The partner is checked only when zweitperson is true. The is2Personen() test
                // used in the household block is not applied here.
                if (zweitperson && !gesetzpartner)
                    if (berechtigteVersorgung(fall.Partner.Berufsgruppe))
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 6, TabName = tabName, Rahmen = "Altersvorsorge", Typ = eSidebarEintrag.Warnung, Text = "Für den Partner ist noch keine gesetzliche Altersvorsorge erfasst!" });
            }
            // Only active new contracts are checked. Existing contracts raise no entries in this
            // section.
            if (Ergebnisse.ZeigeTabVersicherungen == eVisibility.Visible)
            {
                foreach (SonstigeVersicherung entry in fall.SonstigeVersicherungen.Liste)
                {
                    if (entry.Aktion == Finanzplaner.eVersicherungAktion.neuabschluss)
                        if (entry.Aktiv)
                        {
                            // Person insurance is tested first, so a sparte for which both
                            // isPersonenversicherung() and isSachversicherung() hold is filed only
                            // under "Personenversicherungen". A sparte that matches neither adds
                            // nothing here.
                            if (entry.Versicherungssparte.isPersonenversicherung())
                            {
                                List<SidebarItemFehler> fehlerliste = entry.CheckSonstigerversicherungFehler();
                                for (int i = 0; i < fehlerliste.Count; i++)
                                {
                                    SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                    fehler.Tab = 1;
                                    fehler.SubTab = 7;
                                    fehler.Rahmen = "Versicherungen - Personenversicherungen";
                                    Ergebnisse.FehlerListe.Add(fehler);

                                }
                            }
                            else if (entry.Versicherungssparte.isSachversicherung())
                            {
                                List<SidebarItemFehler> fehlerliste = entry.CheckSonstigerversicherungFehler();
                                for (int i = 0; i < fehlerliste.Count; i++)
                                {
                                    SidebarItemFehler fehler = fehlerliste[i].DeepCopy();
                                    fehler.Tab = 1;
                                    fehler.SubTab = 7;
                                    fehler.Rahmen = "Versicherungen - Sachversicherung";
                                    Ergebnisse.FehlerListe.Add(fehler);

                                }
                            }
                        }
                }
            }
            // Both investment checks share SubTab 8 and are told apart only by the Rahmen values
            // "Geldanlagen" and "Beteiligungen".
            if (Ergebnisse.ZeigeTabVermoegen == eVisibility.Visible)
            {
                FHlp.CheckFehlerGeldanlagen(Ergebnisse.FehlerListe, "", "Geldanlagen", 1, 8);
                FHlp.CheckFehlerBeteiligungen(Ergebnisse.FehlerListe, "", "Beteiligungen", 1, 8);
            }
            if (Ergebnisse.ZeigeTabDarlehen == eVisibility.Visible)
            {
                FHlp.CheckFehlerDarlehen(Ergebnisse.FehlerListe, "", "Darlehen", 1, 9);
            }
            // 1.8 Einnahmen, Ausgaben
            if (Ergebnisse.ZeigeTabEinnahmenAusgaben == eVisibility.Visible)
            {
                // A total of 0 gives one household entry and skips the per-person checks. Example:
                // with zweitperson, customer income 2000 and partner income 0, the partner entry
                // is added only if AusKeinerErwerbstaetigkeit returns false for the partner's
                // Berufsgruppe.
                if (Ergebnisse.SummeNettoeinkommen == 0)
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 10, TabName = tabName, Rahmen = "Einnahmen", Typ = eSidebarEintrag.Fehler, Text = "Es sind noch keine Einnahmen erfasst worden." });
                else if (zweitperson)
                {
                    if (!AusKeinerErwerbstaetigkeit(fall.Kunde.Berufsgruppe))
                        if (Ergebnisse.Kunde.SummeNettoeinkommen == 0)
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 10, TabName = tabName, Rahmen = "Einnahmen", Typ = eSidebarEintrag.Fehler, Text = "Es sind noch keine Einnahmen für den Kunden erfasst worden." });
                    if (!AusKeinerErwerbstaetigkeit(fall.Partner.Berufsgruppe))
                        if (Ergebnisse.Partner.SummeNettoeinkommen == 0)
                            Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 10, TabName = tabName, Rahmen = "Einnahmen", Typ = eSidebarEintrag.Fehler, Text = "Es sind noch keine Einnahmen für den Partner erfasst worden." });
                }
                // Total spending of 0 gives one entry. Otherwise missing consumption and missing
                // housing spending are each reported on their own, so both can appear in the same
                // run.
                if (Ergebnisse.SummeAusgaben == 0)
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 10, TabName = tabName, Rahmen = "Ausgaben", Typ = eSidebarEintrag.Fehler, Text = "Es sind noch keine Haushaltsausgaben erfasst worden." });
                else
                {
                    if (Ergebnisse.SummeAusgabenKonsum == 0)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 10, TabName = tabName, Rahmen = "Ausgaben", Typ = eSidebarEintrag.Fehler, Text = "Es sind noch keine Konsumausgaben erfasst worden." }); 
                    if (Ergebnisse.SummeAusgabenWohnen == 0)
                        Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 10, TabName = tabName, Rahmen = "Ausgaben", Typ = eSidebarEintrag.Fehler, Text = "Es sind noch keine Ausgaben für Wohnen erfasst worden." });
                }
            }
        }
    }
}
