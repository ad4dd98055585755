/*
 * Loads a case stored in the old XML layout into one Daten object. Laden runs the person loading
 * for customer and partner, then the retirement section, then the asset and tax section, in that
 * order. Every value is fetched through MyXmlReader.get_value_Action, using a key relative to
 * reader.base_path, and each section resets base_path before its reads. Values go straight into
 * the case (Fall), its Vorsorgen, Ausgaben and BedarfLiquiditaet lists, the KalkZielAuswahlliste
 * and the VSA object. Most list entries are added only when their amount is nonzero, so blank
 * fields in the old file create no empty entries.
 */
using System;

using Finanzplaner.ViewModel;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Allgemein
{
    public sealed partial class XmlAltfallParser : ViewModelBase
    {
        /// <summary>
        /// Die Beratungsdaten, in die der alte Fall geladen wird.
        /// </summary>
        private readonly Daten m_Daten;

        /// <summary>
        /// Parser für einen alten XML-Fall (Programmversion 2.x), der in <paramref name="daten"/> geladen wird.
        /// </summary>
        public XmlAltfallParser(Daten daten)
        {
            // This instance is the same object the section parsers receive as d, so this.m_Daten
            // and d address one case throughout.
            m_Daten = daten;
        }

        /// <summary>
        /// Lädt den alten Fall aus dem bereits geöffneten <paramref name="reader"/>: Kunde und
        /// Ehepartner, die Ruhestandsplanung und den Vermögens-/Steuerteil.
        /// </summary>
        public void Laden(MyXmlReader reader)
        {
            // The customer is loaded first, then the partner. Parse_Ruhestand later reads the
            // customer's birth date and Rentenangaben, so whatever these two calls set there is in
            // place before it runs.
            load_xml_before_Program_version3(reader, m_Daten, eZuordnung.Kunde);
            load_xml_before_Program_version3(reader, m_Daten, eZuordnung.Partner);
            // Both section parsers set reader.base_path themselves before their first read, so the
            // path left behind by the previous step does not matter.
            Parse_Ruhestand(reader, m_Daten);
            Parse_Steuerrechner(reader, m_Daten);
        }

        /// <summary>
        /// Liest eine monatliche Position der Bedarfsplanung (Schlüssel unter dem aktuellen
        /// Basis-Pfad) als Zahlung mit der gegebenen Beschriftung; fehlt der Wert, bleibt der Betrag 0.
        /// </summary>
        private BedarfLiquiditaetZahlung Ladeliste(string schluessel, string beschriftung, MyXmlReader reader)
        {
            // Only the callback overwrites BetragHeute. Callers test the result against 0 to
            // decide whether to keep the entry.
            var zahlung = new BedarfLiquiditaetZahlung { Beschriftung = beschriftung };
            reader.get_value_Action(schluessel, (double betrag) => zahlung.BetragHeute = betrag);
            return zahlung;
        }

        /// <summary>
        /// Reads the retirement display section. Scalar inputs go into EingabenRuhestandsplanung.
        /// The method then builds pension contracts, two other-income entries and bound capital
        /// amounts in KalkZielAuswahlliste. Finally it switches to BEDARFSPLANUNG for the monthly
        /// budget lines and the two extra net incomes.
        /// </summary>
        private void Parse_Ruhestand(MyXmlReader reader, Daten d)
        {
            var rd = d.Fall.EingabenRuhestandsplanung;
            // Keys up to the BEDARFSPLANUNG switch are resolved below this root. For example,
            // EINMALANLAGE/BETRAG refers to the BETRAG node under RUHESTANDSDISPLAY/EINMALANLAGE.
            reader.base_path = "/FINANZPLANER/EINZELRECHNER/RUHESTANDSDISPLAY/";
            reader.get_value_Action("EINMALBETRAG/RENDITE", (double v) => rd.RenditeZieleinmalanlage = v);
            reader.get_value_Action("EINMALANLAGE/BETRAG", (double v) => rd.Einmalanlage = v);
            reader.get_value_Action("EINMALANLAGE/RENDITE", (double v) => rd.RenditeEinmalanlage = v);
            {
                reader.get_value_Action("SPARRATE/RENDITE", (double v) => rd.RenditeSparrate = v);
                reader.get_value_Action("SPARRATE/DYNAMIK", (double v) => rd.AnsparDynamik = v);
                reader.get_value_Action("SPARRATE/DYNAMIKINTERVALL", (v) => rd.AnsparDynamikIntervall = v);
            }
            {
                reader.get_value_Action("KAPITALBEDARF/RENDITE", (double v) => rd.RenditeAuszahlungsphase = v);
                reader.get_value_Action("KAPITALBEDARF/DYNAMIK", (double v) => rd.EntnahmeDynamik = v);
            }
            {
                // One purchasing-power figure serves both the income need and the capital need.
                reader.get_value_Action("GEWUENSCHTE_KAUFKRAFT", (double v) => rd.Gewuenschte_Kaufkraft_im_Ruhestand = v);
                // Inflation is written to the case itself (d.Fall), not to the retirement inputs
                // rd.
                reader.get_value_Action("INFLATIONSRATE", (double v) => d.Fall.Inflationsrate = v);
                reader.get_value_Action("STEUERN_BERUECKSICHTIGEN", (v) => rd.SteuernBeruecksichtigen = v);
            }
            {
                reader.get_value_Action("WUNSCHSPARRATE/BETRAG", (double v) => rd.Wunschsparrate = v);
                reader.get_value_Action("WUNSCHSPARRATE/DYNAMIK", (double v) => rd.WunschsparrateDynamik = v);
                reader.get_value_Action("WUNSCHSPARRATE/DYNAMIKINTERVALL", (v) => rd.WunschsparrateDynamikIntervall = v);
                reader.get_value_Action("WUNSCHSPARRATE/AUSGEWAEHLT", (v) => rd.ZeigeWunschsparrateEingaben = v);
            }
            reader.get_value_Action("RESTKAPITAL", (double v) => rd.Restkapital = v);
            // These four factor switches are not read from the file. Every loaded case gets all of
            // them turned on, whatever its content.
            rd.FaktorDynamikAktiv = true;
            rd.FaktorEntnahmeAktiv = true;
            rd.FaktorRenditeAktiv = true;
            rd.FaktorZeitAktiv = true;
            {
                // default Vertragsdaten
                var kp = this.m_Daten.Fall.Kunde;

                // Each of the six blocks below builds one Vorsorge from a single amount under
                // UNTERRECHNER/ANDERE_VERSORGUNGSQUELLEN. The payout stream's begin and end are
                // set to DateTime.MinValue rather than to concrete dates. Each contract is added
                // to this Vorsorgen list only if the amount it read is nonzero.
                var l = this.m_Daten.Fall.Vorsorgen;
                var bg1 = kp.Rentenangaben.GewuenschterRentenbeginn;
                var ende = kp.Rentenangaben.Berechnung_bis;
                //  Gesetzliche Altersrente / RV-Rente
                {
                    var v = new Vorsorge(this.m_Daten.Fall, true);
                    v.Vorsorgeart = eVorsorgeart.GesetzlicheAltersrente;
                    v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Monat;
                    reader.get_value_Action("UNTERRECHNER/ANDERE_VERSORGUNGSQUELLEN/ERWARTETE_RENTE", (double ve) => v.ZahlungsstromAuszahlungsphase.Betrag = ve);


                    // If the key is missing, Betrag keeps the value the constructor gave it. A
                    // contract is added only when Betrag is nonzero.
                    if (v.ZahlungsstromAuszahlungsphase.Betrag != 0) l.Liste.Add(v);
                }

                //  Betriebliche Altersvorsorge
                {
                    var v = new Vorsorge(this.m_Daten.Fall, true);
                    v.Vorsorgeart = eVorsorgeart.DirektversicherungNach363;
                    v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Monat;
                    reader.get_value_Action("UNTERRECHNER/ANDERE_VERSORGUNGSQUELLEN/ALTERSVORSORGE", (double ve) => v.ZahlungsstromAuszahlungsphase.Betrag = ve);


                    if (v.ZahlungsstromAuszahlungsphase.Betrag != 0) l.Liste.Add(v);
                }

                //  Leibrentenvertrag
                {
                    var v = new Vorsorge(this.m_Daten.Fall, true);
                    // The LEIBRENTE amount is stored under the contract type
                    // LebensversicherungKapitalgebunden.
                    v.Vorsorgeart = eVorsorgeart.LebensversicherungKapitalgebunden;
                    v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Monat;

                    reader.get_value_Action("UNTERRECHNER/ANDERE_VERSORGUNGSQUELLEN/LEIBRENTE", (double ve) => v.ZahlungsstromAuszahlungsphase.Betrag = ve);

                    if (v.ZahlungsstromAuszahlungsphase.Betrag != 0) l.Liste.Add(v);
                }

                //  Rürup-Rente
                {
                    var v = new Vorsorge(this.m_Daten.Fall, true);
                    v.Vorsorgeart = eVorsorgeart.BasisRente;
                    v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Monat;

                    reader.get_value_Action("UNTERRECHNER/ANDERE_VERSORGUNGSQUELLEN/RUERUP-RENTE", (double ve) => v.ZahlungsstromAuszahlungsphase.Betrag = ve);

                    if (v.ZahlungsstromAuszahlungsphase.Betrag != 0) l.Liste.Add(v);
                }



                //  Riesterrente
                {
                    var v = new Vorsorge(this.m_Daten.Fall, true);
                    v.Vorsorgeart = eVorsorgeart.RiesterRentePrivat;
                    v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Monat;

                    reader.get_value_Action("UNTERRECHNER/ANDERE_VERSORGUNGSQUELLEN/RIESTER-RENTE", (double ve) => v.ZahlungsstromAuszahlungsphase.Betrag = ve);

                    if (v.ZahlungsstromAuszahlungsphase.Betrag != 0) l.Liste.Add(v);
                }




                //  Kapital, Festgeld, Aktien, Fonds, Grundstück, ETF, Kryptowährung, Gewerbe, Gold, Obligationen, ...
                {
                    var v = new Vorsorge(this.m_Daten.Fall, true);
                    v.Vorsorgeart = eVorsorgeart.Festgeld;
                    v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = DateTime.MinValue;
                    v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = DateTime.MinValue;
                    // Unlike the pension blocks above, the capital assets amount is a one-off
                    // payment (Einmal), not a monthly one.
                    v.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Einmal;
                    reader.get_value_Action("UNTERRECHNER/ANDERE_VERSORGUNGSQUELLEN/KAPITALVERMOEGEN", (double ve) => v.ZahlungsstromAuszahlungsphase.Betrag = ve);


                    if (v.ZahlungsstromAuszahlungsphase.Betrag != 0) l.Liste.Add(v);
                }
            }
            {
                // default ausgaben
                var kp = this.m_Daten.Fall;
                var ausgaben = kp.Ausgaben;

                // Starts from a copy of the desired retirement start. If that totals fewer than
                // one month, it falls back to a deep copy of the statutory regular retirement
                // start, so the object stored in Ergebnisse is not shared.
                AlterErgebnis rabf = new AlterErgebnis(kp.Kunde.Rentenangaben.GewuenschterRentenbeginn);
                if (rabf.MonateGesamt <1)
                {
                    rabf = kp.Kunde.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.DeepCopy();
                }

                // Example: a birth date of 15.03.1970 plus 804 months (67 years) gives a start
                // date of 15.03.2037.
                DateTime bg1 = kp.Kunde.Geburtsdatum.AddMonths(rabf.MonateGesamt);

                AlterErgebnis ende1;
                // If Berechnung_bis totals 0 months, the end age falls back to a copy of
                // Lebenserwartung_nach_DAV2004R. Otherwise a copy of Berechnung_bis is used.
                if (kp.Kunde.Rentenangaben.Berechnung_bis.MonateGesamt != 0)
                {
                    ende1 = new AlterErgebnis(kp.Kunde.Rentenangaben.Berechnung_bis);
                }
                else
                {
                    ende1 = kp.Kunde.Rentenangaben.Ergebnisse.Lebenserwartung_nach_DAV2004R.DeepCopy();
                }
                DateTime ende = kp.Kunde.Geburtsdatum.AddMonths(ende1.MonateGesamt);


                // Both other-income entries run monthly from bg1 to ende, go into the case's
                // Ausgaben list under the captions set here, and are kept only when the amount
                // read is nonzero.
                var a = new Ausgabe(d.Fall);
                a.Beschreibung = "Sonstige Einkünfte 1";
                a.Zahlungsstrom.BeginnZeitpunkt = bg1;
                a.Zahlungsstrom.EndZeitpunkt = ende;
                a.Zahlungsstrom.Zahlungsweise = eZahlungsweise.Monat;
                reader.get_value_Action("UNTERRECHNER/ANDERE_VERSORGUNGSQUELLEN/SONSTIGE_EINKUENFTE1", (double el) => a.Zahlungsstrom.Betrag = el);
                if (a.Zahlungsstrom.Betrag != 0)
                    ausgaben.Liste.Add(a);
                // A fresh Ausgabe is created for the second entry, so a kept first entry is never
                // changed by the reads that follow.
                a = new Ausgabe(d.Fall);
                a.Beschreibung = "Sonstige Einkünfte 2";
                a.Zahlungsstrom.BeginnZeitpunkt = bg1;
                a.Zahlungsstrom.EndZeitpunkt = ende;
                a.Zahlungsstrom.Zahlungsweise = eZahlungsweise.Monat;
                reader.get_value_Action("UNTERRECHNER/ANDERE_VERSORGUNGSQUELLEN/SONSTIGE_EINKUENFTE2", (double el) => a.Zahlungsstrom.Betrag = el);
                if (a.Zahlungsstrom.Betrag != 0)
                    ausgaben.Liste.Add(a);
            }
            {
                // default vermögen
                for (int i = 1; i <= 8; i++)
                {
                    // The amount keys BETRAG1 to BETRAG8 are paired with list GUIDs. For example,
                    // i = 3 pairs BETRAG3 with PARVERTRAG3. Only i = 8 pairs BETRAG8 with
                    // PARZU_TILGENDES_DARLEHEN.
                    string s1 = "BETRAG" + i.ToString();
                    string s2 = "VERTRAG" + (i).ToString();
                    if (i == 8) s2 = "ZU_TILGENDES_DARLEHEN";

                    reader.get_value_Action("UNTERRECHNER/VORHANDENES_KAPITAL/" + s1, (el) =>
                     {
                         AListItem vt = null;
                         // find_by_guid reports a match through the callback. Without a match, vt
                         // stays null and the amount read is dropped.
                         this.m_Daten.KalkZielAuswahlliste.find_by_guid("PAR" + s2, (i2) => { vt = i2; });

                         // A found entry that is not a KalkZielAuswahlliste.Item makes this
                         // explicit cast throw InvalidCastException.
                         KalkZielAuswahlliste.Item item = (KalkZielAuswahlliste.Item)vt;
                         if (item != null)
                         {
                             item.GebundenerBetrag_EUR = el;
                         }
                     });
                }
            }
            // Einnahmen und Ausgaben



            reader.base_path = "/FINANZPLANER/EINZELRECHNER/BEDARFSPLANUNG/";

            // From here on, keys resolve under BEDARFSPLANUNG. Budget lines are appended to the
            // case's BedarfLiquiditaet.Zahlungen list in the order of the calls below.
            ViewModel.FpList<BedarfLiquiditaetZahlung> l2 = this.m_Daten.Fall.BedarfLiquiditaet.Zahlungen;

            {
                var s1 = string.Empty;

                // Eleven budget keys are read through Ladeliste, and each is added only when
                // nonzero. MIETE and NEBENKOSTEN get the same caption, Miete /
                // Eigenheimfinanzierung, so both can appear as separate lines with that text.
                var zahlung = Ladeliste("MIETE", "Miete / Eigenheimfinanzierung", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("NEBENKOSTEN", "Miete / Eigenheimfinanzierung", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("LEBENSHALTUNG_SELBST", "Lebenshaltungskosten Selbst", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("LEBENSHALTUNG_KINDER", "Lebenshaltungskosten Kinder", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("KFZ", "KFZ-Kosten", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("URLAUB", "Urlaubsrücklagen", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("HOBBYS", "Hobbys", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("ANSPARRATEN", "Ansparraten kurz- bis mittelfristig", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("ALTERSVORSORGE", "Ansparraten Altersvorsorge", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("SONSTIGE_AUSGABEN", "Sonstige regelmäßigen Ausgaben (z .B. KV)", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);
                zahlung = Ladeliste("SONSTIGE_RATEN", "Sonstige Raten für Darlehen oder Belastungen", reader);
                if (zahlung.BetragHeute != 0) l2.Add(zahlung);

                s1 = "WEITERE_EINNAHMEN";

                // The keys are WEITERE_EINNAHMEN_1 and WEITERE_EINNAHMEN_2. Their descriptions are
                // set even when no amount is read.
                reader.get_value_Action(s1 + "_1", (double el) => this.m_Daten.Fall.BedarfLiquiditaet.WeitereNettoEinnahmen1 = el);
                this.m_Daten.Fall.BedarfLiquiditaet.WeitereNettoEinnahmen1Beschreibung = "Weitere Netto-Einnahme 1";
                reader.get_value_Action(s1 + "_2", (double el) => this.m_Daten.Fall.BedarfLiquiditaet.WeitereNettoEinnahmen2 = el);
                this.m_Daten.Fall.BedarfLiquiditaet.WeitereNettoEinnahmen2Beschreibung = "Weitere Netto-Einnahme 2";
            }

        }
        /// <summary>
        /// Reads the YPOSTOOL section. It loads marital status and notes, then three counted asset
        /// lists (liquid, insurance, pension) into the case's Vorsorgen. It ends with national-debt
        /// and spending-structure figures in VSA, each preset with a default before its read.
        /// </summary>
        private void Parse_Steuerrechner(MyXmlReader reader, Daten d)
        {
            var vsa = d.VSA;

            reader.base_path = "/FINANZPLANER/EINZELRECHNER/YPOSTOOL/";
            // Only a true value changes Familienstand. False or a missing key leaves the current
            // value untouched.
            reader.get_value_Action("VERHEIRATET", (bool s1) => { if (s1) d.Fall.Familienstand = eFamilienstand.verheiratet; });
            reader.get_value_Action("NOTIZEN", (string s1) => vsa.Notizen = s1);

            // liquides Vermögen
            {
                // Each asset list sets the full absolute root as base_path, so the entry keys
                // below are relative to that list's own node.
                string Basis = "/FINANZPLANER/EINZELRECHNER/YPOSTOOL/LIQIUIDES_VERMOEGEN/"; ;
                reader.base_path = Basis;

                int anzahl = 0;
                reader.get_value_Action("ANZAHL", (s1) => anzahl = s1);

                // Entries are numbered VERMOEGEN0/ to VERMOEGEN{anzahl-1}/. If ANZAHL is missing,
                // the count stays 0 and the loop body never runs; ANZAHL 2, for example, reads
                // VERMOEGEN0/ and VERMOEGEN1/.
                for (int i = 0; i != anzahl; i++)
                {
                    string Basis1 = "VERMOEGEN" + (i).ToString() + "/";
                    bool is_active = false;
                    double betrag = 0;
                    // These are the values used when a field is missing: type Aktien, owner Kunde,
                    // inactive, all amounts and shares 0, and an empty description.
                    eVorsorgeart VA = eVorsorgeart.Aktien;
                    double anteil_intrinsische = 0;
                    double anteil_nominal = 0;
                    double anteil_produktiv = 0;
                    double anteil_rohstoffe = 0;
                    string beschreibung = "";
                    eZuordnung zuordnung = eZuordnung.Kunde;

                    // The local functions below only store into the locals above. The Vorsorge is
                    // built after all reads, so it must stay after them, or it would receive the
                    // defaults instead of the file's values.
                    reader.get_value_Action(Basis1 + "ISACTIVE", (s1) => CB_Isactive_Action(s1));
                    reader.get_value_Action(Basis1 + "BETRAG", (double s1) => TB_Betrag_Action(s1));
                    reader.get_value_Action(Basis1 + "VERMOEGENSART", (s1) => CB_Vermoegensart(s1));
                    reader.get_value_Action(Basis1 + "ANTEILINTRINSISCHE", (double s1) => CB_AnteilIntrinsische_Action(s1));
                    reader.get_value_Action(Basis1 + "ANTEILNOMINAL", (double s1) => CB_AnteilNominal_Action(s1));
                    reader.get_value_Action(Basis1 + "ANTEILPRODUKTIV", (double s1) => CB_AnteilProduktiv_Action(s1));
                    reader.get_value_Action(Basis1 + "ANTEILROHSTOFFE", (double s1) => CB_AnteilRohstoffe_Action(s1));
                    reader.get_value_Action(Basis1 + "BESCHREIBUNG", (s1) => TB_Beschreibung_Action(s1));
                    reader.get_value_Action(Basis1 + "ZUORDNUNG", (s1) => TB_Zuordnung_Action(s1));

                    // gültig nur in diesem Block
                    Vorsorge v = new Vorsorge(this.m_Daten.Fall, true)
                    {
                        Rueckkaufswert = betrag,
                        Vorsorgeart = VA,
                        Aktiv = is_active
                    };
                    v.Anteil_Nominalkapital_Prozent = v.Anteil_intrinsische_Werte_Prozent = v.Anteil_Produktivkapital_Prozent = v.Anteil_Rohstoffe_Prozent = 0;
                    v.Anteil_Nominalkapital_Prozent = anteil_nominal;
                    v.Anteil_Produktivkapital_Prozent = anteil_produktiv;
                    v.Anteil_Rohstoffe_Prozent = anteil_rohstoffe;
                    v.Anteil_intrinsische_Werte_Prozent = anteil_intrinsische;
                    v.Beschreibung = beschreibung;
                    // This is the last field copied. The entry is then added whenever
                    // Rueckkaufswert is nonzero, even with Aktiv false, whereas the insurance and
                    // pension lists below also require ISACTIVE.
                    v.Zuordnung = zuordnung;
                    void CB_Isactive_Action(bool b1)
                    {
                        is_active = b1;
                    }
                    void TB_Betrag_Action(double wert)
                    {
                        betrag = wert;
                    }
                    void CB_Vermoegensart(string s)
                    {
                        // Enum.Parse needs an eVorsorgeart member name or a numeric value, and
                        // throws ArgumentException for any other text.
                        var art = (eVorsorgeart)Enum.Parse(typeof(eVorsorgeart), s);
                        VA = art;
                    }
                    void CB_AnteilIntrinsische_Action(double wert)
                    {
                        anteil_intrinsische = wert;
                    }
                    void CB_AnteilNominal_Action(double wert)
                    {
                        anteil_nominal = wert;
                    }
                    void CB_AnteilProduktiv_Action(double wert)
                    {
                        anteil_produktiv = wert;
                    }
                    void CB_AnteilRohstoffe_Action(double wert)
                    {
                        anteil_rohstoffe = wert;
                    }
                    void TB_Beschreibung_Action(string s1)
                    {
                        beschreibung = s1;
                    }
                    void TB_Zuordnung_Action(string s)
                    {
                        // The same parsing rule applies with eZuordnung: the text must name a
                        // member or be numeric, otherwise Enum.Parse throws.
                        zuordnung = (eZuordnung)Enum.Parse(typeof(eZuordnung), s);
                    }
                    // Ende gültig/von
                    if (v.Rueckkaufswert != 0) d.Fall.Vorsorgen.Liste.Add(v);

                } // for
            }
            // Versicherungsvermögen
            {
                string Basis = "/FINANZPLANER/EINZELRECHNER/YPOSTOOL/VERSICHERUNGSVERMOEGEN/"; ;
                // Unlike the liquid list, the callbacks here write straight into v, which
                // therefore has to exist before the reads. Only ISACTIVE goes to a local.
                reader.base_path = Basis;

                int anzahl = 0;
                reader.get_value_Action("ANZAHL", (s1) => anzahl = s1);

                for (int i = 0; i != anzahl; i++)
                {
                    string Basis1 = "VERMOEGEN" + (i).ToString() + "/";
                    bool is_active = false;

                    // gültig nur in diesem Block
                    Vorsorge v = new Vorsorge(this.m_Daten.Fall, true);

                    // VERMOEGENSART is read first; without it, Vorsorgeart keeps the constructor's
                    // value. After the reads, the entry is kept only when Rueckkaufswert is
                    // nonzero and ISACTIVE was true. The & evaluates both sides, and for bools it
                    // gives the same result as &&.
                    reader.get_value_Action(Basis1 + "VERMOEGENSART", (s1) => CB_Vermoegensart(s1));
                    reader.get_value_Action(Basis1 + "ISACTIVE", (s1) => CB_Isactive_Action(s1));
                    reader.get_value_Action(Basis1 + "BETRAG", (double s1) => TB_Betrag_Action(s1));
                    reader.get_value_Action(Basis1 + "ANTEILINTRINSISCHE", (double s1) => CB_AnteilIntrinsische_Action(s1));
                    reader.get_value_Action(Basis1 + "ANTEILNOMINAL", (double s1) => CB_AnteilNominal_Action(s1));
                    reader.get_value_Action(Basis1 + "ANTEILPRODUKTIV", (double s1) => CB_AnteilProduktiv_Action(s1));
                    reader.get_value_Action(Basis1 + "ANTEILROHSTOFFE", (double s1) => CB_AnteilRohstoffe_Action(s1));
                    reader.get_value_Action(Basis1 + "BESCHREIBUNG", (s1) => TB_Beschreibung_Action(s1));
                    reader.get_value_Action(Basis1 + "ZUORDNUNG", (s1) => TB_Zuordnung_Action(s1));

                    // is_active is never copied onto v. It serves only as the keep filter after
                    // the reads.
                    void CB_Isactive_Action(bool b1)
                    {
                        is_active = b1;
                    }
                    void TB_Betrag_Action(double wert)
                    {
                        v.Rueckkaufswert = wert;
                    }
                    void CB_Vermoegensart(string s)
                    {
                        v.Vorsorgeart = (eVorsorgeart)Enum.Parse(typeof(eVorsorgeart), s);
                    }
                    void CB_AnteilIntrinsische_Action(double wert)
                    {
                        v.Anteil_intrinsische_Werte_Prozent = wert;
                    }
                    void CB_AnteilNominal_Action(double wert)
                    {
                        v.Anteil_Nominalkapital_Prozent = wert;
                    }
                    void CB_AnteilProduktiv_Action(double wert)
                    {
                        v.Anteil_Produktivkapital_Prozent = wert;
                    }
                    void CB_AnteilRohstoffe_Action(double wert)
                    {
                        v.Anteil_Rohstoffe_Prozent = wert;
                    }
                    void TB_Beschreibung_Action(string s1)
                    {
                        v.Beschreibung = s1;
                    }
                    void TB_Zuordnung_Action(string s)
                    {
                        v.Zuordnung = (eZuordnung)Enum.Parse(typeof(eZuordnung), s);
                    }
                    // Ende gültig/von

                    if (!(v.Rueckkaufswert == 0) & is_active)
                        d.Fall.Vorsorgen.Liste.Add(v);

                } // for
            }
            // Rentenvermögen
            {
                string Basis = "/FINANZPLANER/EINZELRECHNER/YPOSTOOL/RENTENVERMOEGEN/"; ;
                // As in the insurance list, these callbacks write into v, which is created with
                // the preset type before the first read.
                reader.base_path = Basis;

                int anzahl = 0;
                reader.get_value_Action("ANZAHL", (s1) => anzahl = s1);

                for (int i = 0; i != anzahl; i++)
                {
                    string Basis1 = "VERMOEGEN" + (i).ToString() + "/";
                    bool is_active = false;

                    // gültig nur in diesem Block; a pension asset is a statutory pension, as the
                    // asset tool (VSAViewModel.AddRente) presets it
                    Vorsorge v = new Vorsorge(this.m_Daten.Fall, true) { Vorsorgeart = eVorsorgeart.GesetzlicheAltersrente };

                    // ANWARTSCHAFT is the payout amount and also the keep filter: the entry is
                    // added only if that amount is nonzero and ISACTIVE is true.
                    reader.get_value_Action(Basis1 + "ISACTIVE", (s1) => CB_Isactive_Action(s1));
                    reader.get_value_Action(Basis1 + "ANWARTSCHAFT", (double s1) => TB_Anwartschaft_Action(s1));
                    reader.get_value_Action(Basis1 + "DISKONT", (double s1) => TB_Diskont_Action(s1));
                    reader.get_value_Action(Basis1 + "RENTENART", (s1) => CB_Rentenart_Action(s1));
                    reader.get_value_Action(Basis1 + "BESCHREIBUNG", (s1) => TB_Beschreibung_Action(s1));
                    reader.get_value_Action(Basis1 + "ZUORDNUNG", (s1) => TB_Zuordnung_Action(s1));

           
                    void CB_Isactive_Action(bool b1)
                    {
                        is_active = b1;
                    }
                    void TB_Anwartschaft_Action(double wert)
                    {
                        v.ZahlungsstromAuszahlungsphase.Betrag = wert;
                    }
                    void TB_Diskont_Action(double wert)
                    {
                        // DISKONT is the contract's discount rate in percent.
                        v.Diskontsatz = wert;
                    }
                    // Only the exact text "1" gives monthly payments. Any other text, including
                    // "2", gives a one-off payment. Without the key, the constructor's
                    // Zahlungsweise stays.
                    void CB_Rentenart_Action(string s)
                    {
                        // 1 = monatlich 2 - einmalig
                        bool b1 = !(s == "1");

                        if (b1) v.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Einmal;
                        else v.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Monat;
                    }
                    void TB_Beschreibung_Action(string s1)
                    {
                        v.Beschreibung = s1;
                    }
                    void TB_Zuordnung_Action(string s)
                    {
                        // The text must name an eZuordnung member or be numeric; otherwise
                        // Enum.Parse throws ArgumentException.
                        v.Zuordnung = (eZuordnung)Enum.Parse(typeof(eZuordnung), s);
                    }
                    // Ende gültig/von

                    if(v.ZahlungsstromAuszahlungsphase.Betrag!=0 & is_active)
                        d.Fall.Vorsorgen.Liste.Add(v);

                } // for
            }

            // Staatverfschuldung
            {
                reader.base_path = "/FINANZPLANER/EINZELRECHNER/YPOSTOOL/STAATSVERSCHULDUNG/";

                // The defaults are set before the reads, so a missing BETRAG or SCHULDZINS keeps
                // them while a present key overwrites them.
                this.m_Daten.VSA.Staatsverschuldung = 1920;
                this.m_Daten.VSA.Zinssatz = 2.5;
                reader.get_value_Action("BETRAG", (double v) => this.m_Daten.VSA.Staatsverschuldung = v);
                reader.get_value_Action("SCHULDZINS", (double v) => this.m_Daten.VSA.Zinssatz = v);
            }

            // Ausgabenstruktur
            {
                reader.base_path = "/FINANZPLANER/EINZELRECHNER/YPOSTOOL/AUSGABENSTRUKTUR/";
                // Same pattern as above: all three defaults are in place before the reads, so a
                // file without this section still yields complete values.
                this.m_Daten.VSA.Neuverschuldung = 40;
                this.m_Daten.VSA.ZinssatzNeuverschuldung = 2.5;
                this.m_Daten.VSA.JahrAusgabenstruktur = eJahr.Jahr2014;

                reader.get_value_Action("BETRAG", (double v) => this.m_Daten.VSA.Neuverschuldung = v);
                reader.get_value_Action("SOLLZINS", (double v) => this.m_Daten.VSA.ZinssatzNeuverschuldung = v);
                // JAHR must be an eJahr member name such as Jahr2014 or a numeric value. Other
                // text makes Enum.Parse throw ArgumentException.
                reader.get_value_Action("JAHR", (v) => this.m_Daten.VSA.JahrAusgabenstruktur = (eJahr)Enum.Parse(typeof(eJahr), v));
            }
        }
    } // XmlAltfallParser 
}
