/*
 * Adds the premiums of active other insurances for the input year to the Günstigerprüfung results,
 * split into personal and property insurance. Each active insurance with a nonzero yearly premium
 * raises the matching sum and gets a list entry with its converted line label, its assignment and
 * the amount. Insurances classed as neither are skipped.
 */
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using System;
using System.Text;

namespace Finanzplaner.InvestitionsRechner
{
    public sealed partial class Guenstigerpruefung
    {
        // Günstigerprüfung ermittelt
        #region Methoden_die_aufgrund_der_Berechnungsschritte_im_Pflichtenheft_erstellt_wurden

        //Rechenschritt 1.5

        void AddSonstigeVersicherungen(GuenstigerpruefungErgebnisse gpe)
        {
            foreach (SonstigeVersicherung sv in Fall.SonstigeVersicherungen.Liste)
            {
                if (sv.Aktiv == true)
                {
                    double Praemie;

                    // The premium is the yearly value of the payment result for Eingaben.Jahr.
                    Praemie = sv.Einzahlung.Ergebnis.Betraege.GetJahresWert(Eingaben.Jahr);

                    // Zero premiums are skipped, so neither list gets entries with a zero amount.
                    if (Praemie != 0)
                    {
                        // Personal insurance is checked first, so a line classed as both counts
                        // only there.
                        if (VersicherungsspartenConverter.isPersonenversicherung(sv.Versicherungssparte) == true)
                        {
                            gpe.SummePersonenversicherungen += Praemie;
                            gpe.PersonenversicherungenListe.Add(new GuenstigerpruefungErgebnisHilfsListe
                            {
                                Bezeichnung = VersicherungsspartenConverter.Convert(sv.Versicherungssparte),
                                Zuordnung = sv.Zuordnung,
                                Betrag = Praemie
                            });
                        }
                        else if (VersicherungsspartenConverter.isSachversicherung(sv.Versicherungssparte) == true)
                        {
                            switch (sv.Versicherungssparte)
                            {
                                // Every property line ends up here, and each amount added to the
                                // sum also gets a list entry with the same Betrag.
                                default:
                                    gpe.SummeSachversicherungen += Praemie;
                                    gpe.SachversicherungenListe.Add(new GuenstigerpruefungErgebnisHilfsListe
                                    {
                                        Bezeichnung = VersicherungsspartenConverter.Convert(sv.Versicherungssparte),
                                        Zuordnung = sv.Zuordnung,
                                        Betrag = Praemie
                                    });
                                    break;
                            }
                        }
                    }

                }
            }

        }


        #endregion
    }
}
