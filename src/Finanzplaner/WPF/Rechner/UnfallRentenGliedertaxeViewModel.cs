/*
 * Shows the injuries listed in an accident-insurance calculation over the shared case data, for a
 * child window of the accident pension calculator. The constructor takes the case from the global
 * input data, builds an Unfallversicherung over it and computes once. Calculate hands the
 * calculator the person chosen by Zuordnung, runs Berechnen and raises change notifications so the
 * bound list and footer re-read the new results. Changing Zuordnung writes into the shared case
 * before recalculating.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;

// ReSharper disable once CheckNamespace
namespace Finanzplaner.WPF.Rechner
{
    internal sealed class UnfallRentenGliedertaxeViewModel : ViewModelBaseGUI
    {
        internal UnfallRentenGliedertaxeViewModel()
            : base()
        {
            // The case object is the one held in the global input data, so any change made through
            // it is seen by other view models reading the same instance.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            Rechner = new Unfallversicherung(Fall);
            AddEventHandler(Fall);
            // Computing in the constructor means Ergebnisse, Verletzungen and the footer already
            // hold data when the view first binds.
            Calculate();
        }

        public Fall Fall { get; set; }

        public Unfallversicherung Rechner { get; set; }

        public UnfallversicherungErgebnisse Ergebnisse
        { get { return this.Rechner.Ergebnisse; } }

        protected override void Calculate()
        {
            // Person is derived from Zuordnung, so it is copied into the calculator on each run
            // before Berechnen.
            this.Rechner.Person = this.Person;
            this.Rechner.Berechnen(this.Zuordnung);
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("Person");
            OnPropertyChanged("Verletzungen");
            OnPropertyChanged("FooterVerletzungen");
        }

        public Erwachsener Person
        {
            get
            {
                // Any assignment other than Kunde selects the spouse.
                if (Zuordnung != eZuordnung.Kunde)
                    return Fall.Ehepartner;
                else
                    return Fall.Kunde;
            }
        }

        public eZuordnung Zuordnung
        {
            get
            {
                return Fall.Zuordnungen.EinzelrechnerZuordnung;
            }
            set
            {
                // An unchanged value returns without writing or recalculating.
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    OnPropertyChanged("Person");
                    Calculate();
                }
            }
        }

        public ObservableCollection<Finanzplaner.Rechner.Verletzung> Verletzungen
        {
            get
            {
                // A new collection is built on every read, so the view gets a fresh copy of the
                // current results after each Calculate notification.
                return new ObservableCollection<Finanzplaner.Rechner.Verletzung>(Rechner.Ergebnisse.Verletzungen);
            }
        }

        public List<fpFooterCell> FooterVerletzungen
        {
            get
            {
                List<fpFooterCell> Ret = new List<fpFooterCell>();
                // The first footer cell holds the sum sign.
                Ret.Add(new fpFooterCell("Σ"));
                Double summenGesetzlichGliederteTaxe = 0;
                Double summenIhreGliederteTaxe = 0;
                for (int i = 0; i < this.Ergebnisse.Verletzungen.Count; i++)
                {
                    summenGesetzlichGliederteTaxe += this.Ergebnisse.Verletzungen[i].GesetzlicheGliedertaxe;
                    summenIhreGliederteTaxe += this.Ergebnisse.Verletzungen[i].IhreGliedertaxe;
                }
                // Only the statutory sum goes into the footer; for example 70 + 40 = 110 shows ">
                // 100.0 %", while 30 + 20 = 50 is formatted by toProzentString.
                if (summenGesetzlichGliederteTaxe > 100)
                    Ret.Add(new fpFooterCell("> 100.0 %"));
                else
                    Ret.Add(new fpFooterCell(summenGesetzlichGliederteTaxe.toProzentString()));

                return Ret;
            }
        }
    }
}
