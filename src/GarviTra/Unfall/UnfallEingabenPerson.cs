/*
 * Holds one person's accident insurance inputs and a separate results container listing tariffs
 * and insurers. The basic invalidity sum and the benefit at full invalidity are tied together
 * through a progression factor, so setting either one, or the progression, recomputes the other.
 * Setting the birth date computes the age in whole years and switches flags on the attached
 * Ergebnisse object between child and adult inputs. Ergebnisse is created in the constructor
 * before any setter can use it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GarviTra.Unfall
{
    public sealed class UnfallEingabenPerson : Input
    {
        public UnfallEingabenPersonUIErgebnisse Ergebnisse { get; set; }
        /// <summary>
        /// The defaults are consistent with each other: 50000 times the factor 3.5 for the default
        /// progression NUMBER_350 gives the default full-invalidity benefit of 175000.
        /// </summary>
        private double _GrundinvaliditaetsSumme = 50000;
        private DateTime _Geburtsdatum = DateTime.Today;
        [MMXMLParser(0, 1)]
        public string Name { get; set; } = "";
        [MMXMLParser(0, 1)]
        public Enums.egeschlecht geschlecht { get; set; } = Enums.egeschlecht.M;
        [MMXMLParser(0, 1)]
        public string Berufsbezeichnung { get; set; } = "";
        private Enums.eprog _Progression = Enums.eprog.NUMBER_350;
        private double _LeistungBeiVollInvaliditaet = 175000;
        [MMXMLParser(0, 1)]
        public double LeistungBeiTod { get; set; } = 5000;

        [MMXMLParser(0, 1)]
        public Enums.eutg KarenzzeitTG { get; set; } = Enums.eutg.NUMBER_43;
        [MMXMLParser(0, 1)]
        public eJaNeinOptional AssistanceLeistungen { get; set; } = eJaNeinOptional.Nein;
        [MMXMLParser(0, 1)]
        public eJaNeinOptional Knochenbrueche { get; set; } = eJaNeinOptional.Nein;
        [MMXMLParser(0, 1)]
        public Enums.egliedertaxe Gliedertaxe { get; set; } = Enums.egliedertaxe.Grundsumme_SPACE_erh_oe_hen_SPACE__KLAMMERAUF_empfohlen_KLAMMERZU_;
        [MMXMLParser(0, 1)]
        public Enums.egliedereur Gliedereur { get; set; } = Enums.egliedereur.Standardleistung;
        [MMXMLParser(0, 1)]
        public eJaNeinOptional Kindvorsorge { get; set; } = eJaNeinOptional.Nein;
        [MMXMLParser(0, 1)]
        public Enums.evskindvorsorge KindvorsorgeVersicherungssumme { get; set; } = Enums.evskindvorsorge.NUMBER_10000;
        [MMXMLParser(0, 1)]
        public eJaNeinOptional Krebs { get; set; } = eJaNeinOptional.Nein;
        [MMXMLParser(0, 1)]
        public Enums.eschwerekrankheitenvs SchwerekrankheitenVersicherungssumme { get; set; } = Enums.eschwerekrankheitenvs.NUMBER_10000;
        /// <summary>
        /// Ergebnisse must exist before Geburtsdatum is set, because that setter writes to it. The
        /// backing field's default birth date does not run the setter, so neither flag is set until
        /// a date is assigned.
        /// </summary>
        public UnfallEingabenPerson() : base()
        {
            Ergebnisse = new UnfallEingabenPersonUIErgebnisse();
        }
        [MMXMLParser(0, 1)]
        public double GrundinvaliditaetsSumme
        {
            get => _GrundinvaliditaetsSumme;
            set
            {
                // The two setters call each other. The inequality check ends the exchange: setting
                // 50000 at factor 3.5 stores 175000, and the back-calculation 175000 / 3.5 returns
                // 50000, which equals the stored value, so nothing further happens.
                if (value != _GrundinvaliditaetsSumme)
                {
                    _GrundinvaliditaetsSumme = value;
                    LeistungBeiVollInvaliditaet = _GrundinvaliditaetsSumme * Progression2Faktor();
                }
            }
        }
        [MMXMLParser(0, 1)]
        public DateTime Geburtsdatum
        {
            get => _Geburtsdatum;
            set
            {
                _Geburtsdatum = value;
                // The age counts calendar months and ignores the day. For someone born in month 5
                // of year Y, with today in month 4 of year Y+18, that is 215 months, which gives
                // 17.9 and truncates to 17, so the child inputs are shown.
                int years = (int)((DateTime.Today.Year * 12 + DateTime.Today.Month - _Geburtsdatum.Year * 12 - _Geburtsdatum.Month) / 12.0);
                if (years < 18)
                {
                    Ergebnisse.ZeigeEingabenKind = true;
                    Ergebnisse.ZeigeEIngabenErwachsener = false;
                }
                else
                {
                    Ergebnisse.ZeigeEingabenKind = false;
                    Ergebnisse.ZeigeEIngabenErwachsener = true;
                }
            }
        }
        [MMXMLParser(0, 1)]
        public Enums.eprog Progression
        {
            get => _Progression;
            set
            {
                // A new progression keeps the basic sum fixed and rescales the full-invalidity
                // benefit. For example, 50000 at NUMBER_500 gives 250000.
                if (value != _Progression)
                {
                    _Progression = value;
                    LeistungBeiVollInvaliditaet = _GrundinvaliditaetsSumme * Progression2Faktor();
                }
            }
        }
        /// <summary>
        /// This maps each progression enum value to its multiplier. Any value not listed falls back
        /// to 1, which makes the basic sum and the full-invalidity benefit equal.
        /// </summary>
        private double Progression2Faktor()
        {
            if (Progression == Enums.eprog.NUMBER_225)
                return 2.25;
            if (Progression == Enums.eprog.NUMBER_300)
                return 3.00;
            if (Progression == Enums.eprog.NUMBER_350)
                return 3.5;
            if (Progression == Enums.eprog.NUMBER_500)
                return 5.00;
            if (Progression == Enums.eprog.NUMBER_600)
                return 6.00;
            if (Progression == Enums.eprog.NUMBER_1000)
                return 10.00;
            return 1;
        }
        [MMXMLParser(0, 1)]
        public double LeistungBeiVollInvaliditaet
        {
            get => _LeistungBeiVollInvaliditaet;
            set
            {
                // Setting the benefit derives the basic sum by dividing by the current factor. For
                // example, 300000 at NUMBER_300 gives 100000.
                if (value != _LeistungBeiVollInvaliditaet)
                {
                    _LeistungBeiVollInvaliditaet = value;
                    GrundinvaliditaetsSumme = LeistungBeiVollInvaliditaet / Progression2Faktor();
                }
            }
        }
        [MMXMLParser(0, 1)]
        public double UEbergangsleistung { get; set; }
        [MMXMLParser(0, 1)]
        public double KrankenhaustageGeld { get; set; }
        [MMXMLParser(0, 1)]
        public double UnfallKrankentagegeld { get; set; }
        [MMXMLParser(0, 1)]
        public double UnfallRente { get; set; }
        [MMXMLParser(0, 1)]
        public eJaNeinOptional Schlaganfall { get; set; }
        [MMXMLParser(0, 1)]
        public eJaNeinOptional Raucher { get; set; }
    }

    /// <summary>
    /// Hier sind alle Ergebnisse rund um das Analyseprogramm hinterlegt
    /// </summary>
    public class UnfallErgebnisse : SachVersErgebnisseBase
    {
        /// <summary>
        /// In diesen Tarifen werden die Ergebnisse gekapselt
        /// </summary>
        public List<UnfallTarif> Tarife;

        /// <summary>
        /// Die Liste der Versicherungsgesellschaften für die eine Analyse vorliegt und Tarife hinterlegt sind
        /// </summary>
        public List<string> Gesellschaften;
        // Links
        public string AbsprungLink;
        /// <summary>
        /// Only Gesellschaften is created here. Tarife stays null until it is assigned.
        /// </summary>
        public UnfallErgebnisse() : base()
        {
            Gesellschaften = new List<string>();
        }
    } // End Class_Ergebnisse

}
