/*
 * Builds the fixed glossary of the norm-based financial analysis as a list of term and definition
 * pairs for help and reporting. Each construction creates a new, independent list. The texts
 * describe rules that the calculation code applies, such as the tier ranges and how the finance
 * score is averaged.
 */
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Das Glossar der Finanzanalyse (Norm) für die Hilfe und den Bericht: die Begriffe, mit
    /// denen die Analyse ihre Ergebnisse beschreibt, in alphabetischer Reihenfolge.
    /// </summary>
    public sealed class FinanzAnalyseNormGlossarTexte
    {
        public FinanzAnalyseNormGlossarTexte()
        {
            // Nothing sorts this list, so a new term must be inserted by hand at its alphabetical
            // place. The tier ranges in the Bedarfsstufe text match the rank boundaries 22 and 40
            // that FinanzAnalyseNormFinanzscoreEintrag.AddThema uses. Changing either one means
            // changing the other. Likewise, the Finanzscore text describes the plain average that
            // Update computes, and the Zielerreichungsgrad text covers the topics it skips as not
            // ratable.
            Liste = new List<FinanzAnalyseNormGlossarEintrag>
            {
                new FinanzAnalyseNormGlossarEintrag("Bedarfsfeld", "Einer der neun Lebensbereiche, denen die DIN 77230 die Finanzthemen zuordnet: Krankheit und Pflege, Haftung und Rechtsschutz / Vermögensschutz, Arbeitskraftverlust, Partner*in und ggf. Kinder, Mobilität und Reisen, Haus und Wohnung, Liquidität und Vermögensbilanz, Vorsorge für das Alter sowie Sparen und Vermögensbildung."),
                new FinanzAnalyseNormGlossarEintrag("Bedarfsstufe", "Die Rangstufe eines Finanzthemas: Stufe 1 dient der Sicherung des finanziellen Grundbedarfs (Rangplätze 1 bis 22), Stufe 2 der Erhaltung des Lebensstandards (23 bis 40), Stufe 3 der Verbesserung des Lebensstandards (41 und 42)."),
                new FinanzAnalyseNormGlossarEintrag("Finanzscore", "Der ungewichtete Mittelwert der Zielerreichungsgrade aller für den Haushalt relevanten Finanzthemen. Er fasst die Analyse in einer Kennzahl zusammen; an ihm ist nicht zu erkennen, in welchen Themenbereichen Lücken bestehen."),
                new FinanzAnalyseNormGlossarEintrag("Finanzthema", "Ein Risiko oder Ziel des Haushalts, das die Analyse nach einem festen Rangplatz betrachtet, zum Beispiel das allgemeine Haftungsrisiko oder die Altersvorsorge."),
                new FinanzAnalyseNormGlossarEintrag("Istwert", "Die vorhandene Absicherung oder Vorsorge, wie sie aus den erfassten Verträgen und Angaben hervorgeht."),
                new FinanzAnalyseNormGlossarEintrag("Mindestbedarfsgröße", "Die Bezugsgröße für Mindestsollwerte: 21 Arbeitstage x 8 Stunden x Mindestlohn je Stunde x 75 %."),
                new FinanzAnalyseNormGlossarEintrag("Sollwert", "Die Absicherung oder Vorsorge, die das Verfahren für ein Finanzthema als Ziel vorgibt."),
                new FinanzAnalyseNormGlossarEintrag("Themenbereich", "Die Gruppierung der Finanzthemen in Absicherung, Vorsorge und Vermögensplanung; je Themenbereich wird ein eigener Score ausgewiesen."),
                new FinanzAnalyseNormGlossarEintrag("Zielerreichungsgrad", "Wie weit der Istwert den Sollwert erreicht, in Prozent von 0 bis 100. Ein Thema ohne ausreichende Angaben ist nicht bewertbar.")
            };
        }

        /// <summary>
        /// Getter-only, so the list reference stays fixed after construction. Callers can still add
        /// or remove entries in the list itself.
        /// </summary>
        public List<FinanzAnalyseNormGlossarEintrag> Liste { get; }
    }
}
