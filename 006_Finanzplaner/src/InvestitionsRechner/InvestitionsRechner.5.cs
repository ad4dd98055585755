using Finanzplaner.Kundenverwaltung;
using System.Collections.Generic;
using FinanzplanerWPF.Common.Hilfsklassen;
#nullable disable
namespace Finanzplaner.InvestitionsRechner;

public sealed partial class InvestitionsRechner
{
    private void SetzeBeitragFallsAktiv(
      DurchfuehrungswegEingaben eingaben,
      eVorsorgeart vorsorgeart)
    {
        // Inactive inputs keep their current contribution, and A is never evaluated for them.
        if (eingaben.Aktiv)
        {
            eingaben.SetzeBeitrag(this.A(vorsorgeart));
        }
    }

    private DurchfuehrungswegErgebnis ErmittleSichtbaresErgebnis(DurchfuehrungswegErgebnis ergebnis, eVorsorgeart vorsorgeart)
    {
        // A result that is not visible is replaced; a visible one is returned unchanged.
        return ergebnis.Sichtbar != eVisibility.Visible ? llc(vorsorgeart) : ergebnis;
    }

    /// <summary>
    /// Der Beitrag, der für den Durchführungsweg in die Eingaben übernommen wird: der
    /// durchschnittliche monatliche Bruttobeitrag seines Soll-Ergebnisses, also der Beitrag, mit
    /// dem dieser Weg allein die Versorgungslücke schließt.
    /// </summary>
    private double A(eVorsorgeart vorsorgeart)
    {
        return GetSollErgebnis(vorsorgeart).BruttoBeitrag;
    }

    /// <summary>
    /// Das Soll-Ergebnis eines Durchführungswegs; die Wege ohne eigenes Ergebnis zählen wie in
    /// BerechneDurchfuehrungsweg zum Investment-Auszahlplan.
    /// </summary>
    private DurchfuehrungswegErgebnis GetSollErgebnis(eVorsorgeart vorsorgeart)
    {
        switch (vorsorgeart)
        {
            case eVorsorgeart.BasisRente:
                return Ergebnis.BasisRenteSoll;
            case eVorsorgeart.DirektversicherungNach363:
                return Ergebnis.DirektversicherungSoll;
            case eVorsorgeart.UKasse:
                return Ergebnis.UKasseSoll;
            case eVorsorgeart.RiesterRentePrivat:
                return Ergebnis.RiesterRenteSoll;
            case eVorsorgeart.PrivateRentenversicherungKW:
                return Ergebnis.LeibrenteSoll;
            default:
                return Ergebnis.InvestmentAuszahlplanSoll;
        }
    }

    /// <summary>
    /// Die Eingaben (Konditionen) eines Durchführungswegs im Schichtenvergleich des Falls, mit
    /// derselben Zuordnung wie in BerechneDurchfuehrungsweg.
    /// </summary>
    private DurchfuehrungswegEingaben GetEingaben(eVorsorgeart vorsorgeart)
    {
        switch (vorsorgeart)
        {
            case eVorsorgeart.BasisRente:
                return fall.SchichtenvergleichEingaben.BasisRente;
            case eVorsorgeart.DirektversicherungNach363:
                return fall.SchichtenvergleichEingaben.Direktversicherung;
            case eVorsorgeart.UKasse:
                return fall.SchichtenvergleichEingaben.UKasse;
            case eVorsorgeart.RiesterRentePrivat:
                return fall.SchichtenvergleichEingaben.RiesterRente;
            case eVorsorgeart.PrivateRentenversicherungKW:
                return fall.SchichtenvergleichEingaben.Leibrente;
            default:
                return fall.SchichtenvergleichEingaben.InvestmentAuszahlplan;
        }
    }

    /// <summary>
    /// Ein leeres Ergebnis des Durchführungswegs für die gewählte Person: ohne Jahre und Beträge,
    /// nicht sichtbar, mit den Konditionen (Renditen und Kosten) aus den Eingaben des Wegs, so
    /// dass ein ausgeblendeter Weg keine Werte einer früheren Berechnung mehr zeigt.
    /// </summary>
    private DurchfuehrungswegErgebnis llc(eVorsorgeart vorsorgeart)
    {
        DurchfuehrungswegErgebnis ergebnis = new DurchfuehrungswegErgebnis
        {
            Vorsorgeart = vorsorgeart,
            Zudordnung = fall.SchichtenvergleichEingaben.Zuordnung,
        };
        UebernehmeKonditionen(fall.SchichtenvergleichEingaben.Systemvergleich.Aktiv ? fall.SchichtenvergleichEingaben.Systemvergleich : GetEingaben(vorsorgeart), ref ergebnis);
        ergebnis.Sichtbar = eVisibility.Collapsed;
        return ergebnis;
    }

    private static void UebernehmeRenditen(DurchfuehrungswegEingaben eingaben, DurchfuehrungswegErgebnis ergebnis)
    {
        // Any rates the result already held are overwritten.
        ergebnis.RenditeAnsparphase = eingaben.RenditeAnsparphase;
        ergebnis.RenditeEntnahmephase = eingaben.RenditeEntnahmephase;
        ergebnis.DynamikInDerVerrentungsphase = eingaben.DynamikInDerVerrentungsphase;
    }

    /// <summary>
    /// Übernimmt die Konditionen eines Durchführungswegs (Renditen und Kosten) in sein Ergebnis.
    /// </summary>
    private static void UebernehmeKonditionen(DurchfuehrungswegEingaben eingaben, ref DurchfuehrungswegErgebnis ergebnis)
    {
        UebernehmeRenditen(eingaben, ergebnis);
        ergebnis.Abschlusskosten = eingaben.Abschlusskosten;
        ergebnis.AbschlusskostenDauer = eingaben.AbschlusskostenDauer;
        ergebnis.Ausgabeaufschlag = eingaben.Ausgabeaufschlag;
        ergebnis.LaufendeKosten = eingaben.LaufendeKosten;
        ergebnis.StueckKosten = eingaben.StueckKosten;
        ergebnis.LaufendeKostenAuszahlung = eingaben.LaufendeKostenAuszahlung;
        ergebnis.StueckKostenAuszahlung = eingaben.StueckKostenAuszahlung;
    }

    /// <summary>
    /// Probiert einen Schritt der Optimierung: addWert mehr Monatsbeitrag für den
    /// Durchführungsweg vorsorgeart der Person zuordnung, auf den aktiven Vorschlag desselben Wegs,
    /// derselben Person und Auszahlungsweise oder als neuer Vorschlag mit dem Arbeitgeberanteil
    /// minBeitragAG. Die Vorschläge werden mit dem Schritt auf Kopien neu gerechnet; va bleibt
    /// unverändert. Ist der Wert der Deckungslücke mit dem Schritt höher (die Lücke also kleiner)
    /// als bei allen bisherigen Kandidaten dieser Runde, wird er der beste Kandidat: Deckungslücke, Aufwand, kleinster
    /// Kapitalkontostand, IsZero, Weg und Person werden übernommen. Der Weg wird für die Person
    /// geschlossen (erlaubt = false), wenn der Schritt das liquide Vermögen vor Rentenbeginn
    /// aufzehrt, die Deckungslücke nicht verkleinert oder in der Brutto-Vorgabe das Budget
    /// übersteigt.
    /// </summary>
    private void GetVorschlagNeu(eVorsorgeart vorsorgeart, eZuordnung zuordnung, double addWert, double minBeitragAG, List<Vorschlag> va,
        ref double besteDeckungsluecke, ref double deckungsluecke, double lastBelN, ref bool isTargetLastEqualsZero, ref eVorsorgeart bestVsgArt,
        double aktuelleDeckungsluecke, ref double belastungNetto, ref double belastungBrutto, ref eZuordnung bestZuordnung, ref bool erlaubt,
        ref double kleinsterWertKapitalkonto)
    {
        if (!erlaubt || addWert <= 0)
        {
            return;
        }

        eZahlungsweise zahlweise = GetAuszahlungZahlweise(vorsorgeart, zuordnung);
        List<Vorschlag> probe = new List<Vorschlag>(va.Count + 1);
        bool ergaenzt = false;
        foreach (Vorschlag v in va)
        {
            Vorschlag kopie = new Vorschlag(v.Beschreibung, v.Vorsorgeart, v.Zuordnung, v.Beitrag, v.BeitragAG, v.AuszahlungZahlweise) { Aktiv = v.Aktiv, Rente = v.Rente };
            if (!ergaenzt && v.Aktiv && v.Vorsorgeart == vorsorgeart && v.Zuordnung == zuordnung && v.AuszahlungZahlweise == zahlweise)
            {
                kopie.Beitrag += addWert;
                ergaenzt = true;
            }
            probe.Add(kopie);
        }
        if (!ergaenzt)
        {
            probe.Add(new Vorschlag(string.Empty, vorsorgeart, zuordnung, addWert, minBeitragAG, zahlweise));
        }

        BerechneVorschlaegeErgebnis ergebnis = A(probe, -1);
        if (ergebnis.Ignore || ergebnis.Deckungsluecke <= aktuelleDeckungsluecke)
        {
            erlaubt = false;
            return;
        }
        if (fgo.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.BruttoBeitrag
            && ergebnis.BruttoaufwandDurchschnitt > fgo.SchichtenvergleichEingaben.OptimierungMaxBeitrag + 1)
        {
            erlaubt = false;
            return;
        }

        if (ergebnis.Deckungsluecke > besteDeckungsluecke)
        {
            besteDeckungsluecke = ergebnis.Deckungsluecke;
            deckungsluecke = ergebnis.Deckungsluecke;
            isTargetLastEqualsZero = ergebnis.IsZero;
            bestVsgArt = vorsorgeart;
            bestZuordnung = zuordnung;
            belastungNetto = ergebnis.NettoaufwandDurchschnitt;
            belastungBrutto = ergebnis.BruttoaufwandDurchschnitt;
            kleinsterWertKapitalkonto = ergebnis.KleinsterWertKapitalKonto;
        }
    }

    public delegate void OptimierungHandler(double wert);

    /// <summary>
    /// Meldet nach jeder Runde der Optimierung den Fortschritt in Prozent (0 bis 100).
    /// </summary>
    public event OptimierungHandler OptimierungsDurchlauf;

    /// <summary>
    /// Rechnet alle Vorschläge neu, so dass ihre Ergebnisse (Beitrag, Rente) zum Stand der
    /// Vorschläge passen, bevor sie gegen die Mindestbeiträge geprüft werden.
    /// </summary>
    private void OptimierungDurchlaufHintergrund(List<Vorschlag> vorschlaege)
    {
        A(vorschlaege, -1);
    }

    /// <summary>
    /// Auszahlungsweise eines neuen Vorschlags: die des aktiven Vorschlags desselben
    /// Durchführungswegs und derselben Person aus dem Fall, sonst monatlich.
    /// </summary>
    private eZahlungsweise GetAuszahlungZahlweise(eVorsorgeart vorsorgeart, eZuordnung zuordnung)
    {
        foreach (Vorschlag v in fgo.SchichtenvergleichEingaben.Vorschlaege)
        {
            if (v.Aktiv && v.Vorsorgeart == vorsorgeart && v.Zuordnung == zuordnung)
            {
                return v.AuszahlungZahlweise;
            }
        }
        return eZahlungsweise.Monat;
    }

    /// <summary>
    /// Selects the planning year shown: clamped into the planning span and kept in the inputs;
    /// with ergebnisSetzen the Günstigerprüfung of that year becomes the result's current one.
    /// </summary>
    public void SetAktuellesJahr(int jahr, bool ergebnisSetzen)
    {
        if (jahr > Ergebnis.LetztesJahr)
        {
            jahr = Ergebnis.LetztesJahr;
        }
        if (jahr < Ergebnis.ErstesJahr)
        {
            jahr = Ergebnis.ErstesJahr;
        }
        fgo.EingabenRuhestandsplanung.SetAktuellesJahr(jahr);
        int index = jahr - Ergebnis.ErstesJahr;
        if (ergebnisSetzen && index >= 0 && index < Ergebnis.Jahre.Count)
        {
            Ergebnis.GpErgebnisse = Ergebnis.Jahre[index];
        }
    }
}
