/*
 * Saves and loads employer presets of a Firma object as .fpAGV files through file dialogs. Both
 * methods pick the start folder the same way. They use the configured template directory if it is
 * set and exists, and otherwise an Arbeitgeber subfolder of the user files path. The Firma object
 * itself does the reading and writing through its Save and Load methods; this class only supplies
 * the path.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.WPF;
using Finanzplaner.Data;
using System.IO;

namespace Finanzplaner
{
    internal class AGHelper
    {
        #region Internal Methods

        /// <summary>
        /// The suggested file name is the company name with the .fpAGV extension, shown in the
        /// template folder chosen below.
        /// </summary>
        internal static void AGSpeichern(Finanzplaner.Kundenverwaltung.Firma arbeitgeberangaben)
        {
            string strPfad = "";
            string strVorgabePfad = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            // The fallback is taken both when the setting is empty and when it names a folder that
            // does not exist.
            if (!string.IsNullOrEmpty(strVorgabePfad) && Directory.Exists(strVorgabePfad))
                strPfad = strVorgabePfad;
            else
                strPfad = new Finanzplaner.Data.XmlFiles(false).UserFiles + @"\Arbeitgeber";

            string strFile = Finanzplaner.Allgemein.CSVExport.SaveFileDialog(arbeitgeberangaben.Firmenname + ".fpAGV", "FinanzPlaner Arbeitgeber-Vorgaben", "FinanzPlaner Arbeitgeber-Vorgaben (*.fpAGV)|*.fpAGV", strPfad);

            // An empty path from the dialog leaves everything unwritten.
            if (!string.IsNullOrEmpty(strFile))
            {
                arbeitgeberangaben.Save(strFile);
            }
        }

        /// <summary>
        /// Fills the passed object in place and returns true only after Load ran. A dialog not
        /// closed with OK, or a chosen path that does not exist, returns false and leaves the
        /// object unchanged.
        /// </summary>
        internal static bool AGLaden(Finanzplaner.Kundenverwaltung.Firma arbeitgeberangaben)
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            string strVorgabePfad = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            if (!string.IsNullOrEmpty(strVorgabePfad) && Directory.Exists(strVorgabePfad))
            {
                dialog.InitialDirectory = strVorgabePfad;
            }
            else
            {
                Finanzplaner.Data.XmlFiles xmlFiles = new Finanzplaner.Data.XmlFiles(false);
                dialog.InitialDirectory = xmlFiles.UserFiles + @"\Arbeitgeber";
            }
            dialog.Filter = "FinanzPlaner Arbeitgeber-Vorgaben (*.fpAGV)|*.fpAGV";

            System.Windows.Forms.DialogResult result = dialog.ShowDialog();

            string strFile = string.Empty;
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                strFile = dialog.FileName;
            }

            if (strFile != "")
            {
                if (File.Exists(strFile))
                {
                    arbeitgeberangaben.Load(strFile);
                    return true;
                }
            }

            return false;
        }
        #endregion Internal Methods
    }
}
