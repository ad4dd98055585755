/*
 * Imports a client case saved in the old 2.x XML layout into the current case model. The main
 * loader takes an opened reader, the target case and a person assignment, then reads the salary
 * calculator setting and the chosen person's pension plans, company pension, salary, mini job,
 * social insurance, retirement, personal, contact and health insurance data. For the client it
 * also reads the life-insurance tax calculator. Helpers look up existing pension plans and the
 * net-income entry, read and write finance calculator blocks, compute a percentage deviation and
 * set single values in m_Daten.Fall. The reader's base_path is shared state: each group of keys
 * depends on it being set or cleared first.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Import eines 2.x Falls
    /// </summary>
    public sealed partial class XmlAltfallParser : ViewModelBase
    {
        /// <summary>
        /// lädt einen XML-Altfall aus der Version 2.x in das aktuelle Programm
        /// </summary>
        /// <param name="reader">XML Datei, wurde bereits geöffnet</param>
        /// <param name="daten">zu ladendes Beratungsobjekt</param>
        /// <param name="zuordnung">ob die geladene Kunde Person X im Programmm zugeordnet werden soll</param>
        void load_xml_before_Program_version3(MyXmlReader reader, Daten daten, eZuordnung zuordnung)
        {
            string base_name = String.Empty;
            string path = String.Empty;

            // The case and its persons come from the daten argument, while the salary calculator
            // input comes from the class's own m_Daten.
            Fall person = daten.Fall;
            GehaltsrechnerKomplettEingaben gehalt = m_Daten.Gehaltsrechner;

            // While the base path is set and path is still empty, the key is relative to the
            // salary calculator node. The stored text must name an eFoerderquote member, or
            // Enum.Parse throws.
            reader.base_path = "/FINANZPLANER/EINZELRECHNER/GEHALTSRECHNER/";
            reader.get_value_Action(path + "FOERDERQUOTE_BERECHNEN_AUF", x => gehalt.FoerderquotenBerechnung = (eFoerderquote)Enum.Parse(typeof(eFoerderquote), x));

            // kunde and base_name are chosen together, so every STAMMDATEN key below reads from
            // the same person's subtree that is being written to.
            Kundenverwaltung.Erwachsener kunde;

            
            // laden der dynamischen, veränderbaren Objekte


            if (zuordnung == eZuordnung.Kunde)
            {
                // eZuordnung.Kunde selects the client object and the KUNDE subtree. Any other
                // value selects the spouse and the EHEPARTNER subtree.
                kunde = person.Kunde;
                base_name = "KUNDE";
            }
            else
            {
                kunde = person.Ehepartner;
                base_name = "EHEPARTNER";
            }

            // From here on, keys carry their full path, so the base path is cleared before they
            // are used.
            reader.base_path = String.Empty;
            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/VORSORGEAUFWENDUNGEN/");
            reader.get_value_Action(path + "SONSTIGE_VORSORGEAUFWENDUNGEN", (double x) => kunde.SVAngaben.SonstigeVorsorgeaufwendungen = x);
            reader.get_value_Action(path + "KAPITALVERSICHERUNG_BIS__2004", (double x) => kunde.SVAngaben.KapitalversicherungBis2004 = x);

            reader.base_path = String.Empty;
            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/GEHALT/DURCHFUEHRUNGSWEGE/");
            // anzahl starts at 0. If the reader never invokes the callback, the loop below runs
            // zero times and no plan is added.
            int anzahl = 0;
            reader.get_value_Action(path + "ANZAHL", x => anzahl = x);

            for (int i = 0; i != anzahl; i++)
            {
                Durchfuehrungsweg durchfuehrungsweg = new Durchfuehrungsweg();
                
                // Entries are numbered from zero. For example, anzahl 2 reads DURCHFUEHRUNGSWEG0/
                // and DURCHFUEHRUNGSWEG1/ under the DURCHFUEHRUNGSWEGE node.
                string completepath = path + "DURCHFUEHRUNGSWEG" + i.ToString() + "/";

                reader.get_value_Action(completepath + "AKTIV", (bool x) => durchfuehrungsweg.Aktiv = x);
                reader.get_value_Action(completepath + "BEITRAGAG", (double x) => durchfuehrungsweg.BeitragAG = x);
                reader.get_value_Action(completepath + "BEITRAGAN", (double x) => durchfuehrungsweg.BeitragAN = x);
                reader.get_value_Action(completepath + "DURCHFUEHRUNGSWEG", x => durchfuehrungsweg.DurchfuehrungswegbAV = (eDurchfuehrungsweg_bAV)Enum.Parse(typeof(eDurchfuehrungsweg_bAV), x));

                // Each stored payout route becomes a new pension plan. The employee contribution
                // goes to Betrag and the employer contribution to BetragAG. The type is mapped
                // through toVorsorgeart, and the plan is tagged with the same assignment as the
                // person.
                Vorsorge vs = new Vorsorge(person, true);
                vs.Aktiv = durchfuehrungsweg.Aktiv;
                vs.ZahlungsstromEinzahlungsphase.Betrag = durchfuehrungsweg.BeitragAN;
                vs.ZahlungsstromEinzahlungsphase.BetragAG = durchfuehrungsweg.BeitragAG;
                vs.Vorsorgeart = durchfuehrungsweg.DurchfuehrungswegbAV.toVorsorgeart();
                vs.Zuordnung = zuordnung;
                // Plans are appended in file order. Running the loader twice on the same case adds
                // them again.
                person.Vorsorgen.Liste.Add(vs);
            }

            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/BAV/");

            // An exception that reaches this block, for example from an unknown route name, ends
            // only this section. Plans added before it stay in the list, and the import continues
            // with the bAV details.
            try
            {
                double vorhandene_bav_ANbeitragNach363 = 0;
                double vorhandene_bav_AGbeitragNach363 = 0;

                reader.get_value_Action(path + "VORHANDENE_BAV_ARBEITNEHMER", (double x) => vorhandene_bav_ANbeitragNach363 = x);
                reader.get_value_Action(path + "VORHANDENE_BAV_ARBEITGEBERZUSCHUSS", (double x) => vorhandene_bav_AGbeitragNach363 = x);

                // The section is used only when employee plus employer contribution is above zero.
                // For example, 0 and 0 skips it, while 0 and 40 enters it.
                if ((vorhandene_bav_AGbeitragNach363 + vorhandene_bav_ANbeitragNach363) > 0)
                {
                    // Direktversicherung is the route used for the match below when the file has
                    // no route key.
                    eDurchfuehrungsweg_bAV durchfuehrungsweg_nach_363 = eDurchfuehrungsweg_bAV.Direktversicherung;

                    reader.get_value_Action(path + "VORHANDENE_BAV_DURCHFUEHRUNGSWEG", x => durchfuehrungsweg_nach_363 = (eDurchfuehrungsweg_bAV)Enum.Parse(typeof(eDurchfuehrungsweg_bAV), x));

                    // The lookup checks whether the loop above already added an identical plan:
                    // same mapped type, the exact same employee and employer amounts, and the same
                    // assignment. For example, an existing plan with 100 and 50 for the client
                    // matches values 100 and 50, and nothing more is added.
                    if (lade_Eintrag_Durchfuehrungsweg(durchfuehrungsweg_nach_363, vorhandene_bav_ANbeitragNach363, vorhandene_bav_AGbeitragNach363, person.Vorsorgen, zuordnung) == null)
                    {
                        Vorsorge vs = new Vorsorge(person, true);
                        vs.Zuordnung = zuordnung;
                        vs.Aktiv = true;
                        vs.ZahlungsstromEinzahlungsphase.Betrag = vorhandene_bav_ANbeitragNach363;
                        vs.ZahlungsstromEinzahlungsphase.BetragAG = vorhandene_bav_AGbeitragNach363;
                        // The added plan's type is always DirektversicherungNach363. The parsed
                        // route takes part only in the duplicate check.
                        vs.Vorsorgeart = eVorsorgeart.DirektversicherungNach363;

                        person.Vorsorgen.Liste.Add(vs);
                    }
                }
            }
            catch
            {
            }

            // The person's bAV settings are read from the same BAV node. VWL_IN_BAV_UMSCHICHTEN is
            // stored as text and turned into a bool by JaNeinConverter.
            reader.get_value_Action(path + "DURCHFUEHRUNGSWEG", (string x) => kunde.bAVAngaben.Durchfuehrungsweg = (eDurchfuehrungsweg_bAV)Enum.Parse(typeof(eDurchfuehrungsweg_bAV), x));
            reader.get_value_Action(path + "ARBEITGEBER-ZUSCHUSS_ABSOLUT", (double x) => kunde.bAVAngaben.bAV_AGAnteil = x);
            reader.get_value_Action(path + "ARBEITNEHMER_BAV-ANTEIL", (double x) => kunde.bAVAngaben.bAV_ANAnteil = x);
            reader.get_value_Action(path + "VWL_IN_BAV_UMSCHICHTEN", (string x) => kunde.bAVAngaben.bAV_VWL_Umschichten = JaNeinConverter.ConvertToBool(x));
            reader.get_value_Action(path + "BRUTTO-EINKOMMENSERHOEHUNG", (double x) => kunde.bAVAngaben.Gehaltserhoehung = x);
            reader.get_value_Action(path + "AGZUSCHUSS", (double x) => kunde.bAVAngaben.AGZuschussProzent = x);
            reader.get_value_Action(path + "AGZUSCHUSS_AUSWAHL", (string x) => kunde.bAVAngaben.AGZuschussProzentAuswahl = (eAGZuschussProzent)Enum.Parse(typeof(eAGZuschussProzent), x));

            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/GEHALT/");
            // The one-off payment amount comes from the file. Its month is set to the month of the
            // case's Prognosedatum.
            reader.get_value_Action(path + "EINMALZAHLUNG", (double x) => kunde.Gehaltsangaben.Sonderzahlung1.Betrag = x);
            try
            {
                // The month name is produced in CultureInfo.CurrentCulture and then converted by
                // MonatConverter. If anything throws, the catch keeps the previous month and the
                // import goes on.
                kunde.Gehaltsangaben.Sonderzahlung1.SonderzahlungMonat = MonatConverter.Convert(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(person.Prognosedatum.Month));
            }
            catch
            {
            }

            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/GEHALT/NETTOBEZUEGE/");
            int anzahl_nettobezuege = 0;
            reader.get_value_Action(path + "ANZAHL", x => anzahl_nettobezuege = x);

            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/GEHALT/BRUTTOBEZUEGE/");
            int anzahl_bruttobuchungen = 0;
            reader.get_value_Action(path + "ANZAHL", x => anzahl_bruttobuchungen = x);

            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/GEHALT/");

            if (zuordnung == eZuordnung.Kunde)
            {
                // The differing taxable annual income is read only when loading the client. The
                // spouse's value is not read.
                reader.get_value_Action(path + "ABWEICHENDES_ZU_VERSTEUERNDES_JAHRESEINKOMMEN", (double x) => kunde.Gehaltsangaben.AbweichendesZuvJahreseinkommen = x);
            }
            reader.get_value_Action(path + "RV-PFLICHTIGER_ARBEITSLOHN_VORJAHR", (double x) => kunde.Riesterangaben.RV_pflichtigesEinkommenvorjahr = x);
            reader.get_value_Action(path + "KIRCHENSTEUERPFLICHTIG", x => kunde.Kirchensteuerpflichtig = x);
            // The tax class is stored as its number (1 to 6), as the model's Steuerklasse holds it.
            reader.get_value_Action(path + "STEUERKLASSE", (int x) => kunde.Gehaltsangaben.Steuerklasse = x);
            // The flag is forced to false whatever the file holds, so the gross salary fields read
            // below are the ones in effect.
            kunde.Gehaltsangaben.AbweichendeBruttoGehaelterVorgeben = false;

            reader.get_value_Action(path + "STEUERPFLICHTIGES_BRUTTOGEHALT", (double x) => kunde.Gehaltsangaben.SteuerpflichtigesBruttogehalt = x);
            reader.get_value_Action(path + "SOZIALVERSICHERUNGSPFLICHTIGES_BRUTTOGEHALT", (double x) => kunde.Gehaltsangaben.SozialversicherungspflichtigesBruttogehalt = x);
            reader.get_value_Action(path + "ARBEITGEBERANTEIL_VL", (double x) => kunde.Gehaltsangaben.VWL_AG = x);
            reader.get_value_Action(path + "ARBEITNEHMERANTEIL_VL", (double x) => kunde.Gehaltsangaben.VWL_AN = x);
            reader.get_value_Action(path + "SCHON_ABGERECHNETE_EINMALBEZÜGE", (double x) => kunde.Gehaltsangaben.Einmalbezuege = x);
            reader.get_value_Action(path + "MONATLICHER_GELDWERTER_VORTEIL", (double x) => kunde.Gehaltsangaben.GeltwerterVorteil = x);
            reader.get_value_Action(path + "FREIHINZURECHNUNGSBETRAG", (double x) => kunde.Gehaltsangaben.FreiHinzurechnungBetrag = x);
            reader.get_value_Action(path + "FAKTOR", (double x) => kunde.Gehaltsangaben.Steuerklasse_IV_Faktor = x);
            reader.get_value_Action(path + "GEHALT_DYNAMIK", (double x) => kunde.Gehaltsangaben.Dynamik = x);
            reader.get_value_Action(path + "NETTOMONATSVERDIENST", (double x) => kunde.Gehaltsangaben.AbweichendesNettogehalt = x);


            // The amount is written into an entry already in Nettobezuege, found by its fixed
            // label. The lookup runs only when the callback supplies a value.
            reader.get_value_Action(path + "BEZUEGE_ABZUEGE_VOM_NETTOEINKOMMEN", (double x) => lade_nettobezug1(kunde).Betrag = x);
            reader.get_value_Action(path + "NOTIZEN", x => kunde.Gehaltsangaben.Notizen = x);

            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/MINIJOB/");
            reader.get_value_Action(path + "BESCHAEFTIGUNG_PRIVATHAUSHALT", (bool x) => kunde.Gehaltsangaben.Minijob_Beschaeftigung_Privathaushalt = x);
            // Both the 400 and the 450 euro keys set the same Minijobregelung value, and only when
            // the stored flag is true. A false value leaves the current setting as it is.
            reader.get_value_Action(path + "MINIJOBREGELUNG_FUER_EINKOMMEN_UNTER_400_EURO", (bool x) => { if (x) kunde.Gehaltsangaben.RegelungUnter400Euro = eRegelungUnter400.Minijobregelung; });
            reader.get_value_Action(path + "BEITRAGSAUFSTOCKUNG_GRV", (bool x) => kunde.Gehaltsangaben.Minijob_Beitragsaufstockung_GRV = x);
            reader.get_value_Action(path + "MINIJOBREGELUNG_FUER_EINKOMMEN_UNTER_450_EURO", (bool x) => { if (x) kunde.Gehaltsangaben.RegelungUnter400Euro = eRegelungUnter400.Minijobregelung; });
            reader.get_value_Action(path + "UBERGANGREGELUNG_GLEITZONE", (bool x) => kunde.Gehaltsangaben.UebergangsregelungGleitzone = x);
            reader.get_value_Action(path + "GLEITZONENREGELUNG_RV", (bool x) => kunde.Gehaltsangaben.GleitzonenregelungRV = x);
            reader.get_value_Action(path + "GLEITZONENREGELUNG_PV", (bool x) => kunde.Gehaltsangaben.GleitzonenregelungPV = x);
            reader.get_value_Action(path + "GLEITZONENREGELUNG_AV", (bool x) => kunde.Gehaltsangaben.GleitzonenregelungAV = x);
            reader.get_value_Action(path + "GLEITZONENREGELUNG_KV", (bool x) => kunde.Gehaltsangaben.GleitzonenregelungKV = x);

                    // The social insurance block is read through a local alias of kunde.SVAngaben.
                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/SV_ANGABEN/");
                    SVAngaben sv = kunde.SVAngaben;
                    reader.get_value_Action(path + "VERFÜGBARES_EINKOMMEN", (double x) => sv.Verfuegbares_Einkommen_Pflege_m = x);
                    // KrankentagegeldMonat is also written from the KRANKENTAGEGELD node at the
                    // end of the method. When both keys exist, that later value is the one kept.
                    reader.get_value_Action(path + "VORHANDENES_KRANKENTAGEGELD", (double x) => sv.KrankentagegeldMonat = x);
                    reader.get_value_Action(path + "VERWEILDAUER", (double x) => sv.PflegeVerweildauer = x);
                    reader.get_value_Action(path + "NOTIZEN", x => sv.Notizen = x);
                    reader.get_value_Action(path + "DURCH_PFLEGEKOSTEN1", (double x) => sv.DurchschnittlichePflegekosten_stat = x);
                    reader.get_value_Action(path + "DURCH_PFLEGEKOSTEN2", (double x) => sv.DurchschnittlichePflegekosten_amb_mitPrivat = x);
                    reader.get_value_Action(path + "DURCH_PFLEGEKOSTEN3", (double x) => sv.DurchschnittlichePflegekosten_amb_ohnePrivat = x);

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/RENTENVORGABEN/");
                    // Life expectancy and desired retirement start are read as Alter values.
                    reader.get_value_Action(path + "LEBENSERWARTUNG", (Alter x) => kunde.Rentenangaben.Berechnung_bis = x);
                    reader.get_value_Action(path + "GEWUENSCHTES_RENTENALTER", (Alter x) => kunde.Rentenangaben.GewuenschterRentenbeginn = x);
                    reader.get_value_Action(path + "RENTENHOEHE", (double x) => kunde.Rentenangaben.Rente_gem_BfA_Auskunft = x);
                    reader.get_value_Action(path + "TEUERUNGSRATE", (double x) => kunde.Rentenangaben.Inflationsrate = x);
                    reader.get_value_Action(path + "KVDR-PFLICHT", (bool x) => kunde.Rentenangaben.KVdR_Pflicht_im_Ruhestand = x);
                    reader.get_value_Action(path + "GESCHAETZTE_RENTENSTEIGERUNG", (double x) => kunde.Rentenangaben.AngenommeneRentensteigerung = x);
                    reader.get_value_Action(path + "VORHANDENE_ENTGELTPUNKTE", (double x) => kunde.Rentenangaben.VorhandeneEntgeltpunkte = x);
                    reader.get_value_Action(path + "VERSORGUNG", (double x) => kunde.Rentenangaben.VorhandeneVersorgung = x);
                    reader.get_value_Action(path + "ERWERBSMINDERUNGSRENTE_NACH", (string x) => kunde.Rentenangaben.VorgabeErwerbsminderungsrente = (eVorgabeRente)Enum.Parse(typeof(eVorgabeRente), x));
                    reader.get_value_Action(path + "VOLLE_ERWERBSMINDERUNGSRENTE", (double x) => kunde.Rentenangaben.VorhandeneErwerbsminderungsrente = x);

                    reader.get_value_Action(path + "RENTENAUSKUNFT_VOM-RENTE", (DateTime x) => kunde.Rentenangaben.Rentenauskunft_vom = x);
                    reader.get_value_Action(path + "ERREICHTE_RENTENANWARTSCHAFT-RENTE", (double x) => kunde.Rentenangaben.bislang_erreichte_Rentenanwartschaft = x);

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/PERSON/");
                    reader.get_value_Action(path + "GEBURTSDATUM", (DateTime x) => kunde.Geburtsdatum = x);
                    reader.get_value_Action(path + "VORNAME", x => kunde.Vorname = x);
                    reader.get_value_Action(path + "NACHNAME", (string x) => kunde.Nachname = x);
                    reader.get_value_Action(path + "TITEL", x => kunde.Titel = x);
                    reader.get_value_Action(path + "ANREDE", (string x) => kunde.Anrede = AnredeConverter.Convert(x));
                    reader.get_value_Action(path + "BUNDESLAND", x => kunde.Bundesland = (eBundesland)Enum.Parse(typeof(eBundesland), x));
                    reader.get_value_Action(path + "BERUFSGRUPPE", x => kunde.Berufsgruppe = (eBerufsgruppe)Enum.Parse(typeof(eBerufsgruppe), x));
                    // A true flag switches the pension system to the professional pension scheme.
                    // A false or missing flag leaves the pension system unchanged.
                    reader.get_value_Action(path + "VERSORGUNGSWERK_PFLICHTVERSICHERT", (bool x) => { if (x) kunde.Rentenangaben.Versorgungssystem = eFinanzanalyseVersorgungssystem.BerufsstaendischesVersorgungssystem; });

                    // The client's person notes become the case notes; the spouse's are not read.
                    if (base_name == "KUNDE")
                    {
                    reader.get_value_Action(path + "NOTIZEN", (string x) => person.Notizen = x);
                    }

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/PERSON/");
                    // This depends on Berufsgruppe having been parsed above. Employees and workers
                    // default to a tax-free employer share; every other group defaults to none.
                    // The file value read next may override this default.
                    switch (kunde.Berufsgruppe)
                    {
                    case eBerufsgruppe.Angestellter:
                    case eBerufsgruppe.Arbeiter: {
                            kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil = true;
                            break;
                        }
                    default: {
                            kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil = false;
                            break;
                        }
                    }


                    // This value from the file stays in effect only for groups not handled by the
                    // group check further down. That check replaces it for the self-employed, GGF
                    // and employee groups.
                    reader.get_value_Action(path + "STEUERFREIER_AG-ANTEIL", (bool x) => kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil = x);

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/GEHALT/");

                    // The same MONATLICHES_BRUTTOGEHALT key goes to Einkuenfte for freelancers and
                    // to Bruttogehalt for all other groups.
                    if (kunde.Berufsgruppe == eBerufsgruppe.Freiberufler)
                    {
                        reader.get_value_Action(path + "MONATLICHES_BRUTTOGEHALT", (double x) => kunde.Gehaltsangaben.Einkuenfte = x);
                    }else{
                        reader.get_value_Action(path + "MONATLICHES_BRUTTOGEHALT", (double x) => kunde.Gehaltsangaben.Bruttogehalt = x);
                    }
                    #region Adress
                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/PERSON/");
                    reader.get_value_Action(path + "ANSCHRIFT", (string x) => kunde.Kontaktdaten.Anschrift.Strasse = x);
                    reader.get_value_Action(path + "PLZ", (string x) => kunde.Kontaktdaten.Anschrift.PLZ = x);
                    reader.get_value_Action(path + "ORT", (string x) => kunde.Kontaktdaten.Anschrift.Ort = x);

                    reader.get_value_Action(path + "TELEFON_PRIVAT", (string x) => kunde.Kontaktdaten.TelefonPrivat = x);
                    reader.get_value_Action(path + "TELEFON_GESCHAEFTLICH", (string x) => kunde.Kontaktdaten.TelefonGeschaeftlich = x);
                    reader.get_value_Action(path + "FAX", (string x) => kunde.Kontaktdaten.Fax = x);
                    reader.get_value_Action(path + "MOBIL", (string x) => kunde.Kontaktdaten.Mobil = x);
                    reader.get_value_Action(path + "E-MAIL", (string x) => kunde.Kontaktdaten.EMail = x);
                    #endregion Adress

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/");
                    // The stored insurance type must name an eKrankenversicherung member for
                    // Enum.Parse.
                    reader.get_value_Action(path + "KRANKENVERSICHERUNG/KRANKENVERSICHERUNG", (string x) => { kunde.Krankenversicherung.Versicherungstyp = (eKrankenversicherung)Enum.Parse(typeof(eKrankenversicherung), x); });

                    // Freelancer, self-employed, none and GGF groups always end with no tax-free
                    // employer share. Groups accepted by isAN always end with it set. Only the
                    // remaining groups take the file value, from the same key as before.
                    if (kunde.Berufsgruppe == eBerufsgruppe.Freiberufler || kunde.Berufsgruppe == eBerufsgruppe.Selbstaendiger || kunde.Berufsgruppe == eBerufsgruppe.Keine || BerufsgruppeConverter.isGGF(kunde.Berufsgruppe))
                    {
                        kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil = false;
                    }
                    else if (BerufsgruppeConverter.isAN(kunde.Berufsgruppe))
                    {
                        kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil = true;
                    }
                    else
                    {
                        reader.get_value_Action(path + "PERSON/STEUERFREIER_AG-ANTEIL", x => kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil = x);
                    }

                    reader.get_value_Action(path + "KRANKENVERSICHERUNG/UMLAGESATZ1", (double x) => kunde.Krankenversicherung.UmlageSatz1 = x);
                    reader.get_value_Action(path + "KRANKENVERSICHERUNG/UMLAGESATZ2", (double x) => kunde.Krankenversicherung.UmlageSatz2 = x);

            // The life-insurance tax calculator keys are not per person. They are read only when
            // the loaded person is the client, and they are written to m_Daten.Fall.Kunde rather
            // than to kunde.
            if (kunde.PersonenTyp == ePersonTyp.Kunde)
            {
                path = "/FINANZPLANER/EINZELRECHNER/LV_STEUERRECHNER/";
                reader.get_value_Action(path + "ABLAUFSALTER", (Alter x) => m_Daten.Fall.Kunde.LVRechnerEingaben.Ablaufalter = x);
                reader.get_value_Action(path + "BEITRAG", (double x) => m_Daten.Fall.Kunde.LVRechnerEingaben.Beitrag = x);
                reader.get_value_Action(path + "DYNAMIKSATZ", (double x) => m_Daten.Fall.Kunde.LVRechnerEingaben.Beitragsdynamik = x);
                reader.get_value_Action(path + "DYNAMIKINTERVALL", (int x) => m_Daten.Fall.Kunde.LVRechnerEingaben.BeitragsdynamikIntervall = x);
                reader.get_value_Action(path + "EINMALANLAGE", (double x) => m_Daten.Fall.Kunde.LVRechnerEingaben.Einmalanlage = x);
                reader.get_value_Action(path + "INFLATIONSRATE", (double x) => m_Daten.Fall.Kunde.LVRechnerEingaben.Inflationsrate = x);
                reader.get_value_Action(path + "LV-RENDITE", (double x) => m_Daten.Fall.Kunde.LVRechnerEingaben.LV_Rendite_nach_Kosten = x);
                reader.get_value_Action(path + "VERSICHERUNGSBEGINN", (DateTime x) => m_Daten.Fall.Kunde.LVRechnerEingaben.Versicherungsbeginn = x);
                reader.get_value_Action(path + "ZU_VERSTEUERNDES_EINKOMMEN", (double x) => m_Daten.Fall.Kunde.LVRechnerEingaben.zuVersteuerndesEinkommen = x);
                reader.get_value_Action(path + "NOTIZEN", (string x) => m_Daten.Fall.Kunde.LVRechnerEingaben.Notizen = x);
                reader.get_value_Action(path + "BERECHNEN_NACH", (string x) => m_Daten.Fall.Kunde.LVRechnerEingaben.SteuerbelastungNach = (eAGStSteuerbelastungNach)Enum.Parse(typeof(eAGStSteuerbelastungNach), x));
            }

                    // The next keys are relative and resolve under this base path.
                    reader.base_path = "/FINANZPLANER/STAMMDATEN/" + base_name + "/KRANKENTAGEGELD/";

                    // Because base_path is set just above, these short keys resolve under the
                    // person's KRANKENTAGEGELD node. The reader keeps this base path after the
                    // method returns.
                    reader.get_value_Action("KRANKENTAGEGELD", (double x) => kunde.SVAngaben.KrankentagegeldMonat = x);
                    reader.get_value_Action("KARENZZEIT", (int x) => kunde.SVAngaben.Krankentagegeld_Karenzzeit = x);
        }

        /// <summary>
        /// Reads a payment entry from the label at xmlroot and from xmlroot + "1" and "3". For
        /// example, root X reads X, then X1 as today's amount and X3 as the amount in retirement
        /// (X2, the year the second amount starts, is the retirement start the case already holds).
        /// An empty label is replaced by use_titel.
        /// </summary>
        Kundenverwaltung.BedarfLiquiditaetZahlung lade_Eintrag_Durchfuehrungsweg(string xmlroot, string use_titel, MyXmlReader reader)
        {
            // The label is read first so that the empty check below sees the stored text.
            Kundenverwaltung.BedarfLiquiditaetZahlung dw = new Kundenverwaltung.BedarfLiquiditaetZahlung();

            reader.get_value_Action(xmlroot, x => dw.Beschriftung = x);
            // Only an exactly empty label is replaced by use_titel.
            if (dw.Beschriftung == "")
            {
                dw.Beschriftung = use_titel;
            }

            reader.get_value_Action(xmlroot + "1", (double x) => dw.BetragHeute = x);
            // A retirement amount of 0 marks the entry as not relevant in retirement, while any
            // other value, for example 250, marks it as relevant.
            reader.get_value_Action(xmlroot + "3", (double x) => { dw.BetragRuhestand = x; dw.RelevantImRuhestand = x != 0; });
            return dw;
        }

        /// <summary>
        /// Reads one finance calculator block into a new MultitoolBerechnung. Keys are relative to
        /// the block's base path, and tax-related values go to SteuerEingaben. The reader's
        /// base_path keeps this block's value after the method returns.
        /// </summary>
        MultitoolBerechnung load_multitool(MyXmlReader reader, int i)
        {
            MultitoolBerechnung berechnung = new MultitoolBerechnung();

            // i selects the block, so i = 2 reads from BERECHNUNG2.
            reader.base_path = "/FINANZPLANER/EINZELRECHNER/FINANZRECHNER/BERECHNUNG" + i.ToString();

            reader.get_value_Action("ALTER_BEI_RENTENBEGINN", x => berechnung.SteuerEingaben.AlterBeiRentenbeginn = x);
            reader.get_value_Action("ANFANGSKAPITAL", (double x) => berechnung.Anfangskapital = x);
            reader.get_value_Action("BERECHNUNGSDAUER", x => berechnung.BerechnungsDauer = x);
            // Enum keys are parsed by member name, so the stored text must match an enum member.
            reader.get_value_Action("BERECHNUNGSTYP", x => berechnung.BerechnungsTyp = (eBerechnungsTypMultitool)Enum.Parse(typeof(eBerechnungsTypMultitool), x));
            reader.get_value_Action("BESCHREIBUNG", x => berechnung.Beschreibung = x);
            reader.get_value_Action("BUNDESLAND", x => berechnung.SteuerEingaben.Bundesland = (eBundesland)Enum.Parse(typeof(eBundesland), x));
            reader.get_value_Action("EINZAHLUNGSDAUER", x => berechnung.Einzahlungsdauer = x);
            reader.get_value_Action("ENDKAPITAL", (double x) => berechnung.EndKapital = x);
            reader.get_value_Action("FIXKOSTEN", (double x) => berechnung.Fixkosten = x);
            reader.get_value_Action("INFLATIONSRATE", (double x) => berechnung.Inflationsrate = x);
            reader.get_value_Action("KAUFKRAFT", (double x) => berechnung.Kaufkraft = x);
            reader.get_value_Action("KIRCHENSTEUERPFLICHTIG", x => berechnung.SteuerEingaben.Kirchensteuerpflichtig = x);
            reader.get_value_Action("KOSTEN_AUF_ANFANGSKAPITAL", (double x) => berechnung.KostenAufAnfangskapital = x);
            reader.get_value_Action("KOSTEN_AUF_GEBILDETES_KAPITAL", (double x) => berechnung.KostenAufGebildetesKapital = x);
            reader.get_value_Action("KOSTEN_AUF_SPARRATE", (double x) => berechnung.KostenAufSparrate = x);
            reader.get_value_Action("RENDITE", (double x) => berechnung.Rendite = x);
            reader.get_value_Action("RESTKAPITAL", (double x) => berechnung.Restkapital = x);
            reader.get_value_Action("SPARERFREIBETRAG", (double x) => berechnung.SteuerEingaben.Sparerfreibetrag = x);
            reader.get_value_Action("SPARRATE", (double x) => berechnung.Sparrate = x);
            reader.get_value_Action("SPARRATE_DYNAMIK", (double x) => berechnung.SparrateDynamik = x);
            reader.get_value_Action("SPARRATE_DYNAMIK_INTERVALL", x => berechnung.SparrateDynamikIntervall = x);
            reader.get_value_Action("STEUERANTEIL", (double x) => berechnung.SteuerEingaben.Steueranteil = x);
            reader.get_value_Action("STEUERBELASTUNG", (double x) => berechnung.SteuerEingaben.Steuerbelastung = x);
            reader.get_value_Action("STEUERN", x => berechnung.SteuerEingaben.Steuern = (eSteuerart)Enum.Parse(typeof(eSteuerart), x));
            reader.get_value_Action("ZAHLUNGSWEISE", x => berechnung.Zahlungsweise = (eZahlungsweise)Enum.Parse(typeof(eZahlungsweise), x));

            return berechnung;
        }

        /// <summary>
        /// Writes a MultitoolBerechnung under the same BERECHNUNG block name and keys that
        /// load_multitool reads. Each step sits in its own try, so one failing element does not
        /// stop the rest.
        /// </summary>
        void save_multitool_WPF(MyXmlWriter writer, MultitoolBerechnung berechnung, int i)
        {
            try { writer.SetBasePath("/FINANZPLANER/EINZELRECHNER/FINANZRECHNER/BERECHNUNG" + i.ToString()); }
            catch { }

            // Only the years of AlterBeiRentenbeginn are written.
            try { writer.add_element("ALTER_BEI_RENTENBEGINN", berechnung.SteuerEingaben.AlterBeiRentenbeginn.Jahre); }
            catch { }
            try { writer.add_element("ANFANGSKAPITAL", berechnung.Anfangskapital); }
            catch { }
            // Durations are written with ToShortString(false).
            try { writer.add_element("BERECHNUNGSDAUER", berechnung.BerechnungsDauer.ToShortString(false)); }
            catch { }
            // Enum values are written through converters. load_multitool reads them back with
            // Enum.Parse, so a round trip needs the converter output to match the enum member
            // names.
            try { writer.add_element("BERECHNUNGSTYP", BerechnungsTypMultitoolConverter.Convert(berechnung.BerechnungsTyp)); }
            catch { }
            try { writer.add_element("BESCHREIBUNG", berechnung.Beschreibung); }
            catch { }
            try { writer.add_element("BUNDESLAND", BundeslandConverter.Convert(berechnung.SteuerEingaben.Bundesland)); }
            catch { }
            try { writer.add_element("EINZAHLUNGSDAUER", berechnung.Einzahlungsdauer.ToShortString(false)); }
            catch { }
            try { writer.add_element("ENDKAPITAL", berechnung.EndKapital); }
            catch { }
            try { writer.add_element("FIXKOSTEN", berechnung.Fixkosten); }
            catch { }
            try { writer.add_element("INFLATIONSRATE", berechnung.Inflationsrate); }
            catch { }
            try { writer.add_element("KAUFKRAFT", berechnung.Kaufkraft); }
            catch { }
            try { writer.add_element("KIRCHENSTEUERPFLICHTIG", berechnung.SteuerEingaben.Kirchensteuerpflichtig); }
            catch { }
            try { writer.add_element("KOSTEN_AUF_ANFANGSKAPITAL", berechnung.KostenAufAnfangskapital); }
            catch { }
            try { writer.add_element("KOSTEN_AUF_GEBILDETES_KAPITAL", berechnung.KostenAufGebildetesKapital); }
            catch { }
            try { writer.add_element("KOSTEN_AUF_SPARRATE", berechnung.KostenAufSparrate); }
            catch { }
            try { writer.add_element("RENDITE", berechnung.Rendite); }
            catch { }
            try { writer.add_element("RESTKAPITAL", berechnung.Restkapital); }
            catch { }
            try { writer.add_element("SPARERFREIBETRAG", berechnung.SteuerEingaben.Sparerfreibetrag); }
            catch { }
            try { writer.add_element("SPARRATE", berechnung.Sparrate); }
            catch { }
            try { writer.add_element("SPARRATE_DYNAMIK", berechnung.SparrateDynamik); }
            catch { }
            try { writer.add_element("SPARRATE_DYNAMIK_INTERVALL", berechnung.SparrateDynamikIntervall); }
            catch { }
            try { writer.add_element("STEUERANTEIL", berechnung.SteuerEingaben.Steueranteil); }
            catch { }
            try { writer.add_element("STEUERBELASTUNG", berechnung.SteuerEingaben.Steuerbelastung); }
            catch { }
            try { writer.add_element("STEUERN", SteuerartConverter.Convert(berechnung.SteuerEingaben.Steuern)); }
            catch { }
            try { writer.add_element("ZAHLUNGSWEISE", ZahlungsweiseConverter.Convert(berechnung.Zahlungsweise)); }
            catch { }
        }

        /// <summary>
        /// Returns how far wert lies from vergleichswert, in percent and without sign.
        /// </summary>
        double abweichung_prozent(double wert, double vergleichswert)
        {
            // Equal values give 0, including when both are 0.
            if (wert == vergleichswert)
            {
                return 0;
            }
            // A zero comparison value with a different wert gives 100 instead of dividing by zero.
            if (vergleichswert == 0)
            {
                return 100;
            }
            // The ratio minus one, as a percent. For example, 110 against 100 gives 10, 90 against
            // 100 gives 10, and 250 against 100 gives 150.
            return Math.Abs(wert / vergleichswert - 1) * 100;
        }

        /// <summary>
        /// Searches the plans for one whose mapped type, employer amount, employee amount and
        /// assignment all match. It returns a new Durchfuehrungsweg copied from the first such
        /// plan, or null when none matches.
        /// </summary>
        Durchfuehrungsweg lade_Eintrag_Durchfuehrungsweg(eDurchfuehrungsweg_bAV durchfuehrungsweg, double beitragAN, double beitragAG, InvestitionsRechner.Vorsorgen vorsorgen, eZuordnung zuordnung)
        {
            foreach (Vorsorge vs in vorsorgen)
            {
                if (vs.Vorsorgeart == durchfuehrungsweg.toVorsorgeart())
                {
                    // Amounts are compared as exact doubles, so 100.0 matches 100.0 but not
                    // 100.01.
                    if (vs.ZahlungsstromEinzahlungsphase.BetragAG == beitragAG)
                    {
                        if (vs.ZahlungsstromEinzahlungsphase.Betrag == beitragAN && vs.Zuordnung == zuordnung)
                        {
                            return new Durchfuehrungsweg()
                            {
                                Aktiv = vs.Aktiv,
                                BeitragAN = vs.ZahlungsstromEinzahlungsphase.Betrag,
                                BeitragAG = vs.ZahlungsstromEinzahlungsphase.BetragAG,
                                DurchfuehrungswegbAV = durchfuehrungsweg
                            };
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first net entry of the person whose Bezeichnung equals the fixed label, or
        /// null when there is none.
        /// </summary>
        NettoBezug lade_nettobezug1(Kundenverwaltung.Erwachsener kunde)
        {
            foreach (NettoBezug bezug in kunde.Gehaltsangaben.Nettobezuege)
            {
                // The comparison is exact and case-sensitive, so a label with different spelling
                // or spacing is not found.
                if (bezug.Bezeichnung == "Bezug / Abzug vom Nettoeinkommen")
                {
                    return bezug;
                }
            }
            return null;
        }

        /// <summary>
        /// Each of these setters writes a single value into one field of the case held in
        /// m_Daten.Fall and nothing else.
        /// </summary>
        void set_Inflationsrate(double wert)
        {
            m_Daten.Fall.Inflationsrate = wert;
        }

        void set_GewuenschteKaufkraftImRuhestand(double wert)
        {
            m_Daten.Fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand = wert;
        }

        void set_BasisRente_BruttoBeitrag(double wert)
        {
            m_Daten.Fall.SchichtenvergleichEingaben.BasisRente.BruttoBeitrag = wert;
        }

        void set_Direktversicherung_BruttoBeitrag(double wert)
        {
            m_Daten.Fall.SchichtenvergleichEingaben.Direktversicherung.BruttoBeitrag = wert;
        }

        void set_UKasse_BruttoBeitrag(double wert)
        {
            m_Daten.Fall.SchichtenvergleichEingaben.UKasse.BruttoBeitrag = wert;
        }

        void set_Leibrente_BruttoBeitrag(double wert)
        {
            m_Daten.Fall.SchichtenvergleichEingaben.Leibrente.BruttoBeitrag = wert;
        }

        void set_InvestmentAuszahlplan_BruttoBeitrag(double wert)
        {
            m_Daten.Fall.SchichtenvergleichEingaben.InvestmentAuszahlplan.BruttoBeitrag = wert;
        }

        /// <summary>
        /// Sets only the active flag of the BasisRente entry in the layer comparison input, leaving
        /// its contribution as it is.
        /// </summary>
        void set_BasisRente_Aktiv(bool aktiv)
        {
            m_Daten.Fall.SchichtenvergleichEingaben.BasisRente.Aktiv = aktiv;
        }

    }
}
