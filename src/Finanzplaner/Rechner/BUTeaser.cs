/*
 * Computes a short income-protection summary for the person selected in a case: a monthly net
 * target from salary, then benefits and gaps for sick pay and for half and full reduced earning
 * capacity, each before and after changes. Berechnen sets the target first, then runs BerechneKG
 * and BerechneEWR, which drive a KrankengeldRechner and an ErwerbsminderungsRente in IstStand mode
 * and then NachAenderung mode. The results are copied into the shared Ergebnisse object. For each
 * scenario it also builds a tooltip table listing what the benefit is made of.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Finanzplaner.Rechner;

public class BUTeaser {
    Fall _Fall;
    private BUTeaserErgebnisse _Ergebnisse;

    public BUTeaser(Fall fall) {
        _Fall = fall;
        // Created up front so every detail object already exists when the calculation writes into
        // it.
        Ergebnisse = new BUTeaserErgebnisse();
    }

    public BUTeaserErgebnisse Ergebnisse {
        get { return _Ergebnisse; }
        set { _Ergebnisse = value; }
    }

    /// <summary>
    /// Runs the whole summary; call again after the case changes, since nothing is recomputed
    /// automatically.
    /// </summary>
    public void Berechnen() {
        Erwachsener erw = _Fall.GetPersonFromZuordnung();
        // The target must be set before both sub-calculations, because every gap is derived from
        // it. Math.Round uses round-half-to-even by default: 2345.6 becomes 2346, and 2346.5
        // becomes 2346.
        this.Ergebnisse.Versorgungsziel = Math.Round(erw.Gehaltsangaben.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen, 0);

        BerechneKG();
        BerechneEWR();
    }

    private void BerechneKG() {
        KrankengeldRechner krgeld = new KrankengeldRechner(_Fall);
        krgeld.Zuordnung = _Fall.Zuordnungen.EinzelrechnerZuordnung;
        krgeld.Berechnen(eBerechnungsmodus.IstStand);

        // If no months come back, Leistungen keeps its previous value (0 on a fresh object), so
        // the gap below equals the full target.
        if (krgeld.Ergebnis.Monate.Count > 0)
            Ergebnisse.Lohnfortzahlung.Leistungen = krgeld.Ergebnis.Monate[0].Lohnfortzahlung;
        Ergebnisse.Lohnfortzahlung.Versorgungsluecke = Ergebnisse.Versorgungsziel - Ergebnisse.Lohnfortzahlung.Leistungen;

        // Sick pay is taken from the third month (index 2), the sum of the statutory and private
        // amounts.
        if (krgeld.Ergebnis.Monate.Count > 0)
            Ergebnisse.Krankengeld.Leistungen = krgeld.Ergebnis.Monate[2].GesetzlichesKrankengeld +
                                                krgeld.Ergebnis.Monate[2].PrivatesKrankengeld;
        Ergebnisse.Krankengeld.Versorgungsluecke = Ergebnisse.Versorgungsziel - Ergebnisse.Krankengeld.Leistungen;

        // Zusammensetzung
        if (krgeld.Ergebnis.Monate.Count > 0) {
            Erwachsener erw = _Fall.GetPersonFromZuordnung();
            KrankengeldRechnerErgebnisDetail monatSpitze =
                krgeld.Ergebnis.Monate[erw.SVAngaben.KrankengeldAusgewaehlterMonat - 1];
            Ergebnisse.Krankengeld.Zusammensetzung = BildeZusammensetzung(monatSpitze);
        }

        // Optimierung
        krgeld.Berechnen(eBerechnungsmodus.NachAenderung);

        if (krgeld.Ergebnis.Monate.Count > 0)
            Ergebnisse.KrankengeldNachOptimierung.Leistungen = krgeld.Ergebnis.Monate[2].GesetzlichesKrankengeld +
                                                               krgeld.Ergebnis.Monate[2].PrivatesKrankengeld;
        Ergebnisse.KrankengeldNachOptimierung.Versorgungsluecke =
            Ergebnisse.Versorgungsziel - Ergebnisse.KrankengeldNachOptimierung.Leistungen;
    }

    private void BerechneEWR() {
        ErwerbsminderungsRente ewr = new ErwerbsminderungsRente(_Fall);
        ewr.Zuordnung = _Fall.Zuordnungen.EinzelrechnerZuordnung;
        // The gap for each lifetime scenario is measured against Lebensarbeitseinkommen, so it is
        // stored before those scenarios are built.
        ewr.Berechnen(false, false, true, eBerechnungsmodus.IstStand);
        
        Ergebnisse.Lebensarbeitseinkommen = ewr.Ergebnis.LebensarbeitseinkommenNetto;

        BildeEWRBerechnungsausgaben(ewr.Ergebnis.halbeEW, Ergebnisse.EWRHalb);
        BildeEWRBerechnungsausgaben(ewr.Ergebnis.volleEW, Ergebnisse.EWRVoll);

        BildeEWRBerechnungsausgaben(ewr.Ergebnis.VerlaufHalbeEM, Ergebnisse.LebensarbeitseinkommenEWRHalb);
        BildeEWRBerechnungsausgaben(ewr.Ergebnis.VerlaufVolleEM, Ergebnisse.LebensarbeitseinkommenEWRVoll);

        BildeEWRBerechnungsausgaben(ewr.Ergebnis.VerlaufBUOhneAnspruch,
                                    Ergebnisse.LebensarbeitseinkommenOhneGesetzlichenAnspruch);
        Ergebnisse.GruendeM = ewr.Ergebnis.GruendeM;
        Ergebnisse.GruendeW = ewr.Ergebnis.GruendeW;
         
        // Optimierung
        ewr.Berechnen(false, false, true, eBerechnungsmodus.NachAenderung);
        BildeEWRBerechnungsausgaben(ewr.Ergebnis.halbeEW, Ergebnisse.EWRHalbNachOptimierung);
        BildeEWRBerechnungsausgaben(ewr.Ergebnis.volleEW, Ergebnisse.EWRVollNachOptimierung);
    }

    /// <summary>
    /// Leistungen is the rounded sum of net pension, existing private cover and other income. A
    /// non-zero AbweichenderNettoBedarfTeaser that differs from the target replaces the target as
    /// the reference. For example, with a target of 2400, a deviation of 2000 and Leistungen of
    /// 1500, the gap is 500 instead of 900.
    /// </summary>
    private void BildeEWRBerechnungsausgaben(RentenErgebnisseDetails rentenVoll, BUTeaserErgebnisseDetails ergebnisteil) {
        ergebnisteil.Leistungen = Math.Round(rentenVoll.RenteNachSteuern + rentenVoll.VorhandenePrivateBUnachSteuern + rentenVoll.WeitereEinnahmen, 0);

        double Abweichung = _Fall.GetPersonFromZuordnung().VersorgungsstatusEingaben.AbweichenderNettoBedarfTeaser;

        ergebnisteil.Versorgungsluecke = Ergebnisse.Versorgungsziel - ergebnisteil.Leistungen;

        if (Abweichung != Ergebnisse.Versorgungsziel) {
            if (Abweichung != 0)
                ergebnisteil.Versorgungsluecke = Abweichung - ergebnisteil.Leistungen;
        }

        ergebnisteil.Zusammensetzung = BildeZusammensetzung(rentenVoll);
    }

    /// <summary>
    /// Uses the lifetime totals unrounded and measures the gap against lifetime net earnings rather
    /// than the monthly target.
    /// </summary>
    private void BildeEWRBerechnungsausgaben(ErwerbsminderungsRenteErgebnisseVerlauf verlauf, BUTeaserErgebnisseDetails ergebnisteil) {
        ergebnisteil.Leistungen = (verlauf.SummeGesetzlich + verlauf.SummePrivat + verlauf.SummeWeitereEinnahmen);
        ergebnisteil.Versorgungsluecke = Ergebnisse.Lebensarbeitseinkommen - ergebnisteil.Leistungen;
        ergebnisteil.Zusammensetzung = BildeZusammensetzung(verlauf);
    }

    /// <summary>
    /// Rows come from the statutory, private-contract and other-income lists, in that order. The
    /// footer has an empty label and the monthly and yearly sums of all rows.
    /// </summary>
    private TooltipTableObject BildeZusammensetzung(RentenErgebnisseDetails Details) {
        TooltipTableObject tabelle = new TooltipTableObject {
            HeaderDefs = new List<String> { "Beschreibung",
                "MonatswertNetto", "JahreswertNetto" }
        };
        tabelle.ContentDefs = new ArrayList();

        double SummeMonat = 0;
        double SummeJahr = 0;

        foreach (var zeile in Details.GesetzlicheAnspruecheListe) {
            tabelle.ContentDefs.Add(new ValueTuple<String, String, String>(zeile.Beschreibung, zeile.MonatswertNetto.toEuroString(), zeile.JahreswertNetto.toEuroString()));
            SummeMonat += zeile.MonatswertNetto;
            SummeJahr += zeile.JahreswertNetto;
        }

        foreach (var zeile in Details.VorhandenePrivateVerträgeListe) {
            tabelle.ContentDefs.Add(new ValueTuple<String, String, String>(zeile.Beschreibung, zeile.MonatswertNetto.toEuroString(), zeile.JahreswertNetto.toEuroString()));
            SummeMonat += zeile.MonatswertNetto;
            SummeJahr += zeile.JahreswertNetto;
        }

        foreach (var zeile in Details.WeitereEinnahmenListe) {
            tabelle.ContentDefs.Add(new ValueTuple<String, String, String>(zeile.Beschreibung, zeile.MonatswertNetto.toEuroString(), zeile.JahreswertNetto.toEuroString()));
            SummeMonat += zeile.MonatswertNetto;
            SummeJahr += zeile.JahreswertNetto;
        }

        tabelle.FooterDefs = new ArrayList() {
            new ValueTuple<String, String, String>("", SummeMonat.toEuroString(), SummeJahr.toEuroString())
        };

        return tabelle;
    }

    /// <summary>
    /// Two-column table of lifetime totals. Non-positive amounts get no row but still count toward
    /// the footer sum.
    /// </summary>
    private TooltipTableObject BildeZusammensetzung(ErwerbsminderungsRenteErgebnisseVerlauf verlauf) {
        TooltipTableObject tabelle = new TooltipTableObject {
            HeaderDefs = new List<String> { "Beschreibung",
                "JahreswertNetto" }
        };
        tabelle.ContentDefs = new ArrayList();

        BildeZeileZusammensetzung("Volle Erwerbsminderungsrente", verlauf.SummeGesetzlich, tabelle, true);
        BildeZeileZusammensetzung("Private Rente (voll)", verlauf.SummePrivat, tabelle, true);
        BildeZeileZusammensetzung("weitere Einnahmen", verlauf.SummeWeitereEinnahmen, tabelle, true);

        var summe = verlauf.SummeGesetzlich + verlauf.SummePrivat + verlauf.SummeWeitereEinnahmen;

        tabelle.FooterDefs = new ArrayList() {
                    new ValueTuple<String, String>("", summe.toEuroString())
                };
        return tabelle;
    }

    /// <summary>
    /// Annual values are the monthly values times 12, so a payment of 1000 shows as 12000 per year.
    /// </summary>
    private TooltipTableObject BildeZusammensetzung(KrankengeldRechnerErgebnisDetail Details) {

        TooltipTableObject tabelle = new TooltipTableObject {
            HeaderDefs = new List<String> { "Beschreibung",
                "MonatswertNetto", "JahreswertNetto" }
        };
        tabelle.ContentDefs = new ArrayList();

        BildeZeileZusammensetzung("Lohnfortzahlung", Details.Lohnfortzahlung, tabelle);
        BildeZeileZusammensetzung("gesetzliches Krankengeld", Details.GesetzlichesKrankengeld, tabelle);
        BildeZeileZusammensetzung("privates Krankentagegeld", Details.PrivatesKrankengeld, tabelle);

        var summeMonat = Details.Lohnfortzahlung + Details.GesetzlichesKrankengeld + Details.PrivatesKrankengeld;
        var summeJahr = Details.Lohnfortzahlung * 12 + Details.GesetzlichesKrankengeld * 12 + Details.PrivatesKrankengeld * 12;

        tabelle.FooterDefs = new ArrayList() {
                    new ValueTuple<String, String, String>("", summeMonat.toEuroString(), summeJahr.toEuroString())
                };
        return tabelle;
    }

    /// <summary>
    /// Only positive amounts produce a row. einzeiligen switches to a two-column row without the
    /// yearly value.
    /// </summary>
    private void BildeZeileZusammensetzung(String beschreibung, double hoehe, TooltipTableObject tabelle, Boolean einzeiligen = false) {
        if (hoehe > 0) {
            if (!einzeiligen)
                tabelle.ContentDefs.Add(new ValueTuple<String, String, String>(beschreibung, hoehe.toEuroString(), (hoehe * 12).toEuroString()));
            else {
                var ret = tabelle.ContentDefs.Add(new ValueTuple<String, String>(beschreibung, hoehe.toEuroString()));
            }
        }
    }

}
