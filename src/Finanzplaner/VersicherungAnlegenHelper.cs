/*
 * Opens a selection window for a new contract type, filtered by eVersicherungenFilter. On save it
 * creates either a SonstigeVersicherung or a Vorsorge, adds it to the case, and replaces the child
 * window with the matching editor.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.WPF;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Rechner;
using System;

namespace Finanzplaner
{
    public sealed class VersicherungAnlegenHelper
    {
        public VersicherungAnlegenHelper()
        {
        }
        public static void VertragAnlegen(
            eVersicherungenFilter filter,
            ViewModelBaseGUIRechentool vm,
            Fall fall
            )
        {
            VersicherungenAnlegenModel model = new VersicherungenAnlegenModel(filter);
            ChildWindow cw = new ChildWindow(eRechner.SonstigesUndVorsojetzt,
                model,
                vm, new ChildWindowOptions() { 
                    BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen,
                    Typ = eChildWindowTyp.Empty
                }
            );

            // Captured by all three delegates. Both selection paths store the model's current
            // choice and start the closing animation, and SaveCommand later reads it.
            VersicherungArtEintrag auswahl=new VersicherungArtEintrag();
            model.CalculationNeeded += delegate (
                Object sender, EventArgs e)
            {
                auswahl = model.SelectedVertragsart;
                cw.OutAnimation();
            };
            cw.InnerSaveCommand = new ViewModel.DelegateCommand(delegate (Object ff)
            {
                auswahl = model.SelectedVertragsart;
                cw.OutAnimation();
            });
            cw.SaveCommand = new ViewModel.DelegateCommand(delegate (Object b)
            {
                // Versicherungssparte is checked first, so an entry with both parts defined
                // becomes a SonstigeVersicherung. With neither defined, nothing is added and no
                // editor opens.
                if (auswahl.Versicherungssparte != eVersicherungssparte.Undefiniert)
                {
                    SonstigeVersicherung sv = new SonstigeVersicherung(fall);
                    sv.Versicherungssparte = auswahl.Versicherungssparte;
                    fall.SonstigeVersicherungen.Liste.Add(sv);

                    SonstigeVersicherungenViewModel svvm = new SonstigeVersicherungenViewModel(vm, eSonstigeVersicherungenViewModelTyp.Alle);
                    svvm.SelectedSonstigeVersicherung = sv;

                    // Assigning ChildWindowContent swaps the selection window for the editor with
                    // the new entry already selected.
                    vm.ChildWindowContent = new ChildWindow(eRechner.SonstigeVersicherungenEdit,
                        svvm,
                        vm);
                }
                else if(auswahl.Vorsorgeart != eVorsorgeart.Undefiniert)
                {
                    Vorsorge vorsorge = new Vorsorge(fall, true);
                    vorsorge.Vorsorgeart = auswahl.Vorsorgeart;
                    fall.Vorsorgen.Liste.Add(vorsorge);

                    VorsorgenViewModel vvm = new VorsorgenViewModel(vm, true, true, eVorsorgenViewModelTyp.Alle);
                    vvm.SelectedVorsorge = vorsorge;

                    vm.ChildWindowContent = new ChildWindow(eRechner.VorsorgenNewEdit,
                        vvm,
                        vm);
                }
            });
            // Shows the selection window; the delegates above run only after the user acts.
            vm.ChildWindowContent = cw;
        }
    }
}
