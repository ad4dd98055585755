using System;
using System.Globalization;
using System.Text;
using System.Windows;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

using Finanzplaner.WPF.Kern.Rechner.Kv;
using Finanzplaner.WPF.Kern.Rechner.Kv.Gvg;
using Finanzplaner.WPF.Kern.Rechner.Kv.Kvdr;
using Finanzplaner.WPF.Kern.Rechner.Kv.Pkv;
using Finanzplaner.WPF.Kern.Rechner.Lohnsteuerrechner.Grundtabelle;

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

            Person person = daten.Fall;
            Gehaltsrechner gehalt = m_Daten.Gehaltsrechner;

            reader.base_path = "/FINANZPLANER/EINZELRECHNER/GEHALTSRECHNER/";
            // path is still empty here, so the key resolves under the base path set just above.
            reader.get_value_Action(path + "FOERDERQUOTE_BERECHNEN_AUF", x => gehalt.FoerderquoteBerechnenAuf = (eFoerderquoteBerechnenAuf)Enum.Parse(typeof(eFoerderquoteBerechnenAuf), x));

            Kundenverwaltung.Erwachsener kunde;

            
            // laden der dynamischen, veränderbaren Objekte


            if (zuordnung == eZuordnung.Kunde)
            {
                // Person1 reads the KUNDE node into the client. Every other assignment reads
                // EHEPARTNER into the spouse.
                kunde = person.Kunde;
                base_name = "KUNDE";
            }
            else
            {
                kunde = person.Ehepartner;
                base_name = "EHEPARTNER";
            }

            // The keys below carry the full path from /FINANZPLANER, so the base path is cleared
            // first.
            reader.base_path = String.Empty;
            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/VORSORGEAUFWENDUNGEN/");
            reader.get_value_Action(path + "SONSTIGE_VORSORGEAUFWENDUNGEN", x => kunde.Vorsorgeaufwendungen.VorsorgeaufwendungenSonstige = x);
            reader.get_value_Action(path + "KAPITALVERSICHERUNG_BIS__2004", x => kunde.Vorsorgeaufwendungen.Kapitalversicherung = x);

            reader.base_path = String.Empty;
            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/GEHALT/DURCHFUEHRUNGSWEGE/");
            int anzahl = 0;
            reader.get_value_Action(path + "ANZAHL", x => anzahl = x);

            // Entries are numbered from 0, so ANZAHL 2 reads DURCHFUEHRUNGSWEG0/ and
            // DURCHFUEHRUNGSWEG1/. A count of 0 adds nothing.
            for (int i = 0; i != anzahl; i++)
            {
                Durchfuehrungsweg durchfuehrungsweg = new Durchfuehrungsweg();
                
                string completepath = path + "DURCHFUEHRUNGSWEG" + i.ToString() + "/";

                reader.get_value_Action(completepath + "AKTIV", x => durchfuehrungsweg.Aktiv = x);
                reader.get_value_Action(completepath + "BEITRAGAG", x => durchfuehrungsweg.BeitragAG = x);
                reader.get_value_Action(completepath + "BEITRAGAN", x => durchfuehrungsweg.BeitragAN = x);
                // Enum.Parse needs the stored text to be a member name, matched case-sensitively,
                // or a number of eDurchfuehrungsweg_bAV.
                reader.get_value_Action(completepath + "DURCHFUEHRUNGSWEG", x => durchfuehrungsweg.DurchfuehrungswegbAV = (eDurchfuehrungsweg_bAV)Enum.Parse(typeof(eDurchfuehrungsweg_bAV), x));

                // The Durchfuehrungsweg only collects the file values. The Vorsorge built from it
                // is what is kept, tagged with the assignment so that it belongs to the client or
                // the spouse.
                Vorsorge vs = new Vorsorge(person, true);
                vs.Aktiv = durchfuehrungsweg.Aktiv;
                vs.ZahlungsstromEinzahlungsphase.Betrag = durchfuehrungsweg.BeitragAN;
                vs.ZahlungsstromEinzahlungsphase.BetragAG = durchfuehrungsweg.BeitragAG;
                vs.Vorsorgeart = durchfuehrungsweg.DurchfuehrungswegbAV.toVorsorgeart();
                vs.Zuordnung = zuordnung;
                person.Vorsorgen.Liste.Add(vs);
            }

            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/BAV/");

            // Anything that throws in this block drops only the post-363 contract. Loading then
            // continues with the remaining BAV fields.
            try
            {
                // These stay 0 unless the reader calls the setter, so a file without these keys
                // adds no contract.
                double vorhandene_bav_ANbeitragNach363 = 0;
                double vorhandene_bav_AGbeitragNach363 = 0;

                reader.get_value_Action(path + "VORHANDENE_BAV_ARBEITNEHMER", x => vorhandene_bav_ANbeitragNach363 = x);
                reader.get_value_Action(path + "VORHANDENE_BAV_ARBEITGEBERZUSCHUSS", x => vorhandene_bav_AGbeitragNach363 = x);

                // Only a positive sum creates an entry. For example, employee 50 and employer 0
                // gives 50, so it is imported, while 0 and 0 adds nothing.
                if ((vorhandene_bav_AGbeitragNach363 + vorhandene_bav_ANbeitragNach363) > 0)
                {
                    // Used when the file has no VORHANDENE_BAV_DURCHFUEHRUNGSWEG.
                    eDurchfuehrungsweg_bAV durchfuehrungsweg_nach_363 = eDurchfuehrungsweg_bAV.Direktversicherung;

                    reader.get_value_Action(path + "VORHANDENE_BAV_DURCHFUEHRUNGSWEG", x => durchfuehrungsweg_nach_363 = (eDurchfuehrungsweg_bAV)Enum.Parse(typeof(eDurchfuehrungsweg_bAV), x));

                    // Skips the contract when the DURCHFUEHRUNGSWEG loop above already added one
                    // with the same type, the same employee and employer amounts and the same
                    // assignment. Without this the same contract would be imported twice.
                    if (lade_Eintrag_Durchfuehrungsweg(durchfuehrungsweg_nach_363, vorhandene_bav_ANbeitragNach363, vorhandene_bav_AGbeitragNach363, person.Vorsorgen, zuordnung) == null)
                    {
                        Vorsorge vs = new Vorsorge(person, true);
                        vs.Zuordnung = zuordnung;
                        vs.Aktiv = true;
                        vs.ZahlungsstromEinzahlungsphase.Betrag = vorhandene_bav_ANbeitragNach363;
                        vs.ZahlungsstromEinzahlungsphase.BetragAG = vorhandene_bav_AGbeitragNach363;
                        // The new entry is always stored as DirektversicherungNach363. The type
                        // read from VORHANDENE_BAV_DURCHFUEHRUNGSWEG only decides the duplicate
                        // check above.
                        vs.Vorsorgeart = eVorsorgeart.DirektversicherungNach363;

                        person.Vorsorgen.Liste.Add(vs);
                    }
                }
            }
            catch
            {
            }

            reader.get_value_Action(path + "DURCHFUEHRUNGSWEG", x => kunde.Gehaltsangaben.Bav_Durchfuehrungsweg_a1 = (eDurchfuehrungsweg_bAV)Enum.Parse(typeof(eDurchfuehrungsweg_bAV), x));
            reader.get_value_Action(path + "ARBEITGEBER-ZUSCHUSS_ABSOLUT", x => kunde.Gehaltsangaben.BAV_AGZuschuss1 = x);
            reader.get_value_Action(path + "ARBEITNEHMER_BAV-ANTEIL", x => kunde.Gehaltsangaben.BAV_ANAnteil1 = x);
            reader.get_value_Action(path + "VWL_IN_BAV_UMSCHICHTEN", x => kunde.Gehaltsangaben.VwlInBavUmschichten = (eJaNein)Enum.Parse(typeof(eJaNein), x));
            reader.get_value_Action(path + "BRUTTO-EINKOMMENSERHOEHUNG", x => kunde.Gehaltsangaben.Bav_Absetzung1 = x);
            reader.get_value_Action(path + "AGZUSCHUSS", x => kunde.Gehaltsangaben.AGZuschuss1 = x);
            reader.get_value_Action(path + "AGZUSCHUSS_AUSWAHL", x => kunde.Gehaltsangaben.AGZuschuss_auswahl1 = (eAGZuschussAuswahl)Enum.Parse(typeof(eAGZuschussAuswahl), x));

            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/GEHALT/");
            reader.get_value_Action(path + "EINMALZAHLUNG", x => kunde.Gehaltsangaben.Sonderzahlung1.Betrag = x);
            try
            {
                // The payment month of the one-off payment follows the forecast date and goes
                // through the month name of the current culture. If MonatConverter throws on that
                // name, the catch leaves the month as it was.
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

            // The different taxable annual income is taken only for the first person.
            if (zuordnung == eZuordnung.Kunde)
            {
                reader.get_value_Action(path + "ABWEICHENDES_ZU_VERSTEUERNDES_JAHRESEINKOMMEN", x => kunde.Gehaltsangaben.AbweichendesZuvJahreseinkommen = x);
            }
            reader.get_value_Action(path + "RV-PFLICHTIGER_ARBEITSLOHN_VORJAHR", x => kunde.Gehaltsangaben.RVpflichtigerArbeitslohnVorjahr = x);
            reader.get_value_Action(path + "KIRCHENSTEUERPFLICHTIG", x => kunde.Kirchensteuerpflichtig = x);
            // The tax class is stored as a number and cast directly onto eSteuerklasse.
            reader.get_value_Action(path + "STEUERKLASSE", (int x) => kunde.Steuerklasse = (eSteuerklasse)x);
            kunde.Gehaltsangaben.AbweichendeBruttoGehaelterVorgeben = false;

            reader.get_value_Action(path + "STEUERPFLICHTIGES_BRUTTOGEHALT", x => kunde.Gehaltsangaben.bvnStbrGehalt = x);
            reader.get_value_Action(path + "SOZIALVERSICHERUNGSPFLICHTIGES_BRUTTOGEHALT", x => kunde.Gehaltsangaben.bvnSvpfGehalt = x);
            reader.get_value_Action(path + "ARBEITGEBERANTEIL_VL", x => kunde.Gehaltsangaben.AGanteilVL = x);
            reader.get_value_Action(path + "ARBEITNEHMERANTEIL_VL", x => kunde.Gehaltsangaben.ANanteilVL = x);
            // From here on the keys map by position onto the generic Nettobezug fields. For
            // example, FAKTOR ends up in Nettobezug4 and NETTOMONATSVERDIENST in Nettobezug6.
            reader.get_value_Action(path + "SCHON_ABGERECHNETE_EINMALBEZÜGE", x => kunde.Gehaltsangaben.Einmalbezuege = x);
            reader.get_value_Action(path + "MONATLICHER_GELDWERTER_VORTEIL", x => kunde.Gehaltsangaben.Nettobezug2 = x);
            reader.get_value_Action(path + "FREIHINZURECHNUNGSBETRAG", x => kunde.Gehaltsangaben.Nettobezug3 = x);
            reader.get_value_Action(path + "FAKTOR", x => kunde.Gehaltsangaben.Nettobezug4 = x);
            reader.get_value_Action(path + "GEHALT_DYNAMIK", x => kunde.Gehaltsangaben.Nettobezug5 = x);
            reader.get_value_Action(path + "NETTOMONATSVERDIENST", x => kunde.Gehaltsangaben.Nettobezug6 = x);


            // The value goes into the net entry labelled exactly "Bezug / Abzug vom
            // Nettoeinkommen" that already exists in the client's list.
            reader.get_value_Action(path + "BEZUEGE_ABZUEGE_VOM_NETTOEINKOMMEN", x => lade_nettobezug1(kunde).Betrag = x);
            reader.get_value_Action(path + "NOTIZEN", x => kunde.Gehaltsangaben.Notizen = x);

            path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/MINIJOB/");
            reader.get_value_Action(path + "BESCHAEFTIGUNG_PRIVATHAUSHALT", x => kunde.Gehaltsangaben.Minijob.BeschaeftigungBeiPrivathaushalten = x);
            reader.get_value_Action(path + "MINIJOBREGELUNG_FUER_EINKOMMEN_UNTER_400_EURO", x => kunde.Gehaltsangaben.Minijob.MinijobregelungFuerEinkommenUnter400Euro = x);
            reader.get_value_Action(path + "BEITRAGSAUFSTOCKUNG_GRV", x => kunde.Gehaltsangaben.Minijob.BeitragsaufstockungGrv = x);
            reader.get_value_Action(path + "MINIJOBREGELUNG_FUER_EINKOMMEN_UNTER_450_EURO", x => kunde.Gehaltsangaben.Minijob.MinijobregelungEinkommenUnter450Euro = x);
            reader.get_value_Action(path + "UBERGANGREGELUNG_GLEITZONE", x => kunde.Gehaltsangaben.Minijob.UeberganREgelungGleitzone = x);
            reader.get_value_Action(path + "GLEITZONENREGELUNG_RV", x => kunde.Gehaltsangaben.Gleitzonenregelung_RV = x);
            reader.get_value_Action(path + "GLEITZONENREGELUNG_PV", x => kunde.Gehaltsangaben.Gleitzonenregelung_PV = x);
            reader.get_value_Action(path + "GLEITZONENREGELUNG_AV", x => kunde.Gehaltsangaben.Gleitzonenregelung_AV = x);
            reader.get_value_Action(path + "GLEITZONENREGELUNG_KV", x => kunde.Gehaltsangaben.Gleitzonenregelung_KV = x);

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/SV_ANGABEN/");
                    SVAngaben sv = kunde.SVAngaben;
                    reader.get_value_Action(path + "VERFÜGBARES_EINKOMMEN", x => sv.Verfuegbares_Einkommen_Pflege_m = x);
                    reader.get_value_Action(path + "VORHANDENES_KRANKENTAGEGELD", x => sv.KrankentagegeldMonat = x);
                    reader.get_value_Action(path + "VERWEILDAUER", x => sv.PflegeVerweildauer = x);
                    reader.get_value_Action(path + "NOTIZEN", x => sv.Notizen = x);
                    reader.get_value_Action(path + "DURCH_PFLEGEKOSTEN1", x => sv.DurchschnittlichePflegekosten_stat = x);
                    reader.get_value_Action(path + "DURCH_PFLEGEKOSTEN2", x => sv.DurchschnittlichePflegekosten_amb_mitPrivat = x);
                    reader.get_value_Action(path + "DURCH_PFLEGEKOSTEN3", x => sv.DurchschnittlichePflegekosten_amb_ohnePrivat = x);

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/RENTENVORGABEN/");
                    reader.get_value_Action(path + "LEBENSERWARTUNG", x => kunde.RentenVorgabenKunde.Lebenserwartung_RV = x);
                    reader.get_value_Action(path + "GEWUENSCHTES_RENTENALTER", x => kunde.RentenVorgabenKunde.GewuenschtesRentenalter = x);
                    reader.get_value_Action(path + "RENTENHOEHE", x => kunde.RentenVorgabenKunde.Rentenhoehe = x);
                    reader.get_value_Action(path + "TEUERUNGSRATE", x => kunde.RentenVorgabenKunde.Teuerungsrate = x);
                    reader.get_value_Action(path + "KVDR-PFLICHT", x => kunde.RentenVorgabenKunde.KVDR_Pflicht = x);
                    reader.get_value_Action(path + "GESCHAETZTE_RENTENSTEIGERUNG", x => kunde.RentenVorgabenKunde.GeschaetzteRentensteigerung_EGPunkte = x);
                    reader.get_value_Action(path + "VORHANDENE_ENTGELTPUNKTE", x => kunde.RentenVorgabenKunde.VorhandeneEntgeltpunkte = x);
                    reader.get_value_Action(path + "VERSORGUNG", x => kunde.RentenVorgabenKunde.Versorgung = x);
                    reader.get_value_Action(path + "ERWERBSMINDERUNGSRENTE_NACH", x => kunde.RentenVorgabenKunde.ErwerbsminderungsRenteNach = (eErwerbsminderungsrenteNach)Enum.Parse(typeof(eErwerbsminderungsrenteNach), x));
                    reader.get_value_Action(path + "VOLLE_ERWERBSMINDERUNGSRENTE", x => kunde.RentenVorgabenKunde.VolleErwerbsminderungsRente = x);

                    reader.get_value_Action(path + "RENTENAUSKUNFT_VOM-RENTE", x => kunde.RentenVorgabenKunde.RentenblattVom = x);
                    reader.get_value_Action(path + "ERREICHTE_RENTENANWARTSCHAFT-RENTE", x => kunde.RentenVorgabenKunde.Rentenanspruch_Angabe_im_Infobrief = x);

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/PERSON/");
                    reader.get_value_Action(path + "GEBURTSDATUM", x => kunde.Geburtsdatum = x);
                    reader.get_value_Action(path + "VORNAME", x => kunde.Vorname = x);
                    reader.get_value_Action(path + "NACHNAME", x => kunde.Name = x);
                    reader.get_value_Action(path + "TITEL", x => kunde.Titel = x);
                    reader.get_value_Action(path + "ANREDE", x => kunde.Anrede = x);
                    reader.get_value_Action(path + "BUNDESLAND", x => kunde.Bundesland = (eBundesland)Enum.Parse(typeof(eBundesland), x));
                    reader.get_value_Action(path + "BERUFSGRUPPE", x => kunde.Berufsgruppe = (eBerufsgruppe)Enum.Parse(typeof(eBerufsgruppe), x));
                    reader.get_value_Action(path + "VERSORGUNGSWERK_PFLICHTVERSICHERT", x => kunde.RentenVorgabenKunde.Versorgungswerk_pflichtversichert = x);

                    // Person notes are taken only for the client, not for the spouse.
                    if (base_name == "KUNDE")
                    {
                    reader.get_value_Action(path + "NOTIZEN", x => kunde.Notizen = x);
                    }

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/PERSON/");
                    // This first value is kept only for occupational groups that reach the final
                    // else branch below and whose file has no PERSON/STEUERFREIER_AG-ANTEIL. Every
                    // other group is overwritten there. Both steps depend on BERUFSGRUPPE having
                    // been read above, so they must stay after that line.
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


                    // The same key also feeds the health-insurance flag below, but only for groups
                    // that fall through to the final else.
                    reader.get_value_Action(path + "STEUERFREIER_AG-ANTEIL", x => kunde.Gehaltsangaben.SteuerfreierAG_Anteil = x);

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/GEHALT/");

                    // The monthly gross salary goes into a different field for freelancers. This
                    // relies on BERUFSGRUPPE being loaded above.
                    if (kunde.Berufsgruppe == eBerufsgruppe.Freiberufler)
                    {
                        reader.get_value_Action(path + "MONATLICHES_BRUTTOGEHALT", x => kunde.Gehaltsangaben.uvGrossMonthlySalary = x);
                    }else{
                        reader.get_value_Action(path + "MONATLICHES_BRUTTOGEHALT", x => kunde.Gehaltsangaben.Brutto_monatlich = x);
                    }
                    #region Adress
                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/PERSON/");
                    reader.get_value_Action(path + "ANSCHRIFT", x => kunde.Linie1 = x);
                    reader.get_value_Action(path + "PLZ", x => kunde.PLZ = x);
                    reader.get_value_Action(path + "ORT", x => kunde.Ort = x);

                    reader.get_value_Action(path + "TELEFON_PRIVAT", x => kunde.Telefon_privat = x);
                    reader.get_value_Action(path + "TELEFON_GESCHAEFTLICH", x => kunde.Telefon_geschaeftlich = x);
                    reader.get_value_Action(path + "FAX", x => kunde.Telefax = x);
                    reader.get_value_Action(path + "MOBIL", x => kunde.Telefon_mobil = x);
                    reader.get_value_Action(path + "E-MAIL", x => kunde.Email = x);
                    #endregion Adress

                    path = ("/FINANZPLANER/STAMMDATEN/" + base_name + "/");
                    reader.get_value_Action(path + "KRANKENVERSICHERUNG/KRANKENVERSICHERUNG", x => { kunde.Krankenversicherung.Art = (eKrankenversicherungArt)Enum.Parse(typeof(eKrankenversicherungArt), x); });

                    // Self-employed, freelance, no occupation and GGF groups never get a tax-free
                    // employer share, and isAN groups always do. Only the remaining groups take
                    // the flag from the file.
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

                    reader.get_value_Action(path + "KRANKENVERSICHERUNG/UMLAGESATZ1", x => kunde.SVAngaben.Umlagesatz_a1 = x);
                    reader.get_value_Action(path + "KRANKENVERSICHERUNG/UMLAGESATZ2", x => kunde.SVAngaben.Umlagesatz_a2 = x);

            // The life-insurance tax calculator belongs to the whole case, so it is read only
            // once, for the first person.
            if (kunde.PersonenTyp == ePersonenTyp.Person1)
            {
                path = "/FINANZPLANER/EINZELRECHNER/LV_STEUERRECHNER/";
                reader.get_value_Action(path + "ABLAUFSALTER", x => m_Daten.Fall.EingabenRuhestandsplanung.Ablaufalter = x);
                reader.get_value_Action(path + "BEITRAG", x => m_Daten.Fall.EingabenRuhestandsplanung.BeitragVersicherung = x);
                reader.get_value_Action(path + "DYNAMIKSATZ", x => m_Daten.Fall.EingabenRuhestandsplanung.DynamikSatz = x);
                reader.get_value_Action(path + "DYNAMIKINTERVALL", x => m_Daten.Fall.EingabenRuhestandsplanung.DynamikIntervall = x);
                reader.get_value_Action(path + "EINMALANLAGE", x => m_Daten.Fall.EingabenRuhestandsplanung.Vermoegenswert = x);
                reader.get_value_Action(path + "INFLATIONSRATE", x => m_Daten.Fall.EingabenRuhestandsplanung.InflationsRate = x);
                reader.get_value_Action(path + "LV-RENDITE", x => m_Daten.Fall.EingabenRuhestandsplanung.Rendite = x);
                reader.get_value_Action(path + "VERSICHERUNGSBEGINN", x => m_Daten.Fall.EingabenRuhestandsplanung.VersicherungsbeginnLV = x);
                reader.get_value_Action(path + "ZU_VERSTEUERNDES_EINKOMMEN", x => m_Daten.Fall.EingabenRuhestandsplanung.ZuVersteuerndesEinkommen = x);
                reader.get_value_Action(path + "NOTIZEN", x => m_Daten.Fall.EingabenRuhestandsplanung.Notizen = x);
                reader.get_value_Action(path + "BERECHNEN_NACH", x => m_Daten.Fall.EingabenRuhestandsplanung.BerechnungslogikLV = (BerechnungslogikLV)Enum.Parse(typeof(BerechnungslogikLV), x));
            }

                    // The next key is relative and resolves under this base path.
                    reader.base_path = "/FINANZPLANER/STAMMDATEN/" + base_name + "/KRANKENTAGEGELD/";

                    reader.get_value_Action("KRANKENTAGEGELD", x => kunde.SVAngaben.Krankentagegeld_a1 = x);
                    reader.get_value_Action(path + "KARENZZEIT", x => kunde.SVAngaben.Krankentagegeld_Karenzzeit = Medien.Extensions.toWartezeit(x));
        }

        /// <summary>
        /// Reads a payment entry from the label at xmlroot and from xmlroot + "1", "2" and "3". For
        /// example, root X reads X, then X1 into Betrag1, X2 into the start year and X3 into
        /// Betrag2. An empty label is replaced by use_titel.
        /// </summary>
        Kundenverwaltung.BedarfLiquiditaetZahlung lade_Eintrag_Durchfuehrungsweg(string xmlroot, string use_titel, MyXmlReader reader)
        {
            Kundenverwaltung.BedarfLiquiditaetZahlung dw = new Kundenverwaltung.BedarfLiquiditaetZahlung();

            reader.get_value_Action(xmlroot, x => dw.Beschriftung = x);
            if (dw.Beschriftung == "")
            {
                dw.Beschriftung = use_titel;
            }

            reader.get_value_Action(xmlroot + "2", v=>dw.AktivBeginnJahreszahl2 = v);
            reader.get_value_Action(xmlroot + "1", x => dw.Betrag1 = x);
            reader.get_value_Action(xmlroot + "3", x => dw.Betrag2 = x);
            return dw;
        }

        /// <summary>
        /// Loads savings scenario i from BERECHNUNG&lt;i&gt;, with every key relative to that base
        /// path. The base path stays set afterwards, so callers reading absolute keys must clear
        /// it.
        /// </summary>
        MultitoolBerechnung load_multitool(MyXmlReader reader, int i)
        {
            MultitoolBerechnung berechnung = new MultitoolBerechnung();

            reader.base_path = "/FINANZPLANER/EINZELRECHNER/FINANZRECHNER/BERECHNUNG" + i.ToString();

            reader.get_value_Action("ALTER_BEI_RENTENBEGINN", x => berechnung.SteuerEingaben.AlterBeiRentenbeginn = x);
            reader.get_value_Action("ANFANGSKAPITAL", x => berechnung.Anfangskapital = x);
            reader.get_value_Action("BERECHNUNGSDAUER", x => berechnung.BerechnungsDauer = x);
            reader.get_value_Action("BERECHNUNGSTYP", x => berechnung.BerechnungsTyp = (eBerechnungstypMultitool)Enum.Parse(typeof(eBerechnungstypMultitool), x));
            reader.get_value_Action("BESCHREIBUNG", x => berechnung.Beschreibung = x);
            reader.get_value_Action("BUNDESLAND", x => berechnung.SteuerEingaben.Bundesland = (eBundesland)Enum.Parse(typeof(eBundesland), x));
            reader.get_value_Action("EINZAHLUNGSDAUER", x => berechnung.Einzahlungsdauer = x);
            reader.get_value_Action("ENDKAPITAL", x => berechnung.EndKapital = x);
            reader.get_value_Action("FIXKOSTEN", x => berechnung.Fixkosten = x);
            reader.get_value_Action("INFLATIONSRATE", x => berechnung.Inflationsrate = x);
            reader.get_value_Action("KAUFKRAFT", x => berechnung.Kaufkraft = x);
            reader.get_value_Action("KIRCHENSTEUERPFLICHTIG", x => berechnung.SteuerEingaben.Kirchensteuerpflichtig = x);
            reader.get_value_Action("KOSTEN_AUF_ANFANGSKAPITAL", x => berechnung.KostenAufAnfangskapital = x);
            reader.get_value_Action("KOSTEN_AUF_GEBILDETES_KAPITAL", x => berechnung.KostenAufGebildetesKapital = x);
            reader.get_value_Action("KOSTEN_AUF_SPARRATE", x => berechnung.KostenAufSparrate = x);
            reader.get_value_Action("RENDITE", x => berechnung.Rendite = x);
            reader.get_value_Action("RESTKAPITAL", x => berechnung.Restkapital = x);
            reader.get_value_Action("SPARERFREIBETRAG", x => berechnung.SteuerEingaben.Sparerfreibetrag = x);
            reader.get_value_Action("SPARRATE", x => berechnung.Sparrate = x);
            reader.get_value_Action("SPARRATE_DYNAMIK", x => berechnung.SparrateDynamik = x);
            reader.get_value_Action("SPARRATE_DYNAMIK_INTERVALL", x => berechnung.SparrateDynamikIntervall = x);
            reader.get_value_Action("STEUERANTEIL", x => berechnung.SteuerEingaben.Steueranteil = x);
            reader.get_value_Action("STEUERBELASTUNG", x => berechnung.SteuerEingaben.Steuerbelastung = x);
            reader.get_value_Action("STEUERN", x => berechnung.SteuerEingaben.Steuern = (eSteuerart)Enum.Parse(typeof(eSteuerart), x));
            reader.get_value_Action("ZAHLUNGSWEISE", x => berechnung.Zahlungsweise = (eZahlungsweise)Enum.Parse(typeof(eZahlungsweise), x));

            return berechnung;
        }

        /// <summary>
        /// Writes scenario i with the same keys load_multitool reads. Enums are written through
        /// their converters and durations as short strings. The retirement age is written in whole
        /// years only.
        /// </summary>
        void save_multitool_WPF(MyXmlWriter writer, MultitoolBerechnung berechnung, int i)
        {
            try { writer.SetBasePath("/FINANZPLANER/EINZELRECHNER/FINANZRECHNER/BERECHNUNG" + i.ToString()); }
            catch { }

            // Each element has its own try, so a value that fails to write is left out and the
            // others are still written.
            try { writer.add_element("ALTER_BEI_RENTENBEGINN", berechnung.SteuerEingaben.AlterBeiRentenbeginn.Jahre); }
            catch { }
            try { writer.add_element("ANFANGSKAPITAL", berechnung.Anfangskapital); }
            catch { }
            try { writer.add_element("BERECHNUNGSDAUER", berechnung.BerechnungsDauer.ToShortString(false)); }
            catch { }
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
        /// Absolute deviation in percent, whatever the direction. For example, 110 against 100 and
        /// 90 against 100 both give 10. Equality is tested before the zero check, so 0 against 0
        /// yields 0. Any other value against 0 yields 100.
        /// </summary>
        double abweichung_prozent(double wert, double vergleichswert)
        {
            if (wert == vergleichswert)
            {
                return 0;
            }
            if (vergleichswert == 0)
            {
                return 100;
            }
            return Math.Abs(wert / vergleichswert - 1) * 100;
        }

        /// <summary>
        /// Finds the first provision with the same Vorsorgeart, employer amount, employee amount
        /// and assignment. The amounts are compared with exact double equality. Returns a new
        /// Durchfuehrungsweg built from that entry, not the entry itself, or null when nothing
        /// matches.
        /// </summary>
        Durchfuehrungsweg lade_Eintrag_Durchfuehrungsweg(eDurchfuehrungsweg_bAV durchfuehrungsweg, double beitragAN, double beitragAG, InvestitionsRechner.Vorsorgen vorsorgen, eZuordnung zuordnung)
        {
            foreach (Vorsorge vs in vorsorgen)
            {
                if (vs.Vorsorgeart == durchfuehrungsweg.toVorsorgeart())
                {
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
        /// Returns the first net entry with this label, or null if the client has none.
        /// </summary>
        NettoBezug lade_nettobezug1(Kundenverwaltung.Erwachsener kunde)
        {
            foreach (NettoBezug bezug in kunde.Gehaltsangaben.Nettobezuege)
            {
                if (bezug.Bezeichnung == "Bezug / Abzug vom Nettoeinkommen")
                {
                    return bezug;
                }
            }
            return null;
        }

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

        void set_BasisRente_Aktiv(bool aktiv)
        {
            m_Daten.Fall.SchichtenvergleichEingaben.BasisRente.Aktiv = aktiv;
        }

    }
}
