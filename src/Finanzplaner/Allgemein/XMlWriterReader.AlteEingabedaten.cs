/*
 * Rewrites an already loaded case so that it fits the current model, reading the old values again
 * from the same XML through the MyXmlReader passed in. Typed local lambdas wrap the reader, and
 * every step writes its results straight into Daten.Fall and the single calculators. The version
 * number and one general flag are read first. They decide whether the ID linking runs and which of
 * the threshold steps follow. The locals Kunde, NodePrefix and zugeordnet are shared by all steps
 * and switched between client and partner, so each step sets them before use. Steps that add
 * Vorsorgen or insurances append to the case lists, and later steps search those lists, so the
 * written order of the steps matters.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Allgemein
{
    public sealed partial class XMlWriterReader
    {
        /// <summary>
        /// Brings a case read from an older save file up to the current model in place. The steps
        /// are keyed by the file version: first ID links are filled in, then one step per version
        /// threshold copies data from old nodes into their new places. Some steps add new Vorsorgen
        /// or insurances to the case, and a file of version 1043 ends the method early.
        /// </summary>
        private void ConvertAlteEingabeDaten(Daten Daten, MyXmlReader xml)
        {
            // Every plain text read in the method goes through this lambda, which hands the path
            // to get_value and returns what the reader gives back. It is used for names, numbers
            // kept as text, addresses, bank data and descriptions, and as input to the enum
            // converters for LVCheck.
            Func<string, string, string> GetXMLText = (xPathString, valueDefault) => { return xml.get_value(xPathString); };
            // The fallback is turned into text and parsed back before use. For bool and int this
            // yields the same value.
            Func<string, bool, bool> GetXMLBool = (xPathString, valueDefault) => { return xml.getNodeValueMitText(xPathString, bool.Parse(valueDefault.ToString())); };
            // The date fallback takes the same round trip through text, formatted and parsed in
            // the current culture. The general date format carries whole seconds but no fractions,
            // so a fallback of DateTime.Now comes back cut to the whole second, while
            // DateTime.MinValue comes back unchanged.
            Func<string, DateTime, DateTime> GetXMLDate = (xPathString, valueDefault) => { return xml.getNodeValueMitText(xPathString, DateTime.Parse(valueDefault.ToString())); };
            // Integer reads are used for year and month durations, dynamic intervals, counts and
            // distances. As with bool, the fallback reaches getNodeValueMitText with the value it
            // had after its trip through int.Parse.
            Func<string, int, int> GetXMLInt = (xPathString, valueDefault) => { return xml.getNodeValueMitText(xPathString, int.Parse(valueDefault.ToString())); };
            // Amounts and percentages are read as double with no text round trip, so the fallback
            // reaches getNodeValueMitText exactly as passed, including a non-zero current value
            // such as an existing BetragPG amount.
            Func<string, double, double> GetXMLCurrency = (xPathString, valueDefault) => { return xml.getNodeValueMitText(xPathString, valueDefault); };
            // Used only in the bAVAngaben step. There each call passes a closure that sets a local
            // flag, so the caller learns whether any allowance carried a non-zero amount without
            // checking each result itself.
            Func<string, double, Action, double> GetXMLCurrencyWithOptMenge = (xPathString, valueDefault, setOptMenge) =>
            {
                // Returns 0 when the node is absent, whatever valueDefault holds. setOptMenge is
                // called only for a non-zero value.
                double value = 0;
                // node_exists is asked first so that a missing node and a node holding zero end
                // the same way, with 0 returned and setOptMenge not called.
                if (xml.node_exists(xPathString))
                {
                    value = xml.getNodeValueMitText(xPathString, valueDefault);
                    if (value != 0)
                    {
                        setOptMenge();
                    }

                }
                return value;
            };

            int xmlversion = 0;
            // The flag starts true. If the first get_value throws, it stays true, the negated test
            // below is false, and the whole ID linking block is skipped for that file.
            bool MussFPIDsSuchen = true;
            // One catch covers both reads. A throw in the version read, whether from get_value,
            // from Split giving fewer than three parts, or from int.Parse, leaves the flag already
            // set and xmlversion at 0.
            try
            {
                // ID linking below runs only when UsedGuidsInsteadOfIds is missing or empty. This
                // line comes before the version parse, so a bad version string cannot change the
                // flag.
                MussFPIDsSuchen = !String.IsNullOrEmpty(xml.get_value("/Finanzplaner/General/UsedGuidsInsteadOfIds"));
                // The third dotted part of Version is taken as the number. Example: "a.b.1100"
                // gives 1100, so the steps for below 1106, 1152 and so on run. A missing node,
                // fewer than three parts or a non-number leaves 0. Then every "below" step runs
                // and the 1044 to 1054 step is skipped.
                xmlversion = int.Parse(xml.get_value("/Finanzplaner/General/Version").Split('.')[2]);
            }
            catch
            {
            }

            // Kunde is a working variable reused by the person loops below. Most of them start it
            // on the client and move it to Partner for a second pass, so its value at the start of
            // a step depends on the step before and is set again where it is needed.
            Erwachsener Kunde = Daten.Fall.Kunde;
            // Linking copies FP24ID values onto objects that refer to others by StringId. Each
            // lookup is string equality with FirstOrDefault, so when several targets share a
            // StringId the first in list order wins, and a reference with no match keeps the
            // FP24ID it had.
            if (!MussFPIDsSuchen)
            {
                // Runs first in the linking block, ahead of every lookup into Immobilien.Liste
                // made by the loops below.
                Daten.Fall.Immobilien.UpdateNachFallGeladen();
                // Each other insurance is linked in two parts: first its insured risk objects
                // against assets, properties or apartments, then its insured children against the
                // case's children.
                foreach (var sv in Daten.Fall.SonstigeVersicherungen.Liste)
                {
                    // Objekte holds the insured risks of the insurance. The risk type alone
                    // decides which list is searched: six types go to Vermoegenswerte, five to
                    // Immobilien, Wohnung goes to the apartments of all properties, and any other
                    // type throws.
                    foreach (var vr in sv.Leistungen.VersichertesRisiko.Objekte)
                    {
                        // Negative IDs mark risks without a linked object and are skipped.
                        if (vr.ID >= 0)
                        {
                            if ((vr.VersichertesRisiko == eVersichertesRisiko.Hund) ||
                                (vr.VersichertesRisiko == eVersichertesRisiko.Pferd) ||
                                (vr.VersichertesRisiko == eVersichertesRisiko.SonstigesLandfahrzeug) ||
                                (vr.VersichertesRisiko == eVersichertesRisiko.KeinVersichertesRisikoGegeben) ||
                                (vr.VersichertesRisiko == eVersichertesRisiko.Luftfahrzeug) ||
                                (vr.VersichertesRisiko == eVersichertesRisiko.Wasserfahrzeug))
                            {
                                // Vehicles, animals and similar risks are looked up among the
                                // assets, and buildings among the properties. With no StringId
                                // match, ObjectFP24ID is left as it is.
                                var VW = Daten.Fall.Vermoegenswerte.Liste.FirstOrDefault(p => p.StringId == vr.IDString);
                                if (VW != null)
                                {
                                    // ObjectFP24ID now holds the FP24ID of the matched asset. The
                                    // same field takes property IDs and apartment IDs in the
                                    // branches below, so what it points to depends on
                                    // VersichertesRisiko.
                                    vr.ObjectFP24ID = VW.FP24ID;
                                }
                            }
                            else
                            if ((vr.VersichertesRisiko == eVersichertesRisiko.BauSanierung) ||
                                (vr.VersichertesRisiko == eVersichertesRisiko.HausUndGrund) ||
                                (vr.VersichertesRisiko == eVersichertesRisiko.Immobilie) ||
                                (vr.VersichertesRisiko == eVersichertesRisiko.Oeltank) ||
                                (vr.VersichertesRisiko == eVersichertesRisiko.Photovoltaikanlage))
                            {
                                // Building-related risks compare the risk's IDString with the
                                // StringId of each property in Immobilien.Liste, in list order.
                                var IMM = Daten.Fall.Immobilien.Liste.FirstOrDefault(p => p.StringId == vr.IDString);
                                if (IMM != null)
                                {
                                    vr.ObjectFP24ID = IMM.FP24ID;
                                }
                            }
                            else
                            if ((vr.VersichertesRisiko == eVersichertesRisiko.Wohnung))
                            {
                                // The apartments of all properties are pooled and the first
                                // StringId match wins. With no match, ObjectFP24ID keeps its
                                // value.
                                foreach (var Immobilie in Daten.Fall.Immobilien.Liste)
                                {
                                    var Wohnungen = new List<Wohnung>();
                                    Daten.Fall.Immobilien.Liste.ForEach(p => Wohnungen.AddRange(p.Wohnungen));
                                    var wo = Wohnungen.FirstOrDefault(p => p.StringId == vr.IDString);
                                    if (wo != null)
                                    {
                                        // For an apartment risk ObjectFP24ID takes the apartment's
                                        // own FP24ID, not the FP24ID of the property the apartment
                                        // belongs to.
                                        vr.ObjectFP24ID = wo.FP24ID;
                                    }
                                }
                            }
                            else
                            {
                                // Every insured-risk value must belong to one of the groups above.
                                // A value added to eVersichertesRisiko without a group here throws
                                // and aborts the conversion.
                                throw new Exception(string.Format("{0} vergessen", vr.VersichertesRisiko));
                            }
                        }
                    }
                    // Insured children are linked by StringId. A child without a match keeps its
                    // current KindFP24ID.
                    foreach (var vp in sv.Leistungen.VersichertePersonen.VPKinder)
                    {
                        var Kind = Daten.Fall.Kinder.Liste.FirstOrDefault(p => p.StringId == vp.StringId);
                        if (Kind != null)
                        {
                            // Only KindFP24ID is written. The insured person's own StringId stays
                            // as loaded and is not changed by the match.
                            vp.KindFP24ID = Kind.FP24ID;
                        }
                    }
                }
                // Vorsorgen get the same child linking as other insurances, followed by their
                // property and savings-goal links and the link to their building-society loan.
                foreach (var VS in Daten.Fall.Vorsorgen.Liste)
                {
                    foreach (var vp in VS.VersichertePersonen.VPKinder)
                    {
                        var Kind = Daten.Fall.Kinder.Liste.FirstOrDefault(p => p.StringId == vp.StringId);
                        if (Kind != null)
                        {
                            vp.KindFP24ID = Kind.FP24ID;
                        }
                    }

                    // FinanzAnalyseNormZuordnung may be null. Only Vorsorgen that carry one have
                    // property or savings-goal IDs to convert, and the others are passed over.
                    if (VS.FinanzAnalyseNormZuordnung != null)
                    {
                        // The old numeric ID is compared as text, with ImmobilienID.ToString() set
                        // against the property's StringId. Example: an ImmobilienID of 3 matches a
                        // property whose StringId is exactly "3", while a StringId of "03" would
                        // not match.
                        int ImmobilienID = VS.FinanzAnalyseNormZuordnung.ImmobilienID;
                        // Property IDs count only above 0, while a Sparziel ID of 0 is linked. The
                        // two checks differ on purpose of the data they read.
                        if (ImmobilienID > 0)
                        {
                            var Immobilie = Daten.Fall.Immobilien.Liste.FirstOrDefault(p => p.StringId == ImmobilienID.ToString());
                            if (Immobilie != null)
                            {
                                VS.FinanzAnalyseNormZuordnung.ImmobilienFP24ID = Immobilie.FP24ID;
                            }
                        }
                        int Sparziel = VS.FinanzAnalyseNormZuordnung.SparzielID;
                        // SparzielID is matched against the assets in Vermoegenswerte in the same
                        // text form as the property ID. A negative SparzielID skips the search,
                        // and ImmobilienID of 0 or below skips the property search above.
                        if (Sparziel >= 0)
                        {
                            var Vermoegenswert = Daten.Fall.Vermoegenswerte.Liste.FirstOrDefault(p => p.StringId == Sparziel.ToString());
                            if (Vermoegenswert != null)
                            {
                                VS.FinanzAnalyseNormZuordnung.SparzielFP24ID = Vermoegenswert.FP24ID;
                            }
                        }
                    }
                    if (VS.Bausparvertrag != null)
                    {
                        // The building-society loan is found by the Vorsorge's own StringId, so
                        // the loan and the Vorsorge must share that ID in the file.
                        var Bausparvertrag = Daten.Fall.Darlehen.Liste.FirstOrDefault(p => p.StringId == VS.StringId);
                        if (Bausparvertrag != null)
                        {
                            // The FP24ID is taken from the loan's Eingaben, the same object in
                            // which loans keep their own property link in the loop below.
                            VS.Bausparvertrag.DarlehenFP24ID = Bausparvertrag.Eingaben.FP24ID;
                        }
                    }
                }
                // The loans are linked after the Vorsorgen. The Bausparvertrag lookup above reads
                // only the loan's FP24ID and this loop writes only its ImmobilienFP24ID, so
                // neither loop depends on the other having run.
                foreach (var Darlehen in Daten.Fall.Darlehen.Liste)
                {
                    // Loans are linked to their property through StringImmobilienID. A loan
                    // without a match keeps its ImmobilienFP24ID.
                    var Immobilie = Daten.Fall.Immobilien.Liste.FirstOrDefault(p => p.StringId == Darlehen.Eingaben.StringImmobilienID);
                    if (Immobilie != null)
                    {
                        Darlehen.Eingaben.ImmobilienFP24ID = Immobilie.FP24ID;
                    }
                }
                // Beteiligungen get the same property and savings-goal linking as Vorsorgen, with
                // the same bounds: a property ID above 0 and a savings-goal ID of 0 or more.
                foreach (var item in Daten.Fall.Beteiligungen.Liste)
                {
                    if (item.FinanzAnalyseNormZuordnung != null)
                    {
                        int ImmobilienID = item.FinanzAnalyseNormZuordnung.ImmobilienID;
                        if (ImmobilienID > 0)
                        {
                            var Immobilie = Daten.Fall.Immobilien.Liste.FirstOrDefault(p => p.StringId == ImmobilienID.ToString());
                            if (Immobilie != null)
                            {
                                item.FinanzAnalyseNormZuordnung.ImmobilienFP24ID = Immobilie.FP24ID;
                            }
                        }
                        int Sparziel = item.FinanzAnalyseNormZuordnung.SparzielID;
                        if (Sparziel >= 0)
                        {
                            var Vermoegenswert = Daten.Fall.Vermoegenswerte.Liste.FirstOrDefault(p => p.StringId == Sparziel.ToString());
                            if (Vermoegenswert != null)
                            {
                                item.FinanzAnalyseNormZuordnung.SparzielFP24ID = Vermoegenswert.FP24ID;
                            }
                        }
                    }
                }
            }

            // Each step below runs when the file is older than its threshold. An old file passes
            // through every matching step in the order written, and a later step may overwrite
            // what an earlier one set.
            if (xmlversion < 1152)
            {
                // Notes are copied only when the retirement notes are blank and the general notes
                // have text, so existing retirement notes are never overwritten.
                if (string.IsNullOrWhiteSpace(Daten.Fall.NotizenRuhestandsplanung))
                {
                    // IsNullOrWhiteSpace is used on both sides. General notes made only of spaces
                    // or line breaks therefore count as blank and are not copied.
                    if (!string.IsNullOrWhiteSpace(Daten.Fall.Notizen))
                    {
                        Daten.Fall.NotizenRuhestandsplanung = Daten.Fall.Notizen;
                    }
                }
            }

            // Reads the rented-property calculator's two depreciations from their old flat nodes.
            // Each takes type, pro-rata flag, start date and amount. The second set of node names
            // ends in 2, while the first uses a trailing 1 only on its JahresAnteiligeVerrechnung
            // node.
            if (xmlversion < 1106)
            {
                string NodePrefix = "/Finanzplaner/Einzelrechner/VermieteteImmobilie";

                // Abschreibungsart is converted only for non-empty text. This call is not wrapped
                // in a try, unlike the converter calls in the other steps.
                var teststring = xml.get_value(NodePrefix + "/Abschreibungsart");
                if (!string.IsNullOrEmpty(teststring))
                {
                    // An exception from the converter here is not caught anywhere in the method,
                    // so it leaves ConvertAlteEingabeDaten and no later step runs for that file.
                    Daten.VermieteteImmobilie.Abschreibung1.AbschreibungsArt = AbschreibungsartConverter.Convert(teststring);
                }
                // The remaining depreciation fields are overwritten on every run, with false,
                // DateTime.MinValue or 0 passed as the fallback.
                Daten.VermieteteImmobilie.Abschreibung1.AbschreibungJahresanteiligVerrechnen = GetXMLBool(NodePrefix + "/JahresAnteiligeVerrechnungAbschreibung1", false);
                Daten.VermieteteImmobilie.Abschreibung1.AbschreibungsBeginn = GetXMLDate(NodePrefix + "/BeginnDerAbschreibung", DateTime.MinValue);
                Daten.VermieteteImmobilie.Abschreibung1.AbschreibungsHoehe = GetXMLCurrency(NodePrefix + "/Abschreibungswert", 0);

                // teststring is reused for the second depreciation type with the same guard: the
                // type is changed only when the node gives non-empty text.
                teststring = xml.get_value(NodePrefix + "/Abschreibungsart2");
                if (!string.IsNullOrEmpty(teststring))
                {
                    Daten.VermieteteImmobilie.Abschreibung2.AbschreibungsArt = AbschreibungsartConverter.Convert(teststring);
                }
                Daten.VermieteteImmobilie.Abschreibung2.AbschreibungJahresanteiligVerrechnen = GetXMLBool(NodePrefix + "/JahresAnteiligeVerrechnungAbschreibung2", false);
                Daten.VermieteteImmobilie.Abschreibung2.AbschreibungsBeginn = GetXMLDate(NodePrefix + "/BeginnDerAbschreibung2", DateTime.MinValue);
                Daten.VermieteteImmobilie.Abschreibung2.AbschreibungsHoehe = GetXMLCurrency(NodePrefix + "/Abschreibungswert2", 0);
            }

            // Moves the fund-investment inputs of the AGSt calculator out of the old
            // Fondsanlage_ab_2009 node. It then fills the tax inputs of the Multitool, cost and
            // yield calculators from their old Berechnung nodes.
            if (xmlversion < 1074)
            {
                var Agst = Daten.AgstRechner;
                string NodePrefix = "/Finanzplaner/Einzelrechner/AGStRechner/Fondsanlage_ab_2009";

                {
                    // Every fund value has 0 as its fallback. DauerAbschlussKosten is the only one
                    // read as an integer, because it is a duration while the others are amounts or
                    // rates.
                    Agst.Fondsanlage.Einmalanlage = GetXMLCurrency(NodePrefix + "/Einmalanlage", 0);
                    Agst.Fondsanlage.Sparrate = GetXMLCurrency(NodePrefix + "/Sparrate", 0);
                    Agst.Fondsanlage.Rendite = GetXMLCurrency(NodePrefix + "/Rendite", 0);
                    Agst.Fondsanlage.Vermittlungskosten = GetXMLCurrency(NodePrefix + "/Vermittlungskosten", 0);
                    Agst.Fondsanlage.FixKosten = GetXMLCurrency(NodePrefix + "/FixKosten", 0);
                    Agst.Fondsanlage.Ausgabekosten = GetXMLCurrency(NodePrefix + "/Ausgabekosten", 0);
                    Agst.Fondsanlage.HonorarEinmalig = GetXMLCurrency(NodePrefix + "/HonorarEinmalig", 0);
                    Agst.Fondsanlage.HonorarWiederkehrend = GetXMLCurrency(NodePrefix + "/HonorarWiederkehrend", 0);
                    Agst.Fondsanlage.HonorarAufKapitalExtern = GetXMLCurrency(NodePrefix + "/HonorarAufKapitalExtern", 0);
                    Agst.Fondsanlage.Vermittlungskosten = GetXMLCurrency(NodePrefix + "/Vermittlungskosten", 0);
                    Agst.Fondsanlage.Verwaltungsgebuehren = GetXMLCurrency(NodePrefix + "/Verwaltungsgebuehren", 0);
                    Agst.Fondsanlage.AbschlussKosten = GetXMLCurrency(NodePrefix + "/AbschlussKosten", 0);
                    Agst.Fondsanlage.DauerAbschlussKosten = GetXMLInt(NodePrefix + "/DauerAbschlussKosten", 0);
                    Agst.Fondsanlage.TER = GetXMLCurrency(NodePrefix + "/TER", 0);
                    Agst.Fondsanlage.SonstigeKosten = GetXMLCurrency(NodePrefix + "/SonstigeKosten", 0);

                    // All three calculators carry three Berechnungen each, giving nine
                    // SteuerEingaben to fill.
                    foreach (var item in new List<string>() { "/Finanzplaner/Einzelrechner/Multitool", "/Finanzplaner/Einzelrechner/KostenRechner", "/Finanzplaner/Einzelrechner/RenditeRechner" })
                    {
                        // i picks Berechnung1 to Berechnung3 of the calculator named by item. The
                        // suffix added to NodePrefix in a branch must match the object chosen in
                        // that same branch, or one Berechnung would be filled from another's
                        // nodes.
                        for (int i = 1; i <= 3; i++)
                        {
                            // NodePrefix is reset on every turn so the suffixes do not pile up.
                            // Example: for KostenRechner and i = 2 the prefix becomes
                            // "/Finanzplaner/Einzelrechner/KostenRechner/Berechnung2/Eingaben".
                            // Without the reset, the third turn would append to that text.
                            NodePrefix = item;
                            // Steuern starts null on every turn, and exactly one of the three
                            // branches below sets it. The branch is chosen by a Contains test on
                            // the path text in item, so each prefix in the list must name exactly
                            // one calculator.
                            SteuerEingaben Steuern = null;
                            if (item.Contains("Multitool"))
                            {
                                Steuern = Daten.Multitool.Berechnung1.SteuerEingaben;

                                if (i == 1)
                                {
                                    Steuern = Daten.Multitool.Berechnung1.SteuerEingaben;
                                    NodePrefix += $"/Berechnung{i}";
                                }
                                else
                                    if (i == 2)
                                {
                                    Steuern = Daten.Multitool.Berechnung2.SteuerEingaben;
                                    NodePrefix += $"/Berechnung{i}";
                                }
                                else
                                        if (i == 3)
                                {
                                    Steuern = Daten.Multitool.Berechnung3.SteuerEingaben;
                                    NodePrefix += $"/Berechnung{i}";
                                }
                            }

                            // The Multitool and the RenditeRechner keep SteuerEingaben on the
                            // Berechnung itself and their nodes end at /BerechnungN. The
                            // KostenRechner keeps them under Eingaben, both in the object and in
                            // the node path.
                            if (item.Contains("KostenRechner"))
                            {
                                if (i == 1)
                                {
                                    Steuern = Daten.KostenRechner.Berechnung1.Eingaben.SteuerEingaben;
                                    NodePrefix += $"/Berechnung{i}/Eingaben";
                                }
                                else
                                if (i == 2)
                                {
                                    Steuern = Daten.KostenRechner.Berechnung2.Eingaben.SteuerEingaben;
                                    NodePrefix += $"/Berechnung{i}/Eingaben";
                                }
                                else
                                        if (i == 3)
                                {
                                    Steuern = Daten.KostenRechner.Berechnung3.Eingaben.SteuerEingaben;
                                    NodePrefix += $"/Berechnung{i}/Eingaben";
                                }
                            }

                            if (item.Contains("RenditeRechner"))
                            {
                                if (i == 1)
                                {
                                    Steuern = Daten.RenditeRechner.Berechnung1.SteuerEingaben;
                                    NodePrefix += $"/Berechnung{i}";
                                }
                                else
                                if (i == 2)
                                {
                                    Steuern = Daten.RenditeRechner.Berechnung2.SteuerEingaben;
                                    NodePrefix += $"/Berechnung{i}";
                                }
                                else
                                        if (i == 3)
                                {
                                    Steuern = Daten.RenditeRechner.Berechnung3.SteuerEingaben;
                                    NodePrefix += $"/Berechnung{i}";
                                }

                            }

                            // A Berechnung missing from the file leaves its SteuerEingaben
                            // unchanged. Steuern is set only for the three prefixes in the list
                            // above, so a new prefix needs its own branch or Steuern stays null
                            // and this block throws.
                            if (xml.node_exists(NodePrefix))
                            {
                                // All four tax amounts are read with 0 as fallback, directly below
                                // the Berechnung node chosen above.
                                Steuern.Basiszins = GetXMLCurrency(NodePrefix + "/Basiszins", 0);
                                Steuern.Sparerfreibetrag = GetXMLCurrency(NodePrefix + "/Sparerfreibetrag", 0);
                                Steuern.Steueranteil = GetXMLCurrency(NodePrefix + "/Steueranteil", 0);
                                Steuern.Steuerbelastung = GetXMLCurrency(NodePrefix + "/Steuerbelastung", 0);
                                Steuern.Kirchensteuerpflichtig = GetXMLBool(NodePrefix + "/Kirchensteuerpflichtig",
                                                                            false);
                                Steuern.Kirchensteuerpflichtig = GetXMLBool(NodePrefix + "/Kirchensteuerpflichtig",
                                                                            false);
                                // Each converter step has its own try, so a rejected Bundesland
                                // leaves Fondsart and Steuern still read. Empty text is never
                                // converted.
                                try
                                {
                                    var teststring = xml.get_value(NodePrefix + "/Bundesland");
                                    if (!String.IsNullOrEmpty(teststring))
                                    {
                                        // The three converters turn stored text into the current
                                        // values for Bundesland, Fondsart and Steuern. They are
                                        // read in that order but do not depend on each other.
                                        Steuern.Bundesland = BundeslandConverter.Convert(teststring);
                                    }
                                }
                                catch
                                {
                                }

                                try
                                {
                                    var teststring = xml.get_value(NodePrefix + "/Fondsart");
                                    if (!String.IsNullOrEmpty(teststring))
                                    {
                                        Steuern.Fondsart = TeilfreistellungConverter.Convert(teststring);
                                    }
                                }
                                catch
                                {
                                }

                                try
                                {
                                    var teststring = xml.get_value(NodePrefix + "/Steuern");
                                    if (!String.IsNullOrEmpty(teststring))
                                    {
                                        Steuern.Steuern = SteuerartConverter.Convert(teststring);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }

            // Sets the self-use share of each property from the old Typ text saved with it.
            if (xmlversion < 1073)
            {
                string NodePrefix = "/Finanzplaner/Fall/Immobilien";
                // i starts at -1 and is raised at the top of each turn, so the first property in
                // the list reads node X0 and the fifth reads X4.
                int i = -1;
                foreach (var item in Daten.Fall.Immobilien.Liste)
                {
                    i++;
                    // X{i} is paired with the i-th property, which relies on the loaded list
                    // keeping the file order. A property without a saved Typ keeps its
                    // AnteilEigennutzung.
                    if (xml.node_exists(NodePrefix + "/Liste/X" + i.ToString() + "/Typ"))
                    {
                        // A Typ containing the owner-occupied text means full self-use (100).
                        // Every other saved type means none (0).
                        if (GetXMLText(NodePrefix + "/Liste/X" + i.ToString() + "/Typ", "lala").Contains("eigengenutzte Immobilie"))
                        {
                            // The test is a case-sensitive substring match. Example: a Typ of
                            // "eigengenutzte Immobilie mit Garten" gives 100, while a Typ of
                            // "vermietete Immobilie" gives 0.
                            item.AnteilEigennutzung = 100;
                        }
                        else
                        {
                            item.AnteilEigennutzung = 0;
                        }
                    }
                }
            }

            // Moves care costs and durations from the old three care levels to the current grades
            // for both persons. It then moves each other insurance's care amounts from the old PS
            // fields to PG1 to PG5.
            if (xmlversion < 1056)
            {


                {
                    //versichertePerson == Kunde
                    Kunde = Daten.Fall.Kunde;
                    string NodePrefix = "/Finanzplaner/Fall/Kunde/SVAngaben";
                    // Pass one reads the client. Pass two reads the partner only when
                    // AnzahlPersonen is above 1. Old care levels move one grade up, Stufe n to
                    // Pflegegrad n+1, so Stufe1 to Grad 2 and Stufe3 to Grad 4. Grad 5 is not
                    // written here.
                    for (int zz = 0; zz < 2; zz++)
                    {
                        // Ambulant and inpatient care are read from separate old node families.
                        // Ambulant names carry Ambulant in both the cost node and the duration
                        // node (_Ambulant_). Inpatient names have no marker in the cost node and
                        // carry _Stationär_ in the duration node.
                        Kunde.SVAngaben.PflegeAmbulant.PflegeGrad2Kosten = GetXMLCurrency(NodePrefix + "/DurchschnittlichePflegekostenAmbulantStufe1", 0);
                        Kunde.SVAngaben.PflegeAmbulant.PflegeGrad3Kosten = GetXMLCurrency(NodePrefix + "/DurchschnittlichePflegekostenAmbulantStufe2", 0);
                        Kunde.SVAngaben.PflegeAmbulant.PflegeGrad4Kosten = GetXMLCurrency(NodePrefix + "/DurchschnittlichePflegekostenAmbulantStufe3", 0);

                        // Each duration is stored as separate Jahre and Monate, both read as
                        // integers from child nodes of the old duration node with 0 as fallback.
                        Kunde.SVAngaben.PflegeAmbulant.PflegeGrad2Dauer.Jahre = GetXMLInt(NodePrefix + "/Pflegedauer_Ambulant_Stufe1/Jahre", 0);
                        Kunde.SVAngaben.PflegeAmbulant.PflegeGrad2Dauer.Monate = GetXMLInt(NodePrefix + "/Pflegedauer_Ambulant_Stufe1/Monate", 0);
                        Kunde.SVAngaben.PflegeAmbulant.PflegeGrad3Dauer.Jahre = GetXMLInt(NodePrefix + "/Pflegedauer_Ambulant_Stufe2/Jahre", 0);
                        Kunde.SVAngaben.PflegeAmbulant.PflegeGrad3Dauer.Monate = GetXMLInt(NodePrefix + "/Pflegedauer_Ambulant_Stufe2/Monate", 0);
                        Kunde.SVAngaben.PflegeAmbulant.PflegeGrad4Dauer.Jahre = GetXMLInt(NodePrefix + "/Pflegedauer_Ambulant_Stufe3/Jahre", 0);
                        Kunde.SVAngaben.PflegeAmbulant.PflegeGrad4Dauer.Monate = GetXMLInt(NodePrefix + "/Pflegedauer_Ambulant_Stufe3/Monate", 0);

                        //stationaer
                        Kunde.SVAngaben.PflegeStationaer.PflegeGrad2Kosten = GetXMLCurrency(NodePrefix + "/DurchschnittlichePflegekostenStufe1", 0);
                        Kunde.SVAngaben.PflegeStationaer.PflegeGrad3Kosten = GetXMLCurrency(NodePrefix + "/DurchschnittlichePflegekostenStufe2", 0);
                        Kunde.SVAngaben.PflegeStationaer.PflegeGrad4Kosten = GetXMLCurrency(NodePrefix + "/DurchschnittlichePflegekostenStufe3", 0);

                        Kunde.SVAngaben.PflegeStationaer.PflegeGrad2Dauer.Jahre = GetXMLInt(NodePrefix + "/Pflegedauer_Stationär_Stufe1/Jahre", 0);
                        Kunde.SVAngaben.PflegeStationaer.PflegeGrad2Dauer.Monate = GetXMLInt(NodePrefix + "/Pflegedauer_Stationär_Stufe1/Monate", 0);
                        Kunde.SVAngaben.PflegeStationaer.PflegeGrad3Dauer.Jahre = GetXMLInt(NodePrefix + "/Pflegedauer_Stationär_Stufe2/Jahre", 0);
                        Kunde.SVAngaben.PflegeStationaer.PflegeGrad3Dauer.Monate = GetXMLInt(NodePrefix + "/Pflegedauer_Stationär_Stufe2/Monate", 0);
                        Kunde.SVAngaben.PflegeStationaer.PflegeGrad4Dauer.Jahre = GetXMLInt(NodePrefix + "/Pflegedauer_Stationär_Stufe3/Jahre", 0);
                        Kunde.SVAngaben.PflegeStationaer.PflegeGrad4Dauer.Monate = GetXMLInt(NodePrefix + "/Pflegedauer_Stationär_Stufe3/Monate", 0);


                        // Adding 23 makes zz 24 after the increment, which is past the bound of 2,
                        // so a single-person case stops after the client.
                        if (Daten.Fall.AnzahlPersonen <= 1)
                        {
                            zz += 23;
                        }
                        else
                        {
                            // With more than one person, the second pass writes to Partner and
                            // reads from the Ehepartner node. The SVAngaben objects of the partner
                            // must therefore exist.
                            Kunde = Daten.Fall.Partner;
                            NodePrefix = "/Finanzplaner/Fall/Ehepartner/SVAngaben";
                        }
                    }

                    // NodePrefix is reused for the list of other insurances. The value left by the
                    // person loop is overwritten here.
                    NodePrefix = "/Finanzplaner/Fall/SonstigeVersicherungen";
                    int i = -1;
                    // X{i} is paired with the i-th insurance in the loaded list, so this relies on
                    // the list keeping the file order.
                    foreach (var item in Daten.Fall.SonstigeVersicherungen.Liste)
                    {
                        i++;
                        // SL is the relative path of the i-th list entry. Example: the third
                        // insurance gives /Liste/X2.
                        var SL = "/Liste/X" + i.ToString();

                        string NodePrefixSv;

                        // The five old amounts PS0, PS1, PS2, PS3 and PS3HF fill PG1 to PG5 in
                        // that order, with the current amount passed as the fallback. For files
                        // below 1043 the care mapping near the end of the method runs after this
                        // and overwrites grades with any non-zero old value.
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/Stationaer/BetragPS0";
                        // Example: an old stationary BetragPS1 of 500 becomes BetragPG2 500. PS0
                        // is the only old level that maps to PG1.
                        item.Leistungen.Pflege.Stationaer.BetragPG1 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.Stationaer.BetragPG1);
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/Stationaer/BetragPS1";
                        item.Leistungen.Pflege.Stationaer.BetragPG2 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.Stationaer.BetragPG2);
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/Stationaer/BetragPS2";
                        item.Leistungen.Pflege.Stationaer.BetragPG3 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.Stationaer.BetragPG3);
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/Stationaer/BetragPS3";
                        item.Leistungen.Pflege.Stationaer.BetragPG4 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.Stationaer.BetragPG4);
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/Stationaer/BetragPS3HF";
                        item.Leistungen.Pflege.Stationaer.BetragPG5 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.Stationaer.BetragPG5);
                        
                        // The ambulant care-service amounts follow the same PS-to-PG mapping as
                        // the stationary ones above, again with the current amount as fallback.
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/AmbulantPflegedienst/BetragPS0";
                        item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG1 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG1);
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/AmbulantPflegedienst/BetragPS1";
                        item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG2 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG2);
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/AmbulantPflegedienst/BetragPS2";
                        item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG3 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG3);
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/AmbulantPflegedienst/BetragPS3";
                        item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG4 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG4);
                        NodePrefixSv = NodePrefix + SL + "/Leistungen/Pflege/AmbulantPflegedienst/BetragPS3HF";
                        item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG5 = GetXMLCurrency(NodePrefixSv, item.Leistungen.Pflege.AmbulantPflegedienst.BetragPG5);
                    }
                }
            }

            // This step covers versions 1044 to 1054 inclusive. A file whose version could not be
            // read (0) skips it.
            if ((xmlversion > 1043) && (xmlversion <= 1054))
            {
                {
                    // Kunde is set back to the client. The person loop then checks one Betrag node
                    // for each of seventeen named salary optimisations.
                    Kunde = Daten.Fall.Kunde;
                    string NodePrefix = "/Finanzplaner/Fall/Kunde/LohnOptimierungen";
                    // Same two-pass pattern as the care loop: the client first, and the partner
                    // only when AnzahlPersonen is above 1.
                    for (int zz = 0; zz < 2; zz++)
                    {

                        // A salary optimisation whose Betrag node is missing in these versions is
                        // switched off. Optimisations with a saved amount keep their loaded state.
                        if (!xml.node_exists(NodePrefix + "/WarenUndBezingutschein/Betrag"))
                        {
                            // Aktiv is only ever set to false in this step. A present Betrag node
                            // never switches an optimisation on, and it keeps the state read from
                            // the file.
                            Kunde.LohnOptimierungen.WarenUndBezingutschein.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Handykostenzuschuss/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Handykostenzuschuss.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Arbeitskleidung/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Arbeitskleidung.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Werbeflaechenmietvertrag/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Werbeflaechenmietvertrag.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Internetpauschale/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Internetpauschale.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Gesundheitsfuersorge/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Gesundheitsfuersorge.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Essensgutscheine/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Essensgutscheine.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Fahrtkostenzuschuss/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Fahrtkostenzuschuss.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Kinderbetreuungszuschuss/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Kinderbetreuungszuschuss.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Werkzeuggeld/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Werkzeuggeld.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/VerpflegungsmehraufwandSteuerfrei/Betrag"))
                        {
                            Kunde.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/VerpflegungsmehraufwandPauschalSteuer/Betrag"))
                        {
                            Kunde.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/GaragenGeld/Betrag"))
                        {
                            Kunde.LohnOptimierungen.GaragenGeld.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Erholungsbeihilfe/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Erholungsbeihilfe.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Sachzuwendung37b/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Sachzuwendung37b.Aktiv = false;
                        }

                        if (!xml.node_exists(NodePrefix + "/Fehlgeldentschaedigungen/Betrag"))
                        {
                            Kunde.LohnOptimierungen.Fehlgeldentschaedigungen.Aktiv = false;
                        }

                        // The check only asks whether the node exists. A node holding 0 still
                        // counts as present, so the optimisation keeps Aktiv as loaded.
                        if (!xml.node_exists(NodePrefix + "/bKV/Betrag"))
                        {
                            Kunde.LohnOptimierungen.bKV.Aktiv = false;
                        }


                        // As in the other person loops, adding 23 ends the loop after the client
                        // pass for a single-person case.
                        if (Daten.Fall.AnzahlPersonen <= 1)
                        {
                            zz += 23;
                        }
                        else
                        {
                            Kunde = Daten.Fall.Partner;
                            NodePrefix = "/Finanzplaner/Fall/Ehepartner/LohnOptimierungen";
                        }
                    }
                }
            }

            // Moves the Vorsorge company name, special payments, job details, address, bank
            // details, powers of attorney and education of both persons, then reads the client's
            // further salary optimisations. For files at or below 1043 it goes on into the LV-/RV
            // conversion.
            if (xmlversion < 1052)
            {
                string NodePrefix = "/Finanzplaner/Fall/Vorsorgen";
                {
                    // idx starts at -1 and is raised first in the loop body, so the first Vorsorge
                    // is paired with X0.
                    var idx = -1;
                    // Loops over Daten.Fall.Vorsorgen itself rather than its Liste, as most other
                    // loops here do, so the pairing follows the order in which the collection
                    // enumerates.
                    foreach (var VS in Daten.Fall.Vorsorgen)
                    {
                        idx++;

                        // X{idx} in the file is paired with the idx-th Vorsorge, so this relies on
                        // the loaded list keeping the file order. Only entries with a saved
                        // Vertragspartner are touched.
                        if (xml.node_exists(NodePrefix + "/Liste/X" + idx.ToString() + "/Vertragspartner"))
                        {
                            // The old Vertragspartner text becomes the Vorsorge's Gesellschaft.
                            VS.Gesellschaft = GetXMLText(NodePrefix + "/Liste/X" + idx.ToString() + "/Vertragspartner",
                                                   VS.Gesellschaft);
                        }
                    }

                    // Kunde is set back to the client before each person loop, because the loop
                    // before may have left it on the partner.
                    Kunde = Daten.Fall.Kunde;
                    NodePrefix = "/Finanzplaner/Fall/Kunde/Gehaltsangaben";
                    // Unlike the Zusatzangaben loops below, this loop skips the partner pass for a
                    // single-person case.
                    for (int zz = 0; zz < 2; zz++)
                    {
                        // The node names differ per field: Sonderzahlung1Betrag for the amount,
                        // Sonderzahlung1Text for the description and plain Sonderzahlung1 for the
                        // month. Amounts fall back to 0.
                        Kunde.Gehaltsangaben.Sonderzahlung1.Betrag = GetXMLCurrency(
                            NodePrefix + "/Sonderzahlung1Betrag", 0);
                        Kunde.Gehaltsangaben.Sonderzahlung1.Beschreibung = GetXMLText(
                            NodePrefix + "/Sonderzahlung1Text", "");
                        // An empty month text is not converted, and a text the converter rejects
                        // is ignored, so the month keeps its current value.
                        try
                        {
                            var teststring = xml.get_value(NodePrefix + "/Sonderzahlung1");
                            if (!string.IsNullOrEmpty(teststring))
                            {
                                // MonatConverter receives the raw node text. The same converter is
                                // used again for the month of each further optimisation further
                                // below.
                                Kunde.Gehaltsangaben.Sonderzahlung1.SonderzahlungMonat = MonatConverter.Convert(teststring);
                            }
                        }
                        catch
                        {
                        }

                        Kunde.Gehaltsangaben.Sonderzahlung2.Betrag = GetXMLCurrency(
                            NodePrefix + "/Sonderzahlung2Betrag", 0);
                        Kunde.Gehaltsangaben.Sonderzahlung2.Beschreibung = GetXMLText(
                            NodePrefix + "/Sonderzahlung2Text", "");
                        try
                        {
                            var teststring = xml.get_value(NodePrefix + "/Sonderzahlung2");
                            if (!string.IsNullOrEmpty(teststring))
                            {
                                Kunde.Gehaltsangaben.Sonderzahlung2.SonderzahlungMonat = MonatConverter.Convert(teststring);
                            }
                        }
                        catch
                        {
                        }

                        Kunde.Gehaltsangaben.Sonderzahlung3.Betrag = GetXMLCurrency(
                            NodePrefix + "/Sonderzahlung3Betrag", 0);
                        Kunde.Gehaltsangaben.Sonderzahlung3.Beschreibung = GetXMLText(
                            NodePrefix + "/Sonderzahlung3Text", "");
                        try
                        {
                            var teststring = xml.get_value(NodePrefix + "/Sonderzahlung3");
                            if (!string.IsNullOrEmpty(teststring))
                            {
                                Kunde.Gehaltsangaben.Sonderzahlung3.SonderzahlungMonat = MonatConverter.Convert(teststring);
                            }
                        }
                        catch
                        {
                        }

                        // Adding 23 makes zz 24 after the increment, which is past the bound of 2.
                        // The loop therefore ends after the client pass when the case has one
                        // person.
                        if (Daten.Fall.AnzahlPersonen <= 1)
                        {
                            zz += 23;
                        }
                        else
                        {
                            // With two persons the second pass reads the partner's special
                            // payments under the Ehepartner prefix.
                            Kunde = Daten.Fall.Partner;
                            NodePrefix = "/Finanzplaner/Fall/Ehepartner/Gehaltsangaben";
                        }
                    }


                    // In the old file, Zusatzangaben holds job details, bank details, powers of
                    // attorney and education. Each group gets its own loop below, all starting
                    // from this same prefix.
                    Kunde = Daten.Fall.Kunde;
                    NodePrefix = "/Finanzplaner/Fall/Kunde/Zusatzangaben";
                    // Both passes run regardless of AnzahlPersonen, so the partner object must
                    // exist even for one person. The same holds for the Kontaktdaten,
                    // Bankverbindung, Vollmachten and Ausbildung loops below.
                    for (int zz = 0; zz < 2; zz++)
                    {
                        // The dates use new DateTime() as fallback, which equals
                        // DateTime.MinValue. Node names with an umlaut, such as AusgeübterBeruf
                        // and AusgeübtSeit, are looked up with the umlaut as written.
                        Kunde.Zusatzangaben.Berufsangaben.Firmeneintritt = GetXMLDate(NodePrefix + "/Firmeneintritt",
                                                                                      new DateTime());
                        Kunde.Zusatzangaben.Berufsangaben.Personalnummer = GetXMLText(NodePrefix + "/Personalnummer",
                                                                                      "");
                        Kunde.Zusatzangaben.Berufsangaben.ErlernterBeruf = GetXMLText(NodePrefix + "/ErlernterBeruf",
                                                                                      "");
                        Kunde.Zusatzangaben.Berufsangaben.AusgeuebterBeruf = GetXMLText(NodePrefix + "/AusgeübterBeruf",
                                                                                        "");
                        Kunde.Zusatzangaben.Berufsangaben.AusgeuebtSeit = GetXMLDate(NodePrefix + "/AusgeübtSeit",
                                                                                     new DateTime());
                        Kunde.Zusatzangaben.Berufsangaben.Abteilung = GetXMLText(NodePrefix + "/Abteilung", "");

                        Kunde = Daten.Fall.Partner;
                        NodePrefix = "/Finanzplaner/Fall/Ehepartner/Zusatzangaben";
                    }

                    Kunde = Daten.Fall.Kunde;
                    // Only street, postal code and town are taken from the old Kontaktdaten node.
                    NodePrefix = "/Finanzplaner/Fall/Kunde/Kontaktdaten";
                    for (int zz = 0; zz < 2; zz++)
                    {
                        Kunde.Kontaktdaten.Anschrift.Strasse = GetXMLText(NodePrefix + "/Strasse", "");
                        Kunde.Kontaktdaten.Anschrift.PLZ = GetXMLText(NodePrefix + "/PLZ", "");
                        Kunde.Kontaktdaten.Anschrift.Ort = GetXMLText(NodePrefix + "/Ort", "");

                        Kunde = Daten.Fall.Partner;
                        NodePrefix = "/Finanzplaner/Fall/Ehepartner/Kontaktdaten";
                    }

                    Kunde = Daten.Fall.Kunde;
                    NodePrefix = "/Finanzplaner/Fall/Kunde/Zusatzangaben";
                    for (int zz = 0; zz < 2; zz++)
                    {
                        // Bank details are read from the Zusatzangaben node, not from
                        // Kontaktdaten. The node KontoNr becomes the property Kontonummer.
                        Kunde.Zusatzangaben.Bankverbindung.Institut = GetXMLText(NodePrefix + "/Institut", "");
                        Kunde.Zusatzangaben.Bankverbindung.Inhaber = GetXMLText(NodePrefix + "/Inhaber", "");
                        Kunde.Zusatzangaben.Bankverbindung.IBAN = GetXMLText(NodePrefix + "/IBAN", "");
                        Kunde.Zusatzangaben.Bankverbindung.Kontonummer = GetXMLText(NodePrefix + "/KontoNr", "");
                        Kunde.Zusatzangaben.Bankverbindung.BLZ = GetXMLText(NodePrefix + "/BLZ", "");
                        Kunde.Zusatzangaben.Bankverbindung.BIC = GetXMLText(NodePrefix + "/BIC", "");
                        Kunde = Daten.Fall.Partner;
                        NodePrefix = "/Finanzplaner/Fall/Ehepartner/Zusatzangaben";
                    }

                    Kunde = Daten.Fall.Kunde;
                    NodePrefix = "/Finanzplaner/Fall/Kunde/Zusatzangaben";
                    for (int zz = 0; zz < 2; zz++)
                    {
                        // The current value is passed as the fallback, so a missing node is meant
                        // to leave each flag as it is.
                        Kunde.Zusatzangaben.VorhandeneVollmachten.PatientenverfuegungVorhanden = GetXMLBool(
                            NodePrefix + "/PatientenverfuegungVorhanden",
                            Kunde.Zusatzangaben.VorhandeneVollmachten.PatientenverfuegungVorhanden);
                        Kunde.Zusatzangaben.VorhandeneVollmachten.VorsorgevollmachtVorhanden = GetXMLBool(
                            NodePrefix + "/VorsorgevollmachtVorhanden",
                            Kunde.Zusatzangaben.VorhandeneVollmachten.VorsorgevollmachtVorhanden);
                        Kunde.Zusatzangaben.VorhandeneVollmachten.BetreuungsverfuegungVorhanden = GetXMLBool(
                            NodePrefix + "/BetreuungsverfuegungVorhanden",
                            Kunde.Zusatzangaben.VorhandeneVollmachten.BetreuungsverfuegungVorhanden);
                        Kunde.Zusatzangaben.VorhandeneVollmachten.TestamentVorhanden = GetXMLBool(
                            NodePrefix + "/TestamentVorhanden",
                            Kunde.Zusatzangaben.VorhandeneVollmachten.TestamentVorhanden);

                        Kunde = Daten.Fall.Partner;
                        NodePrefix = "/Finanzplaner/Fall/Ehepartner/Zusatzangaben";
                    }

                    Kunde = Daten.Fall.Kunde;
                    NodePrefix = "/Finanzplaner/Fall/Kunde/Zusatzangaben";
                    for (int zz = 0; zz < 2; zz++)
                    {
                        // Empty text is not converted, and a text the converter rejects is
                        // ignored, so the school-leaving level keeps its current value.
                        try
                        {
                            var teststring = xml.get_value(NodePrefix + "/Schulabschluss");
                            if (!string.IsNullOrEmpty(teststring))
                            {
                                // SchulabschlussConverter and AusbildungConverter each get the raw
                                // text of their node after the empty-text guard.
                                Kunde.Zusatzangaben.Ausbildung.Schulabschluss = SchulabschlussConverter.Convert(teststring);
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            var teststring = xml.get_value(NodePrefix + "/Ausbildung");
                            if (!string.IsNullOrEmpty(teststring))
                            {
                                Kunde.Zusatzangaben.Ausbildung.AusbildungsTyp = AusbildungConverter.Convert(teststring);
                            }
                        }
                        catch
                        {
                        }

                        // The two completion flags take their current values as fallback, in the
                        // same way as the powers of attorney above.
                        Kunde.Zusatzangaben.Ausbildung.AbgeschlosseneBerufsausbildung = GetXMLBool(
                            NodePrefix + "/AbgeschlosseneBerufsausbildung",
                            Kunde.Zusatzangaben.Ausbildung.AbgeschlosseneBerufsausbildung);
                        Kunde.Zusatzangaben.Ausbildung.AbgeschlossenesStudium = GetXMLBool(
                            NodePrefix + "/AbgeschlossenesStudium", Kunde.Zusatzangaben.Ausbildung.AbgeschlossenesStudium);


                        // The partner pass always runs here, without the AnzahlPersonen check used
                        // for Gehaltsangaben, so Daten.Fall.Partner must not be null.
                        Kunde = Daten.Fall.Partner;
                        NodePrefix = "/Finanzplaner/Fall/Ehepartner/Zusatzangaben";
                    }

                    {
                        // Reads the further optimisations stored as a numbered list. These are
                        // separate from the seventeen named optimisations handled for files 1044
                        // to 1054.
                        Kunde = Daten.Fall.Kunde;
                        // This prefix lies under Gehaltsangaben, not directly under the person as
                        // the LohnOptimierungen node in the 1044 to 1054 step does.
                        NodePrefix = "/Finanzplaner/Fall/Kunde/Gehaltsangaben/LohnOptimierungen";
                        // The loop runs once, so only the client's further optimisations are read.
                        for (int zz = 0; zz < 1; zz++)
                        {
                            // Up to 20 further optimisations are read, X0 to X19. Indexes without
                            // an Aktiv node are skipped and later ones are still read. Each index
                            // has its own try, so a failing entry is dropped without losing the
                            // rest.
                            for (int i = 0; i < 20; i++)
                            {
                                try
                                {
                                    if (!xml.node_exists(NodePrefix + "/X" + i.ToString() + "/Aktiv"))
                                    {
                                        continue;
                                    }

                                    // Each read below passes the new object's current value as
                                    // fallback, so the fallbacks are the values that new
                                    // LohnOptimierung() sets.
                                    var lo = new LohnOptimierung();

                                    lo.Aktiv = GetXMLBool(NodePrefix + "/X" + i.ToString() + "/Aktiv", lo.Aktiv);
                                    lo.Betrag = GetXMLCurrency(NodePrefix + "/X" + i.ToString() + "/Betrag", lo.Betrag);
                                    lo.Menge = GetXMLInt(NodePrefix + "/X" + i.ToString() + "/Menge", lo.Menge);
                                    lo.Beschreibung = GetXMLText(NodePrefix + "/X" + i.ToString() + "/Beschreibung",
                                                                 lo.Beschreibung);
                                    lo.AusBrutto = GetXMLBool(NodePrefix + "/X" + i.ToString() + "/AusBrutto",
                                                              lo.AusBrutto);
                                    try
                                    {
                                        var teststring = xml.get_value(NodePrefix + "/X" + i.ToString() + "/Steuervorschrift");
                                        // The converter also receives empty text. If it fails, the
                                        // value from new LohnOptimierung() stays.
                                        lo.Steuervorschrift = OptimierungSteuervorschriftConverter.Convert(teststring);
                                    }
                                    catch
                                    {
                                    }

                                    lo.Geldkarte = GetXMLBool(NodePrefix + "/X" + i.ToString() + "/Geldkarte",
                                                              lo.Geldkarte);
                                    lo.Sachbezug = GetXMLBool(NodePrefix + "/X" + i.ToString() + "/Sachbezug",
                                                              lo.Sachbezug);
                                    lo.Entfernung = GetXMLInt(NodePrefix + "/X" + i.ToString() + "/Entfernung",
                                                              lo.Entfernung);
                                    try
                                    {
                                        var teststring = xml.get_value(NodePrefix + "/X" + i.ToString() + "/Monat");
                                        // As with Steuervorschrift, a month that cannot be
                                        // converted leaves the default of the new object.
                                        lo.Monat = MonatConverter.Convert(teststring);
                                    }
                                    catch
                                    {
                                    }

                                    // Kosten and KostenEuro are read as two separate amounts from
                                    // their own nodes.
                                    lo.Kosten = GetXMLCurrency(NodePrefix + "/X" + i.ToString() + "/Kosten", lo.Kosten);
                                    lo.KostenEuro = GetXMLCurrency(NodePrefix + "/X" + i.ToString() + "/KostenEuro",
                                                                   lo.KostenEuro);


                                    // Entries are appended to the existing list, so optimisations
                                    // already loaded stay in it.
                                    Kunde.LohnOptimierungen.WeitereOptimierungen.Add(lo);
                                }
                                catch (Exception ex)
                                {
                                }
                            }

                            Kunde = Daten.Fall.Partner;
                            NodePrefix = "/Finanzplaner/Fall/Ehepartner/Gehaltsangaben/LohnOptimierungen";
                        }


                        // Only files at or below 1043 carry data from the old LV-/RV-analysis
                        // calculator. That data becomes a Vorsorge of the client.
                        if (xmlversion <= 1043)
                        {
                            {
                                // NodePrefix moves to the old LVCheck calculator node. Every read
                                // in this block up to the payment list uses it.
                                NodePrefix = "/Finanzplaner/Einzelrechner/LVCheck";
                                Kunde = Daten.Fall.Kunde;
                                if (xmlversion <= 1043)
                                {
                                    // A fresh Vorsorge collects the old analysis data. Whether it
                                    // is added to the case depends on the version and the amounts
                                    // found.
                                    var vs = new Vorsorge();
                                    if (xmlversion < 1043)
                                    {
                                        // Both amounts fall back to 0, so they also act as markers
                                        // below: a non-zero value means the old calculator held a
                                        // payment of that kind.
                                        Double karteinmal = GetXMLCurrency(NodePrefix + "/Einmalanlage", 0);
                                        Double karte = GetXMLCurrency(NodePrefix + "/Sparrate", 0);
                                        var karte_weise = Finanzplaner.eZahlungsweise.Monat;
                                        // If the Zahlweise text cannot be converted, the payment
                                        // mode stays monthly.
                                        try
                                        {
                                            karte_weise =
                                                ZahlungsweiseConverter.Convert(GetXMLText(NodePrefix + "/Zahlweise", ""));
                                        }
                                        catch
                                        {
                                        }

                                        // The dynamic rate of the saving rate is read as an amount
                                        // and its interval as an integer. Both go only into the
                                        // extra payment built below.
                                        Double karteprozent = GetXMLCurrency(NodePrefix + "/SparrateDynamik", 0);
                                        var karteintervall = GetXMLInt(NodePrefix + "/SparrateDynamikInterval",
                                                                                      0);
                                        // DateTime.Now is the fallback passed for both dates.
                                        DateTime datumein = GetXMLDate(NodePrefix + "/DatumDerEinzahlung", DateTime.Now);
                                        DateTime datumbis = GetXMLDate(NodePrefix + "/BeitragsszahlungBis", DateTime.Now);
                                        // A one-off amount becomes the main payment, with begin
                                        // and end both on the payment date.
                                        if (karteinmal != 0)
                                        {
                                            // Example: an Einmalanlage of 10000 on a given
                                            // DatumDerEinzahlung becomes Betrag 10000 with
                                            // Zahlungsweise Einmal, and begin and end both fall on
                                            // that date.
                                            vs.ZahlungsstromEinzahlungsphase.Betrag = karteinmal;
                                            vs.ZahlungsstromEinzahlungsphase.Zahlungsweise = Finanzplaner.eZahlungsweise.Einmal;
                                            vs.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = datumein;
                                            vs.ZahlungsstromEinzahlungsphase.EndZeitpunkt = datumein;
                                        }
                                        // A regular saving rate becomes an extra payment running
                                        // from the payment date to BeitragsszahlungBis, carrying
                                        // its dynamic rate, interval and payment mode.
                                        if (karte != 0)
                                        {
                                            // Example: a Sparrate of 100 with a SparrateDynamik of
                                            // 2 becomes one ZahlungsstromDetail with Betrag 100
                                            // and Dynamik 2. It runs from DatumDerEinzahlung to
                                            // BeitragsszahlungBis, with the interval and payment
                                            // mode read above.
                                            var zhl = new ZahlungsstromDetail();
                                            zhl.Betrag = karte;
                                            zhl.Dynamik = karteprozent;
                                            zhl.DynamikIntervall = karteintervall;
                                            zhl.Zahlungsweise = karte_weise;
                                            zhl.BeginnZeitpunkt = datumein;
                                            zhl.EndZeitpunkt = datumbis;
                                            // The payment list is created on first use so that the
                                            // Add below has a target.
                                            if (vs.ZahlungsstromEinzahlungsphase.WeitereZahlungen == null)
                                            {
                                                vs.ZahlungsstromEinzahlungsphase.WeitereZahlungen =
                                                    new FpList<ZahlungsstromDetail>();
                                            }
                                            vs.ZahlungsstromEinzahlungsphase.WeitereZahlungen.Add(zhl);
                                        }
                                        // The Vorsorge is added only when a one-off amount or a
                                        // saving rate is non-zero. It is added inactive and with a
                                        // note asking the user to check the inputs.
                                        if ((karte != 0) || (karteinmal != 0))
                                        {
                                            // Vorsorgeart, Zuordnung, Aktiv and Beschreibung are
                                            // set the same way as for a file of version 1043
                                            // further below.
                                            vs.Vorsorgeart = Finanzplaner.eVorsorgeart.LebensversicherungKapitalgebunden;
                                            vs.Zuordnung =  Finanzplaner.eZuordnung.Kunde;
                                            vs.Aktiv = false;
                                            vs.Beschreibung =
                                                "Achtung, dies eine automatisch generierte Vorsorge auf Basis alter Eingaben im Rechenmodul LV-/RV-Analyse. Bitte prüfen Sie die Eingaben";
                                            Daten.Fall.Vorsorgen.Liste.Add(vs); 
                                        }
                                    }


                                    // For files below 1043 vs may already sit in Vorsorgen.Liste
                                    // at this point. The list holds the same object, not a copy,
                                    // so every assignment below still reaches the added Vorsorge.
                                    vs.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = GetXMLDate(NodePrefix + "/DatumDerAuszahlung",
                                                                              vs.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt);

                                    // Reads the same DatumDerEinzahlung node as datumein above,
                                    // this time with the begin date already on vs as fallback.
                                    vs.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = GetXMLDate(NodePrefix + "/DatumDerEinzahlung",
                                                                              vs.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt);

                                    vs.RueckkaufswertDatum = GetXMLDate(NodePrefix + "/DatumRueckkaufwert",
                                                                            vs.RueckkaufswertDatum);

                                    // Company name, company address and contract number come from
                                    // old calculator nodes of the same names.
                                    vs.Gesellschaft = GetXMLText(NodePrefix + "/Gesellschaft",
                                                                            vs.Gesellschaft);

                                    vs.GesellschaftAnschrift = GetXMLText(NodePrefix + "/GesellschaftAnschrift",
                                                                            vs.GesellschaftAnschrift);
                                    
                                    vs.Vertragsnummer = GetXMLText(NodePrefix + "/Vertragsnummer",
                                                                            vs.Vertragsnummer);

                                    // Rueckkaufswert sits on the Vorsorge itself, while the
                                    // after-tax value read next belongs to LVRVAnalyseVorgaben.
                                    vs.Rueckkaufswert = GetXMLCurrency(NodePrefix + "/Rueckkaufswert",
                                                                         vs.Rueckkaufswert);

                                    vs.LVRVAnalyseVorgaben.RueckkaufswertNachSteuern = GetXMLCurrency(NodePrefix + "/RueckkaufswertNachSteuern",
                                                                        vs.LVRVAnalyseVorgaben.RueckkaufswertNachSteuern);

                                    // The analysis settings are read one by one, each with the
                                    // current value on the fresh Vorsorge as fallback.
                                    vs.LVRVAnalyseVorgaben.BerechneRente = GetXMLBool(NodePrefix + "/BerechneRente",
                                                                    vs.LVRVAnalyseVorgaben.BerechneRente);

                                    vs.LVRVAnalyseVorgaben.ProduktMitGarantieverzinsung = GetXMLBool(NodePrefix + "/ProduktMitGarantieverzinsung",
                                                                    vs.LVRVAnalyseVorgaben.ProduktMitGarantieverzinsung);

                                    vs.LVRVAnalyseVorgaben.Steuersatz = GetXMLCurrency(NodePrefix + "/Steuersatz",
                                                                        vs.LVRVAnalyseVorgaben.Steuersatz);

                                    vs.LVRVAnalyseVorgaben.zvE = GetXMLCurrency(NodePrefix + "/zvE",
                                                                        vs.LVRVAnalyseVorgaben.zvE);

                                    vs.LVRVAnalyseVorgaben.Inflationsrate = GetXMLCurrency(NodePrefix + "/Inflationsrate",
                                                                            vs.LVRVAnalyseVorgaben.Inflationsrate);
                                    // If the count text cannot be converted, AnzahlEingaben keeps
                                    // its current value. The same holds for each Steuern and
                                    // RentenTyp conversion in the four variants below.
                                    try
                                    {

                                        var teststring = GetXMLText(NodePrefix + "/AnzahlEingaben", "");
                                        // AnzahlConverter gets the text with no empty-text guard,
                                        // so an empty node is passed to it as an empty string.
                                        vs.LVRVAnalyseVorgaben.AnzahlEingaben = AnzahlConverter.Convert(teststring);

                                    }
                                    catch
                                    {
                                    }

                                    // The expander states and the flags for variants 1 and 3 are
                                    // carried over as booleans with the current values as
                                    // fallback.
                                    vs.LVRVAnalyseVorgaben.ZeigeBerechnungPerHeute = GetXMLBool(NodePrefix + "/ZeigeBerechnungPerHeute",
                                                                                   vs.LVRVAnalyseVorgaben.ZeigeBerechnungPerHeute);
                                    vs.LVRVAnalyseVorgaben.BerechneVariante1 = GetXMLBool(NodePrefix + "/BerechneVariante1",
                                                                                   vs.LVRVAnalyseVorgaben.BerechneVariante1);
                                    vs.LVRVAnalyseVorgaben.BerechneVariante3 = GetXMLBool(NodePrefix + "/BerechneVariante3",
                                                                                   vs.LVRVAnalyseVorgaben.BerechneVariante3);
                                    vs.LVRVAnalyseVorgaben.Expander1 = GetXMLBool(NodePrefix + "/Expander1",
                                                                                   vs.LVRVAnalyseVorgaben.Expander1);
                                    vs.LVRVAnalyseVorgaben.Expander2 = GetXMLBool(NodePrefix + "/Expander2",
                                                                                   vs.LVRVAnalyseVorgaben.Expander2);
                                    vs.LVRVAnalyseVorgaben.Expander3 = GetXMLBool(NodePrefix + "/Expander3",
                                                                                   vs.LVRVAnalyseVorgaben.Expander3);
                                    vs.LVRVAnalyseVorgaben.VorgabeZVE = GetXMLBool(NodePrefix + "/VorgabeZVE",
                                                                                   vs.LVRVAnalyseVorgaben.VorgabeZVE);


                                    {
                                        try
                                        {
                                            // Each of the four variants is read with the same
                                            // seven fields. Steuern and RentenTyp go through
                                            // converters. Ablaufleistung,
                                            // AblaufleistungBeitragsfreistellung,
                                            // BeitragWeiterhinDynamisch, RenteLaufzeit and
                                            // Beschreibung are read directly.
                                            var teststring = GetXMLText(NodePrefix + "/Variante1/Steuern", "");
                                            // The tax type goes to Variante1.Steuern.Steuern, one
                                            // level below the variant's Steuern object.
                                            vs.LVRVAnalyseVorgaben.Variante1.Steuern.Steuern = SteuerartConverter.Convert(teststring);
                                        }
                                        catch
                                        {
                                        }

                                        try
                                        {
                                            var teststring = GetXMLText(NodePrefix + "/Variante1/RentenTyp", "");
                                            vs.LVRVAnalyseVorgaben.Variante1.RentenTyp = LVAnalyseRentenTypConverter.Convert(teststring);
                                        }
                                        catch
                                        {
                                        }

                                        vs.LVRVAnalyseVorgaben.Variante1.Ablaufleistung = GetXMLCurrency(NodePrefix + "/Variante1/Ablaufleistung",
                                                                                           vs.LVRVAnalyseVorgaben.Variante1.Ablaufleistung);
                                        vs.LVRVAnalyseVorgaben.Variante1.AblaufleistungBeitragsfreistellung = GetXMLCurrency(NodePrefix + "/Variante1/AblaufleistungBeitragsfreistellung",
                                                                                                           vs.LVRVAnalyseVorgaben.Variante1.AblaufleistungBeitragsfreistellung);
                                        vs.LVRVAnalyseVorgaben.Variante1.BeitragWeiterhinDynamisch = GetXMLBool(NodePrefix + "/Variante1/BeitragWeiterhinDynamisch",
                                                                                                           vs.LVRVAnalyseVorgaben.Variante1.BeitragWeiterhinDynamisch);
                                        vs.LVRVAnalyseVorgaben.Variante1.RenteLaufzeit = GetXMLInt(NodePrefix + "/Variante1/RenteLaufzeit",
                                                                                           vs.LVRVAnalyseVorgaben.Variante1.RenteLaufzeit);
                                        vs.LVRVAnalyseVorgaben.Variante1.Beschreibung = GetXMLText(NodePrefix + "/Variante1/Beschreibung",
                                                                                          vs.LVRVAnalyseVorgaben.Variante1.Beschreibung);
                                    }

                                    {
                                        try
                                        {
                                            // Variant 2 repeats the seven fields of variant 1
                                            // under its own node, Variante2.
                                            var teststring = GetXMLText(NodePrefix + "/Variante2/Steuern", "");
                                            vs.LVRVAnalyseVorgaben.Variante2.Steuern.Steuern = SteuerartConverter.Convert(teststring);
                                        }
                                        catch
                                        {
                                        }

                                        try
                                        {
                                            var teststring = GetXMLText(NodePrefix + "/Variante2/RentenTyp", "");
                                            vs.LVRVAnalyseVorgaben.Variante2.RentenTyp = LVAnalyseRentenTypConverter.Convert(teststring);
                                        }
                                        catch
                                        {
                                        }

                                        vs.LVRVAnalyseVorgaben.Variante2.Ablaufleistung = GetXMLCurrency(NodePrefix + "/Variante2/Ablaufleistung",
                                                                                           vs.LVRVAnalyseVorgaben.Variante2.Ablaufleistung);
                                        vs.LVRVAnalyseVorgaben.Variante2.AblaufleistungBeitragsfreistellung = GetXMLCurrency(NodePrefix + "/Variante2/AblaufleistungBeitragsfreistellung",
                                                                                           vs.LVRVAnalyseVorgaben.Variante2.AblaufleistungBeitragsfreistellung);
                                        vs.LVRVAnalyseVorgaben.Variante2.BeitragWeiterhinDynamisch = GetXMLBool(NodePrefix + "/Variante2/BeitragWeiterhinDynamisch",
                                                                                           vs.LVRVAnalyseVorgaben.Variante2.BeitragWeiterhinDynamisch);
                                        vs.LVRVAnalyseVorgaben.Variante2.RenteLaufzeit = GetXMLInt(NodePrefix + "/Variante2/RenteLaufzeit",
                                                                                           vs.LVRVAnalyseVorgaben.Variante2.RenteLaufzeit);
                                        vs.LVRVAnalyseVorgaben.Variante2.Beschreibung = GetXMLText(NodePrefix + "/Variante2/Beschreibung",
                                                                                          vs.LVRVAnalyseVorgaben.Variante2.Beschreibung);
                                    }

                                    {
                                        try
                                        {
                                            // Variant 3 repeats the same fields under Variante3,
                                            // with each converter step again in its own try.
                                            var teststring = GetXMLText(NodePrefix + "/Variante3/Steuern", "");
                                            vs.LVRVAnalyseVorgaben.Variante3.Steuern.Steuern = SteuerartConverter.Convert(teststring);
                                        }
                                        catch
                                        {
                                        }

                                        try
                                        {
                                            var teststring = GetXMLText(NodePrefix + "/Variante3/RentenTyp", "");
                                            vs.LVRVAnalyseVorgaben.Variante3.RentenTyp = LVAnalyseRentenTypConverter.Convert(teststring);
                                        }
                                        catch
                                        {
                                        }

                                        vs.LVRVAnalyseVorgaben.Variante3.Ablaufleistung = GetXMLCurrency(NodePrefix + "/Variante3/Ablaufleistung",
                                                                                           vs.LVRVAnalyseVorgaben.Variante3.Ablaufleistung);
                                        vs.LVRVAnalyseVorgaben.Variante3.AblaufleistungBeitragsfreistellung = GetXMLCurrency(NodePrefix + "/Variante3/AblaufleistungBeitragsfreistellung",
                                                                                           vs.LVRVAnalyseVorgaben.Variante3.AblaufleistungBeitragsfreistellung);
                                        vs.LVRVAnalyseVorgaben.Variante3.BeitragWeiterhinDynamisch = GetXMLBool(NodePrefix + "/Variante3/BeitragWeiterhinDynamisch",
                                                                                           vs.LVRVAnalyseVorgaben.Variante3.BeitragWeiterhinDynamisch);
                                        vs.LVRVAnalyseVorgaben.Variante3.RenteLaufzeit = GetXMLInt(NodePrefix + "/Variante3/RenteLaufzeit",
                                                                                           vs.LVRVAnalyseVorgaben.Variante3.RenteLaufzeit);
                                        vs.LVRVAnalyseVorgaben.Variante3.Beschreibung = GetXMLText(NodePrefix + "/Variante3/Beschreibung",
                                                                                          vs.LVRVAnalyseVorgaben.Variante3.Beschreibung);
                                    }

                                    {
                                        try
                                        {
                                            // Variant 4 is the last of the four and uses the same
                                            // layout under Variante4.
                                            var teststring = GetXMLText(NodePrefix + "/Variante4/Steuern", "");
                                            vs.LVRVAnalyseVorgaben.Variante4.Steuern.Steuern = SteuerartConverter.Convert(teststring);
                                        }
                                        catch
                                        {
                                        }

                                        try
                                        {
                                            var teststring = GetXMLText(NodePrefix + "/Variante4/RentenTyp", "");
                                            vs.LVRVAnalyseVorgaben.Variante4.RentenTyp = LVAnalyseRentenTypConverter.Convert(teststring);
                                        }
                                        catch
                                        {
                                        }

                                        vs.LVRVAnalyseVorgaben.Variante4.Ablaufleistung = GetXMLCurrency(NodePrefix + "/Variante4/Ablaufleistung",
                                                                                           vs.LVRVAnalyseVorgaben.Variante4.Ablaufleistung);
                                        vs.LVRVAnalyseVorgaben.Variante4.AblaufleistungBeitragsfreistellung = GetXMLCurrency(NodePrefix + "/Variante4/AblaufleistungBeitragsfreistellung",
                                                                                           vs.LVRVAnalyseVorgaben.Variante4.AblaufleistungBeitragsfreistellung);
                                        vs.LVRVAnalyseVorgaben.Variante4.BeitragWeiterhinDynamisch = GetXMLBool(NodePrefix + "/Variante4/BeitragWeiterhinDynamisch",
                                                                                           vs.LVRVAnalyseVorgaben.Variante4.BeitragWeiterhinDynamisch);
                                        vs.LVRVAnalyseVorgaben.Variante4.RenteLaufzeit = GetXMLInt(NodePrefix + "/Variante4/RenteLaufzeit",
                                                                                           vs.LVRVAnalyseVorgaben.Variante4.RenteLaufzeit);
                                        vs.LVRVAnalyseVorgaben.Variante4.Beschreibung = GetXMLText(NodePrefix + "/Variante4/Beschreibung",
                                                                                          vs.LVRVAnalyseVorgaben.Variante4.Beschreibung);

                                    }

                                    // From here NodePrefix points at the old payment list of
                                    // LVCheck. Its entries are added to WeitereZahlungen of vs.
                                    NodePrefix = "/Finanzplaner/Einzelrechner/LVCheck/Zahlungen";
                                    // DarfVolleLaufzeit turns true on the first payment with a
                                    // non-zero Betrag and never goes back to false.
                                    Boolean DarfVolleLaufzeit = false;
                                    // At most 50 entries are read, X0 to X49.
                                    for (int i = 0; i < 50; i++)
                                    {
                                        // Files below 1043 have no payment list. Setting i to 100
                                        // leaves the loop on its first turn. Only files of version
                                        // 1043 read X0 to X49.
                                        if (xmlversion < 1043)
                                        {
                                            i = 100;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // An index without an Aktiv node is skipped, not
                                                // taken as the end. Each index has its own try, so a
                                                // failing payment is dropped while the others are
                                                // still read.
                                                if (!xml.node_exists(NodePrefix + "/X" + i.ToString() + "/Aktiv"))
                                                {
                                                    continue;
                                                }
                                                // Each payment is built on a new
                                                // ZahlungsstromDetail, and its own values are the
                                                // fallbacks passed to the reads below.
                                                var zhl = new ZahlungsstromDetail();

                                                zhl.Aktiv = GetXMLBool(NodePrefix + "/X" + i.ToString() + "/Aktiv", zhl.Aktiv);
                                                zhl.Betrag = GetXMLCurrency(NodePrefix + "/X" + i.ToString() + "/Betrag", zhl.Betrag);
                                                // Any read payment with a non-zero amount allows the
                                                // Vorsorge to be added after the loop.
                                                if (zhl.Betrag != 0)
                                                {
                                                    DarfVolleLaufzeit = true;
                                                }

                                                // Von and Bis of the old entry become
                                                // BeginnZeitpunkt and EndZeitpunkt.
                                                zhl.BeginnZeitpunkt = GetXMLDate(NodePrefix + "/X" + i.ToString() + "/Von", zhl.BeginnZeitpunkt);
                                                zhl.EndZeitpunkt = GetXMLDate(NodePrefix + "/X" + i.ToString() + "/Bis", zhl.EndZeitpunkt);

                                                zhl.Dynamik = GetXMLCurrency(NodePrefix + "/X" + i.ToString() + "/Dynamik", zhl.Dynamik);
                                                zhl.DynamikIntervall = GetXMLInt(NodePrefix + "/X" + i.ToString() + "/DynamikIntervall",
                                                                            zhl.DynamikIntervall);
                                                try
                                                {
                                                    var teststring = GetXMLText(NodePrefix + "/X" + i.ToString() + "/Zahlungsweise", "");
                                                    // When the converter rejects the Zahlungsweise text,
                                                    // the value of the new ZahlungsstromDetail stays,
                                                    // and the entry is still added.
                                                    zhl.Zahlungsweise = ZahlungsweiseConverter.Convert(teststring);
                                                }
                                                catch
                                                {
                                                }

                                                // Entries are added in index order, so gaps in the
                                                // file's numbering close up in the list. Example:
                                                // X0, X2 and X5 become the first three payments.
                                                vs.ZahlungsstromEinzahlungsphase.WeitereZahlungen.Add(zhl);
                                            }
                                            catch (Exception ex)
                                            {

                                            }
                                        }
                                    }
                                    // For 1043 the Vorsorge is added only if at least one payment
                                    // had a non-zero amount. Otherwise vs, with all the analysis
                                    // settings read into it, is not added to the case.
                                    if ((DarfVolleLaufzeit) && (xmlversion == 1043))
                                    {
                                        vs.Vorsorgeart = Finanzplaner.eVorsorgeart.LebensversicherungKapitalgebunden;
                                        vs.Zuordnung =  Finanzplaner.eZuordnung.Kunde;
                                        vs.Aktiv = false;
                                        vs.Beschreibung =
                                            "Achtung, dies eine automatisch generierte Vorsorge auf Basis alter Eingaben im Rechenmodul LV-/RV-Analyse. Bitte prüfen Sie die Eingaben";
                                        Daten.Fall.Vorsorgen.Liste.Add(vs);
                                    }



                                }
                                if (xmlversion == 1043)
                                {
                                    // For a file of version exactly 1043 the method ends here. The
                                    // employer address, contract date, bAV, accident, BU and
                                    // care-level steps below therefore run only for files below
                                    // 1043. Anything added after this point is skipped for 1043 as
                                    // well.
                                    return;
                                }

                                // From here on the method runs only for files below 1043. Kunde
                                // still holds the client set at the start of the LVCheck block, so
                                // the first pass reads the client.
                                NodePrefix = "/Finanzplaner/Fall/Kunde";

                                // Both passes run without checking AnzahlPersonen, so
                                // Daten.Fall.Partner must not be null here, even for a
                                // single-person case.
                                for (int zz = 0; zz < 2; zz++)
                                {
                                    // The employer's street, postal code and town are read from
                                    // Zusatzangaben/Arbeitgeberangaben, with the current value
                                    // passed as fallback.
                                    Kunde.Zusatzangaben.Arbeitgeberangaben.Anschrift.Strasse = GetXMLText(NodePrefix + "/Zusatzangaben/Arbeitgeberangaben/Strasse", Kunde.Zusatzangaben.Arbeitgeberangaben.Anschrift.Strasse);
                                    Kunde.Zusatzangaben.Arbeitgeberangaben.Anschrift.PLZ = GetXMLText(NodePrefix + "/Zusatzangaben/Arbeitgeberangaben/PLZ", Kunde.Zusatzangaben.Arbeitgeberangaben.Anschrift.PLZ);
                                    Kunde.Zusatzangaben.Arbeitgeberangaben.Anschrift.Ort = GetXMLText(NodePrefix + "/Zusatzangaben/Arbeitgeberangaben/Ort", Kunde.Zusatzangaben.Arbeitgeberangaben.Anschrift.Ort);

                                    Kunde = Daten.Fall.Partner;
                                    NodePrefix = "/Finanzplaner/Fall/Ehepartner";
                                }
                                // Kunde was left on the partner by the loop above and is reset so
                                // that the first pass again reads the client.
                                Kunde = Daten.Fall.Kunde;
                                NodePrefix = "/Finanzplaner/Fall/Kunde";
                                for (int zz = 0; zz < 2; zz++)
                                {
                                    // The date is taken from the old LohnOptimierungen node only
                                    // while IsMinValue() holds for it. A contract date that
                                    // already came from the current format is kept.
                                    if (Kunde.Zusatzangaben.DatumArbeitsvertrag.IsMinValue())
                                    {
                                        Kunde.Zusatzangaben.DatumArbeitsvertrag = GetXMLDate(NodePrefix + "/LohnOptimierungen/BeginnArbeitsverhaeltnis", DateTime.MinValue);
                                    }

                                    Kunde = Daten.Fall.Partner;
                                    NodePrefix = "/Finanzplaner/Fall/Ehepartner";
                                }


                                // zugeordnet records which person the new Vorsorgen and insurances
                                // belong to. It starts on the client and is changed by the loops
                                // below.
                                Finanzplaner.eZuordnung zugeordnet = Finanzplaner.eZuordnung.Kunde;
                                // vorsorgen refers to the case's own collection, so every Vorsorge
                                // added through it below lands in the case.
                                var vorsorgen = Daten.Fall.Vorsorgen;
                                {
                                    // ow is the client's LohnOptimierungen, the target of the old
                                    // bAVAngaben allowance fields.
                                    var ow = Daten.Fall.Kunde.LohnOptimierungen;
                                    NodePrefix = "/Finanzplaner/Fall/Kunde/bAVAngaben";
                                    // The body runs once, so only the client's bAVAngaben reach
                                    // the client's LohnOptimierungen.
                                    for (int zz = 0; zz < 1; zz++)
                                    {
                                        Boolean IsWarenBenzinZahlungKorrekt = false;
                                        // setOptMenge is a closure over
                                        // IsWarenBenzinZahlungKorrekt. Each call, from
                                        // GetXMLCurrencyWithOptMenge or from the travel-allowance
                                        // check below, sets that local to true.
                                        Action setOptMenge = () => { IsWarenBenzinZahlungKorrekt = true; };
                                        // GetXMLCurrencyWithOptMenge returns 0, not the current
                                        // amount, when the node is missing. The node_exists check
                                        // that follows then also switches the optimisation off.
                                        // The same pair of steps repeats for each allowance below.
                                        ow.WarenUndBezingutschein.Betrag = GetXMLCurrencyWithOptMenge(NodePrefix + "/WarenBenzingutscheine", ow.WarenUndBezingutschein.Betrag, setOptMenge);
                                        if (!xml.node_exists(NodePrefix + "/WarenBenzingutscheine"))
                                        {
                                            ow.WarenUndBezingutschein.Aktiv = false;
                                        }
                                        // Employer costs are read only for a non-zero amount, so
                                        // Kosten keeps its value when the old file saved no
                                        // voucher amount.
                                        if (ow.WarenUndBezingutschein.Betrag != 0)
                                        {
                                            ow.WarenUndBezingutschein.Kosten = GetXMLCurrency(NodePrefix + "/WarenBenzingutscheineKostenAG", ow.WarenUndBezingutschein.Kosten);
                                        }
                                        // The old node Telefonkostenzuschuss feeds the current
                                        // Handykostenzuschuss.
                                        ow.Handykostenzuschuss.Betrag = GetXMLCurrencyWithOptMenge(NodePrefix + "/Telefonkostenzuschuss", ow.Handykostenzuschuss.Betrag, setOptMenge);
                                        if (!xml.node_exists(NodePrefix + "/Telefonkostenzuschuss"))
                                        {
                                            ow.Handykostenzuschuss.Aktiv = false;
                                        }
                                        ow.Internetpauschale.Betrag = GetXMLCurrencyWithOptMenge(NodePrefix + "/Internetpauschale", ow.Internetpauschale.Betrag, setOptMenge);
                                        if (!xml.node_exists(NodePrefix + "/Internetpauschale"))
                                        {
                                            ow.Internetpauschale.Aktiv = false;
                                        }
                                        ow.Werbeflaechenmietvertrag.Betrag = GetXMLCurrencyWithOptMenge(NodePrefix + "/Werbeflaechenmietvertrag", ow.Werbeflaechenmietvertrag.Betrag, setOptMenge);
                                        if (!xml.node_exists(NodePrefix + "/Werbeflaechenmietvertrag"))
                                        {
                                            ow.Werbeflaechenmietvertrag.Aktiv = false;
                                        }
                                        ow.Kinderbetreuungszuschuss.Betrag = GetXMLCurrencyWithOptMenge(NodePrefix + "/Kinderbetreuungszuschuss", ow.Kinderbetreuungszuschuss.Betrag, setOptMenge);
                                        if (!xml.node_exists(NodePrefix + "/Kinderbetreuungszuschuss"))
                                        {
                                            ow.Kinderbetreuungszuschuss.Aktiv = false;
                                        }


                                        // Arbeitskleidung and Gesundheitsfuersorge use the same
                                        // name in the old node and in the current property.
                                        ow.Arbeitskleidung.Betrag = GetXMLCurrencyWithOptMenge(NodePrefix + "/Arbeitskleidung", ow.Arbeitskleidung.Betrag, setOptMenge);
                                        if (!xml.node_exists(NodePrefix + "/Arbeitskleidung"))
                                        {
                                            ow.Arbeitskleidung.Aktiv = false;
                                        }
                                        ow.Gesundheitsfuersorge.Betrag = GetXMLCurrencyWithOptMenge(NodePrefix + "/Gesundheitsfuersorge", ow.Gesundheitsfuersorge.Betrag, setOptMenge);
                                        if (!xml.node_exists(NodePrefix + "/Gesundheitsfuersorge"))
                                        {
                                            ow.Gesundheitsfuersorge.Aktiv = false;
                                        }
                                        // The meal voucher amount comes from the node
                                        // EssensgutscheinBetrag, whose name differs from the
                                        // property Essensgutscheine.
                                        ow.Essensgutscheine.Betrag = GetXMLCurrencyWithOptMenge(NodePrefix + "/EssensgutscheinBetrag", ow.Essensgutscheine.Betrag, setOptMenge);
                                        if (!xml.node_exists(NodePrefix + "/EssensgutscheinBetrag"))
                                        {
                                            ow.Essensgutscheine.Aktiv = false;
                                        }
                                        // As with the vouchers, employer costs and the voucher
                                        // count for Essensgutscheine are read only when an amount
                                        // exists.
                                        if (ow.Essensgutscheine.Betrag != 0)
                                        {
                                            ow.Essensgutscheine.Kosten = GetXMLCurrency(NodePrefix + "/VerpflegungszuschussKostenAG", ow.Essensgutscheine.Kosten);
                                            ow.Essensgutscheine.Menge = GetXMLInt(NodePrefix + "/EssensgutscheineAnzahl", ow.Essensgutscheine.Menge);
                                        }
                                        ow.Fahrtkostenzuschuss.Menge = GetXMLInt(NodePrefix + "/FahrtkostenzuschussTage", ow.Essensgutscheine.Menge);
                                        // The travel allowance has no amount node. Whether the
                                        // days node FahrtkostenzuschussTage exists decides if it
                                        // stays active.
                                        if (!xml.node_exists(NodePrefix + "/FahrtkostenzuschussTage"))
                                        {
                                            ow.Fahrtkostenzuschuss.Aktiv = false;
                                        }
                                        ow.Fahrtkostenzuschuss.Entfernung = GetXMLInt(NodePrefix + "/FahrtkostenzuschussKM", ow.Fahrtkostenzuschuss.Entfernung);
                                        // For the travel allowance, setOptMenge fires only when
                                        // both the distance and the number of days are non-zero.
                                        if (ow.Fahrtkostenzuschuss.Entfernung != 0)
                                        {
                                            if (ow.Fahrtkostenzuschuss.Menge != 0)
                                            {
                                                setOptMenge();
                                            }
                                        }

                                        // The start date, the employer's fee costs and the two
                                        // mode flags belong to the optimisations as a whole, not
                                        // to a single allowance.
                                        ow.BeginnDerOptimierung = GetXMLDate(NodePrefix + "/BeginnDerOptimierung", ow.BeginnDerOptimierung);
                                        ow.HonorarKostenAG = GetXMLCurrency(NodePrefix + "/HonorarKostenAG", ow.HonorarKostenAG);
                                        ow.ausBruttoAktiv = GetXMLBool(NodePrefix + "/ausBruttoAktiv", ow.ausBruttoAktiv);
                                        ow.onTopAktiv = GetXMLBool(NodePrefix + "/onTopAktiv", ow.onTopAktiv);

                                        ow = Daten.Fall.Partner.LohnOptimierungen;
                                        NodePrefix = "/Finanzplaner/Fall/Ehepartner/bAVAngaben";
                                    }
                                    NodePrefix = "/Finanzplaner/Fall/Kunde/Gehaltsangaben/Durchfuehrungswege";
                                    // The body runs once, so only the client's Durchfuehrungswege
                                    // are read, and zugeordnet is Kunde for every Vorsorge created
                                    // in that pass.
                                    for (int zz = 0; zz < 1; zz++)
                                    {
                                        for (int i = 0; i < 20; i++)
                                        {
                                            try
                                            {
                                                // An index without an Aktiv node is skipped, not
                                                // taken as the end, so the saved list may have gaps.
                                                // Only X0 to X19 are ever read.
                                                if (!xml.node_exists(NodePrefix + "/X" + i.ToString() + "/Aktiv"))
                                                {
                                                    continue;
                                                }
                                                // The Durchfuehrungsweg only holds the values read
                                                // from the file. What reaches the case is a Vorsorge
                                                // built from it below.
                                                var vsg = new Durchfuehrungsweg();
                                                vsg.Aktiv = GetXMLBool(NodePrefix + "/X" + i.ToString() + "/Aktiv", vsg.Aktiv);
                                                vsg.BeitragAN = GetXMLCurrency(NodePrefix + "/X" + i.ToString() + "/BeitragAN", vsg.BeitragAN);
                                                vsg.BeitragAG = GetXMLCurrency(NodePrefix + "/X" + i.ToString() + "/BeitragAG", vsg.BeitragAG);
                                                var teststring = xml.get_value(NodePrefix + "/X" + i.ToString() + "/DurchfuehrungswegbAV");
                                                // If the converter throws, the catch below drops
                                                // this entry only and the loop goes on with the next
                                                // index.
                                                vsg.DurchfuehrungswegbAV = DurchführungswegConverter.Convert(teststring);

                                                // toVorsorgeart maps the bAV route to the
                                                // Vorsorgeart that both the duplicate search and the
                                                // new Vorsorge use.
                                                Finanzplaner.eVorsorgeart vorsorgeart = vsg.DurchfuehrungswegbAV.toVorsorgeart();


                                                Boolean isVorsorgehandelt = false;
                                                // An entry counts as already present only when a
                                                // Vorsorge matches it in Aktiv, Zuordnung,
                                                // Vorsorgeart, Betrag and BetragAG. The amounts are
                                                // compared with exact double equality. Example: two
                                                // file entries of the same Durchfuehrungsweg, both
                                                // active with BeitragAN 100 and BeitragAG 50, yield
                                                // one Vorsorge, because the second matches the one
                                                // just added for the first. A BeitragAN of 100.01
                                                // would add a second Vorsorge.
                                                for (int j = 0; j < vorsorgen.Liste.Count; j++)
                                                {
                                                    if (vorsorgen.Liste[j].Aktiv == vsg.Aktiv)
                                                    {
                                                        if (vorsorgen.Liste[j].Zuordnung == zugeordnet)
                                                        {
                                                            if (vorsorgen.Liste[j].Vorsorgeart == vorsorgeart)
                                                            {
                                                                if (vorsorgen.Liste[j].ZahlungsstromEinzahlungsphase.Betrag == vsg.BeitragAN)
                                                                {
                                                                    if (vorsorgen.Liste[j].ZahlungsstromEinzahlungsphase.BetragAG == vsg.BeitragAG)
                                                                    {
                                                                        isVorsorgehandelt = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // Without a match, a new Vorsorge takes the employee
                                                // contribution as Betrag and the employer
                                                // contribution as BetragAG.
                                                if (!isVorsorgehandelt)
                                                {
                                                    // The nested initializer sets Betrag and BetragAG on
                                                    // the ZahlungsstromEinzahlungsphase object the
                                                    // constructor created, without assigning a new one.
                                                    var NewItem = new Vorsorge(Daten.Fall, true) 
                                                    {
                                                        Aktiv = vsg.Aktiv,
                                                        Vorsorgeart = vorsorgeart,
                                                        Zuordnung = zugeordnet,
                                                        ZahlungsstromEinzahlungsphase =
                                                        {
                                                            Betrag = vsg.BeitragAN,
                                                            BetragAG = vsg.BeitragAG
                                                        }
                                                    };
                                                    vorsorgen.Liste.Add(NewItem);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                        }

                                        NodePrefix = "/Finanzplaner/Fall/Ehepartner/Gehaltsangaben/Durchfuehrungswege";
                                        zugeordnet = Finanzplaner.eZuordnung.Partner;
                                    }
                                }

                                // The Durchfuehrungswege loop leaves zugeordnet set to Partner. It
                                // must be reset here, or the accident insurances below would be
                                // assigned to the partner.
                                zugeordnet = Finanzplaner.eZuordnung.Kunde;
                                Kunde = Daten.Fall.Kunde;

                                {
                                    //SVAngaben
                                    zugeordnet = Finanzplaner.eZuordnung.Kunde;
                                    Kunde = Daten.Fall.Kunde;

                                    NodePrefix = "/Finanzplaner/Fall/Kunde/SVAngaben";
                                    // The body runs once, so only the client's old accident field
                                    // is read.
                                    for (int zz = 0; zz < 1; zz++)
                                    {
                                        double vorhUnfall = 0;
                                        vorhUnfall = GetXMLCurrency(NodePrefix + "/vorhandeneUnfallversicherung", vorhUnfall);
                                        // A non-zero amount from the old single field becomes a
                                        // new active accident insurance with 24-hour cover and
                                        // that amount as UnfallRente. Zero creates nothing.
                                        if (vorhUnfall != 0)
                                        {
                                            // The new insurance gets Daten.Fall in its constructor
                                            // and is appended, so accident insurances already in
                                            // the list are not changed.
                                            var NewItem = new SonstigeVersicherung(Daten.Fall);
                                            NewItem.Aktiv = true;
                                            NewItem.Zuordnung = zugeordnet;
                                            NewItem.Versicherungssparte = Finanzplaner.eVersicherungssparte.Unfallversicherung;
                                            NewItem.Leistungen.Unfall.UnfallRente = vorhUnfall;
                                            NewItem.Leistungen.Unfall.Abdeckung = Finanzplaner.eUnfallAbdeckung.Deckung24Stunden;
                                            Daten.Fall.SonstigeVersicherungen.Liste.Add(NewItem);
                                        }
                                        zugeordnet = Finanzplaner.eZuordnung.Partner;
                                        Kunde = Daten.Fall.Partner;
                                        NodePrefix = "/Finanzplaner/Fall/Ehepartner/SVAngaben";
                                    }
                                    NodePrefix = "/Finanzplaner/Fall/Kunde/SVAngaben/Unfallversicherungen";
                                    // The single-field accident step above ends with zugeordnet
                                    // and Kunde on the partner. Both are reset so that the list of
                                    // old accident insurances is read from the client and assigned
                                    // to the client.
                                    zugeordnet = Finanzplaner.eZuordnung.Kunde;
                                    Kunde = Daten.Fall.Kunde;
                                    {
                                        // Each old accident entry of the client becomes a separate
                                        // new insurance. No check is made for an equal insurance
                                        // already in SonstigeVersicherungen.
                                        for (int i = 0; i < Kunde.SVAngaben.Unfallversicherungen.Count; i++)
                                        {
                                            var NewItem = new SonstigeVersicherung(Daten.Fall);
                                            NewItem.Aktiv = true;
                                            NewItem.Zuordnung = zugeordnet;
                                            NewItem.Versicherungssparte = Finanzplaner.eVersicherungssparte.Unfallversicherung;
                                            // The description is copied from the old entry, and
                                            // the other cover values come with the deep copy of
                                            // that entry.
                                            NewItem.Beschreibung = Kunde.SVAngaben.Unfallversicherungen[i].Beschreibung;
                                            // The new insurance gets the result of DeepCopy rather
                                            // than the old entry object itself.
                                            NewItem.Leistungen.Unfall = Kunde.SVAngaben.Unfallversicherungen[i].DeepCopy();
                                            Daten.Fall.SonstigeVersicherungen.Liste.Add(NewItem);
                                        }
                                    }
                                }

                                // zugeordnet and Kunde are reset again because the accident step
                                // leaves them pointing to the partner.
                                zugeordnet = Finanzplaner.eZuordnung.Kunde;
                                Kunde = Daten.Fall.Kunde;
                                // Only the client's Rentenangaben are used for the disability
                                // pensions, and zugeordnet is Kunde for both searches below.
                                NodePrefix = "/Finanzplaner/Fall/Kunde/Rentenangaben";
                                // Both amounts start at 0, which is also their fallback in the
                                // reads below.
                                double schicht1bu = 0;
                                double schicht2bu = 0;
                                // The body runs once, so only the client's Rentenangaben are read.
                                for (int zz = 0; zz < 1; zz++)
                                {
                                    // Example: a VorhandeneSchicht1BU of 800 with no active client
                                    // BasisRente gives a new BasisRente whose Rente and
                                    // GarantieRente are both 800.
                                    schicht1bu = GetXMLCurrency(NodePrefix + "/VorhandeneSchicht1BU", schicht1bu);
                                    schicht2bu = GetXMLCurrency(NodePrefix + "/VorhandeneBetrieblicheBU", schicht2bu);
                                    var schicht3bu = GetXMLCurrency(NodePrefix + "/VorhandenePrivateBU", schicht1bu);
                                    // The Schicht 1 amount goes to the first active client
                                    // Vorsorge of type BasisRente and overwrites its Rente and
                                    // GarantieRente. Only when there is none is a new active
                                    // BasisRente created for the amount.
                                    if (schicht1bu != 0)
                                    {
                                        // i of -1 means no match. The search stops at the first
                                        // matching index, so with two active client BasisRenten
                                        // only the earlier one is changed.
                                        int i = -1;
                                        for (int j = 0; j < vorsorgen.Liste.Count; j++)
                                        {
                                            if (vorsorgen.Liste[j].Aktiv)
                                            {
                                                if (vorsorgen.Liste[j].Zuordnung == zugeordnet)
                                                {
                                                    if (vorsorgen.Liste[j].Vorsorgeart == Finanzplaner.eVorsorgeart.BasisRente)
                                                    {
                                                        i = j;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        if (i == -1)
                                        {
                                            var NewItem = new Vorsorge(Daten.Fall, true);
                                            NewItem.Aktiv = true;
                                            NewItem.Vorsorgeart = Finanzplaner.eVorsorgeart.BasisRente;
                                            NewItem.Zuordnung = zugeordnet;
                                            NewItem.Beschreibung = "Übernahme Beitrag aus BU Schicht 1";
                                            NewItem.LeistungenEUBU.Rente = schicht1bu;
                                            NewItem.LeistungenEUBU.GarantieRente = schicht1bu;
                                            vorsorgen.Liste.Add(NewItem);
                                        }
                                        else
                                        {
                                            vorsorgen.Liste[i].LeistungenEUBU.Rente = schicht1bu;
                                            vorsorgen.Liste[i].LeistungenEUBU.GarantieRente = schicht1bu;
                                        }
                                    }
                                    // The Schicht 2 amount goes to the first active client
                                    // Vorsorge of one of the occupational types listed below. When
                                    // none matches, a new item is created with its own
                                    // description. Schicht 1 runs first and may add a BasisRente,
                                    // which this search does not consider, so both amounts never
                                    // land on the same existing Vorsorge.
                                    if (schicht2bu != 0)
                                    {
                                        int i = -1;
                                        for (int j = 0; j < vorsorgen.Liste.Count; j++)
                                        {
                                            var v = vorsorgen.Liste[j];
                                            if (v.Aktiv)
                                            {
                                                if (v.Zuordnung == zugeordnet)
                                                {
                                                    // Eight occupational types count as a match, and the
                                                    // search takes them in list order.
                                                    if ((v.Vorsorgeart == eVorsorgeart.DirektversicherungNach363) ||
                                                        (v.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AN_PSt) ||
                                                        (v.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AG_PSt) ||
                                                        (v.Vorsorgeart == eVorsorgeart.Pensionsfonds) ||
                                                        (v.Vorsorgeart == eVorsorgeart.Pensionskasse) ||
                                                        (v.Vorsorgeart == eVorsorgeart.Pensionszusage) ||
                                                        (v.Vorsorgeart == eVorsorgeart.Direktzusage) ||
                                                        (v.Vorsorgeart == eVorsorgeart.UKasse))
                                                    {
                                                        i = j;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        if (i == -1)
                                        {
                                            var NewItem = new Vorsorge(Daten.Fall, true);
                                            NewItem.Aktiv = true;
                                            // A new item uses DirektversicherungNach363, one of
                                            // the eight types the search above accepts.
                                            NewItem.Vorsorgeart = Finanzplaner.eVorsorgeart.DirektversicherungNach363;
                                            NewItem.Zuordnung = zugeordnet;
                                            NewItem.Beschreibung = "Übernahme Beitrag aus BU Schicht 2";
                                            NewItem.LeistungenEUBU.Rente = schicht2bu;
                                            NewItem.LeistungenEUBU.GarantieRente = schicht2bu;
                                            vorsorgen.Liste.Add(NewItem);
                                        }
                                        else
                                        {
                                            vorsorgen.Liste[i].LeistungenEUBU.Rente = schicht2bu;
                                            vorsorgen.Liste[i].LeistungenEUBU.GarantieRente = schicht2bu;
                                        }
                                    }
                                    zugeordnet = Finanzplaner.eZuordnung.Partner;
                                    Kunde = Daten.Fall.Partner;
                                    NodePrefix = "/Finanzplaner/Fall/Ehepartner/SVAngaben";
                                }
                                
                                // Maps the old care amounts and percentages of every other
                                // insurance, read once more under the Liste prefix, onto the
                                // current grades.
                                NodePrefix = "/Finanzplaner/Fall/SonstigeVersicherungen/Liste";
                                // At most 50 insurances are handled, X0 to X49.
                                for (int i = 0; i < 50; i++)
                                {
                                    try
                                    {
                                        // X{i} in the file is paired with Liste[i], so this relies
                                        // on the loaded list keeping the file order. The loop
                                        // stops at the end of the loaded list even if the file has
                                        // more X nodes.
                                        if (Daten.Fall.SonstigeVersicherungen.Liste.Count < i + 1)
                                        {
                                            break;
                                        }

                                        var Leistungen_TO_BE_CHANGED = Daten.Fall.SonstigeVersicherungen.Liste[i].Leistungen.Pflege;

                                        // lST holds six amount names, three ambulant and three
                                        // inpatient, followed by four percentage names with two
                                        // levels each.
                                        List<string> lST = new List<string>();
                                        lST.Add("LeistungAmbulantStufe1");
                                        lST.Add("LeistungAmbulantStufe2");
                                        lST.Add("LeistungAmbulantStufe3");
                                        lST.Add("LeistungStationaerStufe1");
                                        lST.Add("LeistungStationaerStufe2");
                                        lST.Add("LeistungStationaerStufe3");
                                        lST.Add("ProzentAmbulantStufe1");
                                        lST.Add("ProzentAmbulantStufe2");
                                        lST.Add("ProzentStationaerStufe1");
                                        lST.Add("ProzentStationaerStufe2");
                                        // NextItem is raised before the read, so the first name
                                        // has position 1 and meets case 1.
                                        int NextItem = 0;
                                        foreach (string item in lST)
                                        {
                                            string value = item;
                                            NextItem++;

                                            double feld = GetXMLCurrency(NodePrefix + "/X" + i.ToString() + "/Leistungen/Pflege/" + value, 0);
                                            // A value of zero counts as not entered and leaves the
                                            // current amount as it is. Values written earlier in
                                            // this method, such as by the care step for files
                                            // below 1056, therefore survive unless the old node
                                            // holds a non-zero number.
                                            if (feld != 0)
                                            {
                                                // NextItem is the 1-based position of the name in
                                                // lST, so every case number is tied to the list
                                                // order above. Inserting, removing or reordering a
                                                // name in lST shifts the mapping of every name after
                                                // it. The old three levels move one grade up: Stufe1
                                                // goes to PG2, Stufe2 to PG3, and Stufe3 fills both
                                                // PG4 and PG5.
                                                switch (NextItem)
                                                {
                                                    // No case writes PG1. PG1 keeps any value that the
                                                    // care step for files below 1056 set from PS0.
                                                    case 1:
                                                        Leistungen_TO_BE_CHANGED.AmbulantPflegedienst.BetragPG2 = feld;
                                                        break;
                                                    case 2:
                                                        Leistungen_TO_BE_CHANGED.AmbulantPflegedienst.BetragPG3 = feld;
                                                        break;
                                                    // Example: a non-zero LeistungAmbulantStufe3 of 1200
                                                    // sets both AmbulantPflegedienst.BetragPG4 and
                                                    // BetragPG5 to 1200.
                                                    case 3:
                                                        Leistungen_TO_BE_CHANGED.AmbulantPflegedienst.BetragPG4 = feld;
                                                        Leistungen_TO_BE_CHANGED.AmbulantPflegedienst.BetragPG5 = feld;
                                                        break;
                                                    case 4:
                                                        Leistungen_TO_BE_CHANGED.Stationaer.BetragPG2 = feld;
                                                        break;
                                                    case 5:
                                                        Leistungen_TO_BE_CHANGED.Stationaer.BetragPG3 = feld;
                                                        break;
                                                    case 6:
                                                        Leistungen_TO_BE_CHANGED.Stationaer.BetragPG4 = feld;
                                                        Leistungen_TO_BE_CHANGED.Stationaer.BetragPG5 = feld;
                                                        break;
                                                    // ProzentAmbulantStufe1, the seventh name, goes to
                                                    // AmbulantPflegedienst.ProzentPG2.
                                                    case 7:
                                                        Leistungen_TO_BE_CHANGED.AmbulantPflegedienst.ProzentPG2 = feld;
                                                        break;
                                                    case 8:
                                                        // The old Stufe2 percentage fills PG3, PG4 and PG5
                                                        // alike, because the old file holds no percentages
                                                        // for a third level (see lST).
                                                        Leistungen_TO_BE_CHANGED.AmbulantPflegedienst.ProzentPG3 = feld;
                                                        Leistungen_TO_BE_CHANGED.AmbulantPflegedienst.ProzentPG4 = feld;
                                                        Leistungen_TO_BE_CHANGED.AmbulantPflegedienst.ProzentPG5 = feld;
                                                        break;
                                                    // ProzentStationaerStufe1, the ninth name, goes to
                                                    // Stationaer.ProzentPG2.
                                                    case 9:
                                                        Leistungen_TO_BE_CHANGED.Stationaer.ProzentPG2 = feld;
                                                        break;
                                                    case 10:
                                                        Leistungen_TO_BE_CHANGED.Stationaer.ProzentPG3 = feld;
                                                        Leistungen_TO_BE_CHANGED.Stationaer.ProzentPG4 = feld;
                                                        Leistungen_TO_BE_CHANGED.Stationaer.ProzentPG5 = feld;
                                                        break;
                                                    // With the ten names of lST, NextItem runs only from
                                                    // 1 to 10, so default is not reached.
                                                    default:
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any exception for one entry pushes i beyond the limit of
                                        // 50, so the loop ends. The remaining insurances in the
                                        // list keep their values untouched.
                                        i = 4711;
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
    }
}
