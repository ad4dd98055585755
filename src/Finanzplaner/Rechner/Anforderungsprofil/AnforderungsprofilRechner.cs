/*
 * Checks a nine-question requirement profile against a fixed answer matrix and produces results
 * for six pension columns: a rating per question, a still-fulfilled flag, a knockout flag and a
 * visibility value. The constructor creates the result object first and then fills the matrix from
 * that object's Texte, so the matrix is built once per calculator. Berechnen resets the per-run
 * state and calls PruefeFrage once per question with IDs 1 to 9. Each call writes into that
 * question's ColumnErgebnis and can turn shared column flags false and knockout flags true.
 * Berechnen then turns those flags into the list of possible concepts, the six ZeigeSpalte values
 * and the six SpalteKO values on Ergebnisse. AnforderungsprofilRechnerErgebnis and ColumnErgebnis
 * are field-backed holders for these results.
 */
using Finanzplaner.Kundenverwaltung;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

namespace Finanzplaner.Rechner.Anforderungsprofil
{
    /// <summary>
    /// public sealed class AnforderungsprofilRechner
    /// Rechner für das Anforderungsprofil - Prüfung auf Erfüllung der Anforderungen
    /// </summary>
    public sealed class AnforderungsprofilRechner
    {
        #region Private Felder
        /// <summary>
        /// Profile read by Berechnen at every call; a null value here makes Berechnen throw a
        /// NullReferenceException on its first read.
        /// </summary>
        private Finanzplaner.Kundenverwaltung.Anforderungsprofil _Eingaben;
        /// <summary>
        /// Result object that Berechnen writes into in place. The matrix texts come from the
        /// instance present during construction, so assigning another one later does not rebuild
        /// the matrix.
        /// </summary>
        private AnforderungsprofilRechnerErgebnis _Ergebnisse;

        /// <summary>
        /// Per-column count of matched answer rows whose rating is anything other than
        /// nichtErfuellt. Reset to 0 at the start of each Berechnen and raised in PruefeFrage at
        /// most once per selected question. Example: if questions 1 and 2 are selected and both
        /// matched rows rate column 6 as something other than nichtErfuellt, the sixth counter ends
        /// at 2.
        /// </summary>
        private int _Summe_Erfuellt_Spalte1;
        private int _Summe_Erfuellt_Spalte2;
        private int _Summe_Erfuellt_Spalte3;
        private int _Summe_Erfuellt_Spalte4;
        private int _Summe_Erfuellt_Spalte5;
        private int _Summe_Erfuellt_Spalte6;

        /// <summary>
        /// Still-fulfilled flag per column. It starts true, and any selected question whose matched
        /// row rates the column nichtErfuellt sets it false. Within one Berechnen nothing sets it
        /// back to true, so a single failing question excludes the column.
        /// </summary>
        private bool Spalte1 = true;
        private bool Spalte2 = true;
        private bool Spalte3 = true;
        private bool Spalte4 = true;
        private bool Spalte5 = true;
        private bool Spalte6 = true;

        /// <summary>
        /// Knockout flag per column, set only when a question marked Ist_KO hits nichtErfuellt for
        /// that column. Whenever one is true, the matching still-fulfilled flag is false as well,
        /// because both are driven by the same rating.
        /// </summary>
        private bool Spalte1KOPrüfung = false;
        private bool Spalte2KOPrüfung = false;
        private bool Spalte3KOPrüfung = false;
        private bool Spalte4KOPrüfung = false;
        private bool Spalte5KOPrüfung = false;
        private bool Spalte6KOPrüfung = false;

        /// <summary>
        /// internes Arbeitsfeld, nicht verwenden
        /// </summary>
        private List<Model.AntwortmatrixEintrag> _Antwortmatrix = new List<Model.AntwortmatrixEintrag>();
        #endregion

        #region Konstruktor
        /// <summary>
        /// Ctor
        /// </summary>
        public AnforderungsprofilRechner()
        {
            // Grund-Initialisierung
            Ergebnisse = new AnforderungsprofilRechnerErgebnis();
            // Ergebnisse is created first because ErstelleAntwortmatrix reads its Texte. Eingaben
            // starts as a default profile, so Berechnen has a non-null input even before a caller
            // assigns one.
            Eingaben = new Finanzplaner.Kundenverwaltung.Anforderungsprofil();

            // Model aufbauen
            this.ErstelleAntwortmatrix();

        }
        #endregion

        #region Öffentliche Eigenschaften
        /// <summary>
        /// Eingabe-Daten
        /// <para>Verarbeitet die Daten aus <see cref="Finanzplaner.Kundenverwaltung.Anforderungsprofil"/></para>
        /// </summary>
        public Finanzplaner.Kundenverwaltung.Anforderungsprofil Eingaben
        {
            get { return _Eingaben; }
            // Berechnen reads whatever is assigned here at call time, so the profile must be set
            // before each calculation.
            set { _Eingaben = value; }
        }

        /// <summary>
        /// <para>Ergebnisliste - Zielgröße</para>
        /// <para>Prüfung des <see cref="Eingaben"/> gegen die Matrix</para>
        /// </summary>
        public AnforderungsprofilRechnerErgebnis Ergebnisse
        {
            get { return _Ergebnisse; }
            // Berechnen writes into the members of the instance held here rather than creating a
            // new one. An object assigned here receives the next run's output, but the matrix
            // still uses the texts from the constructor's instance.
            set { _Ergebnisse = value; }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Berechnung der Ergebnisse
        /// </summary>
        public void Berechnen()
        {
            // Hilfsfuktionen intialisieren   
            Spalte1 = true;
            Spalte2 = true;
            Spalte3 = true;
            Spalte4 = true;
            Spalte5 = true;
            Spalte6 = true;

            // The knockout flags need a reset each run too, because PruefeFrage only ever sets
            // them to true. Without this reset, a knockout from an earlier call would carry into
            // this one.
            Spalte1KOPrüfung = false;
            Spalte2KOPrüfung = false;
            Spalte3KOPrüfung = false;
            Spalte4KOPrüfung = false;
            Spalte5KOPrüfung = false;
            Spalte6KOPrüfung = false;

            // Counters restart at 0 so each run counts only its own matches.
            _Summe_Erfuellt_Spalte1 = 0;
            _Summe_Erfuellt_Spalte2 = 0;
            _Summe_Erfuellt_Spalte3 = 0;
            _Summe_Erfuellt_Spalte4 = 0;
            _Summe_Erfuellt_Spalte5 = 0;
            _Summe_Erfuellt_Spalte6 = 0;


            // Berufe
            PruefeFrage(1, Eingaben.BeruflicherStatus, Ergebnisse.ColumnErgebnisse.Column_Beruf);


            // Auszahlungszeitpunkt
            PruefeFrage(2, Eingaben.Auszahlungszeitpunkt, Ergebnisse.ColumnErgebnisse.Column_Auszahlung);


            // Auszahlung in Kapitel oder Renten
            PruefeFrage(3, Eingaben.Kapital_oder_Rente, Ergebnisse.ColumnErgebnisse.Column_Kapital);


            // Verwertung verzichtbar
            PruefeFrage(4, Eingaben.Verfuegbarkeit, Ergebnisse.ColumnErgebnisse.Column_Verfügbarkeit);


            // Hartz IV Schutz
            PruefeFrage(5, Eingaben.Hartz_IV_Schutz, Ergebnisse.ColumnErgebnisse.Column_HartzIV);


            // Subventionen
            PruefeFrage(6, Eingaben.Subventionen, Ergebnisse.ColumnErgebnisse.Column_Ansparphase);


            // Steuerliche Behandlung Leistung
            PruefeFrage(7, Eingaben.Steuerliche_Behandlung, Ergebnisse.ColumnErgebnisse.Column_BehAuszahlung);


            // Hinterbliebenenregelung
            PruefeFrage(8, Eingaben.Hinterbliebenenregelung, Ergebnisse.ColumnErgebnisse.Column_HinterB);


            // Rentenzahlung im Ausland
            PruefeFrage(9, Eingaben.Rente_im_Ausland, Ergebnisse.ColumnErgebnisse.Column_RenteAusland);


            // mögliche Vorsorgekonzepte anzeigen
            Ergebnisse.moeglicheDurchfuehrungswege.Clear();
            // A concept is listed only when its column passed every selected question and the
            // profile's matching Zeige flag is set. The list is cleared just above, so repeated
            // runs do not pile up entries. Example: if the matched Beruf row rates column 4
            // nichtErfuellt, Spalte4 is false and the Riester entry is left out even when
            // ZeigeRiester is true.
            if(Spalte1)
            {
                if (Eingaben.ZeigeBasisRente)
                    Ergebnisse.moeglicheDurchfuehrungswege.Add("1. Schicht - Basis-Rente - Rürup");
            }
            if (Spalte2)
            {
                if (Eingaben.ZeigeDirektversicherung)
                    Ergebnisse.moeglicheDurchfuehrungswege.Add("2. Schicht - Direktvers., Pensionskasse, Pensionsfonds");
            }
            if (Spalte3)
            {
                if (Eingaben.ZeigeUKasse)
                    Ergebnisse.moeglicheDurchfuehrungswege.Add("2. Schicht - U-Kasse / Pensionszusage");
            }
            if (Spalte4)
            {
                if (Eingaben.ZeigeRiester)
                    Ergebnisse.moeglicheDurchfuehrungswege.Add("2. Schicht - private Riesterrente");
            }
            if (Spalte5)
            {
                if (Eingaben.ZeigeLeibrente)
                    Ergebnisse.moeglicheDurchfuehrungswege.Add("3. Schicht - Private Leibrente");
            }
            if (Spalte6)
            {
                if (Eingaben.ZeigeInvestmentanlage)
                    Ergebnisse.moeglicheDurchfuehrungswege.Add("3. Schicht - private Investmentanlage (offene Fonds)");
            }

            // With UnerfuellteSpaltenAnzeigen false, each column's visibility comes from both its
            // still-fulfilled flag and the profile's show flag. Otherwise only the show flag is
            // passed, so a column that failed a question gets the same visibility as one that
            // passed.
            if (Eingaben.UnerfuellteSpaltenAnzeigen == false)
            {
                #region Nur erfüllte Spalten anzeigen
                // Spalten mit X sollen nicht angezeigt werden
                Ergebnisse.ZeigeSpalte1 = eVisibilityHelper.SetzeVisibility((Spalte1 == true) && (Eingaben.ZeigeBasisRente == true));
                Ergebnisse.ZeigeSpalte2 = eVisibilityHelper.SetzeVisibility((Spalte2 == true) && (Eingaben.ZeigeDirektversicherung == true));
                Ergebnisse.ZeigeSpalte3 = eVisibilityHelper.SetzeVisibility((Spalte3 == true) && (Eingaben.ZeigeUKasse == true));
                Ergebnisse.ZeigeSpalte4 = eVisibilityHelper.SetzeVisibility((Spalte4 == true) && (Eingaben.ZeigeRiester == true));
                Ergebnisse.ZeigeSpalte5 = eVisibilityHelper.SetzeVisibility((Spalte5 == true) && (Eingaben.ZeigeLeibrente == true));
                Ergebnisse.ZeigeSpalte6 = eVisibilityHelper.SetzeVisibility((Spalte6 == true) && (Eingaben.ZeigeInvestmentanlage == true));
                #endregion
            }
            else
            {
                #region Alle Spalten anzeigen
                // Es sollen auch die Spalten mit X angezeigt werden
                Ergebnisse.ZeigeSpalte1 = eVisibilityHelper.SetzeVisibility(Eingaben.ZeigeBasisRente);
                Ergebnisse.ZeigeSpalte2 = eVisibilityHelper.SetzeVisibility(Eingaben.ZeigeDirektversicherung);
                Ergebnisse.ZeigeSpalte3 = eVisibilityHelper.SetzeVisibility(Eingaben.ZeigeUKasse);
                Ergebnisse.ZeigeSpalte4 = eVisibilityHelper.SetzeVisibility(Eingaben.ZeigeRiester);
                Ergebnisse.ZeigeSpalte5 = eVisibilityHelper.SetzeVisibility(Eingaben.ZeigeLeibrente);
                Ergebnisse.ZeigeSpalte6 = eVisibilityHelper.SetzeVisibility(Eingaben.ZeigeInvestmentanlage);
                #endregion
            }

            // KO Kriterium zuweisen
            Ergebnisse.Spalte1KO = Spalte1KOPrüfung;
            // These are copied only after all nine questions have run, so each value reflects
            // every knockout question of this run. A column can be false in its still-fulfilled
            // flag without a knockout when only non-knockout questions rated it nichtErfuellt.
            Ergebnisse.Spalte2KO = Spalte2KOPrüfung;
            Ergebnisse.Spalte3KO = Spalte3KOPrüfung;
            Ergebnisse.Spalte4KO = Spalte4KOPrüfung;
            Ergebnisse.Spalte5KO = Spalte5KOPrüfung;
            Ergebnisse.Spalte6KO = Spalte6KOPrüfung;
        }
        #endregion

        #region Private Routinen

        /// <summary>
        /// Rates one question. id picks the matrix rows built with that ID, frage supplies the
        /// selection, the knockout marker and the answer, and columnErgebnis receives the six
        /// ratings for that question. The id passed in Berechnen must equal the ID used for the
        /// same question in ErstelleAntwortmatrix, or no row will ever match.
        /// </summary>
        private void PruefeFrage(int id, AnforderungsprofilFrage frage, ColumnErgebnis columnErgebnis)
        {
            // The answer is converted before the selection check, so the conversion also runs for
            // unselected questions. The resulting string is compared with item.Antwort below.
            string antwort = AntwortAnforderungsprofilConvertor.Convert(frage.Antwort2);
            // An unselected question leaves every column flag and counter untouched. It only
            // resets its own ratings and collapses its result column.
            if (frage.Ausgewaehlt)
            {
                // Set to Visible again on every selected run, so a result collapsed in an earlier
                // run reappears once the question is selected.
                columnErgebnis.Sichtbar = eVisibility.Visible;

                // Frage ist ausgewählt
                foreach (var item in _Antwortmatrix)
                {
                    // Linear scan over all matrix rows. The first row with this ID and an equal
                    // answer wins and the method returns, so any later row with the same pair is
                    // never used. If no row matches, the six ratings keep the values
                    // columnErgebnis already held, and no flag or counter changes.
                    if (item.ID == id)
                    {
                        if (item.Antwort == antwort)
                        {
                            // Every column is handled the same way. The row's rating is copied to
                            // the result. nichtErfuellt sets the shared column flag false, and
                            // every other rating increments that column's counter.
                            columnErgebnis.IstErfülltSpalte1 = item.IstErfuellt_Spalte[0];
                            if (item.IstErfuellt_Spalte[0] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                Spalte1 = false;
                            else
                                _Summe_Erfuellt_Spalte1++;

                            columnErgebnis.IstErfülltSpalte2 = item.IstErfuellt_Spalte[1];
                            if (item.IstErfuellt_Spalte[1] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                Spalte2 = false;
                            else
                                _Summe_Erfuellt_Spalte2++;

                            columnErgebnis.IstErfülltSpalte3 = item.IstErfuellt_Spalte[2];
                            if (item.IstErfuellt_Spalte[2] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                Spalte3 = false;
                            else
                                _Summe_Erfuellt_Spalte3++;

                            columnErgebnis.IstErfülltSpalte4 = item.IstErfuellt_Spalte[3];
                            if (item.IstErfuellt_Spalte[3] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                Spalte4 = false;
                            else
                                _Summe_Erfuellt_Spalte4++;

                            columnErgebnis.IstErfülltSpalte5 = item.IstErfuellt_Spalte[4];
                            if (item.IstErfuellt_Spalte[4] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                Spalte5 = false;
                            else
                                _Summe_Erfuellt_Spalte5++;

                            columnErgebnis.IstErfülltSpalte6 = item.IstErfuellt_Spalte[5];
                            if (item.IstErfuellt_Spalte[5] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                Spalte6 = false;
                            else
                                _Summe_Erfuellt_Spalte6++;

                            // Knockout is decided per question. Only when this question is marked
                            // Ist_KO does a nichtErfuellt rating also set the column's knockout
                            // flag. Example: a knockout question whose row rates columns 2 and 3
                            // nichtErfuellt sets Spalte2KOPrüfung and Spalte3KOPrüfung true and
                            // leaves the other four as they were.
                            if (frage.Ist_KO)
                            {
                                // KO-Prüfung
                                if (item.IstErfuellt_Spalte[0] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                    Spalte1KOPrüfung = true;
                                if (item.IstErfuellt_Spalte[1] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                    Spalte2KOPrüfung = true;
                                if (item.IstErfuellt_Spalte[2] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                    Spalte3KOPrüfung = true;
                                if (item.IstErfuellt_Spalte[3] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                    Spalte4KOPrüfung = true;
                                if (item.IstErfuellt_Spalte[4] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                    Spalte5KOPrüfung = true;
                                if (item.IstErfuellt_Spalte[5] == eErgebnisAnforderungsprofil.nichtErfuellt)
                                    Spalte6KOPrüfung = true;
                            }


                            return;
                        }
                    }
                }
            }
            else
            {
                // Frage nicht ausgewählt
                columnErgebnis.IstErfülltSpalte1 = eErgebnisAnforderungsprofil.Unbekannt;
                columnErgebnis.IstErfülltSpalte2 = eErgebnisAnforderungsprofil.Unbekannt;
                columnErgebnis.IstErfülltSpalte3 = eErgebnisAnforderungsprofil.Unbekannt;
                columnErgebnis.IstErfülltSpalte4 = eErgebnisAnforderungsprofil.Unbekannt;
                columnErgebnis.IstErfülltSpalte5 = eErgebnisAnforderungsprofil.Unbekannt;
                columnErgebnis.IstErfülltSpalte6 = eErgebnisAnforderungsprofil.Unbekannt;

                // Collapsed here and Visible in the selected branch, so a ColumnErgebnis kept
                // across runs always follows the current selection.
                columnErgebnis.Sichtbar = eVisibility.Collapsed;

            }
        }

        /// <summary>
        /// Fills the lookup table once, from the constructor, appending rows in the order
        /// PruefeFrage later scans them. Each question ID from 1 to 9 gets one row per answer
        /// choice, with the choice text taken from an Auswahl index of the matching Texte list.
        /// That index runs to 5 for the Beruf question and to 2 for the others. If a list holds
        /// fewer entries, construction fails with an out-of-range exception.
        /// </summary>
        private void ErstelleAntwortmatrix()
        {
            // Each group starts with the keineAnwort row taken from Auswahl index 0, whose six
            // numeric arguments are all zero. The answer rows that follow carry differing values.
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(1, Ergebnisse.Texte.Texte_Beruf.Auswahl[0], eAntwortAnforderungsprofil.keineAnwort, 0, 0, 0, 0, 0, 0));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(1, Ergebnisse.Texte.Texte_Beruf.Auswahl[1], eAntwortAnforderungsprofil.Arbeitnehmer, 3, 3, 3, 3, 3, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(1, Ergebnisse.Texte.Texte_Beruf.Auswahl[2], eAntwortAnforderungsprofil.Beamter, 3, 1, 1, 3, 3, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(1, Ergebnisse.Texte.Texte_Beruf.Auswahl[3], eAntwortAnforderungsprofil.SelbstaendigerFreiber, 3, 1, 1, 1, 3, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(1, Ergebnisse.Texte.Texte_Beruf.Auswahl[4], eAntwortAnforderungsprofil.RV_freieGGF, 3, 3, 3, 1, 3, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(1, Ergebnisse.Texte.Texte_Beruf.Auswahl[5], eAntwortAnforderungsprofil.EV_pflSelbstaendiger, 3, 1, 1, 3, 3, 3));

            // The IDs here must stay paired with the id arguments in Berechnen: 1 is
            // BeruflicherStatus, 2 Auszahlungszeitpunkt, 3 Kapital_oder_Rente, and so on up to 9
            // for Rente_im_Ausland.
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(2, Ergebnisse.Texte.Texte_Auszahlung.Auswahl[0], eAntwortAnforderungsprofil.keineAnwort, 0, 0, 0, 0, 0, 0));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(2, Ergebnisse.Texte.Texte_Auszahlung.Auswahl[1], eAntwortAnforderungsprofil.JaVorAlter62, 1, 1, 1, 1, 3, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(2, Ergebnisse.Texte.Texte_Auszahlung.Auswahl[2], eAntwortAnforderungsprofil.NeinAbAlter62, 3, 3, 3, 3, 3, 3));

            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(3, Ergebnisse.Texte.Texte_Kapital.Auswahl[0], eAntwortAnforderungsprofil.keineAnwort, 0, 0, 0, 0, 0, 0));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(3, Ergebnisse.Texte.Texte_Kapital.Auswahl[1], eAntwortAnforderungsprofil.JaEntscheidenWichtig, 1, 3, 3, 2, 3, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(3, Ergebnisse.Texte.Texte_Kapital.Auswahl[2], eAntwortAnforderungsprofil.NeinUnwichtig, 3, 3, 3, 3, 3, 3));

            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(4, Ergebnisse.Texte.Texte_Verfügbarkeit.Auswahl[0], eAntwortAnforderungsprofil.keineAnwort, 0, 0, 0, 0, 0, 0));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(4, Ergebnisse.Texte.Texte_Verfügbarkeit.Auswahl[1], eAntwortAnforderungsprofil.JaMitVerlust, 1, 1, 1, 2, 2, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(4, Ergebnisse.Texte.Texte_Verfügbarkeit.Auswahl[2], eAntwortAnforderungsprofil.NeinUnwichtig, 3, 3, 3, 3, 3, 3));

            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(5, Ergebnisse.Texte.Texte_HartzIV.Auswahl[0], eAntwortAnforderungsprofil.keineAnwort, 0, 0, 0, 0, 0, 0));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(5, Ergebnisse.Texte.Texte_HartzIV.Auswahl[1], eAntwortAnforderungsprofil.JaSehrWichtig, 3, 3, 3, 3, 2, 1));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(5, Ergebnisse.Texte.Texte_HartzIV.Auswahl[2], eAntwortAnforderungsprofil.NeinUnwichtig, 3, 3, 3, 3, 3, 3));

            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(6, Ergebnisse.Texte.Texte_Ansparphase.Auswahl[0], eAntwortAnforderungsprofil.keineAnwort, 0, 0, 0, 0, 0, 0));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(6, Ergebnisse.Texte.Texte_Ansparphase.Auswahl[1], eAntwortAnforderungsprofil.JaSehrWichtig, 3, 3, 3, 3, 1, 1));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(6, Ergebnisse.Texte.Texte_Ansparphase.Auswahl[2], eAntwortAnforderungsprofil.NeinUnwichtig, 3, 3, 3, 3, 3, 3));

            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(7, Ergebnisse.Texte.Texte_BehAuszahlung.Auswahl[0], eAntwortAnforderungsprofil.keineAnwort, 0, 0, 0, 0, 0, 0));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(7, Ergebnisse.Texte.Texte_BehAuszahlung.Auswahl[1], eAntwortAnforderungsprofil.JaSehrWichtig, 2, 1, 2, 2, 3, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(7, Ergebnisse.Texte.Texte_BehAuszahlung.Auswahl[2], eAntwortAnforderungsprofil.NeinUnwichtig, 3, 3, 3, 3, 3, 3));

            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(8, Ergebnisse.Texte.Texte_HinterB.Auswahl[0], eAntwortAnforderungsprofil.keineAnwort, 0, 0, 0, 0, 0, 0));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(8, Ergebnisse.Texte.Texte_HinterB.Auswahl[1], eAntwortAnforderungsprofil.JaSehrWichtig, 1, 2, 2, 2, 3, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(8, Ergebnisse.Texte.Texte_HinterB.Auswahl[2], eAntwortAnforderungsprofil.NeinUnwichtig, 3, 3, 3, 3, 3, 3));

            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(9, Ergebnisse.Texte.Texte_RenteAusland.Auswahl[0], eAntwortAnforderungsprofil.keineAnwort, 0, 0, 0, 0, 0, 0));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(9, Ergebnisse.Texte.Texte_RenteAusland.Auswahl[1], eAntwortAnforderungsprofil.JaSehrWichtig, 3, 3, 3, 2, 3, 3));
            _Antwortmatrix.Add(new Model.AntwortmatrixEintrag(9, Ergebnisse.Texte.Texte_RenteAusland.Auswahl[2], eAntwortAnforderungsprofil.NeinUnwichtig, 3, 3, 3, 3, 3, 3));
        }
        #endregion
    }

    /// <summary>
    /// public sealed class AnforderungsprofilRechnerErgebnis
    /// </summary>
    public sealed class AnforderungsprofilRechnerErgebnis : ViewModel.ViewModelBaseResults
    {
        #region Private Felder
        /// <summary>
        /// Holds one ColumnErgebnis per question; Berechnen passes each one to PruefeFrage by name.
        /// </summary>
        private ColumnErgebnisse _ColumnErgebnisse;

        /// <summary>
        /// Source of the answer texts. The calculator's constructor reads it right after creating
        /// this object, so it must exist by then.
        /// </summary>
        private Texte _Texte;
        /// <summary>
        /// Display strings for the concepts still possible, cleared and refilled on every
        /// Berechnen.
        /// </summary>
        private List<string> _moeglicheDurchfuehrungswege;

        /// <summary>
        /// Visible from the constructor until the first Berechnen, which overwrites all six.
        /// </summary>
        private eVisibility _ZeigeSpalte1;
        private eVisibility _ZeigeSpalte2;
        private eVisibility _ZeigeSpalte3;
        private eVisibility _ZeigeSpalte4;
        private eVisibility _ZeigeSpalte5;
        private eVisibility _ZeigeSpalte6;

        /// <summary>
        /// False by default until Berechnen copies the run's knockout flags in. Between runs they
        /// keep the last values written.
        /// </summary>
        private bool _Spalte1KO;
        private bool _Spalte2KO;
        private bool _Spalte3KO;
        private bool _Spalte4KO;
        private bool _Spalte5KO;
        private bool _Spalte6KO;
        #endregion

        /// <summary>
        /// Ctor
        /// </summary>
        public AnforderungsprofilRechnerErgebnis()
        {
            // Texte is created first because ErstelleAntwortmatrix indexes its Auswahl lists as
            // soon as this constructor returns.
            this.Texte = new Texte();
            this.ColumnErgebnisse = new ColumnErgebnisse();

            // All six columns are shown until a calculation decides otherwise.
            this.ZeigeSpalte1 = eVisibility.Visible;
            this.ZeigeSpalte2 = eVisibility.Visible;
            this.ZeigeSpalte3 = eVisibility.Visible;
            this.ZeigeSpalte4 = eVisibility.Visible;
            this.ZeigeSpalte5 = eVisibility.Visible;
            this.ZeigeSpalte6 = eVisibility.Visible;

            // Berechnen calls Clear on this list before filling it, which needs a non-null list
            // from the start.
            this.moeglicheDurchfuehrungswege = new List<string>();
        }

        #region Öffentliche Eigenschaften
        /// <summary>
        /// Ergebnis - Detailvorsorgekonzepte
        /// </summary>
        public ColumnErgebnisse ColumnErgebnisse
        {
            get { return _ColumnErgebnisse; }
            set { _ColumnErgebnisse = value; }
        }

        public Texte Texte
        {
            get { return _Texte; }
            set { _Texte = value; }
        }

        /// <summary>
        /// The setter swaps the list; Berechnen clears and fills whichever list is held at call
        /// time.
        /// </summary>
        public List<string> moeglicheDurchfuehrungswege
        {
            get { return _moeglicheDurchfuehrungswege; }
            set { _moeglicheDurchfuehrungswege = value; }
        }

        public eVisibility ZeigeSpalte1
        {
            get { return _ZeigeSpalte1; }
            set { _ZeigeSpalte1 = value; }
        }

        public eVisibility ZeigeSpalte2
        {
            get { return _ZeigeSpalte2; }
            set { _ZeigeSpalte2 = value; }
        }

        public eVisibility ZeigeSpalte3
        {
            get { return _ZeigeSpalte3; }
            set { _ZeigeSpalte3 = value; }
        }

        public eVisibility ZeigeSpalte4
        {
            get { return _ZeigeSpalte4; }
            set { _ZeigeSpalte4 = value; }
        }

        public eVisibility ZeigeSpalte5
        {
            get { return _ZeigeSpalte5; }
            set { _ZeigeSpalte5 = value; }
        }

        public eVisibility ZeigeSpalte6
        {
            get { return _ZeigeSpalte6; }
            set { _ZeigeSpalte6 = value; }
        }

        /// <summary>
        /// Written by Berechnen from the calculator's first-column knockout flag. True means a
        /// question marked Ist_KO rated that column nichtErfuellt.
        /// </summary>
        public bool Spalte1KO
        {
            get { return _Spalte1KO; }
            set { _Spalte1KO = value; }
        }

        public bool Spalte2KO
        {
            get { return _Spalte2KO; }
            set { _Spalte2KO = value; }
        }

        public bool Spalte3KO
        {
            get { return _Spalte3KO; }
            set { _Spalte3KO = value; }
        }

        public bool Spalte4KO
        {
            get { return _Spalte4KO; }
            set { _Spalte4KO = value; }
        }

        public bool Spalte5KO
        {
            get { return _Spalte5KO; }
            set { _Spalte5KO = value; }
        }

        public bool Spalte6KO
        {
            get { return _Spalte6KO; }
            set { _Spalte6KO = value; }
        }

        #endregion
    }

    /// <summary>
    /// Result for one question across the six columns: a visibility plus one rating per column,
    /// written by PruefeFrage.
    /// </summary>
    public sealed class ColumnErgebnis : ViewModel.ViewModelBaseResults
    {
        #region Private Felder
        private eVisibility _Sichtbar;
        private eErgebnisAnforderungsprofil _IstErfülltSpalte1;
        private eErgebnisAnforderungsprofil _IstErfülltSpalte2;
        private eErgebnisAnforderungsprofil _IstErfülltSpalte3;
        private eErgebnisAnforderungsprofil _IstErfülltSpalte4;
        private eErgebnisAnforderungsprofil _IstErfülltSpalte5;
        private eErgebnisAnforderungsprofil _IstErfülltSpalte6;
        #endregion

        /// <summary>
        /// A new instance starts with all six ratings Unbekannt and Visible. This matches the
        /// unselected state except for visibility, which PruefeFrage sets to Collapsed for an
        /// unselected question.
        /// </summary>
        public ColumnErgebnis()
        {
            this._IstErfülltSpalte1 = eErgebnisAnforderungsprofil.Unbekannt;
            this._IstErfülltSpalte2 = eErgebnisAnforderungsprofil.Unbekannt;
            this._IstErfülltSpalte3 = eErgebnisAnforderungsprofil.Unbekannt;
            this._IstErfülltSpalte4 = eErgebnisAnforderungsprofil.Unbekannt;
            this._IstErfülltSpalte5 = eErgebnisAnforderungsprofil.Unbekannt;
            this._IstErfülltSpalte6 = eErgebnisAnforderungsprofil.Unbekannt;

            // PruefeFrage switches this to Collapsed for an unselected question and back to
            // Visible for a selected one.
            this._Sichtbar = eVisibility.Visible;
        }

        #region Öffentliche Eigenschaften
        /// <summary>
        /// Sichtbar
        /// </summary>
        public eVisibility Sichtbar
        {
            get { return _Sichtbar; }
            set { _Sichtbar = value; }
        }

        /// <summary>
        /// IstErfülltSpalte1
        /// </summary>
        public eErgebnisAnforderungsprofil IstErfülltSpalte1
        {
            // Rating for column 1. It is copied from the matched matrix row, set to Unbekannt for
            // an unselected question, or left unchanged when a selected answer finds no row.
            get { return _IstErfülltSpalte1; }
            set { _IstErfülltSpalte1 = value; }
        }

        /// <summary>
        /// IstErfülltSpalte2
        /// </summary>
        public eErgebnisAnforderungsprofil IstErfülltSpalte2
        {
            get { return _IstErfülltSpalte2; }
            set { _IstErfülltSpalte2 = value; }
        }

        /// <summary>
        /// IstErfülltSpalte3
        /// </summary>
        public eErgebnisAnforderungsprofil IstErfülltSpalte3
        {
            get { return _IstErfülltSpalte3; }
            set { _IstErfülltSpalte3 = value; }
        }

        /// <summary>
        /// IstErfülltSpalte4
        /// </summary>
        public eErgebnisAnforderungsprofil IstErfülltSpalte4
        {
            get { return _IstErfülltSpalte4; }
            set { _IstErfülltSpalte4 = value; }
        }

        /// <summary>
        /// IstErfülltSpalte5
        /// </summary>
        public eErgebnisAnforderungsprofil IstErfülltSpalte5
        {
            get { return _IstErfülltSpalte5; }
            set { _IstErfülltSpalte5 = value; }
        }

        /// <summary>
        /// IstErfülltSpalte6
        /// </summary>
        public eErgebnisAnforderungsprofil IstErfülltSpalte6
        {
            get { return _IstErfülltSpalte6; }
            set { _IstErfülltSpalte6 = value; }
        }
        #endregion
    }
}
