/*
 * Builds the content of the powers-of-attorney overview chart: a top box with a fixed headline and
 * a list of columns. Each column holds a middle box with a headline, bullet points and small
 * yes/no boxes. BerechneChartWerte chooses which of the five possible columns appear from the
 * visibility flags in VollmachtenErgebnisse. It fills each small box's jaNein from the matching
 * document flag in VollmachtenEingaben. The colour and percent fields are fixed per instance and
 * are not read by the build method.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Rechner;

public class VollmachtenChartModel
{
    /// <summary>
    /// These colours are readonly instance fields, so every chart instance gets the same values and
    /// they cannot be reassigned after construction.
    /// </summary>
    public readonly fpColor BgColorDunkel = new(99, 101, 235);
    public readonly fpColor BgColorHell = new(30, 30, 122);

    public readonly fpColor FgColor = fpColors.White;
    public readonly fpColor LineColor = new(86, 86, 86);
    public readonly fpColor ShadowColor = new(144, 144, 144);
    public readonly fpColor ShadowColorBlueTheme = new(100, 255, 1, 144);

    /// <summary>
    /// None of the thickness and percent fields are used by BerechneChartWerte; they stay constant
    /// for anything that reads them.
    /// </summary>
    public readonly double LineThickness = 0.1;
    public readonly double KastenObenMittePercentY = 10;
    public readonly double KastenObenMittePercentX = 40;

    public readonly double KaestenMittePercentY = 55;
    public readonly double VerhaeltnisKaestenMitteZuLuftMitte = 6;

    public readonly double KaestenUntenPercentY = 12;
    public readonly double KaestenUntenPercentX = 42;

    /// <summary>
    /// Saeule wraps a single middle box. BerechneChartWerte always sets Kasten on every column it
    /// adds.
    /// </summary>
    public class Saeule
    {
        public KastenMitte Kasten;
    }

    /// <summary>
    /// The column list is created once with the instance. BerechneChartWerte appends to it and
    /// never clears it, so calling the method twice leaves the first call's columns in place,
    /// followed by a second set.
    /// </summary>
    public List<Saeule> Saeulen = new();

    public KastenOben KastenObenhalb = new KastenOben();

    /// <summary>
    /// AnzahlKaesten counts columns, not small boxes. It ranges from 0 when no section is visible
    /// to 5 when all five sections are visible.
    /// </summary>
    public int AnzahlKaesten => Saeulen.Count;

    /// <summary>
    /// Each Saeulen.Last() call relies on the column added directly before it in the same block, so
    /// each small box lands in the column of its own section. The column order is fixed: everyday
    /// matters, medical, children, estate, business.
    /// </summary>
    internal void BerechneChartWerte(VollmachtenEingaben eingaben, VollmachtenErgebnisse ergebnisse)
    {
        // Unlike Saeulen, the top box is replaced on every call rather than extended.
        KastenObenhalb = new KastenOben
        {
            Headline = "Möglichkeiten der Vorsorge",
            SubHeadline = "Welche Dinge sollten geregelt werden"
        };

        // The visibility values are compared with eVisibility.Visible; any other value skips the
        // whole section, including its small boxes.
        if (ergebnisse.ZeigeAlltagsangelegenheiten == eVisibility.Visible)
        {
            Saeulen.Add(new Saeule
            {
                Kasten = new KastenMitte
                {
                    Headline = "Alltags- angelegenheiten",
                    Unterpunkte = new List<string>
                    {
                        "ärztliche und pflegerische Maßnahmen",
                        "Geldangelegenheiten",
                        "Aufenthaltsort und Wohnungs- angelegenheiten",
                        "Behörden-, Versicherungs,- Renten-, Sozialhilfeangelegenheiten",
                        "Entscheidung über unterbringungs- ähnliche Maßnahmen, wie Bettgitter, Stecktische, Fixierungen",
                        "Entscheidung über Unterbringung (wie bei geschlossener Psychiatrie)"
                    }
                }
            });

            // The two small boxes here are nested inside the everyday-matters check, so
            // ZeigeVorsogeVollmacht and ZeigeBetreuungsverfuegung have no effect when that section
            // is hidden. This column can therefore have zero, one or two small boxes.
            if (ergebnisse.ZeigeVorsogeVollmacht == eVisibility.Visible)
            {
                Saeulen.Last().Kasten.KleinerKaesten.Add(
                    new KleinerKasten
                    {
                        LinienText = "Vertrauensperson vorhanden",
                        Text = "Vorsorge- Vollmacht",
                        jaNein = eingaben.Vorsorgevollmacht
                    }
                );
            }
            if (ergebnisse.ZeigeBetreuungsverfuegung == eVisibility.Visible)
            {
                Saeulen.Last().Kasten.KleinerKaesten.Add(
                    new KleinerKasten
                    {
                        LinienText = "Vertrauensperson nicht vorhanden",
                        Text = "Betreuungs- verfügung",
                        jaNein = eingaben.Betreuungsverfuegung
                    }
                );
            }
        }

        if (ergebnisse.ZeigeKrankheitsituation == eVisibility.Visible)
        {
            Saeulen.Add(new Saeule
            {
                Kasten = new KastenMitte
                {
                    Headline = "Medizinische Belange und Tod",
                    Unterpunkte = new List<string>
                    {
                        "Lebensverlängernde Maßnahmen",
                        "Künstliche Ernährung (PEG) und Beatmung",
                        "Anwendung von Schmerzmitteln",
                        "Wiederbelebung (Reanimation)",
                        "Dialyse, Gabe von Antibiotika",
                        "Organspende",
                        "Palliativmedizin"
                    }
                }
            });

            // The patient-directive box is added unconditionally once the medical section is
            // visible. An organ-donation box follows only if its own flag is Visible, giving one
            // or two boxes.
            Saeulen.Last().Kasten.KleinerKaesten.Add(
                new KleinerKasten
                {
                    Text = "Patienten- verfügung",
                    jaNein = eingaben.Patientenverfuegung
                }
            );

            if (ergebnisse.ZeigeOrganspendeVerfuegung == eVisibility.Visible)
            {
                Saeulen.Last().Kasten.KleinerKaesten.Add(
                    new KleinerKasten
                    {
                        Text = "Organ- spende- verfügung",
                        jaNein = eingaben.OrganspendeVerfuegung
                    }
                );
            }

        }

        // The children column always gets exactly one small box, whose jaNein comes from
        // Sorgerechtsverfuegung.
        if (ergebnisse.ZeigeKinder == eVisibility.Visible)
        {
            Saeulen.Add(new Saeule
            {
                Kasten = new KastenMitte
                {
                    Headline = "Versorgung von minder- jährigen oder betreuungs- bedürftigen Kindern",
                    Unterpunkte = new List<string>
                    {
                        "Festlegung / Ausschluss bestimmter Personen",
                        "Festlegung des Umfangs des Sorgerechts, d. h. Personensorge und/oder Vermögenssorge",
                        "sollte nicht im Testament enthalten sein"
                    }
                }
            });
            Saeulen.Last().Kasten.KleinerKaesten.Add(
                new KleinerKasten
                {
                    Text = "Sorgerechts- verfügung",
                    jaNein = eingaben.Sorgerechtsverfuegung
                }
            );
        }

        // The estate column always gets exactly one small box, whose jaNein comes from Testament.
        if (ergebnisse.ZeigeNachlassregelung == eVisibility.Visible)
        {
            Saeulen.Add(new Saeule
            {
                Kasten = new KastenMitte
                {
                    Headline = "Nachlass- angelegenheiten",
                    Unterpunkte = new List<string>
                    {
                        "Erbeinsetzung",
                        "Enterbung",
                        "Auflage, Bedingung",
                        "Teilungsanordnung",
                        "Vermächtnis",
                        "Testamentsvollstrecker",
                        "Vorerbe, Nacherbe",
                        "Ersatzerbe"
                    }
                }
            });
            Saeulen.Last().Kasten.KleinerKaesten.Add(
                new KleinerKasten
                {
                    Text = "Testament",
                    jaNein = eingaben.Testament
                }
            );
        }

        // The business column always gets exactly one small box, whose jaNein comes from
        // Unternehmervollmacht. With every flag Visible, the five columns hold 2, 2, 1, 1 and 1
        // small boxes.
        if (ergebnisse.ZeigeUnternehmen == eVisibility.Visible)
        {
            Saeulen.Add(new Saeule
            {
                Kasten = new KastenMitte
                {
                    Headline = "Unternehmens- angelegenheiten",
                    Unterpunkte = new List<string>
                    {
                        "Fortführung des Unternehmens",
                        "Vertretungsperson",
                        "Umfang / Bereiche der Vertretung"
                    }
                }
            });
            Saeulen.Last().Kasten.KleinerKaesten.Add(
                new KleinerKasten
                {
                    Text = "Unter- nehmer- vollmacht",
                    jaNein = eingaben.Unternehmervollmacht
                }
            );
        }
    }
}
