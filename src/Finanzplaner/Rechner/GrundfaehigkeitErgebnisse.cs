/*
 * Holds the income figures of one result set (a benefit total, further net income, and existing
 * private contracts after tax) together with per-item detail lists, and turns them into tooltip
 * strings. The constructor creates the three lists so the text getters can read Count straight
 * away. Clear empties the lists and zeroes two of the amounts so the same instance can be filled
 * again.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.Rechner;

public sealed class GrundfaehigkeitErgebnisse
{
    /// <summary>
    /// Creating the lists here keeps them non-null for the text getters, which index them without a
    /// null check; a setter can still replace a list with any reference.
    /// </summary>
    public GrundfaehigkeitErgebnisse()
    {
        WeitereEinnahmenListe = new();
        VorhandenePrivateVertraegeListe = new();
        GesetzlicheLeistungenListe = new();
    }

    private double _summeLeistungen;

    public double SummeLeistungen
    {
        get => _summeLeistungen;
        set => _summeLeistungen = value;
    }

    private double _weitereNettoEinnahmen;

    public double weitereNettoEinnahmen
    {
        get => _weitereNettoEinnahmen;
        set => _weitereNettoEinnahmen = value;
    }

    private List<GuenstigerpruefungZDetail> _gesetzlicheLeistungenListe;

    public List<GuenstigerpruefungZDetail> GesetzlicheLeistungenListe
    {
        get => _gesetzlicheLeistungenListe;
        set => _gesetzlicheLeistungenListe = value;
    }

    private List<GuenstigerpruefungZDetail> _weitereEinnahmenListe;

    public List<GuenstigerpruefungZDetail> WeitereEinnahmenListe
    {
        get => _weitereEinnahmenListe;
        set => _weitereEinnahmenListe = value;
    }

    private double _vorhandenePrivatvertraegeNachSteuern;

    public double VorhandenePrivatvertraegeNachSteuern
    {
        get => _vorhandenePrivatvertraegeNachSteuern;
        set => _vorhandenePrivatvertraegeNachSteuern = value;
    }

    private List<GuenstigerpruefungZDetail> _vorhandenePrivateVertraegeListe;

    public List<GuenstigerpruefungZDetail> VorhandenePrivateVertraegeListe
    {
        get => _vorhandenePrivateVertraegeListe;
        set => _vorhandenePrivateVertraegeListe = value;
    }

    /// <summary>
    /// The text starts with a header line holding the total, then one line per contract with its
    /// net amount and its gross amount in parentheses. Each entry is prefixed with "\r\n -" after
    /// the Environment.NewLine, so an empty line separates the header from the first entry.
    /// </summary>
    public string VorhandenePrivateTTT
    {
        get
        {
            var s = "Vorhandene private Verträge " + VorhandenePrivatvertraegeNachSteuern.toEuroString();
            if (VorhandenePrivateVertraegeListe.Count > 0)
            {
                s += Environment.NewLine;
                for (var i = 0; i <= VorhandenePrivateVertraegeListe.Count - 1; i++)
                {
                    s += "\r\n -" + VorhandenePrivateVertraegeListe[i].Beschreibung + " " + VorhandenePrivateVertraegeListe[i].MonatswertNetto.toEuroString() + " (aus " + VorhandenePrivateVertraegeListe[i].Monatswert.toEuroString() + " Brutto)";
                }
            }

            return s;
        }
    }

    public string WeitereEinnahmenTTT
    {
        get
        {
            var s = "weitere vorhandene mtl. Einnahmen " + weitereNettoEinnahmen.toEuroString();
            if (WeitereEinnahmenListe.Count > 0)
            {
                s += Environment.NewLine;
                for (var i = 0; i <= WeitereEinnahmenListe.Count - 1; i++)
                {
                    var text = WeitereEinnahmenListe[i].Beschreibung;
                    // Strips this suffix so the tooltip shows the plain item name; descriptions
                    // without it pass through unchanged.
                    text = text.Replace(" (sofern nicht unter Immobilien erfasst)", "");
                    s += "\r\n -" + text + " " + WeitereEinnahmenListe[i].MonatswertNetto.toEuroString() + " (aus " + WeitereEinnahmenListe[i].Monatswert.toEuroString() + " Brutto)";
                }
            }

            return s;
        }
    }

    /// <summary>
    /// Builds the combined text from all three lists, in the order statutory, private contracts,
    /// further income.
    /// </summary>
    public string EinnahmenTTT => GuenstigerpruefungDetailsTTTHelper.GetToolTipTextEinnahmen(GesetzlicheLeistungenListe, VorhandenePrivateVertraegeListe, WeitereEinnahmenListe);

    /// <summary>
    /// SummeLeistungen is not reset here and keeps its last value.
    /// </summary>
    public void Clear()
    {
        GesetzlicheLeistungenListe.Clear();
        weitereNettoEinnahmen = 0.0;
        WeitereEinnahmenListe.Clear();
        VorhandenePrivatvertraegeNachSteuern = 0.0;
        VorhandenePrivateVertraegeListe.Clear();
    }
}
