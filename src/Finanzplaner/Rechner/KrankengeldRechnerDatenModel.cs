/*
 * Copies the inputs the sickness-cover calculation needs from one person of a case into plain
 * fields; Laden assigns every one of them on each call.
 */
using System;

namespace Finanzplaner.Rechner;

internal sealed class KrankengeldRechnerDatenModel
{
    /// <summary>
    /// Only this field has a non-default value before Laden runs; the others start at 0 or the
    /// default DateTime.
    /// </summary>
    public KVIntern Krankenversicherung = new();

    public DateTime Prognosedatum;

    public double NettoGehalt;

    public double Bruttogehalt;

    public eBerufsgruppe Berufsgruppe;

    public eBundesland Bundesland;

    public double VorhandenesKrankentagegeld;

    public double EinmalzahlungKTG;

    public double SVPflichtigesBruttogehalt;

    /// <summary>
    /// Anything other than Kunde loads the partner's data. The existing daily cover is taken in
    /// the given mode (current state unless told otherwise).
    /// </summary>
    public void Laden(Kundenverwaltung.Fall fall, eZuordnung zuordnung, eBerechnungsmodus modus = eBerechnungsmodus.IstStand)
    {
        var erwachsener = zuordnung == eZuordnung.Kunde ? fall.Kunde : fall.Partner;
        Prognosedatum = erwachsener.Prognosedatum;
        NettoGehalt = erwachsener.Gehaltsangaben.NettoGehalt;
        Bruttogehalt = erwachsener.Gehaltsangaben.Ergebnisse.Bruttogehalt_ohne_Sonderzahlungen;
        Berufsgruppe = erwachsener.Berufsgruppe;
        Bundesland = erwachsener.Bundesland;
        // The existing daily cover comes from a separate KrankenTageGelder calculation run for the
        // same person and mode, and only its LeistungenKrankengeld1 value is kept.
        Kundenverwaltung.KrankenTageGelder krankenTageGelder = new();
        krankenTageGelder.Berechnen(fall, zuordnung, modus);
        VorhandenesKrankentagegeld = krankenTageGelder.LeistungenKrankengeld1;
        EinmalzahlungKTG = erwachsener.SVAngaben.EinmalzahlungKTG;
        SVPflichtigesBruttogehalt = erwachsener.Gehaltsangaben.Ergebnisse.SV_pflichtigesBruttogehalt;
        // The calculator reads the insurance type, the PKV contribution and the PV-related flags
        // from this converted form.
        Krankenversicherung = erwachsener.Krankenversicherung.ToKVIntern();
    }
}
