/*
 * Holds the inputs for the pension-scheme calculator as bindable view-model properties. Each
 * property has a private backing field and a setter that returns early when the new value equals
 * the stored one; otherwise it stores the value and calls OnPropertyChanged. Each property also
 * carries an XMLParser attribute with EingabeKlasse.Standard and 1. Defaults come from field
 * initializers or, for the Alter-typed ages and durations, from the constructor. No setter
 * validates a range or touches another property, so inputs that belong together, such as the
 * early-retirement age and Renteab62, are kept consistent only by whoever sets them.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Newtonsoft.Json;

namespace Finanzplaner.Rechner;

public sealed class VersorgungswerkRenteEingaben : ViewModelBase
{
    #region Standard

    private bool _zeigeMonatswerte;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public bool ZeigeMonatswerte
    {
        get => _zeigeMonatswerte;
        set
        {
            // The early return means writing the current value again raises no change
            // notification, so bound views are only told about real changes.
            if (value == _zeigeMonatswerte) return;
            _zeigeMonatswerte = value;
            OnPropertyChanged();
        }
    }

    private Alter _berechnungBisAlter;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public Alter BerechnungBisAlter
    {
        get => _berechnungBisAlter;
        set
        {
            // For Alter values, == uses whatever equality operator Alter defines, or reference
            // equality if it defines none. Whether assigning a separate but equal Alter instance
            // notifies therefore depends on Alter.
            if (value == _berechnungBisAlter) return;
            _berechnungBisAlter = value;
            OnPropertyChanged();
        }
    }

    public VersorgungswerkRenteEingaben()
    {
        // The defaults are assigned through the property setters rather than the fields, so they
        // follow the same store-and-notify path as any later change. BerechnungBisAlter gets a
        // parameterless Alter, not a specific age.
        AlterVorzeitigerRentenbeginn = new Alter(62);
        AlterRegelRentenbeginn = new Alter(67);
        AuszahlungsdauerZeitrente = new Alter(20);
        BerechnungBisAlter = new Alter();
    }

    /// <summary>
    /// Life expectancy defaults to the Unisex table unless a caller chooses another eSterbetafeln
    /// value.
    /// </summary>
    private eSterbetafeln _lebenserwartungNach = eSterbetafeln.Unisex;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public eSterbetafeln LebenserwartungNach
    {
        get => _lebenserwartungNach;
        set
        {
            if (value == _lebenserwartungNach) return;
            _lebenserwartungNach = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Despite the boolean-sounding name, this property holds an eAusstiegVersorgungswerkTyp
    /// choice, and it starts as Leibrente.
    /// </summary>
    private eAusstiegVersorgungswerkTyp _berechneLeibrente = eAusstiegVersorgungswerkTyp.Leibrente;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public eAusstiegVersorgungswerkTyp BerechneLeibrente
    {
        get => _berechneLeibrente;
        set
        {
            if (value == _berechneLeibrente) return;
            _berechneLeibrente = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The savings-phase rate starts at 40 and the pension-phase rate at 20. Both are stored
    /// exactly as entered, with no check on their range.
    /// </summary>
    private double _steuersatzSparphase = 40;

    /// <summary>
    /// Beinhaltet den durchschnittlichen Steuersatz
    /// </summary>
    [XMLParser(EingabeKlasse.Standard, 1)]
    public double SteuersatzSparphase
    {
        get => _steuersatzSparphase;
        set
        {
            // Equality on double is exact. Because NaN never equals itself, assigning NaN passes
            // the check and notifies on every write.
            if (value == _steuersatzSparphase) return;
            _steuersatzSparphase = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// With no initializer, _steuern starts as default(eSteuerart), which is the enum member with
    /// numeric value 0.
    /// </summary>
    private eSteuerart _steuern;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public eSteuerart Steuern
    {
        get => _steuern;
        set
        {
            if (value == _steuern) return;
            _steuern = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// VorgabeZVE is a plain flag. Switching it off does not clear zvESparphase or zvERentenphase,
    /// so the stored amounts survive a later switch back on.
    /// </summary>
    private bool _vorgabeZve;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public bool VorgabeZVE
    {
        get => _vorgabeZve;
        set
        {
            if (value == _vorgabeZve) return;
            _vorgabeZve = value;
            OnPropertyChanged();
        }
    }

    private double _zveSparphase;

    /// <summary>
    /// WriteIfDefaultValue = false appears on most of the double inputs. It is absent from the two
    /// tax-rate properties and from every bool, enum, Alter and string property.
    /// </summary>
    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double zvESparphase
    {
        get => _zveSparphase;
        set
        {
            if (value == _zveSparphase) return;
            _zveSparphase = value;
            OnPropertyChanged();
        }
    }

    private double _zveRentenphase;

    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double zvERentenphase
    {
        get => _zveRentenphase;
        set
        {
            if (value == _zveRentenphase) return;
            _zveRentenphase = value;
            OnPropertyChanged();
        }
    }

    #endregion

    /// <summary>
    /// This property sits outside the Standard region but has the same attribute arguments as the
    /// properties inside it. Its default of 20 pairs with the savings-phase default of 40.
    /// </summary>
    private double _steuersatzRentenphase = 20;

    /// <summary>
    /// Beinhaltet den durchschnittlichen Steuersatz
    /// </summary>
    [XMLParser(EingabeKlasse.Standard, 1)]
    public double SteuersatzRentenphase
    {
        get => _steuersatzRentenphase;
        set
        {
            if (value == _steuersatzRentenphase) return;
            _steuersatzRentenphase = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The field has no initializer; the constructor supplies Alter(62).
    /// </summary>
    private Alter _alterVorzeitigerRentenbeginn;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public Alter AlterVorzeitigerRentenbeginn
    {
        get => _alterVorzeitigerRentenbeginn;
        set
        {
            if (_alterVorzeitigerRentenbeginn == value) return;
            _alterVorzeitigerRentenbeginn = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Rentenbeginn
    /// </summary>
    private Alter _alterRegelRentenbeginn;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public Alter AlterRegelRentenbeginn
    {
        get => _alterRegelRentenbeginn;
        set
        {
            if (value == _alterRegelRentenbeginn) return;
            _alterRegelRentenbeginn = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Monatlicher Beitrag
    /// </summary>
    private double _gezahlterBeitragSparphase;

    /// <summary>
    /// The backing field is named _gezahlterBeitragSparphase, but the public and attributed name is
    /// BeitragVersorgungswerk.
    /// </summary>
    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double BeitragVersorgungswerk
    {
        get => _gezahlterBeitragSparphase;
        set
        {
            if (value == _gezahlterBeitragSparphase) return;
            _gezahlterBeitragSparphase = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Jaehrliche Erhoehung des Beitrags in Prozent
    /// </summary>
    private double _dynamikBeitrag;

    /// <summary>
    /// The value is stored as entered; nothing here converts the percent figure into a factor.
    /// </summary>
    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double BeitragVersorgungswerkDynamik
    {
        get => _dynamikBeitrag;
        set
        {
            if (value == _dynamikBeitrag) return;
            _dynamikBeitrag = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Rente vor vorgesehenem Alter (vorgegeben 62)
    /// </summary>
    private double _renteab62;

    /// <summary>
    /// Renteab62 and Renteab67 are plain amounts. Changing AlterVorzeitigerRentenbeginn or
    /// AlterRegelRentenbeginn does not alter them, and their names stay the same.
    /// </summary>
    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double Renteab62
    {
        get => _renteab62;
        set
        {
            if (value == _renteab62) return;
            _renteab62 = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Rente zum vorgesehenem Alter (vorgegeben 67)
    /// </summary>
    private double _renteab67;

    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double Renteab67
    {
        get => _renteab67;
        set
        {
            if (value == _renteab67) return;
            _renteab67 = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Der Anleger kann in die Sparphase eine Rendite vorgeben
    /// </summary>
    private double _renditeKapitalkonto;

    /// <summary>
    /// RenditeKapitalkonto, RenditeLeibrente and RenditeLeibrenteVerrentung are three independent
    /// rates. Setting one never copies its value into the others.
    /// </summary>
    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double RenditeKapitalkonto
    {
        get => _renditeKapitalkonto;
        set
        {
            if (value == _renditeKapitalkonto) return;
            _renditeKapitalkonto = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Der Anleger kann in die Rentenphase eine Rendite vorgeben
    /// </summary>
    private double _renditeLeibrente;

    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double RenditeLeibrente
    {
        get => _renditeLeibrente;
        set
        {
            if (value == _renditeLeibrente) return;
            _renditeLeibrente = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Der Anleger kann in die Rentenphase eine Rendite vorgeben, die sich auf die Leibrente bezieht
    /// </summary>
    private double _renditeLeibrenteVerrentung;

    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double RenditeLeibrenteVerrentung
    {
        get => _renditeLeibrenteVerrentung;
        set
        {
            if (value == _renditeLeibrenteVerrentung) return;
            _renditeLeibrenteVerrentung = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// RentenDynamik and RentenDynamikLeibrente are separate values, and both start at 0.
    /// </summary>
    private double _rentenDynamik;

    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double RentenDynamik
    {
        get => _rentenDynamik;
        set
        {
            if (value == _rentenDynamik) return;
            _rentenDynamik = value;
            OnPropertyChanged();
        }
    }

    private double _rentenDynamikLeibrente;

    [XMLParser(EingabeKlasse.Standard, 1, WriteIfDefaultValue = false)]
    public double RentenDynamikLeibrente
    {
        get => _rentenDynamikLeibrente;
        set
        {
            if (value == _rentenDynamikLeibrente) return;
            _rentenDynamikLeibrente = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// This flag and AuszahlungsdauerZeitrente are independent. The payout duration keeps the
    /// constructor's Alter(20) whether or not the flag is set.
    /// </summary>
    private bool _berechnenAlsZeitrente;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public bool BerechnenAlsZeitrente
    {
        get => _berechnenAlsZeitrente;
        set
        {
            if (value == _berechnenAlsZeitrente) return;
            _berechnenAlsZeitrente = value;
            OnPropertyChanged();
        }
    }

    private Alter _auszahlungsdauerZeitrente;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public Alter AuszahlungsdauerZeitrente
    {
        get => _auszahlungsdauerZeitrente;
        set
        {
            if (_auszahlungsdauerZeitrente == value) return;
            _auszahlungsdauerZeitrente = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Notizen starts as an empty string, but the setter has no null check, so null can be stored.
    /// </summary>
    private string _notizen = string.Empty;

    [XMLParser(EingabeKlasse.Standard, 1)]
    public string Notizen
    {
        get => _notizen;
        set
        {
            if (value == _notizen) return;
            _notizen = value;
            OnPropertyChanged();
        }
    }
}
