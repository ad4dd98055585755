/*
 * Holds the figures of one pension result: gross and after-tax amounts, total taxes, gap values
 * and detail lists of statutory claims, further income, existing private contracts and
 * suggestions. Callers fill the values through plain setters that raise no change notification.
 * Read-only properties derive sums, visibility flags and tooltip texts (plain text and HTML) from
 * those values on every read. The constructor creates the four lists and Clear empties them in
 * place, so the getters can read Count without null checks unless a setter assigns null. Clear
 * resets most values so the instance can be reused.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Ressourcen;

namespace Finanzplaner.Rechner
{
    public sealed class RentenErgebnisseDetails : ViewModel.ViewModelBase
    {
        /// <summary>
        /// Backing store for gpErgebnisse2; Clear does not reset it.
        /// </summary>
        private GuenstigerpruefungErgebnisse _gpErgebnisse;
        /// <summary>
        /// Public fields set directly by callers. In the tooltips a value of 0 means no inflation
        /// figure, so no "nach Inflation" part is shown.
        /// </summary>
        public double GesetzlicheAnspruecheNachInflation;
        public double WeitereEinnahmenNachInflation;
        public double VorhandenePrivateVertraegeNachInflation;
        /// <summary>
        /// The lists are created here because ZeigeWeitereEinnahmen, ZeigePrivateAnsprueche, the
        /// tooltip getters and Clear all dereference them.
        /// </summary>
        public RentenErgebnisseDetails()
        {
            GesetzlicheAnspruecheListe = new List<GuenstigerpruefungZDetail>();
            WeitereEinnahmenListe = new List<GuenstigerpruefungZDetail>();
            VorhandenePrivateVerträgeListe = new List<GuenstigerpruefungZDetail>();
            VorschlaegeListe = new List<GuenstigerpruefungZDetail>();
        }
        /// <summary>
        /// Excluded from Newtonsoft.Json serialization, so a serialized result carries no link to
        /// this object.
        /// </summary>
        [JsonIgnore]
        public GuenstigerpruefungErgebnisse gpErgebnisse2
        {
            get { return _gpErgebnisse; }
            set
            {
                _gpErgebnisse = value;
            }
        }
        private double _Bedarf;
        private double _Rente;
        private double _BruttoRente;
        private double _BruttoPrivatVertraege;
        private double _BruttoPrivatVertraegeVorschlag;
        private double _BruttoWeitereEinnahmen;
        private double _RenteNachSteuern;
        private double _VorhandenePrivateBU;
        private double _VorhandenePrivateBUVorschlaegenach;
        private double _VorhandenePrivateBUnachSteuern;
        private double _VorhandenePrivateBUVorschlaegenachSteuern;
        private double _WeitereEinnahmen;
        public double Bedarf
        {
            get
            {
                return _Bedarf;
            }

            set
            {
                _Bedarf = value;
            }
        }
        public double Rente
        {
            get
            {
                return _Rente;
            }

            set
            {
                _Rente = value;
            }
        }
        public double BruttoRente
        {
            get
            {
                return _BruttoRente;
            }

            set
            {
                _BruttoRente = value;
            }
        }
        public double BruttoPrivatVertraege
        {
            get
            {
                return _BruttoPrivatVertraege;
            }

            set
            {
                _BruttoPrivatVertraege = value;
            }
        }
        public double BruttoPrivatVertraegeVorschlag
        {
            get
            {
                return _BruttoPrivatVertraegeVorschlag;
            }

            set
            {
                _BruttoPrivatVertraegeVorschlag = value;
            }
        }
        public double BruttoWeitereEinnahmen
        {
            get
            {
                return _BruttoWeitereEinnahmen;
            }

            set
            {
                _BruttoWeitereEinnahmen = value;
            }
        }
        public double RenteNachSteuern
        {
            get { return _RenteNachSteuern; }
            set { _RenteNachSteuern = value; }
        }
        public double VorhandenePrivateBU
        {
            get
            {
                return _VorhandenePrivateBU;
            }

            set
            {
                _VorhandenePrivateBU = value;
            }
        }
        public double VorhandenePrivateBUVorschlaegenach
        {
            get
            {
                return _VorhandenePrivateBUVorschlaegenach;
            }

            set
            {
                _VorhandenePrivateBUVorschlaegenach = value;
            }
        }
        public double VorhandenePrivateBUnachSteuern
        {
            get
            {
                return _VorhandenePrivateBUnachSteuern;
            }
            set
            {
                _VorhandenePrivateBUnachSteuern = value;
            }
        }
        public double VorhandenePrivateBUVorschlaegenachSteuern
        {
            get
            {
                return _VorhandenePrivateBUVorschlaegenachSteuern;
            }
            set
            {
                _VorhandenePrivateBUVorschlaegenachSteuern = value;
            }
        }
        public double WeitereEinnahmen
        {
            get
            {
                return _WeitereEinnahmen;
            }

            set
            {
                _WeitereEinnahmen = value;
            }
        }
        /// <summary>
        /// Adds the stored Rente, WeitereEinnahmen and VorhandenePrivateBU, not their after-tax
        /// counterparts; e.g. 1200 + 300 + 500 gives 2000.
        /// </summary>
        public double SummeEinnahmen
        {
            get
            {
                return this.Rente + this.WeitereEinnahmen + this.VorhandenePrivateBU;
            }
        }
        /// <summary>
        /// Computes net income as the three gross sums minus SteuernGesamt; e.g. 1500 + 400 + 600 −
        /// 500 gives 2000. BruttoPrivatVertraegeVorschlag is not part of this sum.
        /// </summary>
        public double SummeNetto
        {
            get
            {
                return this.BruttoRente + this.BruttoWeitereEinnahmen + this.BruttoPrivatVertraege - this.SteuernGesamt;
            }
        }
        private double _SteuernGesamt;
        public double SteuernGesamt
        {
            get
            {
                return _SteuernGesamt;
            }

            set
            {
                _SteuernGesamt = value;
            }
        }
        private double _PKVAGAnteil;
        public double PKVAGAnteil
        {
            get
            {
                return _PKVAGAnteil;
            }

            set
            {
                _PKVAGAnteil = value;
            }
        }
        private double _Versorgungsluecke;
        public double Versorgungsluecke
        {
            get
            {
                return _Versorgungsluecke;
            }

            set
            {
                _Versorgungsluecke = value;
            }
        }
        private double _VersorgungslueckeGUI;
        public double VersorgungslueckeGUI
        {
            get
            {
                return _VersorgungslueckeGUI;
            }

            set
            {
                _VersorgungslueckeGUI = value;
            }
        }
        private double _GesetzlicheAnsprueche;
        public double GesetzlicheAnsprueche
        {
            get
            {
                return _GesetzlicheAnsprueche;
            }

            set
            {
                _GesetzlicheAnsprueche = value;
            }
        }
        private List<GuenstigerpruefungZDetail> _GesetzlicheAnspruecheListe;
        public List<GuenstigerpruefungZDetail> GesetzlicheAnspruecheListe
        {
            get
            {
                return _GesetzlicheAnspruecheListe;
            }

            set
            {
                _GesetzlicheAnspruecheListe = value;
            }
        }
        private List<GuenstigerpruefungZDetail> _WeitereEinnahmenListe;
        public List<GuenstigerpruefungZDetail> WeitereEinnahmenListe
        {
            get
            {
                return _WeitereEinnahmenListe;
            }

            set
            {
                _WeitereEinnahmenListe = value;
            }
        }
        private List<GuenstigerpruefungZDetail> _VorhandenePrivateVerträgeListe;
        public List<GuenstigerpruefungZDetail> VorhandenePrivateVerträgeListe
        {
            get
            {
                return _VorhandenePrivateVerträgeListe;
            }

            set
            {
                _VorhandenePrivateVerträgeListe = value;
            }
        }
        private List<GuenstigerpruefungZDetail> _VorschlaegeListe;
        public List<GuenstigerpruefungZDetail> VorschlaegeListe
        {
            get
            {
                return _VorschlaegeListe;
            }

            set
            {
                _VorschlaegeListe = value;
            }
        }
        /// <summary>
        /// Depends only on whether the list has entries, not on the WeitereEinnahmen amount, so a
        /// nonzero amount with an empty list is still collapsed.
        /// </summary>
        public eVisibility ZeigeWeitereEinnahmen
        {
            get
            {
                if (this.WeitereEinnahmenListe.Count == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }
        /// <summary>
        /// Same rule as ZeigeWeitereEinnahmen, applied to the private-contracts list.
        /// </summary>
        public eVisibility ZeigePrivateAnsprueche
        {
            get
            {
                if (this.VorhandenePrivateVerträgeListe.Count == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }
        /// <summary>
        /// Starts with the after-tax suggestion total, then appends whatever text
        /// GuenstigerpruefungDetailsTTTHelper builds from VorschlaegeListe.
        /// </summary>
        public string VorschlaegeTTT
        {
            get
            {
                return "Vorschläge: " + this.VorhandenePrivateBUVorschlaegenachSteuern.toEuroString() + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(this.VorschlaegeListe);
            }
        }
        /// <summary>
        /// Always returns text, even when RenteNachSteuern is 0, unlike the other tooltips, which
        /// return null on a zero amount.
        /// </summary>
        public string GesetzlicheAnspruecheTTT
        {
            get
            {
                var _ToolTipText = "Gesetzliche Ansprüche " + this.RenteNachSteuern.toEuroString();

                // The inflation figure is shown only when it is set (nonzero) and differs from the
                // after-tax amount. The comparison is an exact double comparison, so a tiny
                // rounding difference also shows it. E.g. 1000 after tax and 850 after inflation
                // gives "(nach Inflation 850…)".
                if (this.GesetzlicheAnspruecheNachInflation != 0)
                {
                    if (this.RenteNachSteuern != this.GesetzlicheAnspruecheNachInflation)
                    {
                        _ToolTipText += " (nach Inflation " + this.GesetzlicheAnspruecheNachInflation.toEuroString() + ")";
                    }
                }
                if (this.GesetzlicheAnspruecheListe.Count > 0)
                {
                    // The extra line break leaves an empty line between the header and the
                    // per-entry lines; each entry then shows its monthly net and gross value.
                    _ToolTipText += "\r\n";
                    for (int i = 0; i < this.GesetzlicheAnspruecheListe.Count; i++)
                    {
                        var _Beschreibung = GesetzlicheAnspruecheListe[i].Beschreibung;
                        _ToolTipText += "\r\n -" + _Beschreibung + " " + this.GesetzlicheAnspruecheListe[i].MonatswertNetto.toEuroString() + " (aus " + this.GesetzlicheAnspruecheListe[i].Monatswert.toEuroString() + " Brutto)";
                    }

                }
                return _ToolTipText;
            }
        }

        public string WeitereEinnahmenTTT
        {
            get
            {
                // Returns null when the WeitereEinnahmen amount is 0, even if the list has
                // entries.
                if (this.WeitereEinnahmen == 0)
                {
                    return null;
                }
                var _ToolTipText = "Weitere vorhandene mtl. Einnahmen " + this.WeitereEinnahmen.toEuroString();

                if (this.WeitereEinnahmenNachInflation != 0)
                {
                    if (this.WeitereEinnahmen != this.WeitereEinnahmenNachInflation)
                    {
                        _ToolTipText += " (nach Inflation " + this.WeitereEinnahmenNachInflation.toEuroString() + ")";
                    }
                }
                if (this.WeitereEinnahmenListe.Count > 0)
                {
                    _ToolTipText += "\r\n";
                    for (int i = 0; i < this.WeitereEinnahmenListe.Count; i++)
                    {
                        var _Beschreibung = WeitereEinnahmenListe[i].Beschreibung;
                        // Descriptions are shortened for display only; the entries in the list
                        // keep their text.
                        _Beschreibung = _Beschreibung.Replace(" (sofern nicht unter Immobilien erfasst)", "");
                        _Beschreibung = _Beschreibung.Replace("Bruttogehalt", "Gehalt");
                        // "()" is removed after the earlier replacements, so empty parentheses
                        // left in a description do not appear in the tooltip.
                        _ToolTipText += "\r\n -" + _Beschreibung.Replace("()", "") + " " + this.WeitereEinnahmenListe[i].MonatswertNetto.toEuroString() + " (aus " + this.WeitereEinnahmenListe[i].Monatswert.toEuroString() + " Brutto)";
                    }
                }
                return _ToolTipText;
            }

        }

        /// <summary>
        /// Builds the same information as an HTML table: the header row holds the label plus the
        /// optional inflation note in the first cell and the total in the second. Unlike the plain
        /// version, each body row shows only the description and net value, and "()" is not
        /// removed.
        /// </summary>
        public string WeitereEinnahmenTTTHTML
        {
            get
            {
                if (this.WeitereEinnahmen == 0)
                {
                    return null;
                }
                var _ToolTipText = "<table><thead><tr><th>";
                _ToolTipText += "Weitere vorhandene mtl. Einnahmen ";

                // Same inflation rule as in WeitereEinnahmenTTT: shown only when nonzero and
                // different from WeitereEinnahmen.
                if (this.WeitereEinnahmenNachInflation != 0)
                {
                    if (this.WeitereEinnahmen != this.WeitereEinnahmenNachInflation)
                    {
                        _ToolTipText += " (nach Inflation " + this.WeitereEinnahmenNachInflation.toEuroString() + ")";
                    }
                }
                _ToolTipText += "</th><th>" + this.WeitereEinnahmen.toEuroString() + "</th></tr></thead>";
                _ToolTipText += "<tbody>";
                // An empty list still produces a header row with an empty tbody, because only a
                // zero amount returns null.
                for (int i = 0; i < this.WeitereEinnahmenListe.Count; i++)
                {
                    var _Beschreibung = WeitereEinnahmenListe[i].Beschreibung;
                    _Beschreibung = _Beschreibung.Replace(" (sofern nicht unter Immobilien erfasst)", "");
                    _Beschreibung = _Beschreibung.Replace("Bruttogehalt", "Gehalt");
                    _ToolTipText += "<tr><td>" + _Beschreibung + "</td><td>" + this.WeitereEinnahmenListe[i].MonatswertNetto.toEuroString() + "</td></tr>";
                }
                _ToolTipText += "</tbody></table>";
                return _ToolTipText;
            }

        }

        /// <summary>
        /// Merges all three income lists into a new list, in the order statutory, private
        /// contracts, further income. It sums their MonatswertNetto values and lists each entry
        /// with its unmodified description.
        /// </summary>
        public string VorhandeneEinnahmenTTT
        {
            get
            {
                var _Einnahmen = new List<GuenstigerpruefungZDetail>();
                _Einnahmen.AddRange(GesetzlicheAnspruecheListe);
                _Einnahmen.AddRange(VorhandenePrivateVerträgeListe);
                _Einnahmen.AddRange(WeitereEinnahmenListe);

                // The sum comes from the list entries, not from RenteNachSteuern or the other
                // stored totals, so it can differ from them.
                double _SummeNetto = 0;
                foreach (GuenstigerpruefungZDetail _Rente in _Einnahmen)
                {
                    _SummeNetto += _Rente.MonatswertNetto;
                }

                // Returns an empty string rather than null. This also happens when entries exist
                // but their net values add up to 0.
                if (_SummeNetto == 0)
                {
                    return "";
                }

                // Total of the three inflation fields, compared against the summed net values;
                // e.g. nets 900 + 200 + 300 = 1400 and inflation total 1200 appends "(nach
                // Inflation 1.200…)".
                var _NachInflation = GesetzlicheAnspruecheNachInflation + WeitereEinnahmenNachInflation + VorhandenePrivateVertraegeNachInflation;
                var _ToolTipText = "Vorhandene Einnahmen: " + _SummeNetto.toEuroString();

                if (_NachInflation != 0)
                {
                    if (_NachInflation != _SummeNetto)
                    {
                        _ToolTipText += " (nach Inflation " + _NachInflation.toEuroString() + ")";
                    }
                }
                // Because a nonzero sum requires at least one entry, this block runs whenever the
                // method gets past the zero check.
                if (_Einnahmen.Count > 0)
                {
                    _ToolTipText += "\r\n";
                    foreach (GuenstigerpruefungZDetail _Rente in _Einnahmen)
                    {
                        _ToolTipText += "\r\n -" + _Rente.Beschreibung + " " + _Rente.MonatswertNetto.toEuroString() + " (aus " + _Rente.Monatswert.toEuroString() + " Brutto)";
                    }
                }
                return _ToolTipText;
            }
        }

        public string VorhandenePrivateVertraegeTTT
        {
            get
            {
                // Returns null when there is no after-tax private coverage, even if the contracts
                // list has entries.
                if (this.VorhandenePrivateBUnachSteuern == 0)
                {
                    return null;
                }
                var _ToolTipText = "Vorhandene private Absicherung " + this.VorhandenePrivateBUnachSteuern.toEuroString();

                // Same rule as the other tooltips: the inflation note appears only when set and
                // different from the after-tax amount.
                if (this.VorhandenePrivateVertraegeNachInflation != 0)
                {
                    if (this.VorhandenePrivateBUnachSteuern != this.VorhandenePrivateVertraegeNachInflation)
                    {
                        _ToolTipText += " (nach Inflation " + this.VorhandenePrivateVertraegeNachInflation.toEuroString() + ")";
                    }
                }
                if (this.VorhandenePrivateVerträgeListe.Count > 0)
                {
                    _ToolTipText += "\r\n";
                    for (int i = 0; i < this.VorhandenePrivateVerträgeListe.Count; i++)
                    {
                        var _Beschreibung = VorhandenePrivateVerträgeListe[i].Beschreibung;
                        _ToolTipText += "\r\n -" + _Beschreibung + " " + this.VorhandenePrivateVerträgeListe[i].MonatswertNetto.toEuroString() + " (aus " + this.VorhandenePrivateVerträgeListe[i].Monatswert.toEuroString() + " Brutto)";
                    }

                }
                return _ToolTipText;
            }
        }

        /// <summary>
        /// Sets the amounts, inflation fields and gross values to 0 and empties the lists in place,
        /// so any outside holder of a list reference sees it empty. Bedarf,
        /// VorhandenePrivateBUVorschlaegenach and gpErgebnisse2 are left unchanged.
        /// </summary>
        public void Clear()
        {
            this.Rente = 0;
            this.RenteNachSteuern = 0;
            this.PKVAGAnteil = 0;
            this.VorhandenePrivateBU = 0;
            this.VorhandenePrivateBUnachSteuern = 0;
            this.VorhandenePrivateBUVorschlaegenachSteuern = 0;
            this.WeitereEinnahmen = 0;
            this.SteuernGesamt = 0;
            this.Versorgungsluecke = 0;
            this.VersorgungslueckeGUI = 0;
            this.GesetzlicheAnsprueche = 0;
            // Clear() rather than new lists, so the instances created in the constructor stay in
            // use.
            this.GesetzlicheAnspruecheListe.Clear();
            this.WeitereEinnahmenListe.Clear();
            this.VorhandenePrivateVerträgeListe.Clear();
            this.VorschlaegeListe.Clear();
            this.GesetzlicheAnspruecheNachInflation = 0;
            this.WeitereEinnahmenNachInflation = 0;
            this.VorhandenePrivateVertraegeNachInflation = 0;
            // The gross values are reset last. After this, SummeNetto and SummeEinnahmen are 0,
            // the Zeige properties return Collapsed, and the tooltips return null or empty text,
            // except GesetzlicheAnspruecheTTT.
            this.BruttoRente=0;
            this.BruttoPrivatVertraege=0;
            this.BruttoPrivatVertraegeVorschlag=0;
            this.BruttoWeitereEinnahmen=0;
}
    }
}
