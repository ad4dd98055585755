using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Rechner;

namespace Finanzplaner
{
    /// <summary>
    /// Der Verbraucherpreisindex in Deutschland als Monatsreihe und die daraus abgeleiteten
    /// Inflationsraten. Die Indexwerte (Monat;Indexwert, eine Kopfzeile) werden aus der eingebetteten
    /// Ressource <see cref="Ressource"/> gelesen; fehlt sie, ist die Reihe leer.
    /// </summary>
    public class Verbraucherpreisindex
    {
        /// <summary>
        /// Name der eingebetteten Ressource mit den Monatswerten des Index.
        /// </summary>
        public const string Ressource = "Finanzplaner.Daten.Datenreihen.VPI.csv";

        private readonly List<VerbraucherpreisindexEintrag> _eintraege = new List<VerbraucherpreisindexEintrag>();

        /// <summary>
        /// Liest die Indexreihe aus der Ressource.
        /// </summary>
        public Verbraucherpreisindex()
        {
            DatenreihenHelper helper = new DatenreihenHelper();
            helper.ReadResource(Ressource);
            SetzeIndexwerte(helper.Rohdaten());
        }

        /// <summary>
        /// Initialisiert die Reihe mit gegebenen Indexwerten (ein Wert je Monat).
        /// </summary>
        public Verbraucherpreisindex(IEnumerable<DatenPunktCompact> indexwerte)
        {
            SetzeIndexwerte(indexwerte);
        }

        /// <summary>
        /// Die Inflationsraten in Prozent:
        /// Monatswerte: je Monat die Veränderung des Index zum Vormonat;
        /// Mittelwert: je Monat die Veränderung des Durchschnitts der letzten zwölf Monatsindizes
        /// zum Durchschnitt der zwölf Monate davor (im Dezember die Jahresteuerung);
        /// JahresWerte: je Kalenderjahr (auf den 1. Januar datiert) die Veränderung des
        /// Jahresdurchschnitts zum Vorjahr, nur für Jahre, deren zwölf Monate und die des Vorjahres
        /// vorliegen.
        /// </summary>
        public List<DatenPunktCompact> GetWerte(eInflationswerteTyp typ)
        {
            List<DatenPunktCompact> result = new List<DatenPunktCompact>();
            switch (typ)
            {
                case eInflationswerteTyp.Monatswerte:
                    for (int i = 1; i < _eintraege.Count; i++)
                    {
                        if (IstVormonat(_eintraege[i - 1].Zeitpunkt, _eintraege[i].Zeitpunkt))
                        {
                            result.Add(new DatenPunktCompact { Date = _eintraege[i].Zeitpunkt, Wert = _eintraege[i].VeraenderungZurVorperiode });
                        }
                    }
                    break;
                case eInflationswerteTyp.Mittelwert:
                    for (int i = 23; i < _eintraege.Count; i++)
                    {
                        // 24 aufeinanderfolgende Monate: die letzten zwölf und die zwölf davor.
                        if (MonateZwischen(_eintraege[i - 23].Zeitpunkt, _eintraege[i].Zeitpunkt) != 23)
                        {
                            continue;
                        }
                        double aktuell = Durchschnitt(i - 11, i);
                        double vorher = Durchschnitt(i - 23, i - 12);
                        result.Add(new DatenPunktCompact { Date = _eintraege[i].Zeitpunkt, Wert = Veraenderung(vorher, aktuell) });
                    }
                    break;
                case eInflationswerteTyp.JahresWerte:
                    Dictionary<int, List<double>> jahre = new Dictionary<int, List<double>>();
                    foreach (VerbraucherpreisindexEintrag eintrag in _eintraege)
                    {
                        if (!jahre.ContainsKey(eintrag.Zeitpunkt.Year))
                        {
                            jahre[eintrag.Zeitpunkt.Year] = new List<double>();
                        }
                        jahre[eintrag.Zeitpunkt.Year].Add(eintrag.Wert);
                    }
                    foreach (int jahr in jahre.Keys.OrderBy(j => j))
                    {
                        if (jahre[jahr].Count == 12 && jahre.ContainsKey(jahr - 1) && jahre[jahr - 1].Count == 12)
                        {
                            result.Add(new DatenPunktCompact { Date = new DateTime(jahr, 1, 1), Wert = Veraenderung(jahre[jahr - 1].Average(), jahre[jahr].Average()) });
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Die Inflationsrate in Prozent des Monats (bei JahresWerte: des Jahres) von
        /// <paramref name="datum"/>, 0 wenn die Reihe dafür keinen Wert hat.
        /// </summary>
        public double GetWert(DateTime datum, eInflationswerteTyp typ)
        {
            foreach (DatenPunktCompact punkt in GetWerte(typ))
            {
                if (punkt.Date.Year == datum.Year && (typ == eInflationswerteTyp.JahresWerte || punkt.Date.Month == datum.Month))
                {
                    return punkt.Wert;
                }
            }
            return 0;
        }

        private void SetzeIndexwerte(IEnumerable<DatenPunktCompact> indexwerte)
        {
            _eintraege.Clear();
            foreach (DatenPunktCompact punkt in indexwerte.OrderBy(p => p.Date))
            {
                DateTime monat = new DateTime(punkt.Date.Year, punkt.Date.Month, 1);
                VerbraucherpreisindexEintrag eintrag = new VerbraucherpreisindexEintrag(monat, punkt.Wert);
                if (_eintraege.Count > 0)
                {
                    eintrag.VeraenderungZurVorperiode = Veraenderung(_eintraege[_eintraege.Count - 1].Wert, punkt.Wert);
                }
                VerbraucherpreisindexEintrag vorjahr = _eintraege.FirstOrDefault(e => e.Zeitpunkt == monat.AddYears(-1));
                if (vorjahr != null)
                {
                    eintrag.VeraenderungZumVorjahr = Veraenderung(vorjahr.Wert, punkt.Wert);
                }
                _eintraege.Add(eintrag);
            }
        }

        private double Durchschnitt(int von, int bis)
        {
            double summe = 0;
            for (int i = von; i <= bis; i++)
            {
                summe += _eintraege[i].Wert;
            }
            return summe / (bis - von + 1);
        }

        private static double Veraenderung(double vorher, double nachher)
        {
            if (vorher == 0)
            {
                return 0;
            }
            return (nachher / vorher - 1.0) * 100.0;
        }

        private static int MonateZwischen(DateTime von, DateTime bis)
        {
            return (bis.Year - von.Year) * 12 + bis.Month - von.Month;
        }

        private static bool IstVormonat(DateTime vormonat, DateTime monat)
        {
            return MonateZwischen(vormonat, monat) == 1;
        }
    }
}
