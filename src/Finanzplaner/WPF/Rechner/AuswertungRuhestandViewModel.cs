/*
 * Evaluation view model built around the RuhestandsdisplayViewModel passed to its constructor,
 * from which it reads the selected planning year and the Günstigerprüfung results. Each action is
 * a DelegateCommand that opens a child window by assigning ChildWindowContent. The windows are a
 * Günstigerprüfung view for the customer, the partner or the whole display, the print options, or
 * the Excel export dialog. Excel export is limited to the Pro edition and recalculates the current
 * case before writing the file.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Windows.Input;

using Finanzplaner.SharedEnums;

using Finanzplaner.InvestitionsRechner;
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    sealed internal class AuswertungRuhestandViewModel : ViewModelBaseGUI
    {
        #region Konstruktor

        internal AuswertungRuhestandViewModel(RuhestandsdisplayViewModel rvm)
        {
            ShowGOC = false;
            RuhestandViewModel = rvm;

            ZeigeGünsterprüfung = new DelegateCommand(ZeigeGünsterprüfungAction);
            ZeigeGuenstigerpruefungKunde = new DelegateCommand(ZeigeGuenstigerpruefungKundeAction);
            ZeigeGuenstigerpruefungPartner = new DelegateCommand(ZeigeGuenstigerpruefungPartnerAction);
            Drucker = new DelegateCommand(DruckerAction);
            ShowTopMost = true;
            Excel = new DelegateCommand(ExcelAction);
        }

        #endregion

        #region Methoden

        void ExcelAction(object parameter)
        {
            // Any edition other than Pro gets the warning and returns before a file name is even
            // built.
            if (Registrierung.FPVersionStatic != eFPVersion.Pro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }

            var f = XmlDataWPF.Instance.Eingaben.Fall;

            var _filename = ExcelExportHelper.GetFileName(f, "Ruhestandsdisplay");

            // DoExport is given a callback that writes the file under the name it supplies. The
            // callback builds a fresh InvestitionsRechner from the current case, runs Berechnen
            // and then BerechneSchichtenvergleich, and only then exports the capital account for
            // the planning year selected at that moment.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, _filename, this, (string filename) =>
            {
                var inv = new InvestitionsRechner.InvestitionsRechner(f);
                inv.Berechnen();
                inv.BerechneSchichtenvergleich();
                var byteArray = inv.ExportKapitalkonto2Excel(RuhestandViewModel.ActualPlanungsjahr);

                // File.Create overwrites an existing file of the same name, and the whole byte
                // array goes out in one Write call.
                using (var binWriter = new System.IO.BinaryWriter(System.IO.File.Create(filename)))
                {
                    binWriter.Write(byteArray);
                    binWriter.Close();
                }
            });


        }
        #endregion

        #region Properties
        public RuhestandsdisplayViewModel RuhestandViewModel { get; set; }

        public bool IsStdLocked
        {
            get
            {
                // True only for the Std edition; every other edition, Pro included, yields false.
                if (Registrierung.FPVersionStatic == eFPVersion.Std) return true;
                else return false;
            }
        }

        public ICommand ZeigeGünsterprüfung { get; private set; }
        void ZeigeGünsterprüfungAction(object parameter)
        {
            // Unlike the customer and partner commands, this hands the whole RuhestandViewModel to
            // the child window rather than a GuenstigerpruefungViewModel. All three use the same
            // window kind and a title ending in the selected planning year.
            ChildWindowContent = new ChildWindow(eRechner.GuenstigerpruefungKunde, RuhestandViewModel, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Günstigerprüfung für das Jahr " + RuhestandViewModel.ActualPlanungsjahr.ToString(), 0);
        }

        public ICommand ZeigeGuenstigerpruefungKunde { get; private set; }
        void ZeigeGuenstigerpruefungKundeAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.GuenstigerpruefungKunde, new GuenstigerpruefungViewModel(RuhestandViewModel.GpErgebnisse.Kunde.GPDetails), this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Günstigerprüfung für das Jahr " + RuhestandViewModel.ActualPlanungsjahr.ToString(), 0);
        }

        public ICommand ZeigeGuenstigerpruefungPartner { get; private set; }
        void ZeigeGuenstigerpruefungPartnerAction(object parameter)
        {
            // Same as the customer command, but reads the partner's GPDetails from GpErgebnisse.
            ChildWindowContent = new ChildWindow(eRechner.GuenstigerpruefungKunde, new GuenstigerpruefungViewModel(RuhestandViewModel.GpErgebnisse.Partner.GPDetails), this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Günstigerprüfung für das Jahr " + RuhestandViewModel.ActualPlanungsjahr.ToString(), 0);
        }

        void DruckerAction(object parameter)
        {
            var po = new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetRuhestandsdisplay_MonatsSPO());
            var cw = new ChildWindow(po, this, "Monatssalden drucken", false, true, hasCloseButton: true);

            // _refreshAll is switched off before the print options open and back on when the
            // window's ClosedCommand runs, so it stays off from opening until closing.
            RuhestandViewModel._refreshAll = false;
            ChildWindowContent = cw;

            cw.ClosedCommand = new DelegateCommand(a => RuhestandViewModel._refreshAll = true);
        }
        #endregion

    }
}
