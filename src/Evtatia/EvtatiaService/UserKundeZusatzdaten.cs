namespace Evtatia.EvtatiaService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Zusatzdaten eines Kunden oder einer Person im Kundencenter (Bank, Beruf, Steuer, Versicherung, Vorsorge),
    /// die Add_Kunde_ByPKZ und Add_Person_ByPKZ mitsenden.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class UserKundeZusatzdaten {
        
        private string BICField;
        
        private string IBANField;
        
        private int anteil_buerotaetigkeitField;
        
        private int anteil_koeperliche_taetigkeitField;
        
        private decimal anzahl_kinderfreibetraegeField;
        
        private int anzahl_kindergeldberechtigte_kinderField;
        
        private string ausweis_ortField;
        
        private string bankField;
        
        private decimal beitraege_bs_versorgungswerkField;
        
        private decimal beitraege_landw_alterskasseField;
        
        private string blzField;
        
        private int bundeslandField;
        
        private System.DateTime datum_eheschliessungField;
        
        private string email_geschaeftlichField;
        
        private decimal erstes_bruttogehaltField;
        
        private string familienstandField;
        
        private string fax_geschaeftlichField;
        
        private decimal freiwillige_beitraege_ges_rentenversicherungField;
        
        private string geburtsnameField;
        
        private string geburtsortField;
        
        private int gewichtField;
        
        private int groesseField;
        
        private string internetField;
        
        private int jahr_berufseintrittField;
        
        private int kirchensteuersatz_idField;
        
        private string kontoinhaberField;
        
        private string kontonummerField;
        
        private int krankenversicherungsart_idField;
        
        private string lv_berufsstatusField;
        
        private string nationalitaetField;
        
        private string personalausweisnummerField;
        
        private int personalverantwortungField;
        
        private int personen_idField;
        
        private decimal rente_bs_versorgungswerkField;
        
        private decimal rente_landw_alterskasseField;
        
        private int rolle_im_haushalt_idField;
        
        private string sozialversicherungsnummerField;
        
        private decimal sozialversicherungspflichtiges_bruttoeinkommen_vorjahrField;
        
        private int steuerart_idField;
        
        private string steueridentifikationsnummerField;
        
        private int steuerklasse_idField;
        
        private string telefon_geschaeftlichField;
        
        private int user_idField;
        
        private int user_kunde_idField;
        
        private int user_kunde_zusatzdaten_idField;
        
        public string BIC {
            get {
                return this.BICField;
            }
            set {
                this.BICField = value;
            }
        }
        
        public string IBAN {
            get {
                return this.IBANField;
            }
            set {
                this.IBANField = value;
            }
        }
        
        public int anteil_buerotaetigkeit {
            get {
                return this.anteil_buerotaetigkeitField;
            }
            set {
                this.anteil_buerotaetigkeitField = value;
            }
        }
        
        public int anteil_koeperliche_taetigkeit {
            get {
                return this.anteil_koeperliche_taetigkeitField;
            }
            set {
                this.anteil_koeperliche_taetigkeitField = value;
            }
        }
        
        public decimal anzahl_kinderfreibetraege {
            get {
                return this.anzahl_kinderfreibetraegeField;
            }
            set {
                this.anzahl_kinderfreibetraegeField = value;
            }
        }
        
        public int anzahl_kindergeldberechtigte_kinder {
            get {
                return this.anzahl_kindergeldberechtigte_kinderField;
            }
            set {
                this.anzahl_kindergeldberechtigte_kinderField = value;
            }
        }
        
        public string ausweis_ort {
            get {
                return this.ausweis_ortField;
            }
            set {
                this.ausweis_ortField = value;
            }
        }
        
        public string bank {
            get {
                return this.bankField;
            }
            set {
                this.bankField = value;
            }
        }
        
        public decimal beitraege_bs_versorgungswerk {
            get {
                return this.beitraege_bs_versorgungswerkField;
            }
            set {
                this.beitraege_bs_versorgungswerkField = value;
            }
        }
        
        public decimal beitraege_landw_alterskasse {
            get {
                return this.beitraege_landw_alterskasseField;
            }
            set {
                this.beitraege_landw_alterskasseField = value;
            }
        }
        
        public string blz {
            get {
                return this.blzField;
            }
            set {
                this.blzField = value;
            }
        }
        
        public int bundesland {
            get {
                return this.bundeslandField;
            }
            set {
                this.bundeslandField = value;
            }
        }
        
        public System.DateTime datum_eheschliessung {
            get {
                return this.datum_eheschliessungField;
            }
            set {
                this.datum_eheschliessungField = value;
            }
        }
        
        public string email_geschaeftlich {
            get {
                return this.email_geschaeftlichField;
            }
            set {
                this.email_geschaeftlichField = value;
            }
        }
        
        public decimal erstes_bruttogehalt {
            get {
                return this.erstes_bruttogehaltField;
            }
            set {
                this.erstes_bruttogehaltField = value;
            }
        }
        
        public string familienstand {
            get {
                return this.familienstandField;
            }
            set {
                this.familienstandField = value;
            }
        }
        
        public string fax_geschaeftlich {
            get {
                return this.fax_geschaeftlichField;
            }
            set {
                this.fax_geschaeftlichField = value;
            }
        }
        
        public decimal freiwillige_beitraege_ges_rentenversicherung {
            get {
                return this.freiwillige_beitraege_ges_rentenversicherungField;
            }
            set {
                this.freiwillige_beitraege_ges_rentenversicherungField = value;
            }
        }
        
        public string geburtsname {
            get {
                return this.geburtsnameField;
            }
            set {
                this.geburtsnameField = value;
            }
        }
        
        public string geburtsort {
            get {
                return this.geburtsortField;
            }
            set {
                this.geburtsortField = value;
            }
        }
        
        public int gewicht {
            get {
                return this.gewichtField;
            }
            set {
                this.gewichtField = value;
            }
        }
        
        public int groesse {
            get {
                return this.groesseField;
            }
            set {
                this.groesseField = value;
            }
        }
        
        public string internet {
            get {
                return this.internetField;
            }
            set {
                this.internetField = value;
            }
        }
        
        public int jahr_berufseintritt {
            get {
                return this.jahr_berufseintrittField;
            }
            set {
                this.jahr_berufseintrittField = value;
            }
        }
        
        public int kirchensteuersatz_id {
            get {
                return this.kirchensteuersatz_idField;
            }
            set {
                this.kirchensteuersatz_idField = value;
            }
        }
        
        public string kontoinhaber {
            get {
                return this.kontoinhaberField;
            }
            set {
                this.kontoinhaberField = value;
            }
        }
        
        public string kontonummer {
            get {
                return this.kontonummerField;
            }
            set {
                this.kontonummerField = value;
            }
        }
        
        public int krankenversicherungsart_id {
            get {
                return this.krankenversicherungsart_idField;
            }
            set {
                this.krankenversicherungsart_idField = value;
            }
        }
        
        public string lv_berufsstatus {
            get {
                return this.lv_berufsstatusField;
            }
            set {
                this.lv_berufsstatusField = value;
            }
        }
        
        public string nationalitaet {
            get {
                return this.nationalitaetField;
            }
            set {
                this.nationalitaetField = value;
            }
        }
        
        public string personalausweisnummer {
            get {
                return this.personalausweisnummerField;
            }
            set {
                this.personalausweisnummerField = value;
            }
        }
        
        public int personalverantwortung {
            get {
                return this.personalverantwortungField;
            }
            set {
                this.personalverantwortungField = value;
            }
        }
        
        public int personen_id {
            get {
                return this.personen_idField;
            }
            set {
                this.personen_idField = value;
            }
        }
        
        public decimal rente_bs_versorgungswerk {
            get {
                return this.rente_bs_versorgungswerkField;
            }
            set {
                this.rente_bs_versorgungswerkField = value;
            }
        }
        
        public decimal rente_landw_alterskasse {
            get {
                return this.rente_landw_alterskasseField;
            }
            set {
                this.rente_landw_alterskasseField = value;
            }
        }
        
        public int rolle_im_haushalt_id {
            get {
                return this.rolle_im_haushalt_idField;
            }
            set {
                this.rolle_im_haushalt_idField = value;
            }
        }
        
        public string sozialversicherungsnummer {
            get {
                return this.sozialversicherungsnummerField;
            }
            set {
                this.sozialversicherungsnummerField = value;
            }
        }
        
        public decimal sozialversicherungspflichtiges_bruttoeinkommen_vorjahr {
            get {
                return this.sozialversicherungspflichtiges_bruttoeinkommen_vorjahrField;
            }
            set {
                this.sozialversicherungspflichtiges_bruttoeinkommen_vorjahrField = value;
            }
        }
        
        public int steuerart_id {
            get {
                return this.steuerart_idField;
            }
            set {
                this.steuerart_idField = value;
            }
        }
        
        public string steueridentifikationsnummer {
            get {
                return this.steueridentifikationsnummerField;
            }
            set {
                this.steueridentifikationsnummerField = value;
            }
        }
        
        public int steuerklasse_id {
            get {
                return this.steuerklasse_idField;
            }
            set {
                this.steuerklasse_idField = value;
            }
        }
        
        public string telefon_geschaeftlich {
            get {
                return this.telefon_geschaeftlichField;
            }
            set {
                this.telefon_geschaeftlichField = value;
            }
        }
        
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
            }
        }
        
        public int user_kunde_id {
            get {
                return this.user_kunde_idField;
            }
            set {
                this.user_kunde_idField = value;
            }
        }
        
        public int user_kunde_zusatzdaten_id {
            get {
                return this.user_kunde_zusatzdaten_idField;
            }
            set {
                this.user_kunde_zusatzdaten_idField = value;
            }
        }
        
    }
}
