/*
 * Maps seventeen monthly household expense items between this exchange object and the core
 * BedarfLiquiditaet object, in both directions. Each property holds one
 * BedarfLiquiditaetZahlung3P_V3 and does its own conversion, so the methods here only pair each
 * item with the core member of the same name. The one exception is Konsum, which pairs with
 * SummeAusgabenKosum. ConvertToKern writes into an existing core object and skips items that are
 * null. ConvertFromKern overwrites every item on this instance with a new, filled one and returns
 * the same instance. Both methods pass the one Fall_3PHelper to every item unchanged.
 */
#region


using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Kundenverwaltung;

#endregion

#pragma warning disable IDE1006 // Wrong naming style

namespace Finanzplaner.Daten3P.V3;

/// <summary>
/// The class declares conversion contracts in both directions, each with and without a
/// Fall_3PHelper type argument. The two methods below are the overloads that take the helper. Any
/// item added to the class has to be wired into both methods, or it will not take part in
/// conversion.
/// </summary>
public sealed class Haushaltsausgaben3P_V3 : IConvertibleToKern<BedarfLiquiditaet>, IConvertibleToKern<BedarfLiquiditaet, Fall_3PHelper>, IConvertibleFromKern<BedarfLiquiditaet, Haushaltsausgaben3P_V3>, IConvertibleFromKern<BedarfLiquiditaet, Haushaltsausgaben3P_V3, Fall_3PHelper>
{
    #region Properties

    /// <summary>
    /// Every item carries the same attribute pattern. NameGUI is the label, and PfadGUI is the
    /// screen path whose last segment groups the items into housing, consumption, health insurance
    /// and other expenses. DatenTyp names the exchange type without the version suffix.
    /// UseForComparisonMIRINIA is set on all items, so a new item should set it too if it is meant to
    /// be compared the same way.
    /// </summary>
    [Fall3PProp(
        NameGUI = "Wohnen (Miete / Eigenheimfinanzierung)",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Wohnen",
        Kommentar = "Die Wohnkosten (Miete/Eigenheimfinanzierung).", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Wohnen { get; set; }

    /// <summary>
    /// This item has the same PfadGUI as Wohnen, so the two form the housing group. Changing either
    /// path string would split them into separate groups.
    /// </summary>
    [Fall3PProp(
        NameGUI = "Nebenkosten Wohnen (inkl. Strom, Wasser, ...)",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Wohnen",
        Kommentar = "Die Wohnnebenkosten (Strom, Wasser, ...).", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Nebenkosten { get; set; }

    /// <summary>
    /// This item opens the consumption group. Mobilitaet, Urlaub, Hobbys and
    /// LebenshaltungskostenKinder share its exact path.
    /// </summary>
    [Fall3PProp(
        NameGUI = "Lebenshaltungskosten Selbst (Lebensmittel, Kleidung, Gesundheit, ...)",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
        Kommentar = "Die allgemeinen Lebenshaltungskosten (Lebensmittel, Kleidung, Gesundheit, ...).", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 LebenshaltungskostenSelbst { get; set; }

    [Fall3PProp(
        NameGUI = "Lebenshaltungskosten Kinder",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
        Kommentar = "Die Lebenshaltungskosten für die Kinder.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 LebenshaltungskostenKinder { get; set; }

    [Fall3PProp(
        NameGUI = "Mobilität (KFZ, Fahrkarten, KFZ-Versicherung, ...)",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
        Kommentar = "Alle Kosten zum Thema Mobilität (KFZ, Fahrkarten, KFZ-Versicherung, ...).", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Mobilitaet { get; set; }

    /// <summary>
    /// This is the only item whose path ends in the health insurance segment, so it forms that
    /// group on its own.
    /// </summary>
    [Fall3PProp(NameGUI = "Zusätzliche Krankenversicherungskosten",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Krankenversicherung",
        Kommentar = "Die zusätzlichen Krankenversicherungskosten.",
        DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Krankenversicherungskosten { get; set; }

    [Fall3PProp(NameGUI = "Urlaub",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
        Kommentar = "Die üblichen Ausgaben im Zusammenhang mit Urlaub.",
        DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Urlaub { get; set; }

    [Fall3PProp(NameGUI = "Hobbys",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
        Kommentar = "Die Kosten für Hobbys.",
        DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Hobbys { get; set; }

    /// <summary>
    /// This is the first of the items whose path ends in "Sonstige Ausgaben". Every property
    /// declared after it uses that same path, including Konsum.
    /// </summary>
    [Fall3PProp(
        NameGUI = "Ansparraten kurz- bis mittelfristig",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
        Kommentar = "Die Ausgaben für kurz- und mittelfristige Sparprozesse.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 AnsparratenKurzMittelfristig { get; set; }

    [Fall3PProp(
        NameGUI = "Ansparraten Altersvorsorge",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
        Kommentar = "die monatliche durchschnittlichen Beiträge für die Altersvorsorgeversicherungen.",
        DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 AnsparratenAltersvorsorge { get; set; }

    /// <summary>
    /// Here this item comes before Sachversicherungen. In both conversion methods it is handled
    /// after Personenversicherungen instead, so declaration order and call order do not match.
    /// </summary>
    [Fall3PProp(
        NameGUI = "Unterhaltsverpflichtungen",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
        Kommentar = "Unterhaltsverpflichtungen",
        DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Unterhaltsverpflichtungen { get; set; }


    [Fall3PProp(
        NameGUI = "Sachversicherungen",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
        Kommentar = "Alle Beiträge zu Sach- und Haftpflichtversicherungen.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Sachversicherungen { get; set; }

    [Fall3PProp(
        NameGUI = "Personenversicherungen",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
        Kommentar = "Alle Beiträge zu Personenversicherungen.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Personenversicherungen { get; set; }

    [Fall3PProp(
        NameGUI = "Sonstige Raten für Darlehen oder Belastungen",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
        Kommentar = "Alle Zahlungen zur Tilgung von Krediten und anderen Verbindlichkeiten.",
        DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 DarlehenVerbindlichkeiten { get; set; }

    [Fall3PProp(
        NameGUI = "Bewirtschaftungskosten Fremdgenutzte Immobilie",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
        Kommentar = "Die Bewirtschaftungskosten von fremdgenutzten Immobilien.",
        DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 BewirtschaftungskostenFremdgenutzteImmobilie { get; set; }

    /// <summary>
    /// Although it is named Konsum, this item is grouped under "Sonstige Ausgaben" and not
    /// "Ausgaben Konsum". In both methods it pairs with the core member SummeAusgabenKosum, not
    /// with a member of the same name.
    /// </summary>
    [Fall3PProp(NameGUI = "Konsumausgaben",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
        Kommentar = "Konsumausgaben",
        DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 Konsum { get; set; }

    /// <summary>
    /// This is the last item. It is also the last one handled in both conversion methods.
    /// </summary>
    [Fall3PProp(NameGUI = "Sonstige regelmäßigen Ausgaben",
        PfadGUI =
            "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
        Kommentar = "Alle weiteren regelmäßigen Ausgaben.",
        DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
    public BedarfLiquiditaetZahlung3P_V3 SonstigeAusgaben { get; set; }

    #endregion //-- Properties --

    #region Methods

    /// <summary>Konvertiert von einer Helper3P-Klasse zur Kern-Klasse. </summary>
    /// <param name="bedarfLiquiditaet">Zielobjekt</param>
    /// <param name="helper">Konverter3PHelper</param>
    public void ConvertToKern(
        BedarfLiquiditaet bedarfLiquiditaet,
        Fall_3PHelper helper)
    {
        // With no target object, the method returns at once. It does not signal an error, and no
        // item is visited.
        if (bedarfLiquiditaet is null)
        {
            return;
        }

        // The null-conditional call skips an item that is null, and in that case the argument is
        // not evaluated either. The matching core member then keeps whatever value it already had
        // and is not cleared. For example, if only Wohnen and Urlaub are set, only those two core
        // members are written.
        this.Wohnen?.ConvertToKern(bedarfLiquiditaet.Wohnen, helper);
        this.Nebenkosten?.ConvertToKern(bedarfLiquiditaet.Nebenkosten, helper);
        this.LebenshaltungskostenSelbst?.ConvertToKern(bedarfLiquiditaet.LebenshaltungskostenSelbst, helper);
        this.LebenshaltungskostenKinder?.ConvertToKern(bedarfLiquiditaet.LebenshaltungskostenKinder, helper);
        this.Mobilitaet?.ConvertToKern(bedarfLiquiditaet.Mobilitaet, helper);
        this.Krankenversicherungskosten?.ConvertToKern(bedarfLiquiditaet.Krankenversicherungskosten, helper);
        this.Urlaub?.ConvertToKern(bedarfLiquiditaet.Urlaub, helper);
        this.Hobbys?.ConvertToKern(bedarfLiquiditaet.Hobbys, helper);
        // Each call is independent of the others except for the shared helper. The helper is
        // handed to every item in this fixed order.
        this.AnsparratenKurzMittelfristig?.ConvertToKern(bedarfLiquiditaet.AnsparratenKurzMittelfristig, helper);
        this.AnsparratenAltersvorsorge?.ConvertToKern(bedarfLiquiditaet.AnsparratenAltersvorsorge, helper);
        this.Sachversicherungen?.ConvertToKern(bedarfLiquiditaet.Sachversicherungen, helper);
        this.Personenversicherungen?.ConvertToKern(bedarfLiquiditaet.Personenversicherungen, helper);
        this.Unterhaltsverpflichtungen?.ConvertToKern(bedarfLiquiditaet.Unterhaltsverpflichtungen, helper);
        this.DarlehenVerbindlichkeiten?.ConvertToKern(bedarfLiquiditaet.DarlehenVerbindlichkeiten, helper);
        this.BewirtschaftungskostenFremdgenutzteImmobilie?.ConvertToKern(bedarfLiquiditaet.BewirtschaftungskostenFremdgenutzteImmobilie, helper);
        // Konsum is written into SummeAusgabenKosum. This is the only pairing in which the names
        // differ.
        this.Konsum?.ConvertToKern(bedarfLiquiditaet.SummeAusgabenKosum, helper);
        this.SonstigeAusgaben?.ConvertToKern(bedarfLiquiditaet.SonstigeAusgaben, helper);
    }

    /// <summary>Konvertiert von der Kern-Klasse zu einer Helper3P-Klasse </summary>
    /// <param name="bedarfLiquiditaet">Das Quellobjekt</param>
    /// <param name="helper">Konverter3PHelper</param>
    public Haushaltsausgaben3P_V3 ConvertFromKern(BedarfLiquiditaet bedarfLiquiditaet, Fall_3PHelper helper)
    {
        // For a null source, the method returns null and leaves the current items on this instance
        // unchanged. A caller has to check the result before using it.
        if (bedarfLiquiditaet is null)
        {
            return null;
        }

        // Every item is replaced with a new instance before any values are read. Values left over
        // from an earlier call on this object are therefore discarded, not merged. After this
        // block, none of the seventeen properties is null, whatever the source contains.
        this.Wohnen = new BedarfLiquiditaetZahlung3P_V3();
        this.Nebenkosten = new BedarfLiquiditaetZahlung3P_V3();
        this.LebenshaltungskostenSelbst = new BedarfLiquiditaetZahlung3P_V3();
        this.LebenshaltungskostenKinder = new BedarfLiquiditaetZahlung3P_V3();
        this.Mobilitaet = new BedarfLiquiditaetZahlung3P_V3();
        this.Krankenversicherungskosten = new BedarfLiquiditaetZahlung3P_V3();
        this.Urlaub = new BedarfLiquiditaetZahlung3P_V3();
        this.Hobbys = new BedarfLiquiditaetZahlung3P_V3();
        this.AnsparratenKurzMittelfristig = new BedarfLiquiditaetZahlung3P_V3();
        this.AnsparratenAltersvorsorge = new BedarfLiquiditaetZahlung3P_V3();
        this.Sachversicherungen = new BedarfLiquiditaetZahlung3P_V3();
        this.Personenversicherungen = new BedarfLiquiditaetZahlung3P_V3();
        // The new instances are created in the same order as the calls that fill them below. That
        // order differs from the declaration order for Unterhaltsverpflichtungen.
        this.Unterhaltsverpflichtungen = new BedarfLiquiditaetZahlung3P_V3();
        this.DarlehenVerbindlichkeiten = new BedarfLiquiditaetZahlung3P_V3();
        this.BewirtschaftungskostenFremdgenutzteImmobilie = new BedarfLiquiditaetZahlung3P_V3();
        this.Konsum = new BedarfLiquiditaetZahlung3P_V3();
        this.SonstigeAusgaben = new BedarfLiquiditaetZahlung3P_V3();

        // Each new item is filled from the core member with the same name. The return value of the
        // item's ConvertFromKern is not used. Only what that call writes into the instance created
        // above ends up in this object.
        this.Wohnen.ConvertFromKern(bedarfLiquiditaet.Wohnen, helper);
        this.Nebenkosten.ConvertFromKern(bedarfLiquiditaet.Nebenkosten, helper);
        this.LebenshaltungskostenSelbst.ConvertFromKern(bedarfLiquiditaet.LebenshaltungskostenSelbst, helper);
        this.LebenshaltungskostenKinder.ConvertFromKern(bedarfLiquiditaet.LebenshaltungskostenKinder, helper);
        this.Mobilitaet.ConvertFromKern(bedarfLiquiditaet.Mobilitaet, helper);
        this.Krankenversicherungskosten.ConvertFromKern(bedarfLiquiditaet.Krankenversicherungskosten, helper);
        this.Urlaub.ConvertFromKern(bedarfLiquiditaet.Urlaub, helper);
        this.Hobbys.ConvertFromKern(bedarfLiquiditaet.Hobbys, helper);
        // Both savings items, short to medium term and retirement, are filled here from their own
        // core members. They stay separate and are not combined.
        this.AnsparratenKurzMittelfristig.ConvertFromKern(bedarfLiquiditaet.AnsparratenKurzMittelfristig, helper);
        this.AnsparratenAltersvorsorge.ConvertFromKern(bedarfLiquiditaet.AnsparratenAltersvorsorge, helper);
        this.Sachversicherungen.ConvertFromKern(bedarfLiquiditaet.Sachversicherungen, helper);
        this.Personenversicherungen.ConvertFromKern(bedarfLiquiditaet.Personenversicherungen, helper);
        this.Unterhaltsverpflichtungen.ConvertFromKern(bedarfLiquiditaet.Unterhaltsverpflichtungen, helper);
        this.DarlehenVerbindlichkeiten.ConvertFromKern(bedarfLiquiditaet.DarlehenVerbindlichkeiten, helper);
        this.BewirtschaftungskostenFremdgenutzteImmobilie.ConvertFromKern(bedarfLiquiditaet.BewirtschaftungskostenFremdgenutzteImmobilie, helper);
        // Konsum is filled from SummeAusgabenKosum, which mirrors the pairing used in
        // ConvertToKern.
        this.Konsum.ConvertFromKern(bedarfLiquiditaet.SummeAusgabenKosum, helper);
        this.SonstigeAusgaben.ConvertFromKern(bedarfLiquiditaet.SonstigeAusgaben, helper);

        // The method returns the receiver itself, not a copy. A caller that keeps the returned
        // reference and the original variable holds one and the same object, which this call has
        // changed.
        return this;
    }
    #endregion //-- Methods --
}
