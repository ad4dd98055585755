using Finanzplaner.Kundenverwaltung;
using System;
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
            eingaben.SetzeBeitrag(this.ErmittleUebernahmeBeitrag(vorsorgeart));
        }
    }

    private DurchfuehrungswegErgebnis ErmittleSichtbaresErgebnis(DurchfuehrungswegErgebnis ergebnis, eVorsorgeart vorsorgeart)
    {
        // A result that is not visible is replaced; a visible one is returned unchanged.
        return ergebnis.Sichtbar != eVisibility.Visible ? LeeresErgebnis(vorsorgeart) : ergebnis;
    }

    /// <summary>
    /// Der Beitrag, der für den Durchführungsweg in die Eingaben übernommen wird: der
    /// durchschnittliche monatliche Bruttobeitrag seines Soll-Ergebnisses, also der Beitrag, mit
    /// dem dieser Weg allein die Versorgungslücke schließt.
    /// </summary>
    private double ErmittleUebernahmeBeitrag(eVorsorgeart vorsorgeart)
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
    private DurchfuehrungswegErgebnis LeeresErgebnis(eVorsorgeart vorsorgeart)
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

        BerechneVorschlaegeErgebnis ergebnis = BerechneVorschlaegeAb(probe, -1);
        if (ergebnis.Ignore || ergebnis.Deckungsluecke <= aktuelleDeckungsluecke)
        {
            erlaubt = false;
            return;
        }
        if (m_fall.SchichtenvergleichEingaben.Optimierungsvorgabe == eOptimierungsvorgabe.BruttoBeitrag
            && ergebnis.BruttoaufwandDurchschnitt > m_fall.SchichtenvergleichEingaben.OptimierungMaxBeitrag + 1)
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

    /// <summary>
    /// Schichtenvergleich: jeder aktive Durchführungsweg wird mit dem Bruttobeitrag aus seinen
    /// Eingaben für die Person der Zuordnung (bei einer Person der Kunde) allein gegen die Planung
    /// ohne neuen Vertrag gerechnet (Ist-Ergebnisse); bei Direktversicherung und U-Kasse mit der
    /// Kürzung der gesetzlichen Rente durch die Entgeltumwandlung. Nicht aktive Wege bleiben leer
    /// und unsichtbar. Ist die Planung noch nicht gerechnet (keine Jahre), wird sie zuerst gerechnet.
    /// </summary>
    public void BerechneSchichtenvergleich()
    {
        if (Ergebnis.Jahre.Count == 0)
        {
            Berechnen();
        }
        eZuordnung zuordnung = GetSchichtenvergleichZuordnung();
        Ergebnis.BasisRente = BerechneSchicht(eVorsorgeart.BasisRente, zuordnung, GetEingaben(eVorsorgeart.BasisRente).BruttoBeitrag);
        Ergebnis.Direktversicherung = BerechneSchicht(eVorsorgeart.DirektversicherungNach363, zuordnung, GetEingaben(eVorsorgeart.DirektversicherungNach363).BruttoBeitrag);
        Ergebnis.UKasse = BerechneSchicht(eVorsorgeart.UKasse, zuordnung, GetEingaben(eVorsorgeart.UKasse).BruttoBeitrag);
        Ergebnis.RiesterRente = BerechneSchicht(eVorsorgeart.RiesterRentePrivat, zuordnung, GetEingaben(eVorsorgeart.RiesterRentePrivat).BruttoBeitrag);
        Ergebnis.Leibrente = BerechneSchicht(eVorsorgeart.PrivateRentenversicherungKW, zuordnung, GetEingaben(eVorsorgeart.PrivateRentenversicherungKW).BruttoBeitrag);
        Ergebnis.InvestmentAuszahlplan = BerechneSchicht(eVorsorgeart.InvestmentAuszahlplan, zuordnung, GetEingaben(eVorsorgeart.InvestmentAuszahlplan).BruttoBeitrag);
    }

    /// <summary>
    /// Benötigte Bruttorenten (Soll-Ergebnisse): für jeden aktiven Durchführungsweg der kleinste
    /// Monatsbeitrag (auf 1 Euro genau), mit dem das Kapitalkonto in keinem Jahr der
    /// Entnahmephase negativ wird, mit der Rente, die er ergibt. Deckt die Planung die Lücke schon
    /// ohne Beitrag, ist das Soll-Ergebnis das mit Beitrag 0; ist sie bis zum größten geprüften
    /// Beitrag nicht zu decken (z. B. wegen des Höchstbeitrags), das mit diesem Beitrag.
    /// </summary>
    public void BerechneBenoetigteBruttoRenten()
    {
        if (Ergebnis.Jahre.Count == 0)
        {
            Berechnen();
        }
        eZuordnung zuordnung = GetSchichtenvergleichZuordnung();
        Ergebnis.BasisRenteSoll = BerechneSoll(eVorsorgeart.BasisRente, zuordnung);
        Ergebnis.DirektversicherungSoll = BerechneSoll(eVorsorgeart.DirektversicherungNach363, zuordnung);
        Ergebnis.UKasseSoll = BerechneSoll(eVorsorgeart.UKasse, zuordnung);
        Ergebnis.RiesterRenteSoll = BerechneSoll(eVorsorgeart.RiesterRentePrivat, zuordnung);
        Ergebnis.LeibrenteSoll = BerechneSoll(eVorsorgeart.PrivateRentenversicherungKW, zuordnung);
        Ergebnis.InvestmentAuszahlplanSoll = BerechneSoll(eVorsorgeart.InvestmentAuszahlplan, zuordnung);
    }

    /// <summary>
    /// Die Person, für die der Schichtenvergleich rechnet: bei zwei Personen die Zuordnung der
    /// Eingaben, sonst der Kunde.
    /// </summary>
    private eZuordnung GetSchichtenvergleichZuordnung()
    {
        return fall.AnzahlPersonen == 2 && fall.SchichtenvergleichEingaben.Zuordnung == eZuordnung.Partner ? eZuordnung.Partner : eZuordnung.Kunde;
    }

    /// <summary>
    /// Ein Durchführungsweg mit dem Beitrag beitrag allein gegen die Planung ohne neuen Vertrag;
    /// die Berechnung lässt die Vorsorgen des Ergebnisses, wie sie waren, so dass jeder Weg für
    /// sich gerechnet wird.
    /// </summary>
    private DurchfuehrungswegErgebnis BerechneSchicht(eVorsorgeart vorsorgeart, eZuordnung zuordnung, double beitrag)
    {
        if (!GetEingaben(vorsorgeart).Aktiv)
        {
            return LeeresErgebnis(vorsorgeart);
        }
        bool rentenkuerzung = vorsorgeart == eVorsorgeart.DirektversicherungNach363 || vorsorgeart == eVorsorgeart.UKasse;
        DurchfuehrungswegErgebnis ergebnis = BerechneDurchfuehrungsweg(vorsorgeart, zuordnung, beitrag, new List<Vorsorge>(), double.MinValue, true, 0, false, eZahlungsweise.Monat, rentenkuerzung);
        return ErmittleSichtbaresErgebnis(ergebnis, vorsorgeart);
    }

    private DurchfuehrungswegErgebnis BerechneSoll(eVorsorgeart vorsorgeart, eZuordnung zuordnung)
    {
        DurchfuehrungswegErgebnis ergebnis = BerechneSchicht(vorsorgeart, zuordnung, 0);
        if (!GetEingaben(vorsorgeart).Aktiv || !ergebnis.IsZero)
        {
            return ergebnis;
        }
        double unten = 0;
        double oben = 100;
        ergebnis = BerechneSchicht(vorsorgeart, zuordnung, oben);
        for (int i = 0; i < 8 && ergebnis.IsZero; i++)
        {
            unten = oben;
            oben *= 2;
            ergebnis = BerechneSchicht(vorsorgeart, zuordnung, oben);
        }
        if (ergebnis.IsZero)
        {
            return ergebnis;
        }
        while (oben - unten > 1)
        {
            double mitte = Math.Round((unten + oben) / 2, 2);
            DurchfuehrungswegErgebnis probe = BerechneSchicht(vorsorgeart, zuordnung, mitte);
            if (probe.IsZero)
            {
                unten = mitte;
            }
            else
            {
                oben = mitte;
                ergebnis = probe;
            }
        }
        return ergebnis;
    }

    /// <summary>
    /// Das Kapitalkonto (liquides Vermögen) eines Planungsjahres als Excel-Mappe: je Monat
    /// Netto-Saldo, gewünschte Kaufkraft, Ausgaben, Differenz und Wert des Kapitalkontos aus der
    /// Günstigerprüfung des Jahres, dazu die Buchungen des fiktiven Kapitalkontos der
    /// dargestellten Planung in diesem Jahr. Das Jahr wird in den Planungszeitraum gelegt.
    /// </summary>
    public byte[] ExportKapitalkonto2Excel(int jahr)
    {
        if (Ergebnis.Jahre.Count == 0)
        {
            Berechnen();
        }
        jahr = Math.Max(Ergebnis.ErstesJahr, Math.Min(jahr, Ergebnis.ErstesJahr + Ergebnis.Jahre.Count - 1));
        GuenstigerpruefungErgebnisse jahresErgebnis = Ergebnis.Jahre[jahr - Ergebnis.ErstesJahr];

        Finanzplaner.Allgemein.FipoDataTable monate = new Finanzplaner.Allgemein.FipoDataTable { TableName = "Kapitalkonto " + jahr };
        monate.Rows.Add("Monat", "Netto-Saldo", "gewünschte Kaufkraft", "Ausgaben", "Differenz", "Wert Kapitalkonto");
        for (int monat = 0; monat < 12; monat++)
        {
            monate.Rows.Add((monat + 1).ToString("00") + "." + jahr,
                jahresErgebnis.MonatsNettoSaldo[monat].toEuroString(),
                jahresErgebnis.GewuenschteKauftkraft[monat].toEuroString(),
                jahresErgebnis.MonatsAusgaben[monat].toEuroString(),
                (jahresErgebnis.MonatsNettoSaldo[monat] - jahresErgebnis.GewuenschteKauftkraft[monat]).toEuroString(),
                jahresErgebnis.MonatsKapitalKonto[monat].toEuroString());
        }

        Finanzplaner.Allgemein.FipoDataTable buchungen = new Finanzplaner.Allgemein.FipoDataTable { TableName = "Zahlungsstrom " + jahr };
        buchungen.Rows.Add("Datum", "Bemerkung", "Betrag", "Zinsen", "Kosten", "Steuern", "Kapital");
        ErgebnisRuhestandsplanung planung = Ergebnis.ErgebnisRuhestandsplanungAusgewaehlt ?? Ergebnis.ErgebnisRuhestandsplanung;
        foreach (Finanzplaner.Rechner.KapitalKontoZahlung zahlung in planung.kkZahlungstrom._zahlungen)
        {
            if (zahlung.Datum.Year == jahr)
            {
                buchungen.Rows.Add(zahlung.Datum.Month.ToString("00") + "." + zahlung.Datum.Year, zahlung.Bemerkung, zahlung.Betrag.toEuroString(),
                    zahlung.Zinsen.toEuroString(), zahlung.Kosten.toEuroString(), zahlung.Steuern.toEuroString(), zahlung.Kapital.toEuroString());
            }
        }
        return Finanzplaner.Allgemein.ExcelHelper.ExportDataTableToWorksheet(new List<Finanzplaner.Allgemein.FipoDataTable> { monate, buchungen });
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
        BerechneVorschlaegeAb(vorschlaege, -1);
    }

    /// <summary>
    /// Auszahlungsweise eines neuen Vorschlags: die des aktiven Vorschlags desselben
    /// Durchführungswegs und derselben Person aus dem Fall, sonst monatlich.
    /// </summary>
    private eZahlungsweise GetAuszahlungZahlweise(eVorsorgeart vorsorgeart, eZuordnung zuordnung)
    {
        foreach (Vorschlag v in m_fall.SchichtenvergleichEingaben.Vorschlaege)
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
        m_fall.EingabenRuhestandsplanung.SetAktuellesJahr(jahr);
        int index = jahr - Ergebnis.ErstesJahr;
        if (ergebnisSetzen && index >= 0 && index < Ergebnis.Jahre.Count)
        {
            Ergebnis.GpErgebnisse = Ergebnis.Jahre[index];
        }
    }
}
