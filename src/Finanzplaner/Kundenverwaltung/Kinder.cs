namespace Finanzplaner.Kundenverwaltung;

using Finanzplaner.Allgemein;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

/// <summary>
/// Klasse für Auflistung aller Kinder eines Falls.
/// </summary>
public sealed class Kinder : ViewModelbaseObserveCollection, IDeepCopy<Kinder>, IListObject<Kind>
{
    #region private Attribute

    /// <summary>
    /// Ergebnisse, (Kinderfreibeträge und Laufzeiten) für Kinder.
    /// </summary>
    private KinderErgebnisse kf_ergebnisse = null;

    /// <summary>
    /// Liste der Kinder.
    /// </summary>
    private FpList<Kind> mKinder = new FpList<Kind>();

    private string mDordeTecID = "";

    /// <summary>
    /// Fall, zu dem das Objekt gehört.
    /// </summary>
    private Fall mFall = null;

    /// <summary>
    /// Aktuelles Kind.
    /// </summary>
    private Kind mkindCurrent = null;

    /// <summary>
    /// Selektiertes Kind.
    /// (Speicherung der ID für die Sicherung im XML)
    /// </summary>
    private int mSelectedKindId = 0;

    private int mJahr = 0;
    private int mKundeAnzahlKinderGebBis2008 = 0;
    private int mKundeAnzahlKinderGebAb2008 = 0;
    private int mPartnerAnzahlKinderGebBis2008 = 0;
    private int mPartnerAnzahlKinderGebAb2008 = 0;

    #endregion private Attribute

    #region Konstruktoren

    /// <summary>
    /// Standardkonstruktor für die Kinder.
    /// mit Null im Fall der Kinder übergeben.
    /// </summary>
    public Kinder() : this(null)
    {
    }

    /// <summary>
    /// Konstruktor für die Kinder.
    /// </summary>
    /// <param name="f">Zugehöriger Fall.</param>
    public Kinder(Fall f)
    {
        // mFall stays null with the default constructor. Calculate, SetzteKinderFreibetraege and
        // GetKinderFreibetrag dereference it without a check, so a Fall must be assigned before
        // they run.
        this.mFall = f;
        // The Jahr setter recounts the children per person at once. Liste already exists from its
        // field initializer, so here all four counts come out as zero.
        this.Jahr = System.DateTime.Now.Year;

        // Calculate and the table builders write into Ergebnisse without a null check, so it is
        // created before the collection is observed.
        this.Ergebnisse = new KinderErgebnisse();

        //Observes all properties of all items of the ObservableCollection
        this.ObserveCollection<Kind>(Liste);
    }

    /// <summary>
    /// Setzt oder gibt die Ergebnisse für Kinder zurück.
    /// </summary>
    public KinderErgebnisse Ergebnisse
    {
        get => this.kf_ergebnisse;
        set => this.kf_ergebnisse = value;
    }

    #endregion Konstruktoren

    #region Eigenschaften

    /// <summary>
    /// Setzt oder gibt die Liste der Kinder.
    /// </summary>
    [XMLParser()]
    public FpList<Kind> Liste
    {
        get => this.mKinder;
        set
        {
            if (value != this.mKinder)
            {
                this.mKinder = value;
                this.OnPropertyChanged(nameof(Liste));
            }
        }
    }

    [XMLParser()]
    public string DordeTecID
    {
        get => this.mDordeTecID;
        set => this.mDordeTecID = value;
    }

    /// <summary>
    /// Setzt oder gibt den übergeordneten Fall.
    /// </summary>
    [JsonIgnore]
    public Fall Fall
    {
        get => this.mFall;
        set => this.mFall = value;
    }

    /// <summary>
    /// Gibt die Anzahl der Kinder mit Kindergeldanspruch, gemessen an Jahr
    /// und (optional) Monat von InformationsDatum, zurück.
    /// </summary>
    /// <param name="jahr">Jahr von InformationsDatum.</param>
    /// <param name="month">Monat von InformationsDatum.</param>
    /// <returns>Anzahl der Kinder.</returns>
    public int AnzahlKinderMitKindergeldanspruch(int jahr, int month = 12)
    {
        // Age is taken at the first day of the given month, so month must lie between 1 and 12 or
        // the DateTime constructor throws. A child counts while its age in whole years is at most
        // KindergeldBisAlter, so the year in which it is exactly that age still counts.
        if (this.Liste == null || this.Liste.Count == 0)
        {
            return 0;
        }

        int returnValue = 0;

        foreach (var currentKind in this.Liste)
        {
            if (currentKind.Aktiv)
            {
                if (AlterErgebnis.Erstelle(currentKind.Geburtsdatum, new DateTime(jahr, month, 1), true).Jahre <= currentKind.KindergeldBisAlter)
                {
                    returnValue++;
                }
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Gibt die Anzahl der minderjährigen Kinder zurück.
    /// </summary>
    /// <returns>Anzahl der minderjährigen Kinder.</returns>
    public int AnzahlNichtVolljaehrigeKinder()
    {
        int returnValue = 0;

        foreach (Kind currentKind in this.Liste)
        {
            if (currentKind.Aktiv)
            {
                // The age comes from the child's stored results, not from a reference date, so it
                // is only as current as the last update of those results.
                if (currentKind.Ergebnisse.Alter.Jahre < 18)
                {
                    returnValue++;
                }
            }
        }
        return returnValue;
    }

    /// <summary>
    /// Überprüft, ob die Liste der Kinder leer ist.
    /// </summary>
    /// <returns>Gibt true, wenn die Kinder-Liste leer ist.</returns>
    public override bool IsEmpty()
    {
        // Inactive children count as entries here, so a list holding only inactive children is not
        // empty.
        return this.Liste.Count == 0;
    }

    /// <summary>
    /// Aktualisiert alle Kinder, nachdem der Fall geladen wurde.
    /// </summary>
    public void UpdateNachFallGeladen()
    {
        foreach (Kind currentKind in this.Liste)
        {
            currentKind.UpdateNachFallGeladen();
        }
    }

    /// <summary>
    /// Berechnet die neue Darstellung der Kinder, berechnet die Kinder-Freibeträge.
    /// </summary>
    protected override void Calculate()
    {
        this.SetzeKinderfreibetragTabelle();
        this.SetzteKinderFreibetraege();
        this.mFall.Pruefe_Verwandtschaft();
        // The parents' pay goes by the children's allowances and number.
        this.mFall.BerechnePersonen();

        // With no entries, not even inactive ones, the column header is hidden and the empty-list
        // hint is shown instead.
        if (this.Liste.Count == 0)
        {
            this.Ergebnisse.ZeigeHeader = eVisibility.Collapsed;
            this.Ergebnisse.ZeigeHinweis = eVisibility.Visible;
        }
        else
        {
            this.Ergebnisse.ZeigeHeader = eVisibility.Visible;
            this.Ergebnisse.ZeigeHinweis = eVisibility.Collapsed;
        }
    }

    /// <summary>
    /// Berechnet die Kinderfreibeträge für die Kinder neu.
    /// </summary>
    public void SetzteKinderFreibetraege()
    {
        // Under tax class IV a child carries at most half an allowance per person, so full values
        // are lowered to half on the children themselves. This rewrites the stored inputs and must
        // run before the totals below are summed.
        if (this.mFall.Kunde.Gehaltsangaben.Steuerklasse == 4)
        {
            foreach (Kind currentKind in this.mFall.Kinder.Liste)
            {
                if (currentKind.Aktiv)
                {
                    // Bei Steuerklasse IV  können max. Freibeträge von 0,5 eingetragen werden
                    if (currentKind.KinderfreibetragKunde == eKinderfreibetrag.Ganz)
                    {
                        currentKind.KinderfreibetragKunde = eKinderfreibetrag.Halb;
                    }

                    if (currentKind.KinderfreibetragEhepartner == eKinderfreibetrag.Ganz)
                    {
                        currentKind.KinderfreibetragEhepartner = eKinderfreibetrag.Halb;
                    }
                }
            }//end foreach
        }

        // anzahlKinder counts every active child, while the allowance totals only take children
        // inside the entitlement window.
        int anzahlKinder = 0;
        double freibetragGesamtKunde = 0;
        double freibetragGesamtPartner = 0;

        foreach (Kind currentKind in this.Liste)
        {
            if (currentKind.Aktiv)
            {
                anzahlKinder++;

                // && binds tighter than ||. A child counts if the forecast date lies between birth
                // and the birthday at KindergeldBisAlter, both ends inclusive, or if no birth date
                // was entered (year 1).
                if (currentKind.Geburtsdatum <= this.mFall.Prognosedatum
                    && this.mFall.Prognosedatum <= currentKind.Geburtsdatum.AddYears(currentKind.KindergeldBisAlter)
                    || currentKind.Geburtsdatum.Year == 1)
                {
                    if (KinderfreibetragConverter.ConvertToDouble(currentKind.KinderfreibetragKunde) != 0)
                    {
                        freibetragGesamtKunde += KinderfreibetragConverter.ConvertToDouble(currentKind.KinderfreibetragKunde);
                    }
                    if (KinderfreibetragConverter.ConvertToDouble(currentKind.KinderfreibetragEhepartner) != 0)
                    {
                        freibetragGesamtPartner += KinderfreibetragConverter.ConvertToDouble(currentKind.KinderfreibetragEhepartner);
                    }
                }
            }
        }//end foreach KindListe

        double freibetragSteuerKunde = freibetragGesamtKunde;
        double freibetragSteuerPartner = freibetragGesamtPartner;

        if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(this.mFall.Familienstand))
        {
            if (this.mFall.Kunde.Gehaltsangaben.Steuerklasse == 4)
            {
                // For married couples or civil partners in class IV the summed halves are doubled.
                // Example: one child Halb/Halb gives 0.5 each, doubled to 1.0 each.
                freibetragSteuerKunde = freibetragGesamtKunde * 2;
                freibetragSteuerPartner = freibetragGesamtPartner * 2;
                this.Ergebnisse.ZeigeHinweisSteuerklasse4 = eVisibility.Visible;

                // Then 0.5 is taken back for each counted child whose half sits with only one
                // person. Example: one child Halb/Kein gives the client 0.5, doubled to 1.0, minus
                // 0.5 back to 0.5.
                foreach (Kind currentKind in this.Liste)
                {
                    if (currentKind.Aktiv && (currentKind.Geburtsdatum <= this.mFall.Prognosedatum
                        && this.mFall.Prognosedatum <= currentKind.Geburtsdatum.AddYears(currentKind.KindergeldBisAlter)
                        || currentKind.Geburtsdatum.Year == 1))
                    {
                        if (currentKind.KinderfreibetragKunde == eKinderfreibetrag.Halb && currentKind.KinderfreibetragEhepartner == eKinderfreibetrag.Kein)
                        {
                            freibetragSteuerKunde = freibetragSteuerKunde - 0.5;
                        }
                        else if (currentKind.KinderfreibetragKunde == eKinderfreibetrag.Kein)
                        {
                            if (currentKind.KinderfreibetragEhepartner == eKinderfreibetrag.Halb)
                            {
                                freibetragSteuerPartner = freibetragSteuerPartner - 0.5;
                            }
                        }
                    }
                }
            }
            else
            {
                this.Ergebnisse.ZeigeHinweisSteuerklasse4 = eVisibility.Collapsed;
            }
        }
        else
        {
            this.Ergebnisse.ZeigeHinweisSteuerklasse4 = eVisibility.Collapsed;
        }

        // A user-specified total replaces the computed one. Partner and its Gehaltsangaben are
        // read in any case, so they must exist even for a single client.
        if (this.mFall.Kunde.Gehaltsangaben.KinderfreibetragVorgeben)
        {
            this.mFall.Kunde.Gehaltsangaben.Ergebnisse.Kinderfreibetrag = KinderfreibetragConverterGesamt.ConvertToDouble(this.mFall.Kunde.Gehaltsangaben.Kinderfreibetrag);
        }
        else
        {
            this.mFall.Kunde.Gehaltsangaben.Ergebnisse.Kinderfreibetrag = freibetragSteuerKunde;
        }

        if (this.mFall.Partner.Gehaltsangaben.KinderfreibetragVorgeben)
        {
            this.mFall.Partner.Gehaltsangaben.Ergebnisse.Kinderfreibetrag = KinderfreibetragConverterGesamt.ConvertToDouble(this.mFall.Partner.Gehaltsangaben.Kinderfreibetrag);
        }
        else
        {
            this.mFall.Partner.Gehaltsangaben.Ergebnisse.Kinderfreibetrag = freibetragSteuerPartner;
        }

        this.Ergebnisse.Kinderanzahl = anzahlKinder;
    }

    /// <summary>
    /// Setzt den Fall fürs Kind.
    /// </summary>
    public void OnFallChanged()
    {
        // Entkomme Rekursion
        if (this.mFall == null)
        {
            return;
        }

        foreach (Kind currentKind in this.Liste)
        {
            // Compared as object references, so any equality defined on Fall is bypassed; only a
            // different instance is replaced.
            if (currentKind.Fall == null || (object)currentKind.Fall != (object)this.mFall)
            {
                currentKind.Fall = this.mFall;
            }

            // The forecast date is pushed to every child on each call, even when the Fall instance
            // did not change.
            currentKind.Prognosedatum = this.mFall.Prognosedatum;
            currentKind.OnFallChanged();
        }
    }

    public void Anonymisieren()
    {
        foreach (var kind in this.mKinder)
        {
            // Names are replaced in place; the original values are not kept anywhere in this
            // class.
            kind.Vorname = Finanzplaner.Allgemein.StringHelper.GetAnonymousString(kind.Vorname);
            kind.Nachname = Finanzplaner.Allgemein.StringHelper.GetAnonymousString(kind.Nachname);
        }
    }

    /// <summary>
    /// Beschriftung der Kinder in der Summary-Ansicht.
    /// </summary>
    public string BeschriftungKinder
    {
        get
        {
            // Counts all entries including inactive children; an empty list yields "Kinder (0
            // Einträge)".
            if (this.mKinder.Count == 1)
            {
                return "Kinder (1 Eintrag)";
            }
            else
            {
                return "Kinder (" + this.mKinder.Count.ToString("0") + " Einträge)";
            }
        }
    }

    /// <summary>
    /// Gib das Kind zurück, das momentan ausgewählt ist.
    /// </summary>
    [XMLParser()]
    public Kind SelectedKind
    {
        get
        {
            // With nothing selected, a new Kind bound to the Fall is created lazily. It is not
            // added to Liste, so SelectedKindIndex is then -1.
            if (this.mkindCurrent == null)
            {
                this.mkindCurrent = new Kind(this.mFall);
            }
            return this.mkindCurrent;
        }
        set
        {
            // null is ignored, so the selection can be replaced but never cleared through this
            // setter.
            if (value != null)
            {
                this.mkindCurrent = value;
            }
        }
    }

    public int SelectedKindIndex
    {
        get { return this.Liste.IndexOf(this.SelectedKind); }
    }

    /// <summary>
    /// Id des Kindes, das momentan ausgewählt ist.
    /// </summary>
    [XMLParser()]
    public int SelectedKindId
    {
        get
        {
            return this.mSelectedKindId;
        }

        set
        {
            // Only the stored ID changes; SelectedKind is not looked up or updated from it.
            if (value != this.mSelectedKindId)
            {
                this.mSelectedKindId = value;
            }
        }
    }

    /// <summary>
    /// Anzahl der aktiven Kinder
    /// </summary>
    public int AnzahlAktiveKinder
    {
        get
        {
            int AnzahlAktivKinder = 0;
            int count = 0;

            while (count < this.Liste.Count)
            {
                if (this.Liste[count].Aktiv)
                {
                    AnzahlAktivKinder += 1;
                }
                count += 1;
            }

            return AnzahlAktivKinder;
        }
    }

    /// <summary>
    /// Anzahl der Kindern unter 7
    /// </summary>
    public int AnzahlKinderUnter7()
    {
        int result = 0;
        int count = 0;

        while (count < this.Liste.Count)
        {
            if (this.Liste[count].Aktiv)
            {
                // Strictly under 7, read from the stored results like the count of minors.
                if (this.Liste[count].Ergebnisse.Alter.Jahre < 7)
                {
                    result = result + 1;
                }
            }
            count = count + 1;
        }

        return result;
    }

    /// <summary>
    /// Jahr, für das der der Kinderfreibetrag abgerufen werden soll.
    /// </summary>
    public int Jahr
    {
        get
        {
            return this.mJahr;
        }
        set
        {
            // Every assignment recounts the per-person tables, even with an unchanged value; no
            // PropertyChanged is raised for Jahr.
            this.mJahr = value;
            SetzeKinderTabelle();
        }
    }

    /// <summary>
    /// The four counts below are written only by SetzeKinderTabelle, which runs only when Jahr is
    /// set, so changes to the list alone do not refresh them.
    /// </summary>
    public int Kunde_Anzahl_Kinder_Geb_bis_2008
    {
        get => this.mKundeAnzahlKinderGebBis2008;
        private set => this.mKundeAnzahlKinderGebBis2008 = value;
    }

    public int Kunde_Anzahl_Kinder_Geb_ab_2008
    {
        get => this.mKundeAnzahlKinderGebAb2008;
        private set => this.mKundeAnzahlKinderGebAb2008 = value;
    }

    public int Partner_Anzahl_Kinder_Geb_bis_2008
    {
        get => this.mPartnerAnzahlKinderGebBis2008;
        private set => this.mPartnerAnzahlKinderGebBis2008 = value;
    }

    public int Partner_Anzahl_Kinder_Geb_ab_2008
    {
        get => this.mPartnerAnzahlKinderGebAb2008;
        private set => this.mPartnerAnzahlKinderGebAb2008 = value;
    }

    /// <summary>
    /// Gibt zurück, ob alle berücksichtigten Kinder aktiv sind, keins aktiv ist, oder keins berücksichtigt wird.
    /// (Rückgabewert true: alle aktiv, false: alle inaktiv, null: weder alle aktiv noch alle inaktiv)
    /// </summary>
    /// <returns></returns>
    public bool? GetAktivStatus()
    {
        // An empty list returns false, the same result as a list of only inactive children.
        if (this.Liste.Count == 0)
        {
            return false;
        }

        int anzAktiv = 0;
        int anzInaktiv = 0;

        for (int n = 0; n < this.Liste.Count; n++)
        {
            if (this.Liste[n].Aktiv)
            {
                anzAktiv++;
            }
            else
            {
                anzInaktiv++;
            }
        }

        if (anzAktiv > 0 && anzInaktiv == 0)
        {
            return true;
        }

        if (anzInaktiv > 0 && anzAktiv == 0)
        {
            return false;
        }

        return null;
    }

    /// <summary>
    /// Setzt alle Kinder entweder auf aktiv oder inaktiv.
    /// </summary>
    /// <param name="value"></param>
    public void SetAktiv(bool value)
    {
        // Recalculation is held off while all but the last child are changed.
        ViewModelBase.StopCalculation = true;
        for (int n = 0; n < this.Liste.Count; n++)
        {
            if (n < this.Liste.Count - 1)
            {
                this.Liste[n].Aktiv = value;
            }
            else
            {
                // At the last child calculation is re-enabled and its flag is flipped to the
                // opposite and back. This way Aktiv really changes once, even if it already held
                // value.
                ViewModelBase.StopCalculation = false;
                this.Liste[n].Aktiv = !value;
                this.Liste[n].Aktiv = value;
            }
        }
        ViewModelBase.StopCalculation = false;
    }

    public static int GetKinderUnter25Jahre(Fall fall, DateTime datum)
    {
        // A missing Fall, Kinder or list counts as zero children.
        if (fall == null || fall.Kinder == null || fall.Kinder.Liste == null) return 0;
        var anzKinderUnter25Jahre = 0;
        foreach (var kind in fall.Kinder.Liste)
        {
            if (!kind.Aktiv) continue;
            // Fixed at 25, regardless of KindergeldBisAlter. The comparison is strict, so on the
            // 25th birthday itself the child no longer counts.
            if (kind.Geburtsdatum.AddYears(25) > datum) anzKinderUnter25Jahre++;
        }
        return anzKinderUnter25Jahre;
    }


    /// <summary>
    /// Gibt die Summe aller Kinderfreibeträge des aktuellen Jahres in Rahmen
    /// der Prognoserechnung zurück.
    /// (also die Summe aller Kinderfreibeträge unter Berücksichtigung aller zu berücksichtigenden Kinder)
    /// </summary>
    /// <param name="_aktJahr">-1: aktuelles Prognosejahr, ansonsten: das abzurufende Jahr</param>
    /// <param name="zuordnung">Zeige den Gesamtfreibetrag (default), den vom Kunden oder den vom Partner</param>
    /// <returns></returns>
    public double GetKinderFreibetrag(int _aktJahr = -1, eZuordnung zuordnung = eZuordnung.Beide)
    {
        if (_aktJahr == -1)
        {
            // -1 selects the year held in Jahr.
            _aktJahr = this.mJahr;
        }

        double retval = 0;

        foreach (var kind in this.Liste)
        {
            if (!kind.Aktiv)
            {
                continue;
            }

            // Children are considered in two-person cases, or in a one-person case only when
            // assigned to the client; all others are skipped.
            if (this.mFall.AnzahlPersonen != 2 && (this.mFall.AnzahlPersonen != 1 || kind.Zuordnung != eZuordnung.Kunde))
            {
                continue;
            }

            System.DateTime geb = kind.Geburtsdatum;
            // An unset birth date is treated as born today.
            if (geb.IsMinValue())
            {
                geb = System.DateTime.Today;
            }

            System.DateTime geb25 = geb.AddYears(kind.KindergeldBisAlter);

            double faktor = 0;
            if (geb.Year == 1)
            {
                faktor = 1.0;
            }
            else if (geb.Year == _aktJahr)
            {
                // 13-geb.Month: Beispiel: Geburt 1. April: 13-4 = 9, 9/12 = 3/4
                // => im Geburtsjahr des Kindes wird der Freibetrag spätestens ab dem Folgemonat der Geburt angewandt
                faktor = ((double)(13 - geb.Month)) / 12.0;
            }
            else if (geb25.Year == _aktJahr)
            {
                // In the year the child reaches KindergeldBisAlter, its birth month gives the
                // share: born in April, 4/12. The birth-year branch is tested first, so it wins if
                // both years coincide. Years outside the range keep factor 0.
                faktor = ((double)(geb.Month)) / 12.0;
            }
            else if (_aktJahr >= geb.Year && _aktJahr <= geb25.Year)
            {
                faktor = 1.0;
            }

            double tmpFreibetragKunde = KinderfreibetragConverter.ConvertToDouble(kind.KinderfreibetragKunde);
            double tmpFreibetragPartner = KinderfreibetragConverter.ConvertToDouble(kind.KinderfreibetragEhepartner);

            // Any zuordnung other than the three handled values adds nothing.
            if (zuordnung == eZuordnung.Beide)
            {
                // Gesamter Kinderfreibetrag (Standard)
                retval += faktor * (tmpFreibetragKunde + tmpFreibetragPartner);
            }
            else if (zuordnung == eZuordnung.Kunde)
            {
                retval += faktor * tmpFreibetragKunde;
            }
            else if (zuordnung == eZuordnung.Partner)
            {
                retval += faktor * tmpFreibetragPartner;
            }
        }//end foreach
        return retval;
    }

    #endregion Eigenschaften

    #region Methoden

    /// <summary>
    /// Zählt die kindergeldberechtigten Kinder pro Person, getrennt nach Geburt vor bzw. ab 2008.
    /// </summary>
    private void SetzeKinderTabelle()
    {
        // Initialisieren
        this.Kunde_Anzahl_Kinder_Geb_bis_2008 = 0;
        this.Kunde_Anzahl_Kinder_Geb_ab_2008 = 0;
        this.Partner_Anzahl_Kinder_Geb_bis_2008 = 0;
        this.Partner_Anzahl_Kinder_Geb_ab_2008 = 0;

        // Exact cut-off date: a child born 31 Dec 2007 counts as bis 2008, one born 1 Jan 2008 as
        // ab 2008.
        DateTime stichtag = new DateTime(2008, 1, 1);

        foreach (Kind c in this.Liste)
        {
            if (!c.Aktiv)
            {
                continue;
            }
            // A child counts in every calendar year from its birth year up to the year it reaches
            // KindergeldBisAlter, both inclusive.
            if (this.Jahr < c.Geburtsdatum.Year)
            {
                continue;
            }

            var tmpMax = c.Geburtsdatum.AddYears(c.KindergeldBisAlter);
            if (this.Jahr > tmpMax.Year)
            {
                continue;
            }

            // Children assigned to neither Kunde nor Partner are not counted in any of the four
            // figures.
            if (c.Zuordnung == eZuordnung.Kunde)
            {
                if (c.Geburtsdatum < stichtag)
                {
                    this.Kunde_Anzahl_Kinder_Geb_bis_2008 += 1;
                }
                else
                {
                    this.Kunde_Anzahl_Kinder_Geb_ab_2008 += 1;
                }
            }
            else if (c.Zuordnung == eZuordnung.Partner)
            {
                if (c.Geburtsdatum < stichtag)
                {
                    this.Partner_Anzahl_Kinder_Geb_bis_2008 += 1;
                }
                else
                {
                    this.Partner_Anzahl_Kinder_Geb_ab_2008 += 1;
                }
            }
        }//end foreach c
    }

    #endregion Methoden

    #region Deep Copy

    /// <summary>
    /// CopyValues-Methode. Kopiert den Wert des Objekts in den uebergenenenen Retval-Parameter 'retval'.
    /// </summary>
    /// <param name="retval">Wert, in den der Wert des Objekts kopiert werden soll</param>
    public void CopyValues(Kinder retval)
    {
        // Setting Jahr on the target recounts its tables against its old list, before the children
        // are copied below.
        retval.Jahr = this.mJahr;

        // Anzahl der Kinder in der Kopie (=retval) ermitteln
        if (this.mKinder.Count > retval.Liste.Count)
        {
            // create and add new items until both lists have the same count
            int neu = this.mKinder.Count - retval.Liste.Count;
            for (int n = 0; n < neu; n++)
            {
                retval.Liste.Add(new Kind());
            }
        }
        else if (retval.Liste.Count > this.mKinder.Count)
        {
            // delete superfluous items in the FpList
            // we have to delete (nr of kinder in retval - nr of kinder in this)
            // Items
            int weg = retval.Liste.Count - this.mKinder.Count;
            // Surplus items are removed from the end. The remaining target items stay the same
            // instances and are overwritten by index below.
            retval.Liste.RemoveRange(retval.Liste.Count - weg, weg);
        }

        //Jetzt gleiche Anzahl
        for (int n = 0; n < this.mKinder.Count; n++)
        {
            // Fall, selection and Ergebnisse of the target are not touched.
            this.mKinder[n].CopyValues(retval.Liste[n]);
        }
    }

    /// <summary>
    /// DeepCopy-Methode.
    /// </summary>
    /// <returns>Erstelltes Kinder-Objekt</returns>
    public Kinder DeepCopy()
    {
        Kinder retval = new Kinder();
        // The field is assigned directly, so no PropertyChanged is raised. The list passed to
        // ObserveCollection in the constructor is not the one kept here.
        retval.mKinder = this.Liste.DeepCopy();
        // The copy is detached from any Fall and has no selection.
        retval.mFall = null;
        retval.mkindCurrent = null;
        retval.Ergebnisse = this.Ergebnisse.DeepCopy();

        return retval;
    }

    #endregion Deep Copy

    #region Kinderfreibetrag-Tabelle

    /// <summary>
    /// Kind-Kinderfreibetragsliste (wird zur Berechnung benötigt) aufebeen; geliefert wird der Kinderfreibetrag des Kindes im Erstjahr ab Kindergeldfähigkeit immer noch komplett statt ggf. gemäß Anteil anteilig.
    /// </summary>
    private void SetzeKinderfreibetragTabelle()
    {
        // Jahre is cleared on every call and rebuilt from scratch.
        if (this.Liste.Count == 0)
        {
            this.Ergebnisse.Jahre.Clear();
            return;
        }
        // If no active child has a birth date, min stays above max, so the loop below adds no year
        // and Jahre stays empty.
        int minAlterJahr = Int32.MaxValue;
        int maxAlterJahr = Int32.MinValue;
        // min/max ermitteln
        for (int n = 0; n < this.Liste.Count; n++)
        {
            if (!this.Liste[n].Aktiv)
            {
                continue;
            }

            if (this.Liste[n].Geburtsdatum.Year == 1)
            {
                continue;
            }

            if (this.Liste[n].Geburtsdatum.Year < minAlterJahr)
            {
                minAlterJahr = this.Liste[n].Geburtsdatum.Year;
            }
            if (this.Liste[n].Geburtsdatum.AddYears(this.Liste[n].KindergeldBisAlter).Year > maxAlterJahr)
            {
                maxAlterJahr = this.Liste[n].Geburtsdatum.AddYears(this.Liste[n].KindergeldBisAlter).Year;
            }
        }

        this.Ergebnisse.Jahre.Clear();
        // One entry per calendar year, from the earliest birth year to the latest year in which a
        // child reaches KindergeldBisAlter.
        for (int aktJahr = minAlterJahr; aktJahr <= maxAlterJahr; aktJahr++)
        {
            KinderErgebnisseJahr jahr = new KinderErgebnisseJahr();
            jahr.Jahr = aktJahr;

            for (int monat = 1; monat < 13; monat++)
            {
                double freibetragKunde = 0;
                double freibetragPartner = 0;
                foreach (var kind in this.Liste)
                {
                    if (!kind.Aktiv)
                    {
                        continue;
                    }

                    // Compared at month precision, so a child born on the 31st still counts for
                    // its whole birth month.
                    if (new DateTime(kind.Geburtsdatum.Year, kind.Geburtsdatum.Month, 1) > new DateTime(aktJahr, monat, 1))
                    {
                        continue;
                    }

                    // The month holding the KindergeldBisAlter birthday still counts, since its
                    // first day is not after that birthday. Example: born 15 April 2000 with limit
                    // 25 counts from April 2000 through April 2025.
                    if (new DateTime(aktJahr, monat, 1) > kind.Geburtsdatum.AddYears(kind.KindergeldBisAlter))
                    {
                        continue;
                    }

                    freibetragKunde += KinderfreibetragConverter.ConvertToDouble(kind.KinderfreibetragKunde);
                    freibetragPartner += KinderfreibetragConverter.ConvertToDouble(kind.KinderfreibetragEhepartner);
                }
                // Index monat - 1 maps January to 0. The combined value is derived from the summed
                // factors, not by adding the two per-person results.
                jahr.MonateKunde[monat - 1] = Rechengroessen.Gib_Wert_Jahrmonat(aktJahr, monat, freibetragKunde);
                jahr.MonatePartner[monat - 1] = Rechengroessen.Gib_Wert_Jahrmonat(aktJahr, monat, freibetragPartner);
                jahr.Monate[monat - 1] = Rechengroessen.Gib_Wert_Jahrmonat(aktJahr, monat, freibetragKunde + freibetragPartner);

                // The yearly totals are the sums of the twelve monthly values per person.
                jahr.BetragKunde += jahr.MonateKunde[monat - 1];
                jahr.BetragPartner += jahr.MonatePartner[monat - 1];
            }//end Monate

            this.Ergebnisse.Jahre.Add(jahr);
        }//end Jahre
    }

    #endregion Kinderfreibetrag-Tabelle

    #region ILisObject

    /// <summary>
    /// Fügt ein neues Kind zur Liste hinzu.
    /// Fügt ein Element in die Liste hinzu.
    /// </summary>
    /// <param name="item">Kind, das zur Liste hinzugefügt werden soll.</param>
    /// <returns>Das hinzugefügte Kind.</returns>
    public Kind AddItem(Kind item = null)
    {
        Kind retval = item;
        if (retval == null)
        {
            retval = new Kind();
        }

        // Eindeutige 24er ID vergeben
        retval.FP24ID = System.Guid.NewGuid().ToString();
        // Every added child gets a new ID, replacing any ID the passed item had, and is set
        // active.
        retval.Aktiv = true;

        // Fall-dependent defaults are applied only when a Fall is set. The input check runs
        // afterwards, so it sees those defaults.
        if (this.Fall != null)
        {
            retval.Prognosedatum = this.Fall.Prognosedatum;
            retval.Anonymous = this.Fall.Anonymous;
            this.SetUpdateKinderfreibetrag(retval);
            retval.Ergebnisse.PersonenListe = retval.FillPersonenListe(this.Fall);
        }

        retval.Ergebnisse.FehlerListe = retval.CheckKindEingaben();
        this.Liste.Add(retval);
        return retval;
    }

    public bool RemoveItemByID(string fp24Id)
    {
        // True only if exactly one child was removed. Several children sharing the ID are all
        // removed, and false is returned.
        return this.RemoveItemsByIDs(new List<string> { fp24Id }) == 1;
    }

    public int RemoveItemsByIDs(List<string> listOfIds)
    {
        return this.Liste.RemoveAll(kind => listOfIds.Contains(kind.FP24ID));
    }

    #endregion ILisObject

    /// <summary>
    /// Setzt Nachname, Kinderfreibeträge und Zuordnung eines Kindes anhand des Falls.
    /// </summary>
    /// <param name="k"></param>
    public void SetUpdateKinderfreibetrag(Kind k)
    {
        if (this.Fall == null) return;
        if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(this.Fall.Familienstand))
        {
            // Nachname des Kindes vom Kunden übernehmen
            k.Nachname = this.Fall.Kunde.Nachname;
            // For married couples only tax classes 3, 4 and 5 set the allowances; with any other
            // class the child's current values stay.
            if (this.Fall.Kunde.Gehaltsangaben.Steuerklasse == 3)
            {
                k.KinderfreibetragKunde = eKinderfreibetrag.Ganz;
                k.KinderfreibetragEhepartner = eKinderfreibetrag.Kein;
            }
            else if (this.Fall.Kunde.Gehaltsangaben.Steuerklasse == 4)
            {
                k.KinderfreibetragKunde = eKinderfreibetrag.Halb;
                k.KinderfreibetragEhepartner = eKinderfreibetrag.Halb;
            }
            else if (this.Fall.Kunde.Gehaltsangaben.Steuerklasse == 5)
            {
                k.KinderfreibetragKunde = eKinderfreibetrag.Kein;
                k.KinderfreibetragEhepartner = eKinderfreibetrag.Ganz;
            }
            // Zuordnung changes only to Partner, and only when the client is Herr and the partner
            // Frau; otherwise the current assignment stays.
            if (this.Fall.Kunde.Anrede == eAnrede.Herr)
            {
                if (this.Fall.Partner.Anrede == eAnrede.Frau)
                {
                    k.Zuordnung = eZuordnung.Partner;
                }
            }
        }
        else
        {
            // Nachname des Kindes vom Kunden übernehmen
            k.Nachname = this.Fall.Kunde.Nachname;
            // Unmarried clients get allowance defaults only in tax class 2; the last name is
            // overwritten in every case.
            if (this.Fall.Kunde.Gehaltsangaben.Steuerklasse == 2)
            {
                k.KinderfreibetragKunde = eKinderfreibetrag.Halb;
                k.KinderfreibetragEhepartner = eKinderfreibetrag.Kein;
            }
        }
    }
}
