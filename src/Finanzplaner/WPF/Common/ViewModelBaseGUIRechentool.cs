/*
 * Base view model for calculator screens that wires up three commands. SOS opens a support window,
 * and HelpResult opens a help or suggestion window. BeratungsdokumentationExport writes a Word
 * consultation document from a template and then opens it. Both window commands wrap their view in
 * a closable ChildWindow, show it by assigning ChildWindowContent, and set
 * Registrierung.IsOpenSaveUsed to true. Each view's CloseCommand resets the flag to false. GetName
 * supplies the screen label used in support and help captions.
 */
using System;
using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.Schnittstellen;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Rechner;
using System.Diagnostics;
using System.Windows.Forms;

namespace Finanzplaner.WPF.Common
{
    public class ViewModelBaseGUIRechentool : ViewModelBaseGUI
    {
        /// <summary>
        /// When non-empty, GetName returns this as the label; otherwise it falls back to the
        /// bracketed ToString.
        /// </summary>
        public String Name;

        public ViewModelBaseGUIRechentool()
            : base()
        {
            this.HilfeTexte = new HilfeTexte();

            this.ShowSOS = false;            

            // Builds the support view for this screen, initialised with the screen label, and
            // shows it as an empty-type child window that can be closed.
            SOS = new DelegateCommand(a =>
            {
                var fenstername = GetName();
              
                var vmSupport = new SupportViewModel();
                var viewSupport = new SupportView { DataContext = vmSupport };
                vmSupport.Init(fenstername);

               var cw = new ChildWindow(viewSupport as object, null, this, new ChildWindowOptions
                {
                    Typ = eChildWindowTyp.Empty,
                    DoClose = true
                }, "Ruhestandsdisplay Support");
               

                // The close command is attached after cw exists because it captures cw to play its
                // exit animation before clearing IsOpenSaveUsed.
                viewSupport.CloseCommand = new DelegateCommand(a2 =>
                {
                    cw.OutAnimation();                  
                    Finanzplaner.Registrierung.IsOpenSaveUsed = false;
                 
                });
               
                 ChildWindowContent = cw;

                // Pairs with the reset in CloseCommand, so the flag stays true for as long as the
                // support window is open.
                Finanzplaner.Registrierung.IsOpenSaveUsed = true;
            });

            HelpResult = new DelegateCommand(HelpResultAction);

            BeratungsdokumentationExport = new DelegateCommand(x =>
                {
                   SaveFileDialog d = new SaveFileDialog();
                    bool useStandardVerzeichnis = false;
                    // The configured standard folder is used only if it is non-empty and exists on
                    // disk; otherwise the dialog starts in XmlFiles.UserFiles.
                    var standarddokuverzeichnis = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis;
                    if (!string.IsNullOrEmpty(standarddokuverzeichnis))
                    {
                        if (System.IO.Directory.Exists(standarddokuverzeichnis))
                        {
                            d.InitialDirectory = standarddokuverzeichnis;
                            useStandardVerzeichnis = true;
                        }
                    }
                    if (!useStandardVerzeichnis)
                    {
                        XmlFiles XmlFiles = new XmlFiles();
                        d.InitialDirectory = XmlFiles.UserFiles;
                    }

                    // The suggested name comes from the client's names; for example, Vorname "Max"
                    // and Nachname "Muster" give "Beratungsdokumentation Max Muster".
                    d.FileName = "Beratungsdokumentation " + XmlDataWPF.Instance.Eingaben.Fall.Kunde.Vorname + " " + XmlDataWPF.Instance.Eingaben.Fall.Kunde.Nachname;
                    d.Filter = "Word Dokument|*.docx";

                    var result = d.ShowDialog();
                    string exportFile = String.Empty;
                    // Cancelling the dialog ends the command without touching any file.
                    if (result == DialogResult.OK)
                    {
                        exportFile = d.FileName;
                        try
                        {

                            string dokuVorlage = "";
                            // A configured alternative template takes precedence; otherwise the
                            // dotx in the Vorlagen folder under the application base directory is
                            // used.
                            if (!string.IsNullOrEmpty(XmlDataWPF.Instance.Einstellungen.Optionen.AlternativeBeratungsdokumentation))
                            {
                                dokuVorlage = XmlDataWPF.Instance.Einstellungen.Optionen.AlternativeBeratungsdokumentation;
                            }
                            else
                            {
                                dokuVorlage = (AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Vorlagen\\" + "Beratungsdokumentation Privatkunden.dotx");
                            }
                            // A missing template stops the export with an error message before
                            // OpenXMLWordExport is created.
                            if (!System.IO.File.Exists(dokuVorlage))
                            {
                                MessageBoxHelper.Error("Es ist ein Fehler aufgetreten, die Datei  " + dokuVorlage + " existiert nicht", "Es ist ein Fehler aufgetreten");
                                return;
                            }
                            OpenXMLWordExport export = new OpenXMLWordExport(dokuVorlage, exportFile);
                            export.CreateBeratungsdokumentation(XmlDataWPF.Instance.XmlData, XmlDataWPF.Instance.Einstellungen.Vermittler);
                            // Opens the finished document with whatever program the shell
                            // associates with .docx.
                            System.Diagnostics.Process.Start(exportFile);
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the export or from opening the file is reported
                            // with its full ToString text.
                            MessageBoxHelper.Error("Es ist ein Fehler aufgetreten: " + ex.ToString(), "Es ist ein Fehler aufgetreten");
                        }
                    }  

                });
        }

        public HilfeTexte HilfeTexte { get; set; }

        public Sidebar Sidebar { get; set; }

        /// <summary>
        /// Returns Name, or the bracketed ToString result; for example, with Name empty and
        /// ToString not overridden, the label is the full type name in brackets.
        /// </summary>
        string GetName()
        {
            string r = "";
            if (!string.IsNullOrEmpty(Name))
            {
                r = Name;
            }
            else
            {
                r = "[" + this.ToString() + "]";
            }
            return r;
        }

        /// <summary>
        /// Turns on navigation and the FAQ and creates a new sidebar with its Stammdaten section
        /// visible.
        /// </summary>
        internal void InitSidebarAndFaq()
        {
            this.ShowNavigation = true;
            this.ShowFaq = true;
            Sidebar = new Sidebar(false);

            Sidebar.Stammdaten.Anzeigen = true;
        }

        /// <param name="arg"></param>
        public void HelpResultAction(object arg)
        {

            // The argument is cast directly to string. "Vorschlag" selects the suggestion window;
            // any other value opens the help window.
            var text = (string)arg;
            if (text == "Vorschlag")
            {
                // The caption tells where the suggestion came from and is followed by a blank line
                // and FaqVorschlagText.
                string s_caption_add = "Vorschlag aus: " + GetName() + Environment.NewLine;
                var vm = new HelpResultViewModel();
                var view = new HelpResultView(true) { DataContext = vm };
                vm.Init("", s_caption_add + Environment.NewLine + FaqVorschlagText, text);


                var cw = new ChildWindow(view as object, null, this, new ChildWindowOptions
                {
                    Typ = eChildWindowTyp.Empty,
                    DoClose = true
                }, "Support");


                // As with SOS, closing plays the exit animation and clears IsOpenSaveUsed.
                view.CloseCommand = new DelegateCommand(a2 =>
                {
                    
                    cw.OutAnimation();
                    Finanzplaner.Registrierung.IsOpenSaveUsed = false;

                });

                ChildWindowContent = cw;

                Finanzplaner.Registrierung.IsOpenSaveUsed = true;

            }
            else
            {
                // This branch differs from the suggestion branch only in its caption prefix, in
                // passing false to HelpResultView and in using FaqHilfeText_widthout_css as the
                // body text.
                string s_caption = "Aus Rechner: " + GetName() + Environment.NewLine;
                var vm = new HelpResultViewModel();
                var view = new HelpResultView(false) { DataContext = vm };
                vm.Init("", s_caption + Environment.NewLine + FaqHilfeText_widthout_css, text);


                var cw = new ChildWindow(view as object, null, this, new ChildWindowOptions
                {
                    Typ = eChildWindowTyp.Empty,
                    DoClose = true
                }, "Support");


                view.CloseCommand = new DelegateCommand(a2 =>
                {
                    
                    cw.OutAnimation();
                    Finanzplaner.Registrierung.IsOpenSaveUsed = false;

                });

                ChildWindowContent = cw;

                // Stays true until this view's CloseCommand resets it.
                Finanzplaner.Registrierung.IsOpenSaveUsed = true;

            }
        }
    }
}
