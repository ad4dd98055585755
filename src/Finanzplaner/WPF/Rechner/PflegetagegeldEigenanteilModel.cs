/*
 * View model for a care-cost calculator. The constructor binds the calculator's inputs to the
 * customer's or the partner's Pflegekosten data, chosen by the case's EinzelrechnerZuordnung, then
 * registers change handlers and calculates once. Calculate runs Berechnen and signals that
 * Ergebnisse changed. PflegekostenSetzen copies the five care-grade totals into the same person's
 * stationary-care data and then raises CloseHandlerEvent. The constructor reads the case from
 * XmlDataWPF, but the command writes through the Fall property. That property is never set here,
 * so it must be assigned from outside before the command runs.
 */
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Steuerelemente;
using System.Windows;

namespace Finanzplaner.WPF.Rechner
    {
    sealed class PflegetagegeldEigenanteilModel : Finanzplaner.WPF.Common.ViewModelBaseGUIRechentool
        {

        /// <summary>
        /// The inputs must be bound before AddEventHandler so the handlers attach to the person's
        /// stored data. Calculate comes last so Ergebnisse is filled before the first display.
        /// </summary>
        public PflegetagegeldEigenanteilModel()
            {
            Rechner = new Pflegekosten();

            if (XmlDataWPF.Instance.Eingaben.Fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde)
                {
                Rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Fall.Kunde.SVAngaben.Pflegekosten;
                }
            else
                {
                Rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Fall.Partner.SVAngaben.Pflegekosten;
                }
            

            AddEventHandler(Eingaben);

            PflegekostenSetzen = new DelegateCommand(PflegekostenSetzenAction);

            OnPropertyChanged("Eingaben");

            Calculate();
            }

        public Fall Fall { get; set; }


        /// <summary>
        /// Points to the same object as the person's SVAngaben.Pflegekosten, so edits made here
        /// change the stored case data directly.
        /// </summary>
        public PflegekostenEingaben Eingaben => Rechner.Eingaben;

        public PflegekostenErgebnisse Ergebnisse => Rechner.Ergebnisse;

        public System.Windows.Input.ICommand PflegekostenSetzen { get; set; }

        public delegate void CloseHandler();

        public event CloseHandler CloseHandlerEvent;

        private Pflegekosten _rechner;

        public Pflegekosten Rechner
            {
            get
                {
                return _rechner;
                }
            set
                {
                _rechner = value;
                }
            }
        /// <summary>
        /// The five results are copied one to one: grade 1 to PflegeGrad1Kosten, up to grade 5 to
        /// PflegeGrad5Kosten. The Kunde-or-Partner choice is read from the Fall property, not from
        /// XmlDataWPF.
        /// </summary>
        public void PflegekostenSetzenAction(object parameter)
            {
            if (Fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde)
                {                
                Fall.Kunde.SVAngaben.PflegeStationaer.PflegeGrad1Kosten = this.Ergebnisse.GesamtkostenPG1;
                Fall.Kunde.SVAngaben.PflegeStationaer.PflegeGrad2Kosten = this.Ergebnisse.GesamtkostenPG2;
                Fall.Kunde.SVAngaben.PflegeStationaer.PflegeGrad3Kosten = this.Ergebnisse.GesamtkostenPG3;
                Fall.Kunde.SVAngaben.PflegeStationaer.PflegeGrad4Kosten = this.Ergebnisse.GesamtkostenPG4;
                Fall.Kunde.SVAngaben.PflegeStationaer.PflegeGrad5Kosten = this.Ergebnisse.GesamtkostenPG5;
                }
            else 
                {
                Fall.Partner.SVAngaben.PflegeStationaer.PflegeGrad1Kosten = Ergebnisse.GesamtkostenPG1;
                Fall.Partner.SVAngaben.PflegeStationaer.PflegeGrad2Kosten = Ergebnisse.GesamtkostenPG2;
                Fall.Partner.SVAngaben.PflegeStationaer.PflegeGrad3Kosten = Ergebnisse.GesamtkostenPG3;
                Fall.Partner.SVAngaben.PflegeStationaer.PflegeGrad4Kosten = Ergebnisse.GesamtkostenPG4;
                Fall.Partner.SVAngaben.PflegeStationaer.PflegeGrad5Kosten = Ergebnisse.GesamtkostenPG5;
                }

            // The event is raised without a null check, so the view must subscribe to it before
            // this command can run.
            CloseHandlerEvent();
            }

        /// <summary>
        /// Only Ergebnisse is announced as changed; the inputs are left as they are.
        /// </summary>
        protected override void Calculate()
            {
            Rechner.Berechnen();

            OnPropertyChanged("Ergebnisse");
            }

        }
    }
