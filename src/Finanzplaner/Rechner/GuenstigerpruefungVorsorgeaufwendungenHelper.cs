using System;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Günstigerprüfung der Vorsorgeaufwendungen (§ 10 Abs. 4a EStG): rechnet den abziehbaren
    /// Betrag nach neuem Recht (§ 10 Abs. 3 und 4 EStG ab 2005), ab 2010 mit der Basisabsicherung
    /// in der Kranken- und Pflegeversicherung (Bürgerentlastungsgesetz), nach altem Recht (Stand
    /// 2004, mit dem abschmelzenden Vorwegabzug) und nach altem Recht mit Erhöhungsbetrag für die
    /// Basisrente (JStG 2007) und legt das Einkommen jedes Rechtsstands fest.
    /// </summary>
    public static class GuenstigerpruefungVorsorgeaufwendungenHelper
    {
        /// <summary>Grundhöchstbetrag nach altem Recht je Person.</summary>
        private const double Grundhoechstbetrag = 1334d;

        /// <summary>
        /// Füllt die vier Rechtsstände in details für das Jahr jahr.
        /// </summary>
        public static void BerechneGuenstigerpruefungVorsorgeaufwendungen(GuenstigerpruefungEingabenIntern eingaben, GuenstigerpruefungErgebnisDetails details, int jahr)
        {
            double faktor = eingaben.Verheiratet ? 2d : 1d;
            double ohneVorsorge = eingaben.GesamtbetragDerEinkuenfte - eingaben.SonderausgabenPauschbetrag - eingaben.AussergewoehnlicheBelastungen - eingaben.PauschbetragFuerMenschenMitBehinderungen;

            // Neues Recht: Altersvorsorge bis zum Höchstbetrag mit dem Prozentsatz des Jahres,
            // abzüglich des steuerfreien Arbeitgeberanteils; sonstige bis 1.500/2.400 €.
            double alters = Math.Max(0d, Math.Min(eingaben.Altersvorsorgeaufwendungen, eingaben.HoechstbetragAltersvorsorge) * ProzentsatzAltersvorsorge(jahr) * 0.01 - eingaben.SteuerfreierArbeitgeberanteil);
            GuenstigerpruefungErgebnis_neues_Recht neu = details.Ergebnis_NeuesRecht;
            neu.Altersvorsorgeaufwendungen = eingaben.Altersvorsorgeaufwendungen;
            neu.Abziehbare_Altersvorsorgeaufwendungen = alters;
            neu.SonstigeVorsorgeaufwendungen = eingaben.SonstigeVorsorgeaufwendungen;
            neu.AbziehbareSonstigeVorsorgeaufwendungen = Math.Min(eingaben.SonstigeVorsorgeaufwendungen, eingaben.HoechstbetragSonstigeBis2009);
            neu.Davon_Abziehbar = neu.AbziehbareSonstigeVorsorgeaufwendungen;
            neu.SteuerlichAbzugfaehig = alters + neu.AbziehbareSonstigeVorsorgeaufwendungen;
            neu.VorsorgePauschale = 0d;
            neu.abzugsfaehiger_Hoechstbetrag = neu.SteuerlichAbzugfaehig;
            neu.Einkommen = ohneVorsorge - neu.abzugsfaehiger_Hoechstbetrag;

            // Ab 2010: sonstige bis 1.900/2.800 €, mindestens die Basisabsicherung.
            GuenstigerpruefungErgebnis_BEG beg = details.Ergebnis_BEG;
            beg.Altersvorsorgeaufwendungen = eingaben.Altersvorsorgeaufwendungen;
            beg.Abziehbare_Altersvorsorgeaufwendungen = alters;
            beg.SonstigeVorsorgeaufwendungen = eingaben.SonstigeVorsorgeaufwendungen;
            beg.Summe_Basisabsicherung = eingaben.Basisabsicherung;
            beg.abziehbarer_Maximalwert = eingaben.HoechstbetragSonstige;
            beg.AbziehbareSonstigeVorsorgeaufwendungen = jahr >= 2010
                ? Math.Max(eingaben.Basisabsicherung, Math.Min(eingaben.SonstigeVorsorgeaufwendungen, eingaben.HoechstbetragSonstige))
                : neu.AbziehbareSonstigeVorsorgeaufwendungen;
            beg.SteuerlichAbzugfaehig = alters + beg.AbziehbareSonstigeVorsorgeaufwendungen;
            beg.VorsorgePauschale = 0d;
            beg.abzugsfaehiger_Hoechstbetrag = beg.SteuerlichAbzugfaehig;
            beg.Einkommen = ohneVorsorge - beg.abzugsfaehiger_Hoechstbetrag;

            // Altes Recht: eigene Altersvorsorge (ohne den steuerfreien Arbeitgeberanteil) und
            // sonstige Aufwendungen über Vorwegabzug, Grundhöchstbetrag und hälftigen Höchstbetrag.
            double vorwegabzug = Vorwegabzug(jahr) * faktor;
            double kuerzung = eingaben.ArbeitslohnKuerzung * 0.16;
            double eigeneAltersvorsorge = Math.Max(0d, eingaben.Altersvorsorgeaufwendungen - eingaben.SteuerfreierArbeitgeberanteil);
            GuenstigerpruefungErgebnis_altes_Recht alt = details.Ergebnis_AltesRecht;
            alt.steuerfreier_Arbeitgeberanteil_Rentenversicherung = eingaben.SteuerfreierArbeitgeberanteil;
            alt.Altersvorsorgeaufwendungen = eigeneAltersvorsorge;
            alt.SonstigeVorsorgeaufwendungen = eingaben.SonstigeVorsorgeaufwendungen;
            alt.Summe_beguenstigte_Vorsorgeaufwendungen = eigeneAltersvorsorge + eingaben.SonstigeVorsorgeaufwendungen;
            alt.Vorwegabzug_maximal = vorwegabzug;
            alt.Abzueglich_16_Prozent_Arbeitslohn = kuerzung;
            alt.Vorwegabzug_nach_Kuerzung = Math.Max(0d, vorwegabzug - kuerzung);
            double[] teile = AltesRecht(alt.Summe_beguenstigte_Vorsorgeaufwendungen, alt.Vorwegabzug_nach_Kuerzung, Grundhoechstbetrag * faktor);
            alt.verbleibenden_Vorsorgeaufwendungen = Math.Max(0d, alt.Summe_beguenstigte_Vorsorgeaufwendungen - alt.Vorwegabzug_nach_Kuerzung);
            alt.Grundhoechstbetrag = teile[1];
            alt.uebersteigender_Betrag = Math.Max(0d, alt.verbleibenden_Vorsorgeaufwendungen - teile[1]);
            alt.haelftiger_Grundhoechstbetrag = teile[2];
            alt.abzugsfaehiger_Hoechstbetrag = teile[0] + teile[1] + teile[2];
            alt.Einkommen = ohneVorsorge - alt.abzugsfaehiger_Hoechstbetrag;

            // JStG 2007: altes Recht ohne die Basisrente, dazu der Erhöhungsbetrag (Basisrente mit
            // dem Prozentsatz des Jahres).
            GuenstigerpruefungErgebnis_JStG2007 jstg = details.Ergebnis_JStG2007;
            double ohneBasisrente = Math.Max(0d, alt.Summe_beguenstigte_Vorsorgeaufwendungen - eingaben.BeitragBasisRente);
            double[] teile2007 = AltesRecht(ohneBasisrente, alt.Vorwegabzug_nach_Kuerzung, Grundhoechstbetrag * faktor);
            jstg.Altersvorsorgeaufwendungen = eigeneAltersvorsorge;
            jstg.Beitrag_Basis_Rente = eingaben.BeitragBasisRente;
            jstg.steuerfreier_Arbeitgeberanteil_Rentenversicherung = eingaben.SteuerfreierArbeitgeberanteil;
            jstg.SonstigeVorsorgeaufwendungen = eingaben.SonstigeVorsorgeaufwendungen;
            jstg.Summe_beguenstigte_Vorsorgeaufwendungen = ohneBasisrente;
            jstg.Vorwegabzug_maximal = vorwegabzug;
            jstg.Abzueglich_16_Prozent_Arbeitslohn = kuerzung;
            jstg.Vorwegabzug_nach_Kuerzung = alt.Vorwegabzug_nach_Kuerzung;
            jstg.verbleibenden_Vorsorgeaufwendungen = Math.Max(0d, ohneBasisrente - alt.Vorwegabzug_nach_Kuerzung);
            jstg.Grundhoechstbetrag = teile2007[1];
            jstg.uebersteigender_Betrag = Math.Max(0d, jstg.verbleibenden_Vorsorgeaufwendungen - teile2007[1]);
            jstg.haelftiger_Grundhoechstbetrag = teile2007[2];
            jstg.Erhoehungsbetrag = Math.Min(eingaben.BeitragBasisRente, eingaben.HoechstbetragAltersvorsorge) * ProzentsatzAltersvorsorge(jahr) * 0.01;
            jstg.ErhoehungsbetragText = jstg.Erhoehungsbetrag != 0d ? "Erhöhungsbetrag Basisrente (" + ProzentsatzAltersvorsorge(jahr) + " %)" : string.Empty;
            jstg.SteuerlichAbzugfaehig = teile2007[0] + teile2007[1] + teile2007[2] + jstg.Erhoehungsbetrag;
            jstg.abzugsfaehiger_Hoechstbetrag = jstg.SteuerlichAbzugfaehig;
            jstg.Einkommen = ohneVorsorge - jstg.abzugsfaehiger_Hoechstbetrag;

            // Ab 2020 gibt es keine Günstigerprüfung mit altem Recht mehr (Vorwegabzug 0 €); die
            // Rechnung bleibt zur Anzeige, zählt aber nicht mehr, ebenso vor 2007 der Erhöhungsbetrag.
            if (jahr >= 2020)
            {
                alt.abzugsfaehiger_Hoechstbetrag = 0d;
                alt.Einkommen = ohneVorsorge;
            }
            if (jahr >= 2020 || jahr < 2006)
            {
                jstg.abzugsfaehiger_Hoechstbetrag = 0d;
                jstg.Einkommen = ohneVorsorge;
            }
        }

        /// <summary>
        /// Der Rechtsstand mit dem höchsten abziehbaren Betrag: sein Einkommen und sein Betrag.
        /// </summary>
        public static HoechtsBeitragErgebnis BerechneHoechtsBeitrag(GuenstigerpruefungErgebnisDetails details)
        {
            HoechtsBeitragErgebnis ergebnis = new HoechtsBeitragErgebnis
            {
                Einkommen = details.Ergebnis_NeuesRecht.Einkommen,
                Abziehbarer_Hoechstbetrag = details.Ergebnis_NeuesRecht.abzugsfaehiger_Hoechstbetrag
            };
            Uebernimm(ergebnis, details.Ergebnis_BEG.abzugsfaehiger_Hoechstbetrag, details.Ergebnis_BEG.Einkommen);
            Uebernimm(ergebnis, details.Ergebnis_AltesRecht.abzugsfaehiger_Hoechstbetrag, details.Ergebnis_AltesRecht.Einkommen);
            Uebernimm(ergebnis, details.Ergebnis_JStG2007.abzugsfaehiger_Hoechstbetrag, details.Ergebnis_JStG2007.Einkommen);
            return ergebnis;
        }

        private static void Uebernimm(HoechtsBeitragErgebnis ergebnis, double betrag, double einkommen)
        {
            if (betrag > ergebnis.Abziehbarer_Hoechstbetrag)
            {
                ergebnis.Abziehbarer_Hoechstbetrag = betrag;
                ergebnis.Einkommen = einkommen;
            }
        }

        /// <summary>
        /// Altes Recht: [Vorwegabzug, Grundhöchstbetrag, hälftiger Höchstbetrag] für die Aufwendungen.
        /// </summary>
        private static double[] AltesRecht(double aufwendungen, double vorwegabzug, double grundhoechstbetrag)
        {
            double teil1 = Math.Min(aufwendungen, vorwegabzug);
            double rest = aufwendungen - teil1;
            double teil2 = Math.Min(rest, grundhoechstbetrag);
            rest -= teil2;
            double teil3 = Math.Min(rest * 0.5, grundhoechstbetrag * 0.5);
            return new[] { teil1, teil2, teil3 };
        }

        /// <summary>
        /// Anteil der Altersvorsorgeaufwendungen, der abziehbar ist (§ 10 Abs. 3 EStG): 60 % im
        /// Jahr 2005, jedes Jahr 2 Punkte mehr, ab 2023 100 %.
        /// </summary>
        public static double ProzentsatzAltersvorsorge(int jahr)
        {
            if (jahr < 2005) return 60d;
            if (jahr >= 2023) return 100d;
            return 60d + 2d * (jahr - 2005);
        }

        /// <summary>
        /// Vorwegabzug nach altem Recht je Person (§ 10 Abs. 4a EStG): 3.068 € bis 2010, danach
        /// jährlich 300 € weniger bis 0 € ab 2020.
        /// </summary>
        public static double Vorwegabzug(int jahr)
        {
            if (jahr <= 2010) return 3068d;
            if (jahr >= 2020) return 0d;
            return 3000d - 300d * (jahr - 2010);
        }
    }
}
