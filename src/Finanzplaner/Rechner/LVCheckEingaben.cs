/*
 * Holds the editable inputs of the insurance check: two asset distributions, a switch for showing
 * the user's own distribution, and notes. Changes inside either distribution are relayed as this
 * object's own PropertyChanged with the same property name, so bindings to the inputs see them.
 * The Anonymous switch masks the notes on read and blocks writes to them.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.ComponentModel;

namespace Finanzplaner.Rechner
{
  public sealed class LVCheckEingaben : ViewModelBase
  {
    private bool m_zeigeEigeneAnlageverteilung;
    private LVCheckEingabenAnlageverteilung m_anlageverteilung;
    private LVCheckEingabenAnlageverteilung m_eigeneAnlageverteilung;

    private bool m_anonymous;
    private string m_notizen = string.Empty;

    public LVCheckEingaben()
    {
      Anlageverteilung = new LVCheckEingabenAnlageverteilung();
      EigeneAnlageverteilung = new LVCheckEingabenAnlageverteilung();
    }

    #region Reset

    /// <summary>
    /// Writes the fields directly, so no PropertyChanged is raised here. Anlageverteilung is left
    /// as it is, and only the user's own distribution is cleared.
    /// </summary>
    public void Reset()
    {
      m_zeigeEigeneAnlageverteilung = false;
      m_eigeneAnlageverteilung.Clear();
      m_notizen = string.Empty;
    }

    #endregion

    #region Add here the persistent fields of this class

    [XMLParser(0, 1, "")]
    public bool ZeigeEigeneAnlageverteilung
    {
      get { return m_zeigeEigeneAnlageverteilung; }
      set
      {
        if (value != m_zeigeEigeneAnlageverteilung)
        {
          m_zeigeEigeneAnlageverteilung = value;
          OnPropertyChanged("ZeigeEigeneAnlageverteilung");
        }
      }
    }

    [XMLParser(0, 1, "")]
    public LVCheckEingabenAnlageverteilung Anlageverteilung
    {
      get { return m_anlageverteilung; }
      set
      {
        // A distribution is taken only when it is a different reference, and each replacement adds
        // the relay subscription to the new object.
        if (value != m_anlageverteilung)
        {
          m_anlageverteilung = value;
          value.PropertyChanged += AnlageverteilungPropertyChanged;
        }
      }
    }

    private void AnlageverteilungPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      OnPropertyChanged(e.PropertyName);
    }

    [XMLParser(0, 1, "")]
    public LVCheckEingabenAnlageverteilung EigeneAnlageverteilung
    {
      get { return m_eigeneAnlageverteilung; }
      set
      {
        if (value != m_eigeneAnlageverteilung)
        {
          m_eigeneAnlageverteilung = value;
          // Same relay as for Anlageverteilung, so changes to the user's own shares surface under
          // their own property names.
          value.PropertyChanged += EigeneAnlageverteilungPropertyChanged;
        }
      }
    }

    private void EigeneAnlageverteilungPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      OnPropertyChanged(e.PropertyName);
    }

    /// <summary>
    /// Unlike the other inputs, this has no XMLParser attribute and raises no PropertyChanged.
    /// </summary>
    public bool Anonymous
    {
      get { return m_anonymous; }
      set
      {
        if (m_anonymous != value)
        {
          m_anonymous = value;
        }
      }
    }

    [XMLParser(0, 1, "")]
    public string Notizen
    {
      // While Anonymous is set, reads return the masked text and writes are dropped. A binding
      // that writes back the masked text therefore cannot replace the stored notes.
      get { return (m_anonymous ? m_notizen.GetAnonymousString() : m_notizen); }
      set
      {
        if (m_anonymous)
          return;
        if (value != m_notizen)
        {
          m_notizen = value;
          OnPropertyChanged("Notizen");
        }
      }
    }
    #endregion
  }
}
