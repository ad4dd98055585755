/*
 * View model for a building-savings calculator that holds three parallel calculations (Berechnung1
 * to Berechnung3) inside one calculator taken from the shared input store. The constructor passes
 * each calculation's inputs to AddEventHandler, computes once, and then builds the commands. The
 * table commands copy the chosen calculation's yearly rows and footer totals into the shared
 * AnsparJahre or TilgungsJahre properties before opening a child window, so one table view can
 * serve all three calculations. The copy commands clone a calculation after confirmation and then
 * recalculate, Reset clears the inputs, and Calculate runs the calculator and raises change
 * notifications for the bound results.
 */
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Steuerelemente;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    #region BausparrechnerViewModel


    internal sealed class BausparrechnerViewModel : ViewModelBaseGUIRechentool
    {
        #region Felder

        /// <summary>
        /// Holds all three calculations; every command and property in this view model reads
        /// through this one object.
        /// </summary>
        private BausparRechnerGesamt _rechner;

        #endregion Felder

        #region Konstruktor

        internal BausparrechnerViewModel()
        {
            Name = "Bauspar-Rechner";
            ShowSOS = true;

            // The calculator is not created here but read from the shared input store, so the
            // inputs shown are the stored ones.
            this._rechner = XmlDataWPF.Instance.Eingaben.BausparRechner;

            Drucker = new DelegateCommand(DruckerAction);

            this.AddEventHandler(this.Rechner.Berechnung1.Eingaben);
            this.AddEventHandler(this.Rechner.Berechnung2.Eingaben);
            this.AddEventHandler(this.Rechner.Berechnung3.Eingaben);

            // Runs before the commands exist, which is fine because the command lambdas read their
            // results only when they execute.
            this.Calculate();

            this.ShowTable1Command = new DelegateCommand((a) =>
            {
                // Copies the rows and footer into the shared properties before the child window is
                // created, so the new window binds to the calculation that was clicked and not to
                // whichever one was shown last.
                this.AnsparJahre = this._rechner.Berechnung1.AnsparJahre;
                FooterAnsparJahre = SetFooterAnsparJahre(this._rechner.Berechnung1);
                this.ChildWindowContent = new ChildWindow(eRechner.Bausparrechner_Anspar, this, this);
            });
            this.ShowTable2Command = new DelegateCommand((a) =>
            {
                this.AnsparJahre = this._rechner.Berechnung2.AnsparJahre;
                FooterAnsparJahre = SetFooterAnsparJahre(this._rechner.Berechnung2);
                this.ChildWindowContent = new ChildWindow(eRechner.Bausparrechner_Anspar, this, this);
            });
            this.ShowTable3Command = new DelegateCommand((a) =>
            {
                this.AnsparJahre = this._rechner.Berechnung3.AnsparJahre;
                FooterAnsparJahre = SetFooterAnsparJahre(this._rechner.Berechnung3);
                this.ChildWindowContent = new ChildWindow(eRechner.Bausparrechner_Anspar, this, this);
            });
            this.ShowTilgungJahre1Command = new DelegateCommand((a) =>
            {
                // Same pattern as the saving tables, using the repayment years and their footer.
                this.TilgungsJahre = this._rechner.Berechnung1.TilgungsJahre;
                FooterTilgungsJahre = SetFooterTilgungsJahre(this._rechner.Berechnung1);
                this.ChildWindowContent = new ChildWindow(eRechner.Bausparrechner_Tilgung, this, this);
            });
            this.ShowTilgungJahre2Command = new DelegateCommand((a) =>
            {
                this.TilgungsJahre = this._rechner.Berechnung2.TilgungsJahre;
                FooterTilgungsJahre = SetFooterTilgungsJahre(this._rechner.Berechnung2);
                this.ChildWindowContent = new ChildWindow(eRechner.Bausparrechner_Tilgung, this, this);
            });
            this.ShowTilgungJahre3Command = new DelegateCommand((a) =>
            {
                this.TilgungsJahre = this._rechner.Berechnung3.TilgungsJahre;
                FooterTilgungsJahre = SetFooterTilgungsJahre(this._rechner.Berechnung3);
                this.ChildWindowContent = new ChildWindow(eRechner.Bausparrechner_Tilgung, this, this);
            });

            this.Reset = new DelegateCommand(ResetAction);
            CopyBerechnung1 = new DelegateCommand(CopyBerechnung1Action);
            CopyBerechnung2 = new DelegateCommand(CopyBerechnung2Action);
            CopyBerechnung3 = new DelegateCommand(CopyBerechnung3Action);
        }
        #endregion Konstruktor

        #region Methoden
        /// <summary>
        /// True for every program version except Pro.
        /// </summary>
        public bool IsFPLight => Registrierung.FPVersionStatic != eFPVersion.Pro;

        public ICommand ShowTable1Command { get; set; }
        public ICommand ShowTable2Command { get; set; }
        public ICommand ShowTable3Command { get; set; }
        public ICommand ShowTilgungJahre1Command { get; set; }
        public ICommand ShowTilgungJahre2Command { get; set; }
        public ICommand ShowTilgungJahre3Command { get; set; }
        public ICommand CopyBerechnung1 { get; set; }
        public ICommand CopyBerechnung2 { get; set; }
        public ICommand CopyBerechnung3 { get; set; }

        /// <summary>
        /// Clones only after the user confirms, then recalculates so the duplicated data has
        /// results straight away.
        /// </summary>
        public void CopyBerechnung1Action(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die Berechnungsdaten jetzt duplizieren?", "", null))
            {
                this.Rechner.CloneBerechnung1();
                this.Calculate();
            }
        }

        public void CopyBerechnung2Action(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die Berechnungsdaten jetzt duplizieren?", "", null))
            {
                this.Rechner.CloneBerechnung2();
                this.Calculate();
            }
        }

        public void CopyBerechnung3Action(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die Berechnungsdaten jetzt duplizieren?", "", null))
            {
                this.Rechner.CloneBerechnung3();
                this.Calculate();
            }
        }

        public ICommand Reset { get; set; }

        /// <summary>
        /// Clears the inputs only when the user confirms the reset prompt.
        /// </summary>
        public void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                this.Rechner.Clear();
            }
        }

        public BausparRechnerGesamt Rechner
        {
            get
            {
                return _rechner;
            }
        }

        public ObservableCollection<BausparRechnerTilgungsJahr> TilgungsJahre { get; set; }

        public List<fpFooterCell> FooterTilgungsJahre { get; set; }

        /// <summary>
        /// Builds one footer cell per table column: a sum sign, a blank, the totals of rate,
        /// interest and repayment formatted as euro with two decimals, and a trailing blank.
        /// </summary>
        public List<fpFooterCell> SetFooterTilgungsJahre(BausparRechner erg)
        {
            return new List<fpFooterCell>
            {
                new fpFooterCell("Σ"),
                new fpFooterCell(""),
                new fpFooterCell(erg.Ergebnisse.TilgungsJahreSumme.Rate, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat._1_Zeilig_Kommastellen_2_Euro),
                new fpFooterCell(erg.Ergebnisse.TilgungsJahreSumme.Zinsen,FinanzplanerWPF.Common.Hilfsklassen.eStringFormat._1_Zeilig_Kommastellen_2_Euro),
                new fpFooterCell(erg.Ergebnisse.TilgungsJahreSumme.Tilgung, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat._1_Zeilig_Kommastellen_2_Euro),
                new fpFooterCell(""),
            };
        }

        public ObservableCollection<BausparRechnerAnsparJahr> AnsparJahre { get; set; }

        public List<fpFooterCell> FooterAnsparJahre { get; set; }

        /// <summary>
        /// Same six-cell footer layout as the repayment table, holding the totals of deposits,
        /// costs and interest.
        /// </summary>
        public List<fpFooterCell> SetFooterAnsparJahre(BausparRechner erg)
        {
            return new List<fpFooterCell>
            {
                new fpFooterCell("Σ"),
                new fpFooterCell(""),
                new fpFooterCell(erg.Ergebnisse.AnsparJahreSumme.Einzahlung, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat._1_Zeilig_Kommastellen_2_Euro),
                new fpFooterCell(erg.Ergebnisse.AnsparJahreSumme.Kosten,FinanzplanerWPF.Common.Hilfsklassen.eStringFormat._1_Zeilig_Kommastellen_2_Euro),
                new fpFooterCell(erg.Ergebnisse.AnsparJahreSumme.Zinsen, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat._1_Zeilig_Kommastellen_2_Euro),
                new fpFooterCell(""),
            };
        }

        /// <summary>
        /// Berechnet den Bauspar - Rechner
        /// </summary>
        protected override void Calculate()
        {
            // Computes all calculations first, so the notifications below make the bindings read
            // fresh results.
            this._rechner.Berechnen();

            OnPropertyChanged(nameof(Rechner));
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("Footer");
        }

        /// <summary>
        /// Non-Pro versions only see a warning; Pro opens the print options for this calculator.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.Pro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }

            var po = XmlDataWPF.Instance.XmlData.GetBausparPO();
            this.ChildWindowContent = new ChildWindow(new PrintOptions_NEU(po), this, "Bausparrechner drucken");
        }
        #endregion Methoden
    }
    #endregion BausparrechnerViewModel
}
