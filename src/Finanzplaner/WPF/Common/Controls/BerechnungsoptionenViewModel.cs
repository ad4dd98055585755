/*
 * Collects the commands of the calculation options panel: each one opens a SubWindow for a single
 * calculator, some after first writing start values into the shared input data held by
 * XmlDataWPF.Instance. Fall and the standard layer comparison options are read from that singleton
 * once in the constructor and exposed for binding, together with the option texts and two flags
 * that separate the PRO edition from all others. Most commands open the same SV_FP calculator and
 * differ only in the number passed as third argument.
 */
using Finanzplaner.ViewModel;
using System.Windows.Input;
using Finanzplaner.Common;
using Finanzplaner.Allgemein;

using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Evtatia;

namespace Finanzplaner.WPF.Common.Controls
{
    /// <summary>
    /// Set Berechnungsoptionen.
    /// </summary>
    public sealed class BerechnungsoptionenViewModel : ViewModelBase
    {
        /// <summary>
        /// Initialisiert eine Instanz von BerechnungsoptionenViewModel.
        /// </summary>
        public BerechnungsoptionenViewModel()
        {
            // Fall is captured once here; the Inflation command reads most values from the
            // singleton's current Fall and only the years from this captured one, so both agree
            // only while the singleton still holds the same Fall.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            OptionenStandard = XmlDataWPF.Instance.Einstellungen.Optionen.SchichtenvergleichStandard;
            Inflation = new DelegateCommand(InflationAction);
            Rentenwerte = new DelegateCommand(RentenwerteAction);
            SVRechengroessen = new DelegateCommand(SVRechengroessenAction);
            SVRechengroessen2 = new DelegateCommand(SVRechengroessen2Action);
            SVRechengroessen3 = new DelegateCommand(SVRechengroessen3Action);
            EKSTRechner = new DelegateCommand(EKSTRechnerAction);
            EKSTRechner2 = new DelegateCommand(EKSTRechner2Action);
            Bezugsgroesse = new DelegateCommand(BezugsgroesseAction);
            Lebenserwartung = new DelegateCommand(LebenserwartungAction);
            Durchschnittseinkommen = new DelegateCommand(DurchschnittseinkommenAction);
            Texte = new BerechnungsoptionenTexte();
        }

        /// <summary>
        /// IsFPStandard and IsFPPRO are always opposite, since both compare the same static edition
        /// value with FPPRO.
        /// </summary>
        public bool IsFPStandard
        {
            get
            {
                return (Finanzplaner.Registrierung.FPVersionStatic != eFPVersion.FPPRO);
            }
        }
        public bool IsFPPRO
        {
            get
            {
                return (Finanzplaner.Registrierung.FPVersionStatic == eFPVersion.FPPRO);
            }
        }
        public BerechnungsoptionenTexte Texte { get; set; }
        public SchichtenvergleichEingaben OptionenStandard { get; set; }
        public Fall Fall { get; set; }
        
        #region Bezugsgroesse
        public ICommand Bezugsgroesse { get; set; }

        /// <summary>
        /// The created SubWindow is not kept, so the panel holds no reference to the windows it
        /// opens. Bezugsgroesse passes 4; the other SV_FP commands pass 1, 2, 3, 5 and 6.
        /// </summary>
        public void BezugsgroesseAction(object parameter)
        {
            new SubWindow(eRechner.SV_FP, UIHelper.SubWinState, 4);
        }
        #endregion Bezugsgroesse
        #region Dynamisches Einkommen
        public ICommand Durchschnittseinkommen { get; set; }

        public void DurchschnittseinkommenAction(object parameter)
        {
            new SubWindow(eRechner.SV_FP, UIHelper.SubWinState, 5);
        }
        #endregion Dynamisches Einkommen

        #region SVRechengroessen
        public ICommand SVRechengroessen { get; set; }
        /// <summary>
        /// SVRechengroessen, SVRechengroessen2 and SVRechengroessen3 differ only in the numbers 1,
        /// 2 and 3 passed to the SV_FP window.
        /// </summary>
        private void SVRechengroessenAction(object parameter)
        {
            new SubWindow(eRechner.SV_FP, UIHelper.SubWinState, 1);
        }
        #endregion SVRechengroessen

        #region SVRechengroessen2
        public ICommand SVRechengroessen2 { get; set; }
        private void SVRechengroessen2Action(object parameter)
        {
            new SubWindow(eRechner.SV_FP, UIHelper.SubWinState, 2);
        }
        #endregion SVRechengroessen2

        #region SVRechengroessen3
        public ICommand SVRechengroessen3 { get; set; }
        private void SVRechengroessen3Action(object parameter)
        {
            new SubWindow(eRechner.SV_FP, UIHelper.SubWinState, 3);
        }
        #endregion SVRechengroessen3

        #region EKSTRechner
        public ICommand EKSTRechner { get; set; }

        public void EKSTRechnerAction(object parameter)
        {
            new SubWindow(eRechner.SV_FP, UIHelper.SubWinState, 6);
        }
        #endregion EKSTRechner

        #region EKSTRechner2
        public ICommand EKSTRechner2 { get; set; }

        /// <summary>
        /// The graphic display flag is written to the shared income development input before the
        /// window is created and is not reset afterwards.
        /// </summary>
        public void EKSTRechner2Action(object parameter)
        {
            XmlDataWPF.Instance.Eingaben.Einkommensentwicklung.DarstellungGrafik = true;
            new SubWindow(eRechner.Einkommenssteuer_T, UIHelper.SubWinState);
        }
        #endregion EKSTRechner2

        #region Lebenserwartung

        public ICommand Lebenserwartung { get; set; }

        public void LebenserwartungAction(object parameter)
        {
            // The single calculator assignment on the shared Fall is set to the mortality tables
            // first, and the same value is also passed to the window.
            XmlDataWPF.Instance.Eingaben.Fall.Zuordnungen.EinzelrechnerZuordnung = eZuordnung.sterbetafeln;
            new SubWindow(eRechner.Lebenserwartung_GDV, eZuordnung.sterbetafeln, UIHelper.SubWinState);
        }
        #endregion Lebenserwartung
        #region Kaufkraftverlust
        public ICommand Inflation { get; set; }
        /// <summary>
        /// Seeds both parts of the shared inflation calculator input before opening it: the desired
        /// purchasing power in retirement becomes the target of the preserving part and the start
        /// capital of the loss part, both use the case's inflation rate, and both run over the
        /// years of the saving phase with no extra years. For example, 2000 desired, 2 percent and
        /// a saving phase of 25 years start both parts at 2000, 2 percent and 25 years.
        /// </summary>
        private void InflationAction(object parameter)
        {
            InflationsrechnerEingabe ir = XmlDataWPF.Instance.Eingaben.Inflationsrechner;
            ir.KaufkrafterhaltGewuenschteKaufkraft = XmlDataWPF.Instance.Eingaben.Fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand;
            ir.KaufkraftverlustStartkapital = ir.KaufkrafterhaltGewuenschteKaufkraft;
            ir.KaufkraftverlustInflationsrate = XmlDataWPF.Instance.Eingaben.Fall.Inflationsrate;
            ir.KaufkrafterhaltInflationsrate = ir.KaufkraftverlustInflationsrate;
            ir.KaufkraftverlustJahre = new Alter(Fall.Ergebnisse.DauerAnsparphase.Jahre);
            ir.KaufkrafterhaltJahre = new Alter(Fall.Ergebnisse.DauerAnsparphase.Jahre);
            ir.KaufkraftverlustZusaetzlicheJahre = new Alter(0);

            new SubWindow(eRechner.Inflationsrechner, UIHelper.SubWinState);
        }
        #endregion Kaufkraftverlust

        #region Rentenwerte
        public ICommand Rentenwerte { get; set; }
        /// <summary>
        /// Unlike the other commands this window opens in SubWindowState.Normal rather than the
        /// state held in UIHelper.SubWinState.
        /// </summary>
        public void RentenwerteAction(object parameter)
        {
            new SubWindow(eRechner.Rentenwertschwankung, SubWindowState.Normal);
        } 
        #endregion Rentenwerte
    }
}
