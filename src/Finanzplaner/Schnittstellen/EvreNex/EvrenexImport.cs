/*
 * Imports contracts from a semicolon-separated export into three lists owned by the caller:
 * Vorsorge, SonstigeVersicherung and Finanzierungsrechner. The constructor loads three remembered
 * Tarif-to-enum tables from their files when those exist. Run checks the header of .csv files,
 * wraps every data line in an EvrenexRow, decides which of the three kinds each row is, adds the
 * converted object and finally writes the tables back. Rows share the Vorsorgeart and
 * Versicherungssparte tables with this class, so answers marked to be remembered during conversion
 * are saved at the end. Progress and errors go to EvrenexUi.UpdateStatus, whose finished flag
 * turns true when added plus skipped rows reach the total.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using Finanzplaner.Allgemein;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Schnittstellen.ExcelCSV;

namespace Finanzplaner.Schnittstellen.EvreNex
{
    public sealed class EvrenexImport
    {
        private readonly EvrenexUi _ui;

        private readonly string _csvFile;
        /// <summary>
        /// Paths the three lookup tables are loaded from in the constructor and written to after
        /// all rows in Run. The files need not exist yet.
        /// </summary>
        private readonly string _merkenFileVertragsart;
        private readonly string _merkenFileVorsorgeart;
        private readonly string _merkenFileVersicherungssparte;

        /// <summary>
        /// These are the caller's list objects. Run only adds to them and never clears them.
        /// </summary>
        private List<Vorsorge> _vorsorgen;
        /// <summary>
        /// Maps Tarif to Vertragsart. It is consulted only for rows whose Tarif is in neither the
        /// Vorsorgeart nor the Versicherungssparte table.
        /// </summary>
        private readonly StringLookupTable<eVertragsart> _merkenVertragsart = new StringLookupTable<eVertragsart>();
        private List<SonstigeVersicherung> _huks;
        /// <summary>
        /// Handed to every EvrenexRow, which reads it to classify the row and inserts into it when
        /// an answer is to be remembered.
        /// </summary>
        private readonly StringLookupTable<eVorsorgeart> _merkenVorsorgeart = new StringLookupTable<eVorsorgeart>();
        private readonly StringLookupTable<eVersicherungssparte> _merkenVersicherungssparte = new StringLookupTable<eVersicherungssparte>();
        private List<Finanzierungsrechner.Finanzierungsrechner> _darlehen;

        /// <summary>
        /// These counters are sent with every UpdateStatus call. _countGesamt is the number of data
        /// rows; the other four add up to it once every row is handled.
        /// </summary>
        private int _countGesamt;
        private int _countVorsorgen;
        private int _countHuks;
        private int _countDarlehen;
        private int _countUebersprungen;

        public EvrenexImport(EvrenexUi ui, List<Vorsorge> vorsorgen, List<SonstigeVersicherung> huks, List<Finanzierungsrechner.Finanzierungsrechner> darlehen, string csvFile, string merkenFileVertragsart, string merkenFileVorsorgeart, string merkenFileVersicherungssparte)
        {
            _ui = ui;
            _vorsorgen = vorsorgen;
            _huks = huks;
            _darlehen = darlehen;
            _csvFile = csvFile;
            _merkenFileVertragsart = merkenFileVertragsart;
            _merkenFileVorsorgeart = merkenFileVorsorgeart;
            _merkenFileVersicherungssparte = merkenFileVersicherungssparte;

            // A missing file leaves the table empty, so every Tarif starts out unknown and the UI
            // has to be asked.
            if (File.Exists(merkenFileVertragsart))
                _merkenVertragsart.LoadFromFile(merkenFileVertragsart, s => VertragsartConverter.Convert(s));
            if (File.Exists(merkenFileVorsorgeart))
                _merkenVorsorgeart.LoadFromFile(merkenFileVorsorgeart, s => VorsorgeartConverter.Convert(s));
            if (File.Exists(merkenFileVersicherungssparte))
                _merkenVersicherungssparte.LoadFromFile(merkenFileVersicherungssparte, s => VersicherungsspartenConverter.Convert(s));
        }

        public void Run()
        {
            // Reports the problem with finished set to false and all counters still zero.
            if (!File.Exists(_csvFile))
            {
                _ui.UpdateStatus(_countGesamt, _countVorsorgen, _countHuks, _countDarlehen, _countUebersprungen, false, "Die Datei existiert nicht.");
                return;
            }

            try
            {
                // Only names ending in .csv, compared case-insensitively through ToLower, get the
                // header check. Other files go straight to ExcelCsvWriterReader.
                if (_csvFile.ToLower().EndsWith(".csv"))
                {
                    // The reader is disposed before ExcelCsvWriterReader opens the same file
                    // again.
                    using (var reader = new FPStreamReader(_csvFile, TextEncodings.GetDefaultEncoding()))
                    {
                        // The first line must equal the expected header exactly, including the
                        // non-breaking space in "Jahresbeitrag Brutto". Any difference stops the
                        // import before any row is read.
                        if (reader.ReadLine() != "Vertragsnummer;Bündelvertrag;Weiterer Vertragsinhaber;Anbieter;Tarif;Vertragsbeginn;Vertragsablauf;Gekündigt am;Jahresbeitrag\u00A0Brutto;Makler-Status;Vertrags-Status")
                        {
                            _ui.UpdateStatus(_countGesamt, _countVorsorgen, _countHuks, _countDarlehen, _countUebersprungen, false, "Dateiformat ungültig! Es wird eine Semikolon seperierte CSV-Datei erwartet. Die erste zeile sollte in einem Texteditor exakt so aussehen:"
                                + Environment.NewLine + Environment.NewLine
                                + "Vertragsnummer;Bündelvertrag;Weiterer Vertragsinhaber;Anbieter;Tarif;Vertragsbeginn;Vertragsablauf;Gekündigt am;Jahresbeitrag\u00A0Brutto;Makler-Status;Vertrags-Status"
                                );
                            return;
                        }
                    }
                }

                var rows = new List<EvrenexRow>();

                var readerEx = new ExcelCsvWriterReader(_csvFile);

                readerEx.Read(0);

                // Lines[0] is the header row, so data starts at index 1.
                for (int i = 1; i < readerEx.Lines.Count; i++)
                {
                    // EvrenexRow reads cells 0 to 10 by index, so a shorter line throws. The outer
                    // catch then ends the whole import.
                    rows.Add(new EvrenexRow(readerEx.Lines[i], _ui, _merkenVorsorgeart, _merkenVersicherungssparte));
                }

                _countGesamt = rows.Count;

                // This first report announces the total before any row is classified.
                _ui.UpdateStatus(_countGesamt, _countVorsorgen, _countHuks, _countDarlehen, _countUebersprungen, false, null);

                foreach (var row in rows)
                {
                    // Huks is only a starting value. Every path below either sets the type or
                    // skips the row.
                    eVertragsart vertragsart = eVertragsart.Huks;

                    // Vorsorge
                    try
                    {
                        // The conversion throws when the Tarif is not in its table, so the
                        // exception drives the branching and the returned value is discarded.
                        // Order: the Vorsorgeart table means Vorsorge, otherwise the
                        // Versicherungssparte table means Huks, otherwise the Vertragsart table or
                        // the UI decides.
                        eVorsorgeart dummy = row.ToVorsorgeartEnum();
                        vertragsart = eVertragsart.Vorsorge;
                    }
                    catch (Exception)
                    {
                        // HUKS
                        try
                        {
                            eVersicherungssparte dummy = row.ToVersicherungssparteEnum();
                            vertragsart = eVertragsart.Huks;
                        }
                        catch (Exception)
                        {
                            // Unbekannter Versicherungstyp: eine gemerkte Zuordnung des Tarifs gilt, sonst wird gefragt
                            EvrenexUiAnswer<eVertragsart> result = _merkenVertragsart.Get(row.Tarif, ref vertragsart)
                                ? new EvrenexUiAnswer<eVertragsart> { EnumWert = vertragsart }
                                : _ui.GetVorsorgeOderHuksOderDarlehen(row);

                            // A skipped row still counts toward the total, so the finished flag
                            // can turn true on a skipped last row.
                            if (result.Skip)
                            {
                                _countUebersprungen++;
                                _ui.UpdateStatus(_countGesamt, _countVorsorgen, _countHuks, _countDarlehen, _countUebersprungen, _countGesamt == _countUebersprungen + _countVorsorgen + _countHuks + _countDarlehen, null);
                                continue;
                            }

                            // Any other EnumWert throws here and reaches the outer catch. That
                            // ends the import, leaves the remaining rows unprocessed and skips
                            // saving the tables.
                            if (result.EnumWert == eVertragsart.Vorsorge)
                                vertragsart = eVertragsart.Vorsorge;
                            else if (result.EnumWert == eVertragsart.Huks)
                                vertragsart = eVertragsart.Huks;
                            else if (result.EnumWert == eVertragsart.Darlehen)
                                vertragsart = eVertragsart.Darlehen;
                            else
                                throw new Exception("logic error!!");

                            // An answer built from the table leaves Merken unset, so only a fresh
                            // UI answer can add a Tarif here.
                            if (result.Merken)
                                _merkenVertragsart.Insert(new Pair<string, eVertragsart>(row.Tarif, vertragsart));
                        }
                    }


                    if (vertragsart == eVertragsart.Vorsorge)
                    {
                        // The add runs through Dispatcher.CurrentDispatcher.Invoke on the thread
                        // running Run. The conversion happens inside that call, including any UI
                        // question for the detailed Vorsorgeart.
                        Dispatcher.CurrentDispatcher.Invoke(() =>
                        {
                            _vorsorgen.Add(row.ToVorsorge());
                        });
                        _countVorsorgen++;
                    }
                    else if (vertragsart == eVertragsart.Huks)
                    {
                        Dispatcher.CurrentDispatcher.Invoke(() =>
                        {
                            _huks.Add(row.ToHUKS());
                        });
                        _countHuks++;
                    }
                    else if (vertragsart == eVertragsart.Darlehen)
                    {
                        Dispatcher.CurrentDispatcher.Invoke(() =>
                        {
                            _darlehen.Add(row.ToDarlehen());
                        });
                        _countDarlehen++;
                    }

                    // When added plus skipped rows equal the total, this update marks the import
                    // finished.
                    _ui.UpdateStatus(_countGesamt, _countVorsorgen, _countHuks, _countDarlehen, _countUebersprungen, _countGesamt == _countUebersprungen + _countVorsorgen + _countHuks + _countDarlehen, null);
                }

                try
                {
                    // Saving happens after every row has been processed, so answers that
                    // EvrenexRow remembered during ToVorsorge and ToHUKS are written too. A save
                    // failure is reported, but the rows already added stay in the lists.
                    _merkenVertragsart.SaveToFile(_merkenFileVertragsart, s => VertragsartConverter.Convert(s));
                    _merkenVorsorgeart.SaveToFile(_merkenFileVorsorgeart, s => VorsorgeartConverter.Convert(s));
                    _merkenVersicherungssparte.SaveToFile(_merkenFileVersicherungssparte, s => VersicherungsspartenConverter.Convert(s));
                }
                catch (Exception ex)
                {
                    _ui.UpdateStatus(_countGesamt, _countVorsorgen, _countHuks, _countDarlehen, _countUebersprungen, _countGesamt == _countUebersprungen + _countVorsorgen + _countHuks + _countDarlehen, "Der import war erfolgreich, jedoch konnten für die Zukunft keine Zuordnungen in einer Datei gespeichert werden: Exception: " + ex.ToString());
                }

            }
            catch (Exception e)
            {
                // Exceptions from reading, row construction, date parsing or the logic check land
                // here. They are reported with finished false, the rows added so far stay in the
                // lists, and the tables are not saved.
                _ui.UpdateStatus(_countGesamt, _countVorsorgen, _countHuks, _countDarlehen, _countUebersprungen, false, e.ToString());
            }
        }
    }
}
