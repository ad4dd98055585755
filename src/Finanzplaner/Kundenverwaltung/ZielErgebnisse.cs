/*
 * Holds the computed outcome for one goal: the degree of goal achievement, planned return, capital
 * reached, investor risk type, an assignment text and a list of sidebar error items.
 * ZielErreichung, PlanRendite and ErreichtesKapital notify bindings when they change. The text,
 * error list and investor type are plain assignments that raise no notification.
 */
namespace Finanzplaner.Kundenverwaltung;

using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.ViewModel;
using Newtonsoft.Json;

public sealed class ZielErgebnisse : ViewModelBase
{
    private string _strZuordnungText;

    private List<SidebarItemFehler> _FehlerListe;

    private double _ZielErreichung;

    private double _PlanRendite;

    private eFinanzanalyseRisikotyp _Anlegertyp;

    private double _fErreichtesKapital;

    public string ZuordnungText
    {
        get
        {
            return _strZuordnungText;
        }
        set
        {
            _strZuordnungText = value;
        }
    }

    /// <summary>
    /// JsonProperty marks the list for serialization by Newtonsoft.Json.
    /// </summary>
    [JsonProperty]
    public List<SidebarItemFehler> FehlerListe
    {
        get
        {
            return _FehlerListe;
        }
        set
        {
            _FehlerListe = value;
        }
    }

    public double ZielErreichung
    {
        get
        {
            return _ZielErreichung;
        }
        set
        {
            if (value != _ZielErreichung)
            {
                _ZielErreichung = value;
                OnPropertyChanged("ZielErreichung");
            }
        }
    }

    public double PlanRendite
    {
        get
        {
            return _PlanRendite;
        }
        set
        {
            if (value != _PlanRendite)
            {
                _PlanRendite = value;
                OnPropertyChanged("PlanRendite");
            }
        }
    }

    public eFinanzanalyseRisikotyp Anlegertyp
    {
        get
        {
            return _Anlegertyp;
        }
        set
        {
            _Anlegertyp = value;
        }
    }

    public double ErreichtesKapital
    {
        get
        {
            return _fErreichtesKapital;
        }
        set
        {
            if (value != _fErreichtesKapital)
            {
                _fErreichtesKapital = value;
                OnPropertyChanged("ErreichtesKapital");
            }
        }
    }

    public ZielErgebnisse()
    {
        // Starts with an empty list so callers can add errors without a null check; the setter can
        // still replace it, null included.
        FehlerListe = new List<SidebarItemFehler>();
    }
}
