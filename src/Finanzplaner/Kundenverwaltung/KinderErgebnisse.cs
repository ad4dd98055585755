/*
 * Holds the results that Kinder writes after a calculation: the per-year allowance table in Jahre,
 * the number of children, and the visibility flags for the summary header, the empty-list hint and
 * the tax class IV hint. Kinder.Calculate sets ZeigeHeader and ZeigeHinweis from whether its list
 * is empty. Kinder.SetzteKinderFreibetraege sets Kinderanzahl and ZeigeHinweisSteuerklasse4.
 * Kinder.SetzeKinderfreibetragTabelle clears Jahre and fills it again. The notifying setters raise
 * PropertyChanged only when the value really changes.
 */
namespace Finanzplaner.Kundenverwaltung;

using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

/// <summary>
/// Klasse zur Darstelluns/Handhabung der Kinderfreibetragsfrist und der Kinderfreibetragshöhe.
/// </summary>
public sealed class KinderErgebnisse : ViewModelBase, IDeepCopy<KinderErgebnisse>
{
    #region Attribute

    /// <summary>
    /// Arribut zur Darstellung des Wizard-Summary-Headers.
    /// </summary>
    private eVisibility zigeHeader = eVisibility.Collapsed;

    /// <summary>
    /// Arribut zur Darstellung des Wizard-Summary-Hinweis.
    /// </summary>
    private eVisibility zeigeHinweis;

    /// <summary>
    /// Enthält die Ergebnisse (Freibeträge) zu einem Kind *pro Lebensmonat + Jahresgesamtbetrag*.
    /// </summary>
    private List<KinderErgebnisseJahr> mJahre = null;

    /// <summary>
    /// Anzahl der Kinder.
    /// </summary>
    private int mAnzahlKinder = 0;

    /// <summary>
    /// Arribut zur Darstellung des Wizard-Summary-Hinweis.
    /// </summary>
    private eVisibility mZeigeHinweisSteuerklasse4 = eVisibility.Collapsed;

    #endregion Attribute

    #region Konstruktoren

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public KinderErgebnisse()
    {
        // Jahre starts as an empty list instead of null, so Kinder can call Clear on it and
        // DeepCopy can read its Count before any table has been built.
        this.Jahre = new List<KinderErgebnisseJahr>();
    }

    #endregion Konstruktoren

    #region Eigenschaften

    /// <summary>
    /// Visible when the children list has at least one entry and Collapsed when it is empty;
    /// ZeigeHinweis is always set to the opposite value in the same step.
    /// </summary>
    public eVisibility ZeigeHeader
    {
        get => this.zigeHeader;
        set
        {
            // Because the value is compared before it is stored, running Calculate again with
            // unchanged children raises no PropertyChanged.
            if (value != this.zigeHeader)
            {
                this.zigeHeader = value;
                this.OnPropertyChanged(nameof(ZeigeHeader));
            }
        }
    }

    public eVisibility ZeigeHinweis
    {
        get => this.zeigeHinweis;
        set
        {
            if (value != this.zeigeHinweis)
            {
                this.zeigeHinweis = value;
                this.OnPropertyChanged(nameof(ZeigeHinweis));
            }
        }
    }

    /// <summary>
    /// Setzt oder gibt die Auflistung der Jahresergebnisse.
    /// </summary>
    internal List<KinderErgebnisseJahr> Jahre
    {
        // Kinder changes the contents of this list in place, so code holding the same list
        // reference sees the new years; this property itself raises no change event.
        get => this.mJahre;
        set => this.mJahre = value;
    }

    public string HinweisKinderfreibetrag
    {
        get
        {
            // Fixed text that does not depend on the state of the object.
            return "Der Kinderfreibetrag wird gem. § 32 Abs. 6 EStG und § 38b EStG festgelegt. Eine Besonderheit stellt die Steuerklassenkombination IV / IV dar. Hier wird im Programmablaufplan der Kinderfreibetrag automatisch halbiert, so dass in der Konstellation eines verheirateten Ehepaares mit einem Kind jeder Ehepartner auf der Gehaltsabrechnung einen vollen Kinderfreibetrag ausgewiesen bekommt, aber bei der Berechnung gem. Programmablaufplan je nur ein halber berücksichtigt wird. Zur korrekten Erfassung tragen Sie in diesem Fall jeweils 0,5 ein.";
        }
    }

    /// <summary>
    /// Anzahl der Kinder..
    /// </summary>
    public int Kinderanzahl
    {
        get => this.mAnzahlKinder;

        set
        {
            if (value != this.mAnzahlKinder)
            {
                this.mAnzahlKinder = value;
                this.OnPropertyChanged(nameof(Kinderanzahl));
            }
        }
    }

    /// <summary>
    /// Visible only for a married couple or registered partnership where the client has tax class
    /// 4; Collapsed in every other case.
    /// </summary>
    public eVisibility ZeigeHinweisSteuerklasse4
    {
        get => this.mZeigeHinweisSteuerklasse4;
        set
        {
            if (value != this.mZeigeHinweisSteuerklasse4)
            {
                this.mZeigeHinweisSteuerklasse4 = value;
                this.OnPropertyChanged(nameof(ZeigeHinweisSteuerklasse4));
            }
        }
    }

    #endregion Eigenschaften

    #region Deepcopy

    /// <summary>
    /// DeepCopy-Methode
    /// </summary>
    /// <returns>Erstelltes Kind-Ergebnisse-Objekt</returns>
    public KinderErgebnisse DeepCopy()
    {
        KinderErgebnisse retval = new KinderErgebnisse();
        // Values are written straight to the fields, so the copy raises no PropertyChanged;
        // ZeigeHeader and ZeigeHinweis keep the values the constructor gave them.
        retval.mAnzahlKinder = this.mAnzahlKinder;
        retval.mZeigeHinweisSteuerklasse4 = this.mZeigeHinweisSteuerklasse4;

        // Zuletzt die DataValue-Objekte kopieren
        retval.Jahre = new List<KinderErgebnisseJahr>();
        // Each year is copied through KinderErgebnisseJahr.DeepCopy, which copies all twelve
        // values of each of its three month arrays, so changing the copy leaves this table
        // unchanged.
        for (int n = 0; n < this.Jahre.Count; n++)
        {
            retval.Jahre.Add(this.Jahre[n].DeepCopy());
        }

        return retval;
    }

    #endregion Deepcopy
}
