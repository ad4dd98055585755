/*
 * Holds the inputs for a chart of six series (Dax, Rex, Gold, EUROSTOXX50, DowJones, SP500), each
 * kept in its own DaxChartEingabenDetails, plus display flags, a rebalancing interval and a
 * month-aligned range from von to bis. Each series setter subscribes to the child's
 * PropertyChanged event. It re-raises the child's property name on this object and, while
 * GleicheEingaben is true, copies the changed child's contributions onto all six through
 * SetzeBeitraege. The von and bis setters move a value to the first day of its month and swap the
 * two when they would cross, so the range stays ordered through the setters. DeepCopy writes most
 * fields directly to avoid these side effects, but assigns the children through their setters so
 * that the clone listens to its own copies.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class DaxChartEingaben : ViewModelBase
    {
        private bool _darstellungWz = false;
        [XMLParser(0, 1)]
        public bool WertzuwachsAnzeigen
        {
            get
            {
                return _darstellungWz;
            }
            set
            {
                if (value != _darstellungWz)
                {
                    _darstellungWz = value;
                    OnPropertyChanged("WertzuwachsAnzeigen");
                }
            }
        }
        private bool _darstellungAusschnitt = false;
        [XMLParser(0, 1)]
        public bool AusschnittAnzeigen
        {
            get
            {
                return _darstellungAusschnitt;
            }
            set
            {
                if (value != _darstellungAusschnitt)
                {
                    _darstellungAusschnitt = value;
                    OnPropertyChanged("AusschnittAnzeigen");
                }
            }
        }
        private bool _GleicheEingaben = true;
        /// <summary>
        /// Does nothing while GleicheEingaben is false. Otherwise it copies det's contributions to
        /// all six series, det included.
        /// </summary>
        private void ChangePropertyHandler(DaxChartEingabenDetails det)
        {
            if (!GleicheEingaben)
            {
                return;
            }
            _Dax.SetzeBeitraege(det);
            _Rex.SetzeBeitraege(det);
            _Gold.SetzeBeitraege(det);
            _EUROSTOXX50.SetzeBeitraege(det);
            _DowJones.SetzeBeitraege(det);
            _SP500.SetzeBeitraege(det);
        }
        [XMLParser(0, 1)]
        public bool GleicheEingaben
        {
            get
            {
                return _GleicheEingaben;
            }
            // Switching on immediately aligns all six series to Dax, so the Dax values replace any
            // differing ones. Switching off also calls the handler, which then returns at once.
            set
            {
                if (value != _GleicheEingaben)
                {
                    _GleicheEingaben = value;
                    ChangePropertyHandler(_Dax);
                    OnPropertyChanged("GleicheEingaben");
                }
            }
        }
        /// <summary>
        /// Clears each of the six series and turns both sum flags off, although SummeAktiv starts
        /// as true after construction.
        /// </summary>
        public void ClearEingaben()
        {
            Dax.ClearAnlage();
            Gold.ClearAnlage();
            Rex.ClearAnlage();
            EUROSTOXX50.ClearAnlage();
            DowJones.ClearAnlage();
            SP500.ClearAnlage();
            SummeAktiv = false;
            SummeAktivCDC = false;
        }
        private eZahlungsweise _intervallRebalancing = eZahlungsweise.Monat;
        [XMLParser(0, 1)]
        public eZahlungsweise IntervallRebalancing
        {
            get
            {
                return _intervallRebalancing;
            }
            set
            {
                if (value == _intervallRebalancing)
                {
                    return;
                }
                _intervallRebalancing = value;
                OnPropertyChanged("IntervallRebalancing");
            }
        }

        private DaxChartEingabenDetails _Dax;
        /// <summary>
        /// Creates the six children through the property setters, so each one gets its change
        /// subscription.
        /// </summary>
        public DaxChartEingaben()
        {
            Zeitraum = new Alter(5, 0);
            Dax = new DaxChartEingabenDetails();
            Rex = new DaxChartEingabenDetails();
            Gold = new DaxChartEingabenDetails();
            EUROSTOXX50 = new DaxChartEingabenDetails();
            DowJones = new DaxChartEingabenDetails();
            SP500 = new DaxChartEingabenDetails();
        }
        [XMLParser(0, 1)]
        public DaxChartEingabenDetails Dax
        {
            get { return _Dax; }
            // Assigning the current instance returns early, so no second handler is attached to
            // it. Assigning null throws at the subscription.
            set
            {
                if (value == _Dax) return;
                _Dax = value;
                // Forwards the child's property name unchanged, so a change inside Dax shows up
                // here under the child's own name, and then syncs the other series.
                _Dax.PropertyChanged += (o, args) =>
                {
                    OnPropertyChanged(args.PropertyName);
                    ChangePropertyHandler(_Dax);
                };
            }
        }
        private DaxChartEingabenDetails _Rex;
        [XMLParser(0, 1)]
        public DaxChartEingabenDetails Rex
        {
            get { return _Rex; }
            // Same wiring as Dax: forwards Rex's notifications and, while GleicheEingaben holds,
            // copies Rex's contributions to all six.
            set
            {
                if (value == _Rex) return;
                _Rex = value;
                _Rex.PropertyChanged += (o, args) =>
                {
                    OnPropertyChanged(args.PropertyName);
                    ChangePropertyHandler(_Rex);
                };
            }
        }
        private DaxChartEingabenDetails _Gold;
        [XMLParser(0, 1)]
        public DaxChartEingabenDetails Gold
        {
            get { return _Gold; }
            set
            {
                if (value == _Gold) return;
                _Gold = value;
                _Gold.PropertyChanged += (o, args) =>
                {
                    OnPropertyChanged(args.PropertyName);
                    ChangePropertyHandler(_Gold);
                };
            }
        }
        private DaxChartEingabenDetails _EUROSTOXX50;
        [XMLParser(0, 1)]
        public DaxChartEingabenDetails EUROSTOXX50
        {
            get { return _EUROSTOXX50; }
            set
            {
                if (value == _EUROSTOXX50) return;
                _EUROSTOXX50 = value;
                _EUROSTOXX50.PropertyChanged += (o, args) =>
                {
                    OnPropertyChanged(args.PropertyName);
                    ChangePropertyHandler(_EUROSTOXX50);
                };
            }
        }


        private DaxChartEingabenDetails _DowJones;
        [XMLParser(0, 1)]
        public DaxChartEingabenDetails DowJones
        {
            get { return _DowJones; }
            set
            {
                if (value == _DowJones) return;
                _DowJones = value;
                _DowJones.PropertyChanged += (o, args) =>
                {
                    OnPropertyChanged(args.PropertyName);
                    ChangePropertyHandler(_DowJones);
                };
            }
        }

        private DaxChartEingabenDetails _SP500;
        [XMLParser(0, 1)]
        public DaxChartEingabenDetails SP500
        {
            get { return _SP500; }
            set
            {
                if (value == _SP500) return;
                _SP500 = value;
                _SP500.PropertyChanged += (o, args) =>
                {
                    OnPropertyChanged(args.PropertyName);
                    ChangePropertyHandler(_SP500);
                };
            }
        }
        private bool _SummeAktiv = true;
        [XMLParser(0, 1)]
        public bool SummeAktiv
        {
            get
            {
                return _SummeAktiv;
            }
            set
            {
                if (value != _SummeAktiv)
                {
                    _SummeAktiv = value;
                    OnPropertyChanged("SummeAktiv");
                }
            }
        }
        private bool _SummeAktivCDC = false;
        [XMLParser(0, 1)]
        public bool SummeAktivCDC
        {
            get
            {
                return _SummeAktivCDC;
            }
            set
            {
                if (value != _SummeAktivCDC)
                {
                    _SummeAktivCDC = value;
                    OnPropertyChanged("SummeAktivCDC");
                }
            }
        }
        public string _Notizen = string.Empty;
        [XMLParser(0, 1)]
        public string Notizen
        {
            get
            {
                return _Notizen;
            }
            set
            {
                if (value != _Notizen)
                {
                    _Notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }
        /// <summary>
        /// Default range; the setters keep both values on the first day of a month.
        /// </summary>
        private DateTime _bis = new DateTime(2009, 3, 1);
        private DateTime _von = new DateTime(2003, 3, 1);
        [XMLParser(0, 1)]
        public DateTime bis
        {
            get { return _bis; }
            // Ignores DateTime.MinValue and moves any other day to the first of its month. If the
            // new end lies before von, the two swap: the value becomes von and the old von becomes
            // bis. For example, with von in month 3 of a year, setting bis to month 1 of that year
            // gives von month 1 and bis month 3.
            set
            {
                if (value.IsMinValue())
                {
                    return;
                }
                if (value.Day != 1)
                {
                    value = new DateTime(value.Year, value.Month, 1);
                }
                if (value == _bis)
                {
                    return;
                }
                if (value < _von)
                {
                    _bis = _von;
                    _von = value;
                    OnPropertyChanged("bis");
                    OnPropertyChanged("von");
                }
                else
                {
                    _bis = value;
                    OnPropertyChanged("bis");
                }
                // Only an accepted change reaches this line; the early returns above leave
                // VorgabeText as it is.
                VorgabeText = "";
            }
        }

        private eDAXVorgabe _ZeitraumVorgabe;
        [XMLParser(0, 1)]
        public eDAXVorgabe ZeitraumVorgabe
        {
            get { return _ZeitraumVorgabe; }
            set
            {
                if (value != _ZeitraumVorgabe)
                {
                    _ZeitraumVorgabe = value;
                    OnPropertyChanged("ZeitraumVorgabe");
                }
            }
        }
        private Alter _Zeitraum;
        [XMLParser(0, 1)]
        public Alter Zeitraum
        {
            get
            {
                return _Zeitraum;
            }
            set
            {
                if (value != _Zeitraum)
                {
                    _Zeitraum = value;
                    OnPropertyChanged("Zeitraum");
                }
            }
        }
        [XMLParser(0, 1)]
        public DateTime von
        {
            get { return _von; }
            // Uses the same normalization as bis plus a hard-coded earliest month: any earlier
            // value is raised to that month before the comparison. If the new start lies after
            // bis, the old bis becomes von and the value becomes bis.
            set
            {
                if (value.IsMinValue())
                {
                    return;
                }
                if (value.Day != 1)
                {
                    value = new DateTime(value.Year, value.Month, 1);
                }
                if ((value.Year < 1986) || (value.Year == 1986 && value.Month < 12))
                {
                    value = new DateTime(1986, 12, 1);
                }
                if (value == _von)
                {
                    return;
                }
                if (value > _bis)
                {
                    _von = _bis;
                    _bis = value;
                    OnPropertyChanged("von");
                    OnPropertyChanged("bis");
                }
                else
                {
                    _von = value;
                    OnPropertyChanged("von");
                }
                VorgabeText = "";
            }
        }
        private string _vorgabeText = "";
        [XMLParser(0, 1)]
        public string VorgabeText
        {
            get { return _vorgabeText; }
            set
            {
                if (value != _vorgabeText)
                {
                    _vorgabeText = value;
                    OnPropertyChanged("VorgabeText");
                }
            }
        }

        /// <summary>
        /// Zeitraum is copied with a null check, but the six children are dereferenced directly and
        /// must not be null. _von and _bis are written directly, so the source's range is taken as
        /// it is, with no clamping or swapping.
        /// </summary>
        public DaxChartEingaben DeepCopy()
        {
            var clone = new DaxChartEingaben
            {
                _darstellungAusschnitt = this._darstellungAusschnitt,
                _darstellungWz = _darstellungWz,
                _Zeitraum = _Zeitraum?.DeepCopy(),
                _ZeitraumVorgabe = _ZeitraumVorgabe,
                _GleicheEingaben = _GleicheEingaben,
                _Notizen = _Notizen,
                Dax = _Dax.DeepCopy(),
                Rex = _Rex.DeepCopy(),
                Gold = _Gold.DeepCopy(),
                EUROSTOXX50 = _EUROSTOXX50.DeepCopy(),
                DowJones = _DowJones.DeepCopy(),
                SP500 = _SP500.DeepCopy(),
                _vorgabeText = _vorgabeText,
                _intervallRebalancing = _intervallRebalancing,
                _bis = _bis,
                _von = _von,
                _SummeAktiv = _SummeAktiv,
                _SummeAktivCDC = _SummeAktivCDC
            };

            return clone;
        }

    }
}
