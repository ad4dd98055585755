/*
 * Turns a free-text insurer or bank name into a logo reference. GetLogoFromString normalizes the
 * name and runs an ordered chain of keyword rules, returning a bare file name or an empty string.
 * GesellschaftsLogo and GesellschaftsLogoDruck first look for an exact match in
 * Finanzplaner.Allgemein.Gesellschaftsdaten.Liste, comparing names normalized by
 * FormatRemoveSpaceToLower, and use the keyword rules only as a fallback. GesellschaftsLogo then
 * prefixes the result with a base address and a subfolder, while GesellschaftsLogoDruck returns it
 * unchanged. Throughout, an empty string means "no logo", and callers are expected to test for it
 * rather than for null.
 */
using System;
using System.Linq;

namespace Finanzplaner {
    /// <summary>
    /// Holds only static methods and keeps no state, so every call depends only on its argument
    /// and, in the two lookup methods, on the contents of Gesellschaftsdaten.Liste.
    /// </summary>
    public class VersicherungLogoHelper {
        /// <summary>
        /// Returns a logo file name relative to the logo folder, or an empty string when nothing
        /// matches. Some results carry a "Banken/" folder prefix, and GesellschaftsLogo relies on
        /// that prefix to choose the URL layout.
        /// </summary>
        public static string GetLogoFromString(string gesellschaftsname) {
            // The null check must come before Trim, which would throw on null. A name made only of
            // spaces passes this check but normalizes to an empty string, which no rule below
            // matches, so it also ends with an empty result.
            if(string.IsNullOrEmpty(gesellschaftsname)) {
                return "";
            }

            // Rules below compare against this normalized form only. Worked trace: " Nord-Bäcker &
            // Co. " becomes "nord-bäcker & co." after Trim and ToLower, "nord-bäcker&co." without
            // spaces, "nord-bäcker&co" without dots, "nord-bäckerundco" after the ampersand step,
            // "nord-baeckerundco" after the umlaut step and "nordbaeckerundco" without the hyphen.
            string gn = gesellschaftsname.Trim().ToLower();
            gn = gn.Replace(" ", "");
            gn = gn.Replace(".", "");
            // Writing "&" out as "und" makes "X & Y" and "X und Y" normalize to the same "xundy".
            // This is what lets the "rundv" prefix rule further down match a name written with an
            // ampersand between two single letters.
            gn = gn.Replace("&", "und");
            // Only ü and ä are transliterated; ö and ß stay as they are. Any keyword added below
            // must therefore use "ue" and "ae" spellings, since an ü or ä in a keyword can never
            // match.
            gn = gn.Replace("ü", "ue");
            gn = gn.Replace("ä", "ae");
            gn = gn.Replace("-", "");
           
            #region Advocard
            // Each region below tests the normalized name and returns immediately. A name that
            // fits several rules gets the logo of the first one, so a new rule has to be placed
            // ahead of any broader rule that would also catch its names.
            if (gn.StartsWith("advocard"))
                    return "Advocard.png";
            #endregion Advocard
            
            #region Aachen Muenchener
            // A prefix plus a Contains test: the second keyword may appear anywhere, including
            // inside the prefix area, as long as the name starts with the first.
            if (gn.StartsWith("aachen") && gn.Contains("muenchen"))
                return "AachenMuenchener.jpg";
            #endregion Aachen Muenchener

            #region Amex
            if (gn.StartsWith("amex"))
                return "Amex.png";
            #endregion Amex
            
            #region Adam Riese
            if (gn.StartsWith("adam") && gn.Contains("riese"))
                    return "Adam Riese.png";
            #endregion Adam Riese
            
            #region Asspari
            if (gn.StartsWith("asspari"))
                return "Asspari.png";
            #endregion Asspari

            #region Adcuri
            if (gn.StartsWith("adcuri"))
                return "Adcuri.png";
            #endregion Adcuri

            #region Allianz
            // Contains rather than StartsWith, so this keyword anywhere in the name wins here,
            // ahead of every later rule, whatever the name starts with.
            if (gn.Contains("allianz"))
                return "Allianz.png";
            #endregion Allianz

            #region Alte Leipziger
            if (gn.StartsWith("alte") && gn.Contains("leipziger"))
                return "Alte Leipziger.png";
            #endregion Alte Leipziger

            #region Alte Oldenburger
            if (gn.StartsWith("alte") && gn.Contains("oldenburger"))
                return "Alte Oldenburger.jpg";
            #endregion Alte Oldenburger

            #region Ammerlaender
            if (gn.StartsWith("ammerlaender"))
                return "Ammerlaender.jpg";
            #endregion Ammerlaender

            #region AIG
            if (gn.StartsWith("aig"))
                    return "AIG.png";
            #endregion AIG

            #region Asstel
            if (gn.StartsWith("asstel"))
                return "Asstel.jpg";
            #endregion Asstel

            #region Arag
            if (gn.StartsWith("arag"))
                    return "Arag.png";
            #endregion Arag

            #region ASC
            if (gn.StartsWith("asc"))
                return "ASC.png";
            #endregion ASC

            #region AXA
            if (gn.StartsWith("axa"))
                return "Axa.png";
            #endregion AXA

            #region BHW
            if (gn.StartsWith("bwh"))
                    return "bhw.png";
            #endregion BHW
      
            #region Barmenia
            if (gn.StartsWith("barmenia"))
                    return "Barmenia.jpg";
            #endregion Barmenia

            #region Basler
            if (gn.StartsWith("basler"))
                    return "Basler.png";
            #endregion Basler
            
            #region Bavaria Direkt
            if (gn.StartsWith("bavaria") && gn.Contains("direkt"))
                return "Bavaria Direkt.png";
            #endregion Bavaria Direkt

            #region BBV Versicherung
            if (gn.StartsWith("bbv"))
                return "BBV Versicherung.png";
            #endregion BBV Versicherung

            #region Capitol
            if (gn.StartsWith("capitol"))
                return "capitol.png";
            #endregion Capitol

            #region Canada Life
            if (gn.StartsWith("canada") && gn.Contains("life"))
                return "Canada Life.png";
            #endregion Canada Life

            #region Commerzbank
            if (gn.StartsWith("commerz") && gn.Contains("bank"))
                return "Commerzbank.png";
            #endregion Commerzbank

            #region Condor
            if (gn.StartsWith("condor"))
                    return "Condor.png";
            #endregion Condor

            #region Concordia
            if (gn.StartsWith("concordia"))
                return "Concordia.png";
            #endregion Concordia

            #region ConceptIF
            if (gn.StartsWith("concept") && gn.Contains("if"))
                return "ConceptIF.gif";
            #endregion ConceptIF

            #region Continentale
            // The OR makes the prefix test redundant for matching purposes: any name containing
            // "conti" anywhere, such as "biscontiag", returns this logo.
            if (gn.StartsWith("continentale") || gn.Contains("conti"))
                return "Contonentale.png";
            #endregion Continentale

            #region Cosmos Direkt
            if (gn.StartsWith("cosmos") && gn.Contains("direkt"))
                return "CosmosDirekt.png";
            #endregion Cosmos Direkt

            #region Cortal Consors
            if (gn.StartsWith("cortal") && gn.Contains("consors"))
                return "CortalConsors.png.png";
            #endregion Cortal Consors

            #region DAS
            if (gn.StartsWith("das"))
                return "DAS.png";
            #endregion DAS

            #region Deutscher Assekuradeur
            if (gn.StartsWith("deutsche") && gn.Contains("assekuradeur"))
                return "DA.png";
            #endregion Deutscher Assekuradeur

            #region Deutsche Bank
            // Names that also contain "kreditbank" are excluded here so that they fall through to
            // the DKB rule near the end, which returns a file under "Banken/".
            if (gn.StartsWith("deutsche") && gn.Contains("bank") && !gn.Contains("kreditbank"))
                return "Deutsche_Bank.png";
            #endregion Deutsche Bank

            #region Debeka
            if (gn.StartsWith("debeka"))
                return "Debeka.png";
            #endregion Debeka

            #region Delta Direct
            if (gn.StartsWith("delta") && gn.Contains("direkt"))
                return "Delta Direct.png";
            #endregion Delta Direct

            #region Dema
            if (gn.StartsWith("dema"))
                return "dema.png";
            #endregion Dema

            #region Degenia
            if (gn.StartsWith("degenia"))
                return "Degenia.png";
            #endregion Degenia

            #region Deurag
            if (gn.StartsWith("deurag"))
                return "deurag.png";
            #endregion Deurag

            #region DMB
            if(gn.StartsWith("dmb"))
                    return "DMB.png";
           #endregion DMB

            #region DBV
            if (gn.StartsWith("dbv"))
                return "DBV.png";
            #endregion DBV

            #region Deutsche Assekuradeur
            if (gn.StartsWith("deutsche") && gn.Contains("assekuradeur"))
                return "Deutsche_Assekuradeur.png";
            #endregion Deutsche Assekuradeur

            #region Deutsche Finance Group
            if (gn.Contains("deutsche") && gn.Contains("finance") && gn.Contains("group"))
                return "deutschefinancegroup.png";
            #endregion Deutsche Finance Group

            #region Devk
            if (gn.StartsWith("devk"))
                return "DEVK.png";
            #endregion Devk

            #region Dialog
            if (gn.StartsWith("dialog"))
                return "Dialog.png";
            #endregion Dialog

            #region Direkt
            if (gn.StartsWith("direkt"))
            {
                // A name starting with "direkt" but containing no "as" leaves this block without
                // returning and continues with the later rules. Because "as" is only two letters,
                // most longer names with this prefix will match.
                if (gn.Contains("as") || gn.Contains("assekuranz"))
                    return "Direkt_AS.gif";
            }
            #endregion Direkt

            #region Deutsche Rentenversicherung
            if (gn.StartsWith("deutsche") && gn.Contains("rentenversicherung"))
                return "Deutsche Rentenversicherung.png";
            #endregion Deutsche Rentenversicherung

            #region Die Bayrische
            // The prefix test covers the "bayrische" spelling at the start, while the Contains
            // test accepts the "bayerische" spelling anywhere in the name.
            if (gn.StartsWith("bayrische") || gn.Contains("bayerische"))
                return "Die Bayrische.png";
            #endregion Die Bayrische

            #region Domcura
            if (gn.StartsWith("domcura"))
                return "Domcura.png";
            #endregion Domcura

            #region Docura
            if (gn.StartsWith("docura"))
                    return "Docura.jpg";
            #endregion Docura

            #region DWS
            if (gn.StartsWith("dws"))
                return "DWS.png";
            #endregion DWS

            #region DKV
            if (gn.StartsWith("dkv"))
                return "DKV.png";
            #endregion DKV

            #region DSL BAnk
            if (gn.Contains("dsl") && gn.Contains("bank"))
                return "dslbank.png";
            #endregion DSL BAnk

            #region Ebase
            if (gn.StartsWith("ebase"))
                return "ebase.png";
            #endregion Ebase

            #region E_Invest
            // The prefix is the single letter "e", so any name starting with e that contains
            // "invest", for example "eurinvestag", returns this logo.
            if (gn.StartsWith("e") && gn.Contains("invest"))
                return "e_invest.png";
            #endregion E_Invest

            #region Ergo
            if (gn.StartsWith("ergo"))
            {
                if (gn.Contains("direkt"))
                    return "Ergo Direkt.png";
                return "Ergo.png";
            }
            #endregion Ergo

            #region Europa
            if (gn.StartsWith("europa"))
                return "Europa.png";
            #endregion Europa

            #region Friends Provident
            // Either test suffices: the prefix "friend" or the word "provident" anywhere in the
            // name.
            if (gn.StartsWith("friend") || gn.Contains("provident"))
                return "Friends Provident.png";
            #endregion Friends Provident

            #region Generali
            if (gn.StartsWith("generali"))
                return "Generali.png";
            #endregion Generali

            #region GermanBroker
            if (gn.StartsWith("germanbroker"))
                return "GermanBroker.png";
            #endregion GermanBroker

            #region Gothaer
            if (gn.StartsWith("gothaer"))
                return "Gothaer.jpg";
            #endregion Gothaer

            #region GVO
            if (gn.StartsWith("gvo"))
                return "GVO.png";
            #endregion GVO

            #region Gruen
            // Contains "versichert" anywhere, so any name still unmatched at this point that
            // includes that word returns this logo, regardless of its prefix.
            if (gn.StartsWith("gruen") || gn.Contains("versichert"))
                return "gruen_versichert.png";
            #endregion Gruen

            #region Grunbdeigentuemer
            if (gn.StartsWith("grund") && gn.Contains("hamburg"))
                return "Grunbdeigentuemer Hamburg.png";
            #endregion Grunbdeigentuemer

            #region Haftplichtkasse
            // This rule and the next split the same prefix on "darmstadt" and are mutually
            // exclusive, so their order between themselves does not matter.
            if (gn.StartsWith("haftpflichtkasse") && !gn.Contains("darmstadt"))
                return "haftplichtkasse.png";
            #endregion Haftplichtkasse

            #region Haftplichtkasse Darmstadt
            if (gn.StartsWith("haftpflichtkasse") && gn.Contains("darmstadt"))
                return "Haftplichtkasse_Darmstadt.jpg";
            #endregion Haftplichtkasse Darmstadt

            #region Hallesche
            if (gn.StartsWith("hallesche"))
                return "Hallesche.png";
            #endregion Hallesche

            #region Hanse Merkur
            if (gn.StartsWith("hansemerkur"))
                return "Hanse Merkur.png";
            #endregion Hanse Merkur

            #region Hdi
            if (gn.StartsWith("hdi"))
                return "HDI.png";
            #endregion Hdi

            #region Huk
            if (gn.StartsWith("huk"))
                return "HUK Coburg.png";
            #endregion Huk

            #region Ideal
            if(gn.StartsWith("ideal"))
                    return "ideal.png";
            #endregion Ideal

            #region Interlloyd
            if (gn.StartsWith("inter") && gn.Contains("lloyd"))
                return "Interlloyd.png";
            #endregion Interlloyd

            #region InterRisk
            if (gn.StartsWith("interrisk"))
                return "InterRisk.png";
            #endregion InterRisk

            #region Inter
            // A name with the "inter" prefix that contains "risk", "lloyd" or "loyd" but failed
            // the two rules above is not caught here and continues to the later rules.
            if (gn.StartsWith("inter") && !gn.Contains("risk") && !gn.Contains("lloyd") && !gn.Contains("loyd"))
                return "Inter.png";
            #endregion Inter

            #region Itzehoer
            if (gn.StartsWith("itzehoer"))
                return "itzehoer.png";
            #endregion Itzehoer

            #region Janitos
            if (gn.StartsWith("janitos"))
                return "Janitos.png";
            #endregion Janitos

            #region KaB
            if (gn.StartsWith("kab"))
                return "kab.png";
            #endregion KaB

            #region KS Auxillia
            if (gn.StartsWith("ks") && gn.Contains("auxilia"))
                return "KS_Auxilia.png";
            #endregion KS Auxillia

            #region Kravag
            if (gn.StartsWith("kravag"))
                return "Kravag.png";
            #endregion Kravag

            #region Konzept Marketing
            if (gn.StartsWith("konzept") && gn.Contains("marketing"))
                return "Konzept Marketing.png";
            #endregion Konzept Marketing

            #region Lbn
            if (gn.StartsWith("lbn"))
                return "LBN.png";
            #endregion Lbn
            
            #region Lkh
            if (gn.StartsWith("lkh"))
                return "LKH.png";
            #endregion Lkh
            
            #region Llh
            if (gn.StartsWith("llh"))
                return "LLH.png";
            #endregion Llh
            
            #region Lvm
            if (gn.StartsWith("lvm"))
                return "lvm.png";
            #endregion Lvm

            #region Lv1871
            if (gn.StartsWith("lv1871"))
                return "LV 1871.png";
            #endregion Lv1871

            #region Mannheimer
            if (gn.StartsWith("mannheimer"))
                return "Mannheimer.png";
            #endregion Mannheimer

            #region Maxpool
            if (gn.StartsWith("maxpool"))
                return "maxpool.png";
            #endregion Maxpool

            #region Medienversicherung Karlsruhe
            if (gn.StartsWith("medienversicherung") && gn.Contains("karlsruhe"))
                return "Medienversicherung Karlsruhe.png";
            #endregion Medienversicherung Karlsruhe

            #region Monuta
            if (gn.StartsWith("monuta"))
                return "Monuta.jpg";
            #endregion Monuta

            #region Münchener Verein
            if (gn.StartsWith("muenchener") && gn.Contains("verein"))
                return "Münchener Verein.jpg";
            #endregion Münchener Verein

            #region My Life
            if (gn.StartsWith("mylife"))
                    return "MyLife.png";
            #endregion My Life

            #region Nürnberger
            if (gn.StartsWith("nuernberger"))
                return "Nürnberger.jpg";
            #endregion Nürnberger

            #region NRV
            if (gn.StartsWith("nrv"))
                    return "NRV.png";
            #endregion NRV

            #region Neodigital
            if (gn.StartsWith("neodigital"))
                return "Neodigital.png";
            #endregion Neodigital

            #region Nv Versicherung
            // The prefix is "nvv" with a double v, and "versicherung" must also appear somewhere
            // in the name.
            if (gn.StartsWith("nvv") && gn.Contains("versicherung"))
                return "NV Versicherung.png";
            #endregion Nv Versicherung

            #region R und V
            // Matches the normalized form produced by the ampersand step at the top.
            if (gn.StartsWith("rundv"))
                    return "R und V.png";
            #endregion R und V

            #region Prokundo
            if (gn.StartsWith("prokundo"))
                return "prokundo.png";
            #endregion Prokundo

            #region Provenzial
            if (gn.StartsWith("provenzial"))
                return "Provenzial.png";
            #endregion Provenzial

            #region Proxalto
            // Matches the keyword anywhere in the name; the returned file name is longer than the
            // others and must be kept exactly as written.
            if (gn.Contains("proxalto"))
                return "proxalto-lebensversicherung-aktiengesellschaft-data.jpg";
            #endregion Proxalto

            #region Rheinland
            if (gn.StartsWith("rhein") && gn.Contains("land"))
                    return "RheinLand.png";
            #endregion Rheinland

            #region Rhion
            if (gn.StartsWith("rhion"))
                return "Rhion.png";
            #endregion Rhion

            #region Roland
            if (gn.StartsWith("roland"))
                return "Roland.png";
            #endregion Roland

            #region Signal Iduna
            if (gn.StartsWith("signaliduna"))
                return "Signal Iduna.png";
            #endregion Signal Iduna

            #region Schwaebisch Hall
            if (gn.StartsWith("schwaebisch") && gn.Contains("hall"))
                return "Schwaebisch_Hall.png";
            #endregion Schwaebisch Hall

            #region Slp
            if (gn.StartsWith("slp") && gn.Contains("ag"))
                return "slp_ag.png";
            #endregion Slp

            #region Skandia
            if (gn.StartsWith("skandia"))
                return "Skandia.jpg";
            #endregion Skandia

            #region Stadard Life
            if (gn.StartsWith("stadard") && gn.Contains("life"))
                    return "Stadard Life.png";
            #endregion Stadard Life

            #region Sparkassen Versicherungen
            // This rule and the next split the "sparkasse" prefix on whether "versicherung"
            // appears, so every name with that prefix returns in one of them.
            if (gn.StartsWith("sparkasse") && gn.Contains("versicherung"))
                return "Sparkassen Versicherung.png";
            #endregion Sparkassen Versicherungen

            #region Sparkasse
            if (gn.StartsWith("sparkasse") && !gn.Contains("versicherung"))
                    return "Sparkasse.png";
            #endregion Sparkasse

            #region Stuttgarter
            if (gn.StartsWith("stuttgarter"))
                    return "Stuttgarter.png";
            #endregion Stuttgarter

            #region Snychro24
            if (gn.StartsWith("snychro"))
                return "Synchro24.png";
            #endregion Snychro24

            #region Swiss Life
            if (gn.StartsWith("swiss") && gn.Contains("life"))
                return "Swiss Life.png";
            #endregion Swiss Life

            #region Talanx
            if (gn.StartsWith("talanx"))
                return "Talanx.jpg";
            #endregion Talanx

            #region Technikerkrankenkasse
            if (gn.StartsWith("techniker") && gn.Contains("krankenkasse"))
                return "Technikerkrankenkasse.png";
            #endregion Technikerkrankenkasse

            #region Ooev
            if (gn.StartsWith("ooev"))
                return "OOEV.jpg";
            #endregion Ooev

            #region Ostangler
            if (gn.StartsWith("ostangler"))
                return "Ostangler.png";
            #endregion Ostangler

            #region Uelzner
            if (gn.StartsWith("uelzner"))
                return "Uelzner.png";
            #endregion Uelzner

            #region Universa
            if (gn.StartsWith("universa"))
                return "UniVersa.png";
            #endregion Universa

            #region Vbl
            if (gn.StartsWith("vbl"))
                return "vbl.png";
            #endregion Vbl

            #region Vhv
            if (gn.StartsWith("vhv"))
                return "VHV.png";
            #endregion Vhv

            #region Vpv
            if (gn.StartsWith("vpv"))
                return "VPV.png";
            #endregion Vpv
            
            #region Volkswohlbund
            if (gn.StartsWith("volkswohlbund"))
                return "Volkswohlbund.png";
            #endregion Volkswohlbund

            #region Volksbank
            // Either "volksbank" anywhere in the name or the prefix "voba".
            if (gn.Contains("volksbank") || gn.StartsWith("voba"))
                    return "Volksbank.png";
            #endregion Volksbank

            #region Vr Bank
            // An exact comparison, so only a name that normalizes to exactly "vrbank" matches;
            // "vrbankxy" does not. It reuses the same file as the rule above.
            if (gn == "vrbank")
                    return "Volksbank.png";
            #endregion Vr Bank

            #region Versicherungs Kammer
            if (gn.StartsWith("versicherungskammer") && gn.Contains("bayern"))
                return "Versicherungskammer Bayern.png";
            #endregion Versicherungs Kammer

            #region Waldenburger
            if (gn.StartsWith("waldenburger"))
                return "Waldenburger.png";
            #endregion Waldenburger

            #region Wuerttembergische
            if (gn.StartsWith("wuerttembergische"))
                return "wuerttembergische.png";
            #endregion Wuerttembergische

            #region Wuerzburg
            if (gn.StartsWith("wuerzburg"))
                return "Wuerzburger Versicherung.png";
            #endregion Wuerzburg

            #region Wuestenrot
            if (gn.StartsWith("wuestenrot"))
                return "wüstenrot.png";
            #endregion Wuestenrot

            #region Wwk
            if (gn.StartsWith("wwk"))
                return "WWK.png";
            #endregion Wwk

            #region VDVA
            if (gn.StartsWith("vdva"))
                return "vdva.png";
            #endregion VDVA

            #region Zurich
            // The Contains branch accepts the umlaut spelling because ü has already become "ue"
            // during normalization.
            if (gn.StartsWith("zurich") || gn.Contains("zuerich"))
                return "Zurich.png";
            #endregion Zürich

            #region Knappschaft Bahn See
            if (gn.Contains("knappschaft") && gn.Contains("bahn") && gn.Contains("see"))
                return "knappschaft_bahn_see.png";
            #endregion Knappschaft Bahn See

            #region ING
            // Exact comparison for the short token, so only a name that normalizes to exactly
            // "ing" matches. Longer names need "ingdiba" somewhere in them.
            if (gn == "ing" || gn.Contains("ingdiba"))
                return "Banken/ing.png";
            #endregion ING

            #region KFW
            if (gn.StartsWith("kfw"))
                return "Banken/kfw.png";
            #endregion KFW

            #region DKB
            if (gn == "dkb" || (gn.Contains("deutsche") && gn.Contains("kreditbank")))
                return "Banken/dkb.png";
            #endregion DKB

            #region Unicredit
            if (gn.Contains("unicredit"))
                return "Banken/unicredit_bank.jpg";
            #endregion Unicredit

            #region DBB
            if (gn == "dbb")
                return "Banken/dpb.png";
            #endregion DBB

            #region DZ Bank
            if (gn == "dzbank")
                return "Banken/dz_bank.png";
            #endregion DZ Bank

            #region Daa
            if (gn == "daa")
                return "Banken/daa.png";
            #endregion Daa

            #region LBS
            // From here on most rules use Contains with short tokens such as "lbs", "deka" or
            // "union", so any remaining name that contains them, even inside another word, gets
            // that logo.
            if (gn.Contains("lbs"))
                return "Banken/lbs.png";
            #endregion LBS

            #region Metallrente
            if (gn.Contains("metallrente"))
                return "Banken/metallrente.png";
            #endregion Metallrente

            #region Deka
            if (gn.Contains("deka"))
                return "Banken/deka.png";
            #endregion Deka

            #region Union
            if (gn.Contains("union"))
                return "Banken/union.png";
            #endregion Union

            #region Sparkasse
            // Covers shortened spellings that the earlier "sparkasse" prefix rules do not: the
            // prefixes "spk" and "ksk", and "kreissparkasse" anywhere. Names starting with
            // "sparkasse" have already returned above.
            if (gn.StartsWith("spk") || gn.Contains("kreissparkasse") || gn.StartsWith("ksk"))
                return "Sparkasse.png";
            #endregion Sparkasse

            #region Fondsdepot Bank
            if ((gn.Contains("fondsdepot") && gn.Contains("bank")) || gn == "fdb")
                return "Banken/fondsdepot_bank.png";
            #endregion Fondsdepot Bank

            #region baloise
            if (gn.Contains("baloise"))
                return "baloise.jpg";
            #endregion baloise

            #region Moventum
            if (gn.Contains("moventum"))
                return "moventum.png";
            #endregion Moventum

            #region FFB
            // Contains "ffb" anywhere; the returned file has no "Banken/" prefix, so
            // GesellschaftsLogo places it under the "Gesellschaften/" folder.
            if (gn.Contains("ffb"))
                return "ffb.png";
            #endregion FFB

            #region Morgenfund
            if (gn.Contains("morgen") && gn.Contains("fund"))
                return "morgenfund.png";
            #endregion Morgenfund

            #region FNZ
            if (gn.Contains("fnz"))
                return "fnz.png";
            #endregion FNZ

            #region Elementum
            if (gn.Contains("elementum"))
                return "elementum.png";
            #endregion Elementum

            #region FondsDepotBank
            if (gn.Contains("fonds") && gn.Contains("depot") && gn.Contains("bank"))
                return "fondsdepotbank.png";
            #endregion FondsDepotBank

            #region BHW
            if (gn.Contains("bhw"))
                return "bhw.png";
            #endregion BHW
            // No rule matched; callers treat the empty string as "no logo".
            return "";
        }

        /// <summary>
        /// Returns a full logo address or an empty string. An exact list match is preferred, and
        /// the keyword rules are used only when it yields no logo.
        /// </summary>
        public static string GesellschaftsLogo(string gesellschaftsname) {
            if (string.IsNullOrEmpty(gesellschaftsname)) {
                return "";
            }
            gesellschaftsname = FormatRemoveSpaceToLower(gesellschaftsname);
            string listenLogo = "";
            string newLogo = "";
            // Linear scan of the list; the break keeps the first entry whose normalized Name
            // matches, so later duplicates are ignored.
            foreach (Finanzplaner.Allgemein.GesellschaftsInfos gesellschaft in Finanzplaner.Allgemein.Gesellschaftsdaten.Liste) {
                if (gesellschaftsname == FormatRemoveSpaceToLower(gesellschaft.Name)) {
                    listenLogo = gesellschaft.Logo;
                    break;
                }
            }

            // The fallback runs both when no entry matched and when a matching entry has an empty
            // Logo.
            if(listenLogo == "") { 
                newLogo = GetLogoFromString(gesellschaftsname);
            }
            

            // Neither source produced a logo, so no address is built.
            if (newLogo == "" && listenLogo == "")
                return "";

            // Three layouts share this base: a keyword result with a "Banken/" prefix is appended
            // as is, any other keyword result goes under "Gesellschaften/", and a list logo goes
            // under "Logos/".
            string ret = "https://www.insurer-logos.example/assets/images/";
            if (newLogo != "") {
                // For example, "Banken/kfw.png" yields base + "Banken/kfw.png", while a plain
                // result such as "X.png" yields base + "Gesellschaften/X.png".
                if (newLogo.StartsWith("Banken")) {
                    ret += newLogo;
                } else {
                    ret += "Gesellschaften/" + newLogo;
                }
            } else {
                // Reached only when the list supplied the logo, because newLogo stays empty
                // whenever listenLogo is set.
                ret += "Logos/" + listenLogo;
            }
            return ret;
        }

        /// <summary>
        /// Uses the same lookup order as GesellschaftsLogo but returns the bare file name with no
        /// base address, keeping any "Banken/" prefix. A matching list entry ends the search and
        /// its Logo is returned as is, even if empty, so the keyword rules run only when no entry
        /// matches.
        /// </summary>
        public static string GesellschaftsLogoDruck(string gesellschaftsname, int height = 48, int width = 0, bool zeigeGesellschaftsname = false, bool useSmall = false) {
            if (string.IsNullOrEmpty(gesellschaftsname)) {
                return "";
            }

            gesellschaftsname = FormatRemoveSpaceToLower(gesellschaftsname);
            // First matching entry wins, as in GesellschaftsLogo.
            foreach (Finanzplaner.Allgemein.GesellschaftsInfos gesellschaft in Finanzplaner.Allgemein.Gesellschaftsdaten.Liste) {
                if (gesellschaftsname == FormatRemoveSpaceToLower(gesellschaft.Name)) {
                    return gesellschaft.Logo;
                }
            }

            // Fallback to the keyword rules, applied to the name already normalized above.
            string neuesLogo = GetLogoFromString(gesellschaftsname);
            if (neuesLogo != "")
                return neuesLogo;
            
            return "";
        }


        /// <summary>
        /// Normalizes names for the list comparison by removing spaces, parentheses and hyphens and
        /// lowercasing. Unlike GetLogoFromString, it keeps dots, umlauts and "&amp;". For example,
        /// "Nord-Bäcker (Alt) AG" becomes "nordbäckeraltag".
        /// </summary>
        public static string FormatRemoveSpaceToLower(string s) {
            // Null becomes an empty string, not an exception. An input of only spaces passes the
            // callers' IsNullOrEmpty check, becomes "" here, and then equals any list entry whose
            // Name is null or blank.
            if (s == null)
                return "";
            // Each Contains check only skips a Replace that would change nothing; the result is
            // the same as replacing unconditionally.
            if(s.Contains(" ")) {
                s = s.Replace(" ", "");
            }
            if (s.Contains("(")) {
                s = s.Replace("(", "");
            }
            if (s.Contains(")")) {
                s = s.Replace(")", "");
            }
            if (s.Contains("-")) {
                s = s.Replace("-", "");
            }
            if (s.Contains(". ")) {
                s = s.Replace(". ", ".");
            }

            // ToLower uses the current culture's casing rules, and umlauts survive, so a list Name
            // spelled with "ü" only matches input that also uses "ü".
            s = s.ToLower();
            return s;
        }
    }
}
