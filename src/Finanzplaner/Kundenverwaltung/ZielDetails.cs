/*
 * Holds one customer goal or wish as a bindable view-model record. The record covers identity,
 * rank, target date, purchase price, equity, remarks and goal type. Most setters raise a change
 * notification only when the value actually differs. The Aktiv setter recomputes three visibility
 * flags, so only the input section for the current goal type is shown, and all three collapse
 * while the goal is inactive. Instances sort by Rang through IComparable, and DeepCopy builds a
 * new instance that keeps the source's FP24ID.
 */
namespace Finanzplaner.Kundenverwaltung;

using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.ViewModel;
using Newtonsoft.Json;

public sealed class ZielDetails : ViewModelBase, IComparable, IListElement
{
    private int _ID;

    private string _FP24ID;

    private string _strExternalID;

    private string _Bemerkungen = "";

    private bool _blnAktiv;

    /// <summary>
    /// The three visibility fields start Collapsed, which matches a new goal because _blnAktiv
    /// defaults to false.
    /// </summary>
    private eVisibility _ZeigeEingabenEigenheim = eVisibility.Collapsed;

    private eVisibility _ZeigeEingabenEntschuldung = eVisibility.Collapsed;

    private eVisibility _ZeigeEingabenSonstigesZiel = eVisibility.Collapsed;

    private string _strBeschriftung;

    private string _strKategorie;

    private int _Rang;

    /// <summary>
    /// Starts at DateTime.MinValue until a date is assigned.
    /// </summary>
    private DateTime _Zeitpunkt = DateTime.MinValue;

    private double _Kaufpreis;

    private double _fEigenkapital;

    private eZieleWuenscheTyp _ZieleWuenscheTyp;

    private bool _blnAbgeschlossen;

    /// <summary>
    /// Gives the enum member name of the goal type as text, e.g. "SonstigesZiel" for
    /// eZieleWuenscheTyp.SonstigesZiel.
    /// </summary>
    public string ZieleWuenscheTypStr => _ZieleWuenscheTyp.ToString();

    public int ID
    {
        get
        {
            return _ID;
        }
        set
        {
            // Assigns without raising a change notification, unlike the notifying properties
            // below.
            if (value != _ID)
            {
                _ID = value;
            }
        }
    }

    public string FP24ID
    {
        get
        {
            return _FP24ID;
        }
        set
        {
            _FP24ID = value;
        }
    }

    public string ExternalID
    {
        get
        {
            return _strExternalID;
        }
        set
        {
            _strExternalID = value;
        }
    }

    [XMLParser(0, 1, "")]
    public bool Aktiv
    {
        get
        {
            return _blnAktiv;
        }
        set
        {
            if (value != _blnAktiv)
            {
                _blnAktiv = value;
                OnPropertyChanged("Aktiv");
                // Runs after the Aktiv notification so the visibility flags follow the new active
                // state; each flag raises its own notification if it changes.
                KontrolliereAufEingaben();
            }
        }
    }

    /// <summary>
    /// Resets all three flags to Collapsed, then makes at most one of them Visible: the one
    /// matching _ZieleWuenscheTyp, and only while the goal is active. For example, an active goal
    /// of type WohnenimEigenheim ends with Eigenheim Visible and the other two Collapsed. An
    /// inactive goal of any type ends with all three Collapsed.
    /// </summary>
    private void KontrolliereAufEingaben()
    {
        // Resetting through the properties means a flag that is Visible and stays Visible goes
        // Collapsed and back, so it raises two notifications.
        ZeigeEingabenEigenheim = eVisibility.Collapsed;
        ZeigeEingabenEntschuldung = eVisibility.Collapsed;
        ZeigeEingabenSonstigesZiel = eVisibility.Collapsed;
        if (_blnAktiv)
        {
            if (_ZieleWuenscheTyp == eZieleWuenscheTyp.WohnenimEigenheim)
            {
                ZeigeEingabenEigenheim = eVisibility.Visible;
            }

            if (_ZieleWuenscheTyp == eZieleWuenscheTyp.EntschuldungEigengenutzeImmobilie)
            {
                ZeigeEingabenEntschuldung = eVisibility.Visible;
            }

            if (_ZieleWuenscheTyp == eZieleWuenscheTyp.SonstigesZiel)
            {
                ZeigeEingabenSonstigesZiel = eVisibility.Visible;
            }
        }
    }

    public eVisibility ZeigeEingabenEigenheim
    {
        get
        {
            return _ZeigeEingabenEigenheim;
        }
        set
        {
            if (value != _ZeigeEingabenEigenheim)
            {
                _ZeigeEingabenEigenheim = value;
                OnPropertyChanged("ZeigeEingabenEigenheim");
            }
        }
    }

    public eVisibility ZeigeEingabenEntschuldung
    {
        get
        {
            return _ZeigeEingabenEntschuldung;
        }
        set
        {
            if (value != _ZeigeEingabenEntschuldung)
            {
                _ZeigeEingabenEntschuldung = value;
                OnPropertyChanged("ZeigeEingabenEntschuldung");
            }
        }
    }

    public eVisibility ZeigeEingabenSonstigesZiel
    {
        get
        {
            return _ZeigeEingabenSonstigesZiel;
        }
        set
        {
            if (value != _ZeigeEingabenSonstigesZiel)
            {
                _ZeigeEingabenSonstigesZiel = value;
                OnPropertyChanged("ZeigeEingabenSonstigesZiel");
            }
        }
    }

    public string Beschriftung
    {
        get
        {
            return _strBeschriftung;
        }
        set
        {
            _strBeschriftung = value;
        }
    }

    public string Kategorie
    {
        get
        {
            return _strKategorie;
        }
        set
        {
            _strKategorie = value;
        }
    }

    [XMLParser(0, 1, "")]
    public int Rang
    {
        get
        {
            return _Rang;
        }
        set
        {
            if (value != _Rang)
            {
                _Rang = value;
                OnPropertyChanged("Rang");
            }
        }
    }

    [XMLParser(0, 1, "")]
    public DateTime Zeitpunkt
    {
        get
        {
            return _Zeitpunkt;
        }
        set
        {
            if (value != _Zeitpunkt)
            {
                _Zeitpunkt = value;
                OnPropertyChanged("Zeitpunkt");
            }
        }
    }

    [XMLParser(0, 1, "")]
    public double Kaufpreis
    {
        get
        {
            return _Kaufpreis;
        }
        set
        {
            if (value != _Kaufpreis)
            {
                _Kaufpreis = value;
                OnPropertyChanged("Kaufpreis");
            }
        }
    }

    [XMLParser(0, 1, "")]
    public double Eigenkapital
    {
        get
        {
            return _fEigenkapital;
        }
        set
        {
            if (value != _fEigenkapital)
            {
                _fEigenkapital = value;
                OnPropertyChanged("Eigenkapital");
            }
        }
    }

    [XMLParser(0, 1, "")]
    public string Bemerkungen
    {
        get
        {
            return _Bemerkungen;
        }
        set
        {
            if (value != _Bemerkungen)
            {
                _Bemerkungen = value;
                OnPropertyChanged("Bemerkungen");
            }
        }
    }

    public eZieleWuenscheTyp ZieleWuenscheTyp
    {
        get
        {
            return _ZieleWuenscheTyp;
        }
        set
        {
            // Changing the type here does not recompute the visibility flags; they follow a new
            // type only the next time Aktiv changes.
            if (value != _ZieleWuenscheTyp)
            {
                _ZieleWuenscheTyp = value;
                OnPropertyChanged("ZieleWuenscheTyp");
            }
        }
    }

    [XMLParser(0, 1, "")]
    public bool IstAbgeschlossen
    {
        get
        {
            return _blnAbgeschlossen;
        }
        set
        {
            if (value != _blnAbgeschlossen)
            {
                _blnAbgeschlossen = value;
                OnPropertyChanged("IstAbgeschlossen");
            }
        }
    }

    public ZielDetails()
    {
        // Each new instance gets a fresh GUID string as FP24ID; DeepCopy then overwrites it with
        // the source's value.
        FP24ID = Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Orders by Rang ascending: it returns 1 when this instance has the higher Rang, -1 when it
    /// has the lower one, and 0 on equal ranks. For example, this Rang 3 against another's Rang 1
    /// gives 1. An object of another type throws InvalidCastException at the cast, and null throws
    /// NullReferenceException when Rang is read.
    /// </summary>
    int IComparable.CompareTo(object objA)
    {
        ZielDetails aTDetails = (ZielDetails)objA;
        if (aTDetails.Rang < Rang)
        {
            return 1;
        }

        if (aTDetails.Rang > Rang)
        {
            return -1;
        }

        return 0;
    }

    public ZielDetails DeepCopy()
    {
        ZielDetails kopie = new ZielDetails();
        // These fields are written directly, so the copy raises no notifications for them and
        // KontrolliereAufEingaben is not run; the copy's visibility flags therefore stay
        // Collapsed.
        kopie._blnAktiv = _blnAktiv;
        kopie._ID = _ID;
        kopie._FP24ID = _FP24ID;
        kopie._Bemerkungen = _Bemerkungen;
        kopie.Beschriftung = Beschriftung;
        kopie._Rang = _Rang;
        kopie._fEigenkapital = _fEigenkapital;
        kopie.Kategorie = Kategorie;
        // The remaining values go through the copy's setters, which notify only where the value
        // differs from the fresh object's defaults.
        kopie.Zeitpunkt = Zeitpunkt;
        kopie.Kaufpreis = Kaufpreis;
        kopie.ZieleWuenscheTyp = ZieleWuenscheTyp;
        kopie.IstAbgeschlossen = IstAbgeschlossen;
        return kopie;
    }
}
