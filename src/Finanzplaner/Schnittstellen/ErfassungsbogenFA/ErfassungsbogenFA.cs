/*
 * Moves data both ways between the case object reached through xmlData.Eingaben.Fall and a PDF
 * form whose keys spell out property paths, with list entries keyed as
 * "ListPath__Field_SlotNumber", e.g. "Ziele_Liste__Ersatzinvestition_1801". Export takes the keys
 * from the template bytes and drops those that do not apply to the case. It turns every other key
 * into a dotted path, serializes the value found there and hands all (key, text) pairs to
 * ITextSharp.FillFields, filling list slots from list items in fixed category blocks through the
 * two InsertListCount overloads. Import reads the key/value pairs and appends one of three fixed
 * default tables, chosen by which keys the form contains. It then sets scalar values by path and
 * builds one new list element per slot, which either updates a matching existing element or is
 * passed on to the list path. GetListNumbers supplies slot numbers in both directions, and Import
 * ends by running four update methods on the case and xmlData in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;

using System.IO;
using System.Text.RegularExpressions;
using Finanzplaner.Finanzierungsrechner;

namespace Finanzplaner.Schnittstellen.ErfassungsbogenFA
{
    /// <summary>
    /// Import/Export für den Zalvimex Erfassungsbogen
    /// </summary>
    public class ErfassungsbogenFA
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ErfassungsbogenFA()
        {

        }

        /// <summary>
        /// Import des Zalvimex-Erfassungsbogens aus der Datei
        /// </summary>
        /// <param name="xmlData"></param>
        /// <param name="filename"></param>
        public void Import(XmlData xmlData, string filename)
        {
            // Reads the whole file into memory and delegates to the byte-array overload, which
            // does all the work; errors from File.ReadAllBytes, such as a missing file, reach the
            // caller before the case is touched.
            Import(xmlData, File.ReadAllBytes(filename));
        }

        /// <summary>
        /// Export des Zalvimex-Erfassungsbogens aus der XMLDatei
        /// </summary>
        /// <param name="xmlData"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public byte[] Export(XmlData xmlData, string filename)
        {
            // The file is the form template: its bytes are read and passed to the byte-array
            // overload, and the filled form comes back only as the returned array; nothing is
            // written to disk here.
            return Export(xmlData, File.ReadAllBytes(filename));
        }

        /// <summary>
        /// Export des Zalvimex-Erfassungsbogens aus der XMLDatei
        /// </summary>
        /// <param name="xmlData"></param>
        /// <param name="bytesPDF"></param>
        /// <returns></returns>
        public byte[] Export(XmlData xmlData, byte[] bytesPDF)
        {
            // Every read and write in Export goes through fall, including the partner address
            // blanking just below, which runs before any key is processed so that all later
            // property reads already see the blanked values.
            var fall = xmlData.Eingaben.Fall;

            // The partner address is blanked only when the customer's contact data does not flag a
            // separate partner address, and only if every link from Partner down to Anschrift is
            // non-null; the nested ifs stop at the first null. Postal code, city, street, country
            // and house number become empty strings and Bundesland becomes keineAngabe, so the
            // partner address keys read blanked values from here on.
            if (!fall.Kunde.Kontaktdaten.AbweichendeAnschriftPartner)
                if (fall.Partner != null)
                    if (fall.Partner.Kontaktdaten != null)
                        if (fall.Partner.Kontaktdaten.Anschrift != null)
                        {
                            var an = fall.Partner.Kontaktdaten.Anschrift;
                            an.PLZ = "";
                            an.Ort = "";
                            an.Strasse = "";
                            an.Land = "";
                            an.Hausnummer = "";
                            an.Bundesland = eBundesland.keineAngabe;
                            an.Land = "";
                        }


            // Collects (PDF key, text) pairs in the order they are produced; only pairs that end
            // up in this list are handed to FillFields at the end, so a key skipped below is not
            // passed to FillFields at all.
            var values = new List<(string, string)>();

            // Only the key side of each pair read from the template is used; the template's own
            // values play no part in export. Keys containing "UndefinedInExcel" are removed before
            // any mapping, so they are never looked up on the case.
            var keys = ITextSharp.GetKeyValueList(bytesPDF).Select(x => x.First).ToList();
            keys.RemoveAll((x) => x.Contains("UndefinedInExcel"));

            // With a single person every partner key is dropped, in both spellings: with a leading
            // underscore ("_Partner_...") and without. The underscore form would otherwise reach
            // the mapping below, which strips the leading dot it turns into, and resolve to the
            // same Partner path.
            if (fall.AnzahlPersonen == 1)  // Partner
            {
                keys.RemoveAll((x) => x.StartsWith("_Partner_"));
                keys.RemoveAll((x) => x.StartsWith("Partner_"));
            }

            // Lohnfortzahlungsdauer keys for customer and partner are exported only when the
            // matching LohnfortzahlungsdauerVorgeben flag is set; otherwise the keys are removed
            // and the field gets no value from export. The partner check runs whatever
            // AnzahlPersonen is.
            if (!fall.Kunde.SVAngaben.LohnfortzahlungsdauerVorgeben)
                keys.RemoveAll((x) => x.StartsWith("Kunde_SVAngaben_Lohnfortzahlungsdauer"));
            if (!fall.Partner.SVAngaben.LohnfortzahlungsdauerVorgeben)
                keys.RemoveAll((x) => x.StartsWith("Partner_SVAngaben_Lohnfortzahlungsdauer"));

            // For privately insured persons the GKV Zusatzbeitrag keys are removed, so that
            // contribution is not written even if the case still holds a value for it. The partner
            // check is made only for two persons, since for one person all partner keys are
            // already gone.
            if (fall.Kunde.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Privat)
            {
                keys.RemoveAll((x) => x.StartsWith("Kunde_Krankenversicherung_GKV_Zusatzbeitrag")); // Wird aus irgendetwas gefüttert aber ist bei nur PKV nicht im PDF 
            }

            if (fall.AnzahlPersonen == 2)  // Partner
            {
                if (fall.Partner.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Privat)
                {
                    keys.RemoveAll((x) => x.StartsWith("Partner_Krankenversicherung_GKV_Zusatzbeitrag")); // Wird aus irgendetwas gefüttert aber ist bei nur PKV nicht im PDF 
                }
            }


            // Scalar keys are those without a double underscore; the loop works on a snapshot of
            // the filtered list. Each key becomes a dotted property path: every underscore turns
            // into a dot and a leading dot is removed. Property names that contain underscores are
            // then restored, e.g. "Kunde_Krankenversicherung_GKV_Zusatzbeitrag" becomes
            // "Kunde.Krankenversicherung.GKV.Zusatzbeitrag" and then
            // "Kunde.Krankenversicherung.GKV_Zusatzbeitrag".
            foreach (var key in keys.Where(x => !x.Contains("__")).ToList())
            {
                var skey = key.Replace("_", ".");
                if (skey.StartsWith("."))
                {
                    skey = skey.Substring(1);
                }
                // Each of these restorations undoes the dot that the blanket replacement put
                // inside a property name. They are plain substring replacements, so a new property
                // with an underscore in its name needs its own rule here and in the matching rules
                // of Import, or its dotted path will name the property split in two.
                if (skey.Contains(".Dauer.der.Sollzinsbindung"))
                {
                    skey = skey.Replace("Dauer.der.Sollzinsbindung", "Dauer_der_Sollzinsbindung");
                }
                if (skey.Contains("PKV."))
                {
                    skey = skey.Replace("PKV.", "PKV_");
                }
                if (skey.Contains("GKV."))
                {
                    skey = skey.Replace("GKV.", "GKV_");
                }
                if (skey.Contains("VWL."))
                {
                    skey = skey.Replace("VWL.", "VWL_");
                }
                if (skey.Contains("Neuwert.des.Hausrats"))
                {
                    skey = skey.Replace("Neuwert.des.Hausrats", "Neuwert_des_Hausrats");
                }

                if (skey.Contains("Steuerklasse.IV.Faktor"))
                {
                    skey = skey.Replace("Steuerklasse.IV.Faktor", "Steuerklasse_IV_Faktor");
                }

                // The value at the dotted path is serialized to text. Booleans are then mapped to
                // the form's checkbox states, "true" to "Yes" and "false" to "Off"; every other
                // text passes through unchanged.
                var tmp = XMlWriterReader.Serialize(ReflectionHelper.GetProperty(fall, skey), true);
                if (tmp == "true")
                {
                    tmp = "Yes";//stamm
                }
                else if (tmp == "false")
                {
                    tmp = "Off";//stamm
                }
                if (!string.IsNullOrEmpty(tmp))
                {
                    // Empty text and placeholder values are not written: "--", "0", the default
                    // DateTime in either of its two text forms, and "unbekannt" in any letter
                    // case. A false value is still written, because it was mapped to "Off" before
                    // this check.
                    if (tmp != "--" && tmp != "0" && tmp != "0001-01-01" && tmp != "01.01.0001" && tmp.ToLower() != "unbekannt")
                    {
                        // For the liability-risk keys, "keine Angabe" is turned into "Nein" when
                        // the case states BesondereTaetigkeitenVorhanden as Nein; with any other
                        // answer the text stays as serialized. The list branch further down
                        // applies the same rule.
                        if (skey.Contains("HaftungsrisikoAusTaetigkeitUndEhrenamt")) //HaftungsrisikoAusTaetigkeitUndEhrenamtThema_bekannt
                            if (fall.FinanzanalyseNormEingaben.BesondereTaetigkeitenVorhanden == eJaNeinUnbekannt.Nein)
                            {
                                if (tmp == "keine Angabe") { tmp = "Nein"; }
                            }

                        // The street value is written together with the house number after a
                        // space: street "Hauptstrasse" with house number "12" gives "Hauptstrasse
                        // 12". A null house number leaves the street alone, while an empty one
                        // adds a trailing space. The comparison uses the original key with
                        // underscores, not the dotted path.
                        if (key=="Kunde_Kontaktdaten_Anschrift_Strasse")
                        {
                            if(fall.Kunde.Kontaktdaten.Anschrift.Hausnummer != null)
                                tmp = tmp + " " + fall.Kunde.Kontaktdaten.Anschrift.Hausnummer;
                        }
                        else if (key == "Partner_Kontaktdaten_Anschrift_Strasse")
                        {
                            if (fall.Partner!=null)
                            {
                                if (fall.Partner.Kontaktdaten.Anschrift.Hausnummer != null)
                                    tmp = tmp + " " + fall.Partner.Kontaktdaten.Anschrift.Hausnummer;
                            }
                        }

                        // The original key, not the dotted path, is stored, since FillFields is
                        // given the keys exactly as they were read from the template.
                        values.Add((key, tmp));
                    }
                }
            }

            // Jetzt die Listen

            var filteredkeys = (keys.Where(x => x.Contains("__")).ToList());

            // names collects the distinct list prefixes, the part before the first double
            // underscore, in order of first appearance: "Ziele_Liste__Ersatzinvestition_1801" and
            // "Ziele_Liste__Ersatzinvestition_1802" both give "Ziele_Liste", which is kept once.
            var names = new List<string>();

            foreach (var filteredkey in filteredkeys)
            {
                var skey = filteredkey.Split(new[] { "__" }, StringSplitOptions.None)[0];
                if (!names.Contains(skey))
                {
                    names.Add(skey);
                }
            }

            foreach (var name in names)
            {
                // Each prefix is processed as one list, "Ziele_Liste" becoming the path
                // "Ziele.Liste". skeys takes every list key that contains the prefix anywhere as a
                // substring, so it is a contains match rather than a starts-with match.
                var skey = name.Replace("_", ".");

                var skeys = filteredkeys.Where((x) => x.Contains(name)).ToList();

                // The list object is read from the case by path. A list whose ToString text is
                // empty is skipped entirely, which leaves all its slot keys out of values.
                var val = ReflectionHelper.GetProperty(fall, skey);

                if (val.ToString() == "")
                {
                    continue;
                }

                // Count and, in the generic branch, the Item indexer are read through reflection
                // on the runtime type, so this part works for any list type exposing those members
                // without knowing its element type.
                var genericTypeDefinition = val.GetType();

                var count = Convert.ToInt32(genericTypeDefinition.GetProperty("Count").GetValue(val, null));

                // Sorting fixes the slot order: GetListNumbers returns slot numbers in order of
                // first appearance in this sorted list, and each listofarrays entry holds the keys
                // of one slot. Unlike Import, the numbers are not sorted numerically afterwards,
                // so slot order follows the sorted key strings; for numbers of equal length, such
                // as 1801 to 1807, string and numeric order agree.
                skeys.Sort();
                var listofarrays = new List<List<string>>();
                var freq = GetListNumbers(skeys);

                foreach (var num in freq)
                {
                    // The pattern anchors the number right after an underscore at the end of the
                    // key, so slot 1 matches "..._1" but not "..._11". listofarrays ends up with
                    // one list of field keys per slot, in slot order.
                    var varnames = skeys.Where((x) => Regex.IsMatch(x, $".*_{num}$")).ToList();
                    if (varnames.Count == 0)
                    {
                        continue;
                    }

                    listofarrays.Add(varnames);
                }



                // neededcount is the running total of slots already assigned to category blocks.
                // The special branches below fill lv so that position i in lv is the item for the
                // i-th slot, with null for slots that stay empty.
                var neededcount = 0;

                // Wir müssen sonderbehandlungen für Vermögenswerte und immobilien machen

                if (name.Contains("Vermoegenswerte"))
                {
                    // Assets are spread over fixed blocks: the first 9 slots for vehicles, the
                    // next 4 for animals, then 6 for whatever is left. Example with 2 vehicles, 1
                    // animal and 3 other assets: the vehicles take slots 0 and 1 and slots 2 to 8
                    // become null, the animal takes slot 9 with 10 to 12 null, and the others take
                    // 13 to 15 with 16 to 18 null, 19 entries in all.
                    neededcount = 0;
                    var lv = new List<VermoegensWert>();

                    var list = (val as List<VermoegensWert>).ToList();
                    lv.AddRange(list.Where((x) => x.isFahrzeug()));
                    InsertListCount(9, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.isTier()));
                    InsertListCount(4, lv, list, ref neededcount);

                    // Because InsertListCount removes placed items from list, this adds only what
                    // no earlier block took, including vehicles or animals beyond their block
                    // size; a tenth vehicle, for example, lands in this remainder block.
                    lv.AddRange((list));
                    InsertListCount(6, lv, list, ref neededcount);

                    // lv now has exactly 19 entries; if the form has fewer slots, the later
                    // entries are cut off, and if it has more, the extra slots get no value.
                    InsertListCount(lv, listofarrays, values);
                }
                else if (name.Contains("Immobilien"))
                {
                    // Properties are split by ownership: all that are not rented take the first 3
                    // slots and rented ones the next 2, 5 slots in all. Since both groups are
                    // taken from the full list and there is no remainder block, a fourth owned or
                    // third rented property is not exported.
                    neededcount = 0;
                    var lv = new List<Immobilie>();
                    var list = (val as List<Immobilie>).ToList();
                    var ohneMiete = list.Where((x) => x.Eigentumsverhaeltnis != eEigentumsverhaeltnis.Miete).ToList();
                    var miete = list.Where((x) => x.Eigentumsverhaeltnis == eEigentumsverhaeltnis.Miete).ToList();
                    lv.AddRange(ohneMiete);
                    InsertListCount(3, lv, list, ref neededcount);

                    lv.AddRange(miete);
                    InsertListCount(2, lv, list, ref neededcount);

                    InsertListCount(lv, listofarrays, values);
                }
                else if (name.Contains("Ziele"))
                {
                    // Goals take 7 slots for those with Ersatzinvestition set, followed by 7 for
                    // all others. As the second filter runs on list after placed items are
                    // removed, an item is exported at most once, and an eighth goal of either kind
                    // is left out.
                    neededcount = 0;
                    var lv = new List<Ziel>();
                    var list = (val as List<Ziel>).ToList();
                    lv.AddRange(list.Where((x) => x.Ersatzinvestition));
                    InsertListCount(7, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => !x.Ersatzinvestition));
                    InsertListCount(7, lv, list, ref neededcount);

                    InsertListCount(lv, listofarrays, values);
                }
                else if (name.Contains("Vorsorgen"))
                {
                    // Provisions fill six consecutive blocks of 6, 4, 2, 2, 2 and 6 slots, 22 in
                    // all, chosen by isGeldanlage, isGesetzlicheAltersvorsorge, BasisRente, isBAV,
                    // RiesterRentePrivat and isLVRV in that order. A placed item is removed from
                    // list, so one that matches several checks appears only in the first of them,
                    // and items matching none are not exported.
                    neededcount = 0;
                    var lv = new List<Vorsorge>();
                    var list = (val as List<Vorsorge>).ToList();

                    lv.AddRange(list.Where((x) => VorsorgeartConverter.isGeldanlage(x.Vorsorgeart)));
                    InsertListCount(6, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => VorsorgeartConverter.isGesetzlicheAltersvorsorge(x.Vorsorgeart)));
                    InsertListCount(4, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Vorsorgeart == eVorsorgeart.BasisRente));
                    InsertListCount(2, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => VorsorgeartConverter.isBAV(x.Vorsorgeart)));
                    InsertListCount(2, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Vorsorgeart == eVorsorgeart.RiesterRentePrivat || x.Vorsorgeart == eVorsorgeart.RiesterRentePrivat));
                    InsertListCount(2, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => VorsorgeartConverter.isLVRV(x.Vorsorgeart)));
                    InsertListCount(6, lv, list, ref neededcount);

                    InsertListCount(lv, listofarrays, values);
                }
                else if (name.Contains("SonstigeVersicherungen"))
                {
                    // Other insurances fill 21 blocks, one per pair of lines below, with the
                    // Sparte compared by enum or by the two converter checks; the block sizes add
                    // up to 35 slots. A placed item is removed from list, so one matching both
                    // isPflegeOhnePflicht and isEnumPrivateKV goes only into the Pflege block, and
                    // items of a Sparte without a block are not exported.
                    neededcount = 0;
                    var lv = new List<SonstigeVersicherung>();
                    var list = (val as List<SonstigeVersicherung>).ToList();

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Feuerrohbauversicherung));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Bauleistungsversicherung));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Wohngebaeudeversicherung));
                    InsertListCount(3, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Hausrat));
                    InsertListCount(3, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Rechtsschutzversicherung));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.PrivatHaftpflicht));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.TierhalterHaftpflicht));
                    InsertListCount(3, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.HausGrundHP));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.GewaesserschadenHaftplficht));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Betreiberhaftpflicht));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.BauherrenHP));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.DienstHP));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.DundO_Versicherung));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Berufsunfaehigkeit));
                    InsertListCount(2, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.RisikoLebensversicherung));
                    InsertListCount(2, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Grundfaehigkeit));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.DreadDisease));
                    InsertListCount(1, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Auslandsreise));
                    InsertListCount(2, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => x.Versicherungssparte == eVersicherungssparte.Unfallversicherung));
                    InsertListCount(2, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => VersicherungsspartenConverter.isPflegeOhnePflicht(x.Versicherungssparte)));
                    InsertListCount(2, lv, list, ref neededcount);

                    lv.AddRange(list.Where((x) => VersicherungsspartenConverter.isEnumPrivateKV(x.Versicherungssparte)));
                    InsertListCount(4, lv, list, ref neededcount);

                    InsertListCount(lv, listofarrays, values);
                }
                else
                {
                    // Lists without a special rule map slot i directly to element i in
                    // listofarrays order; the loop stops at the list's Count, and elements beyond
                    // the number of slots are not exported.
                    for (var i = 0; i < listofarrays.Count; i++)
                    {
                        if (i >= count)
                        {
                             break;
                        }
                        var varnames = listofarrays[i];

                        var prop = genericTypeDefinition.GetProperty("Item");

                        object[] args = { i };
                        var item = prop.GetValue(val, args);

                        foreach (var varname in varnames)
                        {
                            var s = varname;

                            // The field name is the part after the double underscore with the
                            // trailing slot number removed and underscores turned into dots:
                            // "Immobilien_Liste__Eigentumsverhaeltnis_1201" yields
                            // "Eigentumsverhaeltnis", read from the current element. Unlike the
                            // scalar path, no underscore names are restored here.
                            var feldname = varname.Split(new[] { "__" }, StringSplitOptions.None)[1];

                            if (Regex.IsMatch(feldname, ".*_\\d+$"))
                            {
                                var pattern = "(.*)(_\\d+)$";
                                feldname = Regex.Replace(feldname, pattern, "$1");
                            }

                            var tmpname = feldname.Replace("_", ".");

                            if (s == "" || s == "0")
                            {
                                if (!tmpname.Contains("AnteilEigennutzung"))
                                {
                                    continue;
                                }
                            }

                            var value = XMlWriterReader.Serialize(ReflectionHelper.GetProperty(item, tmpname), true);
                            // The same placeholder values as for scalar keys are skipped, except
                            // AnteilEigennutzung, which is written even when empty or "0" so a
                            // zero share of own use still reaches the form.
                            if (string.IsNullOrEmpty(value) || value == "--" || value == "0" || value == "0001-01-01" || value == "01.01.0001" || value.ToLower() == "unbekannt")
                            {
                                if (!tmpname.Contains("AnteilEigennutzung"))
                                {
                                    continue;
                                }
                            }

                            if (tmpname.Contains("HaftungsrisikoAusTaetigkeitUndEhrenamt"))
                                if (fall.FinanzanalyseNormEingaben.BesondereTaetigkeitenVorhanden == eJaNeinUnbekannt.Nein)
                                {
                                    if (value == "keine Angabe") { value = "Nein"; }
                                }

                            // List values are written exactly as serialized; the "Yes"/"Off"
                            // mapping used for scalar booleans does not happen on this path.
                            values.Add((s, value));
                        }
                    }
                }



            }



            // All collected pairs are written into the template bytes in one call, whose result is
            // the filled form returned to the caller.
            var result = ITextSharp.FillFields(bytesPDF, values);

            return result;
        }

        /// <summary>
        /// Uses two indices walking inward from both ends, looping only while the characters at
        /// both indices match. It returns true once the indices meet or are neighbours after a
        /// match, and false on the first mismatch or for a null or empty string. "abba": 0/3 match,
        /// 1/2 match and are neighbours, so true. "abca": 0/3 match, then b and c differ, so false.
        /// Characters are compared exactly, so case matters.
        /// </summary>
        public bool IsPalindrome(string s)
        {
            if (s == null || s.Length == 0)
                return false;

            int frontIndex = 0;
            int backIndex = s.Length - 1;
            while (s[frontIndex] == s[backIndex])
            {
                if (frontIndex == backIndex ||  // Odd number of letters, frontIndex and backIndex are pointing to same letter
                    frontIndex + 1 == backIndex // Even number of letters, frontIndex and backIndex are neighbours
                )
                    return true;

                frontIndex++;
                backIndex--;
            }

            return false;
        }

        /// <summary>
        /// Collects the distinct trailing slot numbers of the keys in order of first appearance:
        /// the greedy pattern captures the digits after the last underscore, so "A__x_1201",
        /// "A__y_1201" and "A__x_1202" give 1201 and 1202. A key without trailing digits yields an
        /// empty group, int.Parse throws and the key is skipped; a number too large for int is
        /// skipped the same way. Callers needing numeric order sort the result themselves, as
        /// Import does.
        /// </summary>
        public List<int> GetListNumbers(List<string> varNames)
        {
            var freq = new List<int>();

            foreach (var varName in varNames)
            {
                string num = Regex.Match(varName, ".*_(\\d+)$").Groups[1].ToString();

                try
                {
                    var i = int.Parse(num);

                    if (!freq.Contains(i))
                    {
                        freq.Add(i);
                    }
                }
                catch
                {
                    // pass
                }
            }

            return freq;
        }



        // Keys des Erfzassungsbogens bis Version 9 für Header 2020.2
        private SortedDictionary<string, string> SetValuesErfassungsbogenClassic()
        {
            // Fixed pairs that Import appends after the pairs read from the form. All keys are
            // list keys, so they go through the per-slot pass, where a default is handled after
            // the form's own pair for the same key. No default makes a slot count as filled: "0"
            // values are skipped before being set, the Eigentumsverhaeltnis, Ersatzinvestition,
            // Versicherungssparte and Vorsorgeart fields are excluded from the filled check, and
            // so is the value "detailliert". A slot holding only defaults therefore creates no
            // entry.
            var values = new SortedDictionary<string, string>()
            {
                {  "Immobilien_Liste__Eigentumsverhaeltnis_1201","Miete"}, // Diese Eigentumsverhältnisse müssen hinzugefügt werden, da im Erfassungsbogenklassik EIgentumsverhältnisse zurückgesetzt werden sobald Vermögenswert/Immobiliegeändert wird --> Werte, die im Erfassungsbogenklassik nicht vorhanden sind
                {  "Immobilien_Liste__Eigentumsverhaeltnis_1202","Miete"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1401","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1402","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1403","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1404","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1405","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1406","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1407","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1408","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1409","Eigentum"},
                {  "Ziele_Liste__Ersatzinvestition_1801","true"},// Musste angepasst werden, da das XML Fallfile Bool enthält aber Excel einen String benötigt --> im Excel als String anschlagen
                {  "Ziele_Liste__Ersatzinvestition_1802","true"},
                {  "Ziele_Liste__Ersatzinvestition_1803","true"},
                {  "Ziele_Liste__Ersatzinvestition_1804","true"},
                {  "Ziele_Liste__Ersatzinvestition_1805","true"},
                {  "Ziele_Liste__Ersatzinvestition_1806","true"},
                {  "Ziele_Liste__Ersatzinvestition_1807","true"},


                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3101","Privathaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3101","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3101","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3101","0"},

                // Musste angepasst werden, da im XMLFallfile 0 hinterlegt ist, im Erfassungsbogenclassic aber String benötigt wird
                //keine Leistungen bei Wohngebäru/Hausrat/Rechtsschutz bei Privathaftpflicht

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3102","Tierhalterhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3102","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3102","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3102","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3103","Tierhalterhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3103","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3103","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3103","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3104","Haus- und Grundbesitzerhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3104","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3104","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3104","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3105","Gewässerschadenhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3105","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3105","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3105","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3106","Betreiberhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3106","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3106","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3106","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3107","Bauherrenhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3107","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3107","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3107","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3108","Diensthaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3108","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3108","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3108","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3109","D&O-Versicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3109","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3109","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3109","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3110","Feuerrohbauversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3110","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3110","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3110","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3111","Bauleistungsversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3111","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3111","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3111","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3112","Wohngebäudeversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3112","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3112","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3113","Wohngebäudeversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3113","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3113","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3114","Wohngebäudeversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3114","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3114","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3115","Hausratversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3115","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3115","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3116","Hausratversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3116","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3116","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3117","Hausratversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3117","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3117","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3118","Rechtsschutzversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3118","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3118","0"},


                {  "Vorsorgen_Liste__Vorsorgeart_3201","Riesterrente (privat)"},// Diese Vorgreargen müssen hinzugefügt werden, da im Zalvimex-Template die Krankenversicherungenen simultan gesetzt werden, was zum Ersetzen führt
                {  "Vorsorgen_Liste__Vorsorgeart_3202","Lebensversicherung (Kapitalgebunden)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3203","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3204","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3205","Pensionskasse"},
                {  "Vorsorgen_Liste__Vorsorgeart_3206","DV §3.63 EStG (ab 2005)"},






                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3301","Risikolebensversicherung"},//Diese Versicherungen / Länder müssen manuell geändert werden, da das XMLFallfile KEINE käuflichen KVs, KH-Versicherungen sowie AU-Versicherungen enthält

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3302","Berufsunfähigkeitsversicherung (BU)"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3303","Grundfähigkeitsversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3304","Dread-Disease"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3305","Auslandsreise-Kranken"},

                // Musste noch zusätzlich manuell eingetragen werden, da in dem Erfassungsbogen die KV-Daten im XMLFallfile nicht aufgehoben sind

                {  "Vorsorgen_Liste__Vorsorgeart_3401","Basisrente"},
                {  "Vorsorgen_Liste__Vorsorgeart_3402","Basisrente"},
                {  "Vorsorgen_Liste__Vorsorgeart_3601","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3602","Riesterrente (privat)"},


                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4001","Berufsunfähigkeitsversicherung (BU)"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4002","Berufsunfähigkeitsversicherung (BU)"}, // hier mussten im XML Fallfile noch diverse Fehler behoben werden

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4101","Risikolebensversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4102","Risikolebensversicherung"}, // hier mussten im XML Fallfile noch diverse Fehler behoben werden

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4201","Grundfähigkeitsversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4202","Dread-Disease"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4301","Auslandsreise-Kranken"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4302","Auslandsreise-Kranken"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4401","Unfallversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4402","Unfallversicherung"},
            };

            return values;


        }



        // Keys des Erfzassungsbogens bis Version 9 für Header 2021.1 + 2021.2
        private SortedDictionary<string, string> SetValuesErfassungsbogenClassic2021()
        {
            // Same role as the classic table, used for forms that contain the Pflege keys together
            // with the SonstigeVersicherungen Zuordnung key of slot 4501; the same kinds of
            // defaults sit at other slot numbers.
            var values = new SortedDictionary<string, string>()
            {
                // Diese Eigentumsverhältnisse müssen hinzugefügt werden, da im Erfassungsbogenklassik EIgentumsverhältnisse zurückgesetzt werden sobald Vermögenswert/Immobilie geändert wird --> Werte, die im Erfassungsbogenklassik nicht vorhanden sind
                {  "Immobilien_Liste__Eigentumsverhaeltnis_1201","Miete"}, 
                {  "Immobilien_Liste__Eigentumsverhaeltnis_1202","Miete"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1401","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1402","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1403","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1404","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1405","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1406","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1407","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1408","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1409","Eigentum"},


                // Musste angepasst werden, da das XML Fallfile Bool enthält aber Excel einen String benötigt --> im Excel als String anschlagen
                {  "Ziele_Liste__Ersatzinvestition_1801","true"},
                {  "Ziele_Liste__Ersatzinvestition_1802","true"},
                {  "Ziele_Liste__Ersatzinvestition_1803","true"},
                {  "Ziele_Liste__Ersatzinvestition_1804","true"},
                {  "Ziele_Liste__Ersatzinvestition_1805","true"},
                {  "Ziele_Liste__Ersatzinvestition_1806","true"},
                {  "Ziele_Liste__Ersatzinvestition_1807","true"},



                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3101","Feuerrohbauversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3101","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3101","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3101","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3102","Bauleistungsversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3102","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3102","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3102","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3103","Wohngebäudeversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3103","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3103","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3104","Wohngebäudeversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3104","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3104","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3105","Wohngebäudeversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3105","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3105","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3106","Hausratversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3106","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3106","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3107","Hausratversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3107","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3107","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3108","Hausratversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3108","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3108","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3109","Rechtsschutzversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3109","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3109","0"},


                // Musste angepasst werden, da im XMLFallfile 0 hinterlegt ist, im Erfassungsbogenclassic aber String benötigt wird
                //keine Leistungen bei Wohngebäru/Hausrat/Rechtsschutz bei Privathaftpflicht

                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3201","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3202","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3201","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3202","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3201","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3202","0"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3201","Privathaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3202","Tierhalterhaftpflicht"},

                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3301","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3302","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3301","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3302","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3301","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3302","0"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3301","Tierhalterhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3302","Tierhalterhaftpflicht"},

                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3401","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3402","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3401","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3402","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3401","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3402","0"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3401","Haus- und Grundbesitzerhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3402","Gewässerschadenhaftpflicht"},

                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3501","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3502","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3501","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3502","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3501","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3502","0"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3501","Betreiberhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3502","Bauherrenhaftpflicht"},

                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3601","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3602","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3601","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3602","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3601","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3602","0"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3601","Diensthaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3602","D&O-Versicherung"},


                // Diese Vorgreargen müssen hinzugefügt werden, da im Zalvimex-Template die Krankenversicherungenen simultan gesetzt werden, was zum Ersetzen führt
                {  "Vorsorgen_Liste__Vorsorgeart_3701","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3702","Lebensversicherung (Kapitalgebunden)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3703","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3704","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3705","Pensionskasse"},
                {  "Vorsorgen_Liste__Vorsorgeart_3706","DV §3.63 EStG (ab 2005)"},





                //Diese Versicherungen / Länder müssen manuell geändert werden, da das XMLFallfile KEINE käuflichen KVs, KH-Versicherungen sowie AU-Versicherungen enthält

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3801","Risikolebensversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3802","Berufsunfähigkeitsversicherung (BU)"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3803","Grundfähigkeitsversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3804","Dread-Disease"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3805","Auslandsreise-Kranken"},

                // Musste noch zusätzlich manuell eingetragen werden, da in dem Erfassungsbogen die KV-Daten im XMLFallfile nicht aufgehoben sind

                {  "Vorsorgen_Liste__Vorsorgeart_3901","Basisrente"},
                {  "Vorsorgen_Liste__Vorsorgeart_3902","Basisrente"},
                {  "Vorsorgen_Liste__Vorsorgeart_4101","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_4102","Riesterrente (privat)"},


                // hier mussten im XML Fallfile noch diverse Fehler behoben werden
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4501","Berufsunfähigkeitsversicherung (BU)"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4502","Berufsunfähigkeitsversicherung (BU)"}, 

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4601","Risikolebensversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4602","Risikolebensversicherung"}, 

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4701","Grundfähigkeitsversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4702","Dread-Disease"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4801","Auslandsreise-Kranken"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4802","Auslandsreise-Kranken"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4901","Unfallversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4902","Unfallversicherung"}, 


            };

            return values;


        }


        // Keys des Erfzassungsbogens bis Version 9 für Header 2021.3 + 2021.4

        private SortedDictionary<string, string> SetValuesErfassungsbogenClassic2021_2()
        {
            // Used for forms that contain the Pflege keys but not the Zuordnung key of slot 4501.
            // Compared with the 2021 table the slot numbers shift again, the assets get a second
            // set of Eigentum defaults at 1801 to 1809, and the Haftpflicht slots get
            // Versicherungssparte values without zero sums, plus DeckungssummeArt "detailliert"
            // for slot 3301.
            var values = new SortedDictionary<string, string>()
            {
                // Diese Eigentumsverhältnisse müssen hinzugefügt werden, da im Erfassungsbogenklassik EIgentumsverhältnisse zurückgesetzt werden sobald Vermögenswert/Immobilie geändert wird --> Werte, die im Erfassungsbogenklassik nicht vorhanden sind
                {  "Immobilien_Liste__Eigentumsverhaeltnis_1201","Miete"}, 
                {  "Immobilien_Liste__Eigentumsverhaeltnis_1202","Miete"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1401","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1402","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1403","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1404","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1405","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1406","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1407","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1408","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1409","Eigentum"},

                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1801","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1802","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1803","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1804","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1805","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1806","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1807","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1808","Eigentum"},
                {  "Vermoegenswerte_Liste__Eigentumsverhaeltnis_1809","Eigentum"},


                // Musste angepasst werden, da das XML Fallfile Bool enthält aber Excel einen String benötigt --> im Excel als String anschlagen
                {  "Ziele_Liste__Ersatzinvestition_1901","true"},
                {  "Ziele_Liste__Ersatzinvestition_1902","true"},
                {  "Ziele_Liste__Ersatzinvestition_1903","true"},
                {  "Ziele_Liste__Ersatzinvestition_1904","true"},
                {  "Ziele_Liste__Ersatzinvestition_1905","true"},
                {  "Ziele_Liste__Ersatzinvestition_1906","true"},
                {  "Ziele_Liste__Ersatzinvestition_1907","true"},



                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3201","Feuerrohbauversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3201","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3201","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3201","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3202","Bauleistungsversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3202","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3202","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3202","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3203","Wohngebäudeversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3203","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3203","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3204","Wohngebäudeversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3204","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3204","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3205","Wohngebäudeversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3205","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3205","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3206","Hausratversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3206","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3206","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3207","Hausratversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3207","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3207","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3208","Hausratversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3208","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Rechtsschutz_Deckungssumme_3208","0"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3209","Rechtsschutzversicherung"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Wohngebaeude_Versicherungssumme_3209","0"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Hausrat_Versicherungssumme_3209","0"},



                // Musste angepasst werden, da im XMLFallfile 0 hinterlegt ist, im Erfassungsbogenclassic aber String benötigt wird
                //keine Leistungen bei Wohngebäru/Hausrat/Rechtsschutz bei Privathaftpflicht

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3301","Privathaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Leistungen_Haftpflicht_DeckungssummeArt_3301","detailliert"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3302","Tierhalterhaftpflicht"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3401","Tierhalterhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3402","Tierhalterhaftpflicht"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3501","Haus- und Grundbesitzerhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3502","Gewässerschadenhaftpflicht"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3601","Betreiberhaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3602","Bauherrenhaftpflicht"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3701","Diensthaftpflicht"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3702","D&O-Versicherung"},


                // Diese Vorgreargen müssen hinzugefügt werden, da im Zalvimex-Template die Krankenversicherungenen simultan gesetzt werden, was zum Ersetzen führt
                {  "Vorsorgen_Liste__Vorsorgeart_3801","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3802","Lebensversicherung (Kapitalgebunden)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3803","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3804","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_3805","Pensionskasse"},
                {  "Vorsorgen_Liste__Vorsorgeart_3806","DV §3.63 EStG (ab 2005)"},



                //Diese Versicherungen / Länder müssen manuell geändert werden, da das XMLFallfile KEINE käuflichen KVs, KH-Versicherungen sowie AU-Versicherungen enthält

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3901","Risikolebensversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3902","Berufsunfähigkeitsversicherung (BU)"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3903","Grundfähigkeitsversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3904","Dread-Disease"}, 
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_3905","Auslandsreise-Kranken"},

                // Musste noch zusätzlich manuell eingetragen werden, da in dem Erfassungsbogen die KV-Daten im XMLFallfile nicht aufgehoben sind

                {  "Vorsorgen_Liste__Vorsorgeart_4001","Basisrente"},
                {  "Vorsorgen_Liste__Vorsorgeart_4002","Basisrente"},
                {  "Vorsorgen_Liste__Vorsorgeart_4201","Riesterrente (privat)"},
                {  "Vorsorgen_Liste__Vorsorgeart_4202","Riesterrente (privat)"},


                // hier mussten im XML Fallfile noch diverse Fehler behoben werden
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4601","Berufsunfähigkeitsversicherung (BU)"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4602","Berufsunfähigkeitsversicherung (BU)"}, 

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4701","Risikolebensversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4702","Risikolebensversicherung"}, 

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4801","Grundfähigkeitsversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4802","Dread-Disease"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4901","Auslandsreise-Kranken"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_4902","Auslandsreise-Kranken"},

                {  "SonstigeVersicherungen_Liste__Versicherungssparte_5001","Unfallversicherung"},
                {  "SonstigeVersicherungen_Liste__Versicherungssparte_5002","Unfallversicherung"}, 


            };

            return values;


        }






        /// <summary>
        /// Import der XML-Datei aus dem Erfassungsbogen
        /// </summary>
        /// <param name="xmlData"></param>
        /// <param name="bytesPDF"></param>
        public void Import(XmlData xmlData, byte[] bytesPDF)
        {
            // Import works on fall directly: scalar values and new list entries are set on it, and
            // existing list elements are changed when they match a slot.
            var fall = xmlData.Eingaben.Fall;

            // values holds Pair objects with the form key in First and its text in Second; the
            // steps below add further pairs to this same list before any value is applied.
            var values = ITextSharp.GetKeyValueList(bytesPDF);

            values.RemoveAll(x => x.First.Contains("UndefinedInExcel"));
            SortedDictionary<string, string> AllExistingKeyValues;

            // Wenn die Adresse bei Partner2 steht, fehlt die Variable Partner_Kontaktdaten_AbweichendeAnschriftPartner im Erfassungsbogenklassik --> muss manuell hinzugefügt werden
            if (values.Any(x => x.First == "Kunde_Kontaktdaten_AbweichendeAnschriftPartner"))
            {
                // Any guarantees the pair exists, so kund is never null here. Its value is copied
                // under the partner key, which the scalar pass then sets on the partner; if the
                // form already holds that key, both pairs are kept and the copy, being later in
                // the list, is processed after it.
                var kund = values.FirstOrDefault(x => x.First == "Kunde_Kontaktdaten_AbweichendeAnschriftPartner");
                values.Add(new Pair<string, string>("Partner_Kontaktdaten_AbweichendeAnschriftPartner", kund.Second));
            }

            // The default table depends on which keys the form has: without a key starting with
            // the BetragPG1 Pflege key the classic table is used; with it, a
            // SonstigeVersicherungen Zuordnung key for slot 4501 selects the 2021 table and its
            // absence the 2021_2 table. Both tests are prefix matches.
            AllExistingKeyValues = SetValuesErfassungsbogenClassic();

            // Wenn Pflegangaben vorhanden sind => Neuer Header für Erfassungsbogen Zalvimex
            if (values.Any(x => x.First.StartsWith("SonstigeVersicherungen_Liste__Leistungen_Pflege_Stationaer_BetragPG1")))
            {
                if (values.Any(x => x.First.StartsWith("SonstigeVersicherungen_Liste__Zuordnung_4501")))
                {
                    AllExistingKeyValues = SetValuesErfassungsbogenClassic2021();
                }
                else
                {
                    AllExistingKeyValues = SetValuesErfassungsbogenClassic2021_2();
                }
            }


            // Defaults are appended after every pair read from the form, so for the same key the
            // form's pair is processed first and the default after it.
            foreach (var KeyValue in AllExistingKeyValues)
            {
                values.Add(new Pair<string, string>(KeyValue.Key, KeyValue.Value));
            }





            // Scalar pass: keys without a double underscore are mapped to dotted paths much as in
            // Export, but the rules differ in detail. Dauer der Sollzinsbindung needs dots on both
            // sides, PKV and GKV are joined only after a dot, only VWL.AG and VWL.AN are joined,
            // Neuwert des Hausrats has no rule, and the leading dot is removed last, so
            // "_Partner_X" becomes ".Partner.X" and then "Partner.X".
            var selectedkeys = values.Where(x => !x.First.Contains("__")).ToList();

            foreach (var kv in selectedkeys)
            {
                var key = kv.First.Replace("_", ".");

                if (key.Contains(".Dauer.der.Sollzinsbindung"))
                {
                    key = key.Replace(".Dauer.der.Sollzinsbindung.", ".Dauer_der_Sollzinsbindung.");
                }
                if (key.Contains(".PKV."))
                {
                    key = key.Replace(".PKV.", ".PKV_");
                }
                if (key.Contains(".GKV."))
                {
                    key = key.Replace(".GKV.", ".GKV_");
                }
                if (key.Contains(".VWL.AG"))
                {
                    key = key.Replace("VWL.AG", "VWL_AG");
                }
                if (key.Contains(".VWL.AN"))
                {
                    key = key.Replace("VWL.AN", "VWL_AN");
                }

                if (key.Contains(".Steuerklasse.IV.Faktor"))
                {
                    key = key.Replace("Steuerklasse.IV.Faktor", "Steuerklasse_IV_Faktor");
                }
                if (key.StartsWith("."))
                {
                    key = key.Substring(1);
                }

                // Empty text, "--" and "unbekannt" in any letter case are not applied, but unlike
                // Export a "0" is set. The result of SetProperty is ignored.
                var v = kv.Second;
                if (!string.IsNullOrEmpty(v) && v != "--")
                {
                    if (v.ToLower() != "unbekannt")
                    {

                        var ret = ReflectionHelper.SetProperty(fall, key, v); // Setzen der Variablen in dem hierarchischen Objekt Fall

                    }
                }
            }
            // List pass: keys with a double underscore, including the appended defaults, are
            // grouped by the prefix before the first double underscore, each prefix kept once in
            // order of first appearance.
            var filteredkeys = values.Where(x => x.First.Contains("__")).ToList();
            var names = new List<string>();


            foreach (var filteredkey in filteredkeys)
            {
                var skey = filteredkey.First.Split(new[] { "__" }, StringSplitOptions.None)[0];
                if (!names.Contains(skey))
                {
                    names.Add(skey);
                }

            }




            foreach (var name in names)
            {
                var skey = name.Replace("_", ".");



                // skeys holds every pair whose key contains the prefix; the order of values is
                // kept, so a form pair precedes a default with the same key.
                var skeys = filteredkeys.Where((x) => x.First.Contains(name)).ToList();





                var listofarrays = new List<List<Pair<string, string>>>();

                // The first slot holds the keys of this list that carry no trailing number and is
                // added even when empty. After it comes one slot per number in ascending numeric
                // order: numbers found as 1802 and 1801 are processed as 1801, then 1802.
                var neu = skeys.Where((x) => !Regex.IsMatch(x.First, ".*_\\d+$")).ToList();
                listofarrays.Add(neu);

                var freq = GetListNumbers(skeys.Select((x) => x.First).ToList());

                freq.Sort();
                foreach (var num in freq)
                {
                    var varnames = skeys.Where((x) => Regex.IsMatch(x.First, $".*_{num}$")).ToList();
                    listofarrays.Add(varnames);
                }


                // Alle Keys holen, die von dem Parent genommen werden
                foreach (var slotFelder in listofarrays)
                {
                    // Each slot is built on its own: a new Wohnung for the Wohnungen[0] fields,
                    // and a new element of the list's element type, taken as the first generic
                    // argument of the runtime type at the list path. Activator.CreateInstance
                    // needs a public parameterless constructor on that type, and the list type is
                    // looked up again for every slot.
                    var wohnung = new Wohnung();

                    bool hatwohnung = false;

                    var genericTypeDefinition = ReflectionHelper.ReflectOnPath(fall, skey).GetType();

                    var gut = false;

                    var eintrag = Activator.CreateInstance(genericTypeDefinition.GetGenericArguments()[0]);

                    // klist records each field assignment made on the new element so the same
                    // assignments can be replayed on an existing element that matches; Wohnung
                    // fields are not recorded in it.
                    var klist = new List<(string, string)>();

                    foreach (var keyValue in slotFelder)
                    {
                        // The field name is derived as in Export, text after the double underscore
                        // with the trailing _digits removed and underscores turned into dots, and
                        // then the names containing underscores are restored with the same rules
                        // as Export's scalar pass.
                        var feldname = keyValue.First.Split(new[] { "__" }, StringSplitOptions.None)[1];

                        if (Regex.IsMatch(feldname, ".*_\\d+$"))
                        {
                            var pattern = "(.*)(_\\d+)$";
                            feldname = Regex.Replace(feldname, pattern, "$1");
                        }

                        var tmpname = feldname.Replace("_", ".");

                        if (tmpname.Contains(".Dauer.der.Sollzinsbindung"))
                        {
                            tmpname = tmpname.Replace("Dauer.der.Sollzinsbindung", "Dauer_der_Sollzinsbindung");
                        }
                        if (tmpname.Contains("PKV."))
                        {
                            tmpname = tmpname.Replace("PKV.", "PKV_");
                        }
                        if (tmpname.Contains("GKV."))
                        {
                            tmpname = tmpname.Replace("GKV.", "GKV_");
                        }

                        if (tmpname.Contains("VWL."))
                        {
                            tmpname = tmpname.Replace("VWL.", "VWL_");
                        }

                        if (tmpname.Contains("Neuwert.des.Hausrats"))
                        {
                            tmpname = tmpname.Replace("Neuwert.des.Hausrats", "Neuwert_des_Hausrats");
                        }

                        if (tmpname.Contains("Steuerklasse.IV.Faktor"))
                        {
                            tmpname = tmpname.Replace("Steuerklasse.IV.Faktor", "Steuerklasse_IV_Faktor");
                        }


                        var wert = keyValue.Second;


                        // An empty text never touches the element. A "0" is skipped too, except
                        // for AnteilEigennutzung, so a zero share of own use is still set; this
                        // also means the "0" sums in the default tables are never applied.
                        if (wert == "")
                        {
                            continue;
                        }

                        if (wert == "0")//Anteil Eigenentlumsverhältnisse kann 0 sein
                        {
                            if (!tmpname.Contains("AnteilEigennutzung"))
                            {
                                continue;
                            }
                        }

                        try
                        {
                            // Fields under "Wohnungen[0]." are set on the separate Wohnung after
                            // the prefix is removed, e.g. "Wohnungen[0].Wohnflaeche" becomes
                            // "Wohnflaeche", and mark that the slot has a flat; every other field
                            // goes to klist and the new element.
                            if (tmpname.Contains("Wohnungen[0]"))
                            {
                                tmpname = tmpname.Replace("Wohnungen[0].", "");
                                var ret = ReflectionHelper.SetProperty(wohnung, tmpname, wert);
                                hatwohnung = true;
                            }
                            else
                            {
                                // klist is appended before SetProperty, so an assignment that
                                // throws here is still replayed on a matching existing element
                                // later.
                                klist.Add((tmpname, wert));

                                var ret = ReflectionHelper.SetProperty(eintrag, tmpname, wert);
                            }

                            // Quickfix für die Hauptberufstätigkeit und Finanzierungsarten
                            if (tmpname != "Eigentumsverhaeltnis"
                                && tmpname != "ArtVermoegenswert"//Quick fix wegen der Hauptberufstätigkeit
                                && tmpname != "Versicherungssparte"
                                && tmpname != "Vorsorgeart"
                                && tmpname != "Ersatzinvestition")
                            {
                                // A slot counts as filled only when at least one field other than
                                // the five selector fields holds a value outside this list of
                                // placeholders, defaults and off states; fields whose name ends in
                                // Zahlungsweise, values starting with a NUL character and a dash
                                // with a leading byte-order mark do not count either. This runs
                                // after SetProperty inside the try, so a field whose assignment
                                // throws never marks the slot, and the empty catch lets the slot's
                                // remaining fields continue.
                                if (wert != "Kunde")
                                    if (wert != "keine Angabe" && wert != "keine" && wert != "Keine")
                                        if (wert != "bitte auswählen" && wert != "unbekannt" && wert != "einmalig" && wert != "keiner" && wert != "nicht zugeordnet" && wert != "false" && wert != "Off" && wert != "detailliert")
                                            if (wert != "männlich" && wert != "–" && wert != "-" && wert != "--" && !tmpname.EndsWith("Zahlungsweise") && !wert.StartsWith("\0") && wert != "\uFEFF–")
                                            {
                                                gut = true;
                                            }
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Only filled slots go further. For the seven lists below, the new element is
                    // compared with each existing one through IsUpdate; the first match receives
                    // the recorded klist assignments and the search stops, so at most one existing
                    // element changes per slot, and Wohnung values are not carried over to it.
                    if (gut)
                    {
                        var update = false;

                        // Matching is by skey, the dotted list path, so these branches run only
                        // when the prefix turns into exactly that path; a list with any other path
                        // always takes the add route below.
                        if (skey == "Kinder.Liste")
                        {
                            var kinder = eintrag as Kind;
                            foreach (var kind in fall.Kinder.Liste)
                            {
                                if (kind.IsUpdate(kinder))
                                {
                                    update = true;
                                    foreach (var tuple in klist)
                                    {
                                        var ret = ReflectionHelper.SetProperty(kind, tuple.Item1, tuple.Item2); // Setzen der Variablen in dem hierarchischen Objekt Fall
                                    }
                                    break;
                                }
                            }
                        }


                        if (skey == "SonstigeVersicherungen.Liste")
                        {
                            var Vorsorgen = eintrag as SonstigeVersicherung;
                            foreach (var Vorsorge in fall.SonstigeVersicherungen.Liste)
                            {

                                var vorsorge = Vorsorge;

                                if (vorsorge.IsUpdate(Vorsorgen))
                                {
                                    update = true;
                                    foreach (var tuple in klist)
                                    {
                                        var ret = ReflectionHelper.SetProperty(vorsorge, tuple.Item1, tuple.Item2); // Setzen der Variablen in dem hierarchischen Objekt Fall
                                    }
                                    break;
                                }
                            }
                        }

                        if (skey == "Ziele.Liste")
                        {
                            var Ziele = eintrag as Ziel;
                            foreach (var Ziel in fall.Ziele.Liste)
                            {
                                if (Ziel.IsUpdate(Ziele))
                                {
                                    update = true;
                                    foreach (var tuple in klist)
                                    {
                                        var ret = ReflectionHelper.SetProperty(Ziel, tuple.Item1, tuple.Item2); // Setzen der Variablen in dem hierarchischen Objekt Fall
                                    }
                                    break;
                                }
                            }
                        }

                        if (skey == "Immobilien.Liste")
                        {
                            var immos = eintrag as Immobilie;
                            foreach (var immo in fall.Immobilien.Liste)
                            {
                                if (immo.IsUpdate(immos))
                                {
                                    update = true;
                                    foreach (var tuple in klist)
                                    {
                                        ReflectionHelper.SetProperty(immo, tuple.Item1, tuple.Item2); // Setzen der Variablen in dem hierarchischen Objekt Fall
                                    }
                                    break;
                                }
                            }
                        }



                        if (skey == "Vorsorgen.Liste")
                        {
                            var Vorsorgen = eintrag as Vorsorge;
                            foreach (var Vorsorge in fall.Vorsorgen.Liste)
                            {

                                var vorsorge = Vorsorge;

                                if (vorsorge.IsUpdate(Vorsorgen))
                                {
                                    update = true;
                                    foreach (var tuple in klist)
                                    {
                                        var ret = ReflectionHelper.SetProperty(vorsorge, tuple.Item1, tuple.Item2); // Setzen der Variablen in dem hierarchischen Objekt Fall
                                    }
                                    break;
                                }
                            }
                        }

                        if (skey == "Vermoegenswerte.Liste")
                        {
                            var immos = eintrag as VermoegensWert;
                            foreach (var immo in fall.Vermoegenswerte.Liste)
                            {
                                if (immo.IsUpdate(immos))
                                {
                                    update = true;
                                    foreach (var tuple in klist)
                                    {

                                        var ret = ReflectionHelper.SetProperty(immo, tuple.Item1, tuple.Item2); // Setzen der Variablen in dem hierarchischen Objekt Fall
                                    }
                                    break;
                                }
                            }
                        }

                        // An unmatched new loan also receives its start dates before it is added;
                        // matched loans keep their dates unless the slot itself carries date
                        // fields.
                        if (skey == "Darlehen.Liste")
                        {
                            // Suchen des Darlehens in der Liste
                            var darlehenneu = eintrag as Finanzierungsrechner.Finanzierungsrechner;
                            foreach (var darlehen in fall.Darlehen.Liste)
                            {
                                if (darlehen.IsUpdate(darlehenneu))
                                {
                                    update = true;
                                    foreach (var tuple in klist)
                                    {
                                        ReflectionHelper.SetProperty(darlehen, tuple.Item1, tuple.Item2); // Setzen der Variablen in dem hierarchischen Objekt Fall
                                    }
                                    break;
                                }
                            }

                            // Kein Update passiert => Das Darlehen aus dem Erfassungsbogen ist hinzugefügt worden=> Datum setzen
                            if (!update)
                            {
                                // Date for a newly added loan. The form's Prognosedatum is used if
                                // it parses; otherwise the case's Prognosedatum is used if its
                                // year is after 1900, and DateTime.Now if not.
                                var datum = DateTime.Now;
                                // When the form has no "Prognosedatum" key, datum keeps
                                // DateTime.Now. TryParse uses the current culture, and on failure
                                // it resets datum, which the fallback then replaces.
                                var item = values.FirstOrDefault(x => x.First == "Prognosedatum");
                                if (item != null)
                                {
                                    if (!DateTime.TryParse(item.Second, out datum))
                                    {
                                        if (fall.Prognosedatum.Year > 1900)
                                        {
                                            datum = fall.Prognosedatum;
                                        }
                                        else
                                        {
                                            datum = DateTime.Now;
                                        }
                                    }
                                }
                                // Payout date, residual debt date and first instalment date all
                                // get the same value.
                                darlehenneu.Eingaben.Datum_Kapitalauszahlung = datum;
                                darlehenneu.Eingaben.RestschuldDatum = datum;
                                darlehenneu.Eingaben.Datum_erster_Ratenzahlung = datum;

                            }

                        }



                        // A filled slot that matched no existing element is handed with the list
                        // path to SetProperty on the case; the Wohnung is attached to that same
                        // element afterwards, and only if one of its fields was set.
                        if (!update)
                        {
                            var ret = ReflectionHelper.SetProperty(fall, skey, eintrag); // Setzen der Variablen in dem hierarchischen Objekt Fall
                            if (hatwohnung)
                            {
                                ReflectionHelper.SetProperty(eintrag, "Wohnungen", wohnung); // Setzen der Variablen in dem hierarchischen Objekt Fall
                            }
                        }
                    }
                }


            }

          
            // UpdateNachImport, UpdateNachFallGeladen, UpdateVersichertePersonen and
            // UpdateVersicherteRisiken run in this order once all scalar and list values are set;
            // none of them runs if an exception escapes earlier.
            xmlData.Eingaben.Fall.UpdateNachImport();
            xmlData.UpdateNachFallGeladen();
            xmlData.Eingaben.Fall.UpdateVersichertePersonen();
            xmlData.Eingaben.Fall.UpdateVersicherteRisiken();

        }

        /// <summary>
        /// Writes the slot keys of listofarrays from lv: slot i is filled from lv[i], so lv must
        /// already be laid out by the block overload. It returns as soon as lv runs out and skips
        /// slots whose entry is null, so their keys are never passed to FillFields.
        /// </summary>
        private static void InsertListCount<T>(List<T> lv, List<List<string>> listofarrays, List<(string, string)> values)
        {
            for (var i = 0; i < listofarrays.Count; i++)
            {
                if (i > lv.Count - 1)
                {
                    return;
                }

                var varnames = listofarrays[i];
                var item = lv[i];

                if (item == null)
                {
                    continue;
                }

                foreach (var varname in varnames)
                {
                    var s = varname;

                    var feldname = varname.Split(new[] { "__" }, StringSplitOptions.None)[1];

                    if (Regex.IsMatch(feldname, ".*_\\d+$"))
                    {
                        var pattern = "(.*)(_\\d+)$";
                        feldname = Regex.Replace(feldname, pattern, "$1");
                    }

                    var tmpname = feldname.Replace("_", ".");
                    // Wohnflaeche and Neuwert des Hausrats fields are not read under their own
                    // name but from the item properties
                    // WohnflaecheWohnung1KrueckeFuerExportErfassungsbogen and
                    // NeuwertDesHausratsWohnung1KrueckeFuerExportErfassungsbogen, whatever the
                    // rest of the field name is.
                    if (tmpname.Contains("Wohnflaeche"))
                    {
                        tmpname = "WohnflaecheWohnung1KrueckeFuerExportErfassungsbogen";
                    }
                    else if (tmpname.Contains("Neuwert.des.Hausrats"))
                    {
                        tmpname = "NeuwertDesHausratsWohnung1KrueckeFuerExportErfassungsbogen";
                    }

                    if (s == "" || s == "0")
                    {
                        continue;
                    }

                    var value = XMlWriterReader.Serialize(ReflectionHelper.GetProperty(item, tmpname), true);
                    // Placeholder values are skipped as in Export's scalar pass, with
                    // AnteilEigennutzung always written; booleans are passed through as
                    // serialized, without the Yes/Off mapping.
                    if (string.IsNullOrEmpty(value) || value == "--" || value == "0" || value == "0001-01-01" || value == "01.01.0001" || value.ToLower() == "unbekannt")
                    {
                        if (!tmpname.Contains("AnteilEigennutzung"))
                        {
                            continue;
                        }
                    }

                    values.Add((s, value));
                }
            }
        }

        /// <summary>
        /// Reserves the next block of count slots: neededcount grows by count, lv is padded with
        /// nulls or cut back at the end to exactly neededcount entries, and every element now in lv
        /// is removed from list. With neededcount 9 and lv holding 10 items after an AddRange,
        /// count 4 moves neededcount to 13 and adds three nulls; with 15 items it cuts lv back to
        /// 13, and the two dropped items stay in list. The class constraint allows the null
        /// padding.
        /// </summary>
        private static void InsertListCount<T>(int count, List<T> lv, List<T> list, ref int neededcount) where T : class
        {
            neededcount += count;
            while (lv.Count < neededcount)
            {
                lv.Add(null);
            }

            while (lv.Count > neededcount)
            {
                lv.RemoveAt(neededcount);
            }

            // Removing placed items keeps later filters on list from picking them again; each
            // element of lv removes one equal occurrence from list, and a null entry removes
            // something only if list itself holds a null.
            lv.ForEach(x => list.Remove(x));
        }
    }
}
