/*
 * Keeps a nullable pension amount and exchanges it with a core LeistungenGrundfaehigkeit object
 * through Fall_3PHelper.SetGet. Both conversion methods pass the same two values and setters, and
 * differ only in the direction flag they give.
 */
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.VI;

public sealed class LeistungenGrundfaehigkeit3P_VI : IConvertibleToKern<LeistungenGrundfaehigkeit>, IConvertibleToKern<LeistungenGrundfaehigkeit, Fall_3PHelper>, IConvertibleFromKern<LeistungenGrundfaehigkeit, LeistungenGrundfaehigkeit3P_VI>, IConvertibleFromKern<LeistungenGrundfaehigkeit, LeistungenGrundfaehigkeit3P_VI, Fall_3PHelper>
{
    private double? _rente;

    [Fall3PProp(NameGUI = "Rente", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Höhe der Rente (in €).", DatenTyp = "Double (nullbar)")]
    public double? Rente
    {
        get
        {
            return _rente;
        }
        set
        {
            _rente = value;
        }
    }

    /// <summary>
    /// Does nothing when either argument is null; otherwise the helper is given both current values
    /// and both setters, with toKern as the direction.
    /// </summary>
    public void ConvertToKern(LeistungenGrundfaehigkeit leistungenGrundfaehigkeit, Fall_3PHelper helper)
    {
        if (leistungenGrundfaehigkeit != null && helper != null)
        {
            helper.SetGet(Rente, leistungenGrundfaehigkeit.Rente, delegate(double? value)
            {
                Rente = value;
            }, delegate(double value)
            {
                leistungenGrundfaehigkeit.Rente = value;
            }, eDirection.toKern);
        }
    }

    public LeistungenGrundfaehigkeit3P_VI ConvertFromKern(LeistungenGrundfaehigkeit leistungenGrundfaehigkeit, Fall_3PHelper helper)
    {
        // Unlike ConvertToKern, null input here yields a null result instead of being ignored.
        if (leistungenGrundfaehigkeit == null || helper == null)
        {
            return null;
        }

        helper.SetGet(Rente, leistungenGrundfaehigkeit.Rente, delegate(double? value)
        {
            Rente = value;
        }, delegate(double value)
        {
            leistungenGrundfaehigkeit.Rente = value;
        }, eDirection.fromKern);
        // Returns this same instance, not a new copy.
        return this;
    }
}
