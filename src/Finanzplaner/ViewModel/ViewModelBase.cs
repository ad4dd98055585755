using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Finanzplaner.ViewModel
{
    /// <summary>
    /// Basisklasse aller Kern- und ViewModel-Klassen: meldet Eigenschaftsänderungen
    /// (INotifyPropertyChanged) und stößt Berechnungen an. Sie benutzt keine WPF-Typen, damit die
    /// Rechenklassen auch ohne Oberfläche laufen.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        #region private Attribute

        /// <summary>
        /// Stylesheet der Tooltip-Fenster, einmal aus Hilfe\formate.css gelesen.
        /// </summary>
        private static string mCssToolTipMessageBox = null;

        /// <summary>
        /// Die Handler, die ObservePropertyChange angemeldet hat; RemoveEventHandlers meldet sie ab.
        /// </summary>
        private List<PropertyChangedEventHandler> mBeobachter = null;

        private ViewModelBase mChildWindowViewModel = null;

        #endregion private Attribute

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Meldet, dass eine Eingabe geändert wurde, von der andere Objekte ihre Berechnung abhängig machen.
        /// </summary>
        public event EventHandler CalculationNeeded;

        #endregion Events

        #region Eigenschaften

        /// <summary>
        /// Schaltet die Änderungsmeldungen aller Objekte ab, solange viele Werte auf einmal gesetzt werden.
        /// </summary>
        public static bool DisablePropertyChanged { get; set; }

        /// <summary>
        /// Hält die von Änderungen ausgelösten Berechnungen aller Objekte an.
        /// </summary>
        public static bool StopCalculation { get; set; }

        /// <summary>
        /// Hält die Berechnung nur dieses Objekts an (z.B. solange sein Fenster minimiert ist).
        /// </summary>
        public bool StopLocalCalculation { get; set; }

        /// <summary>
        /// Das ViewModel (ein ViewModelBaseGUI), das die Kindfenster dieses Objekts anzeigt. Als
        /// ViewModelBase gehalten, damit die Rechenklassen ohne die Oberfläche laden.
        /// </summary>
        public ViewModelBase ChildWindowViewModel
        {
            get => this.mChildWindowViewModel;
            set => this.mChildWindowViewModel = value;
        }

        /// <summary>
        /// Stylesheet für die Tooltip-Fenster (Datei Hilfe\formate.css neben dem Programm). Fehlt die
        /// Datei, ist es leer, und beim nächsten Zugriff wird sie erneut gesucht.
        /// </summary>
        public static string CSS_ToolTipMessageBox
        {
            get
            {
                if (mCssToolTipMessageBox == null)
                {
                    string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Hilfe", "formate.css");
                    if (!File.Exists(path))
                    {
                        return "";
                    }
                    mCssToolTipMessageBox = File.ReadAllText(path);
                }
                return mCssToolTipMessageBox;
            }
        }

        #endregion Eigenschaften

        #region Methoden

        /// <summary>
        /// Meldet die Änderung einer Eigenschaft, außer solange DisablePropertyChanged gesetzt ist.
        /// </summary>
        /// <param name="propertyName">Name der Eigenschaft; ohne Angabe der Name des Aufrufers.</param>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (DisablePropertyChanged)
            {
                return;
            }

            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Berechnet die Ergebnisse des Objekts neu. Die Basis hat keine eigenen Ergebnisse; die
        /// abgeleiteten Klassen überschreiben sie.
        /// </summary>
        protected virtual void Calculate()
        {
        }

        /// <summary>
        /// Startet die Berechnung von außen.
        /// </summary>
        public void DoCalculate()
        {
            this.Calculate();
        }

        /// <summary>
        /// Löst CalculationNeeded aus.
        /// </summary>
        public void RaiseCalculationNeeded()
        {
            this.CalculationNeeded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ruft onChange auf, sobald sich nach einer Änderungsmeldung dieses Objekts der Wert von
        /// getter gegenüber dem zuletzt gesehenen geändert hat.
        /// </summary>
        public void ObservePropertyChange<T>(Func<T> getter, Action onChange)
        {
            T letzterWert = getter();
            PropertyChangedEventHandler handler = (sender, e) =>
            {
                T neuerWert = getter();
                if (!EqualityComparer<T>.Default.Equals(neuerWert, letzterWert))
                {
                    letzterWert = neuerWert;
                    onChange();
                }
            };

            if (this.mBeobachter == null)
            {
                this.mBeobachter = new List<PropertyChangedEventHandler>();
            }
            this.mBeobachter.Add(handler);
            this.PropertyChanged += handler;
        }

        /// <summary>
        /// Meldet die mit ObservePropertyChange angemeldeten Beobachter wieder ab.
        /// </summary>
        public virtual void RemoveEventHandlers()
        {
            if (this.mBeobachter == null)
            {
                return;
            }

            foreach (var handler in this.mBeobachter)
            {
                this.PropertyChanged -= handler;
            }
            this.mBeobachter.Clear();
        }

        /// <summary>
        /// Trennt eine Kopie (MemberwiseClone) von allen Empfängern des Originals: Änderungen an der
        /// Kopie melden sich danach bei niemandem mehr.
        /// </summary>
        public void ClearEventHandlers()
        {
            this.PropertyChanged = null;
            this.CalculationNeeded = null;
            this.mBeobachter = null;
        }

        /// <summary>
        /// Wird aufgerufen, wenn das Fenster des Objekts geschlossen wird. Die Basis hält nichts, was
        /// sie freigeben müsste; die abgeleiteten Klassen lösen hier ihre Verbindungen.
        /// </summary>
        public virtual void DoClose()
        {
        }

        /// <summary>
        /// Gibt true zurück, wenn keine öffentliche, beschreibbare Eigenschaft der abgeleiteten
        /// Klasse von ihrem Standardwert abweicht (ein leerer Text gilt als Standardwert).
        /// </summary>
        public virtual bool IsEmpty()
        {
            foreach (PropertyInfo property in this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.DeclaringType == typeof(ViewModelBase) || !property.CanRead || !property.CanWrite
                    || property.GetIndexParameters().Length > 0 || property.GetGetMethod() == null || property.GetSetMethod() == null)
                {
                    continue;
                }

                object wert = property.GetValue(this, null);
                if (wert is string text)
                {
                    if (text.Length > 0) return false;
                }
                else if (property.PropertyType.IsValueType)
                {
                    if (!Equals(wert, Activator.CreateInstance(property.PropertyType))) return false;
                }
                else if (wert != null)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion Methoden
    }
}
