/*
 * Builds a simplified asset balance for a case by running the shared balance calculator and
 * regrouping its combined household totals into the fields of VermoegensbilanzErgebnisse.
 * GetBilanz first changes the passed case in place. Loans are computed, the overdraft and
 * guarantee inputs of customer and partner are set to 0, and every watercraft is marked as owned.
 * Only then is the calculator created and run for the case's forecast date. Each figure is rounded
 * to 2 decimals, sums are built from the already rounded parts, and the sign of the net result
 * picks the label.
 */
using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;

namespace Finanzplaner.RechnerOnline
{
    public class Vermoegensbilanz
    {
        public Vermoegensbilanz()
        {
        }

        public VermoegensbilanzErgebnisse GetBilanz(Fall f)
        {
            var ergebnisse = new VermoegensbilanzErgebnisse();

            // A null case yields a result with every field at its default value.
            if (f == null)
                return ergebnisse;

            f.Darlehen.Berechnen();

            // These writes stay on the caller's case, so the calculator and any later use of the
            // case see no overdraft or guarantee amounts for either person.
            f.FinanzanalyseNormEingaben.Kunde.InanspruchgenommeneDispositionskredite = 0;
            f.FinanzanalyseNormEingaben.Kunde.Buergschaft = 0;
            f.FinanzanalyseNormEingaben.Partner.InanspruchgenommeneDispositionskredite = 0;
            f.FinanzanalyseNormEingaben.Partner.Buergschaft = 0;

            for (int i = 0; i < f.Vermoegenswerte.Liste.Count; i++)
            {
                // Watercraft are forced to ownership before the calculator reads the list.
                if (f.Vermoegenswerte.Liste[i].ArtVermoegenswert == eArtVermoegenswert.Wasserfahrzeug)
                {
                    f.Vermoegenswerte.Liste[i].Eigentumsverhaeltnis = eEigentumsverhaeltnis.Eigentum;
                }
            }
            // This must follow the input changes above, because the calculator is built from the
            // modified case.
            var rechner = new Rechner.Vermoegensbilanz(f);
            rechner.Erstellen(f.Prognosedatum, 0.0);

            // Building-savings value is taken out of cash and counted under
            // SonstigeVermoegenswerte instead. For example, 10000 cash with 3000 building savings
            // gives 7000 here and 3000 in the other-assets sum.
            ergebnisse.Barvermoegen = Math.Round(rechner.Ergebnisse.Beide.Barvermoegen.WertInEuro - rechner.Ergebnisse.Beide.Bausparvermoegen.WertInEuro, 2);
            ergebnisse.LebensRentenversicherungen = Math.Round(rechner.Ergebnisse.Beide.LebensRentenversicherungen.WertInEuro, 2);
            ergebnisse.Wertpapiervermoegen = Math.Round(rechner.Ergebnisse.Beide.Wertpapiervermoegen.WertInEuro, 2);
            ergebnisse.Kapitalanlagen = Math.Round(ergebnisse.LebensRentenversicherungen + ergebnisse.Wertpapiervermoegen, 2);
            ergebnisse.Bausparvermoegen = Math.Round(rechner.Ergebnisse.Beide.Bausparvermoegen.WertInEuro, 2);
            ergebnisse.ImmobilienVermoegen = Math.Round(rechner.Ergebnisse.Beide.Immobilienvermoegen.WertInEuro, 2);
            ergebnisse.ImmobilienVermoegenEigengenutzt = Math.Round(rechner.Ergebnisse.Beide.ImmobilienvermoegenEigengenutzt.WertInEuro, 2);
            ergebnisse.ImmobilienVermoegenFremdgenutzt = Math.Round(rechner.Ergebnisse.Beide.ImmobilienvermoegenFremdgenutzt.WertInEuro, 2);
            ergebnisse.Beteiligungen = Math.Round(rechner.Ergebnisse.Beide.Beteiligungen.WertInEuro, 2);
            ergebnisse.Fahrzeuge = Math.Round(rechner.Ergebnisse.Beide.Fahrzeuge.WertInEuro, 2);
            // Vehicles are likewise taken out of the miscellaneous figure and added back as their
            // own item in SonstigeVermoegenswerte.
            ergebnisse.Sonstige = Math.Round(rechner.Ergebnisse.Beide.Sonstiges.WertInEuro - rechner.Ergebnisse.Beide.Fahrzeuge.WertInEuro, 2);
            ergebnisse.SonstigeVermoegenswerte = Math.Round(ergebnisse.Beteiligungen + ergebnisse.Sonstige + ergebnisse.Fahrzeuge + ergebnisse.Bausparvermoegen, 2);

            ergebnisse.Bruttovermoegen = Math.Round(ergebnisse.Barvermoegen + ergebnisse.Kapitalanlagen + ergebnisse.ImmobilienVermoegen + ergebnisse.SonstigeVermoegenswerte, 2);

            ergebnisse.Dispositionskredite = Math.Round(rechner.Ergebnisse.Beide.DispositionsKredite.WertInEuro, 2);
            ergebnisse.Konsumentenkredite = Math.Round(rechner.Ergebnisse.Beide.KonsumentenKredite.WertInEuro, 2);
            ergebnisse.ImmobiliendarlehenEigengenutzt = Math.Round(rechner.Ergebnisse.Beide.ImmobilienDarlehenEigengenutzt.WertInEuro, 2);
            ergebnisse.ImmobiliendarlehenFremdgenutzt = Math.Round(rechner.Ergebnisse.Beide.ImmobilienDarlehenFremdgenutzt.WertInEuro, 2);
            ergebnisse.Immobiliendarlehen = Math.Round(ergebnisse.ImmobiliendarlehenEigengenutzt + ergebnisse.ImmobiliendarlehenFremdgenutzt, 2);
            ergebnisse.SonstigeDarlehen = Math.Round(rechner.Ergebnisse.Beide.SonstigeDarlehen.WertInEuro, 2);
            ergebnisse.SummeVerbindlichkeiten = Math.Round(ergebnisse.Konsumentenkredite + ergebnisse.Immobiliendarlehen + ergebnisse.Dispositionskredite + ergebnisse.SonstigeDarlehen, 2);

            ergebnisse.Nettovermoegen = Math.Round(ergebnisse.Bruttovermoegen - ergebnisse.SummeVerbindlichkeiten, 2);


            // A net value of exactly 0 is labelled as surplus.
            if (ergebnisse.Nettovermoegen >= 0)
                ergebnisse.BeschriftungVermoegen = "Überschuss";
            else
                ergebnisse.BeschriftungVermoegen = "Unterdeckung";

            // Unlike the other fields, this value is taken unrounded and does not enter the gross
            // or net sums.
            ergebnisse.NichtBilanzierbarePositionen = rechner.Ergebnisse.Beide.NichtBilanzierbareVermoegenswerte.WertInEuro;

            return ergebnisse;
        }
    }

}
