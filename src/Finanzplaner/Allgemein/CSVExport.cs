/*
 * Lets the user pick a target path in a Windows save dialog and, for CSV export, writes a header
 * row of column names joined by semicolons, followed by rows the caller supplies. The static
 * dialog helper returns the chosen path, or an empty string on cancel. ExportToCSV runs its own
 * dialog and writes nothing when the user cancels.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using System.Net.Mail;
using Finanzplaner.PDFGenerator;

namespace Finanzplaner.Allgemein;

public sealed class CSVExport
{
    public CSVExport()
    {
    }

    public static string SaveFileDialog(string filename, string _title, string _filter, string InitialDirectory)
    {
        SaveFileDialog Dialog = new SaveFileDialog();
        Dialog.Title = _title;
        Dialog.Filter = _filter;
        Dialog.InitialDirectory = InitialDirectory;
        Dialog.FilterIndex = 2;
        Dialog.RestoreDirectory = true;

        string fn = filename;
        // Each pair of backslashes becomes one, so a path given as C:\\Daten\\plan.csv is shown as
        // C:\Daten\plan.csv.
        fn = fn.Replace(@"\\", @"\");
        if (filename != string.Empty)
            Dialog.FileName = fn;

        if (Dialog.ShowDialog() == true)
            filename = Dialog.FileName;
        else
            filename = string.Empty;

        return filename;
    }


    public void ExportToCSV(List<string> columns, List<string> lines, string filename, string InitialDirectory)
    {
        SaveFileDialog Dialog = new SaveFileDialog();
        Dialog.Title = "Daten-Export in CSV";
        Dialog.Filter = "CSV (*.csv)|*.csv";
        Dialog.InitialDirectory = InitialDirectory;
        Dialog.FilterIndex = 2;
        Dialog.RestoreDirectory = true;

        // The suggested name is joined to InitialDirectory with a backslash, so filename is
        // expected to be a bare name rather than a full path.
        if (filename != string.Empty)
            Dialog.FileName = Dialog.InitialDirectory + @"\" + filename;

        if (Dialog.ShowDialog() == true)
            filename = Dialog.FileName;
        else
            filename = string.Empty;

        if (filename == string.Empty)
            return;

        // Creates the chosen file, or replaces the content of an existing one.
        StreamWriter sw = new StreamWriter(filename);

        int count_columns = columns.Count;
        int count_lines = lines.Count;

        // Header row: the columns are joined with semicolons and have no trailing separator, so
        // [Datum, Betrag] gives Datum;Betrag.
        for (int x = 0; x < count_columns; x++)
        {
            sw.Write(columns[x]);

            if (x < count_columns - 1)
                sw.Write(";");
        }
        sw.Write(sw.NewLine);

        // Rows are written as given, one per line, so callers must already have joined their
        // fields with semicolons to match the header.
        for (int x = 0; x < count_lines; x++)
        {
            sw.Write(lines[x]);
            sw.Write(sw.NewLine);
        }
        sw.Close();
        sw.Dispose();
        sw = null;

    }
}
